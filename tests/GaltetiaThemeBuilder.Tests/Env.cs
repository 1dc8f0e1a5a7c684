using System;
using System.IO;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme;
using Dallera.Product.GalteTiaTheme.Controls;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace GaltetiaThemeBuilder.Tests
{
    /// <summary>
    /// The per-user folders, a fresh program state for each test, and themes to work on.
    /// </summary>
    static class Env
    {
        public static string UserDir
        {
            get { return Path.Combine(Consts.PersonalFloderPath, "GalteTiaTheme"); }
        }

        public static string Log(string name)
        {
            string path = Path.Combine(UserDir, "LOG", name);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        /// <summary>
        /// Forgets the open theme, the history and the stand-ins' records, and writes the empty
        /// history that the program writes at start.
        /// </summary>
        public static void Reset()
        {
            Consts.current_theme = new CurrentTheme();
            Consts.IsAutoMakePreview = false;
            Consts.IsUpdatePreview = false;
            Consts.IsShowReplaceUIAgain = false;
            foreach (string file in new[] { Consts.GalteTiaThemeHistory, Consts.GaltetiaThemeLoad,
                                            Path.Combine(UserDir, "LOG", "explorer.txt"), Path.Combine(UserDir, "LOG", "browser.txt") })
            {
                File.Delete(file.Replace('\\', '/'));
            }
            FileHelper.WriteThemeHistory("<ThemeHistory></ThemeHistory>");
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "galtetia-tests", Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// A theme copied from the standard package of that density, made the current theme as
        /// dialog_new makes it.
        /// </summary>
        public static string Theme(string density = "HDPI")
        {
            string path = Path.Combine(NewFolder(), "theme");
            FileHelper.CopyFiles(density == "XHDPI" ? Consts.StanderThemeXHDPIDir : Consts.StanderThemeHDPIDir, path);
            Consts.current_theme.STORE_PATH = path;
            Consts.current_theme.ThemeType = density;
            Consts.current_theme.ThemeEditType = ThemeType.New;
            return path;
        }

        /// <summary>
        /// Ends the second instances of the program that a test made start (children of the test
        /// process), before they read the load file, and tells how many there were.
        /// </summary>
        public static int KillOtherInstances()
        {
            int count = 0;
            string self = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid)) continue;
                try
                {
                    // stat: "pid (name) state ppid ..."; the name may hold spaces.
                    string stat = File.ReadAllText(dir + "/stat");
                    if (stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] != self) continue;
                    if (!File.ReadAllText(dir + "/cmdline").Contains("GaltetiaThemeBuilder.exe")) continue;
                    System.Diagnostics.Process.GetProcessById(pid).Kill();
                    count++;
                }
                catch (Exception)
                {
                }
            }
            return count;
        }

        /// <summary>
        /// A blank image of that size, or one filled with color, written as the file's extension says.
        /// </summary>
        public static string Image(int width, int height, string name = "image.png", System.Drawing.Color? color = null)
        {
            string path = Path.Combine(NewFolder(), name);
            using (var bitmap = new System.Drawing.Bitmap(width, height))
            {
                if (color != null)
                    using (var g = System.Drawing.Graphics.FromImage(bitmap)) g.Clear(color.Value);
                bitmap.Save(path, name.EndsWith(".jpg") ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        public static System.Drawing.Size SizeOf(string path)
        {
            using (var image = System.Drawing.Image.FromFile(path))
            {
                return image.Size;
            }
        }

        /// <summary>
        /// The main window with the current theme open in the editor, on the tree item name.
        /// </summary>
        public static T Editor<T>(string item) where T : Control
        {
            frm_main main = MainForm();
            main.IntoEditTheme();
            Application.DoEvents();
            uc_main_edit edit = (uc_main_edit)Ui.Get<Panel>(main, "panel_main").Controls[0];
            Ui.Call(edit, "ChangeTabMenu", item);
            Application.DoEvents();
            return (T)Ui.Get<Panel>(edit, "panel_main_edit").Controls[0];
        }

        public static frm_main MainForm()
        {
            frm_main main = new frm_main();
            main.Show();
            Application.DoEvents();
            return main;
        }

    }
}
