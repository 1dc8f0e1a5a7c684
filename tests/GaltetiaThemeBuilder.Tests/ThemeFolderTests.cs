/*
 * Tests creating, opening and saving theme folders through the main form and its dialogs, with Env
 * supplying a fresh state and theme folders and Ui clicking buttons and answering dialogs as they
 * open. Results are read from the static Consts.current_theme, from the editor page placed in
 * panel_main and from the history file. The open test also follows a second theme through a load
 * file into a fresh main form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Dallera.Product.GalteTiaTheme;
using Dallera.Product.GalteTiaTheme.Controls;
using Dallera.Product.GalteTiaTheme.Libraries;
using Xunit;

namespace GaltetiaThemeBuilder.Tests
{
    /// <summary>
    /// New theme, open theme and save as.
    /// </summary>
    public class ThemeFolderTests
    {
        /// <summary>
        /// Reads the history file afresh on each call, so it reflects the last action; after the
        /// first theme and then the second are opened it returns both paths, first one first.
        /// </summary>
        static string[] HistoryPaths()
        {
            return FileHelper.ReadThemeHistory().SelectNodes("//ThemeItem/StorePath").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        }

        [Fact]
        public void NewTheme_CopiesStandardPackageRecordsHistoryAndOpensEditor()
        {
            Env.Reset();
            frm_main main = Env.MainForm();
            string store = Env.NewFolder();

            // The store path is written straight into the dialog's field instead of going through
            // a folder chooser, and the xhdpi handler picks the density that the ThemeType
            // assertion expects.
            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "Btn_CreateNew"), "CustomClickEvent"),
                Ui.On<dialog_new>(d =>
                {
                    Ui.Call(d, "pic_radio_xhdpi_Click", d, EventArgs.Empty);
                    Ui.Set(d, "Select_Store_Path", store);
                    Ui.Click(Ui.Get<object>(d, "uc_btn_create"));
                }));

            Assert.True(File.Exists(Path.Combine(store, "res", "drawable-xhdpi", "icon.png")));
            Assert.True(File.Exists(Path.Combine(store, "assets", "icons", "com_galtetia_themechooser.png")));
            Assert.Equal(new[] { store }, HistoryPaths());
            Assert.Equal("XHDPI", Consts.current_theme.ThemeType);
            Assert.Equal(ThemeType.New, Consts.current_theme.ThemeEditType);
            Assert.IsType<uc_main_edit>(Ui.Get<Panel>(main, "panel_main").Controls[0]);
            main.Close();
        }

        [Fact]
        public void NewTheme_RefusesEmptyPathAndNonEmptyFolder()
        {
            Env.Reset();
            var texts = new List<string>();
            dialog_new dialog = new dialog_new();
            // With no store path set, the create button answers with the first message and creates
            // nothing.
            Ui.Answer(() => Ui.Click(Ui.Get<object>(dialog, "uc_btn_create")), Ui.Message(texts));
            // The parent of a theme folder made by Env holds files, so the second attempt gets the
            // second message.
            Ui.Set(dialog, "Select_Store_Path", Path.GetDirectoryName(Env.Theme()));
            Ui.Answer(() => Ui.Click(Ui.Get<object>(dialog, "uc_btn_create")), Ui.Message(texts));

            Assert.Equal(new[] { "存储位置不能为空", "存储位置内不能有文件或子文件夹" }, texts);
            Assert.Empty(HistoryPaths());
        }

        [Fact]
        public void Open_FromFolderThenRecentListThenFolderWhileOpen_HandsSecondThemeToNewInstance()
        {
            Env.Reset();
            string first = Env.Theme();
            string second = Env.Theme("XHDPI");
            // The current theme and the history are both cleared so the first open starts from
            // nothing, and the history then holds exactly the first path.
            Consts.current_theme = new CurrentTheme();
            File.Delete(Consts.GalteTiaThemeHistory.Replace('\\', '/'));
            frm_main main = Env.MainForm();

            // Without a history the menu goes straight to the folder browser.
            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "BtnOpen"), "CustomClickEvent"), Ui.Folder(first));
            uc_main_edit edit = (uc_main_edit)Ui.Get<Panel>(main, "panel_main").Controls[0];
            Control info = Ui.Get<Panel>(edit, "panel_main_edit").Controls[0];
            Assert.Equal("标准主题", Ui.Get<uc_common_textbox>(info, "txt_name_zh").ChangedText);
            Assert.Equal(first, Consts.current_theme.STORE_PATH);
            Assert.Equal(new[] { first }, HistoryPaths());
            // The first folder was made without a type argument and is recorded as HDPI, both in
            // the history and in the current theme.
            Assert.Equal("HDPI", FileHelper.ReadThemeHistory().SelectSingleNode("//ThemeItem/ThemeType").InnerText);
            Assert.Equal("HDPI", Consts.current_theme.ThemeType);
            main.Close();

            Consts.current_theme = new CurrentTheme();
            main = Env.MainForm();

            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "BtnOpen"), "CustomClickEvent"),
                Ui.On<dialog_open>(d =>
                {
                    // The history now holds one entry, so dialog_open shows a single item, and a
                    // left click on its label opens that theme.
                    uc_theme_history_item item = d.Controls.OfType<uc_theme_history_item>().Single();
                    item.MouseEvent(Ui.Get<Label>(item, "label2"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                }));
            Assert.Equal(first, Consts.current_theme.STORE_PATH);
            Assert.IsType<uc_main_edit>(Ui.Get<Panel>(main, "panel_main").Controls[0]);

            // With a theme already open, picking another folder does not replace it: the program
            // starts another instance, which the test kills and counts, and passes the path on
            // through the load file.
            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "BtnOpen"), "CustomClickEvent"),
                Ui.On<dialog_open>(d => Ui.Click(Ui.Get<object>(d, "uc_btn_open"))),
                Ui.Folder(second));
            Assert.Equal(1, Env.KillOtherInstances());
            Assert.Equal(first, Consts.current_theme.STORE_PATH);
            Assert.Equal(second, File.ReadAllText(Consts.GaltetiaThemeLoad.Replace('\\', '/')));
            Assert.Equal(new[] { first, second }, HistoryPaths());
            main.Close();

            // A fresh main form with no current theme reads the load file, opens the second theme
            // as XHDPI and deletes the file.
            Consts.current_theme = new CurrentTheme();
            frm_main instance = Env.MainForm();
            Assert.Equal(second, Consts.current_theme.STORE_PATH);
            Assert.Equal("XHDPI", Consts.current_theme.ThemeType);
            Assert.IsType<uc_main_edit>(Ui.Get<Panel>(instance, "panel_main").Controls[0]);
            Assert.False(File.Exists(Consts.GaltetiaThemeLoad.Replace('\\', '/')));
            instance.Close();
        }

        [Fact]
        public void Open_RefusesFolderWithoutManifestOrNotGaltetia()
        {
            Env.Reset();
            string other = Env.Theme();
            string manifest = Path.Combine(other, "AndroidManifest.xml");
            // Changing the package name gives a folder that has a manifest but fails the package
            // check, which produces the second message.
            File.WriteAllText(manifest, File.ReadAllText(manifest).Replace("com.galtetia.theme\"", "com.other.theme\""));
            Consts.current_theme = new CurrentTheme();
            var texts = new List<string>();
            dialog_open dialog = new dialog_open();

            // An empty new folder has no manifest and yields the first message.
            Ui.Answer(() => Ui.Click(Ui.Get<object>(dialog, "uc_btn_open")), Ui.Folder(Env.NewFolder()), Ui.Message(texts));
            Ui.Answer(() => Ui.Click(Ui.Get<object>(dialog, "uc_btn_open")), Ui.Folder(other), Ui.Message(texts));

            Assert.Equal(new[] { "主题包不存在", "主题包不是乐蛙的主题" }, texts);
            Assert.Equal(string.Empty, Consts.current_theme.STORE_PATH);
        }

        [Fact]
        public void SaveAs_CopiesThemeFolder()
        {
            Env.Reset();
            string store = Env.Theme();
            string target = Env.NewFolder();
            var texts = new List<string>();
            frm_main main = Env.MainForm();

            // Save As copies the open theme's files to the chosen folder and confirms with one
            // message, while the editor keeps the original store path.
            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "BtnSaveAs"), "CustomClickEvent"), Ui.Folder(target), Ui.Message(texts));

            Assert.Equal(new[] { "主题另存完成" }, texts);
            Assert.True(File.Exists(Path.Combine(target, "AndroidManifest.xml")));
            Assert.True(File.Exists(Path.Combine(target, "res", "values-zh-rCN", "strings.xml")));
            Assert.Equal(store, Consts.current_theme.STORE_PATH);
            main.Close();
        }
    }
}
