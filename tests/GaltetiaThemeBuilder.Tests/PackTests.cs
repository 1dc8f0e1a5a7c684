/*
 * Packs the current theme through frm_main's Btn_Pack and checks the .lwt both as a zip and
 * through apktool. It drives the pack dialog's install and retry buttons under changed environment
 * variables, and unpacks packages through btnUnpack_MouseUp. Pack is the shared path: it answers
 * the update-previews question with No, waits on the dialog's status label, and runs the test's
 * checks while the dialog is still open. Tests that pack start from ThemeWithWallpaper, because a
 * theme without a JPEG wallpaper is refused. The unpack test feeds back the package that Pack
 * wrote beside the theme folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme;
using Dallera.Product.GalteTiaTheme.Libraries;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace GaltetiaThemeBuilder.Tests
{
    /// <summary>
    /// Packing to .lwt, installing on the phone stand-in, and unpacking.
    /// </summary>
    public class PackTests
    {
        /// <summary>
        /// Resets state and copies a 960x800 wallpaper.jpg into the HDPI theme, which the bare
        /// standard copy lacks for packing to get past its first check.
        /// </summary>
        static string ThemeWithWallpaper()
        {
            Env.Reset();
            string store = Env.Theme();
            File.Copy(Env.Image(960, 800, "wallpaper.jpg"), Path.Combine(store, "res", "drawable-hdpi", "wallpaper.jpg"));
            return store;
        }

        static string Label(Form form, string name)
        {
            return Ui.Get<Label>(form, name).Text;
        }

        /// <summary>
        /// Packs the current theme through the menu, answering "update previews?" with No, and
        /// runs check on the pack dialog once packing has ended.
        /// </summary>
        static void Pack(frm_main main, Action<dialog_pack> check)
        {
            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "Btn_Pack"), "CustomClickEvent"),
                Ui.Reply(DialogResult.No),
                Ui.On<dialog_pack>(d =>
                {
                    // The status label starting with either the done or the failed prefix marks
                    // the end of packing. The caller's checks run only after that.
                    Ui.WaitFor(() => Label(d, "label2").StartsWith("打包完成") || Label(d, "label2").StartsWith("打包失败"));
                    check(d);
                }));
        }

        /// <summary>
        /// Each button lies wholly inside the panel's client area, so the user sees it.
        /// </summary>
        static void Inside(Form form, string panel, params string[] buttons)
        {
            // Bounds are in the parent's client coordinates, so this comparison holds when each
            // button sits directly in the panel.
            Rectangle area = Ui.Get<Panel>(form, panel).ClientRectangle;
            foreach (string button in buttons)
                Assert.True(area.Contains(Ui.Get<Control>(form, button).Bounds), button + " outside " + panel);
        }

        static string[] Entries(string zip)
        {
            // SharpZipLib's ZipFile enumerates ZipEntry items, whose names use forward slashes as
            // the assertions expect.
            using (var file = new ZipFile(zip))
            {
                return file.Cast<ZipEntry>().Select(e => e.Name).ToArray();
            }
        }

        static string Apktool(string package, string output)
        {
            // Runs apktool's decode from the install's ApkTool folder. Stdout is read to the end
            // before WaitForExit so a full pipe can't stall the child. Neither stderr nor the exit
            // code is checked, so only the later manifest assertion shows whether decoding worked.
            var start = new ProcessStartInfo("java", "-jar apktool.jar d \"" + package + "\" -o \"" + output + "\"")
            {
                WorkingDirectory = Path.Combine(Consts.MainModulePath, "ApkTool"),
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process java = Process.Start(start))
            {
                string text = java.StandardOutput.ReadToEnd();
                java.WaitForExit();
                return text;
            }
        }

        [Fact]
        public void Pack_MakesSignedLwtThatDecodes_OpensFolderAndPostsToForum()
        {
            string store = ThemeWithWallpaper();
            frm_main main = Env.MainForm();
            main.IntoEditTheme();

            Pack(main, d =>
            {
                Assert.Equal("打包完成", Label(d, "label2"));
                // The three result buttons must lie within panel_pack. Clicking btn_open and
                // btn_bbs then leaves traces in the LOG files that are checked after the dialog.
                Inside(d, "panel_pack", "btn_install", "btn_bbs", "btn_open");
                Ui.Click(Ui.Get<object>(d, "btn_open"));
                Ui.Click(Ui.Get<object>(d, "btn_bbs"));
            });

            string lwt = store + ".lwt";
            // After packing, no .tmp file remains beside the theme and the icons folder is gone
            // from the theme folder, while the package carries assets/icons.zip.
            Assert.False(File.Exists(store + ".tmp"));
            Assert.False(Directory.Exists(Path.Combine(store, "assets", "icons")));
            Assert.Contains("assets/icons.zip", Entries(lwt));
            // Assert.Subset takes the superset first, so all three signature files must be among
            // the package's entries.
            Assert.Subset(new HashSet<string>(Entries(lwt)), new HashSet<string> { "META-INF/MANIFEST.MF", "META-INF/CERT.SF", "META-INF/CERT.RSA" });
            string decoded = Path.Combine(Env.NewFolder(), "decoded");
            // Finding the theme feature in the manifest apktool decoded shows the package decodes
            // as an APK.
            Apktool(lwt, decoded);
            Assert.Contains("com.galtetia.theme", File.ReadAllText(Path.Combine(decoded, "AndroidManifest.xml")));
            Assert.Contains(lwt, Env.Log("explorer.txt"));
            Assert.Equal("http://localhost/bbs", Env.Log("browser.txt").Trim());
            main.Close();
        }

        [Fact]
        public void Pack_StopsWithoutWallpaperOrWithStandardEnglishName()
        {
            Env.Reset();
            Env.Theme();
            var texts = new List<string>();
            frm_main main = Env.MainForm();
            main.IntoEditTheme();

            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "Btn_Pack"), "CustomClickEvent"), Ui.Message(texts));
            Assert.IsType<Dallera.Product.GalteTiaTheme.Controls.uc_phone_backgroundImgae>(
                Ui.Get<Panel>(Ui.Get<Panel>(main, "panel_main").Controls[0], "panel_main_edit").Controls[0]);

            // The first attempt fails on the wallpaper and switches the editor to the wallpaper
            // editor. Marked as an edit, the copy still carrying the standard English name is
            // refused next. Neither attempt leaves a .lwt.
            Consts.current_theme.ThemeEditType = ThemeType.Edit;
            Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "Btn_Pack"), "CustomClickEvent"), Ui.Message(texts));

            Assert.Equal(new[] { "主题缺少壁纸或壁纸格式不是jpg", "主题英文名称不能和标准包英文名相同" }, texts);
            Assert.False(File.Exists(Consts.current_theme.STORE_PATH + ".lwt"));
            main.Close();
        }

        [Fact]
        public void Install_NeedsPhoneAndItsOs_ThenInstallsOrShowsFailure()
        {
            string store = ThemeWithWallpaper();
            string storage = Env.NewFolder();
            // The install that succeeds must leave theme.lwt in this folder. The other two
            // variables are set one at a time between retries so each attempt's outcome changes.
            Environment.SetEnvironmentVariable("ADB_STUB_STORAGE", storage);
            frm_main main = Env.MainForm();
            main.IntoEditTheme();
            var states = new List<string>();

            try
            {
                Pack(main, d =>
                {
                    // Clearing label3 first, then waiting for text that is neither empty nor the
                    // installing notice, captures each click's own final state even if a text
                    // repeats.
                    Action<Action> install = act =>
                    {
                        Label state = Ui.Get<Label>(d, "label3");
                        state.Text = string.Empty;
                        act();
                        Ui.WaitFor(() => state.Text != string.Empty && state.Text != "正在安装...");
                        states.Add(state.Text);
                    };
                    // With no device variable set, the first attempt must report the missing
                    // phone. The retry and question buttons must then lie inside panel_install.
                    install(() => Ui.Click(Ui.Get<object>(d, "btn_install")));
                    Inside(d, "panel_install", "btn_retry", "btn_question");
                    Environment.SetEnvironmentVariable("ADB_STUB_DEVICE", "emulator-5554");
                    install(() => Ui.Click(Ui.Get<object>(d, "btn_retry")));
                    Environment.SetEnvironmentVariable("ADB_STUB_OS", "galtetia");
                    install(() => Ui.Click(Ui.Get<object>(d, "btn_retry")));
                    // Overwriting the package with text after the successful install makes the
                    // last retry report the parse failure.
                    File.WriteAllText(store + ".lwt", "not a package");
                    install(() => Ui.Click(Ui.Get<object>(d, "btn_retry")));
                });
            }
            finally
            {
                // Environment variables are process-wide, so they are cleared even when the test
                // fails, and later tests don't inherit them.
                foreach (string name in new[] { "ADB_STUB_DEVICE", "ADB_STUB_OS", "ADB_STUB_STORAGE" })
                    Environment.SetEnvironmentVariable(name, null);
            }

            Assert.Equal(new[] { "请连接手机设备", "请连接乐蛙OS的手机设备", "安装成功", "安装失败:[INSTALL_PARSE_FAILED_NOT_APK]" },
                states.Select(s => s.Trim()).ToArray());
            Assert.True(File.Exists(Path.Combine(storage, "theme.lwt")));
            main.Close();
        }

        [Fact]
        public void Unpack_DecodesNextToPackageAndEditsIt()
        {
            string store = ThemeWithWallpaper();
            frm_main main = Env.MainForm();
            main.IntoEditTheme();
            Pack(main, d => { });
            // Clearing current_theme means STORE_PATH can then only come from the unpack dialog's
            // edit button.
            Consts.current_theme = new CurrentTheme();

            Ui.Answer(() => Ui.Call(main, "btnUnpack_MouseUp", main, EventArgs.Empty),
                Ui.File(store + ".lwt"),
                Ui.On<dialog_unpacks>(d =>
                {
                    Ui.WaitFor(() => Label(d, "label2") == "解包完成");
                    Ui.Click(Ui.Get<object>(d, "btn_edit"));
                }));

            // The expected folder sits beside the original theme and is named theme_ plus the
            // first Next() of a Random seeded with 100. A fixed seed gives the same value on every
            // run of one runtime.
            string unpacked = Path.Combine(Path.GetDirectoryName(store), "theme_" + new Random(100).Next());
            Assert.Equal(unpacked, Consts.current_theme.STORE_PATH.Replace('\\', '/'));
            Assert.Contains("com.galtetia.theme", File.ReadAllText(Path.Combine(unpacked, "AndroidManifest.xml")));
            Assert.IsType<Dallera.Product.GalteTiaTheme.Controls.uc_main_edit>(Ui.Get<Panel>(main, "panel_main").Controls[0]);
            main.Close();
        }

        [Fact]
        public void Unpack_RefusesOtherExtensionAndReportsBrokenPackage()
        {
            Env.Reset();
            string folder = Env.NewFolder();
            string text = Path.Combine(folder, "notes.txt");
            string broken = Path.Combine(folder, "broken.lwt");
            File.WriteAllText(text, "text");
            File.WriteAllText(broken, "not a package");
            var texts = new List<string>();
            frm_main main = Env.MainForm();

            // A .txt pick is refused with a message before any unpack dialog appears.
            Ui.Answer(() => Ui.Call(main, "btnUnpack_MouseUp", main, EventArgs.Empty), Ui.File(text), Ui.Message(texts));
            Assert.Equal(new[] { "所选文件不是乐蛙的主题包" }, texts);

            Ui.Answer(() => Ui.Call(main, "btnUnpack_MouseUp", main, EventArgs.Empty),
                Ui.File(broken),
                Ui.On<dialog_unpacks>(d =>
                {
                    // The loading picture hiding marks the end of the failed unpack. The edit
                    // button stays hidden, and btn_open_path logs the folder named after the
                    // package without its extension.
                    Ui.WaitFor(() => !Ui.Get<PictureBox>(d, "pic_loading").Visible);
                    Assert.Equal("解包异常,请选择正确的蓝鲸主题文件", Label(d, "label2"));
                    Assert.False(Ui.Get<Control>(d, "btn_edit").Visible);
                    Ui.Click(Ui.Get<object>(d, "btn_open_path"));
                }));
            Assert.Contains(Path.Combine(folder, "broken"), Env.Log("explorer.txt").Replace('\\', '/'));
            main.Close();
        }
    }
}
