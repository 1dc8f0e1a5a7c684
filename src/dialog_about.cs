/*
 * Shows a borderless about dialog that fades in: the constructor sets opacity to 0 and loads the
 * close button's images from the shared resource manager, Load starts a 10 ms timer, and its first
 * tick makes the form opaque and stops the timer. Paint tiles a background image over the form and
 * clips the window to a polygon with cut corners, while the two link labels pass links from
 * CommFun to CommFun.StartHttpLink.
 */
using Dallera.Product.GalteTiaTheme.Controls;
using Dallera.Product.GalteTiaTheme.Libraries;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dallera.Product.GalteTiaTheme
{
    public partial class dialog_about : Form
    {
        private ImageHelper imgHelper = new ImageHelper();

        public dialog_about()
        {
            InitializeComponent();

            // The form stays invisible from here until the first timer tick after Load sets it
            // back to 1.
            this.Opacity = 0.0d;
            uc_system_close.NormalButtonImage = (Image)Consts.rmManager.GetObject("off_normal");
            uc_system_close.BackgroundImage = (Image)Consts.rmManager.GetObject("off_normal");
            uc_system_close.PressButtonImage = (Image)Consts.rmManager.GetObject("off_pressed");
            uc_system_close.HoverButtonImage = (Image)Consts.rmManager.GetObject("off_hovered");
            // The close button's click is wired here rather than in InitializeComponent.
            uc_system_close.Click += new System.EventHandler(this.uc_system_close_Click);
        }

        private void uc_system_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dialog_about_Paint(object sender, PaintEventArgs e)
        {
            // The bitmap is freed by the using block, and the brush is disposed by hand before the
            // block ends.
            using (Bitmap bgImage = new Bitmap((Image)Consts.rmManager.GetObject("bg_about_noshade")))
            {
                TextureBrush bgBrush = new TextureBrush(bgImage);
                bgBrush.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(bgBrush, new Rectangle(0, 0, this.Width, this.Height));
                bgBrush.Dispose();
            }

            #region 对话框设置为圆角
            // The window region is rebuilt on every Paint, cutting 2 px off the top corners and 3
            // px off the bottom ones. For the 482 x 302 form the points are (0,2), (2,0), (480,0),
            // (482,2), (482,299), (479,302), (3,302), (0,299).
            Form frm = this.FindForm();
            List<Point> points = new List<Point>();
            int width = frm.Width;
            int height = frm.Height;
            points.Add(new Point(0, 2));
            points.Add(new Point(2, 0));
            points.Add(new Point(width - 2, 0));
            points.Add(new Point(width, 2));
            points.Add(new Point(width, height - 3));
            points.Add(new Point(width - 3, height));
            points.Add(new Point(3, height));
            points.Add(new Point(0, height - 3));
            Point[] temp = points.ToArray();
            GraphicsPath myPath = new GraphicsPath();
            myPath.AddPolygon(temp);
            // The previous region is kept and disposed only after the new one has replaced it.
            Region oldRegion = frm.Region;
            frm.Region = new Region(myPath);
            myPath.Dispose();
            if (oldRegion != null)
                oldRegion.Dispose();
            #endregion
        }

        private void timer_control_show_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot: disabling it on the first tick means opacity is set only
            // once.
            this.Opacity = 1.0d;
            this.timer_control_show.Enabled = false;
        }

        private void dialog_about_Load(object sender, EventArgs e)
        {
            this.timer_control_show.Enabled = true;
        }

        private void link_bbs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommFun.StartHttpLink(CommFun.GetBBSLink());
        }

        private void link_weibo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommFun.StartHttpLink(CommFun.GetWeiBoLink());
        }
    }
}
