/*
 * Fills five icon boxes once, when the control loads, by reading each PNG from the theme icon
 * folder and passing it through the preview drawing helper. If reading a file yields null, a
 * built-in resource image is used in its place. The picture boxes and their layout come from the
 * designer half of this partial class; this half only sets their images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    public partial class uc_preview_down_bar : UserControl
    {
        /// <summary>
        /// One helper instance handles every read and every draw in the Load handler.
        /// </summary>
        private ImageHelper imgHelper = new ImageHelper();

        public uc_preview_down_bar()
        {
            InitializeComponent();
        }

        private string Image_path
        {
            get { return Consts.Icon_Path; }
        }

        /// <summary>
        /// Each icon goes through the same steps: read, swap in the fallback on null, then draw.
        /// The file name decides which box gets which picture.
        /// </summary>
        private void uc_preview_down_bar_Load(object sender, EventArgs e)
        {
            // 浏览器
            Image img = imgHelper.ReadImageFile(Image_path + "com_android_browser.png");
            if (img == null)
            {
                img = GetDefaultImage();
            }
            pic_browser.Image = imgHelper.DrawPreviewIcon(img);
            // 电话簿
            img = imgHelper.ReadImageFile(Image_path + "com_galtetia_pim_contacts_activities_contactsentryactivity.png");
            if (img == null)
            {
                img = GetDefaultImage();
            }
            pic_contact.Image = imgHelper.DrawPreviewIcon(img);
            // 抽屉
            img = imgHelper.ReadImageFile(Image_path + "com_galtetia_launcher_show_drawer.png");
            if (img == null)
            {
                img = GetDefaultImage();
            }
            pic_launcher.Image = imgHelper.DrawPreviewIcon(img);
            // 信息
            img = imgHelper.ReadImageFile(Image_path + "com_galtetia_pim_contacts_activities_messageactivity.png");
            if (img == null)
            {
                img = GetDefaultImage();
            }
            pic_message.Image = imgHelper.DrawPreviewIcon(img);
            // 电话
            img = imgHelper.ReadImageFile(Image_path + "com_galtetia_pim_contacts_activities_dialtactsactivity.png");
            if (img == null)
            {
                img = GetDefaultImage();
            }
            pic_pim.Image = imgHelper.DrawPreviewIcon(img);
        }

        /// <summary>
        /// The larger resource is chosen only when the theme type is exactly "XHDPI". Any other
        /// value gets the smaller resource.
        /// </summary>
        private Image GetDefaultImage()
        {
            if (Consts.current_theme.ThemeType == "XHDPI")
                return (Image)Consts.rmManager.GetObject("effect_120");
            return (Image)Consts.rmManager.GetObject("effect_90");
        }
    }
}
