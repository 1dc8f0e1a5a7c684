/*
 * Opens a copied standard theme in the editor and exercises the module tree and the four editors
 * behind it. Results are checked in the theme's files: strings.xml under values and values-zh-rCN,
 * AndroidManifest.xml, assets/icons, the drawable wallpaper and thumbnails, and assets/preview.
 * Each test starts with Env.Reset and Env.Theme, so Consts.current_theme points at a fresh folder
 * before frm_main is built. Env.Editor then switches the tree to the wanted editor. Private
 * handlers are invoked by name through Ui.Call. Dialogs, file prompts and message boxes are
 * answered through Ui.Answer, which collects each message text for the final assertion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
    /// The editor's module tree and its four editors.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Loads one of the theme's resource XML files and returns the text of the string element
        /// with that name attribute. The name is pasted into the XPath as it is, so it must hold no
        /// apostrophe. A missing element makes SelectSingleNode return null, and reading InnerText
        /// then throws.
        /// </summary>
        static string Read(string store, string file, string name)
        {
            var xml = new XmlDocument();
            xml.Load(Path.Combine(store, file));
            return xml.SelectSingleNode("//resources/string[@name='" + name + "']").InnerText;
        }

        [Fact]
        public void Editor_TreeFoldsGroupsAndOpensEachModuleEditor()
        {
            Env.Reset();
            Env.Theme();
            frm_main main = Env.MainForm();
            // IntoEditTheme puts the editor in place of the start page. DoEvents lets pending
            // layout and load messages run before the panels are read.
            main.IntoEditTheme();
            Application.DoEvents();
            uc_main_edit edit = (uc_main_edit)Ui.Get<Panel>(main, "panel_main").Controls[0];
            Panel editors = Ui.Get<Panel>(edit, "panel_main_edit");
            var items = Ui.Get<Panel>(edit, "panel_menu").Controls.OfType<uc_tree_menu_item>().ToList();
            // Six tree items are expected, and the base info editor is shown before any item is
            // clicked.
            Assert.Equal(6, items.Count);
            Assert.IsType<uc_baseinfo_config>(editors.Controls[0]);

            uc_tree_menu_item desktop = items.Single(i => i.Name == "Desktop");
            uc_tree_menu_item icon = items.Single(i => i.Name == "Icon");
            // Clicking the Desktop group hides its child Icon, and a second click shows it again.
            Ui.Call(edit, "menu_Click", desktop, EventArgs.Empty);
            Assert.False(icon.Visible);
            Ui.Call(edit, "menu_Click", desktop, EventArgs.Empty);
            Assert.True(icon.Visible);

            var expected = new Dictionary<string, Type> {
                { "Icon", typeof(uc_icon_replace) }, { "BackImage", typeof(uc_phone_backgroundImgae) },
                { "PreviewImage", typeof(uc_preview_image) }, { "ThemePackInfo", typeof(uc_baseinfo_config) } };
            // Each switch must put the new editor at index 0 and dispose the previous one, so
            // earlier editors don't pile up in panel_main_edit.
            foreach (var pair in expected)
            {
                Control shown = editors.Controls[0];
                Ui.Call(edit, "menu_Click", items.Single(i => i.Name == pair.Key), EventArgs.Empty);
                Assert.IsType(pair.Value, editors.Controls[0]);
                Assert.True(shown.IsDisposed);
            }

            // Collapsing the tree is checked through panel_tree's width dropping to 0.
            Ui.Call(edit, "pic_coll_Click", edit, EventArgs.Empty);
            Assert.Equal(0, Ui.Get<Panel>(edit, "panel_tree").Width);
            main.Close();
        }

        [Fact]
        public void ThemeInfo_SavesNamesAuthorsAndVersion_PackingRefusesEmptyAuthor()
        {
            Env.Reset();
            string store = Env.Theme();
            var info = Env.Editor<uc_baseinfo_config>("ThemePackInfo");
            // The Chinese name starts as the name copied from the standard package.
            Assert.Equal("标准主题", Ui.Get<uc_common_textbox>(info, "txt_name_zh").ChangedText);

            Ui.Get<uc_common_textbox>(info, "txt_name_zh").ChangedText = "海洋";
            Ui.Get<uc_common_textbox>(info, "txt_author_zh").ChangedText = "小明";
            Ui.Get<uc_common_textbox>(info, "txt_name_en").ChangedText = "Ocean";
            Ui.Get<uc_common_textbox>(info, "txt_author_en").ChangedText = "Ming";
            Ui.Get<uc_common_textbox>(info, "txt_version").ChangedText = "7";
            // One save writes the Chinese values to values-zh-rCN, the English ones to values, and
            // the version into the manifest's versionCode.
            Ui.Click(Ui.Get<object>(info, "uc_btn_save"));

            Assert.Equal("海洋", Read(store, "res/values-zh-rCN/strings.xml", "theme_name"));
            Assert.Equal("小明", Read(store, "res/values-zh-rCN/strings.xml", "author"));
            Assert.Equal("Ocean", Read(store, "res/values/strings.xml", "theme_name"));
            Assert.Equal("Ming", Read(store, "res/values/strings.xml", "author"));
            Assert.Contains("android:versionCode=\"7\"", File.ReadAllText(Path.Combine(store, "AndroidManifest.xml")));

            // The editor accepts a save with an empty English author. The refusal comes only at
            // packing, and it must be the only message shown.
            Ui.Get<uc_common_textbox>(info, "txt_author_en").ChangedText = string.Empty;
            Ui.Click(Ui.Get<object>(info, "uc_btn_save"));
            var texts = new List<string>();
            frm_main main = (frm_main)info.FindForm();
            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "Btn_Pack"), "CustomClickEvent"), Ui.Message(texts));
            Assert.Equal(new[] { "中/英文配置信息不能为空" }, texts);
            main.Close();
        }

        [Fact]
        public void Icons_ListAndPagesFill_DialogReplacementChecksSquareAndSize()
        {
            Env.Reset();
            string store = Env.Theme();
            var icons = Env.Editor<uc_icon_replace>("Icon");
            var items = Ui.Get<Control>(icons, "pic_icon_wall").Controls.OfType<uc_icon_list_item>().ToList();
            Control preview = Ui.Get<Control>(icons, "pic_preview_image");
            // The wall lists 22 icons, and the preview shows them in pages of 9, 8 and 3. After
            // refresh the third page's 3 are still shown.
            Assert.Equal(22, items.Count);
            Assert.Equal(9, preview.Controls.Count);
            Ui.Call(icons, "btn_page_two_Click", icons, EventArgs.Empty);
            Assert.Equal(8, preview.Controls.Count);
            Ui.Call(icons, "btn_page_three_Click", icons, EventArgs.Empty);
            Assert.Equal(3, preview.Controls.Count);
            Ui.Click(Ui.Get<object>(icons, "uc_btn_refresh"));
            Assert.Equal(3, preview.Controls.Count);

            var texts = new List<string>();
            string good = Env.Image(80, 80);
            uc_icon_list_item camera = items.Single(i => i.Name == "com_android_camera_1");
            PictureBox picture = Ui.Get<Panel>(camera, "panel_icon_show").Controls.OfType<PictureBox>().First();
            // Double-clicking the icon opens the replacement dialog, whose three selects are
            // answered in turn. An 80x60 image is refused as not square, and a 100x100 one as
            // above 95 px for this HDPI theme. The 80x80 one is then written over the camera icon
            // byte for byte by OK.
            Ui.Answer(() => camera.CustomDoubleClick(picture, EventArgs.Empty),
                Ui.On<dialog_relpace_icon>(d =>
                {
                    for (int i = 0; i < 3; i++) Ui.Click(Ui.Get<object>(d, "btn_select_res"));
                    Ui.Click(Ui.Get<object>(d, "uc_btn_ok"));
                }),
                Ui.File(Env.Image(80, 60)), Ui.Message(texts),
                Ui.File(Env.Image(100, 100)), Ui.Message(texts),
                Ui.File(good));

            Assert.Equal(new[] { "请选择宽高比为1:1的图标文件", "选择的ICON太大,ICON的大小需要在72px ~ 95px 之间，请重新选择" }, texts);
            Assert.Equal(File.ReadAllBytes(good), File.ReadAllBytes(Path.Combine(store, "assets", "icons", "com_android_camera.png")));
            icons.FindForm().Close();
        }

        [Fact]
        public void Icons_DropCopiesIconOrRefusesSmallOne_DeleteRemovesIt()
        {
            Env.Reset();
            // An XHDPI theme has the 96 to 130 px range, so the 90x90 drop is refused as too small
            // while the 120x120 one is copied unchanged.
            string store = Env.Theme("XHDPI");
            string browser = Path.Combine(store, "assets", "icons", "com_android_browser.png");
            var icons = Env.Editor<uc_icon_replace>("Icon");
            uc_icon_list_item item = Ui.Get<Control>(icons, "pic_icon_wall").Controls.OfType<uc_icon_list_item>().Single(i => i.Name == "com_android_browser_1");
            Panel target = Ui.Get<Panel>(item, "panel_icon_show");
            var texts = new List<string>();

            Ui.Answer(() => Ui.Drop(item, "panel_icon_show_DragDrop", target, Env.Image(90, 90)), Ui.Message(texts));
            string good = Env.Image(120, 120);
            Ui.Drop(item, "panel_icon_show_DragDrop", target, good);

            Assert.Equal(new[] { "选择的ICON太小,ICON的大小需要在96px ~ 130px 之间，请重新选择" }, texts);
            Assert.Equal(File.ReadAllBytes(good), File.ReadAllBytes(browser));

            PictureBox picture = target.Controls.OfType<PictureBox>().First();
            // The replacement dialog's delete button must leave no file at the browser icon's
            // path.
            Ui.Answer(() => item.CustomDoubleClick(picture, EventArgs.Empty),
                Ui.On<dialog_relpace_icon>(d => Ui.Click(Ui.Get<object>(d, "uc_btn_del"))));
            Assert.False(File.Exists(browser));
            icons.FindForm().Close();
        }

        [Fact]
        public void Wallpaper_ChosenOrDroppedImageCroppedAndSaved()
        {
            Env.Reset();
            string store = Env.Theme();
            var wallpaper = Env.Editor<uc_phone_backgroundImgae>("BackImage");

            // A 1920x1200 pick must become 960x800. That agrees with cutting to the 6:5 ratio
            // (1440x1200) and then scaling by two thirds.
            Ui.Answer(() => Ui.Click(Ui.Get<object>(wallpaper, "uc_btn_select_wall")), Ui.File(Env.Image(1920, 1200, "photo.jpg")));

            string saved = Path.Combine(store, "res", "drawable-hdpi", "wallpaper.jpg");
            Assert.Equal(new Size(960, 800), Env.SizeOf(saved));

            File.Delete(saved);
            // A dropped 800x800 square cut to 6:5 gives 800 by 800/1.2 ≈ 666.7, rounded to 667.
            // The width is not enlarged to 960.
            Ui.Drop(wallpaper, "panel_background_image_DragDrop", wallpaper, Env.Image(800, 800, "square.jpg"));
            Assert.Equal(new Size(800, 667), Env.SizeOf(saved));
            wallpaper.FindForm().Close();
        }

        [Fact]
        public void Previews_AutomaticDrawsBothAndChosenImageReplacesDrawer()
        {
            Env.Reset();
            string store = Env.Theme();
            // With the wallpaper in place and assets/preview emptied, the previews and thumbnails
            // checked below can only come from automatic mode drawing them.
            File.Copy(Env.Image(960, 800, "wallpaper.jpg"), Path.Combine(store, "res", "drawable-hdpi", "wallpaper.jpg"));
            string drawable = Path.Combine(store, "res", "drawable-hdpi");
            string previews = Path.Combine(store, "assets", "preview");
            foreach (string file in Directory.GetFiles(previews)) File.Delete(file);
            // The desktop shows the camera at (15, 539), the drawer the settings first at (23, 60).
            File.Copy(Env.Image(90, 90, "red.png", Color.Red), Path.Combine(store, "assets", "icons", "com_android_camera.png"), true);
            File.Copy(Env.Image(90, 90, "lime.png", Color.Lime), Path.Combine(store, "assets", "icons", "com_android_settings.png"), true);
            var preview = Env.Editor<uc_preview_image>("PreviewImage");

            // Switching to automatic asks for confirmation. Answering Yes must set the flag and
            // draw both 480x800 previews.
            Ui.Answer(() => Ui.Call(preview, "radio_auto_Click", preview, EventArgs.Empty), Ui.Reply(DialogResult.Yes));
            Assert.True(Consts.IsAutoMakePreview);
            Assert.Equal(new Size(480, 800), Env.SizeOf(Path.Combine(previews, "preview_launcher_0.jpg")));
            Assert.Equal(new Size(480, 800), Env.SizeOf(Path.Combine(previews, "preview_launcher_1.jpg")));
            using (var desktop = new Bitmap(Path.Combine(previews, "preview_launcher_0.jpg")))
            using (var drawer = new Bitmap(Path.Combine(previews, "preview_launcher_1.jpg")))
            {
                // Offsets of 45 and 44 px from each icon's corner hit the middle of a 90x90 icon:
                // (15+45, 539+45) on the desktop and (23+45, 60+44) in the drawer. The colour
                // margins are wide because JPEG shifts colours.
                Color camera = desktop.GetPixel(60, 584), settings = drawer.GetPixel(68, 104);
                Assert.True(camera.R > 200 && camera.G < 60 && camera.B < 60, camera.ToString());
                Assert.True(settings.G > 200 && settings.R < 60 && settings.B < 60, settings.ToString());
                // The camera's label, white, below its icon on the black wallpaper.
                var label = from x in Enumerable.Range(15, 84) from y in Enumerable.Range(641, 24) select desktop.GetPixel(x, y);
                // The sampled area spans x 15 to 98 and y 641 to 664, below the icon's bottom edge
                // at 629. Any near-white pixel there shows that a label was drawn.
                Assert.Contains(label, c => c.R > 200 && c.G > 200 && c.B > 200);
            }
            // Thumbnails are the 480x800 previews scaled by 147/480 = 245/800 ≈ 0.306, so they
            // keep the 3:5 shape.
            Assert.Equal(new Size(147, 245), Env.SizeOf(Path.Combine(drawable, "thumbnail.jpg")));
            Assert.Equal(new Size(147, 245), Env.SizeOf(Path.Combine(drawable, "thumbnail_launcher.jpg")));

            // In manual mode the drawer preview is deleted first, so its return proves the
            // double-click wrote the chosen image. The 300x500 image is enlarged to 480x800 at the
            // same 3:5 ratio.
            Ui.Call(preview, "radio_hand_Click", preview, EventArgs.Empty);
            File.Delete(Path.Combine(previews, "preview_launcher_1.jpg"));
            Ui.Answer(() => Ui.Call(preview, "pic_drawer_DoubleClick", preview, EventArgs.Empty), Ui.File(Env.Image(300, 500, "drawer.jpg")));
            Assert.Equal(new Size(480, 800), Env.SizeOf(Path.Combine(previews, "preview_launcher_1.jpg")));
            preview.FindForm().Close();
        }
    }
}
