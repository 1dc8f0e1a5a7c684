/*
 * Shows a borderless dialog that lists recent themes from the history file, newest first, and has
 * a button for opening a theme folder. Both ways in check that the folder holds a manifest and
 * both string files. They then stamp the history entry with the current time and write the file
 * back. If no theme is being edited, the theme is set up in Consts.current_theme and the owner's
 * owner form enters edit mode. Otherwise the path is written to a load file and another process of
 * the main assembly is started. The form stays at zero opacity until the first timer tick after
 * Load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using Dallera.Product.GalteTiaTheme.Libraries;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using Dallera.Product.GalteTiaTheme.Controls;
namespace Dallera.Product.GalteTiaTheme
{
    public partial class dialog_open : Form
    {
        /// <summary>
        /// History is read once, when the dialog is built; without a history file it is empty and
        /// no recent entries are listed. The click handlers re-read the file instead of using this
        /// copy.
        /// </summary>
        private XmlDocument xmldoc = FileHelper.ReadThemeHistory();
        /// <summary>
        /// Relative paths appended directly to a theme folder. Both files must exist for a theme to
        /// open.
        /// </summary>
        private string str_zh_xml = "\\res\\values-zh-rCN\\strings.xml";
        private string str_eng_xml = "\\res\\values\\strings.xml";
        private Libraries.ImageHelper imgHelper = new ImageHelper();

        public dialog_open()
        {
            InitializeComponent();         
 
            uc_system_close.NormalButtonImage = (Image)Consts.rmManager.GetObject("off_normal");
            uc_system_close.BackgroundImage = (Image)Consts.rmManager.GetObject("off_normal");
            uc_system_close.PressButtonImage = (Image)Consts.rmManager.GetObject("off_pressed");
            uc_system_close.HoverButtonImage = (Image)Consts.rmManager.GetObject("off_hovered");
            uc_system_close.Click += new EventHandler(uc_system_close_Click);

            this.uc_btn_open.NormalImage = (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            this.uc_btn_open.HoverImage = (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            this.uc_btn_open.PressImage = (Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            
            this.uc_btn_open.ButtonClick += new EventHandler(uc_btn_open_Click);

            if (xmldoc != null)
            {
                // History entries are stored oldest first, so index Count-(i+1) lists them newest
                // first and numbers them from 1. Rows start at y = 52 and are 80 apart (72 row
                // height plus an 8 pixel gap): 52, 132, 212, and so on. No cap is applied here.
                XmlNodeList nodelist = xmldoc.SelectNodes("//ThemeItem");
                if (nodelist.Count > 0)
                {
                    int x = 0;
                    int y = -20;
                    for (int i = 0; i < nodelist.Count; i++)
                    {
                        y = y + 72;
                        // Uses the XML constructor, so each entry must contain all five child
                        // elements or this throws.
                        uc_theme_history_item item = new uc_theme_history_item(nodelist[nodelist.Count - (i+1)], i + 1);
                        item.Name = "history_" + Convert.ToString(i + 1);
                        item.Width = this.Width;
                        item.Location = new System.Drawing.Point(x, y);
                        // Adds item_MouseUp to the row's delegate field, so it receives the inner
                        // label as sender.
                        item.MouseEvent += new MouseEventHandler(item_MouseUp);
                        this.Controls.Add(item);
                        y = y + 8;
                    }
                }
            }
            // Hidden until timer_control_show's first tick sets the opacity back to 1.
            this.Opacity = 0;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dialog_open_Load(object sender, EventArgs e)
        {
            // The designer sets the interval to 20 ms, so the form becomes visible about one tick
            // after it loads.
            timer_control_show.Enabled = true;
        }

        /// <summary>
        /// 选择list中的theme
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_MouseUp(object sender, MouseEventArgs e)
        {
            // Valid only for senders passed on by uc_theme_history_item, which are its inner
            // label. The cast throws for any other sender.
            uc_theme_history_item item = (uc_theme_history_item)((Label)sender).Parent;
            // An exact string comparison, so the same folder written with different case or a
            // trailing separator is not caught.
            if (item.StorePath == Consts.current_theme.STORE_PATH)
            {
                dialog_show_message show = new dialog_show_message("您选择的主题正在编辑中", true);
                show.ShowDialog();
                return;
            }
            // Each failed check shows a message and returns before the history file is changed.
            if (!File.Exists(item.StorePath + "\\AndroidManifest.xml"))
            {
                dialog_show_message show = new dialog_show_message("主题包不存在", true);
                show.ShowDialog();
                return;
            }
            //判断目录包是否完整
            if (!File.Exists(item.StorePath + str_zh_xml))
            {
                dialog_show_message show = new dialog_show_message("主题包不完整，缺少中文信息配置文件", true);
                show.ShowDialog();
                return;
            }
            if (!File.Exists(item.StorePath + str_eng_xml))
            {
                dialog_show_message show = new dialog_show_message("主题包不完整，缺少英文信息配置文件", true);
                show.ShowDialog();
                return;
            }
            //读取主题的信息
            XmlDocument xmldoc = new XmlDocument();
            // With the resolver set to null, no external DTDs or entities are fetched. A malformed
            // manifest throws XmlException here, before the history is written.
            xmldoc.XmlResolver = null;
            xmldoc.Load(item.StorePath + "\\AndroidManifest.xml");

            XmlDocument history = FileHelper.ReadThemeHistory();
            XmlNodeList nodelist = history.SelectNodes("//ThemeItem");
            foreach (XmlNode node in nodelist)
            {
                // Every entry whose StorePath matches gets a new CDATA timestamp in the current
                // culture's date format.
                if (node.SelectSingleNode("StorePath").InnerText == item.StorePath)
                {
                    node.SelectSingleNode("LastEditDate").InnerXml = "";
                    node.SelectSingleNode("LastEditDate").AppendChild(history.CreateCDataSection(DateTime.Now.ToString()));
                }
            }
            FileHelper.WriteThemeHistory(history.InnerXml);

            //已经有程序在运行时
            if (Consts.current_theme.IsEditingTheme == false)
            {
                // The dialog must be shown with an owner that itself has a frm_main as owner.
                // Otherwise the cast below throws, or Owner is null.
                Consts.current_theme.ThemeEditType = ThemeType.Edit;
                Consts.current_theme.ThemeName = item.ThemeName;
                Consts.current_theme.ThemeType = item.ThemeType;
                Consts.current_theme.STORE_PATH = item.StorePath;
                Consts.current_theme.CreateDate = item.CreateDate;
                frm_main formain = (frm_main)this.Owner.Owner;
                formain.IntoEditTheme();
            }
            else
            {
                // MainModulePath and MainAssemblyName are joined with no separator.
                FileHelper.WriteFile(item.StorePath, Consts.GaltetiaThemeLoad);
                System.Diagnostics.Process.Start(Consts.MainModulePath + Consts.MainAssemblyName);
            }
            this.Close();
        }

        /// <summary>
        /// Unlike the history path, this one requires a galtetia uses-feature in the manifest. Its
        /// same-theme check runs only when a theme is already open, and only after the history has
        /// been written.
        /// </summary>
        private void uc_btn_open_Click(object sender, EventArgs e)
        {
            //选择文件
            string dicName = string.Empty;
            FolderBrowserDialog openfolderDialog = new FolderBrowserDialog();
            openfolderDialog.Description = "选择主题文件夹";
            if (DialogResult.OK == openfolderDialog.ShowDialog())
            {
                dicName = openfolderDialog.SelectedPath;
                if (!File.Exists(dicName + "\\AndroidManifest.xml"))
                {
                    dialog_show_message show = new dialog_show_message("主题包不存在", true);
                    show.ShowDialog();
                    return;
                }
                //读取主题的信息
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(dicName + "\\AndroidManifest.xml");

                //获取manifest中的内容
                XmlNode node = xmldoc.SelectSingleNode("//manifest/uses-feature");

                // Only the first uses-feature under manifest is checked. Its android:name must
                // contain "galtetia", matched case-sensitively.
                if (node == null || node.Attributes["android:name"] == null || node.Attributes["android:name"].Value.IndexOf("galtetia") < 0)
                {
                    dialog_show_message show = new dialog_show_message("主题包不是乐蛙的主题", true);
                    show.ShowDialog();
                    return;
                }
                //判断目录包是否完整
                if (!File.Exists(dicName + str_zh_xml))
                {
                    dialog_show_message show = new dialog_show_message("主题包不完整，缺少中文信息配置文件", true);
                    show.ShowDialog();
                    return;
                }
                if (!File.Exists(dicName + str_eng_xml))
                {
                    dialog_show_message show = new dialog_show_message("主题包不完整，缺少英文信息配置文件", true);
                    show.ShowDialog();
                    return;
                }
                
                

                string hdpikind = CommFun.ThemeTypeOf(dicName);

                XmlDocument oldDoc = FileHelper.ReadThemeHistory();
                // Built even when the folder is already in the history. In that case the element
                // is not appended, but its StorePath and ThemeType are still read below.
                XmlElement newitem = CommFun.MakeNewItem(oldDoc, dicName, hdpikind);

                XmlNodeList nodelist = oldDoc.SelectNodes("//ThemeItem");

                // Set when any entry's StorePath exactly equals the chosen folder. If several
                // entries match, createDate keeps the last one's date.
                bool isexit = false;
                string createDate = string.Empty;
                foreach (XmlNode item in nodelist)
                {
                    if (item.SelectSingleNode("StorePath").InnerText == dicName)
                    {
                        isexit = true;
                        item.SelectSingleNode("LastEditDate").InnerXml = "";
                        item.SelectSingleNode("LastEditDate").AppendChild(oldDoc.CreateCDataSection(DateTime.Now.ToString()));
                        createDate = item.SelectSingleNode("CreateDate").InnerText;
                    }
                }

                if (!isexit)
                {
                    // New entries go at the end, so nodelist[0] is the oldest. Only one entry is
                    // removed: with 5 entries the result stays at 5, but 6 existing entries would
                    // become 6 again.
                    if (nodelist.Count >= 5)
                    {
                        nodelist[0].ParentNode.RemoveChild(nodelist[0]);
                    }
                    XmlElement root = oldDoc.DocumentElement;
                    root.AppendChild(newitem);
                }

                FileHelper.WriteThemeHistory(oldDoc.InnerXml);

                //已经有程序在运行时
                if (Consts.current_theme.IsEditingTheme == false)
                {
                    Consts.current_theme.ThemeEditType = ThemeType.Edit;
                    // An existing entry keeps its original creation date. Only a new entry takes
                    // the date that MakeNewItem set.
                    Consts.current_theme.CreateDate = createDate == string.Empty ? newitem.SelectSingleNode("CreateDate").InnerText : createDate ;
                    Consts.current_theme.STORE_PATH = newitem.SelectSingleNode("StorePath").InnerText;
                    Consts.current_theme.ThemeType = newitem.SelectSingleNode("ThemeType").InnerText;
                    frm_main formain = (frm_main)this.Owner.Owner;
                    formain.IntoEditTheme();                   
                }
                else
                {
                    if (dicName == Consts.current_theme.STORE_PATH)
                    {
                        dialog_show_message show = new dialog_show_message("您选择的主题正在编辑中", true);
                        show.ShowDialog();
                        return;
                    }
                    FileHelper.WriteFile(dicName, Consts.GaltetiaThemeLoad);
                    System.Diagnostics.Process.Start(Consts.MainModulePath + Consts.MainAssemblyName);
                }
                this.Close();
            }
        }

        private void uc_system_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dialog_open_Paint(object sender, PaintEventArgs e)
        {
            // Tiles the popup background over the full form, then draws the title at x = (Width -
            // 48) / 2. That is 268 at the designer's width of 584.
            using (Bitmap bitmap = new Bitmap((Image)Consts.rmManager.GetObject("popup_dialog")))
            {
                TextureBrush brush = new TextureBrush(bitmap);
                brush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Width, this.Height));
                brush.Dispose();
            }
            using (Font font = new Font(Consts.FontFamilyName, 9))
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
                e.Graphics.DrawString("打开主题", font, textBrush, (this.Width-48)/2, 10);
        }

        private void timer_control_show_Tick(object sender, EventArgs e)
        {
            // Disabling the timer makes this run only once.
            this.Opacity = 1;
            timer_control_show.Enabled = false;
        }

    }
}
