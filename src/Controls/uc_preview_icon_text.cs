/*
 * Shows one icon above a caption as a small tile; assigning the icon or the text resizes and
 * restyles the child controls at once. Clicks and double-clicks on the picture are passed on
 * through two public delegate fields. FontSize and TextArea are only read when IconImage or
 * IconName is assigned, so they must be set first, as the four-argument constructor does. On Load
 * a hidden panel named rect_border, which paints a white rounded outline, is added.
 */
namespace Dallera.Product.GalteTiaTheme.Controls
{
    using Dallera.Product.GalteTiaTheme.Libraries;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class uc_preview_icon_text : UserControl
    {
        private Font _FontSize;
        private Size _TextArea;
        private System.Drawing.Image iconImage;
        private string iconName;
        /// <summary>
        /// Invoked with the PictureBox as sender, not this control; while it is null, clicks are
        /// ignored.
        /// </summary>
        public EventHandler CustomClick;
        public EventHandler CustomDoubleClick;
        private IContainer components;
        private PictureBox pic_icon;
        private Label label_text;

        public uc_preview_icon_text()
        {
            this.InitializeComponent();
            this.BackColor = Color.Transparent;
        }

        public uc_preview_icon_text(System.Drawing.Image Image, string text) : this()
        {
            this.IconImage = Image;
            this.IconName = text;
        }

        /// <summary>
        /// FontSize and TextArea go first because the IconImage and IconName setters read them only
        /// at assignment; in the other order the default font and label size would stay.
        /// </summary>
        public uc_preview_icon_text(System.Drawing.Image Image, string text, Font fFontSize, Size textArea) : this()
        {
            this.FontSize = fFontSize;
            this.TextArea = textArea;
            this.IconImage = Image;
            this.IconName = text;
        }

        public Font FontSize
        {
            get => 
                this._FontSize;
            set => 
                this._FontSize = value;
        }

        public Size TextArea
        {
            get => 
                this._TextArea;
            set => 
                this._TextArea = value;
        }

        public System.Drawing.Image IconImage
        {
            get => 
                this.iconImage;
            set
            {
                this.iconImage = value;
                this.pic_icon.Image = value;
                // A null image clears the picture but leaves the picture and label sizes as they
                // were.
                if (value != null)
                {
                    this.pic_icon.Width = value.Width;
                    this.pic_icon.Height = value.Height;
                    // A zero-width TextArea, the default, keeps the designer label. Otherwise the
                    // label takes that size and sits 15 pixels under the picture: picture at Y 3
                    // with an image 72 high gives label Y 3 + 72 + 15 = 90.
                    if (this.TextArea.Width > 0)
                    {
                        this.label_text.Width = this.TextArea.Width;
                        this.label_text.Height = this.TextArea.Height;
                        this.label_text.Location = new Point(this.label_text.Location.X, (this.pic_icon.Location.Y + this.pic_icon.Height) + 15);
                    }
                }
            }
        }

        public string IconName
        {
            get => 
                this.iconName;
            set
            {
                this.iconName = value;
                // The font is chosen at each assignment, so a later change to FontSize shows only
                // after IconName is set again.
                if (this.FontSize != null)
                {
                    this.label_text.Font = this.FontSize;
                }
                else
                {
                    this.label_text.Font = new Font("Droid Sans Fallback", 8f);
                }
                this.label_text.Text = value;
            }
        }

        private void pic_icon_Click(object sender, EventArgs e)
        {
            if (this.CustomClick != null)
            {
                this.CustomClick(sender, e);
            }
        }

        private void pic_icon_DoubleClick(object sender, EventArgs e)
        {
            if (this.CustomDoubleClick != null)
            {
                this.CustomDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// The panel takes the control's size as it is at Load time and starts hidden.
        /// </summary>
        private void AddRectBorder()
        {
            Panel panel = new Panel {
                Name = "rect_border",
                Width = base.Width,
                Height = base.Height,
                Visible = false
            };
            panel.Paint += new PaintEventHandler(this.panel_border_Paint);
            panel.SendToBack();
            base.Controls.Add(panel);
        }

        private void panel_border_Paint(object sender, PaintEventArgs e)
        {
            // The outline rectangle is 2 pixels smaller than the control so the stroke stays
            // inside: a 64 by 81 control gets 62 by 79.
            RoundRect.DrawRoundRect(e.Graphics, Color.White, new Rectangle(0, 0, base.Width - 2, base.Height - 2));
        }

        private void uc_preview_icon_text_Load(object sender, EventArgs e)
        {
            this.AddRectBorder();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pic_icon = new PictureBox();
            this.label_text = new Label();
            ((ISupportInitialize) this.pic_icon).BeginInit();
            base.SuspendLayout();
            this.pic_icon.BackColor = Color.Transparent;
            this.pic_icon.Location = new Point(4, 3);
            this.pic_icon.Margin = new System.Windows.Forms.Padding(0);
            this.pic_icon.Name = "pic_icon";
            this.pic_icon.Size = new Size(56, 56);
            this.pic_icon.TabIndex = 0;
            this.pic_icon.TabStop = false;
            this.pic_icon.DoubleClick += new EventHandler(this.pic_icon_DoubleClick);
            this.pic_icon.Click += new EventHandler(this.pic_icon_Click);
            this.label_text.BackColor = Color.Transparent;
            this.label_text.Font = new Font("宋体", 8f);
            this.label_text.ForeColor = Color.White;
            this.label_text.Location = new Point(2, 63);
            this.label_text.Name = "label_text";
            this.label_text.Size = new Size(60, 13);
            this.label_text.TabIndex = 1;
            this.label_text.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label_text);
            base.Controls.Add(this.pic_icon);
            base.Margin = new System.Windows.Forms.Padding(0);
            base.Name = "uc_preview_icon_text";
            base.Size = new Size(64, 81);
            base.Load += new EventHandler(this.uc_preview_icon_text_Load);
            ((ISupportInitialize) this.pic_icon).EndInit();
            base.ResumeLayout(false);
        }
    }
}
