/*
 * Image button. Paint stretches the current image over the whole control and centres the caption
 * on it. The mouse handlers pick the normal, hover or pressed image through ShowImage, which
 * repaints, and a click is forwarded through ButtonClick. Setting NormalImage also makes it the
 * current image, so the button shows it before the mouse first enters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    /// <summary>
    /// Image button with a caption: the normal, hover or pressed image fills the control and the
    /// caption is drawn centred over it.
    /// </summary>
    public partial class uc_common_button : UserControl
    {
        private Image normalImage;
        private Image hoverImage;
        private Image pressImage;
        /// <summary>
        /// This is the image Paint draws. When it is null, only the caption is drawn.
        /// </summary>
        private Image currentImage;
        private string buttinText = string.Empty;
        private Font fontSize;

        public EventHandler ButtonClick;

        public Image NormalImage
        {
            get { return normalImage; }
            set
            {
                normalImage = value;
                // HoverImage and PressImage are only stored until a mouse event selects them; the
                // normal image is shown at once.
                currentImage = value;
                this.Invalidate();
            }
        }

        public Image HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; }
        }

        public Image PressImage
        {
            get { return pressImage; }
            set { pressImage = value; }
        }

        public string ButtinText
        {
            get { return buttinText; }
            set
            {
                buttinText = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The caption's font; without one the control's Font is used.
        /// </summary>
        public Font FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                this.Invalidate();
            }
        }

        public uc_common_button()
        {
            InitializeComponent();
        }

        private void ShowImage(Image image)
        {
            currentImage = image;
            this.Invalidate();
        }

        private void uc_common_button_MouseEnter(object sender, EventArgs e)
        {
            // Any of the three images may be null. ShowImage then leaves just the caption until
            // the next mouse event.
            ShowImage(hoverImage);
        }

        private void uc_common_button_MouseLeave(object sender, EventArgs e)
        {
            ShowImage(normalImage);
        }

        private void uc_common_button_MouseDown(object sender, MouseEventArgs e)
        {
            ShowImage(pressImage);
        }

        private void uc_common_button_MouseUp(object sender, MouseEventArgs e)
        {
            // The mouse is still over the control after a press, so release returns to the hover
            // image rather than the normal one.
            ShowImage(hoverImage);
        }

        private void uc_common_button_Click(object sender, EventArgs e)
        {
            // Forwarded with this control as sender. Nothing happens when no handler is attached.
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        private void uc_common_button_Paint(object sender, PaintEventArgs e)
        {
            if (currentImage != null)
            {
                e.Graphics.DrawImage(currentImage, new Rectangle(0, 0, this.Width, this.Height));
            }
            // The caption is centred both ways in the client area.
            TextRenderer.DrawText(e.Graphics, buttinText, fontSize ?? this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
