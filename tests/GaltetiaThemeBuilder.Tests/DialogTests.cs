/*
 * Drives the template, example and about dialogs from the main window and checks their effects
 * through what the program leaves behind. The LOG folder's explorer.txt and browser.txt record
 * what was opened, and the current theme's store path shows what the editor loaded. Each UI test
 * first resets the shared static state with Env.Reset, because Consts.current_theme and the
 * history outlive a test. Each UI test then closes its main form at the end. Ui.Answer runs an
 * action and meets the dialogs, message boxes and file prompts it raises with the listed
 * responders. The zip test needs no form and works only in a temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme;
using Dallera.Product.GalteTiaTheme.Controls;
using Dallera.Product.GalteTiaTheme.Libraries;
using Xunit;

namespace GaltetiaThemeBuilder.Tests
{
    /// <summary>
    /// Design templates, theme examples, about, and the zip helper that packing and previews use.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// A fresh left-button, single-click event at (0,0) with no wheel delta, for the handlers
        /// the tests call directly.
        /// </summary>
        static MouseEventArgs Left
        {
            get { return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0); }
        }

        [Fact]
        public void Templates_ListEachFolderAndOpenItInFileManager()
        {
            Env.Reset();
            frm_main main = Env.MainForm();
            uc_main_menu start = (uc_main_menu)Ui.Get<Panel>(main, "panel_main").Controls[0];

            // The template dialog must list exactly one button per density folder under Template,
            // and mouse-up on XHDPI must open that folder.
            Ui.Answer(() => Ui.Click(Ui.Get<object>(start, "uc_model")),
                Ui.On<dialog_template>(d =>
                {
                    var items = d.Controls.OfType<uc_btn_img_text>().ToList();
                    Assert.Equal(new[] { "HDPI", "XHDPI" }, items.Select(i => i.ButtonText).OrderBy(t => t).ToArray());
                    uc_btn_img_text xhdpi = items.Single(i => i.ButtonText == "XHDPI");
                    xhdpi.MouseUpEvent(xhdpi, Left);
                }));

            // The logged path may be quoted and use backslashes. Trimming whitespace, then quotes,
            // and normalising separators lets Directory.Exists and GetFullPath compare it with the
            // expected folder.
            string opened = Env.Log("explorer.txt").Trim().Trim('"').Replace('\\', '/');
            Assert.True(Directory.Exists(opened));
            Assert.Equal(Path.Combine(Consts.MainModulePath, "Template", "XHDPI"), Path.GetFullPath(opened));
            main.Close();
        }

        [Fact]
        public void Examples_CopiedToCacheAndOpenedInEditor_RefusesOneWithoutFeature()
        {
            Env.Reset();
            string plain = Env.Theme();
            string manifest = Path.Combine(plain, "AndroidManifest.xml");
            // Removing the uses-feature element leaves a manifest without the theme feature, so
            // opening this theme must be refused with the message checked at the end.
            File.WriteAllText(manifest, File.ReadAllText(manifest).Replace("<uses-feature android:name=\"com.galtetia.theme\" />", ""));
            // A fresh CurrentTheme discards the store path Env.Theme set, so the path checked
            // below can only come from opening an example.
            Consts.current_theme = new CurrentTheme();
            var texts = new List<string>();
            frm_main main = Env.MainForm();

            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "btn_theme_paradigm"), "CustomClickEvent"),
                Ui.On<dialog_paradigm>(d =>
                {
                    // The refused item is added by hand and points at the modified theme. Its
                    // mouse-up is answered by a message box whose text Ui.Message records.
                    var bad = new uc_theme_history_item(9, "无特性", "", "", "HDPI") { StorePath = plain };
                    d.Controls.Add(bad);
                    Ui.Answer(() => Ui.Call(d, "item_MouseUp", Ui.Get<Label>(bad, "label2"), Left), Ui.Message(texts));
                    uc_theme_history_item snow = d.Controls.OfType<uc_theme_history_item>().Single(i => i.ThemeName == "雪景");
                    snow.MouseEvent(Ui.Get<Label>(snow, "label2"), Left);
                }));

            // The opened example is a copy under the user folder's Examples directory, not in the
            // install folder, and it carries an XHDPI wallpaper.
            string copy = Consts.current_theme.STORE_PATH.Replace('\\', '/');
            Assert.StartsWith(Env.UserDir + "/Examples/", copy);
            Assert.True(File.Exists(Path.Combine(copy, "res", "drawable-xhdpi", "wallpaper.jpg")));
            Assert.Equal("XHDPI", Consts.current_theme.ThemeType);
            Assert.IsType<uc_main_edit>(Ui.Get<Panel>(main, "panel_main").Controls[0]);
            Assert.Equal(new[] { "主题包不是乐蛙的主题" }, texts);
            main.Close();
        }

        [Fact]
        public void About_LinksOpenConfiguredAddressesInBrowser()
        {
            Env.Reset();
            frm_main main = Env.MainForm();

            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "btn_about"), "CustomClickEvent"),
                Ui.On<dialog_about>(d =>
                {
                    // The link handlers receive null event args here, so this works only while
                    // they don't read them.
                    Ui.Call(d, "link_bbs_LinkClicked", d, null);
                    Ui.Call(d, "link_weibo_LinkClicked", d, null);
                }));

            // With each address on its own newline-terminated line, two addresses split into three
            // pieces, so more than two means both are logged. The opens may finish in either
            // order, hence the sort below.
            Ui.WaitFor(() => Env.Log("browser.txt").Split('\n').Length > 2, 10);
            Assert.Equal(new[] { "http://localhost/bbs", "http://localhost/weibo" },
                Env.Log("browser.txt").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(l => l));
            main.Close();
        }

        [Fact]
        public void ZipHelper_RoundTripsIconsFolderAndReportsBrokenArchive()
        {
            string assets = Path.Combine(Env.NewFolder(), "assets");
            string icons = Path.Combine(assets, "icons");
            Directory.CreateDirectory(icons);
            File.Copy(Env.Image(90, 90), Path.Combine(icons, "com_android_camera.png"));

            // ZipFile packs the icons folder into icons.zip beside it. Deleting the folder before
            // UnZip means the file check proves it came back from the archive.
            Assert.True(ZipHelper.ZipFile(icons, icons + ".zip"));
            Directory.Delete(icons, true);
            Assert.True(ZipHelper.UnZip(icons + ".zip", icons));
            Assert.True(File.Exists(Path.Combine(icons, "com_android_camera.png")));

            // Over the broken archive UnZip must return false rather than let an exception escape,
            // which would fail the test instead.
            File.WriteAllText(icons + ".zip", "not a zip");
            Assert.False(ZipHelper.UnZip(icons + ".zip", icons));
        }
    }
}
