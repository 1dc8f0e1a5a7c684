/*
 * Borderless message box with a tiled background and a title drawn in Paint. The two-argument
 * constructor sets the message and whether the confirm and close buttons show. The four-argument
 * one also stores a store path and a theme type. When a store path is set, Shown copies the
 * standard package there and ends the dialog through DialogResult: OK on success, Abort on
 * failure. Confirm ends it with OK, and the close button calls Close, which gives Cancel for a
 * modal dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme
{
    /// <summary>
    /// Shows a message until it is confirmed or closed. Without the confirm button and with a store
    /// path, it creates a new theme there from the standard package while the message is shown.
    /// </summary>
    public partial class dialog_show_message : Form
    {
        private string store_path = string.Empty;
        private string theme_type = string.Empty;

        public dialog_show_message(string message, bool showButton)
        {
            InitializeComponent();
            label_message.Text = message;
            uc_btn_ok.Visible = showButton;
            // The close button is hidden along with the confirm button, so a dialog without
            // buttons is ended by code, such as the Shown handler.
            uc_system_close.Visible = showButton;

            uc_system_close.NormalButtonImage = (Image)Consts.rmManager.GetObject("off_normal");
            // The background is set directly because uc_system_button changes it only on mouse
            // events.
            uc_system_close.BackgroundImage = (Image)Consts.rmManager.GetObject("off_normal");
            uc_system_close.PressButtonImage = (Image)Consts.rmManager.GetObject("off_pressed");
            uc_system_close.HoverButtonImage = (Image)Consts.rmManager.GetObject("off_hovered");
            uc_system_close.Click += new EventHandler(uc_system_close_Click);

            uc_btn_ok.NormalImage = (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            uc_btn_ok.HoverImage = (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            uc_btn_ok.PressImage = (Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            uc_btn_ok.ButtonClick += new EventHandler(uc_btn_ok_Click);
        }

        public dialog_show_message(string message, bool showButton, string storePath, string themeType)
            : this(message, showButton)
        {
            store_path = storePath;
            theme_type = themeType;
        }

        private void uc_system_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void uc_btn_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Copies the standard package of the chosen density into the store path.
        /// </summary>
        private void dialog_show_message_Shown(object sender, EventArgs e)
        {
            // Built without a store path, the dialog stays open as a plain message.
            if (store_path == string.Empty)
            {
                return;
            }
            // Handles pending messages so the dialog and its message are painted before the copy
            // blocks the UI thread.
            Application.DoEvents();
            try
            {
                // Any theme type other than "XHDPI" selects the HDPI package.
                string stander_path = theme_type == "XHDPI" ? Consts.StanderThemeXHDPIDir : Consts.StanderThemeHDPIDir;
                FileHelper.CopyFiles(stander_path, store_path);
                // Setting DialogResult on a modal form closes it. The caller reads OK or Abort to
                // learn whether the theme was created.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.WriteLog("生成主题[" + store_path + "]:" + ex.ToString());
                this.DialogResult = DialogResult.Abort;
            }
        }

        private void dialog_show_message_Paint(object sender, PaintEventArgs e)
        {
            using (Bitmap bitmap = new Bitmap((Image)Consts.rmManager.GetObject("popup_dialog")))
            {
                TextureBrush brush = new TextureBrush(bitmap);
                brush.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Width, this.Height));
            }
            // Subtracting 24 centres a title about 24 px wide. For example, the 360 px form puts
            // it at x = (360 - 24) / 2 = 168.
            e.Graphics.DrawString("提示", new Font(Consts.FontFamilyName, 9), new SolidBrush(Color.Black), (this.Width - 24) / 2, 10);
        }
    }
}
