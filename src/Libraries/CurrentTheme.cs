/*
 * Holds the state of the theme being edited: an editing flag, its edit type, and text fields for
 * store path, creation date, name and type.
 */
using System.Windows.Forms;

namespace Dallera.Product.GalteTiaTheme.Libraries
{
    public class CurrentTheme
    {

        public bool IsEditingTheme;

        public ThemeType ThemeEditType;
        public string STORE_PATH = string.Empty;

        public string CreateDate = string.Empty;

        public string ThemeName = string.Empty;

        public string ThemeType = string.Empty;
    }
}
