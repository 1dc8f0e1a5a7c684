/*
 * Turns the inherited image-and-text button into a menu-bar button. The picture box fills the
 * control with its icon centred, the label docks at the bottom, and the control's own background
 * image shows the mouse state. Enter, leave and press are hooked on the control and on both inner
 * controls, so the state follows the mouse over any of them. Release comes through the base
 * class's MouseUpEvent, which also raises CustomClickEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    /// <summary>
    /// Menu-bar button: the icon stays, and the hover and pressed images are shown behind it.
    /// </summary>
    public class uc_logo_menu_button : uc_btn_img_text
    {
        private Image buttonHoverImage;
        private Image buttonPressImage;

        public EventHandler CustomClickEvent;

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

        public uc_logo_menu_button()
        {
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.BackColor = Color.Transparent;
            this.label1.Dock = DockStyle.Bottom;
            this.label1.BackColor = Color.Transparent;
            // At the front of the z-order, the Fill-docked picture box is laid out last, so it
            // takes only the space the bottom-docked label leaves.
            this.pictureBox1.BringToFront();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            foreach (Control ctrl in new Control[] { this, this.pictureBox1, this.label1 })
            {
                ctrl.MouseEnter += new EventHandler(menu_button_MouseEnter);
                ctrl.MouseLeave += new EventHandler(menu_button_MouseLeave);
                ctrl.MouseDown += new MouseEventHandler(menu_button_MouseDown);
            }
            this.MouseUpEvent += new MouseEventHandler(menu_button_MouseUp);
        }

        /// <summary>
        /// Shows the image of a mouse state; null is the normal state.
        /// </summary>
        protected virtual void ShowState(Image image)
        {
            // The Stretch layout set in the constructor makes each state image cover the whole
            // button. Null removes the background.
            this.BackgroundImage = image;
        }

        private void menu_button_MouseEnter(object sender, EventArgs e)
        {
            ShowState(buttonHoverImage);
        }

        private void menu_button_MouseLeave(object sender, EventArgs e)
        {
            // Leaving any of the three controls clears the background.
            ShowState(null);
        }

        private void menu_button_MouseDown(object sender, MouseEventArgs e)
        {
            ShowState(buttonPressImage);
        }

        private void menu_button_MouseUp(object sender, MouseEventArgs e)
        {
            // The click is raised on mouse release rather than on Click, with the mouse arguments
            // passed on as its EventArgs.
            ShowState(buttonHoverImage);
            if (CustomClickEvent != null)
                CustomClickEvent(this, e);
        }
    }
}
