/*
 * Draws a themed single-line text field: a borderless TextBox created in code sits inside a middle
 * panel whose background is painted from a left-cap image and a tiled middle image, while a
 * six-pixel right panel paints the right cap. The three image properties only store their values,
 * and the images appear on the next paint. Typing flows from the TextBox's TextChanged into
 * ChangedText and then to the public TextChangedEvent delegate.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    public partial class uc_common_textbox : UserControl
    {
        private String changedText = String.Empty;
        private TextBox TextInput;

        private int maxLength = 10;
        /// <summary>
        /// Height in pixels of every painted background strip; the panels are 36 high, so their
        /// bottom two rows stay unpainted.
        /// </summary>
        private int draw_height = 34;

        public EventHandler TextChangedEvent;

        private String familyName;
        public String FamilyName
        {
            get { return this.familyName; }
            set
            {
                this.familyName = value;
                // Replaces the TextBox font on each set, always at size 12.
                this.TextInput.Font = new Font(value, 12);
            }
        }
       
        private Image bg_left;
        public Image Bg_Left
        {
            get { return bg_left; }
            set { this.bg_left = value; }
        }

        private Image bg_middle;
        public Image Bg_Middle
        {
            get { return bg_middle; }
            set { this.bg_middle = value; }
        }

        private Image bg_right;
        public Image Bg_Right
        {
            get { return bg_right; }
            set { this.bg_right = value; }
        }

        public uc_common_textbox()
        {
            InitializeComponent();
            this.panel_bg_middle.Width = this.Width - 12;

            this.TextInput = new TextBox();
            this.TextInput.Name = "TextInput";
            this.TextInput.AutoSize = false;
            this.TextInput.Height = 20;
            this.TextInput.MaxLength = this.maxLength;
            // With the default 253-pixel width this gives 241, so the box placed at x 6 ends at
            // 247, where the right cap panel begins.
            this.TextInput.Width = this.Width - 12;
            this.TextInput.Location = new Point(6, 7);
            this.TextInput.BorderStyle = BorderStyle.None;
            this.TextInput.BackColor = Color.FromArgb(255, 234, 243, 246);
            this.TextInput.Font = new Font(FamilyName, 12); 
            this.TextInput.TextChanged += new EventHandler(TextInput_TextChanged);
            this.TextInput.SizeChanged +=new EventHandler(TextInput_SizeChanged);
            this.panel_bg_middle.Controls.Add(this.TextInput);
        }

        private void TextInput_SizeChanged(object sender, EventArgs e)
        {
            TextBox textbox = ((TextBox)sender);
            // Pins the box back to 20 high at (6, 7) after any resize, keeping it inside the
            // 34-pixel painted strip (7 + 20 = 27).
            textbox.Height = 20;
            textbox.Location = new Point(6, 7);
        }

        public String ChangedText
        {
            set
            {
                // Controls[0] is TextInput, the only child added to the middle panel, so setting
                // this also updates the shown text.
                this.changedText = value;
                ((TextBox)panel_bg_middle.Controls[0]).Text = value;
            }
            get
            {
                return this.changedText;
            }
        }

        public int MaxLength
        {
            set
            {
                this.maxLength = value;
                // Values of zero or less are stored and returned by the getter but leave the
                // TextBox limit unchanged; setting 0 after 15 keeps typing capped at 15.
                if (value > 0)
                {
                    this.TextInput.MaxLength = value;
                }
            }
            get { return this.maxLength; }
        }

        private void TextInput_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the typed text into ChangedText before notifying listeners, so handlers
            // reading ChangedText see the new value.
            this.ChangedText = ((TextBox)sender).Text;

            if (TextChangedEvent != null)
                TextChangedEvent(sender, e);
        }

        private void panel_bg_middle_Paint(object sender, PaintEventArgs e)
        {
            if (bg_left != null)
            {
                using (Bitmap bm_dest = new Bitmap(bg_left))
                {
                    TextureBrush textureBrush = new TextureBrush(bg_left);
                    textureBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                    // Left cap covers x 0 to 6; the middle fill below starts at x 6, so the two do
                    // not overlap.
                    e.Graphics.FillRectangle(textureBrush, new RectangleF(0, 0, 6, this.draw_height));
                    textureBrush.Dispose();
                }
            }
            if (bg_middle != null)
            {
                using (Bitmap bm_dest = new Bitmap(bg_middle))
                {
                    TextureBrush textureBrush = new TextureBrush(bm_dest);
                    textureBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                    // Tiles the middle image from x 6 across the panel's width; anything past the
                    // panel edge is clipped.
                    e.Graphics.FillRectangle(textureBrush, new RectangleF(6, 0, panel_bg_middle.Width, this.draw_height));
                    textureBrush.Dispose();
                }
            }
        }

        private void panel_bg_right_Paint(object sender, PaintEventArgs e)
        {
            if (bg_right != null)
            {
                using (Bitmap bm_dest = new Bitmap(bg_right))
                {
                    TextureBrush textureBrush = new TextureBrush(bm_dest);
                    textureBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                    e.Graphics.FillRectangle(textureBrush, new RectangleF(0, 0, 6, this.draw_height));
                    textureBrush.Dispose();
                }
            }
        }

        private void panel_bg_middle_SizeChanged(object sender, EventArgs e)
        {
        }

        ~uc_common_textbox()
        {
            GC.Collect();
        }
    }
}
