/*
 * Unpacks a theme archive in the background, then lets the user open the result or start editing
 * it. The Load handler picks a free target folder next to the archive, starts a 10 ms polling
 * timer and launches the BackgroundWorker, whose DoWork calls JavaCommand.UnPacks with
 * ThemeFilePath and str_unpack_path. The timer stops once javacmd.UnpackState turns true, checks
 * the unpacked AndroidManifest.xml and shows the buttons. The edit button records the folder in
 * the theme history XML, fills Consts.current_theme and hands control to the main form or a new
 * process. ThemeFilePath must be set before the form loads, normally through the string
 * constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme.Libraries;
using Dallera.Product.GalteTiaTheme.Controls;

namespace Dallera.Product.GalteTiaTheme
{
    public partial class dialog_unpacks : Form
    {
        /// <summary>
        /// Shared between the worker thread, which runs UnPacks, and the UI timer, which reads
        /// UnpackState; the timer polls this flag because no RunWorkerCompleted handler is
        /// subscribed.
        /// </summary>
        JavaCommand javacmd = new JavaCommand();
        public string unpacks_result = string.Empty;
        BackgroundWorker unpack_worker = new BackgroundWorker();

        /// <summary>
        /// Archive to unpack; set by the one-argument constructor and first read in the Load
        /// handler.
        /// </summary>
        public string ThemeFilePath = string.Empty;
        /// <summary>
        /// Target folder, fixed in the Load handler before the worker starts; later reused as the
        /// theme's StorePath and as the folder opened in Explorer.
        /// </summary>
        string str_unpack_path = string.Empty;

        /// <summary>
        /// Starts true and is cleared only by the timer's manifest check or its catch branch; the
        /// edit button refuses to continue while it is false.
        /// </summary>
        bool IsGaltetiaTheme = true;//所解析的文件是否为有效主题
        private ImageHelper imgHelper = new ImageHelper();

        /// <summary>
        /// Hides both action buttons until the timer shows them, wires up the worker, and skins the
        /// close, edit and open buttons from the resource manager; edit and open share the same
        /// three images.
        /// </summary>
        public dialog_unpacks()
        {
            InitializeComponent();
            btn_edit.Visible = false;
            btn_open_path.Visible = false;
            unpack_worker.DoWork += new DoWorkEventHandler(unpack_worker_DoWork);
            unpack_worker.WorkerSupportsCancellation = true;

            uc_system_close.NormalButtonImage = (Bitmap)Consts.rmManager.GetObject("off_normal");
            uc_system_close.BackgroundImage = (Bitmap)Consts.rmManager.GetObject("off_normal");
            uc_system_close.PressButtonImage = (Bitmap)Consts.rmManager.GetObject("off_pressed");
            uc_system_close.HoverButtonImage = (Bitmap)Consts.rmManager.GetObject("off_hovered");
            uc_system_close.Click += new EventHandler(uc_system_close_Click);
            pic_loading.Image = (Bitmap)Consts.rmManager.GetObject("load");

            /* 解包新建编辑/打开位置 */
            btn_edit.NormalImage = (Bitmap)Consts.rmManager.GetObject("bt_newopen_normal");
            btn_edit.HoverImage = (Bitmap)Consts.rmManager.GetObject("bt_newopen_hovered");
            btn_edit.PressImage = (Bitmap)Consts.rmManager.GetObject("bt_newopen_pressed");
            btn_edit.ButtonClick += new EventHandler(btn_edit_Click);
            btn_open_path.NormalImage = (Bitmap)Consts.rmManager.GetObject("bt_newopen_normal");
            btn_open_path.HoverImage = (Bitmap)Consts.rmManager.GetObject("bt_newopen_hovered");
            btn_open_path.PressImage = (Bitmap)Consts.rmManager.GetObject("bt_newopen_pressed");
            btn_open_path.ButtonClick += new EventHandler(btn_open_path_Click);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so every control is built before the path
        /// is stored.
        /// </summary>
        public dialog_unpacks(string strThemeFilePath)
            : this()
        {
            ThemeFilePath = strThemeFilePath;
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls; both paths were fixed in the Load
        /// handler before RunWorkerAsync.
        /// </summary>
        private void unpack_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            javacmd.UnPacks(this.ThemeFilePath, this.str_unpack_path);

        }

        private void uc_system_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stops with a message when the manifest check failed. Otherwise it updates the history,
        /// then either switches the owning main form into edit mode or, if a theme is already being
        /// edited, writes the folder path to the load file and starts another instance of the main
        /// assembly.
        /// </summary>
        private void btn_edit_Click(object sender, EventArgs e)
        {
            #region 进入编辑主题
            if (!IsGaltetiaTheme)
            {
                dialog_show_message dia_message = new dialog_show_message("所解文件不是蓝鲸的主题", true);
                dia_message.ShowDialog();
                dia_message.Dispose();
                return;
            }

            String themepath = this.str_unpack_path;
            String str_theme_size = CommFun.ThemeTypeOf(themepath);

            // MakeNewItem runs before the duplicate check, so it reads strings.xml and overwrites
            // Consts.current_theme even when the folder is already in the history and the new node
            // is discarded.
            XmlDocument xmldoc = FileHelper.ReadThemeHistory();
            XmlElement xmlnode = MakeNewItem(xmldoc, themepath, str_theme_size);

            XmlNodeList histrylist = xmldoc.SelectNodes("//ThemeItem");
            bool isIncluded = false;//要编辑的主题目录已经有过编辑记录
            // Every entry whose StorePath matches gets its LastEditDate replaced by the current
            // time in a CDATA section.
            foreach (XmlNode node in histrylist)
            {
                if (node.SelectSingleNode("StorePath").InnerText == themepath)
                {
                    isIncluded = true;
                    node.SelectSingleNode("LastEditDate").InnerXml = "";
                    node.SelectSingleNode("LastEditDate").AppendChild(xmldoc.CreateCDataSection(DateTime.Now.ToString()));
                }
            }
            //如果还没有编辑过则主题历史记录文档中保留5条记录，超过则删除较旧的记录
            if (!isIncluded)
            {
                // Keeps the history at five entries: with five already present, the first
                // ThemeItem in document order is removed before the new one is appended, so the
                // count stays at 5.
                if (histrylist.Count >= 5)
                {
                    histrylist[0].ParentNode.RemoveChild(histrylist[0]);
                }
                XmlElement rootele = xmldoc.DocumentElement;
                rootele.AppendChild(xmlnode);
            }
            FileHelper.WriteThemeHistory(xmldoc.InnerXml);

            /*加载成功后进入编辑界面*/
            if (!Consts.current_theme.IsEditingTheme)
            {
                Consts.current_theme.ThemeEditType = ThemeType.Edit;
                // Assumes this dialog's owner is itself owned by a frm_main; any other owner chain
                // makes this cast fail.
                frm_main form = (frm_main)this.Owner.Owner;
                form.IntoEditTheme();
            }
            else
            {
                FileHelper.WriteFile(themepath, Consts.GaltetiaThemeLoad);
                System.Diagnostics.Process.Start(Consts.MainModulePath + Consts.MainAssemblyName);
            }

            this.Close();
            #endregion
        }

        /// <summary>
        /// 生成并返回新的主题节点
        /// </summary>
        /// <param name="xmldoc">编辑记录的xml文档</param>
        /// <param name="store_path">当前主题的解包路径</param>
        /// <returns></returns>
        private XmlElement MakeNewItem(XmlDocument xmldoc, string store_path, string themetype)
        {
            // createdate and lasteditdate come from two separate DateTime.Now reads, so they can
            // differ slightly; both are stored as CDATA text in the current culture's format.
            DateTime nowtime = DateTime.Now;
            string createdate = nowtime.ToString();
            string lasteditdate = System.DateTime.Now.ToString();
            XmlElement xmlnode = xmldoc.CreateElement("ThemeItem");
            XmlElement xml_createdate = xmldoc.CreateElement("CreateDate");
            xml_createdate.AppendChild(xmldoc.CreateCDataSection(createdate));
            XmlElement xml_storepath = xmldoc.CreateElement("StorePath");
            xml_storepath.AppendChild(xmldoc.CreateCDataSection(store_path));
            XmlElement xml_lasteditdate = xmldoc.CreateElement("LastEditDate");
            xml_lasteditdate.AppendChild(xmldoc.CreateCDataSection(lasteditdate));
            XmlElement xml_themetype = xmldoc.CreateElement("ThemeType");
            xml_themetype.AppendChild(xmldoc.CreateCDataSection(themetype));
            XmlElement xml_themename = xmldoc.CreateElement("ThemeName");
            // The theme name comes from the zh-rCN strings resource of the unpacked folder; Load
            // throws if that file is missing, and if no string is named theme_name the ThemeName
            // element stays empty.
            string str_file_path = store_path + @"\res\values-zh-rCN\strings.xml";
            XmlDocument str_doc = new XmlDocument();
            str_doc.Load(str_file_path);
            XmlNodeList strlist = str_doc.SelectNodes("//resources/string");
            foreach (XmlNode node in strlist)
            {
                // Assumes every resources/string node has a name attribute; without one the
                // indexer returns null and this line throws.
                if (node.Attributes["name"].Value == "theme_name")
                {
                    xml_themename.AppendChild(xmldoc.CreateCDataSection(node.InnerText));
                    break;
                }
            }

            // The stored entry's children are ordered StorePath, CreateDate, LastEditDate,
            // ThemeType, ThemeName; btn_edit_Click finds StorePath by name, not by position.
            xmlnode.AppendChild(xml_storepath);
            xmlnode.AppendChild(xml_createdate);
            xmlnode.AppendChild(xml_lasteditdate);
            xmlnode.AppendChild(xml_themetype);
            xmlnode.AppendChild(xml_themename);

            //加载当前编辑主题信息，便于界面显示
            Consts.current_theme.CreateDate = createdate;
            Consts.current_theme.STORE_PATH = store_path;
            Consts.current_theme.ThemeType = themetype;
            return xmlnode;
        }

        /// <summary>
        /// Quotes the folder so a path containing spaces reaches Explorer as a single argument.
        /// </summary>
        private void btn_open_path_Click(object sender, EventArgs e)
        {
            //打开生成的主题文件夹位置
            System.Diagnostics.Process.Start("explorer.exe", "\"" + this.str_unpack_path + "\"");
        }

        private void dialog_unpacks_Load(object sender, EventArgs e)
        {
            FileInfo file_info_ = new FileInfo(ThemeFilePath);
            // Drops only the last extension: C:\themes\blue.v2.zip gives C:\themes\blue.v2. The
            // file name must contain a dot, since LastIndexOf returns -1 otherwise.
            str_unpack_path = file_info_.DirectoryName + "\\" + file_info_.Name.Substring(0, file_info_.Name.LastIndexOf('.'));

            //如果文件夹存在的话取一个新的名字
            if (Directory.Exists(this.str_unpack_path))
            {
                // A Random seeded with 100 yields the same suffix sequence on every run, so the
                // loop probes "_" plus number names in a fixed order until it finds one that does
                // not exist.
                Random ran = new Random(100);
                string tag = "_" + ran.Next().ToString();
                while (Directory.Exists(this.str_unpack_path + tag))
                {
                    tag = "_" + ran.Next().ToString();
                }
                this.str_unpack_path = this.str_unpack_path + tag;
            }

            // The timer starts before the worker so polling is already running when UnPacks
            // finishes; DoEvents processes pending messages, letting the form paint before the
            // background work begins.
            timer_show_state.Enabled = true;
            timer_show_state.Start();
            Application.DoEvents();
            unpack_worker.RunWorkerAsync();
        }

        /// <summary>
        /// Fires every 10 ms. Disabling the timer first means the completion branch runs only once.
        /// </summary>
        private void timer_show_state_Tick(object sender, EventArgs e)
        {
            if (javacmd != null && javacmd.UnpackState)
            {
                timer_show_state.Enabled = false;
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // The manifest is read from the unpacked folder; a missing or malformed file
                    // falls into the catch, which shows only the open-folder button and blocks
                    // editing.
                    xmldoc.Load(this.str_unpack_path + @"\AndroidManifest.xml");
                    XmlNodeList list = xmldoc.SelectNodes("//manifest/uses-feature");
                    foreach (XmlNode node in list)
                    {
                        // A manifest with no uses-feature entries passes; any entry whose
                        // android:name lacks "galtetia" marks the file as not a theme.
                        if (node.Attributes["android:name"] != null && node.Attributes["android:name"].Value.IndexOf("galtetia") < 0)
                        {
                            IsGaltetiaTheme = false;
                        }
                    }
                    btn_open_path.Visible = true;
                    btn_edit.Visible = true;
                    this.label2.Text = "解包完成";
                }
                catch
                {
                    this.label2.Text = "解包异常,请选择正确的蓝鲸主题文件";
                    btn_open_path.Visible = true;
                    IsGaltetiaTheme = false;
                }
                pic_loading.Visible = false;
            }
        }

        /// <summary>
        /// Tiles the popup_dialog resource across the whole form, then draws the title at x =
        /// (Width − 30) / 2, e.g. (584 − 30) / 2 = 277 for the designer size of this borderless
        /// form.
        /// </summary>
        private void dialog_unpacks_Paint(object sender, PaintEventArgs e)
        {
            using (Bitmap bp = new Bitmap((Bitmap)Consts.rmManager.GetObject("popup_dialog")))
            {
                TextureBrush tBrush = new TextureBrush(bp);
                tBrush.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(tBrush, new Rectangle(0, 0, this.Width, this.Height));
                tBrush.Dispose();
            }
            using (Font font = new Font(Consts.FontFamilyName, 9))
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
                e.Graphics.DrawString("解包", font, textBrush, (this.Width - 30) / 2, 10);
        }
    }
}
