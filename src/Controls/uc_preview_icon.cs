/*
 * A small user control that shows one image in a picture box and passes the picture box's clicks
 * and double-clicks to handlers the caller assigns. Setting IconImage puts the image in the
 * picture box and resizes the box to the image's own pixel size. When the control loads, it adds a
 * hidden panel the size of the control, and that panel's paint handler draws a white rounded
 * rectangle through RoundRect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    public partial class uc_preview_icon : UserControl
    {
        public uc_preview_icon()
        {
            InitializeComponent();
            // A transparent background lets the parent's background show around the picture box,
            // which sits 1 pixel in from the control's edge.
            this.BackColor = Color.Transparent;
        }
        /// <summary>
        /// Chaining to the parameterless constructor runs InitializeComponent first, so pic_icon
        /// exists before the IconImage setter uses it.
        /// </summary>
        public uc_preview_icon(Image Image)
            : this()
        {
            IconImage = Image;
        }

        private Image iconImage;
        public Image IconImage
        {
            get { return iconImage; }
            set
            {
                iconImage = value;
                // Assigning null stores null in the field, but the picture box keeps its previous
                // image and size.
                if (value != null)
                {
                    this.pic_icon.Image = value;
                    this.pic_icon.Width = value.Width;
                    this.pic_icon.Height = value.Height;
                }
            }
        }

        /// <summary>
        /// These are public delegate fields, not events. The picture box, not this control, is
        /// passed on as the sender.
        /// </summary>
        public EventHandler CustomClick;

        public EventHandler CustomDoubleClick;

        private void pic_icon_Click(object sender, EventArgs e)
        {
            if (CustomClick != null)
            {
                CustomClick(sender, e);
            }
        }

        private void pic_icon_DoubleClick(object sender, EventArgs e)
        {
            if (CustomDoubleClick != null)
            {
                CustomDoubleClick(sender, e);
            }
        }


        /// <summary>
        /// 增加矩形边框
        /// </summary>
        private void AddRectBorder()
        {
            Panel panel_icon_rect_border = new Panel();
            panel_icon_rect_border.Name = "rect_border";
            panel_icon_rect_border.Width = this.Width;
            panel_icon_rect_border.Height = this.Height;
            panel_icon_rect_border.Visible = false;
            panel_icon_rect_border.Paint += new PaintEventHandler(panel_border_Paint);
            
            panel_icon_rect_border.SendToBack();
            this.Controls.Add(panel_icon_rect_border);
        }

        /// <summary>
        /// 绘制矩形边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_border_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle is 2 pixels smaller than the control so that its right and bottom
            // edges fall inside the panel. It uses the control's size, which matches the panel's
            // size when the panel was created.
            RoundRect.DrawRoundRect(e.Graphics, Color.White, new Rectangle(0, 0,
                this.Width - 2, this.Height - 2));
        }

        private void uc_preview_icon_Load(object sender, EventArgs e)
        {
            // The border panel is created at Load, so it takes the control's size at that moment.
            AddRectBorder();
        }
    }
}
