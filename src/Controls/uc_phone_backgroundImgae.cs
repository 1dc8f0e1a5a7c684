/*
 * Lets the user pick a phone wallpaper, show it in the edit pane and preview it in a phone-style
 * pane on the right. An image comes from the file dialog or from a file dropped on the edit pane;
 * if it is not 960x800 it goes through ImageHelper.DealImage first, then DrawPreviewImage builds
 * the preview background, and the result is saved as wallpaper.jpg under Consts.WallPaper_Path. On
 * Load, and again from the refresh button, LoadOldWallPaper reads the saved file back and lays the
 * four app icons and the bottom bar over the preview. A splitter arrow toggles the preview pane's
 * width between 300 and 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Dallera.Product.GalteTiaTheme.Libraries;
using System.Drawing.Imaging;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    public partial class uc_phone_backgroundImgae : UserControl
    {
        /// <summary>
        /// Shared helper that loads, resizes and renders every image this control shows.
        /// </summary>
        private ImageHelper imgHelper = new ImageHelper();
        /// <summary>
        /// False while the preview pane is open, true while it is collapsed; pic_coll_Click flips
        /// it and picks the arrow image from it.
        /// </summary>
        private bool ischange = false;
        public uc_phone_backgroundImgae()
        {
            InitializeComponent();
            // The preview starts open, so the arrow starts as the right-pointing image, which
            // matches ischange being false.
            this.pic_coll.Image = coll_right;

            // The refresh button uses the same resource image for its normal, hover and pressed
            // states.
            this.uc_btn_refresh.NormalImage = (Image)Consts.rmManager.GetObject("ic_refresh");
            this.uc_btn_refresh.HoverImage = (Image)Consts.rmManager.GetObject("ic_refresh");
            this.uc_btn_refresh.PressImage = (Image)Consts.rmManager.GetObject("ic_refresh");
            this.uc_btn_refresh.ButtonClick += new EventHandler(uc_btn_refresh_Click);

            this.uc_btn_select_wall.NormalImage = (Image)Consts.rmManager.GetObject("bt_openfolders_normal");
            this.uc_btn_select_wall.HoverImage = (Image)Consts.rmManager.GetObject("bt_openfolders_hovered");
            this.uc_btn_select_wall.PressImage = (Image)Consts.rmManager.GetObject("bt_openfolders_pressed");
            this.uc_btn_select_wall.ButtonClick += new EventHandler(btn_select_Click);
            // One 8 pt font object is shared by the four icon captions and replaces the designer
            // font set on them.
            Font f = new Font("Droid Sans Fallback", 8);
            this.label_app_store.Font = f;
            this.label_image_library.Font = f;
            this.lable_camera.Font = f;
            this.label_theme.Font = f;
        }
        void uc_btn_refresh_Click(object sender, EventArgs e)
        {
            // Rereads the saved wallpaper.jpg and rebuilds the preview from it.
            LoadOldWallPaper();
        }
        private Image coll_left
        {
            get
            {
                return (Image)Consts.rmManager.GetObject("collapsed_expanded_left");
            }
        }
        private Image coll_right
        {
            get
            {
                return (Image)Consts.rmManager.GetObject("collapsed_expanded_right");
            }
        }
        private void pic_coll_Click(object sender, EventArgs e)
        {
            // The preview panel is docked right, so at width 0 it takes no space and the
            // fill-docked edit pane widens. From false, the first click gives width 0 and the left
            // arrow; the second gives width 300 and the right arrow.
            this.panel_preview.Width = ischange ? 300 : 0;
            ischange = !ischange;
            if (!ischange)
                this.pic_coll.Image = coll_right;
            else
                this.pic_coll.Image = coll_left;
        }
        /// <summary>
        /// Folder that the preview icon PNG files are read from.
        /// </summary>
        private string Image_path
        {
            get
            {
                return Consts.Icon_Path;
            }
        }
        private void btn_select_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // FilterIndex 1 selects the JPG entry first; the last entry lets any file be chosen.
            ofd.Filter = "JPG Files (*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|PNG Files(*.png)|*.png|All files (*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileInfo filename = new FileInfo(ofd.FileName);
                //创建文件流打开文件
                Image img = Image.FromFile(filename.FullName);
                Image image_selected;
                // Only an image that is exactly 960x800 is used as loaded; any other size, such as
                // 1080x1920, is replaced by the result of DealImage.
                if (img.Width != 960 || img.Height != 800)
                {
                    image_selected = imgHelper.DealImage(img);
                    // The source is disposed once DealImage has returned, and the image the
                    // picture box held before is disposed before it is replaced.
                    img.Dispose();
                    if (pic_Selected_Image.Image != null)
                        pic_Selected_Image.Image.Dispose();
                    this.pic_Selected_Image.Image = image_selected;
                    // The picture box takes the processed image's size so the scrolling panel
                    // around it can scroll over the whole image.
                    this.pic_Selected_Image.Width = image_selected.Width;
                    this.pic_Selected_Image.Height = image_selected.Height;
                    pic_preview_image.BackgroundImage = imgHelper.DrawPreviewImage(image_selected);
                }
                else
                {
                    this.pic_Selected_Image.Image = img;
                    this.pic_preview_image.BackgroundImage = imgHelper.DrawPreviewImage(img);
                }
                //文件流存储到指定文件夹
                ImageCodecInfo[] CodecInfo = ImageCodecInfo.GetImageEncoders();//获取所有的图片编码解码类型
                ImageCodecInfo ImageCodec = null;
                // The JPEG encoder, since the file is wallpaper.jpg and the quality below is a
                // JPEG setting.
                foreach (ImageCodecInfo ici in CodecInfo)
                {
                    // The JPEG encoder is needed because the file is saved as wallpaper.jpg with a
                    // JPEG quality setting.
                    if (ici.MimeType == "image/jpeg")
                        ImageCodec = ici;
                }
                EncoderParameters Ep = new EncoderParameters(1);
                // Quality 100 asks the JPEG encoder for its least lossy output.
                Ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)100);
                string save_path = Consts.WallPaper_Path + "wallpaper.jpg";
                if (File.Exists(save_path))
                    File.Delete(save_path);
                // The picture box image is saved, not the file on disk, so a resized image is what
                // gets stored.
                pic_Selected_Image.Image.Save(FileHelper.LocalPath(save_path), ImageCodec, Ep);
            }
        }
        private void uc_phone_backgroundImgae_Load(object sender, EventArgs e)
        {
            // The hint text is set before the saved wallpaper and icons are loaded into the
            // preview.
            InitCnotrol();
            LoadOldWallPaper();
        }
        private void InitCnotrol()
        {
            // The first line shows the recommended size; the second recommends 960x800 for the
            // best result.
            this.label1.Text = "960 x 800\r\n壁纸尺寸：建议使用960x800的尺寸，这样可以达到完美效果";
        }
        private void LoadOldWallPaper()
        {
            // When no wallpaper has been saved and the helper returns null, the previous images
            // stay as they are and only the icons are rebuilt.
            Image img = imgHelper.ReadImageFile(Consts.WallPaper_Path + "wallpaper.jpg");
            if (img != null)
            {
                this.pic_Selected_Image.Image = img;
                this.pic_Selected_Image.Width = img.Width;
                this.pic_Selected_Image.Height = img.Height;
                this.pic_preview_image.BackgroundImage = imgHelper.DrawPreviewImage(img);
            }
            Image image_icon = null;
            // Each icon and caption is moved from panel_View into the preview picture box so that
            // their transparent backgrounds show the wallpaper under them. The location is set
            // after the move because it is measured from the new parent.
            this.pic_preview_image.Controls.Add(this.lable_camera);
            this.lable_camera.Location = new System.Drawing.Point(10, 390);
            this.pic_preview_image.Controls.Add(this.pic_camera);
            pic_camera.Location = new System.Drawing.Point(10, 326);
            // A missing icon file falls back to a built-in default image, and every icon is passed
            // through DrawPreviewIcon before it is shown.
            image_icon = imgHelper.ReadImageFile(Image_path + "com_android_camera.png");
            if (image_icon == null)
            {
                image_icon = GetDefaultImage();
            }
            pic_camera.Image = imgHelper.DrawPreviewIcon(image_icon);

            this.pic_preview_image.Controls.Add(this.label_image_library);
            label_image_library.Location = new System.Drawing.Point(84, 390);
            this.pic_preview_image.Controls.Add(this.pic_image_library);
            pic_image_library.Location = new System.Drawing.Point(84, 326);
            image_icon = imgHelper.ReadImageFile(Image_path + "com_android_galleryx.png");
            if (image_icon == null)
            {
                image_icon = GetDefaultImage();
            }
            pic_image_library.Image = imgHelper.DrawPreviewIcon(image_icon);

            this.pic_preview_image.Controls.Add(this.label_theme);
            label_theme.Location = new System.Drawing.Point(160, 390);
            this.pic_preview_image.Controls.Add(this.pic_theme);
            pic_theme.Location = new System.Drawing.Point(160, 326);
            image_icon = imgHelper.ReadImageFile(Image_path + "com_galtetia_themechooser.png");
            if (image_icon == null)
            {
                image_icon = GetDefaultImage();
            }
            pic_theme.Image = imgHelper.DrawPreviewIcon(image_icon);

            this.pic_preview_image.Controls.Add(this.label_app_store);
            label_app_store.Location = new System.Drawing.Point(236, 390);
            this.pic_preview_image.Controls.Add(this.pic_app_store);
            pic_app_store.Location = new System.Drawing.Point(236, 326);
            image_icon = imgHelper.ReadImageFile(Image_path + "com_galtetia_store.png");
            if (image_icon == null)
            {
                image_icon = GetDefaultImage();
            }
            pic_app_store.Image = imgHelper.DrawPreviewIcon(image_icon);

            // A bottom bar control is added at y 438 of the 500 pixel high preview, under the icon
            // row.
            uc_preview_down_bar pre_icon = new uc_preview_down_bar();
            this.pic_preview_image.Controls.Add(pre_icon);
            pre_icon.Location = new Point(0, 438);
            // Forces an immediate repaint so the new background and child controls appear
            // together.
            this.pic_preview_image.Refresh();
        }
        private Image GetDefaultImage()
        {
            // Themes of type "XHDPI" get the effect_120 resource as the fallback icon; any other
            // type gets effect_90.
            if (Consts.current_theme.ThemeType == "XHDPI")
                return (Image)Consts.rmManager.GetObject("effect_120");
            else
                return (Image)Consts.rmManager.GetObject("effect_90");
        }
        private void pic_preview_image_BackgroundImageChanged(object sender, EventArgs e)
        {

        }
        private void label_view_title_Paint(object sender, PaintEventArgs e)
        {
            // The title bar image is tiled across the whole label, then the caption is drawn on
            // top in the configured font.
            using (Bitmap img = new Bitmap((Image)Consts.rmManager.GetObject("bg_active_area_title")))
            {
                TextureBrush back = new TextureBrush(img);
                back.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                e.Graphics.FillRectangle(back, new Rectangle(0, 0, label_view_title.Width, label_view_title.Height));
            }
            // The caption's x is (width - 48) / 2, so with the 300 pixel width it starts at x 126,
            // with y fixed at 10.
            e.Graphics.DrawString("预览效果", new Font(Consts.FontFamilyName, 9), new SolidBrush(Color.Black), (label_view_title.Width - 48) / 2, 10);
        }
        private void panel_preview_tip_Paint(object sender, PaintEventArgs e)
        {
            // Fills the strip that holds the refresh button with a tiled background image.
            using (Bitmap img = new Bitmap((Image)Consts.rmManager.GetObject("bg_view_info")))
            {
                TextureBrush back = new TextureBrush(img);
                back.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                e.Graphics.FillRectangle(back, new Rectangle(0, 0, panel_preview_tip.Width, panel_preview_tip.Height));
            }
        }

        private void panel_edit_title_Paint(object sender, PaintEventArgs e)
        {
            // Uses the same tiled title image as the preview title so both header bars look alike.
            using (Bitmap img = new Bitmap((Image)Consts.rmManager.GetObject("bg_active_area_title")))
            {
                TextureBrush back = new TextureBrush(img);
                back.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                e.Graphics.FillRectangle(back, new Rectangle(0, 0, panel_edit_title.Width, panel_edit_title.Height));
            }
        }

        private void panel_edit_title_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the caption centred horizontally; at the designer width of 509 and label width
            // of 53 this gives x (509 - 53) / 2 = 228.
            label2.Location = new Point((panel_edit_title.Width - label2.Width) / 2, label2.Location.Y);
        }

        private void panel_spliter_SizeChanged(object sender, EventArgs e)
        {
            // Controls[0] is the collapse arrow, the only child of the splitter, and it is kept
            // vertically centred: at height 568 and arrow height 99, y = (568 - 99) / 2 = 234.
            panel_spliter.Controls[0].Location = new Point(panel_spliter.Controls[0].Location.X, (panel_spliter.Height - panel_spliter.Controls[0].Height) / 2);
        }

        private void panel_background_image_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only the first dropped path is used, and it is dropped silently when it is not
                // an existing file, such as a folder.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (!File.Exists(files[0]))
                    return;
                FileInfo filename = new FileInfo(files[0]);

                // The extension check ignores case, so only .jpg and .png pass; anything else gets
                // a modal message owned by the parent form, and nothing is loaded.
                if (filename.Extension.ToLower() != ".jpg" && filename.Extension.ToLower() != ".png")
                {
                    dialog_show_message show_message = new dialog_show_message("请选择格式为.jpg或.png的图标", true);
                    show_message.Owner = this.FindForm();
                    show_message.ShowDialog();
                    return;
                }
                //创建文件流打开文件
                Image img = Image.FromFile(files[0]);
                Image image_selected;
                // From here on the steps are the same as after the file dialog: resize if not
                // 960x800, update both views, then save as a JPEG at quality 100.
                if (img.Width != 960 || img.Height != 800)
                {
                    image_selected = imgHelper.DealImage(img);
                    img.Dispose();
                    if (pic_Selected_Image.Image != null)
                        pic_Selected_Image.Image.Dispose();
                    this.pic_Selected_Image.Image = image_selected;
                    this.pic_Selected_Image.Width = image_selected.Width;
                    this.pic_Selected_Image.Height = image_selected.Height;
                    pic_preview_image.BackgroundImage = imgHelper.DrawPreviewImage(image_selected);
                }
                else
                {
                    this.pic_Selected_Image.Image = img;
                    this.pic_preview_image.BackgroundImage = imgHelper.DrawPreviewImage(img);
                }
                //文件流存储到指定文件夹
                ImageCodecInfo[] CodecInfo = ImageCodecInfo.GetImageEncoders();//获取所有的图片编码解码类型
                ImageCodecInfo ImageCodec = null;
                foreach (ImageCodecInfo ici in CodecInfo)
                {
                    if (ici.MimeType == "image/jpeg")
                        ImageCodec = ici;
                }
                EncoderParameters Ep = new EncoderParameters(1);
                Ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)100);
                string save_path = Consts.WallPaper_Path + "wallpaper.jpg";
                if (File.Exists(save_path))
                    File.Delete(save_path);
                pic_Selected_Image.Image.Save(FileHelper.LocalPath(save_path), ImageCodec, Ep);
            }
        }

        private void panel_background_image_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops get an accepted effect; for any other data no effect is set, so
                // the drop is not accepted.
                e.Effect = DragDropEffects.Move;
            }
        }
    }
}
