/*
 * Shows a theme's icons two ways and lets the user replace them: a scrolling grid of every entry
 * in icons_list.xml on the left, and a phone-style preview on the right drawn over the current
 * wallpaper. The constructor extracts the theme's icons archive and builds the grid, and Load
 * draws the wallpaper and the first preview page. preview_page_index records which preview page is
 * showing: first page, or drawer page 2 or 3. Clicks in either area go through ChangeIconSelected,
 * which matches control names to show border children on both sides. Double-clicks open the
 * replace dialog, then re-read the icon file and update both the grid item and the preview item.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    /// <summary>
    /// 主题图标替换
    /// </summary>
    public partial class uc_icon_replace : UserControl
    {
        #region 构造函数及属性

        /// <summary>
        /// Shared by every method here for reading image files and scaling icons to preview size.
        /// </summary>
        ImageHelper imgHelper = new ImageHelper();
        /// <summary>
        /// Page shown in the preview: 1 is the fixed first page, 2 and 3 are drawer pages.
        /// LoadPageOneIcons and LoadPageDrawerIcons set it, and icon_item_Click and the refresh
        /// button read it.
        /// </summary>
        int preview_page_index = 1;
        public uc_icon_replace()
        {
            // Must run first: every control used below is created here.
            InitializeComponent();
            pic_coll.Image = coll_right;

            // The same image is set for normal, hover and press states, so the refresh button does
            // not change look under the mouse.
            uc_btn_refresh.NormalImage = Consts.rmManager.GetObject("ic_refresh") as Image;
            uc_btn_refresh.HoverImage = Consts.rmManager.GetObject("ic_refresh") as Image;
            uc_btn_refresh.PressImage = Consts.rmManager.GetObject("ic_refresh") as Image;
            uc_btn_refresh.ButtonClick += new EventHandler(uc_btn_refresh_Click);

            // Page one starts highlighted, matching the initial value of preview_page_index.
            page_one.NormalImage = PageSelected;
            page_one.HoverImage = PageSelected;
            page_one.PressImage = PageSelected;
            page_one.ButtonClick += new EventHandler(btn_page_one_Click);

            page_two.NormalImage = PageNormal;
            page_two.HoverImage = PageNormal;
            page_two.PressImage = PageNormal;
            page_two.ButtonClick += new EventHandler(btn_page_two_Click);

            page_three.NormalImage = PageNormal;
            page_three.HoverImage = PageNormal;
            page_three.PressImage = PageNormal;
            page_three.ButtonClick += new EventHandler(btn_page_three_Click);

            //解压icons.zip
            UnZipIcons();
            // Runs after the extraction step, so the grid reads whatever files it produced.
            LoadIconsList();

        }

        //普通翻页图片
        private Image PageNormal
        {
            get
            {
                // Each read fetches the image from the resource manager again; no image is cached
                // in this control.
                return Consts.rmManager.GetObject("ic_index") as Image;
            }
        }

        //选中翻页效果图片
        private Image PageSelected
        {
            get
            {
                return Consts.rmManager.GetObject("ic_index_hightlight") as Image;
            }
        }

        private string Image_path
        {
            get
            {
                // Directory prefix joined directly to icon file names, so it is expected to end in
                // a path separator.
                return Consts.Icon_Path;
            }
        }

        //获取icons_list.xml
        private XmlNodeList nodes
        {
            get
            {
                // Each access loads and parses the file again and returns a new node list. Every
                // entry is an Icon element that needs the zh_cn_name, eng_name and pageindex
                // attributes.
                XmlDocument doc = new XmlDocument();
                doc.Load(Consts.MainModulePath + "\\Settings\\icons_list.xml");

                return doc.SelectNodes("//Icon");
            }
        }

        /// <summary>
        /// 收缩按钮图片
        /// </summary>
        Image coll_left
        {
            get
            {
                return Consts.rmManager.GetObject("collapsed_expanded_left") as Image;
            }
        }

        /// <summary>
        /// 展开按钮图片
        /// </summary>
        Image coll_right
        {
            get
            {
                return Consts.rmManager.GetObject("collapsed_expanded_right") as Image;
            }
        }
       /// <summary>
       /// True while the preview panel is collapsed to zero width, false while it is shown at 300
       /// pixels.
       /// </summary>
       bool ischange = false;
        /// <summary>
        /// 展开、收缩按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_coll_Click(object sender, EventArgs e)
        {
            //收缩
            panel_preview.Width = ischange ? 300 : 0;
            // The flag is flipped after the width is set, so the width above uses the state from
            // before the click.
            ischange = !ischange;
            if (!ischange)
            {
                // Expanded state shows coll_right, the same image the constructor sets at start.
                pic_coll.Image = coll_right; //展开按钮
            }
            else
            {
                pic_coll.Image = coll_left;//收缩按钮
            }
        }

        /// <summary>
        /// 加载UC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uc_icon_replace_Load(object sender, EventArgs e)
        {
            // The wallpaper and first page are drawn on Load rather than in the constructor, after
            // the grid is already built.
            LoadOldWallPaper();
        }

        #endregion

        #region 公用方法

        /// <summary>
        /// 解压icons.zip
        /// </summary>
        private void UnZipIcons()
        {
            // The archive sits under the current theme's store path and is extracted into a folder
            // named after it with the extension removed, for example assets\icons.zip into
            // assets\icons.
            string icon = Consts.current_theme.STORE_PATH + @"\assets\icons.zip";
            if (!System.IO.File.Exists(icon))
            {
                // With no archive present there is nothing to extract, so later constructions of
                // this control skip this step.
                return;
            }

            bool res = ZipHelper.UnZip(icon, icon.Substring(0, icon.LastIndexOf('.')));

            if (res)
            {
                // The archive is deleted only when extraction reports success; after a failure it
                // stays, and the next construction tries again.
                System.IO.File.Delete(icon);
            }
        }

        /// <summary>
        /// 重新加载旧的图片，恢复图标
        /// </summary>
        private void LoadOldWallPaper()
        {
            //预览工作区
            Image img = imgHelper.ReadImageFile(Consts.WallPaper_Path + "wallpaper.jpg");
            //替换新图片
            if (img != null)
            {
            
                //默认桌面壁纸为当前主题
                pic_preview_image.BackgroundImage = imgHelper.DrawPreviewImage(img);
               
            }
            
            // Runs whether or not a wallpaper was found; without one the preview keeps its
            // previous background.
            LoadPageOneIcons();
        }

        /// <summary>
        /// 加载第一页图标
        /// </summary>
        public void LoadPageOneIcons()
        {
            // Existing preview icons are disposed before new ones are added. Disposing removes a
            // control from the collection, so a copy of the list is walked.
            foreach (Control c in new System.Collections.ArrayList(pic_preview_image.Controls))
            {
                c.Dispose();
            }
            pic_preview_image.Controls.Clear();
            // Set before the icons are added, so the refresh button and grid clicks see page 1 as
            // current.
            preview_page_index = 1;
            // Four labelled icons in one row at y 326, placed right to left 76 pixels apart (234,
            // 158, 82, 6). Their names come from the file names without the extension.
            pic_preview_image.Controls.Add(GetNewIconItemWithText("com_galtetia_store.png", "应用超市", new Point(234, 326)));
            pic_preview_image.Controls.Add(GetNewIconItemWithText("com_galtetia_themechooser.png", "百变主题", new Point(158, 326)));
            pic_preview_image.Controls.Add(GetNewIconItemWithText("com_android_galleryx.png", "图库", new Point(82, 326)));
            pic_preview_image.Controls.Add(GetNewIconItemWithText("com_android_camera.png", "相机", new Point(6, 326)));

            // Five unlabelled icons along the bottom at y 438, 60 pixels apart from x 242 down to
            // 2.
            pic_preview_image.Controls.Add(GetNewIconItemNoText("com_galtetia_pim_contacts_activities_messageactivity.png", new Point(242, 438)));
            pic_preview_image.Controls.Add(GetNewIconItemNoText("com_android_browser.png", new Point(182, 438)));
            pic_preview_image.Controls.Add(GetNewIconItemNoText("com_galtetia_launcher_show_drawer.png", new Point(122, 438)));
            pic_preview_image.Controls.Add(GetNewIconItemNoText("com_galtetia_pim_contacts_activities_contactsentryactivity.png", new Point(62, 438)));
            pic_preview_image.Controls.Add(GetNewIconItemNoText("com_galtetia_pim_contacts_activities_dialtactsactivity.png", new Point(2, 438)));

            // Forces an immediate repaint so the new children show at once.
            pic_preview_image.Refresh();
        }

        /// <summary>
        /// 加载其他页面的图标
        /// </summary>
        /// <param name="pageindex">页的索引</param>
        public void LoadPageDrawerIcons(int pageindex)
        {
            //先销毁控件；销毁会把控件移出集合，所以遍历它的副本
            foreach (Control c in new System.Collections.ArrayList(pic_preview_image.Controls))
            {
                c.Dispose();
            }
            pic_preview_image.Controls.Clear();

            // Records the page before building it, so a later refresh rebuilds this page.
            preview_page_index = pageindex;

            // Grid origin for drawer pages: each slot adds 72 to left, so columns land at x 10,
            // 82, 154 and 226, and every fourth slot moves down 93 pixels, giving rows at y 38,
            // 131, 224 and so on.
            int top = 38;
            int left = -62;
            int count = 0;

            // Walks every entry in the file and keeps only those whose pageindex attribute equals
            // the requested page as text, so "2" matches page 2.
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode node = nodes[i];
                string zh_cn = node.Attributes["zh_cn_name"].Value;
                string eng_name = node.Attributes["eng_name"].Value;
                string node_page_index = node.Attributes["pageindex"].Value;//第几页标志

                if (node_page_index == pageindex.ToString())
                {
                    // count holds the slots already used on this page; before the 5th, 9th and
                    // later slots the position drops a row and returns to the left edge.
                    if (count > 0 && (count % 4) == 0)
                    {
                        top += 93;//换行

                        left = -62;//左边距
                    }

                    if (left >= 300)
                    {
                        left = -62;
                    }
                    left += 72;

                    count += 1;

                    // Entries whose Chinese name marks a backing, mask or foreground layer still
                    // use up a grid slot (count and left have already advanced) but add no icon,
                    // so they leave a gap.
                    if (!zh_cn.Contains("背板") && !zh_cn.Contains("遮罩") && !zh_cn.Contains("前景"))
                    {
                        // Entries whose image file is missing get a fallback image and still show;
                        // a null result comes only from an exception while building the item.
                        uc_preview_icon_text t_icon = GetNewIconItemWithText(eng_name, zh_cn, new Point(left, top));

                        if(t_icon != null)
                        {
                            pic_preview_image.Controls.Add(t_icon);
                        }
                    }

                    //如果是第3页,需要在最后一个图标位置放置一个特殊的图标
                    if (pageindex == 3 && i == nodes.Count - 3)
                    {
                        // thirdparty_90 by default; XHDPI themes use the 120 variant instead. The
                        // chosen image is then composed with the theme's layer images by
                        // DrawMaskImage.
                        Image im = Consts.rmManager.GetObject("thirdparty_90") as Image;
                        if (Consts.current_theme.ThemeType == "XHDPI")
                        {
                            im = Consts.rmManager.GetObject("thirdparty_120") as Image;
                        }
                        uc_preview_icon_text t_icon = GetNewIconItemWithText("thirdparty", "三方应用", DrawMaskImage(im), new Point(left, top));

                        if (t_icon != null)
                        {
                            pic_preview_image.Controls.Add(t_icon);
                        }
                    }
                }

            }

            // Repaint so the rebuilt page shows at once.
            pic_preview_image.Refresh();
        }

        /// <summary>
        /// background+背板+遮板+前景
        /// 生成我们需要的图片
        /// </summary>
        /// <param name="SourceImage"></param>
        /// <returns></returns>
        private System.Drawing.Image DrawMaskImage(System.Drawing.Image SourceImage)
        {
            // Reads the theme's background, accessory and mask layer files; any of them may be
            // missing, which ReadImageFile reports as null.
            Image bottom_img = imgHelper.ReadImageFile(Consts.Icon_Path + "icon_background.png");//icon_background

            Image top_img = imgHelper.ReadImageFile(Consts.Icon_Path + "icon_accessory.png");//icon_accessory

            Image middle_img = imgHelper.ReadImageFile(Consts.Icon_Path + "icon_mask.png");//icon_mask

            Image middle_img_new = null;

            // The mask is applied only when it exists and matches the source size exactly, because
            // DealMaskImage reads both images at the same pixel coordinates. Otherwise the source
            // is used unmasked.
            if (middle_img != null && middle_img.Width == SourceImage.Width && middle_img.Height == SourceImage.Height)
            {
                Bitmap Mask = (Bitmap)middle_img;
                Bitmap Icon = (Bitmap)SourceImage;
                middle_img_new = DealMaskImage(Mask, Icon);
            }
            else
            {
                middle_img_new = SourceImage;
            }

            if (bottom_img != null)
            {
                // The layers are drawn onto the loaded background image itself, which becomes the
                // result: background first, then the masked icon, then the accessory on top.
                using (Graphics g = Graphics.FromImage(bottom_img))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    if (middle_img_new != null)
                    {
                        // Source and destination rectangles both equal the background size, so
                        // each layer is copied pixel for pixel into the top-left area with no
                        // scaling; anything outside the background's size is cropped.
                        g.DrawImage(middle_img_new, new Rectangle(0, 0, bottom_img.Width, bottom_img.Height),
                            new Rectangle(0, 0, bottom_img.Width, bottom_img.Height), GraphicsUnit.Pixel);
                    }

                    if (top_img != null)
                    {
                        g.DrawImage(top_img, new Rectangle(0, 0, bottom_img.Width, bottom_img.Height),
                            new Rectangle(0, 0, bottom_img.Width, bottom_img.Height), GraphicsUnit.Pixel);
                    }
                }

                return bottom_img;
            }

            // Without a background layer the other two layers are not drawn and the source image
            // is returned as given.
            return SourceImage;
        }

        /// <summary>
        /// Builds a new bitmap the size of the source and copies a source pixel only where the mask
        /// pixel is exactly opaque black. Every other pixel keeps the new bitmap's initial
        /// transparent value, so for example a mask with a black circle on white yields a circular
        /// icon on a transparent square.
        /// </summary>
        private static Bitmap DealMaskImage(Bitmap MaskImage, Bitmap SourceImage)
        {
            int w = SourceImage.Width;
            int h = SourceImage.Height;

            Bitmap img = new Bitmap(w, h);

            for (int i = 0; i < h; i++)
            {
                for (int j = 0; j < w; j++)
                {
                    Color MaskPix = MaskImage.GetPixel(j, i);

                    // ToArgb compares alpha as well, so a partly transparent black mask pixel does
                    // not count as black.
                    if (MaskPix.ToArgb() == Color.Black.ToArgb())
                    {
                        Color SourcePix = SourceImage.GetPixel(j, i);
                        img.SetPixel(j, i, SourcePix);
                    }
                }
            }

            return img;
        }

        /// <summary>
        /// 获取UC对象,带名称和文本
        /// </summary>
        /// <param name="icoName">图标名称</param>
        /// <param name="Text">图标文本值</param>
        /// <param name="image">图片</param>
        /// <param name="Location">位置坐标</param>
        /// <returns></returns>
        uc_preview_icon_text GetNewIconItemWithText(string icoName, string Text, Image image, Point Location)
        {
            try
            {
                // The image is taken as given and only scaled for the preview. The name is used
                // exactly as passed, with no extension removed, and no click handlers are
                // attached, so this item cannot be selected or replaced from the preview.
                uc_preview_icon_text item = new uc_preview_icon_text(imgHelper.DrawPreviewIcon(image), Text);
                item.Name = icoName;
                item.Location = Location;

                return item;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取UC对象,带名称和文本
        /// </summary>
        /// <param name="icoName">图标名称</param>
        /// <param name="Text">图标文本值</param>
        /// <param name="Location">位置坐标</param>
        /// <returns></returns>
        uc_preview_icon_text GetNewIconItemWithText(string icoName, string Text, Point Location)
        {
            try
            {
                // A missing icon file falls back to the built-in effect image, 120 for XHDPI
                // themes and 90 otherwise, so an item is still produced.
                Image img = imgHelper.ReadImageFile(Image_path + icoName);
                if (img == null)
                {
                    if (Consts.current_theme.ThemeType == "XHDPI")
                    {
                        img = Consts.rmManager.GetObject("effect_120") as Image;
                    }
                    else 
                    {
                        img = Consts.rmManager.GetObject("effect_90") as Image;
                    }
                }
                uc_preview_icon_text item = new uc_preview_icon_text(imgHelper.DrawPreviewIcon(img), Text);
                // The preview name is the file name without its extension. A name with no dot
                // makes Substring throw, which the catch below turns into a null item.
                item.Name = icoName.Substring(0, icoName.LastIndexOf('.'));
                item.Location = Location;

                //绑定双击事件
                item.CustomClick += new EventHandler(icon_text_Click);
                // Single click selects the icon on both sides; double click opens the replace
                // dialog.
                item.CustomDoubleClick += new EventHandler(icon_text_DoubleClick);

                return item;
            }
            catch
            {
                return null;
            }
        }

        private void icon_text_DoubleClick(object sender, EventArgs e)
        {
            // The event comes from the PictureBox inside the preview item, so its Parent is the
            // item that carries the icon name.
            PictureBox pic = (PictureBox)sender;
            uc_preview_icon_text p = (uc_preview_icon_text)pic.Parent;

            OpLayer op = new OpLayer(this.FindForm(), new dialog_relpace_icon(p.Name, p.IconName, string.Empty));
            DialogResult res = op.ShowDialog();

            // OK and No are handled the same way: the icon is re-read from disk, which after
            // either result holds whatever the dialog left there, and falls back to the effect
            // image when the file is absent.
            if (DialogResult.OK == res || DialogResult.No == res)
            {
                //同步到左边设置区域
                Image item = imgHelper.ReadImageFile(Image_path + p.Name + ".png");
                if (item == null)
                {
                    if (Consts.current_theme.ThemeType == "XHDPI")
                    {
                        item = Consts.rmManager.GetObject("effect_120") as Image;
                    }
                    else
                    {
                        item = Consts.rmManager.GetObject("effect_90") as Image;
                    }
                }
                // Controls[0] of the list panel is the icon wall holding every grid item. The
                // first item whose name contains the preview name is updated: grid names carry a
                // page suffix, so com_android_camera matches com_android_camera_1.
                foreach (Control con in panel_icon_list.Controls[0].Controls)
                {
                    uc_icon_list_item uc_item = (uc_icon_list_item)con;
                    if (uc_item.Name.Contains(p.Name))
                    {
                        foreach (Control p_icon in uc_item.Controls)
                        {
                            // Every Panel child of the grid item that has children gets its first
                            // child, taken as a PictureBox, set to the new image.
                            if (p_icon is Panel && p_icon.Controls.Count > 0)
                            {
                                PictureBox pic_icon = (PictureBox)p_icon.Controls[0];
                                pic_icon.Image = uc_item.DealImage(item);//base64 加载
                            }
                        }
                        break;
                    }
                }

                // The preview item is refreshed with the same image, scaled for preview size.
                p.IconImage = imgHelper.DrawPreviewIcon(item); //需要经过处理的图片
            }
        }

        /// <summary>
        /// 获取UC对象,不带文本
        /// </summary>
        /// <param name="icoName">图标名称</param>
        /// <param name="Location">位置坐标</param>
        /// <returns></returns>
        uc_preview_icon GetNewIconItemNoText(string icoName, Point Location)
        {
            // ReadImageFile's result goes straight to DrawPreviewIcon; the fallback below runs
            // when that chain yields null.
            Image img = imgHelper.DrawPreviewIcon(imgHelper.ReadImageFile(Image_path + icoName));

            if (img == null)
            {
                if (Consts.current_theme.ThemeType == "XHDPI")
                {
                    img = imgHelper.DrawPreviewIcon(Consts.rmManager.GetObject("effect_120") as Image); 
                }
                else
                {
                    img = imgHelper.DrawPreviewIcon(Consts.rmManager.GetObject("effect_90") as Image); 
                }
            }

            uc_preview_icon item = new uc_preview_icon(img);
            // Same naming as the labelled items: file name without extension, which
            // ChangeIconSelected matches against grid names.
            item.Name = icoName.Substring(0, icoName.LastIndexOf('.'));
            item.Location = Location;

            //绑定点击、双击事件
            item.CustomClick += new EventHandler(pic_Click);
            item.CustomDoubleClick += new EventHandler(pic_DoubleClick);

            return item;
        }

        /// <summary>
        /// 双击效果图
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">事件</param>
        private void pic_DoubleClick(object sender, EventArgs e)
        {
            // Same flow as icon_text_DoubleClick, but the dialog gets an empty string where that
            // method passes the item's icon name, and the new image is set on the clicked
            // PictureBox directly.
            PictureBox pic = (PictureBox)sender;
            uc_preview_icon up = (uc_preview_icon)pic.Parent;

            OpLayer op = new OpLayer(this.FindForm(), new dialog_relpace_icon(up.Name, string.Empty, string.Empty));
            DialogResult res = op.ShowDialog();

            // OK and No both re-read the icon and sync the grid, as for labelled icons.
            if (DialogResult.OK == res || DialogResult.No == res)
            {
                //同步到左边设置区域
                Image item = imgHelper.ReadImageFile(Image_path + up.Name + ".png");
                if (item == null)
                {
                    if (Consts.current_theme.ThemeType == "XHDPI")
                    {
                        item = Consts.rmManager.GetObject("effect_120") as Image;
                    }
                    else
                    {
                        item = Consts.rmManager.GetObject("effect_90") as Image;
                    }
                }
                foreach (Control con in panel_icon_list.Controls[0].Controls)
                {
                    uc_icon_list_item uc_item = (uc_icon_list_item)con;
                    if (uc_item.Name.Contains(up.Name))
                    {
                        foreach (Control p in uc_item.Controls)
                        {
                            if (p is Panel && p.Controls.Count > 0)
                            {
                                PictureBox pic_icon = (PictureBox)p.Controls[0];
                                pic_icon.Image = uc_item.DealImage(item);//base64 加载
                            }
                        }
                        break;
                    }
                }

                // The clicked picture gets the preview-scaled image, while the grid item gets the
                // version from its own DealImage.
                pic.Image = imgHelper.DrawPreviewIcon(item); //需要经过处理的图片
            }
        }

        /// <summary>
        /// icon点击事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">事件</param>
        private void pic_Click(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            uc_preview_icon pre_item = (uc_preview_icon)pic.Parent;
            // Selection is driven by the preview name, for example com_android_browser, which
            // ChangeIconSelected looks for inside grid names.
            ChangeIconSelected(pre_item.Name);
        }

        /// <summary>
        /// 图标样式默认与选中效果
        /// </summary>
        /// <param name="control_name">图标名称</param>
        private void ChangeIconSelected(string control_name)
        {
            //左侧icon列表
            foreach (Control c in panel_icon_list.Controls[0].Controls)
            {
                // Grid names include a page suffix, so the check asks whether the grid name
                // contains the given name: com_android_camera selects com_android_camera_1. Every
                // other grid item has its border hidden, so at most the matching items show one.
                if (c.Name.Contains(control_name))
                {
                    // Focusing the matching item lets the scrolling panel bring it into view.
                    c.Focus();
                    foreach (Control p in c.Controls)
                    {
                        // Borders are found by a case-insensitive "border" in the child's name;
                        // children without it are left alone.
                        if (p.Name.ToLower().Contains("border"))
                        {
                            p.Visible = true;
                        }
                    }
                }
                else
                {
                    foreach (Control p in c.Controls)
                    {
                        if (p.Name.ToLower().Contains("border"))
                        {
                            p.Visible = false;
                        }
                    }
                }
            }
            //右侧预览区域
            foreach (Control c in pic_preview_image.Controls)
            {
                // The test is reversed here: the given name must contain the preview name, so a
                // grid name such as com_android_camera_1 still selects the preview item
                // com_android_camera.
                if (control_name.Contains(c.Name))
                {
                    foreach (Control p in c.Controls)
                    {
                        if (p.Name.ToLower().Contains("border"))
                        {
                            p.Visible = true;
                        }
                    }
                }
                else
                {
                    foreach (Control p in c.Controls)
                    {
                        if (p.Name.ToLower().Contains("border"))
                        {
                            p.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 单击带文本的预览图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void icon_text_Click(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            uc_preview_icon_text pre_item = (uc_preview_icon_text)pic.Parent;
            // Labelled preview icons select the same way as unlabelled ones.
            ChangeIconSelected(pre_item.Name);
        }

        /// <summary>
        /// 加载Icon列表
        /// </summary>
        private void LoadIconsList()
        {
            //面板滚动区域大小调整
            panel_icon_list.Width = this.Width - 317;
            panel_icon_list.Height = this.Height - 35;

            //图标数量
            int total_count = nodes.Count;

            panel_icon_list.Location = new Point(0, 0);
            // Scroll position is reset before items are placed so their locations are measured
            // from the top.
            panel_icon_list.VerticalScroll.Value = 0; //把滚动条置顶

            //item 尺寸
            int item_width = 120;
            int item_height = 156;

            //容器的宽度 - 滚动条的宽度
            int container_width = panel_icon_list.Width - 17;//滚动条的宽度大约为17像素

            //可承载图标的个数

            int item_count_on_line = container_width / item_width;//首先假设容器存在滚动条

            //如果item_count_on_line 等于0，下面的除法和循环会报异常，故屏蔽
            if (item_count_on_line <= 0)
            {
                return;
            }

            // Rows rounded up: 13 items over 4 columns gives 3 rows plus 1 for the remainder, 4
            // rows.
            int row_count = total_count / item_count_on_line;

            if (total_count % item_count_on_line > 0)
                row_count += 1;


            //容器高度大小可容纳的行数
            int container_row_count = panel_icon_list.Height / item_height;

            //如果行数小于等于容器高度可容纳的最大行数，就假设不存在滚动条
            if (row_count <= container_row_count)
            {
                container_width = panel_icon_list.Width;

                item_count_on_line = container_width / item_width;//首先假设容器不存在滚动条
            }
            //容器宽度
            pic_icon_wall.Width = container_width;//重新定义容器的宽度

            // Leftover width is shared among the gaps: 481 % 120 = 1, divided over 5 gaps is 0.2,
            // which rounds to 0 pixels.
            int spacingWidth = Convert.ToInt32((container_width % item_width) / (float)(item_count_on_line + 1));//横间距

            //初始top、left
            int top = 6;
            // left starts one item width before the edge so the first increment places the first
            // item at x equal to spacingWidth.
            int left = -item_width;

            int s_left = left;

            // nodes is read again on each pass, and items are created in file order, so the wall's
            // child order matches the file.
            for (int i = 0; i < nodes.Count; i++)
            {
                //换行
                if (i > 0 && (i % item_count_on_line) == 0)
                {
                    // Each new row moves down by the item height plus a 6 pixel gap.
                    top += 6 + item_height;//top中，6表示起始坐标离边框距离为6，item_height表示item的高度

                    left = s_left;
                }

                //如果left大于容器的宽度时，相当图片从左到右贴边。需要让下一行从最左端开始，继续添加循环的图片。
                if (left >= container_width)
                {
                    left = s_left;
                }

                left += item_width + spacingWidth;//left=图片的宽度+横间距



                XmlNode node = nodes[i];
                string zh_cn = node.Attributes["zh_cn_name"].Value;
                string eng_name = node.Attributes["eng_name"].Value;
                string node_page_index = node.Attributes["pageindex"].Value;//第几页标志

                // ReadImageFile's result, possibly null for a missing file, is passed to the item
                // as is.
                uc_icon_list_item tp = new uc_icon_list_item(imgHelper.ReadImageFile(Image_path + eng_name), zh_cn, eng_name);
                tp.Location = new Point(left, top);
                // Grid name is the file name without extension plus an underscore and the page
                // number, for example com_android_camera_1. Double-click later recovers the icon
                // name by cutting at the last underscore.
                tp.Name = eng_name.Substring(0, eng_name.LastIndexOf('.')) + "_" + node_page_index;
                // pageindex must be a whole number here or Convert.ToInt32 throws.
                tp.Owner_PageIndex = Convert.ToInt32(node_page_index);
                tp.CustomClick += new EventHandler(icon_item_Click);
                tp.CustomDoubleClick += new EventHandler(icon_item_DoubleClick);

                pic_icon_wall.Controls.Add(tp);
                // Processes pending window messages after each item, so the grid appears while it
                // is being built and other handlers can run in between.
                Application.DoEvents();
            }

            //图标墙的高度
            pic_icon_wall.Height = top + item_height + 6;
        }

        /// <summary>
        /// 双击左侧图标列表项
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">事件</param>
        private void icon_item_DoubleClick(object sender, EventArgs e)
        {
            // The sender is a PictureBox nested two levels inside the grid item.
            uc_icon_list_item uc_item = (uc_icon_list_item)((PictureBox)sender).Parent.Parent;

            // Cutting at the last underscore drops only the page suffix, so com_android_camera_1
            // becomes com_android_camera even though the icon name has underscores of its own.
            OpLayer op = new OpLayer(this.FindForm(), new dialog_relpace_icon(uc_item.Name.Substring(0, uc_item.Name.LastIndexOf('_')), uc_item.ImageName, string.Empty));
            DialogResult res = op.ShowDialog();

            // OK reloads the icon from disk; No, handled below, shows the built-in effect image
            // instead.
            if (DialogResult.OK == res)
            {
                //同步到右边的窗口
                PictureBox pic = (PictureBox)sender;
                string name = uc_item.Name.Substring(0, uc_item.Name.LastIndexOf('_'));
                pic.Image = uc_item.DealImage(imgHelper.ReadImageFile(Image_path + name + ".png"));
                // Either way the preview switches to the item's page and is rebuilt, so it shows
                // the icon from disk.
                if (uc_item.Owner_PageIndex == 1)
                {
                    ChangePageState(1);
                    LoadPageOneIcons();
                }
                else
                {
                    ChangePageState(uc_item.Owner_PageIndex);
                    LoadPageDrawerIcons(uc_item.Owner_PageIndex);
                }
            }
            else if (DialogResult.No == res)
            {
                PictureBox pic = (PictureBox)sender;
                if (Consts.current_theme.ThemeType == "XHDPI")
                {
                    pic.Image = uc_item.DealImage(Consts.rmManager.GetObject("effect_120") as Image); 
                }
                else
                {
                    pic.Image = uc_item.DealImage(Consts.rmManager.GetObject("effect_90") as Image); 
                }

                if (uc_item.Owner_PageIndex == 1)
                {
                    ChangePageState(1);
                    LoadPageOneIcons();
                }
                else
                {
                    ChangePageState(uc_item.Owner_PageIndex);
                    LoadPageDrawerIcons(uc_item.Owner_PageIndex);
                }
            }
        }

        /// <summary>
        /// 单击左侧显示的图标
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">事件</param>
        private void icon_item_Click(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            uc_icon_list_item uc_item = (uc_icon_list_item)pic.Parent.Parent;
            // The preview is rebuilt only when the item belongs to a different page; clicks on the
            // current page only change selection.
            if (uc_item.Owner_PageIndex != preview_page_index) 
            {
                if (uc_item.Owner_PageIndex == 1)
                {
                    ChangePageState(1);
                    LoadPageOneIcons();
                }
                else
                {
                    ChangePageState(uc_item.Owner_PageIndex);
                    LoadPageDrawerIcons(uc_item.Owner_PageIndex);
                }
            }
            // The full grid name, suffix included, is passed on; the preview side matches it by
            // containment.
            ChangeIconSelected(uc_item.Name);
        }

        /// <summary>
        /// 翻页状态
        /// </summary>
        /// <param name="pageindex">页码</param>
        public void ChangePageState(int pageindex)
        {
            // All three indicators are reset first so only the requested one is highlighted; a
            // page number other than 1 to 3 leaves all three plain.
            page_one.NormalImage = PageNormal;
            page_one.HoverImage = PageNormal;
            page_one.PressImage = PageNormal;

            page_two.NormalImage = PageNormal;
            page_two.HoverImage = PageNormal;
            page_two.PressImage = PageNormal;

            page_three.NormalImage = PageNormal;
            page_three.HoverImage = PageNormal;
            page_three.PressImage = PageNormal;

            switch (pageindex)
            {
                case 1:
                    page_one.NormalImage = PageSelected;
                    page_one.HoverImage = PageSelected;
                    page_one.PressImage = PageSelected;
                    break;
                case 2:
                    page_two.NormalImage = PageSelected;
                    page_two.HoverImage = PageSelected;
                    page_two.PressImage = PageSelected;
                    break;
                case 3:
                    page_three.NormalImage = PageSelected;
                    page_three.HoverImage = PageSelected;
                    page_three.PressImage = PageSelected;
                    break;
            }
        }

        /// <summary>
        /// 第一页
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">事件</param>
        private void btn_page_one_Click(object sender, EventArgs e)
        {
            // The indicator is updated before the preview is rebuilt.
            ChangePageState(1);
            LoadPageOneIcons();
        }

        /// <summary>
        /// 第二页
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">事件</param>
        private void btn_page_two_Click(object sender, EventArgs e)
        {
            ChangePageState(2);
            LoadPageDrawerIcons(2);
        }

        /// <summary>
        /// 第三页
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">事件</param>
        private void btn_page_three_Click(object sender, EventArgs e)
        {
            ChangePageState(3);
            LoadPageDrawerIcons(3);
        }

        /// <summary>
        /// 刷新按钮单击事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">事件参数</param>
        private void uc_btn_refresh_Click(object sender, EventArgs e)
        {
            /******************************************************************
             *
             * 刷新功能：要区分是哪个页面的，当前是在页面三，那么必须刷新的是第三页的图标.
             *
             * 先判断当前的加载的页面索引。如果大于1，代表是后台页面。如果等于1 ，代表是主页面。
             */
            if (preview_page_index > 1)
            {
                // Drawer pages are rebuilt from the XML for the page now shown; page 1 falls
                // through to the fixed layout.
                LoadPageDrawerIcons(preview_page_index);
                return;
            }

            LoadPageOneIcons();
        }
        #endregion

        /// <summary>
        /// Repeats the LoadIconsList layout for the items already on the wall, in child order,
        /// using the box size instead of this control's size.
        /// </summary>
        private void panel_icon_box_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                //当界面窗口变化时，重新调整控件的位置，以达到修正混乱的界面格式

                //面板滚动区域大小调整
                panel_icon_list.Width = panel_icon_box.Width;
                panel_icon_list.Height = panel_icon_box.Height;

                //图标数量
                int total_count = pic_icon_wall.Controls.Count;

                panel_icon_list.Location = new Point(0, 0);
                panel_icon_list.VerticalScroll.Value = 0; //把滚动条置顶

                //item 尺寸
                int item_width = 120;
                int item_height = 156;

                //容器的宽度 - 滚动条的宽度
                int container_width = panel_icon_list.Width - 17;//滚动条的宽度大约为17像素

                //可承载图标的个数

                int item_count_on_line = container_width / item_width;//首先假设容器存在滚动条


                // Any exception in this block, including division with zero columns on a very
                // narrow panel, goes to the empty catch below, and the layout steps not yet done
                // are skipped.
                int row_count = total_count / item_count_on_line;

                if (total_count % item_count_on_line > 0)
                    row_count += 1;


                //容器高度大小可容纳的行数
                int container_row_count = panel_icon_list.Height / item_height;

                //如果行数小于等于容器高度可容纳的最大行数，就假设不存在滚动条
                if (row_count <= container_row_count)
                {
                    container_width = panel_icon_list.Width;

                    item_count_on_line = container_width / item_width;//首先假设容器不存在滚动条
                }

                pic_icon_wall.Width = container_width;//重新定义容器的宽度

                int spacingWidth = Convert.ToInt32((container_width % item_width) / (float)(item_count_on_line + 1));//横间距

                //如果item_count_on_line 等于0，循环的时候会报异常，故屏蔽
                if (item_count_on_line <= 0)
                {
                    return;
                }

                //初始top、left
                int top = 6;
                int left = -item_width;

                int s_left = left;

                for (int i = 0; i < total_count; i++)
                {
                    //换行
                    if (i > 0 && (i % item_count_on_line) == 0)
                    {
                        top += 6 + item_height;//top中，6表示起始坐标离边框距离为6，item_height表示item的高度

                        left = s_left;
                    }

                    //如果left大于容器的宽度时，相当图片从左到右贴边。需要让下一行从最左端开始，继续添加循环的图片。
                    if (left >= container_width)
                    {
                        left = s_left;
                    }

                    left += item_width + spacingWidth;//left=图片的宽度+横间距

                    // Assumes wall child i is the i-th grid item, which holds because
                    // LoadIconsList adds them in order and nothing else is added.
                    pic_icon_wall.Controls[i].Location = new Point(left, top);

                    Application.DoEvents();
                }

                //图标墙的高度
                pic_icon_wall.Height = top + item_height + 6;
            }
            catch
            { 
                    
            }
        }


        /// <summary>
        /// 标签画背景--显示图标列表的标题栏的文本，还有调整图标列表标题栏的背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_top_Paint(object sender, PaintEventArgs e)
        {
            // The title image is tiled across the whole label; the fill covers the label's own
            // text, so only the string drawn below shows.
            using (Bitmap img = new Bitmap(Consts.rmManager.GetObject("bg_active_area_title") as Image))
            {
                TextureBrush titlebg = new TextureBrush(img);
                titlebg.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(titlebg, new Rectangle(0, 0, label_top.Width, label_top.Height));
            }

            // Horizontal position assumes the text is about 48 pixels wide, so it sits roughly
            // centered; 10 pixels from the top.
            e.Graphics.DrawString("编辑窗口",
                new Font(Consts.FontFamilyName, 9), new SolidBrush(Color.Black),
                (label_top.Width - 48) / 2, 10);
        }

        /// <summary>
        /// 画背景--画最右侧的预览效果的标题栏，还有标题栏的背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_preview_title_Paint(object sender, PaintEventArgs e)
        {
            // Same drawing as label_top_Paint, for the preview title.
            using (Bitmap img = new Bitmap(Consts.rmManager.GetObject("bg_active_area_title") as Image))
            {
                TextureBrush titlebg = new TextureBrush(img);
                titlebg.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(titlebg, new Rectangle(0, 0, label_preview_title.Width, label_preview_title.Height));
            }

            e.Graphics.DrawString("预览效果",
                new Font(Consts.FontFamilyName, 9), new SolidBrush(Color.Black),
                (label_preview_title.Width - 48) / 2, 10);
        }

        /// <summary>
        /// 画背景--画最右下角的翻页按钮的背景区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_pages_Paint(object sender, PaintEventArgs e)
        {
            // Tiles the page-bar background across the whole panel behind the page and refresh
            // buttons.
            using (Bitmap img = new Bitmap(Consts.rmManager.GetObject("bg_view_info") as Image))
            {
                TextureBrush titlebg = new TextureBrush(img);
                titlebg.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(titlebg, new Rectangle(0, 0, panel_pages.Width, panel_pages.Height));
            }
        }

        /// <summary>
        /// 窗口尺寸变化时重新设置splitter控制按钮位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_spliter_SizeChanged(object sender, EventArgs e)
        {
            // Controls[0] is pic_coll, the splitter's only child; it is kept vertically centered,
            // for example (568 - 99) / 2 = 234.
            panel_spliter.Controls[0].Location = new Point(panel_spliter.Controls[0].Location.X,
                (panel_spliter.Height - panel_spliter.Controls[0].Height) / 2);
        }

        private void panel_icon_list_Scroll(object sender, ScrollEventArgs e)
        {
        }
    }
}
