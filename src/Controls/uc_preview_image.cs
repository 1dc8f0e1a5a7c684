/*
 * Lets the user choose between generated and hand-picked launcher preview images for the current
 * theme, and shows the desktop and drawer previews side by side. The mode is kept in the shared
 * flags Consts.IsAutoMakePreview and Consts.IsUpdatePreview, which Load, the two radio pictures
 * and their captions set. In generated mode CommFun.DrawPreviewPic is called and both boxes are
 * reread from the theme's preview files. In hand-picked mode a double-click or a file drop on
 * either box resizes the chosen image, saves it as the preview file plus a thumbnail under the
 * wallpaper path, and rereads the saved file.
 */
namespace Dallera.Product.GalteTiaTheme.Controls
{
    using Dallera.Product.GalteTiaTheme.Libraries;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    public class uc_preview_image : UserControl
    {
        private IContainer components;
        private PictureBox radio_auto;
        private PictureBox radio_hand;
        private Label label1;
        private Label label2;
        private Label label9;
        private PictureBox pic_desktop;
        private PictureBox pic_drawer;
        private Label label3;
        private Label label4;
        private Label label5;
        private Panel panel_desktop;
        private Panel panel_drawer;
        /// <summary>
        /// Two helper instances are kept: imgHelper is used for resizing with DrawNewImage,
        /// imagehelper for reading image files.
        /// </summary>
        private ImageHelper imgHelper = new ImageHelper();
        private ImageHelper imagehelper = new ImageHelper();

        public uc_preview_image()
        {
            this.InitializeComponent();
            // Starts in the hand-picked look; Load then sets the radio images to match the stored
            // mode.
            this.radio_auto.Image = this.RadioUnSelect;
            this.radio_auto.BackColor = Color.Transparent;
            this.radio_auto.Click += new EventHandler(this.radio_auto_Click);
            this.radio_hand.Image = this.RadioSelect;
            this.radio_hand.BackColor = Color.Transparent;
            this.radio_hand.Click += new EventHandler(this.radio_hand_Click);
        }

        private void radio_auto_Click(object sender, EventArgs e)
        {
            // Answering No leaves the mode, both flags and the shown images unchanged.
            if (DialogResult.Yes == MessageBox.Show("选择自动生成，手动更新的当前预览图将会被更新为自动生成的预览图，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
            {
                Consts.IsAutoMakePreview = true;
                this.radio_auto.Image = this.RadioSelect;
                this.radio_hand.Image = this.RadioUnSelect;
                // DoEvents lets the new radio images paint before the synchronous DrawPreviewPic
                // call runs on this thread.
                Application.DoEvents();
                new CommFun().DrawPreviewPic();
                this.pic_desktop.Image = this.imagehelper.ReadImageFile(this.DesktopImage);
                this.pic_drawer.Image = this.imagehelper.ReadImageFile(this.DrawerImage);
                Consts.IsUpdatePreview = true;
            }
        }

        private void radio_hand_Click(object sender, EventArgs e)
        {
            // Switching to hand-picked asks nothing and keeps the images shown; IsUpdatePreview
            // stays false until a new image is saved.
            Consts.IsAutoMakePreview = false;
            Consts.IsUpdatePreview = false;
            this.radio_auto.Image = this.RadioUnSelect;
            this.radio_hand.Image = this.RadioSelect;
        }

        private string Image_path =>
            Consts.Icon_Path;

        private Image RadioSelect =>
            (Image)Consts.rmManager.GetObject("ic_radiobox_selected");

        private Image RadioUnSelect =>
            (Image)Consts.rmManager.GetObject("ic_radiobox_unselected");

        /// <summary>
        /// preview_launcher_0 is the desktop preview and preview_launcher_1 the drawer preview;
        /// these are the same files MakeDesktopLaunch and MakeDrawerLaunch write.
        /// </summary>
        private string DesktopImage =>
            (Consts.current_theme.STORE_PATH + @"\assets\preview\preview_launcher_0.jpg");

        private string DrawerImage =>
            (Consts.current_theme.STORE_PATH + @"\assets\preview\preview_launcher_1.jpg");

        private void label9_Paint(object sender, PaintEventArgs e)
        {
            // The title background bitmap is tiled across the whole label before the caption is
            // drawn over it.
            using (Bitmap bitmap = new Bitmap((Image)Consts.rmManager.GetObject("bg_active_area_title")))
            {
                TextureBrush brush = new TextureBrush(bitmap);
                brush.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.label9.Width, this.label9.Height));
                brush.Dispose();
            }
            // 62 is taken as the caption's width, so its left edge is (width - 62) / 2: on the
            // 815-wide label that is 376, with the top at 10.
            using (Font font = new Font(Consts.FontFamilyName, 9f))
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
                e.Graphics.DrawString("预览图", font, textBrush, (this.label9.Width - 62) / 2, 10f);
        }

        private void uc_preview_image_Load(object sender, EventArgs e)
        {
            this.pic_desktop.Image = this.imagehelper.ReadImageFile(this.DesktopImage);
            this.pic_drawer.Image = this.imagehelper.ReadImageFile(this.DrawerImage);
            // Only XHDPI changes the size captions; every other theme type keeps the designer text
            // for 480 by 800.
            if (Consts.current_theme.ThemeType == "XHDPI")
            {
                this.label3.Text = "桌面(720*1200)";
                this.label4.Text = "抽屉(720*1200)";
            }
            // In generated mode the previews are rebuilt on every load, not only when the mode is
            // switched.
            if (Consts.IsAutoMakePreview)
            {
                this.radio_auto.Image = this.RadioSelect;
                this.radio_hand.Image = this.RadioUnSelect;
                new CommFun().DrawPreviewPic();
                this.pic_desktop.Image = this.imagehelper.ReadImageFile(this.DesktopImage);
                this.pic_drawer.Image = this.imagehelper.ReadImageFile(this.DrawerImage);
                Consts.IsUpdatePreview = true;
            }
            else
            {
                this.radio_auto.Image = this.RadioUnSelect;
                this.radio_hand.Image = this.RadioSelect;
                Consts.IsAutoMakePreview = false;
                Consts.IsUpdatePreview = false;
            }
        }

        private void pic_desktop_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicks do nothing in generated mode; an empty name means the dialog was
            // cancelled.
            if (!Consts.IsAutoMakePreview)
            {
                string fileName = this.SelectFileName();
                if (!string.IsNullOrEmpty(fileName))
                {
                    this.MakeDesktopLaunch(fileName);
                }
            }
        }

