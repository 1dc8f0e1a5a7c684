/*
 * Runs the program's own Main and checks the start page from an Application.Idle handler, because
 * Main blocks in the message loop until the main form closes. The handler asserts the menu page
 * and the history file, then drives Save As, About, maximise and the title bar. It then closes the
 * form, so Main returns and the final asserts run.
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
    public class StartTests
    {
        [Fact]
        public void Start_ShowsStartPageWritesHistoryAndMenuReachesHandlers()
        {
            Env.Reset();
            // Removing the history file first means the File.Exists check in the handler shows
            // that starting the program writes it.
            File.Delete(Consts.GalteTiaThemeHistory.Replace('\\', '/'));
            var texts = new List<string>();
            bool checkedOnce = false;
            EventHandler idle = null;
            idle = delegate
            {
                // Idle can fire again while the handler's dialogs pump messages, so the flag keeps
                // the checks to a single run even before the unhook takes effect.
                if (checkedOnce) return;
                checkedOnce = true;
                Application.Idle -= idle;
                frm_main main = Application.OpenForms.OfType<frm_main>().Single();
                Assert.IsType<uc_main_menu>(Ui.Get<Panel>(main, "panel_main").Controls[0]);
                Assert.True(File.Exists(Consts.GalteTiaThemeHistory.Replace('\\', '/')));

                Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "BtnSaveAs"), "CustomClickEvent"), Ui.Message(texts));
                Ui.Answer(() => Ui.Click(Ui.Get<object>(main, "btn_about"), "CustomClickEvent"), Ui.On<dialog_about>(d => { }));

                // Without a window manager the X server keeps the window's state, so the
                // maximise button and a title double click are seen by the images they swap in.
                var max = Ui.Get<uc_system_button>(main, "uc_system_max");
                var image = max.NormalButtonImage;
                max.PerformClick();
                Assert.NotSame(image, max.NormalButtonImage);
                image = max.NormalButtonImage;
                Ui.Call(main, "panel_title_MouseDoubleClick", main, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                Assert.NotSame(image, max.NormalButtonImage);
                Ui.Call(main, "panel_title_MouseDown", main, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // Closing the main form ends the message loop, which lets the Invoke of Main
                // return.
                Ui.Get<Button>(main, "uc_system_close").PerformClick();
            };
            Application.Idle += idle;
            typeof(Program).GetMethod("Main").Invoke(null, null);

            Assert.True(checkedOnce);
            Assert.Equal(new[] { "还没有正在编辑的主题" }, texts);
            Assert.Empty(Application.OpenForms.OfType<frm_main>());
        }
    }
}
