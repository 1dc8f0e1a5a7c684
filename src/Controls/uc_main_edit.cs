/*
 * Hosts a module editor: a left menu of items from Consts.ListMenu, a thin splitter with a
 * collapse button, and an edit panel showing one editor at a time. On load the base-info editor is
 * shown and LoadTree stacks the menu items in 41-pixel rows. Clicking a top-level item (ParentID
 * "null") shows or hides its children and shifts the rows below it. Pressing a child item
 * highlights it, and clicking it swaps the editor through ChangeTabMenu using the item's Name.
 * Every editor switch disposes the previous editor before adding the new one.
 */
using Dallera.Product.GalteTiaTheme.Libraries;
using System;
using System.Windows.Forms;
namespace Dallera.Product.GalteTiaTheme.Controls
{
    public partial class uc_main_edit : UserControl
    {
        #region 声明变量
        /// <summary>
        /// True while the menu is collapsed to zero width and the button shows the right-pointing
        /// image.
        /// </summary>
        bool ischange = false;
        /// <summary>
        /// Running count of rows laid out by LoadTree; it is not reset, so each row's Y offset is
        /// its index times the row height.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Each of these four fields holds the editor most recently built by ChangeTabMenu for its
        /// case.
        /// </summary>
        uc_baseinfo_config config;
        uc_icon_replace icon;
        uc_phone_backgroundImgae backImg;
        uc_preview_image preview;  
        /// <summary>
        /// ID of the menu item last pressed, set in menu_MouseDown.
        /// </summary>
        string selectid = string.Empty;
        ImageHelper imgHelper = new ImageHelper();
        #endregion

        #region 默认构造函数和析构函数
        public uc_main_edit()
        {
            InitializeComponent();
            // The menu starts expanded, so the collapse-left image is shown first.
            pic_coll.Image = coll_left;
        }

        #endregion

        #region 图片资源
        /// <summary>
        /// Each read fetches the image again from the shared resource manager.
        /// </summary>
        System.Drawing.Image coll_left
        {
            get { return (System.Drawing.Image)Consts.rmManager.GetObject("collapsed_expanded_left"); }
        }
        System.Drawing.Image coll_right
        {
            get { return (System.Drawing.Image)Consts.rmManager.GetObject("collapsed_expanded_right"); }
        } 
        #endregion

        #region 折叠左侧树形菜单事件
        private void pic_coll_Click(object sender, EventArgs e)
        {
            // Collapsing sets the width to 0; expanding sets it to 192.
            panel_tree.Width = ischange ? 192 : 0;
            ischange = !ischange;
            if (ischange)
            {
                pic_coll.Image = coll_right;
            }
            else { pic_coll.Image = coll_left; }
        } 
        #endregion

        #region 加载树形菜单
        /// <summary>
        /// The base-info editor is added directly rather than through ChangeTabMenu, so the config
        /// field stays unset until that menu item is clicked.
        /// </summary>
        private void uc_main_edit_Load(object sender, EventArgs e)
        {
            uc_baseinfo_config baseinfo = new uc_baseinfo_config();
            baseinfo.Dock = DockStyle.Fill;
            panel_main_edit.Controls.Clear();
            panel_main_edit.Controls.Add(baseinfo);
            LoadTree();
        }
        System.Drawing.Image TopLevelMenuTreeUnExpend
        {
            get { return (System.Drawing.Image)Consts.rmManager.GetObject("bg_title_subheading_unfold"); }
        }
        System.Drawing.Image TopLevelMenuTreeExpend
        {
            get { return (System.Drawing.Image)Consts.rmManager.GetObject("bg_title_subheading_fold"); }
        }
        private void LoadTree()
        {
            int menu_item_height = 41;
            foreach (uc_tree_menu_item item in Consts.ListMenu)
            {
                // Example: the fourth item (count 3) is placed at y = 3 × 41 = 123.
                item.Location = new System.Drawing.Point(0, count * menu_item_height);
                item.Width =panel_menu.Width;
                item.Height = menu_item_height;
                item.Font = new System.Drawing.Font(Consts.FontFamilyName, 11f);
                item.IsAutomaticSize = false;
                // Handlers go onto the shared item instances from Consts.ListMenu each time this
                // loop runs.
                item.Click += new EventHandler(menu_Click);
                item.MouseDown += new MouseEventHandler(menu_MouseDown);
                item.MouseEnter += new EventHandler(menu_MouseEnter);
                // ParentID must be non-null, because ToLower is called on it; the text "null" in
                // any case marks a top-level item.
                if (item.ParentID.ToLower() == "null")
                {
                    item.BackgroundImage = TopLevelMenuTreeUnExpend;
                }
                panel_menu.Controls.Add(item);
                count++;
            }
        }