        private void pic_drawer_DoubleClick(object sender, EventArgs e)
        {
            if (!Consts.IsAutoMakePreview)
            {
                string fileName = this.SelectFileName();
                if (!string.IsNullOrEmpty(fileName))
                {
                    this.MakeDrawerLaunch(fileName);
                }
            }
        }

        /// <summary>
        /// Returns the full path of the chosen file, or an empty string when the dialog closes
        /// without OK; the filter starts on JPG files.
        /// </summary>
        private string SelectFileName()
        {
            string fullName = string.Empty;
            OpenFileDialog dialog = new OpenFileDialog {
                Filter = "Jpg Files (*.jpg)|*.jpg|Png Files(*.png)|*.png|All files (*.*)|*.*",
                Title = "选择主题预览图",
                ShowHelp = false,
                FilterIndex = 1,
                RestoreDirectory = true
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo info = new FileInfo(dialog.FileName);
                fullName = info.FullName;
            }
            dialog.Dispose();
            return fullName;
        }

        private void panel_desktop_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] data = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Only the first dropped path is used; File.Exists is false for folders, and drops
                // are ignored in generated mode.
                if (File.Exists(data[0]) && !Consts.IsAutoMakePreview)
                {
                    this.MakeDesktopLaunch(data[0]);
                }
            }
        }

        private void panel_desktop_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // With the effect left at None the drop is refused and DragDrop is never raised.
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// The whole source, from (0, 0) at its full size, is drawn into each target size, so its
        /// aspect ratio is not kept; all four targets are 3:5, for example 147 by 245 is 49 times 3
        /// by 5 and 222 by 370 is 74 times 3 by 5.
        /// </summary>
        private void MakeDesktopLaunch(string NewImage)
        {
            Image im = this.imagehelper.ReadImageFile(NewImage);
            // HDPI writes a 480 by 800 preview; any other theme type, XHDPI included, writes 720
            // by 1200.
            if (Consts.current_theme.ThemeType == "HDPI")
            {
                using (Bitmap thumbnail = (Bitmap) this.imgHelper.DrawNewImage(im, new Size(147, 245), new Point(0, 0), new Size(im.Width, im.Height)))
                {
                    // The desktop thumbnail is thumbnail.jpg in the wallpaper folder; the drawer
                    // one is thumbnail_launcher.jpg.
                    thumbnail.Save(FileHelper.LocalPath(Consts.WallPaper_Path + "thumbnail.jpg"), ImageFormat.Jpeg);
                }
                using (Bitmap bigImg = (Bitmap) this.imgHelper.DrawNewImage(im, new Size(480, 800), new Point(0, 0), new Size(im.Width, im.Height)))
                {
                    bigImg.Save(FileHelper.LocalPath(Consts.current_theme.STORE_PATH + @"\assets\preview\preview_launcher_0.jpg"), ImageFormat.Jpeg);
                }
            }
            else
            {
                using (Bitmap thumbnail = (Bitmap) this.imgHelper.DrawNewImage(im, new Size(222, 370), new Point(0, 0), new Size(im.Width, im.Height)))
                {
                    thumbnail.Save(FileHelper.LocalPath(Consts.WallPaper_Path + "thumbnail.jpg"), ImageFormat.Jpeg);
                }
                using (Bitmap bigImg = (Bitmap) this.imgHelper.DrawNewImage(im, new Size(720, 1200), new Point(0, 0), new Size(im.Width, im.Height)))
                {
                    bigImg.Save(FileHelper.LocalPath(Consts.current_theme.STORE_PATH + @"\assets\preview\preview_launcher_0.jpg"), ImageFormat.Jpeg);
                }
            }
            // The source is released only after both saves, since each resize draws from it.
            im.Dispose();
            // Reread from the stored path so the box shows the saved, resized file rather than the
            // picked one. The image shown before is released.
            if (this.pic_desktop.Image != null)
                this.pic_desktop.Image.Dispose();
            this.pic_desktop.Image = this.imagehelper.ReadImageFile(this.DesktopImage);
            Consts.IsUpdatePreview = true;
        }

        /// <summary>
        /// Mirrors MakeDesktopLaunch for the drawer, writing preview_launcher_1.jpg and
        /// thumbnail_launcher.jpg with the same sizes per theme type.
        /// </summary>
        private void MakeDrawerLaunch(string NewImage)
        {
            Image im = this.imagehelper.ReadImageFile(NewImage);
            if (Consts.current_theme.ThemeType == "HDPI")
            {
                using (Bitmap thumbnail = (Bitmap) this.imgHelper.DrawNewImage(im, new Size(147, 245), new Point(0, 0), new Size(im.Width, im.Height)))
                {
                    thumbnail.Save(FileHelper.LocalPath(Consts.WallPaper_Path + "thumbnail_launcher.jpg"), ImageFormat.Jpeg);
                }
                using (Bitmap bigImg = (Bitmap) this.imgHelper.DrawNewImage(im, new Size(480, 800), new Point(0, 0), new Size(im.Width, im.Height)))
                {
                    bigImg.Save(FileHelper.LocalPath(Consts.current_theme.STORE_PATH + @"\assets\preview\preview_launcher_1.jpg"), ImageFormat.Jpeg);
                }
            }
            else
            {
                using (Bitmap thumbnail = (Bitmap) this.imgHelper.DrawNewImage(im, new Size(222, 370), new Point(0, 0), new Size(im.Width, im.Height)))
                {
                    thumbnail.Save(FileHelper.LocalPath(Consts.WallPaper_Path + "thumbnail_launcher.jpg"), ImageFormat.Jpeg);
                }
                using (Bitmap bigImg = (Bitmap) this.imgHelper.DrawNewImage(im, new Size(720, 1200), new Point(0, 0), new Size(im.Width, im.Height)))
                {
                    bigImg.Save(FileHelper.LocalPath(Consts.current_theme.STORE_PATH + @"\assets\preview\preview_launcher_1.jpg"), ImageFormat.Jpeg);
                }
            }
            im.Dispose();
            Consts.IsUpdatePreview = true;
            if (this.pic_drawer.Image != null)
                this.pic_drawer.Image.Dispose();
            this.pic_drawer.Image = this.imagehelper.ReadImageFile(this.DrawerImage);
        }

        private void panel_drawer_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void panel_drawer_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] data = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Same rules as the desktop drop: first path only, existing files only,
                // hand-picked mode only.
                if (File.Exists(data[0]) && !Consts.IsAutoMakePreview)
                {
                    this.MakeDrawerLaunch(data[0]);
                }
            }
        }

        /// <summary>
        /// Caption beside radio_hand; clicking it does exactly what radio_hand_Click does.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            Consts.IsAutoMakePreview = false;
            Consts.IsUpdatePreview = false;
            this.radio_auto.Image = this.RadioUnSelect;
            this.radio_hand.Image = this.RadioSelect;
        }

        /// <summary>
        /// Caption beside radio_auto; repeats radio_auto_Click, confirmation and regeneration
        /// included.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("选择自动生成，手动更新的当前预览图将会被更新为自动生成的预览图，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
            {
                Consts.IsAutoMakePreview = true;
                this.radio_auto.Image = this.RadioSelect;
                this.radio_hand.Image = this.RadioUnSelect;
                Application.DoEvents();
                new CommFun().DrawPreviewPic();
                this.pic_desktop.Image = this.imagehelper.ReadImageFile(this.DesktopImage);
                this.pic_drawer.Image = this.imagehelper.ReadImageFile(this.DrawerImage);
                Consts.IsUpdatePreview = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The child controls are disposed here, on the thread that owns them. Disposing one
            // takes it out of Controls, so a copy of the list is walked.
            if (disposing)
            {
                foreach (Control control in new System.Collections.ArrayList(base.Controls))
                {
                    control.Dispose();
                }
                GC.Collect();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each preview picture fills a panel of the same 250 by 417 size; the panels take file
        /// drops and the pictures take double-clicks, and StretchImage fits either saved size into
        /// the box, 250 by 417 being close to 3:5.
        /// </summary>
        private void InitializeComponent()
        {
            this.radio_auto = new PictureBox();
            this.radio_hand = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label9 = new Label();
            this.pic_desktop = new PictureBox();
            this.pic_drawer = new PictureBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.panel_desktop = new Panel();
            this.panel_drawer = new Panel();
            ((ISupportInitialize) this.radio_auto).BeginInit();
            ((ISupportInitialize) this.radio_hand).BeginInit();
            ((ISupportInitialize) this.pic_desktop).BeginInit();
            ((ISupportInitialize) this.pic_drawer).BeginInit();
            this.panel_desktop.SuspendLayout();
            this.panel_drawer.SuspendLayout();
            base.SuspendLayout();
            this.radio_auto.BackColor = SystemColors.ButtonShadow;
            this.radio_auto.Location = new Point(242, 56);
            this.radio_auto.Name = "radio_auto";
            this.radio_auto.Size = new Size(20, 21);
            this.radio_auto.TabIndex = 15;
            this.radio_auto.TabStop = false;
            this.radio_hand.BackColor = SystemColors.ButtonShadow;
            this.radio_hand.Location = new Point(78, 56);
            this.radio_hand.Name = "radio_hand";
            this.radio_hand.Size = new Size(20, 21);
            this.radio_hand.TabIndex = 14;
            this.radio_hand.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(111, 61);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "手动更新";
            this.label1.Click += new EventHandler(this.label1_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(277, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "自动生成";
            this.label2.Click += new EventHandler(this.label2_Click);
            this.label9.Dock = DockStyle.Top;
            this.label9.Location = new Point(0, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(815, 35);
            this.label9.TabIndex = 18;
            this.label9.Text = "预览图";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            this.label9.Paint += new PaintEventHandler(this.label9_Paint);
            this.pic_desktop.BackColor = Color.Transparent;
            this.pic_desktop.Cursor = Cursors.Hand;
            this.pic_desktop.Location = new Point(0, 0);
            this.pic_desktop.Margin = new System.Windows.Forms.Padding(0);
            this.pic_desktop.Name = "pic_desktop";
            this.pic_desktop.Size = new Size(250, 417);
            this.pic_desktop.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic_desktop.TabIndex = 19;
            this.pic_desktop.TabStop = false;
            this.pic_desktop.DoubleClick += new EventHandler(this.pic_desktop_DoubleClick);
            this.pic_drawer.BackColor = Color.Transparent;
            this.pic_drawer.Cursor = Cursors.Hand;
            this.pic_drawer.Location = new Point(0, 0);
            this.pic_drawer.Margin = new System.Windows.Forms.Padding(0);
            this.pic_drawer.Name = "pic_drawer";
            this.pic_drawer.Size = new Size(250, 417);
            this.pic_drawer.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic_drawer.TabIndex = 20;
            this.pic_drawer.TabStop = false;
            this.pic_drawer.DoubleClick += new EventHandler(this.pic_drawer_DoubleClick);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(152, 517);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 12);
            this.label3.TabIndex = 21;
            this.label3.Text = "桌面(480*800)";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(567, 517);
            this.label4.Name = "label4";
            this.label4.Size = new Size(83, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "抽屉(480*800)";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 9f);
            this.label5.ForeColor = Color.FromArgb(162, 162, 162);
            this.label5.Location = new Point(73, 543);
            this.label5.Name = "label5";
            this.label5.Size = new Size(239, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "建议使用3:5比例的图片，这样缩放不会失真";
            this.panel_desktop.AllowDrop = true;
            this.panel_desktop.Controls.Add(this.pic_desktop);
            this.panel_desktop.Location = new Point(78, 91);
            this.panel_desktop.Name = "panel_desktop";
            this.panel_desktop.Size = new Size(250, 417);
            this.panel_desktop.TabIndex = 24;
            this.panel_desktop.DragOver += new DragEventHandler(this.panel_desktop_DragOver);
            this.panel_desktop.DragDrop += new DragEventHandler(this.panel_desktop_DragDrop);
            this.panel_drawer.AllowDrop = true;
            this.panel_drawer.Controls.Add(this.pic_drawer);
            this.panel_drawer.Location = new Point(477, 91);
            this.panel_drawer.Name = "panel_drawer";
            this.panel_drawer.Size = new Size(250, 417);
            this.panel_drawer.TabIndex = 25;
            this.panel_drawer.DragOver += new DragEventHandler(this.panel_drawer_DragOver);
            this.panel_drawer.DragDrop += new DragEventHandler(this.panel_drawer_DragDrop);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.panel_drawer);
            base.Controls.Add(this.panel_desktop);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.radio_auto);
            base.Controls.Add(this.radio_hand);
            base.Margin = new System.Windows.Forms.Padding(0);
            base.Name = "uc_preview_image";
            base.Size = new Size(815, 568);
            base.Load += new EventHandler(this.uc_preview_image_Load);
            ((ISupportInitialize) this.radio_auto).EndInit();
            ((ISupportInitialize) this.radio_hand).EndInit();
            ((ISupportInitialize) this.pic_desktop).EndInit();
            ((ISupportInitialize) this.pic_drawer).EndInit();
            this.panel_desktop.ResumeLayout(false);
            this.panel_drawer.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
