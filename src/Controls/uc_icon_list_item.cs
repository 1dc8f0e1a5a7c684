/*
 * Shows one icon tile: a 100 by 100 panel holding a centred PictureBox, with a label beneath
 * giving the image's pixel size and name, and an optional tiled background. On Load, LoadIcon
 * scales ShowImage through DealImage, or uses a theme-specific effect resource when there is no
 * image, and wires the picture's clicks to the CustomClick and CustomDoubleClick delegates.
 * Dropping a .jpg or .png file on the icon panel checks it against the current theme's size range.
 * It then either opens a replace dialog or copies the file to Consts.Icon_Path plus EngName,
 * re-reads it and asks the enclosing uc_icon_replace to reload the owning page. ShowImage,
 * ImageName and EngName must be set before the control loads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    public partial class uc_icon_list_item : UserControl
    {
        /// <summary>
        /// When true, the Paint handler tiles the bg_res_view resource across the whole control;
        /// when false the transparent background is left alone.
        /// </summary>
        public bool IsDrawBack = true;
        /// <summary>
        /// Bounding box used by DealImage; it matches the 100 by 100 size of panel_icon_show, so a
        /// scaled picture is never placed at a negative offset when centred.
        /// </summary>
        const int const_width = 100;
        const int const_height = 100;

        public string FileLocalPath = string.Empty;
        /// <summary>
        /// Page the tile belongs to. A value of 1 makes a drop reload page one through
        /// LoadPageOneIcons, and any other value is passed to LoadPageDrawerIcons.
        /// </summary>
        public int Owner_PageIndex = 1;

        /// <summary>
        /// Used by DealImage for resizing and by the drop handler to read files; a null result from
        /// ReadImageFile is treated as a file that could not be read.
        /// </summary>
        private ImageHelper imagehelper = new ImageHelper();
        private ImageHelper imgHelper = new ImageHelper();
        public bool UnChange = true;

        private string imageName;
        private Image showImage;
        private string engName;

        /// <summary>
        /// Raised when the inner PictureBox is clicked; the sender passed on is that PictureBox,
        /// whose Name is EngName without its extension, not this control.
        /// </summary>
        public EventHandler CustomClick;
        public EventHandler CustomDoubleClick;

        public uc_icon_list_item()
        {
            InitializeComponent();
            this.BackColor = Color.Transparent      ;
       
        }


        /// <summary>
        /// 创建一个带有图片显示的item
        /// </summary>
        /// <param name="showimage">ICON图片</param>
        /// <param name="image_name">CHN_NAME</param>
        /// <param name="eng_name">ENG_NAME</param>
        public uc_icon_list_item(Image showimage, string image_name, string eng_name)
            :this()
        {
            // These values are only read when the Load event runs LoadIcon, so they must be set
            // before the control is shown; later image changes go through RefreshIcon.
            ShowImage = showimage;
            ImageName = image_name;
            EngName = eng_name;

        }

        ~uc_icon_list_item()
        {
            GC.Collect();
        }


        public string EngName
        {
            get { return engName; }
            set { engName = value; }
        }

        public Image ShowImage
        {
            get { return showImage; }
            set { showImage = value; }
        }





        public string ImageName
        {
            get { return imageName; }
            // The setter puts the plain name into the label; LoadIcon and RefreshIcon later
            // replace that text with the size line followed by this name.
            set { imageName = value; label_name.Text = value; }
        }



        private void uc_icon_list_item_Load(object sender, EventArgs e)
        {
            // The picture is built first and the hidden border panel is added afterwards, so in
            // Controls the border comes after panel_icon_show and label_name.
            LoadIcon();
            AddRectBorder();
        }


        /// <summary>
        /// Adds a hidden panel covering the whole control, whose Paint handler draws a white
        /// rounded border once the panel is made visible.
        /// </summary>
        private void AddRectBorder()
        {
            Panel rect = new Panel();

            rect.Name = "rect_border";
            rect.Width = this.Width;
            rect.Height = this.Height;
            rect.Visible = false;

            rect.Paint += new PaintEventHandler(panel_border_Paint);
            rect.SendToBack();

            this.Controls.Add(rect);

        }

        private void panel_border_Paint(object sender, PaintEventArgs e)
        {

            // The rectangle is two pixels smaller than the control so the rounded outline stays
            // inside the panel's drawable area.
            RoundRect.DrawRoundRect(e.Graphics, Color.White, new Rectangle(0, 0, this.Width - 2, this.Height - 2));
        }

        #region 加载 ICON
        /// <summary>
        /// EngName must contain a '.', because the picture's Name is cut at the last dot: for
        /// icon.png the Name is icon.
        /// </summary>
        private void LoadIcon()
        {

            if (ShowImage != null)
            {
                Image image = DealImage(ShowImage);
                // A 96 by 96 image named Clock gives the two-line label 96*96 then Clock; the size
                // shown is that of the unscaled image.
                label_name.Text = ShowImage.Width.ToString() + "*" + ShowImage.Height.ToString() + "\r\n" + imageName;
 
                PictureBox pic = new PictureBox();
                pic.Name = EngName.Substring(0, EngName.LastIndexOf('.'));
                pic.Width = image.Width;
                pic.Height = image.Height;
                pic.BackColor = Color.Transparent;
                pic.Image = image;
                //图片坐标
                int x = (panel_icon_show.Width - image.Width) / 2;
                int y = (panel_icon_show.Height - image.Height) / 2;
                // Centring example: an 80 pixel wide image in the 100 pixel panel gets x = (100 -
                // 80) / 2 = 10.
                pic.Location = new Point(x, y);
                pic.Click += new EventHandler(pic_Click);
                pic.DoubleClick += new EventHandler(pic_DoubleClick);
     
                panel_icon_show.Controls.Add(pic);
            }
            else
            {
                // With no ShowImage the box starts at 90 by 90. Names containing any of the three
                // listed words keep that empty box, and other names get an effect resource, with
                // the box resized to fit it.
                PictureBox pic = new PictureBox();
                pic.Name = EngName.Substring(0, EngName.LastIndexOf('.'));
                pic.Width = 90;
                pic.Height = 90;

                if (!imageName.Contains("背板") && !ImageName.Contains("遮罩") && !ImageName.Contains("前景"))
                {
                    // XHDPI themes use the effect_120 resource and every other theme type uses
                    // effect_90; both go through DealImage, so either is kept within 100 by 100.
                    if (Consts.current_theme.ThemeType == "XHDPI")
                    {
                        pic.Image = DealImage((Image)Consts.rmManager.GetObject("effect_120"));
                    }
                    else
                    {
                        pic.Image = DealImage((Image)Consts.rmManager.GetObject("effect_90"));
                    }
                    pic.Width = pic.Image.Width;
                    pic.Height = pic.Image.Height;

                }
                pic.BackColor = Color.Transparent;
                // An empty 90 by 90 box is placed at (5, 5).
                int x = (panel_icon_show.Width - pic.Width) / 2;
                int y = (panel_icon_show.Height - pic.Height) / 2;
                pic.Location = new Point(x, y);
                pic.Click += new EventHandler(pic_Click);
                pic.DoubleClick += new EventHandler(pic_DoubleClick);


                panel_icon_show.Controls.Add(pic);
            }
        }

       
        /// <summary>
        /// Replaces the current picture with one built from newImage, using the same naming,
        /// centring and click wiring as LoadIcon; the label again shows the unscaled size.
        /// </summary>
        public void RefreshIcon(Image newImage)
        {
            // The children are copied into an ArrayList first, because disposing a control removes
            // it from its parent's collection, which would change the collection being enumerated.
            foreach (Control old in new System.Collections.ArrayList(panel_icon_show.Controls))
            {
                old.Dispose();
            }
            panel_icon_show.Controls.Clear();
            Image image = DealImage(newImage);
            label_name.Text = newImage.Width.ToString() + "*" + newImage.Height.ToString() + "\r\n" + imageName;
            PictureBox pic = new PictureBox();
            pic.Name = EngName.Substring(0, EngName.LastIndexOf('.'));
            pic.Width = image.Width;
            pic.Height = image.Height;
            pic.BackColor = Color.Transparent;
            pic.Image = image;
            int x = (panel_icon_show.Width - image.Width) / 2;
            int y = (panel_icon_show.Height - image.Height) / 2;
            pic.Location = new Point(x, y);
            pic.Click += new EventHandler(pic_Click);
            pic.DoubleClick += new EventHandler(pic_DoubleClick);
            panel_icon_show.Controls.Add(pic);
        }


        /// <summary>
        /// Fits newImage inside 100 by 100, keeps its aspect ratio, and always returns a new Image.
        /// Wider-than-square images keep the full width: 200 by 100 gives a ratio of 0.5 and a 100
        /// by 50 result. Otherwise the height is fixed: 50 by 150 scales by 100/150 to 33 by 100,
        /// and a square 150 by 150 also takes this branch and becomes 100 by 100. Images already
        /// within 100 by 100 keep their size.
        /// </summary>
        public Image DealImage(Image newImage)
        {
            int width = newImage.Width;
            int height = newImage.Height;
            Image image = null;
            if (width > const_width || height > const_height) //图片宽度大于原来的则缩放，否则保持不变
            {
                if ((((float)width / (float)height) > ((float)const_width / (float)const_height)))
                {
                    float ratiow = (float)const_width / (float)width; //原宽度比缩放后宽度的比率
                    image = this.imagehelper.DrawNewImage(newImage, new System.Drawing.Size(const_width, System.Convert.ToInt32(height * ratiow)), new Point(0, 0),
                        new Size(width, height), Color.Transparent);
                }
                else
                {
                    float ratiow = (float)const_height / (float)height; //原高度比缩放后高度的比率
                    image = this.imagehelper.DrawNewImage(newImage, new System.Drawing.Size(System.Convert.ToInt32(width * ratiow), const_height), new Point(0, 0),
                        new Size(width, height), Color.Transparent);
                }
            }
            else
            {
                image = newImage;
            }

            // Re-encode the result as PNG and load it back, so a new Image object is returned even
            // when no scaling happened. The stream stays open, as Image.FromStream needs it for the
            // image's lifetime.
            MemoryStream thumbnail_memory = new MemoryStream();
            image.Save(thumbnail_memory, System.Drawing.Imaging.ImageFormat.Png);
            // Only the scaled copy is disposed here; the newImage passed in is never disposed by
            // this method.
            if (image != newImage)
                image.Dispose();
            image = Image.FromStream(thumbnail_memory);

            return image;
        }

        /// <summary>
        /// Forwards the event to CustomDoubleClick when a handler is assigned, and does nothing
        /// otherwise.
        /// </summary>
        void pic_DoubleClick(object sender, EventArgs e)
        {
            if (CustomDoubleClick != null)
            {
                CustomDoubleClick(sender, e);
            }

        }

        void pic_Click(object sender, EventArgs e)
        {
            if (CustomClick != null)
            {
                CustomClick(sender, e);
            }


        }
        #endregion

        #region 拖动ICON
        private void panel_icon_show_DragOver(object sender, DragEventArgs e)
        {
            // Only file drops are given the Move effect; any other data gets no effect set here.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private void panel_icon_show_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only the first dropped file is used, and a path that does not exist returns
                // without a message.
                string[] filename = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (!File.Exists(filename[0])) return;
                FileInfo fileinfo = new FileInfo(filename[0]);

                // The extension is compared in lower case, so a .PNG file also passes.
                if (fileinfo.Extension.ToLower() != ".jpg" && fileinfo.Extension.ToLower() != ".png")
                {
                    dialog_show_message dialog_message = new dialog_show_message("请选择格式为.jpg或.png的图标", true);
                    dialog_message.Owner = FindForm();
                    dialog_message.ShowDialog();
                    return;
                }

                Image newImage = imagehelper.ReadImageFile(fileinfo.FullName);
                if (newImage == null) //文件拒绝访问 
                {
                    dialog_show_message dialog_message = new dialog_show_message("文件拒绝访问,检查是否正在使用", true);
                    dialog_message.Owner = FindForm();
                    dialog_message.ShowDialog();
                    return;
                }
                // Icons must be square. HDPI themes then need a size from 72 to 95 pixels and
                // XHDPI themes from 96 to 130, both inclusive; for example, a 100 pixel icon
                // passes for XHDPI but is too big for HDPI. Other theme types skip the size check.
                if (newImage.Width != newImage.Height)
                {
                    dialog_show_message dialog_message = new dialog_show_message("请选择宽高比为1:1的图标文件", true);
                    dialog_message.Owner = FindForm();
                    dialog_message.ShowDialog();
                    return;
                }
                if (newImage.Width < 72 && Consts.current_theme.ThemeType == "HDPI")
                {
                    dialog_show_message dialog_message = new dialog_show_message("选择的ICON太小,ICON的大小需要在72px ~ 95px 之间，请重新选择", true);
                    dialog_message.Owner = FindForm();
                    dialog_message.ShowDialog();
                    return;
                }
                if (newImage.Width > 95 && Consts.current_theme.ThemeType == "HDPI")
                {
                    dialog_show_message dialog_message = new dialog_show_message("选择的ICON太大,ICON的大小需要在72px ~ 95px 之间，请重新选择", true);
                    dialog_message.Owner = FindForm();
                    dialog_message.ShowDialog();
                    return;
                }
                if (newImage.Width < 96 && Consts.current_theme.ThemeType == "XHDPI")
                {
                    dialog_show_message dialog_message = new dialog_show_message("选择的ICON太小,ICON的大小需要在96px ~ 130px 之间，请重新选择", true);
                    dialog_message.Owner = FindForm();
                    dialog_message.ShowDialog();
                    return;
                }
                if (newImage.Width > 130 && Consts.current_theme.ThemeType == "XHDPI")
                {
                    dialog_show_message dialog_message = new dialog_show_message("选择的ICON太大,ICON的大小需要在96px ~ 130px 之间，请重新选择", true);
                    dialog_message.Owner = FindForm();
                    dialog_message.ShowDialog();
                    return;
                }
                // sender is panel_icon_show, so its Parent is this tile.
                uc_icon_list_item item = (uc_icon_list_item)((Panel)sender).Parent;

                // Searches upward from the tile's container for the uc_icon_replace that rebuilds
                // the page icon lists.
                uc_icon_replace parent_uc = (uc_icon_replace)GetParentControl(item.Parent);

                if (Consts.IsShowReplaceUIAgain)
                {
                    // The dialog receives the tile's Name up to its last underscore, the display
                    // name and the dropped path; on OK the icon is re-read from Consts.Icon_Path
                    // plus EngName.
                    OpLayer ol = new OpLayer(this.FindForm(), new dialog_relpace_icon(item.Name.Substring(0, item.Name.LastIndexOf('_')), item.ImageName, fileinfo.FullName));
                    if (DialogResult.OK == ol.ShowDialog())
                    {
                        ShowImage = imagehelper.ReadImageFile(Consts.Icon_Path + EngName);
                        //刷新界面
                        foreach (Control ctl in this.Controls)
                        {
                            // The first Panel in Controls is panel_icon_show, which was added
                            // before rect_border, and its first child is the PictureBox created by
                            // LoadIcon or RefreshIcon.
                            if (ctl is Panel)
                            {
                                PictureBox pic_box = (PictureBox)ctl.Controls[0];
                                pic_box.Image = DealImage(ShowImage);
                                if (Owner_PageIndex == 1)
                                {
                                    parent_uc.LoadPageOneIcons();
                                }
                                else
                                {
                                    parent_uc.LoadPageDrawerIcons(Owner_PageIndex);
                                }
                                break;
                            }
                        }
                        //refresh txt
                        label_name.Text = ShowImage.Width.ToString() + "*" + ShowImage.Height.ToString() + "\r\n" + imageName;
                    }
                }
                else
                {
                    // A failed copy is reported and the tile is left as it was. Otherwise the image
                    // is re-read from the destination.
                    try
                    {
                        //直接替代ICON，不作任何提示

                        File.Copy(fileinfo.FullName, Consts.Icon_Path + EngName, true);
                    }
                    catch
                    {
                        dialog_show_message dialog_message = new dialog_show_message("文件拒绝访问,检查是否正在使用", true);
                        dialog_message.Owner = FindForm();
                        dialog_message.ShowDialog();
                        return;
                    }

                    ShowImage            = imagehelper.ReadImageFile(Consts.Icon_Path + EngName);
                    //刷新界面
                    foreach (Control ctl in this.Controls)
                    {
                        if (ctl is Panel)
                        {
                            PictureBox pic_box = (PictureBox)ctl.Controls[0];
                            pic_box.Image      = DealImage(ShowImage);
                            if (Owner_PageIndex == 1)
                            {
                                parent_uc.LoadPageOneIcons();
                                // Unlike the dialog branch, a direct copy also calls
                                // ChangePageState with the page that was reloaded.
                                parent_uc.ChangePageState(1);
                            }
                            else
                            {
                                parent_uc.LoadPageDrawerIcons(Owner_PageIndex);
                                parent_uc.ChangePageState(Owner_PageIndex);
                            }
                            break;
                        }
                    }

                    //refresh txt
                    label_name.Text = ShowImage.Width.ToString() + "*" + ShowImage.Height.ToString() + "\r\n" + imageName;
                }

            }
        }
        #endregion

        /// <summary>
        /// Casts the given control to uc_icon_replace. When the cast throws, the exception is
        /// caught, the result is null, and the search repeats one level up the Parent chain until a
        /// match is found.
        /// </summary>
        private uc_icon_replace GetParentControl(Control parent_control)
        {
            uc_icon_replace returnUC = null;
            try
            {
                returnUC = (uc_icon_replace)parent_control;
            }
            catch
            {
                returnUC = null;
            }
            if (returnUC != null)
            {
                return returnUC;
            }
            else
            {
                return GetParentControl(parent_control.Parent);
            }

        }

        private void uc_icon_list_item_Paint(object sender, PaintEventArgs e)
        {
            if (IsDrawBack)
            {
                // The resource is copied into a Bitmap that is disposed after each paint, and the
                // brush tiles it from the top-left corner across the full client rectangle.
                using (Bitmap bg = new Bitmap((Image)Consts.rmManager.GetObject("bg_res_view")))
                {
                    
                    TextureBrush bgBrush = new TextureBrush(bg);
                    bgBrush.WrapMode = WrapMode.Tile;
                    e.Graphics.FillRectangle(bgBrush, new Rectangle(0, 0, this.Width, this.Height));
                }
            }
        }
    }
}
