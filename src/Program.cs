using System;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // Every new history record is appended to the history document, so an empty one is
            // written when there is none yet.
            if (!System.IO.File.Exists(Consts.GalteTiaThemeHistory))
            {
                FileHelper.WriteThemeHistory("<ThemeHistory></ThemeHistory>");
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frm_main());
        }
    }
}
