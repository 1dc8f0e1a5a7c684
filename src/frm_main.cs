/*
 * Runs the borderless main window: the constructor lays out the designer controls, gives the menu
 * and window buttons their images and handlers, and shows a uc_main_menu in panel_main. On load, a
 * path left in the file at Consts.GaltetiaThemeLoad is recorded in the XML theme history and
 * opened for editing. Opening, editing and packing all go through the static Consts.current_theme,
 * and IntoEditTheme swaps panel_main's single child for a uc_main_edit that the pack handler later
 * casts back. The menu handlers show dialogs modally through OpLayer. The title bar handles
 * dragging and double-click toggling, and WndProc adds edge resizing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using System.ComponentModel;
using Dallera.Product.GalteTiaTheme.Libraries;
using Dallera.Product.GalteTiaTheme.Controls;
using System.Drawing.Drawing2D;

namespace Dallera.Product.GalteTiaTheme
{
    public partial class frm_main : Form
    {
        ImageHelper imgHelper = new ImageHelper();
        /// <summary>
        /// Time of the last counted title-bar mouse-down. Together with firstClick it turns two
        /// mouse-downs less than 300 ms apart into a double click.
        /// </summary>
        DateTime dt = DateTime.Now;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frm_main()
        {
            // Must run first: InitMenuButton sets properties on the buttons that
            // InitializeComponent creates, and they are null before it runs.
            InitializeComponent();
            InitMenuButton();
        }
        /// <summary>
        /// 初始化主菜单
        /// </summary>
        private void InitMenuButton()
        {
            // 初始化菜单按钮

            Btn_CreateNew.ButtonImage = Consts.rmManager.GetObject("ic_menu_new") as Image;
            // Each menu button has its own icon but shares the same hovered and pressed
            // backgrounds. The `as Image` cast gives null when a resource key yields no Image, and
            // the designer also leaves these properties null.
            Btn_CreateNew.ButtonHoverImage = Consts.rmManager.GetObject("bg_menu_hovered") as Image;
            Btn_CreateNew.ButtonPressImage = Consts.rmManager.GetObject("bg_menu_pressed") as Image;
            // Menu buttons are wired through the control's CustomClickEvent, not Click. Handlers
            // named MouseUp are attached here as well.
            Btn_CreateNew.CustomClickEvent += new EventHandler(btn_new_Click);

            BtnOpen.ButtonImage = Consts.rmManager.GetObject("ic_menu_open") as Image;
            BtnOpen.ButtonHoverImage = Consts.rmManager.GetObject("bg_menu_hovered") as Image;
            BtnOpen.ButtonPressImage = Consts.rmManager.GetObject("bg_menu_pressed") as Image;
            // The open handler either shows the history dialog or falls back to a folder picker,
            // depending on the saved history.
            BtnOpen.CustomClickEvent += new EventHandler(btn_open_MouseUp);

            BtnSaveAs.ButtonImage = Consts.rmManager.GetObject("ic_menu_save_as") as Image;
            BtnSaveAs.ButtonHoverImage = Consts.rmManager.GetObject("bg_menu_hovered") as Image;
            BtnSaveAs.ButtonPressImage = Consts.rmManager.GetObject("bg_menu_pressed") as Image;
            BtnSaveAs.CustomClickEvent += new EventHandler(btn_saveas_MouseUp);

            Btn_Pack.ButtonImage = Consts.rmManager.GetObject("ic_menu_zip") as Image;
            Btn_Pack.ButtonHoverImage = Consts.rmManager.GetObject("bg_menu_hovered") as Image;
            Btn_Pack.ButtonPressImage = Consts.rmManager.GetObject("bg_menu_pressed") as Image;
            Btn_Pack.CustomClickEvent += new EventHandler(btnPack_MouseUp);

            btn_unpack.ButtonImage = Consts.rmManager.GetObject("ic_menu_unzip") as Image;
            btn_unpack.ButtonHoverImage = Consts.rmManager.GetObject("bg_menu_hovered") as Image;
            btn_unpack.ButtonPressImage = Consts.rmManager.GetObject("bg_menu_pressed") as Image;
            btn_unpack.CustomClickEvent += new EventHandler(btnUnpack_MouseUp);

            btn_about.ButtonImage = Consts.rmManager.GetObject("ic_menu_about") as Image;
            btn_about.ButtonHoverImage = Consts.rmManager.GetObject("bg_menu_hovered") as Image;
            btn_about.ButtonPressImage = Consts.rmManager.GetObject("bg_menu_pressed") as Image;
            btn_about.CustomClickEvent += new EventHandler(btn_about_Click);
           
            btn_design_template.ButtonImage = Consts.rmManager.GetObject("ic_menu_design_template") as Image;
            btn_design_template.ButtonHoverImage = Consts.rmManager.GetObject("bg_menu_hovered") as Image;
            btn_design_template.ButtonPressImage = Consts.rmManager.GetObject("bg_menu_pressed") as Image;
            btn_design_template.CustomClickEvent += new EventHandler(btn_design_template_Click);

            btn_theme_paradigm.ButtonImage = Consts.rmManager.GetObject("ic_menu_theme_paradigm") as Image;
            btn_theme_paradigm.ButtonHoverImage = Consts.rmManager.GetObject("bg_menu_hovered") as Image;
            btn_theme_paradigm.ButtonPressImage = Consts.rmManager.GetObject("bg_menu_pressed") as Image;
            btn_theme_paradigm.CustomClickEvent += new EventHandler(btn_theme_paradigm_Click);

            pic_menu_line.Image = Consts.rmManager.GetObject("menu_boundary") as Image;
            // Both separators share one Image instance, so nothing more is loaded for the second.
            pic_menu_line_two.Image = pic_menu_line.Image;

            // 初始化系统按钮

            uc_system_min.NormalButtonImage = Consts.rmManager.GetObject("minimize_normal") as Image;
                        // 设置一次背景图片，是为了解决系统最大化后，背景图片变成了cancle图标，没有办法显示的问题
            uc_system_min.BackgroundImage = Consts.rmManager.GetObject("minimize_normal") as Image;
            // The window buttons use the standard Click event, unlike the menu buttons above.
            uc_system_min.PressButtonImage = Consts.rmManager.GetObject("minimize_pressed") as Image;
            uc_system_min.HoverButtonImage = Consts.rmManager.GetObject("minimize_hovered") as Image;
            uc_system_min.Click += new EventHandler(uc_system_min_Click);
            
            // 最大化按钮
            uc_system_max.NormalButtonImage = Consts.rmManager.GetObject("maximize_normal") as Image;
            // uc_system_max_Click and panel_title_MouseDoubleClick later swap these four images
            // between the maximize set and the restore set.
            uc_system_max.BackgroundImage = Consts.rmManager.GetObject("maximize_normal") as Image;           
            uc_system_max.PressButtonImage = Consts.rmManager.GetObject("maximize_pressed") as Image;
            uc_system_max.HoverButtonImage = Consts.rmManager.GetObject("maximize_hovered") as Image;
            uc_system_max.Click += new EventHandler(uc_system_max_Click);            
            
            // 关闭按钮
            uc_system_close.NormalButtonImage = Consts.rmManager.GetObject("off_normal") as Image;
            // The close button's images are fixed; only the maximize button changes its image set.
            uc_system_close.BackgroundImage = Consts.rmManager.GetObject("off_normal") as Image;
            uc_system_close.PressButtonImage = Consts.rmManager.GetObject("off_pressed") as Image;
            uc_system_close.HoverButtonImage = Consts.rmManager.GetObject("off_hovered") as Image;
            uc_system_close.Click += new EventHandler(uc_system_close_Click);            
            
            // 进入主界面

            uc_main_menu ucMainMenu = new uc_main_menu();
            // With Dock set to Fill, layout sizes and places the control from the parent's client
            // area, so the explicit Location has no lasting effect.
            ucMainMenu.Dock = DockStyle.Fill;
            ucMainMenu.Location = new Point(1, 0);
            // Clearing first leaves panel_main with exactly one child. IntoEditTheme keeps the
            // same rule, and btnPack_MouseUp relies on it when it reads Controls[0].
            panel_main.Controls.Clear();
            panel_main.Controls.Add(ucMainMenu);

        }

        private void btn_design_template_Click(object sender, EventArgs e)
        {
            dialog_template dlgTemplate = new dialog_template();
            // On a top-level form, FindForm returns the form itself, so OpLayer gets this window
            // as its owner. ShowDialog blocks until the dialog closes.
            OpLayer op = new OpLayer(this.FindForm(), dlgTemplate);
            op.ShowDialog();
        }

        private void btn_about_Click(object sender, EventArgs e)
        {
            dialog_about dlgShowAbout = new dialog_about();
            // Same pattern as the template button: build the dialog, wrap it in OpLayer over this
            // form, and show it modally.
            OpLayer op = new OpLayer(this.FindForm(), dlgShowAbout);
            op.ShowDialog();
        }

        private void btn_theme_paradigm_Click(object sender, EventArgs e)
        {
            dialog_paradigm dlgShowHowDo = new dialog_paradigm();
            // Same modal OpLayer pattern as the other informational menu buttons.
            OpLayer op = new OpLayer(this.FindForm(), dlgShowHowDo);
            op.ShowDialog();
        } 

        #region Private Methods

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                // With WS_EX_COMPOSITED set, Windows paints the form and all its children bottom
                // to top into one buffer. This reduces flicker from the tiled title and menu
                // backgrounds when the window resizes.
                cp.ExStyle |= 0x2000000;  // Turn on WS_EX_COMPOSITED 
                return cp;
            }
        }



        /// <summary>
        /// 图标文件解压后的路径
        /// </summary>
        private string Image_path
        {
            // Reads the static path on every access; nothing is cached here.
            get { return Consts.Icon_Path; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

            /// <summary>
            /// 设置窗口区域，实现圆角矩形
            /// </summary>
        public void SetWindowRegion()
        {
            // Cuts each corner of the window diagonally by 2 px. For a 1024×663 form the polygon
            // is (0,2),(2,0),(1022,0),(1024,2),(1024,661),(1022,663),(2,663),(0,661). The points
            // come from the current Width and Height, so after a resize the region has to be
            // rebuilt.
            Form targetForm = this.FindForm();
            List<Point> graphPoints = new List<Point>();
            int radius = 2;

            int fw = targetForm.Width;
            int fh = targetForm.Height;
            graphPoints.Add(new Point(0, radius));
            graphPoints.Add(new Point(radius, 0));
            graphPoints.Add(new Point(fw - radius, 0));
            graphPoints.Add(new Point(fw, radius));
            graphPoints.Add(new Point(fw, fh - radius));
            graphPoints.Add(new Point(fw - radius, fh));
            graphPoints.Add(new Point(radius, fh));
            graphPoints.Add(new Point(0, fh - radius));

            Point[] np = graphPoints.ToArray();
            GraphicsPath GraphPath = new GraphicsPath();
            GraphPath.AddPolygon(np);

            // Setting Region clips both painting and mouse hits to the polygon.
            targetForm.Region = new Region(GraphPath);
        }
        /// <summary>
        /// 获取图形区域
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <param name="radius">圆角半径</param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // d sets the side of each arc's bounding box, so the radius argument acts as a
            // diameter. For rect (0,0,100,50) and radius 10, the arc boxes are at (0,0), (90,0),
            // (90,40) and finally (0,40), each 10 px wide.
            int d = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(d, d));
            GraphicsPath path = new GraphicsPath();
        
            path.AddArc(arcRect, 180, 90);

            arcRect.X = rect.Right - d;
            path.AddArc(arcRect, 270, 90);

            arcRect.Y = rect.Bottom - d;
            path.AddArc(arcRect, 0, 90);

            arcRect.X = rect.Left;
            // The last arc's box grows to d+2 (12×12 in the example above), so the bottom-left arc
            // reaches 2 px past rect.Bottom.
            arcRect.Width = arcRect.Width + 2;
            arcRect.Height = arcRect.Height + 2;
            path.AddArc(arcRect, 90, 90);

            // Closing the figure draws the straight left edge from the last arc's end back to the
            // first arc's start.
            path.CloseFigure();
            return path;
        }

        #endregion

        #region Menu Events

        // 新建菜单按钮 MouseUp事件

        private void btn_new_Click(object sender, EventArgs e)
        {
            dialog_new newdialog = new dialog_new();

            // The new-theme dialog opens modally over this form.
            OpLayer op = new OpLayer(this.FindForm(), newdialog);
            op.ShowDialog();
        }


        private void btn_open_MouseUp(object sender, EventArgs e)
        {
            // Becomes true once the history dialog has been shown; in that case the folder-picker
            // path below is skipped.
            bool hasHistoryTheme = false;
            XmlDocument xmlLoader = FileHelper.ReadThemeHistory();
            if (xmlLoader != null)
            {
                // Matches ThemeItem elements at any depth. One entry is enough to use the history
                // dialog in place of the folder picker.
                XmlNodeList nodejObjs = xmlLoader.SelectNodes("//ThemeItem");
                if (nodejObjs != null && nodejObjs.Count > 0)
                {
                    hasHistoryTheme = true;
                    dialog_open dlgopen = new dialog_open();
                    OpLayer op = new OpLayer(this.FindForm(), dlgopen);
                    op.ShowDialog();
                }
            }

            if (!hasHistoryTheme)
            {
                // 如果没有历史记录，则进入普通模式

                FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
                // Cancelling the picker leaves all state unchanged.
                if (DialogResult.OK == folderBrowser.ShowDialog())
                {
                    string store_path = folderBrowser.SelectedPath;

                    // The chosen folder must hold AndroidManifest.xml directly inside it.
                    if (!File.Exists(store_path + "\\AndroidManifest.xml"))
                    {
                        // Message dialogs are shown modally on their own, without OpLayer. The
                        // return leaves current_theme untouched.
                        dialog_show_message dlgmsg =new dialog_show_message("主题包不存在",true);
                        dlgmsg.ShowDialog();
                        return;
                    }
                    else
                    {
                        // A malformed manifest makes Load throw an XmlException, which is not
                        // caught in this handler.
                        XmlDocument xmlAM = new XmlDocument();
                        xmlAM.Load(store_path + "\\AndroidManifest.xml");
                        // The XPath returns the first uses-feature under a manifest element. The
                        // attribute is then looked up by its qualified name "android:name".
                        XmlNode nodeFeture = xmlAM.SelectSingleNode("//manifest/uses-feature");
                        // The folder is accepted only when the uses-feature name contains
                        // "galtetia" in lower case. IndexOf with a string compares
                        // case-sensitively under the current culture. The manifest must have a
                        // uses-feature node with an android:name attribute.
                        if (nodeFeture.Attributes["android:name"].Value.IndexOf("galtetia") < 0)
                        {
                            dialog_show_message dlgmsg = new dialog_show_message("主题包不是乐蛙的主题",true);
                            dlgmsg.ShowDialog();
                            return;
                        }
                        else
                        {
                            // This branch is reached only when the history has no ThemeItem.
                            XmlElement newitem = MakeNewItem(xmlLoader, store_path, CommFun.ThemeTypeOf(store_path));
                            // New entries are appended as the root's last child, so the oldest
                            // entry stays first. LoadThemeInfo relies on this when it trims
                            // nodes[0].
                            XmlElement root = xmlLoader.DocumentElement;
                            root.AppendChild(newitem);

                            // The whole history document is serialized and written back before the
                            // theme is opened.
                            FileHelper.WriteThemeHistory(xmlLoader.InnerXml);

                            // Each child holds its value in a CDATA section, so InnerText returns
                            // the raw stored text.
                            Consts.current_theme.CreateDate = newitem.SelectSingleNode("CreateDate").InnerText;
                            Consts.current_theme.STORE_PATH = newitem.SelectSingleNode("StorePath").InnerText;
                            Consts.current_theme.ThemeType = newitem.SelectSingleNode("ThemeType").InnerText;
                            Consts.current_theme.ThemeEditType =  ThemeType.Edit; 
                            // Replaces the menu view with a fresh edit view and marks a theme as
                            // being edited.
                            this.IntoEditTheme();
                        }
                    }
                }                
            }
        }

        private void frm_main_Load(object sender, EventArgs e)
        {
            // Caps the borderless window at the primary screen's working area, so maximizing it
            // leaves the taskbar visible. frm_main_Move clamps the position to the same area.
            this.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            // This runs after InitMenuButton has shown the main menu. A pending theme path
            // replaces that view with the editor.
            this.LoadThemeInfo();
        }
        /// <summary>
        /// 加载百变主题信息
        /// </summary>
        private void LoadThemeInfo()
        {
            // Precondition: GaltetiaThemeLoad must contain a backslash. The directory part is
            // everything before the last one, and Substring throws if LastIndexOf returns -1.
            string themepath = Consts.GaltetiaThemeLoad.Substring(0, Consts.GaltetiaThemeLoad.LastIndexOf('\\'));
            // The handoff file's folder is everything before the last backslash. If that folder or
            // the file is missing, the main menu stays up and nothing changes.
            if (!Directory.Exists(themepath))
            {
                return;
            }
            FileInfo fi = new FileInfo(Consts.GaltetiaThemeLoad);
            if (!fi.Exists)
            {
                return;
            }

            // The file's content is the theme's folder path. An empty result returns early and
            // leaves the file where it is.
            string store_path =  FileHelper.ReadFile(fi.FullName);
            if (store_path == string.Empty)
            {
                return;
            }

            string themetype = CommFun.ThemeTypeOf(store_path);

            // The history is edited in memory here and written back once the duplicate check and
            // trimming are done.
            XmlDocument xmldoc =  FileHelper.ReadThemeHistory();
            // The item is built before the duplicate check and is thrown away if the path is
            // already listed. Building it loads the theme's zh-rCN strings.xml.
            XmlElement newitem = MakeNewItem(xmldoc, store_path, themetype);

            XmlNodeList nodes = xmldoc.SelectNodes("//ThemeItem");
            
            #region 查找重复的记录
            // StorePath is matched by exact, case-sensitive string equality, so two spellings of
            // the same folder count as different entries.
            bool repeated = false;
            foreach (XmlNode node in nodes)
            {
                if (node.SelectSingleNode("StorePath").InnerText == store_path)
                {
                    repeated = true;
                    // Setting InnerXml to an empty string removes the old CDATA child. A fresh
                    // CDATA section with the current local time then replaces it, and this happens
                    // for every matching entry.
                    node.SelectSingleNode("LastEditDate").InnerXml = "";
                    node.SelectSingleNode("LastEditDate").AppendChild(xmldoc.CreateCDataSection(DateTime.Now.ToString()));
                }
            }
            #endregion

            #region 如果是新增记录
            if (!repeated)
            {
                // Keeps the history near five entries by dropping the first, oldest one before
                // appending. With 5 entries the result is 4 + 1 = 5; only one entry is removed per
                // call, so 7 entries would stay at 7.
                if (nodes.Count >= 5)
                {
                    nodes[0].ParentNode.RemoveChild(nodes[0]);
                }
                XmlElement root = xmldoc.DocumentElement;
                root.AppendChild(newitem);
            }
            #endregion

            // The history is written back only after the update or trim, so the file on disk
            // reflects both.
            FileHelper.WriteThemeHistory(xmldoc.InnerXml);

            // The values come from newitem even when the path was already listed. CreateDate is
            // therefore the current time, not the date stored in the existing entry.
            Consts.current_theme.CreateDate = newitem.SelectSingleNode("CreateDate").InnerText;
            Consts.current_theme.STORE_PATH = newitem.SelectSingleNode("StorePath").InnerText;
            Consts.current_theme.ThemeType = newitem.SelectSingleNode("ThemeType").InnerText; 
            Consts.current_theme.ThemeEditType = ThemeType.Edit;
            // IntoEditTheme sets this flag again; it is set here before the view is swapped.
            Consts.current_theme.IsEditingTheme = true;

            this.IntoEditTheme();

            // The handoff file is deleted only at the end. If any earlier step throws, the file
            // stays for the next launch.
            fi.Delete();
        }

        /// <summary>
        /// Builds a ThemeItem for the caller to append; it is not attached to the document here.
        /// The child order is StorePath, CreateDate, LastEditDate, ThemeType, ThemeName.
        /// </summary>
        private XmlElement MakeNewItem(XmlDocument xmldoc, string store_path,string themetype)
        {
            DateTime now = DateTime.Now;
            // Both dates use DateTime.ToString() in the current culture's format. ldateNow reads
            // the clock a second time, so it can differ slightly from cdateNow.
            string cdateNow = now.ToString();
            string ldateNow = DateTime.Now.ToString();

            XmlElement item = xmldoc.CreateElement("ThemeItem");
            XmlElement xeCreateDate = xmldoc.CreateElement("CreateDate");
            xeCreateDate.AppendChild(xmldoc.CreateCDataSection(cdateNow));
            XmlElement xePath = xmldoc.CreateElement("StorePath");
            xePath.AppendChild(xmldoc.CreateCDataSection(store_path));
            XmlElement xeEditDate = xmldoc.CreateElement("LastEditDate");
            xeEditDate.AppendChild(xmldoc.CreateCDataSection(ldateNow));
            XmlElement xeThemeType = xmldoc.CreateElement("ThemeType");
            xeThemeType.AppendChild(xmldoc.CreateCDataSection(themetype));

            XmlElement xeName = xmldoc.CreateElement("ThemeName");
            // The theme name is read from the zh-rCN strings file. If that file is missing, Load
            // throws and no item is built.
            string strXmlPath = store_path + "\\res\\values-zh-rCN\\strings.xml";
            XmlDocument xmlStrLoader = new XmlDocument();
            xmlStrLoader.Load(strXmlPath);
            XmlNodeList strnodeObjs = xmlStrLoader.SelectNodes("//resources/string");
            // The first string whose name is theme_name supplies the value. If there is none,
            // ThemeName stays an empty element. Every string node is expected to carry a name
            // attribute.
            foreach (XmlNode strnodeObj in strnodeObjs)
            {
                if (strnodeObj.Attributes["name"].Value == "theme_name")
                {
                    xeName.AppendChild(xmldoc.CreateCDataSection(strnodeObj.InnerText));
                    break;
                }
            }

            item.AppendChild(xePath);
            item.AppendChild(xeCreateDate);
            item.AppendChild(xeEditDate);
            item.AppendChild(xeThemeType);
            item.AppendChild(xeName);

            return item;
        }


        /// <summary>
        /// 进入主题编辑界面
        /// </summary>
        public void IntoEditTheme()
        {
            // Each call builds a new uc_main_edit, so reopening the editor after a failed pack
            // check gives a fresh view.
            uc_main_edit edit_theme = new uc_main_edit();
            edit_theme.Dock = DockStyle.Fill;
            // Dock Fill recomputes the size on layout; these values only apply until then.
            edit_theme.Width = panel_main.Width - 2;
            edit_theme.Height = panel_main.Height - 1;
            edit_theme.Location = new Point(1,0);
            // The previous view, menu or editor, is removed so the editor is panel_main's only
            // child. btnPack_MouseUp casts Controls[0] to uc_main_edit.
            panel_main.Controls.Clear();
            panel_main.Controls.Add(edit_theme);
            Consts.current_theme.IsEditingTheme = true;
        }

        private void btn_saveas_MouseUp(object sender, EventArgs e)
        {
            // An empty STORE_PATH means no theme has been opened for editing.
            if (Consts.current_theme.STORE_PATH == string.Empty)
            {
                dialog_show_message mb = new dialog_show_message("还没有正在编辑的主题", true);
                mb.ShowDialog();
                return;
            }
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            folderBrowser.Description = "选择另存为的文件夹";
            if (DialogResult.OK == folderBrowser.ShowDialog())
            {
                // Copies the current theme folder into the chosen folder. The completion message
                // appears once CopyFiles returns.
                FileHelper.CopyFiles(Consts.current_theme.STORE_PATH, folderBrowser.SelectedPath);
                dialog_show_message mb = new dialog_show_message("主题另存完成",true);
                mb.ShowDialog();
            }
        }

        private void btnPack_MouseUp(object sender, EventArgs e)
        {
            // Packing runs in this order: the zh and en strings, the version code, the English
            // name (edit mode only), the wallpaper, clearing old previews, preview handling,
            // icons, and then the pack dialog. Each failed check shows a message and stops.
            if (string.IsNullOrEmpty(Consts.current_theme.STORE_PATH))
            {
                dialog_show_message mb = new dialog_show_message("还没有对任何主题进行编辑", true);
                mb.ShowDialog();
                return;
            }
            else
            {
                if (!ValidateConfigInfo())
                {
                    dialog_show_message mb =new dialog_show_message("中/英文配置信息不能为空",true);
                    mb.ShowDialog();
                    // Reopening the editor puts a fresh edit view in front of the user so they can
                    // fill in the missing values.
                    this.IntoEditTheme();
                    return;
                }
                if (!ValidateVersionCode())
                {
                    dialog_show_message mb = new dialog_show_message("版本号不能为空", true);
                    mb.ShowDialog();
                    this.IntoEditTheme();
                    return;
                }
                // ValidateEngName returns true when the names match, so a match here blocks
                // packing.
                if (Consts.current_theme.ThemeEditType == ThemeType.Edit)
                {
                    if (ValidateEngName())
                    {
                        dialog_show_message mb = new dialog_show_message("主题英文名称不能和标准包英文名相同", true);
                        mb.ShowDialog();
                        this.IntoEditTheme();
                        return;
                    }
                }
                // WallPaper_Path is joined directly with the file name, so it must end with a
                // separator. Only a .jpg wallpaper passes this check.
                if (!File.Exists(Consts.WallPaper_Path + "wallpaper.jpg"))
                {
                    dialog_show_message dlg = new dialog_show_message("主题缺少壁纸或壁纸格式不是jpg", true);
                    dlg.ShowDialog();
                    // The cast requires panel_main's only child to be the uc_main_edit placed
                    // there by IntoEditTheme.
                    uc_main_edit cpe = (uc_main_edit)this.panel_main.Controls[0];
                    cpe.SelectWallPage();
                    return;
                }

                //删除强制更新所要求的强制预览壁纸
                try
                {
                    // All five deletions share one try. If one deletion throws, the rest are
                    // skipped and the error is swallowed.
                    if (File.Exists(Consts.WallPaper_Path + "wallpaper.png"))
                    {
                        File.Delete(Consts.WallPaper_Path + "wallpaper.png");
                    }
                    if (File.Exists(Consts.WallPaper_Path + "thumbnail.png"))
                    {
                        File.Delete(Consts.WallPaper_Path + "thumbnail.png");
                    }
                    if (File.Exists(Consts.current_theme.STORE_PATH + "\\assets\\preview\\preview_launcher_0.png"))
                    {
                        File.Delete(Consts.current_theme.STORE_PATH + "\\assets\\preview\\preview_launcher_0.png");
                    }
                    if (File.Exists(Consts.WallPaper_Path + "thumbnail_launcher.png"))
                    {
                        File.Delete(Consts.WallPaper_Path + "thumbnail_launcher.png");
                    }
                    if (File.Exists(Consts.current_theme.STORE_PATH + "\\assets\\preview\\preview_launcher_1.png"))
                    {
                        File.Delete(Consts.current_theme.STORE_PATH + "\\assets\\preview\\preview_launcher_1.png");
                    }
                }
                catch
                {
                }

                bool goPack = true;
                // In auto mode the preview is drawn now. Otherwise, if the preview has not been
                // updated, the user is asked: Yes opens preview selection and cancels packing,
                // while No keeps packing with the current preview.
                if (Consts.IsAutoMakePreview)
                {
                    CommFun comm = new CommFun();
                    comm.DrawPreviewPic();//绘制预览图
                }
                else if (!Consts.IsUpdatePreview)
                {
                    if (DialogResult.Yes == MessageBox.Show("您还没更新预览图，是否更新？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                    {
                        uc_main_edit cpe = (uc_main_edit)this.panel_main.Controls[0];
                        cpe.SelecPreviewImage();
                        goPack = false;
                    }
                }

                if (!goPack)
                {
                    return;
                }
                //********* 自动生成百变主题图标  start***********************
                
                string IconFolderPath = Consts.Icon_Path.Remove(Consts.Icon_Path.Length - 1);
                // Packing needs either the extracted icon folder or its zip.
                if (!Directory.Exists(IconFolderPath) && !File.Exists(IconFolderPath + ".zip"))
                {
                    dialog_show_message dlg = new dialog_show_message("图标文件夹不存在",true);
                    dlg.ShowDialog();
                    return;
                }

                // 解压ZIP文件
                if (!File.Exists(Consts.Icon_Path + "com_galtetia_themechooser.png"))
                {
                    // Extraction runs only when the chooser icon is not already on disk.
                    // UnZipIcons reads STORE_PATH\assets\icons.zip, which is not necessarily the
                    // "X.zip" checked above.
                    UnZipIcons();
                }

                //拷贝icon
                if (File.Exists(Consts.Icon_Path + "com_galtetia_themechooser.png"))
                {
                    // The icon is copied next to the wallpaper as icon.png; the true argument
                    // overwrites any earlier copy.
                    File.Copy(Consts.Icon_Path + "com_galtetia_themechooser.png", Consts.WallPaper_Path + "icon.png", true);
                }
                else
                {
                    dialog_show_message dlg = new dialog_show_message("缺少百变主题图标", true);
                    dlg.ShowDialog();
                    return;
                }

                // 压缩图标文件夹

                if (ZipHelper.ZipFile(IconFolderPath, IconFolderPath + ".zip"))
                {
                    try
                    {
                        // The folder is deleted only after ZipFile reports success, leaving just
                        // the archive. If the delete fails, the error is ignored and both the
                        // folder and the archive remain.
                        Directory.Delete(IconFolderPath, true);
                    }
                    catch
                    {

                    }
                }

                //********* 自动生成百变主题图标  end***********************


                //打包APK

                dialog_pack  dlg_pack = new dialog_pack();
                // The pack dialog opens modally only after every check and icon step above has
                // succeeded.
                OpLayer op = new OpLayer(this.FindForm(), dlg_pack);
                op.ShowDialog();                
            }
        }

        private void UnZipIcons()
        {
            // Extracts next to the archive: "...\assets\icons.zip" becomes the folder
            // "...\assets\icons". The last dot is always the one in ".zip", because the path ends
            // with it.
            string strZipFilePath = Consts.current_theme.STORE_PATH + "\\assets\\icons.zip";
            if (!File.Exists(strZipFilePath))
            {
                return;
            }
            bool unziped = ZipHelper.UnZip(strZipFilePath, strZipFilePath.Substring(0, strZipFilePath.LastIndexOf('.')));

            if (unziped)
            {
                try
                {
                    // The zip is removed only after a successful extraction; if extraction fails,
                    // it is kept for a later attempt.
                    File.Delete(strZipFilePath);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns false only when android:versionCode is present and empty. A manifest without the
        /// attribute counts as valid.
        /// </summary>
        private bool ValidateVersionCode()
        {
            bool result = true;
            string fileAndroidManifest_Path = Consts.current_theme.STORE_PATH + "\\AndroidManifest.xml";
            XmlDocument xmlLoader = new XmlDocument();
            if (File.Exists(fileAndroidManifest_Path))
            {
                // When the manifest is missing, xmlLoader stays an empty document, so the
                // //manifest lookup finds no node.
                xmlLoader.Load(fileAndroidManifest_Path);
            }
            XmlNode nodeObj = xmlLoader.SelectSingleNode("//manifest");
            if (nodeObj.Attributes["android:versionCode"] != null)
            {
                result = (!string.IsNullOrEmpty(nodeObj.Attributes["android:versionCode"].Value));
            }
            return result;
        }

        /// <summary>
        /// 验证配置信息：中文和英文strings.xml中的author和theme_name
        /// </summary>
        /// <returns></returns>
        private bool ValidateConfigInfo()
        {
            // Checks author and theme_name in the zh-rCN and default strings files and ANDs the
            // results. A missing file gives no string nodes, and a missing key is never tested, so
            // neither case fails.
            string strXmlPath = Consts.current_theme.STORE_PATH + "\\res\\values-zh-rCN\\strings.xml";
            string strXmlPath_en = Consts.current_theme.STORE_PATH + "\\res\\values\\strings.xml";

            bool result = true;
            #region 验证strings.xml
            XmlDocument xmlLoader = new XmlDocument();
            if (File.Exists(strXmlPath))
            {
                xmlLoader.Load(strXmlPath);
            }
            XmlNodeList nodeObjs = xmlLoader.SelectNodes("//resources/string");
            XmlDocument xmlLoader_en = new XmlDocument();
            if (File.Exists(strXmlPath_en))
            {
                xmlLoader_en.Load(strXmlPath_en);
            }
            XmlNodeList nodeObjs_en = xmlLoader_en.SelectNodes("//resources/string");
            foreach (XmlNode nodeObj in nodeObjs)
            {
                if (nodeObj.Attributes["name"].Value == "author")
                {
                    // Once result is false, the && keeps it false for every later node.
                    result = result && (!string.IsNullOrEmpty(nodeObj.InnerText));
                }
                if (nodeObj.Attributes["name"].Value == "theme_name")
                {
                    result = result && (!string.IsNullOrEmpty(nodeObj.InnerText));
                }
            }
            foreach (XmlNode nodeObj in nodeObjs_en)
            {
                if (nodeObj.Attributes["name"].Value == "author")
                {
                    result = result && (!string.IsNullOrEmpty(nodeObj.InnerText));
                }
                if (nodeObj.Attributes["name"].Value == "theme_name")
                {
                    result = result && (!string.IsNullOrEmpty(nodeObj.InnerText));
                }
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Returns true when the theme's English theme_name equals the standard template's name for
        /// the same ThemeType. If the theme has no such string, an empty name is compared.
        /// </summary>
        private bool ValidateEngName()
        {
            bool result = false;
            string temp_theme_name = string.Empty;
            string strXmlPath_en = Consts.current_theme.STORE_PATH + "\\res\\values\\strings.xml";
            XmlDocument xmlLoader_en = new XmlDocument();
            if (File.Exists(strXmlPath_en))
            {
                xmlLoader_en.Load(strXmlPath_en);
            }
            XmlNodeList nodeObjs_en = xmlLoader_en.SelectNodes("//resources/string");
            foreach (XmlNode nodeObj in nodeObjs_en)
            {
                if (nodeObj.Attributes["name"].Value == "theme_name")
                {
                    temp_theme_name = nodeObj.InnerText;
                    break;
                }
            }

            xmlLoader_en =  new XmlDocument();
            // The template folder name is ThemeType in upper case (current culture) under
            // MainModulePath\StanderTheme. If that file is missing, Load throws.
            xmlLoader_en.Load(Consts.MainModulePath + "\\StanderTheme\\" + Consts.current_theme.ThemeType.ToUpper() + "\\res\\values\\strings.xml");
            nodeObjs_en = xmlLoader_en.SelectNodes("//resources/string");
            foreach (XmlNode nodeObj in nodeObjs_en)
            {
                if (nodeObj.Attributes["name"].Value == "theme_name")
                {
                    // Only the first theme_name in the template is compared; the loop breaks
                    // whether or not it matches.
                    if (temp_theme_name == nodeObj.InnerText)
                    {
                        result = true;
                    }
                    break;
                }
            }
            return result;
        }

        private void btnUnpack_MouseUp(object sender, EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();

            // FilterIndex is 1-based, so the dialog opens on the LWT filter. The "All files" entry
            // still allows any file, which is why the extension is checked below.
            theDialog.Filter = "LWT Files(*.lwt)|*.lwt|APK Files (*.apk)|*.apk|All files (*.*)|*.*";
            theDialog.Title = "选择乐蛙主题文件";
            theDialog.ShowHelp = false;
            theDialog.FilterIndex = 1;
            theDialog.RestoreDirectory = true;

            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(theDialog.FileName);

                // ToLower makes the check case-insensitive, so ".APK" and ".Lwt" are accepted.
                if (fi.Extension.ToLower() != ".apk" && fi.Extension.ToLower() != ".lwt")
                {
                    dialog_show_message dlgmsg = new dialog_show_message("所选文件不是乐蛙的主题包",true);
                    dlgmsg.ShowDialog();
                    return;
                }

                // The dialog receives the full path of the chosen package.
                dialog_unpacks dlg_unpacks = new dialog_unpacks(theDialog.FileName);

                OpLayer op = new OpLayer(this.FindForm(), dlg_unpacks);
                op.ShowDialog();                
            }
        }

        private void uc_system_min_Click(object sender, EventArgs e)
        {
            // Minimizing leaves the maximize button's image set as it is.
            WindowState = FormWindowState.Minimized;
        }

        private void uc_system_close_Click(object sender, EventArgs e)
        {
            // Close is followed by Application.Exit, which closes every open form, and ExitThread,
            // which ends this thread's message loop. No save prompt is shown.
            Close();
            // 直接退出，没有加保存提示
            Application.Exit();
            Application.ExitThread();
        }

        private void uc_system_max_Click(object sender, EventArgs e)
        {
            // The three buttons are hidden while the state changes and shown again once they are
            // repositioned.
            uc_system_close.Visible = false;
            uc_system_max.Visible = false;
            uc_system_min.Visible = false;

            // The image set shows what the next click will do: moving to Maximized loads the
            // restore images, and moving back to Normal loads the maximize images. A minimized
            // window matches neither branch.
            if (WindowState == FormWindowState.Normal)
            {
                // 还原
                uc_system_max.NormalButtonImage = Consts.rmManager.GetObject("restore_window_normal") as Image;
                uc_system_max.BackgroundImage = Consts.rmManager.GetObject("restore_window_normal") as Image;
                uc_system_max.PressButtonImage = Consts.rmManager.GetObject("restore_window_pressed") as Image;
                uc_system_max.HoverButtonImage = Consts.rmManager.GetObject("restore_window_hovered") as Image;

                WindowState = FormWindowState.Maximized;
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                // 最大化
                uc_system_max.NormalButtonImage = Consts.rmManager.GetObject("maximize_normal") as Image;
                uc_system_max.BackgroundImage = Consts.rmManager.GetObject("maximize_normal") as Image;
                uc_system_max.PressButtonImage = Consts.rmManager.GetObject("maximize_pressed") as Image;
                uc_system_max.HoverButtonImage = Consts.rmManager.GetObject("maximize_hovered") as Image;

                WindowState = FormWindowState.Normal;
            }            
            
            // Keeps the buttons 32 px apart from the right edge, all at the close button's Y. For
            // a 1022 px title bar: close at 990, max at 958, min at 926.
            uc_system_close.Location=new Point(panel_title.Width - 32,uc_system_close.Location.Y);
            uc_system_max.Location = new Point(panel_title.Width - 64,uc_system_close.Location.Y);
            uc_system_min.Location = new Point(panel_title.Width - 96,uc_system_close.Location.Y);

            uc_system_close.Visible = true;
            uc_system_min.Visible = true;
            uc_system_max.Visible = true;
        }

        #endregion

        #region 窗体拖动

        /// <summary>
        /// True after a mouse-down that could start a double click. It is reset once a double click
        /// is detected, so the next press starts a new pair.
        /// </summary>
        bool firstClick = false;

        private void panel_title_MouseDown(object sender, MouseEventArgs e)
        {
            // Example: a press at t=0 sets dt and firstClick. A press at 200 ms toggles the window
            // and clears firstClick. A third press at 250 ms then starts a new pair, because
            // firstClick is false. dt is not refreshed on the second press.
            if ((DateTime.Now - dt).TotalMilliseconds > 300 || firstClick == false)
            {
                firstClick = true;
                dt = DateTime.Now;
            }
            else
            {
                this.panel_title_MouseDoubleClick(sender, e);
                firstClick = false;
            }

            if (WindowState != FormWindowState.Minimized)
            {
                // Releasing capture and sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF012)
                // makes Windows move the window with the mouse, like dragging a caption. Any mouse
                // button starts the drag, but only a left button toggles on a double click.
                WinAPI.ReleaseCapture();

                WinAPI.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }

        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            // Shares dt and firstClick with the title panel, so one press on the label and one on
            // the panel count as a pair.
            if ((DateTime.Now - dt).TotalMilliseconds > 300 || firstClick == false)
            {
                firstClick = true;
                dt = DateTime.Now;
            }
            else
            {
                // The handler only reads e.Button, so passing the label as sender has no effect.
                panel_title_MouseDoubleClick(sender, e);
                firstClick = false;
            }

            if (WindowState != FormWindowState.Minimized)
            {
                WinAPI.ReleaseCapture();
                WinAPI.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }

        #endregion

        #region 限制窗体位置

        private void frm_main_Move(object sender, EventArgs e)
        {
            // Clamping only applies in the Normal state and only against the primary screen. For a
            // 1040 px working-area height and a 663 px window, Top is capped at 377; for a 1920 px
            // width and a 1024 px window, Left is capped at 896.
            if (WindowState == FormWindowState.Normal)
            {
                if (this.Left < 0)
                {
                    this.Left = 0;
                }
                if (this.Top < 0)
                {
                    this.Top = 0;
                }
                if (this.Top > Screen.PrimaryScreen.WorkingArea.Height - this.Height)
                {
                    this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height;
                }
                if (this.Left > Screen.PrimaryScreen.WorkingArea.Width - this.Width)
                {
                    this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
                }
            }
        }       
        #endregion

        #region 增加标题栏图标右侧花纹

        public void SetTitle(string title)
        {
            // The fixed caption is always kept and the title is appended in parentheses.
            this.label2.Text = "乐蛙主题制作工具" + "(" + title + ")";
        }

        private void panel_menu_Paint(object sender, PaintEventArgs e)
        {
            // A Bitmap copy of the bg_menu resource is made on every paint and disposed by the
            // using block. The brush tiles it across the whole panel.
            using (Bitmap b = new Bitmap(Consts.rmManager.GetObject("bg_menu") as Image))
            {
                TextureBrush br = new TextureBrush(b);
                br.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(br, new Rectangle(0, 0, panel_menu.Width, panel_menu.Height));
                br.Dispose();
            }
        }

        private void panel_title_Paint(object sender, PaintEventArgs e)
        {
            // The title_middle image is tiled across the full panel width and height.
            using (Bitmap b = new Bitmap(Consts.rmManager.GetObject("title_middle") as Image))
            {
                TextureBrush br = new TextureBrush(b);
                br.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(br, new Rectangle(0, 0, panel_title.Width, panel_title.Height));
                br.Dispose();
            }
            // After the tiling, two single pixels near the top corners, at (1,1) and (Width-2,1),
            // are painted in the form's background color.
            using (SolidBrush corner = new SolidBrush(Color.FromArgb(255, 178, 185, 188)))
            {
                e.Graphics.FillRectangle(corner, new Rectangle(panel_title.Width-2, 1, 1, 1));
                e.Graphics.FillRectangle(corner, new Rectangle(1, 1, 1, 1));
            }
        }

        #endregion

        private void panel_main_container_SizeChanged(object sender, EventArgs e)
        {
            // panel_main is kept 2 px narrower and 1 px shorter than the container at (1,0), so
            // the container's color shows as a one-pixel line on the left and right. For example,
            // 1022×566 gives 1020×565.
            if (panel_main_container.Controls.Count > 0)
            {
                panel_main_container.Controls[0].Width = panel_main_container.Width - 2;
                panel_main_container.Controls[0].Height = panel_main_container.Height - 1;
                panel_main_container.Controls[0].Location = new Point(1, 0);
            }
        }

        private void panel_main_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel_title_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left-button double click toggles the window; any other button returns at
            // once.
            if (e.Button != MouseButtons.Left) return;

            uc_system_close.Visible = false;
            uc_system_max.Visible = false;
            uc_system_min.Visible = false;

            // Same toggle as uc_system_max_Click, including swapping the image sets and moving the
            // buttons back to the right edge.
            if (WindowState == FormWindowState.Normal)
            {
                uc_system_max.NormalButtonImage = Consts.rmManager.GetObject("restore_window_normal") as Image;
                uc_system_max.BackgroundImage = Consts.rmManager.GetObject("restore_window_normal") as Image;
                uc_system_max.PressButtonImage = Consts.rmManager.GetObject("restore_window_pressed") as Image;
                uc_system_max.HoverButtonImage = Consts.rmManager.GetObject("restore_window_hovered") as Image;

                WindowState = FormWindowState.Maximized;
            }
            else if (WindowState == FormWindowState.Maximized)
            {

                uc_system_max.NormalButtonImage = Consts.rmManager.GetObject("maximize_normal") as Image;
                uc_system_max.BackgroundImage = Consts.rmManager.GetObject("maximize_normal") as Image;
                uc_system_max.PressButtonImage = Consts.rmManager.GetObject("maximize_pressed") as Image;
                uc_system_max.HoverButtonImage = Consts.rmManager.GetObject("maximize_hovered") as Image;

                WindowState = FormWindowState.Normal;
            }

            uc_system_close.Location = new Point(panel_title.Width - 32, uc_system_close.Location.Y);
            uc_system_max.Location = new Point(panel_title.Width - 64, uc_system_close.Location.Y);
            uc_system_min.Location = new Point(panel_title.Width - 96, uc_system_close.Location.Y);

            uc_system_close.Visible = true;
            uc_system_min.Visible = true;
            uc_system_max.Visible = true;
        }

        // 拉伸窗口start

        protected override void WndProc(ref Message m)
        {
            // The base WndProc runs first; its result is then overridden for pointers near the
            // window's edge.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                // The HT constants double as pixel distances: HTLEFT (10) is the width of the
                // resize band. For a 1024×663 window, X < 10 with Y < 10 gives HTTOPLEFT, X > 1014
                // is the right edge, and Y > 653 is the bottom.
                case WM_NCHITTEST:
                    // WM_NCHITTEST carries the cursor in screen coordinates: X in the low word of
                    // LParam and Y in the high word. For 0x00C80064 that gives X 100 and Y 200.
                    // The point is turned into client coordinates before the edge tests.
                    // Both words are signed, since a monitor left of or above the primary one has
                    // negative coordinates.
                    Point vPoint = new Point((short)((int)m.LParam & 0xFFFF),
                    (short)((int)m.LParam >> 16 & 0xFFFF));
                    // Width and Height are the outer size; for this borderless form they match the
                    // client area that PointToClient measures against.
                    vPoint = PointToClient(vPoint);
                    // A maximized window returns the base result, so it cannot be resized from its
                    // edges.
                    if (this.WindowState != FormWindowState.Maximized)
                    {
                        if (vPoint.X < HTLEFT)
                        {
                            if (vPoint.Y < HTLEFT)
                                m.Result = new IntPtr(HTTOPLEFT);
                            else if (vPoint.Y > Height - HTLEFT)
                                m.Result = new IntPtr(HTBOTTOMLEFT);
                            else m.Result = new IntPtr(HTLEFT);
                        }
                        else if (vPoint.X > Width - HTLEFT)
                        {
                            if (vPoint.Y < HTLEFT)
                                m.Result = new IntPtr(HTTOPRIGHT);
                            else if (vPoint.Y > Height - HTLEFT)
                                m.Result = new IntPtr(HTBOTTOMRIGHT);
                            else m.Result = new IntPtr(HTRIGHT);
                        }
                        else if (vPoint.X > HTLEFT && vPoint.X < Width - HTLEFT)
                        {
                            // Points exactly on X = 10 or X = Width − 10, and interior points,
                            // match no branch and keep the base result.
                            if (vPoint.Y < HTLEFT)
                                m.Result = new IntPtr(HTTOP);
                            else if (vPoint.Y > Height - HTLEFT)
                                m.Result = new IntPtr(HTBOTTOM);
                        }
                    }
                    break;
                default: break;
            }
        }

        private void panel_title_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the window buttons anchored to the right edge as the title bar resizes, using
            // the same 32/64/96 px offsets as the maximize toggle.
            uc_system_close.Location = new Point(panel_title.Width - 32, uc_system_close.Location.Y);
            uc_system_max.Location = new Point(panel_title.Width - 64, uc_system_close.Location.Y);
            uc_system_min.Location = new Point(panel_title.Width - 96, uc_system_close.Location.Y);
        }
        // 拉伸窗口end


    }
}
