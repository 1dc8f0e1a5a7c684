/*
 * Shows an image above a centred caption and acts as one clickable button: a MouseUp on the
 * control itself, its picture box or its label is passed on to the single MouseUpEvent delegate.
 * The sender passed along is whichever of the three raised the event, so handlers should not
 * assume it is this control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    public partial class uc_btn_img_text : UserControl
    {
        private string buttontext;
        private Image buttonimage;

        /// <summary>
        /// Public delegate field rather than an event; it may be null, so each forwarder checks it
        /// before calling.
        /// </summary>
        public MouseEventHandler MouseUpEvent;

        public String ButtonText
        {
            set
            {
                this.buttontext = value;
                this.label1.Text = value;
            }
            get
            {
                return this.buttontext;
            }
        }
        public Image ButtonImage
        {
            set
            {
                this.buttonimage = value;
                this.pictureBox1.Image = value;
            }
            get
            {
                return buttonimage;
            }
        }

        public uc_btn_img_text()
        {
            InitializeComponent();
        }

        private void uc_btn_img_text_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUpEvent != null)
                MouseUpEvent(sender, e);
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUpEvent != null)
                MouseUpEvent(sender, e);
        }

        private void label1_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUpEvent != null)
                MouseUpEvent(sender, e);
        }
        ~uc_btn_img_text()
        {
            GC.Collect();
        }
    }
}
