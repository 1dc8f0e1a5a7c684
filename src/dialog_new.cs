/*
 * A borderless dialog for creating a new theme: the user picks HDPI or XHDPI and an empty folder,
 * then the create button builds the theme there. The radio pictures, their labels and the two
 * folder pickers only set the shared fields themetype and Select_Store_Path, which the create
 * handler reads. Creation runs inside a dialog_show_message. On OK, the new item is added to the
 * theme history XML, and then either the main form enters edit mode or a new process of the main
 * executable is started. The form starts at zero opacity, and a timer enabled in Load makes it
 * visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Dallera.Product.GalteTiaTheme
{
    public partial class dialog_new : Form
    {
        /// <summary>
        /// Starts as "HDPI" to match the selected radio image set in the constructor. It is only
        /// ever set to "HDPI" or "XHDPI" by the radio and label click handlers. It is passed to
        /// dialog_show_message and MakeNewItem.
        /// </summary>
        private string themetype = "HDPI";
        /// <summary>
        /// Stays empty until a folder dialog returns OK, and the create handler treats empty as "no
        /// folder chosen". Cancelling a dialog keeps the previous value.
        /// </summary>
        private string Select_Store_Path = string.Empty;
        private Libraries.ImageHelper imgHelper = new Libraries.ImageHelper();

        /// <summary>
        /// Images are assigned here, after InitializeComponent, because the designer leaves every
        /// button image null. The values come from the shared resource manager by key.
        /// </summary>
        public dialog_new()
        {
            InitializeComponent();
            uc_system_close.NormalButtonImage = (Image)Libraries.Consts.rmManager.GetObject("off_normal");
            uc_system_close.BackgroundImage = (Image)Libraries.Consts.rmManager.GetObject("off_normal");
            uc_system_close.PressButtonImage = (Image)Libraries.Consts.rmManager.GetObject("off_pressed");
            uc_system_close.HoverButtonImage = (Image)Libraries.Consts.rmManager.GetObject("off_hovered");
            uc_system_close.Click += new System.EventHandler(this.uc_system_close_Click);

            pic_radio_hdpi.Image = RadioSelect;
            pic_radio_hdpi.BackColor = Color.Transparent;
            pic_radio_hdpi.Click += new System.EventHandler(this.pic_radio_hdpi_Click);
            pic_radio_xhdpi.Image = RadioUnSelect;
            pic_radio_xhdpi.BackColor = Color.Transparent;
            pic_radio_xhdpi.Click += new System.EventHandler(this.pic_radio_xhdpi_Click);

            // Keeps the form invisible until the first timer tick after Load sets Opacity to 1.
            this.Opacity = 0;
            pic_bg_txtbox.Image = (Image)Libraries.Consts.rmManager.GetObject("textbox_select");

            // The path box is created in code as the first child of pic_bg_txtbox. Both folder
            // handlers reach it through pic_bg_txtbox.Controls[0], so it must stay at index 0. It
            // is read-only: the path can only change through the folder dialog, which a click on
            // the box opens.
            TextBox txt = new TextBox();
            txt.ReadOnly = true;
            txt.Font = new Font(Libraries.Consts.FontFamilyName, 10);
            txt.Location = new Point(5, 10);
            txt.BackColor = Color.FromArgb(255,233,241,244);
            txt.ForeColor = Color.FromArgb(255,162,162,162);
            txt.BorderStyle = BorderStyle.None;
            txt.Width = 270;
            txt.Click += new System.EventHandler(txt_store_path_Click);
            pic_bg_txtbox.Controls.Add(txt);

            uc_btn_create.NormalImage = (Image)Libraries.Consts.rmManager.GetObject("bt_newopen_normal");
            uc_btn_create.HoverImage = (Image)Libraries.Consts.rmManager.GetObject("bt_newopen_hovered");
            uc_btn_create.PressImage = (Image)Libraries.Consts.rmManager.GetObject("bt_newopen_pressed");
            uc_btn_create.ButtonClick += new System.EventHandler(this.uc_btn_create_Click);

            uc_btn_select.NormalImage = (Image)Libraries.Consts.rmManager.GetObject("bt_select_normal");
            uc_btn_select.HoverImage = (Image)Libraries.Consts.rmManager.GetObject("bt_select_hovered");
            uc_btn_select.PressImage = (Image)Libraries.Consts.rmManager.GetObject("bt_select_pressed");
            uc_btn_select.ButtonClick += new System.EventHandler(this.uc_btn_select_Click);
           
        }

        /// <summary>
        /// Does the same as uc_btn_select_Click, so clicking the path box or the select button
        /// gives the same result.
        /// </summary>
        private void txt_store_path_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "选择新建主题的存储位置";
            if (DialogResult.OK == dlg.ShowDialog())
            {
                Select_Store_Path = dlg.SelectedPath;
                ((TextBox)pic_bg_txtbox.Controls[0]).Text = Select_Store_Path;
            }
            dlg.Dispose();
        }

        #region private function
        /// <summary>
        /// Each read fetches the image from the resource manager again; nothing is cached here.
        /// </summary>
        private Image RadioSelect
        {
            get {
                return (Image)Libraries.Consts.rmManager.GetObject("ic_radiobox_selected");

            }
        }

        private Image RadioUnSelect
        {
            get
            {
                return (Image)Libraries.Consts.rmManager.GetObject("ic_radiobox_unselected");

            }
        }

        /// <summary>
        /// Clicking the HDPI radio picture or label1 gives identical state: the type string and
        /// both images are switched together so they stay consistent.
        /// </summary>
        private void pic_radio_hdpi_Click(object sender, System.EventArgs e)
        {
            themetype = "HDPI";
            pic_radio_hdpi.Image = RadioSelect;
            pic_radio_xhdpi.Image = RadioUnSelect;
        }
        
        /// <summary>
        /// XHDPI counterpart of the HDPI handler; label2_Click does the same.
        /// </summary>
        private void pic_radio_xhdpi_Click(object sender, System.EventArgs e)
        {
            themetype = "XHDPI";
            pic_radio_hdpi.Image = RadioUnSelect;
            pic_radio_xhdpi.Image = RadioSelect;
        }

        private void uc_system_close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void dialog_new_Load(object sender, EventArgs e)
        {
            timer_control_show.Enabled = true;
        }

        private void uc_btn_select_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "选择新建主题的存储位置";
            if (DialogResult.OK == dlg.ShowDialog())
            {
                Select_Store_Path = dlg.SelectedPath;
                ((TextBox)pic_bg_txtbox.Controls[0]).Text = Select_Store_Path;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Checks that a folder was chosen and that it is empty, generates the files, records
        /// history, then opens the editor. Every failure shows a modal message and leaves this
        /// dialog open.
        /// </summary>
        private void uc_btn_create_Click(object sender, EventArgs e)
        {
            dialog_show_message dialog_message = null;
            //存储位置为空 或者 存储位置存在文件或者文件夹 弹出提示框 返回
            if (Select_Store_Path == string.Empty)
            {
                dialog_message = new dialog_show_message("存储位置不能为空", true);
                dialog_message.ShowDialog();
                return;
            }

            DirectoryInfo dir = new DirectoryInfo(Select_Store_Path);
            // The chosen folder must be completely empty: one file or one subfolder stops
            // creation. A folder that may not be listed is reported as restricted.
            bool notEmpty;
            try
            {
                notEmpty = dir.GetFiles().Length > 0 || dir.GetDirectories().Length > 0;
            }
            catch (UnauthorizedAccessException)
            {
                dialog_message = new dialog_show_message("该文件夹访问受限制，请检查", true);
                dialog_message.ShowDialog();
                return;
            }
            if (notEmpty)
            {
                dialog_message = new dialog_show_message("存储位置内不能有文件或子文件夹", true);
                dialog_message.ShowDialog();
                return;
            }

            try
            {
                // Gives the current user read/write access to the folder. A failure is only
                // logged, and creation goes on.
                Libraries.FileHelper.AddDirectorySecurity(Select_Store_Path, Environment.UserName, "RW");
            }
            catch (Exception ex)
            {
                Libraries.Log.WriteLog("修改[" + Select_Store_Path + "]访问权限:" + ex.ToString());
            }


            //创建提示框 生成默认文件
            dialog_message = new dialog_show_message("正在生成文件信息", false, Select_Store_Path, themetype);
            // The message dialog receives the path and the type and does the generation. Only
            // DialogResult.OK counts as success; any other result leads to the access-restricted
            // message below.
            DialogResult ret = dialog_message.ShowDialog();
            if (DialogResult.OK == ret)
            {
                //添加新节点
                //修改文件 以为用editpath进入编辑的 所以这里不用再重新读主题提示文件了

                #region change xml
                XmlDocument newXmlDoc = Libraries.FileHelper.ReadThemeHistory();

                //opend 1 theme ?
                bool isUpdate = false;
                // A non-empty STORE_PATH means a theme is already open in this editor, which
                // decides between reusing this window and starting a new process.
                if (Libraries.Consts.current_theme.STORE_PATH != string.Empty)
                {
                    isUpdate = true;
                }

                // Builds the item node for the history document; it is appended only after
                // trimming.
                XmlElement newNode = Libraries.CommFun.MakeNewItem(newXmlDoc, Select_Store_Path, themetype);

                //这一块将旧的删除掉
                XmlNodeList nodelist = newXmlDoc.SelectNodes("//ThemeItem");
                // At most one node, the first in document order, is removed. With 5 entries: 5 - 1
                // + 1 = 5, so the list stays at the five most recent. With 7 entries it stays at
                // 7.
                if (nodelist.Count >= 5)
                {
                    nodelist[0].ParentNode.RemoveChild(nodelist[0]); //使得后面添加的是最新的  也就是最近历史的5个 而非记录最近的5个
                }

                XmlElement backnode = newXmlDoc.DocumentElement;
                backnode.AppendChild(newNode);
                // The whole document is rewritten, not just the new node.
                Libraries.FileHelper.WriteThemeHistory(newXmlDoc.InnerXml);

                // No theme is open: the current theme is filled from the new node's CreateDate,
                // StorePath and ThemeType children. Then the main form, taken as this form's
                // owner's owner, enters edit mode. Both Owner links must be set and the outer one
                // must be a frm_main, or the cast fails.
                if (isUpdate == false)
                {
                    Libraries.Consts.current_theme.ThemeEditType = Libraries.ThemeType.New;

                    Libraries.Consts.current_theme.CreateDate = newNode.SelectSingleNode("CreateDate").InnerText;
                    Libraries.Consts.current_theme.STORE_PATH = newNode.SelectSingleNode("StorePath").InnerText;
                    Libraries.Consts.current_theme.ThemeType = newNode.SelectSingleNode("ThemeType").InnerText;
                    frm_main frm_main = (frm_main)this.Owner.Owner;
                    frm_main.IntoEditTheme();
                }
                else
                {
                    //重新打开一个编辑器 打开指定的资源信息
                    //写入临时进入编辑器的标志文件
                    Libraries.FileHelper.WriteFile(Select_Store_Path, Libraries.Consts.GaltetiaThemeLoad);

                    Process.Start(Libraries.Consts.MainModulePath + Libraries.Consts.MainAssemblyName);
                }
                #endregion
                // Closes only after a successful creation; the failure branch keeps the dialog
                // open for another try.
                this.Close();
            }
            else
            {
                dialog_message = new dialog_show_message("该文件夹访问受限制，请检查", true);
                dialog_message.ShowDialog();
            }
        }

        private void dialog_new_Paint(object sender, PaintEventArgs e)
        {
            // The background resource is tiled over the full form size, Width by Height.
            using (Bitmap backgroundbitmap = new Bitmap((Image)Libraries.Consts.rmManager.GetObject("popup_dialog")))
            {
                TextureBrush bg_b = new TextureBrush(backgroundbitmap);
                bg_b.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(bg_b, new Rectangle(0, 0, this.Width, this.Height));
                bg_b.Dispose();
            }

            using (Font font = new Font(Libraries.Consts.FontFamilyName, 9))
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
                e.Graphics.DrawString("新建主题", font, textBrush, (this.Width - 48) / 2, 10);

            using (Font font = new Font(Libraries.Consts.FontFamilyName, 9))
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(255, 162, 162, 162)))
                e.Graphics.DrawString("选择存储位置", font, textBrush, 117, 408);
            
            // Each '$'-separated piece goes on its own row, 18 px below the last, starting at y =
            // 101. With three HDPI pieces, y ends at 137. The XHDPI block then starts at 137 + 70
            // + 18 = 225. So its position depends on how many HDPI lines there are, while the
            // XHDPI radio stays fixed at y = 257.
            String text = Libraries.Consts.HDPIDescription;
            String[] datasTemp = text.Split('$');
            int x = 117;
            int y = 83;
            foreach (String data in datasTemp)
            {
                y = y + 18;
                using (Font font = new Font(Libraries.Consts.FontFamilyName, 10))
                using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(255, 162, 162, 162)))
                    e.Graphics.DrawString(data, font, textBrush, x, y);
            }

            String text2 = Libraries.Consts.XHDPIDescirption;
            String[] datasTemp2 = text2.Split('$');
            y = y + 70;
            foreach (String data in datasTemp2)
            {
                y = y + 18;
                using (Font font = new Font(Libraries.Consts.FontFamilyName, 10))
                using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(255, 162, 162, 162)))
                    e.Graphics.DrawString(data, font, textBrush, x, y);
            }
           
        }

        /// <summary>
        /// Runs once: the first tick, about 5 ms after Load, shows the form and disables the timer.
        /// </summary>
        private void timer_control_show_Tick(object sender, EventArgs e)
        {
           
            this.Opacity = 1;
            timer_control_show.Enabled = false;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            themetype = "HDPI";
            pic_radio_hdpi.Image = RadioSelect;
            pic_radio_xhdpi.Image = RadioUnSelect;
        }

        private void label2_Click(object sender, EventArgs e)
        {
            themetype = "XHDPI";
            pic_radio_hdpi.Image = RadioUnSelect;
            pic_radio_xhdpi.Image = RadioSelect;
        }
    }
}