        #endregion
        #region 树形菜单事件
        private void menu_MouseEnter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Records the pressed item and, only for child items, recolors every menu row: the pressed
        /// one gets a blue background with white text, and all others get light grey with black
        /// text.
        /// </summary>
        private void menu_MouseDown(object sender, MouseEventArgs e)
        {
            uc_tree_menu_item item = (uc_tree_menu_item)sender;
            string menu_id = item.ID;
            selectid = menu_id;
            if(item.ParentID.ToLower()!="null")
            { 
            //改变背景		 
                foreach (Control ctrl in panel_menu.Controls)
                {
                    if (ctrl is uc_tree_menu_item)
                    {
                        uc_tree_menu_item temp_item = (uc_tree_menu_item)ctrl;
                        if (temp_item.ID == menu_id)
                        {
                            temp_item.BackColor = System.Drawing.Color.FromArgb(255, 0, 151, 198);
                            temp_item.ForeColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            temp_item.BackColor = System.Drawing.Color.FromArgb(255, 244, 244, 245);
                            temp_item.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A top-level click shows or hides that item's children. A child click opens the editor
        /// whose case matches the item's Name, not its ID.
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            uc_tree_menu_item item = (uc_tree_menu_item)sender;
            string menu_id = item.ID;
            if (item.ParentID.ToLower() == "null")
            {
                foreach (Control ctrl in panel_menu.Controls)
                {
                    if (ctrl is uc_tree_menu_item)
                    {
                        uc_tree_menu_item temp_item = (uc_tree_menu_item)ctrl;
                        if (temp_item.ParentID == menu_id)
                        {
                            // Children take the opposite of the parent's ButtonVisible before it
                            // flips, so afterwards child visibility equals the new ButtonVisible.
                            temp_item.Visible = !item.ButtonVisible;
                            // Each child moves the rows after it separately. Hiding children with
                            // Sort 2 and 3 moves a row with Sort 4 up twice, 82 pixels in all.
                            ReSetMenuPostion(temp_item.Sort, temp_item.Visible);
                        }
                    }
                }
                item.ButtonVisible = !item.ButtonVisible;
                // Children now visible get the unfold heading image; hidden ones get the fold
                // image.
                if (item.ButtonVisible)
                {
                    item.BackgroundImage = TopLevelMenuTreeUnExpend;
                }
                else { item.BackgroundImage = TopLevelMenuTreeExpend; }
            }
            else
            {
                ChangeTabMenu(item.Name);
            }
        }
        /// <summary>
        /// Every switch builds a new editor and clears the panel first, releasing the previous
        /// editor, so nothing typed into it carries over.
        /// </summary>
        private void ChangeTabMenu(string button_name)
        {
            // A name matching no case leaves the current editor in place.
            switch (button_name)
            {
                case "ThemePackInfo":
                    config = new uc_baseinfo_config();
                    ClearEditPanel();
                    config.Dock = DockStyle.Fill;
                    panel_main_edit.Controls.Add(config);
                    config.Visible = true;                    
                    break;
                case "Icon":
                    icon = new uc_icon_replace();
                    icon.Width = panel_main_edit.Width;
                    icon.Height = panel_main_edit.Height;
                    icon.Dock = DockStyle.Fill;
                    icon.Visible = false;
                    ClearEditPanel();
                    panel_main_edit.Controls.Add(icon);
                    icon.Visible = true;
                    break;
                case "BackImage":
                    backImg = new uc_phone_backgroundImgae();
                    backImg.Width = panel_main_edit.Width;
                    backImg.Height = panel_main_edit.Height;
                    ClearEditPanel();
                    backImg.Dock = DockStyle.Fill;
                    panel_main_edit.Controls.Add(backImg);
                    backImg.Visible = true;
                    break;
                case "PreviewImage":
                    preview = new uc_preview_image();
                    preview.Width = panel_main_edit.Width;
                    preview.Height = panel_main_edit.Height;
                    ClearEditPanel();
                    preview.Dock = DockStyle.Fill;
                    panel_main_edit.Controls.Add(preview);
                    preview.Visible = true;
                    break;
            }

        }
        /// <summary>
        /// Same steps as the BackImage case, but the editor is kept only in a local, so the backImg
        /// field is not updated.
        /// </summary>
        public void SelectWallPage()
        {
            uc_phone_backgroundImgae backImg = new uc_phone_backgroundImgae();
            backImg.Width = panel_main_edit.Width;
            backImg.Height = panel_main_edit.Height;
            ClearEditPanel();
            backImg.Dock = DockStyle.Fill;
            panel_main_edit.Controls.Add(backImg);
            backImg.Visible = true;
        }
        public void SelecPreviewImage()
        {
            uc_preview_image img = new uc_preview_image();
            img.Width = panel_main_edit.Width;
            img.Height = panel_main_edit.Height;
            ClearEditPanel();
            img.Dock = DockStyle.Fill;
            panel_main_edit.Controls.Add(img);
            img.Visible = true;
        }
        /// <summary>
        /// Takes the editor shown before out of the panel and releases it.
        /// </summary>
        private void ClearEditPanel()
        {
            foreach (Control old in new System.Collections.ArrayList(panel_main_edit.Controls))
            {
                old.Dispose();
            }
            // Clear runs after the disposals and empties whatever the panel still holds.
            panel_main_edit.Controls.Clear();
        }
        /// <summary>
        /// Moves every row whose Sort is greater than the given one by that row's own height: up
        /// when the row at sort is hidden, down when it is shown. This works only if Sort order
        /// matches the vertical order.
        /// </summary>
        private void ReSetMenuPostion(int sort, bool Visible)
        {
            foreach (Control ctrl in panel_menu.Controls)
            {
                if (ctrl is uc_tree_menu_item)
                {
                    uc_tree_menu_item temp_item = (uc_tree_menu_item)ctrl;
                    if (temp_item.Sort > sort)
                    {
                        // Example: a 41-pixel row at y = 164 moves to 123 when hiding, or to 205
                        // when showing.
                        temp_item.Location = new System.Drawing.Point(temp_item.Location.X, Visible == false ? temp_item.Location.Y - temp_item.Height : temp_item.Location.Y + temp_item.Height);
                    }
                }
            }
        }
        #endregion
      
        #region 重绘控件
        /// <summary>
        /// Tiles the title bitmap over the whole label, then draws the caption in 9-point text at
        /// the fixed point (70, 10).
        /// </summary>
        private void label1_Paint(object sender, PaintEventArgs e)
        {
            // The Bitmap is a copy of the resource image and is disposed when the using block
            // ends.
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap((System.Drawing.Image)Consts.rmManager.GetObject("bg_active_area_title")))
            {
                System.Drawing.TextureBrush toEditBrush = new System.Drawing.TextureBrush(image);
                toEditBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                e.Graphics.FillRectangle(toEditBrush, new System.Drawing.Rectangle(0, 0, label1.Width, label1.Height));
                toEditBrush.Dispose();
            }
            using (System.Drawing.Font font = new System.Drawing.Font(Consts.FontFamilyName, 9f))
            using (System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
                e.Graphics.DrawString("模块列表", font, textBrush, 70, 10);
        }
        #endregion

        #region 调整折叠按钮显示位置
        private void panel_splitter_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the collapse button vertically centered in the splitter; with height 568 and a
            // 99-pixel button, (568 − 99) / 2 gives y = 234 after integer division.
            panel_splitter.Controls[0].Location = new System.Drawing.Point(panel_splitter.Controls[0].Location.X, (panel_splitter.Height - panel_splitter.Controls[0].Height) / 2);
        }
        #endregion

    }
}
