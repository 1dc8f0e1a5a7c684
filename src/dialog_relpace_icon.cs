/*
 * A modal dialog for replacing one theme icon. The left half of panel_show_icon shows the current
 * icon file from Consts.Icon_Path, and panel_show_sel_icon on the right previews the chosen
 * replacement. The three-argument constructor sets the target file name (the English name plus
 * ".png"), the display name and an optional preselected path, and Load builds both sides from
 * these. Choosing a file checks its extension, its square shape and its width limits for the theme
 * type before storing its path. OK writes the chosen file over the target and returns OK, Delete
 * removes the target and returns No, and Cancel or any failure returns Cancel.
 */
using Dallera.Product.GalteTiaTheme.Controls;
using Dallera.Product.GalteTiaTheme.Libraries;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dallera.Product.GalteTiaTheme
{
    public partial class dialog_relpace_icon : Form
    {
        public dialog_relpace_icon()
        {
            InitializeComponent();

            // The form starts fully transparent. timer_show_Tick sets the opacity to 1, so the
            // form becomes visible only at the first tick after Load.
            this.Opacity = 0;
            // The close button uses the off_normal image both as its normal-state image and as its
            // background.
            this.uc_system_close.NormalButtonImage = (Image)Consts.rmManager.GetObject("off_normal");
            this.uc_system_close.BackgroundImage = (Image)Consts.rmManager.GetObject("off_normal");
            this.uc_system_close.PressButtonImage = (Image)Consts.rmManager.GetObject("off_pressed");
            this.uc_system_close.HoverButtonImage = (Image)Consts.rmManager.GetObject("off_hovered");
            this.uc_system_close.Click += new EventHandler(btnClosed_Click);

            // The same image is used for all three states, so the select button looks the same
            // when hovered or pressed.
            this.btn_select_res.NormalImage = (Image)Consts.rmManager.GetObject("res_select");
            this.btn_select_res.HoverImage = (Image)Consts.rmManager.GetObject("res_select");
            this.btn_select_res.PressImage = (Image)Consts.rmManager.GetObject("res_select");
            this.btn_select_res.ButtonClick += new EventHandler(btn_select_res_Click);

            this.uc_btn_ok.NormalImage = (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            this.uc_btn_ok.HoverImage = (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            this.uc_btn_ok.PressImage = (Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            this.uc_btn_ok.ButtonClick += new EventHandler(uc_btn_ok_Click);
            // Cancel and Delete reuse the OK button's images. The designer gives them their
            // different back colours and texts.
            this.uc_btn_cancel.NormalImage = (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            this.uc_btn_cancel.HoverImage = (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            this.uc_btn_cancel.PressImage = (Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            this.uc_btn_cancel.ButtonClick += new EventHandler(uc_btn_cancel_Click);

            this.uc_btn_del.NormalImage = (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            this.uc_btn_del.HoverImage = (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            this.uc_btn_del.PressImage = (Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            this.uc_btn_del.ButtonClick += new EventHandler(uc_btn_del_Click);
        }
        /// <summary>
        /// ".png" is always appended to the English name, so the target is always a PNG file name.
        /// An empty replace_icon means no replacement is preselected.
        /// </summary>
        public dialog_relpace_icon(string icon_eng_name, string icon_zh_cn_name, string replace_icon)
            : this()
        {
            replaced_icon_name = icon_eng_name + ".png";
            replace_icon_path = replace_icon;
            replaced_icon_cn_name = icon_zh_cn_name;
        }

        /// <summary>
        /// 图片所在目录
        /// </summary>
        private string Image_path
        {
            get
            {
                // This directory is joined to the file name without a separator, so
                // Consts.Icon_Path must already end with one.
                return Consts.Icon_Path;
            }
        }

        /// <summary>
        /// 要替换的图标名称 含"png"
        /// </summary>
        private string replaced_icon_name = string.Empty;

        /// <summary>
        /// The full path of the chosen replacement file. While it is empty, OK returns Cancel
        /// instead of writing anything.
        /// </summary>
        private string replace_icon_path = string.Empty;
        private string replaced_icon_cn_name = string.Empty;

        /// <summary>
        /// One helper is shared for reading images from disk and drawing scaled copies.
        /// </summary>
        private ImageHelper imgHelper = new ImageHelper();

        private void dialog_relpace_icon_Load(object sender, EventArgs e)
        {
            // The left side is built before the timer starts, so the form is filled in before its
            // opacity is raised.
            this.LoadOldIcon();
            this.timer_show.Enabled = true;
        }

        /// <summary>
        /// 加载原始图标
        /// </summary>
        private void LoadOldIcon()
        {
            uc_icon_list_item origin_icon_item = new uc_icon_list_item(imgHelper.ReadImageFile(Image_path + replaced_icon_name), replaced_icon_cn_name,
                replaced_icon_name);

            // This centres the item within the left half of the panel. With the 600 by 450 panel
            // and an item w by h pixels, x = (300 - w) / 2 and y = (450 - h) / 2.
            origin_icon_item.Location = new Point(((panel_show_icon.Width) / 2 - origin_icon_item.Width) / 2, (panel_show_icon.Height - origin_icon_item.Height) / 2);

            origin_icon_item.IsDrawBack = false;

            Label lab_icon_name = new Label();
            // The label shows the file name with ".png", not the display name. It spans the left
            // half (300 px), centres its text and sits 10 px below the item.
            lab_icon_name.Text = this.replaced_icon_name;
            lab_icon_name.AutoSize = false;
            lab_icon_name.Height = 15;
            lab_icon_name.Width = panel_show_icon.Width / 2;
            lab_icon_name.Location = new Point(0, origin_icon_item.Location.Y + origin_icon_item.Height + 10);
            lab_icon_name.TextAlign = ContentAlignment.MiddleCenter;

            panel_show_icon.Controls.Add(origin_icon_item);
            panel_show_icon.Controls.Add(lab_icon_name);

            // A preselected path is previewed at once, and the select button reads "重新选择", as
            // after a manual pick. This path does not pass through the extension, shape and size
            // checks in btn_select_res_Click.
            if (this.replace_icon_path != string.Empty)
            {
                LoadNewImage(imgHelper.ReadImageFile(replace_icon_path));

                this.btn_select_res.ButtinText = "重新选择";
            }

        }

        private void LoadNewImage(Image new_image)
        {
            // Clearing first leaves only one preview picture box in the panel, even after several
            // selections.
            panel_show_sel_icon.Controls.Clear();

            int width = new_image.Width;
            int height = new_image.Height;

            // A 6 px margin on each side gives the 111 by 120 panel a 99 by 108 area for the
            // image.
            int p_width = panel_show_sel_icon.Width - 12;
            int p_height = panel_show_sel_icon.Height - 12;

            Image FinalImage = null;

            // Images are only shrunk to fit, never enlarged.
            if (width > p_width || height > p_height)       // 如果图片大于容器尺寸 对其进行处理
            {
                float ratio;        // 变换比例
                // An image relatively wider than the area is fitted to the area's width. A square
                // image always takes this branch because 1 > 99/108. For example, a 130 by 130
                // icon gets ratio 99/130 and is drawn at 99 by 99.
                if (((float)width / height) > ((float)p_width / p_height))
                {
                    ratio = (float)p_width / width;
                    FinalImage = imgHelper.DrawNewImage(new_image, new Size(p_width, Convert.ToInt32(height * ratio)), new Point(0, 0), new Size(width, height), Color.Transparent);
                }
                else
                {
                    // An image relatively taller than the area is fitted to its height. For
                    // example, a 100 by 216 image gets ratio 108/216 = 0.5 and is drawn at 50 by
                    // 108.
                    ratio = (float)p_height / height;
                    FinalImage = imgHelper.DrawNewImage(new_image, new Size(Convert.ToInt32(width * ratio), p_height), new Point(0, 0), new Size(width, height), Color.Transparent);
                }
            }
            else
            {
                // An image that fits, such as a 72 by 72 HDPI icon, is shown at full size.
                FinalImage = new_image;
            }

            PictureBox pic_icon_logo = new PictureBox();
            // The picture box is named after the target file without its extension.
            // LastIndexOf('.') finds the ".png" that the constructor appends.
            pic_icon_logo.Name = replaced_icon_name.Substring(0, replaced_icon_name.LastIndexOf('.'));
            pic_icon_logo.Width = FinalImage.Width;
            pic_icon_logo.Height = FinalImage.Height;
            pic_icon_logo.BackColor = Color.Transparent;
            pic_icon_logo.Image = FinalImage;

            // The image is centred within the whole panel, not within the margin-reduced area. A
            // 99 by 99 image lands at (6, 10).
            int x = (panel_show_sel_icon.Width - FinalImage.Width) / 2;
            int y = (panel_show_sel_icon.Height - FinalImage.Height) / 2;

            pic_icon_logo.Location = new Point(x, y);
            panel_show_sel_icon.Controls.Add(pic_icon_logo);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClosed_Click(object sender, EventArgs e)
        {
            // For a dialog shown modally, closing without setting DialogResult gives the caller
            // Cancel.
            this.Close();
        }

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uc_btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 点击“删除”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uc_btn_del_Click(object sender, EventArgs e)
        {
            try
            {
                // If the target file does not exist, the dialog still ends with No.
                if (System.IO.File.Exists(Consts.Icon_Path + replaced_icon_name))
                {
                    System.IO.File.Delete(Consts.Icon_Path + replaced_icon_name);
                }
            }
            catch
            {
                // A failed delete is reported and ends as a cancel.
                dialog_show_message dialog = new dialog_show_message("文件拒绝访问,检查是否正在使用", true);
                dialog.Owner = this.FindForm();
                dialog.ShowDialog();
                DialogResult = DialogResult.Cancel;
                return;
            }
            // No marks a deletion, as distinct from Cancel.
            DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// 点击选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_select_res_Click(object sender, EventArgs e)
        {

            OpenFileDialog ofd = new OpenFileDialog();
            // The filter lists PNG first, and FilterIndex 1 opens the dialog with PNG selected.
            ofd.Filter = "PNG Files(*.png)|*.png|JPG Files (*.jpg)|*.jpg";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {

                System.IO.FileInfo fi = new System.IO.FileInfo(ofd.FileName);

                // The extension is rechecked without regard to case. Anything other than .jpg or
                // .png is rejected with a message and leaves the dialog open.
                if (fi.Extension.ToLower() != ".jpg" && fi.Extension.ToLower() != ".png")
                {
                    dialog_show_message dialog = new dialog_show_message("请选择格式为.jpg或.png的图标文件", true);
                    dialog.ShowDialog();
                    return;
                }

                Image imag = imgHelper.ReadImageFile(fi.FullName);
                // Icons must be square. This is also why only the width is checked against the
                // size limits below.
                if (imag.Width != imag.Height)
                {
                    dialog_show_message dialog = new dialog_show_message("请选择宽高比为1:1的图标文件", true);
                    dialog.Owner = this.FindForm();
                    dialog.ShowDialog();
                    return;
                }

                // The limits depend on the theme type: HDPI allows widths 72 to 95 inclusive, and
                // XHDPI allows 96 to 130 inclusive. For other theme types, only the square shape
                // is required.
                if (imag.Width < 72 && Consts.current_theme.ThemeType == "HDPI")
                {
                    dialog_show_message dialog = new dialog_show_message("选择的ICON太小,ICON的大小需要在72px ~ 95px 之间，请重新选择", true);
                    dialog.Owner = this.FindForm();
                    dialog.ShowDialog();
                    return;
                }

                if (imag.Width > 95 && Consts.current_theme.ThemeType == "HDPI")
                {
                    dialog_show_message dialog = new dialog_show_message("选择的ICON太大,ICON的大小需要在72px ~ 95px 之间，请重新选择", true);
                    dialog.Owner = this.FindForm();
                    dialog.ShowDialog();
                    return;
                }


                if (imag.Width < 96 && Consts.current_theme.ThemeType == "XHDPI")
                {
                    dialog_show_message dialog = new dialog_show_message("选择的ICON太小,ICON的大小需要在96px ~ 130px 之间，请重新选择", true);
                    dialog.Owner = this.FindForm();
                    dialog.ShowDialog();
                    return;
                }

                if (imag.Width > 130 && Consts.current_theme.ThemeType == "XHDPI")
                {
                    dialog_show_message dialog = new dialog_show_message("选择的ICON太大,ICON的大小需要在96px ~ 130px 之间，请重新选择", true);
                    dialog.Owner = this.FindForm();
                    dialog.ShowDialog();
                    return;
                }

                // The path is stored only after every check passes, so OK never writes a rejected
                // file.
                replace_icon_path = fi.FullName;
                LoadNewImage(imag);
                this.btn_select_res.ButtinText = "重新选择";
            }
        }

        /// <summary>
        /// 单击确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uc_btn_ok_Click(object sender, EventArgs e)
        {
            // With no file chosen, OK writes nothing and returns Cancel.
            if (!string.IsNullOrEmpty(replace_icon_path))
            {
                // The result is set before the copy. A failed copy is reported and ends as a
                // cancel.
                DialogResult = DialogResult.OK;
                try
                {
                    // A PNG overwrites any existing replacement with the file's bytes unchanged.
                    // A JPG is saved as PNG, the format the icon's name gives.
                    if (new System.IO.FileInfo(replace_icon_path).Extension.ToLower() == ".png")
                        System.IO.File.Copy(replace_icon_path, Image_path + replaced_icon_name, true);
                    else
                        using (Image icon = imgHelper.ReadImageFile(replace_icon_path))
                            icon.Save(FileHelper.LocalPath(Image_path + replaced_icon_name), System.Drawing.Imaging.ImageFormat.Png);
                }
                catch
                {
                    DialogResult = DialogResult.Cancel;
                    dialog_show_message dialog = new dialog_show_message("文件拒绝访问,检查是否正在使用", true);
                    dialog.Owner = this.FindForm();
                    dialog.ShowDialog();
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        /// <summary>
        /// 绘制图标边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_show_icon_Paint(object sender, PaintEventArgs e)
        {
            // A thin dashed line runs down the middle from y = 10 and across near the bottom. A
            // thicker dashed frame inset 8 px (15 px at the top) surrounds the right half. For a
            // width of 600, the frame spans x = 308 to 592.
            Pen p = new Pen(new SolidBrush(Color.FromArgb(255, 215, 215, 215)), 1);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            e.Graphics.DrawLine(p, new Point(panel_show_icon.Width / 2, 10)
                , new Point(panel_show_icon.Width / 2, panel_show_icon.Height));

            e.Graphics.DrawLine(p, new Point(0, panel_show_icon.Height - 2)
                , new Point(panel_show_icon.Width, panel_show_icon.Height - 2));

            Pen p1 = new Pen(new SolidBrush(Color.FromArgb(255, 194, 194, 194)), 2);
            p1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            e.Graphics.DrawLine(p1, new Point(panel_show_icon.Width / 2 + 8, 15),
               new Point(panel_show_icon.Width - 8, 15));
            e.Graphics.DrawLine(p1, new Point(panel_show_icon.Width / 2 + 8, 15),
                new Point(panel_show_icon.Width / 2 + 8, panel_show_icon.Height - 8));
            e.Graphics.DrawLine(p1, new Point(panel_show_icon.Width / 2 + 8, panel_show_icon.Height - 8),
        new Point(panel_show_icon.Width - 8, panel_show_icon.Height - 8));
            e.Graphics.DrawLine(p1, new Point(panel_show_icon.Width - 8, 15),
         new Point(panel_show_icon.Width - 8, panel_show_icon.Height - 8));

        }

        private void dialog_relpace_icon_Paint(object sender, PaintEventArgs e)
        {
            // The popup_dialog resource image is tiled across the whole form as its background.
            using (Bitmap bmp = new Bitmap(((Image)Consts.rmManager.GetObject("popup_dialog"))))
            {
                TextureBrush brush = new TextureBrush(bmp);
                brush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Width, this.Height));
                brush.Dispose();
            }
            using (Font font = new Font(Consts.FontFamilyName, 9))
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
                e.Graphics.DrawString("替换资源", font, textBrush, (this.Width - 48) / 2, 6);
        }

        private void timer_show_Tick(object sender, EventArgs e)
        {
            // The timer runs once. It turns itself off after showing the form.
            this.Opacity = 1;
            this.timer_show.Enabled = false;
        }

        private void panel_show_sel_icon_Paint(object sender, PaintEventArgs e)
        {
            // A large question mark is drawn in the preview panel as a placeholder. For the 111 by
            // 120 panel it starts at (31, 36), and a preview picture box drawn over it covers it.
            e.Graphics.DrawString("？", new Font("宋体", 48), Brushes.LightGray, new Point(panel_show_sel_icon.Width / 2 - 24, panel_show_sel_icon.Height / 2 - 24));
        }
    }
}
