/*
 * Borderless dialog that lists each subfolder of the template folder as an image-and-text button
 * named after it. Releasing the mouse on a button opens that folder in Explorer. The form is built
 * fully transparent, and a 5 ms timer started at Load sets full opacity on its first tick and then
 * stops, so the form becomes visible only then. Paint tiles the background image and draws the
 * centred title.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme.Controls;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme
{
    /// <summary>
    /// Lists the design templates, one button per folder of the Template folder; a click opens
    /// that folder in the file manager.
    /// </summary>
    public partial class dialog_template : Form
    {
        public dialog_template()
        {
            InitializeComponent();
            this.Opacity = 0;
            uc_system_close.NormalButtonImage = (Image)Consts.rmManager.GetObject("off_normal");
            uc_system_close.BackgroundImage = (Image)Consts.rmManager.GetObject("off_normal");
            uc_system_close.PressButtonImage = (Image)Consts.rmManager.GetObject("off_pressed");
            uc_system_close.HoverButtonImage = (Image)Consts.rmManager.GetObject("off_hovered");
            uc_system_close.Click += new EventHandler(uc_system_close_Click);

            // Buttons run left to right, 130 px apart, from x = 40.
            int x = 40;
            // GetDirectories gives no guaranteed order. Each button's Name keeps its folder name
            // for the click handler.
            foreach (DirectoryInfo dir in new DirectoryInfo(Consts.TtempatePath).GetDirectories())
            {
                uc_btn_img_text item = new uc_btn_img_text();
                item.Name = dir.Name;
                item.ButtonText = dir.Name;
                item.ButtonImage = (Image)Consts.rmManager.GetObject("ic_design_template_normal");
                item.BackColor = Color.Transparent;
                item.Cursor = Cursors.Hand;
                item.Location = new Point(x, 80);
                item.MouseUpEvent += new MouseEventHandler(item_MouseUp);
                this.Controls.Add(item);
                // For example, the fourth button sits at x = 40 + 3 × 130 = 430.
                x = x + 130;
            }
        }

        private void item_MouseUp(object sender, MouseEventArgs e)
        {
            // The sender is the button or one of its inner controls.
            Control item = (Control)sender;
            // A release on an inner control is mapped to its parent, whose Name is the folder
            // name.
            if (!(item is uc_btn_img_text))
            {
                item = item.Parent;
            }
            // The path is quoted so a folder name with spaces reaches Explorer as one argument.
            System.Diagnostics.Process.Start("explorer.exe", "\"" + Consts.TtempatePath + "\\" + item.Name + "\"");
        }

        private void uc_system_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dialog_template_Load(object sender, EventArgs e)
        {
            timer_control_show.Enabled = true;
        }

        private void timer_control_show_Tick(object sender, EventArgs e)
        {
            // The timer fires only once, because the first tick shows the form and disables it.
            this.Opacity = 1;
            timer_control_show.Enabled = false;
        }

        private void dialog_template_Paint(object sender, PaintEventArgs e)
        {
            using (Bitmap bitmap = new Bitmap((Image)Consts.rmManager.GetObject("popup_dialog")))
            {
                TextureBrush brush = new TextureBrush(bitmap);
                brush.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Width, this.Height));
            }
            e.Graphics.DrawString("设计模板", new Font(Consts.FontFamilyName, 9), new SolidBrush(Color.Black), (this.Width - 48) / 2, 10);
        }
    }
}
