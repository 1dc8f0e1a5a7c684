/*
 * Draws one row of a recent-theme list: a numbered strip on the left and a text block of up to
 * three lines on the right. Either constructor fills the public fields and packs the display text
 * into one '$'-separated string, which label2_Paint splits into lines. The mouse entering or
 * leaving the text label sets a hover flag, and label2_Paint reads that flag to choose the text
 * colours. A mouse-up on the text label is passed to whatever handler has been added to
 * MouseEvent.
 */
using System;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme.Libraries;
using System.Drawing;
using System.Xml;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    public partial class uc_theme_history_item : UserControl
    {
        /// <summary>
        /// A plain delegate field, not an event, so owners add handlers with +=. It is invoked with
        /// the inner label as sender, not this control, so a handler must use the sender's Parent
        /// to reach the row.
        /// </summary>
        public MouseEventHandler MouseEvent;

        /// <summary>
        /// The second constructor leaves LastEditDate and CreateDate empty.
        /// </summary>
        public string ThemeName = string.Empty;
        public string ThemeType = string.Empty;
        public string LastEditDate = string.Empty;
        public string StorePath = string.Empty;
        public string CreateDate = string.Empty;

        /// <summary>
        /// Split on '$' when painting: the first segment is the bold title and each later segment
        /// is a smaller grey line.
        /// </summary>
        private string str_theme_content = string.Empty;
        /// <summary>
        /// Text of the number drawn in label1.
        /// </summary>
        private string Num = string.Empty;

        private bool ismousehover = false;
        private Libraries.ImageHelper imgHelper = new ImageHelper();

        public uc_theme_history_item()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each of the five child elements must exist: a missing one makes SelectSingleNode return
        /// null, and reading InnerText then throws. A null node leaves every field empty, including
        /// Num.
        /// </summary>
        public uc_theme_history_item(XmlNode HistoryItem, int num)
            : this()
        {
            if (HistoryItem != null)
            {
                this.Num = num.ToString();
                this.ThemeName = HistoryItem.SelectSingleNode("ThemeName").InnerText;
                this.ThemeType = HistoryItem.SelectSingleNode("ThemeType").InnerText;
                this.LastEditDate = HistoryItem.SelectSingleNode("LastEditDate").InnerText;
                this.StorePath = HistoryItem.SelectSingleNode("StorePath").InnerText;
                this.CreateDate = HistoryItem.SelectSingleNode("CreateDate").InnerText;
                this.str_theme_content =  this.ThemeName + "$" + this.ThemeType + "  最后编辑  " + this.LastEditDate + "$" +  this.StorePath;
            }
        }

        /// <summary>
        /// StorePath becomes absolute by prefixing MainModulePath, while the displayed third line
        /// keeps the relative path. The author appears only in the display text.
        /// </summary>
        public uc_theme_history_item(int seq, string name, string path, string author, string dpkind)
            : this()
        {
            this.Num = seq.ToString();
            this.ThemeName = name;
            this.ThemeType = dpkind;
            this.StorePath = Consts.MainModulePath + "\\" + path;
            this.str_theme_content = name + "$" + dpkind + "  作者:" + author + "$" + path;
        }

        private void uc_theme_history_item_MouseUp(object sender, MouseEventArgs e)
        {
        }

        #region 
        private void label2_MouseUp(object sender, MouseEventArgs e)
        {
            // Passes label2's own sender and event args straight through.
            if (MouseEvent != null)
                this.MouseEvent.Invoke(sender, e);
        }

        private void label1_Paint(object sender, PaintEventArgs e)
        {
            // Tiles the image over the size of the whole row rather than the label's own size. The
            // fill covers the designer-set Text, which Label draws before it raises Paint.
            using (Bitmap bitmap = new Bitmap((Image)Consts.rmManager.GetObject("rencent_no")))
            {
                TextureBrush brush = new TextureBrush(bitmap);
                brush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Width, this.Height));
                brush.Dispose();
            }
            using (Font font = new Font(Consts.FontFamilyName, 25))
            using (SolidBrush textBrush = new SolidBrush(Color.White))
                e.Graphics.DrawString(this.Num, font, textBrush, 0, 20);
        }

        private void label2_MouseEnter(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(255, 0, 151, 198);
            ismousehover = true;
        }

        private void label2_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.Transparent;
            ismousehover = false;
        }

        private void label2_Paint(object sender, PaintEventArgs e)
        {
            // From y = -15, the three lines land at tops 1, 29 and 47. Lines after the first are
            // indented 2 pixels and drawn at 10pt instead of 16pt.
            string[] strs = this.str_theme_content.Split('$');
            int x = 10;
            int y = -15;
            SolidBrush brush = null;
            // A string with more than three segments keeps going: each extra line is drawn 18
            // pixels below the previous one in the 10pt style.
            for (int i = 0; i < strs.Length; i++)
            {
                
                string str = strs[i];
                y = y + 16;
                if (i > 0)
                {
                    if (ismousehover )
                    {
                        brush = new SolidBrush(Color.White);
                    }
                    else
                    {
                        brush = new SolidBrush(Color.FromArgb(255, 162, 162, 162));
                    }
                    using (Font font = new Font(Consts.FontFamilyName, 10))
                        e.Graphics.DrawString(str, font, brush, x + 2, y);
                    brush.Dispose();
                }
                else
                {
                    if (ismousehover )
                    {
                        brush = new SolidBrush(Color.White);
                    }
                    else
                    {
                        brush = new SolidBrush(Color.Black);
                    }
                    using (Font font = new Font(Consts.FontFamilyName, 16))
                        e.Graphics.DrawString(str, font, brush, x, y);
                    brush.Dispose();
                    // Extra spacing under the first line, because its 16pt font is taller.
                    y = y + 10;
                }
                y = y + 2;
            }
        }
        #endregion

    }
}
