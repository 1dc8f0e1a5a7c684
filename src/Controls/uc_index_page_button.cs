/*
 * A start-page button that shows its state by swapping its picture's image, and passes its base
 * class's custom click on to the public ButtonClick field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    /// <summary>
    /// Start-page button: the picture itself switches between the normal, hover and pressed
    /// images.
    /// </summary>
    public class uc_index_page_button : uc_logo_menu_button
    {
        public EventHandler ButtonClick;

        public uc_index_page_button()
        {
            this.Cursor = Cursors.Hand;
            this.CustomClickEvent += new EventHandler(page_button_Click);
        }

        protected override void ShowState(Image image)
        {
            // A null image falls back to ButtonImage.
            this.pictureBox1.Image = image ?? this.ButtonImage;
        }

        private void page_button_Click(object sender, EventArgs e)
        {
            // With no handler assigned, the click does nothing.
            if (ButtonClick != null)
                ButtonClick(this, e);
        }
    }
}
