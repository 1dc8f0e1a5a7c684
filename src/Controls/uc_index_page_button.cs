using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    /// <summary>
    /// Start-page button: the picture switches between the normal, hover and pressed images.
    /// </summary>
    public class uc_index_page_button : uc_btn_img_text
    {
        private Image buttonHoverImage;
        private Image buttonPressImage;

        public EventHandler ButtonClick;

        public Image ButtonHoverImage
        {
            get { return buttonHoverImage; }
            set { buttonHoverImage = value; }
        }

        public Image ButtonPressImage
        {
            get { return buttonPressImage; }
            set { buttonPressImage = value; }
        }

        public uc_index_page_button()
        {
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.label1.Dock = DockStyle.Bottom;
            this.pictureBox1.BringToFront();
            this.Cursor = Cursors.Hand;
            foreach (Control ctrl in new Control[] { this, this.pictureBox1, this.label1 })
            {
                ctrl.MouseEnter += new EventHandler(page_button_MouseEnter);
                ctrl.MouseLeave += new EventHandler(page_button_MouseLeave);
                ctrl.MouseDown += new MouseEventHandler(page_button_MouseDown);
            }
            this.MouseUpEvent += new MouseEventHandler(page_button_MouseUp);
        }

        private void page_button_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBox1.Image = buttonHoverImage;
        }

        private void page_button_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox1.Image = this.ButtonImage;
        }

        private void page_button_MouseDown(object sender, MouseEventArgs e)
        {
            this.pictureBox1.Image = buttonPressImage;
        }

        private void page_button_MouseUp(object sender, MouseEventArgs e)
        {
            this.pictureBox1.Image = buttonHoverImage;
            if (ButtonClick != null)
                ButtonClick(this, e);
        }
    }
}
