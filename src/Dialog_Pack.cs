/*
 * Packs the current theme on a background worker, then optionally installs the packed file on a
 * connected phone, all inside a borderless dialog. On load, the pack worker and a UI timer start
 * together. The worker only stores the text returned by Packs in result_pack, and its completion
 * raises IsPackFinished; the timer polls both fields on the UI thread, applies a timeout, and
 * turns the outcome into label text and visible buttons. The install button swaps panel_pack for
 * panel_install and runs a second worker that starts the adb server. That worker's completion
 * handler runs InstallTheme, which checks the device, installs the package and shows the result;
 * retry reruns the same worker.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Dallera.Product.GalteTiaTheme.Libraries;
namespace Dallera.Product.GalteTiaTheme
{
    public partial class dialog_pack : Form
    {
        /// <summary>
        /// Written by the pack worker with the text Packs returns, or by the timer as
        /// "error:timerout" on timeout. The timer treats any text containing "error:" as a failure
        /// and any other text as success.
        /// </summary>
        public string result_pack=string.Empty;
        BackgroundWorker pack_worker = new BackgroundWorker();
        BackgroundWorker start_adb_service = new BackgroundWorker(); 
        JavaCommand javacmd = new JavaCommand();
        AdbCommand adbcmd = new AdbCommand();
        int pack_time = 10;
        /// <summary>
        /// Set on the UI thread by the worker's completion handler or by the timeout; read only by
        /// timer_pack_process_Tick.
        /// </summary>
        private bool IsPackFinished = false;
        ImageHelper imgHelper = new ImageHelper();
        /// <summary>
        /// Workers are wired here so that dialog_pack_Load can start pack_worker straight away;
        /// every action button starts hidden until a pack or install outcome reveals it.
        /// </summary>
        public dialog_pack()
        {
            InitializeComponent();
            pack_worker.DoWork += new DoWorkEventHandler(pack_worker_DoWork);
            pack_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(pack_worker_RunWorkerCompleted);
            pack_worker.WorkerReportsProgress = true;
            pack_worker.WorkerSupportsCancellation = true;

            start_adb_service.DoWork += new DoWorkEventHandler(start_adb_service_DoWork);
            start_adb_service.WorkerSupportsCancellation = true;
            start_adb_service.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(start_adb_service_RunWorkerCompleted);

            this.pic_loading.Image = (Image)Consts.rmManager.GetObject("load");
            this.install_state.Image = (Image)Consts.rmManager.GetObject("load");
            this.panel_pack.Visible = true;
            this.panel_install.Visible = false;

            // The designer size of 52x47 is replaced by the client area below a 35-pixel title
            // strip. With the 584x542 client size this gives 584x507 at y=35, leaving label1 and
            // the close button uncovered.
            this.panel_pack.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - 35);
            this.panel_pack.Visible = true;
            this.panel_pack.Location = new System.Drawing.Point(0,35);

            this.uc_system_close.NormalButtonImage = (Image)Consts.rmManager.GetObject("off_normal");
            this.uc_system_close.BackgroundImage = (Image)Consts.rmManager.GetObject("off_normal");
            this.uc_system_close.PressButtonImage = (Image)Consts.rmManager.GetObject("off_pressed");
            this.uc_system_close.HoverButtonImage = (Image)Consts.rmManager.GetObject("off_hovered");

            this.uc_system_close.Click += new EventHandler(uc_system_close_Click);
       
            this.btn_install.NormalImage= (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            this.btn_install.HoverImage= (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            this.btn_install.PressImage=(Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            this.btn_install.Visible = false;
            this.btn_install.ButtonClick += new EventHandler(uc_btn_install_MouseUp);

            this.btn_bbs.NormalImage=(Image)Consts.rmManager.GetObject("bt_newopen_normal");
            this.btn_bbs.HoverImage=(Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            this.btn_bbs.PressImage=(Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            this.btn_bbs.Visible = false;
            this.btn_bbs.ButtonClick += new EventHandler(uc_btn_bbs_MouseUp);

            this.btn_open.NormalImage = (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            this.btn_open.HoverImage = (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            this.btn_open.PressImage = (Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            this.btn_open.Visible = false;
            this.btn_open.ButtonClick+=new EventHandler(uc_btn_open_theme_MouseUp);

            this.btn_retry.NormalImage = (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            this.btn_retry.HoverImage = (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            this.btn_retry.PressImage = (Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            // btn_retry and btn_question become visible only through the failure paths of
            // InstallTheme.
            this.btn_retry.Visible = false;
            this.btn_retry.ButtonClick+=new EventHandler(btn_retry_Click);

            this.btn_question.NormalImage = (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            this.btn_question.HoverImage = (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            this.btn_question.PressImage = (Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            this.btn_question.Visible = false;
            this.btn_question.ButtonClick += new EventHandler(btn_question_Click);
        }

        private void btn_question_Click(object sender, EventArgs e)
        {
            CommFun.StartHttpLink(CommFun.GetBBSLink());
        }

        void pack_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only raises the flag; all UI updates happen on the next timer tick.
            IsPackFinished = true;
        }
        void pack_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches no controls. Its only output is result_pack,
            // which the timer reads once IsPackFinished is set.
            result_pack = javacmd.Packs(Consts.current_theme.STORE_PATH);
        }

        private void dialog_pack_Load(object sender, EventArgs e)
        {
            // Runs before the timer and the worker start, so an exception here, such as a missing
            // strings.xml, leaves packing unstarted.
            LoadThemeICO();
            this.timer_pack_process.Enabled = true;
            pack_worker.RunWorkerAsync();
        }
        /// <summary>
        /// 加载主题图标和主题名称
        /// </summary>
        private void LoadThemeICO()
        {
            // Plain concatenation, so WallPaper_Path must already end with a separator.
            string ico_filepath= Consts.WallPaper_Path+"icon.png";
            System.Drawing.Image org_bmp = this.imgHelper.ReadImageFile(ico_filepath);
            // The file is read before the existence check; when it is missing, the default
            // resource replaces whatever that call returned.
            if (!System.IO.File.Exists(ico_filepath)) 
                { org_bmp = (Image)Consts.rmManager.GetObject("theme_icon_default"); }
            // Scales the whole source image into 90x90, the size of both icon boxes.
            this.pic_theme_ico.Image = this.imgHelper.DrawNewImage(org_bmp, new Size(90, 90), new Point(0, 0), new Size(org_bmp.Width, org_bmp.Height), Color.Transparent);
            // Both panels share one Image instance.
            this.pic_ico.Image = this.pic_theme_ico.Image;

            string theme_confing_path = Consts.current_theme.STORE_PATH + "\\res\\values-zh-rCN\\strings.xml";
            XmlDocument docmnt = new XmlDocument();
            // XmlDocument.Load throws if the file is missing or malformed, and nothing in this
            // method catches it.
            docmnt.Load(theme_confing_path);
            XmlNodeList characters = docmnt.SelectNodes("//resources/string");
            foreach (XmlNode item in characters)
            {
                // A string element with no name attribute makes Attributes["name"] null, and this
                // line throws.
                if (item.Attributes["name"].Value == "theme_name")
                {
                    // The first theme_name match wins. With no match, both labels keep their empty
                    // designer text.
                    this.label4.Text = item.InnerText;
                    this.label5.Text = item.InnerText;
                    break;
                }
            }
        }

        private void uc_system_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void timer_pack_process_Tick(object sender, EventArgs e)
        {
            // pack_time starts at 10 and gains 10 per tick, so this fires on the 120th tick. The
            // designer sets no Interval, so the default 100 ms applies and packing times out after
            // about 12 seconds.
            if (pack_time >= 1200)
            {//超时取消
                IsPackFinished = true;
                pack_worker.CancelAsync();
                result_pack = "error:timerout";

            }
            // After a timeout, the result "error:timerout" takes the timerout branch below.
            if (IsPackFinished)
            {
                if (result_pack.Contains("error:"))
                {
                    if (result_pack.Contains("timerout"))
                    {
                        this.label2.Text = "打包失败\r\n[请检查主题包是否跟标准包相符]";
                        // The two-line message needs twice the height (21 to 42). This runs once,
                        // because the timer is disabled right after.
                        label2.Height = label2.Height * 2;
                    }
                    else
                    { this.label2.Text = "打包失败"; }
                    this.pic_loading.Visible = false;
                    // Stopping the timer ends polling. Otherwise later ticks would rewrite the
                    // label and double its height again. On failure no buttons appear, so the
                    // dialog can only be closed.
                    this.timer_pack_process.Enabled = false;
                }
                else
                {
                    this.label2.Text = "打包完成";
                    this.pic_loading.Visible = false;
                    this.timer_pack_process.Enabled = false;
                    this.btn_open.Visible= true;
                    this.btn_install.Visible = true;
                    this.btn_bbs.Visible = true;
                }
            }
            else
            {
                this.label2.Text = "正在打包...";
            }
            // The counter also advances on the tick that disables the timer.
            pack_time = pack_time + 10;
        }
        /// <summary>
        /// 到论坛上发表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uc_btn_bbs_MouseUp(object sender, EventArgs e)
        {
            CommFun.StartHttpLink(CommFun.GetBBSLink());
        }
        /// <summary>
        /// 打开主题资源位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uc_btn_open_theme_MouseUp(object sender, EventArgs e)
        {
            // STORE_PATH must contain a separator, and this split runs outside the try. file_name
            // keeps the leading separator. For example "D:\t\foo" gives "D:\t" plus "\foo.lwt".
            string file_path = Consts.current_theme.STORE_PATH.Substring(0,Consts.current_theme.STORE_PATH.LastIndexOfAny(new char[] { '\\', '/' }));
            string file_name = Consts.current_theme.STORE_PATH.Substring(Consts.current_theme.STORE_PATH.LastIndexOfAny(new char[] { '\\', '/' })) + ".lwt";
            try
            {
                // The /e,/select, arguments open Explorer with STORE_PATH + ".lwt" selected, which
                // is the same file InstallTheme uses. A failure to launch is only logged.
                System.Diagnostics.Process.Start("explorer.exe"," /e,/select,\"" + file_path+file_name + "\"");
            }
            catch (Exception ex)
            {
                Log.WriteLog("打开资源管理器" + file_path + ex.ToString());
            }
        }
        /// <summary>
        /// 安装到手机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uc_btn_install_MouseUp(object sender, EventArgs e)
        {
            this.panel_pack.Visible = false;
            // Uses the same layout as panel_pack in the constructor: full width, below the
            // 35-pixel title strip.
            this.panel_install.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - 35);
            this.panel_install.Visible = true;
            this.panel_install.Location = new System.Drawing.Point(0, 35);
            this.label1.Text="安装至手机";
            // Processes pending messages so that the panel swap and the new title paint before the
            // adb worker starts.
            System.Windows.Forms.Application.DoEvents();
            // BackgroundWorker.RunWorkerAsync throws InvalidOperationException on a busy worker,
            // so repeat clicks during startup are ignored.
            if (!start_adb_service.IsBusy)
                { start_adb_service.RunWorkerAsync(); }
        }

        void btn_retry_Click(object sender, EventArgs e)
        {
            // Resets the install panel to its "installing" look before rerunning the same adb
            // worker.
            if (!start_adb_service.IsBusy)
            {
                this.install_state.Visible = true;
                this.label3.Text = "正在安装...";
                this.btn_retry.Visible = false;
                this.btn_question.Visible = false;
                start_adb_service.RunWorkerAsync();
            }
        }
        void start_adb_service_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised on the UI thread, so InstallTheme can update controls directly. e.Error is
            // not inspected, so installation is attempted even if starting the server threw.
            InstallTheme();
        }
        void start_adb_service_DoWork(object sender, DoWorkEventArgs e)
        {
            adbcmd.StartAdbServer();
            // A fixed two-second pause; server readiness is not checked.
            System.Threading.Thread.Sleep(2000);//等待两个秒，就可以了
        }
        /// <summary>
        /// 安装主题
        /// </summary>
        private void InstallTheme()
        {
            string result = string.Empty;
            try
            {
                 result = javacmd.ReadDevices();
                // A null or empty device list is treated as no phone connected; the panel shows
                // retry and question buttons and stops here.
                if (string.IsNullOrEmpty(result))
                {
                    this.install_state.Visible = false;
                    this.label3.Text = "请连接手机设备";
                    this.btn_retry.Visible = true;
                    this.btn_question.Visible = true;
                    return;
                }
                // Newlines are stripped so that a blank property reads as empty. An empty value
                // means the device lacks the expected system.
                result =adbcmd.Exec(" shell getprop ro.galtetia.device").Replace(Environment.NewLine, "");
                if (string.IsNullOrEmpty(result))
                {
                    this.install_state.Visible = false;
                    this.label3.Text = "请连接乐蛙OS的手机设备";
                    this.btn_retry.Visible = true;
                    this.btn_question.Visible = true;
                    return;
                }
                FileInfo fileinfo = new FileInfo(Consts.current_theme.STORE_PATH+".lwt");
                string filename = fileinfo.FullName;
                //如果中间有中文，则直接拷走到别的地方
                if (fileinfo.Exists && WordsIScn(fileinfo.Name))
                {
                    if (!Directory.Exists(Consts.GaltetiaTempPath))
                    { Directory.CreateDirectory(Consts.GaltetiaTempPath); }
                    // Overwrites any earlier copy under the fixed name lwtheme.lwt.
                    File.Copy(fileinfo.FullName,Consts.GaltetiaTempPath+"\\lwtheme.lwt",true);
                    filename = Consts.GaltetiaTempPath + "\\lwtheme.lwt";
                }
                result = javacmd.InstallTheme(filename);//安装已打包好的
            }
            catch (Exception ex)
            {
                Log.WriteLog("Theme Install Failure:" + ex.ToString());
                // Any exception becomes "error", so the failure branch below handles it.
                result = "error";
            }
            // Success is judged case-insensitively by the word "success" appearing anywhere in the
            // result.
            if(result.ToLower().Contains("success"))
            {
                install_state.Visible = false;
                this.label3.Text = "安装成功"; 
                // The adb server is stopped only on success; after a failure it stays up for a
                // retry.
                adbcmd.StopAdbServer();
            }
            else
            {
                this.btn_retry.Visible = true;
                this.btn_question.Visible = true;
                install_state.Visible = false;
                Log.WriteLog(result);
                // "Failure" has seven characters, so adding 8 also skips the following space. For
                // example, "Failure [INSTALL_FAILED_X]" shows "[INSTALL_FAILED_X]". The length
                // check keeps the Substring start within range.
                int failure_index = result.IndexOf("Failure");
                string showresult = result;
                if (failure_index >= 0 && failure_index + 8 <= showresult.Length)
                { showresult = showresult.Substring(failure_index + 8); }
                showresult = showresult.Replace("\r\n\r\n", "");
                label3.Text = "安装失败:" + showresult;
            }
            // Removes the temp copy whatever the outcome, including when an exception happened
            // after the copy.
            if (File.Exists(Consts.GaltetiaTempPath + "\\lwtheme.lwt"))
            { File.Delete(Consts.GaltetiaTempPath + "\\lwtheme.lwt"); }
        }

        private void dialog_pack_Paint(object sender, PaintEventArgs e)
        {
            // The form has no border, so this tiled resource image painted over the whole form is
            // its only frame and background. The bitmap is disposed by using, and the brush
            // explicitly.
            using (Bitmap oBit = new Bitmap((Image)Consts.rmManager.GetObject("popup_dialog")))
            {
                TextureBrush tBrush = new TextureBrush(oBit);
                tBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                e.Graphics.FillRectangle(tBrush, new Rectangle(0, 0, this.Width, this.Height));
                tBrush.Dispose();
            }
        }
        /// <summary>
        /// 检查字符是否为双字节
        /// </summary>
        /// <param name="words"></param>
        /// <returns></returns>
        public bool WordsIScn(string words)
        {
            // Encodes each character on its own as GB2312 and returns true at the first one that
            // takes two bytes. ASCII takes one byte, so "abc.lwt" gives false, and an empty string
            // also gives false.
            string tempwords;
            for (int i = 0; i < words.Length; i++)
            {
                tempwords = words.Substring(i, 1);
                System.Text.Encoding gb = System.Text.Encoding.GetEncoding("gb2312");
                byte[] v=gb.GetBytes(tempwords);

                if (v.Length == 2)
                { return true; }
            }
            return false; 
        }
    }
}
