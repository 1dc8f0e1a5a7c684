/*
 * Lists theme examples from Consts.ThemeExample as clickable rows. A click copies the chosen
 * example into a new folder under Consts.ExamplesTempPath, checks its manifest, records it in the
 * theme history and opens it for editing. If no theme is being edited, it fills
 * Consts.current_theme and asks the owner's owner to enter edit mode; otherwise it writes the path
 * to Consts.GaltetiaThemeLoad and starts the main executable again. Like the about dialog, it
 * fades in with a one-shot timer and paints a tiled background with a drawn title.
 */
using Dallera.Product.GalteTiaTheme.Controls;
using Dallera.Product.GalteTiaTheme.Libraries;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Diagnostics;

namespace Dallera.Product.GalteTiaTheme
{
    public partial class dialog_paradigm : Form
    {
        private ImageHelper imgHelper = new ImageHelper();

        public dialog_paradigm()
        {
            InitializeComponent();

            // The form stays transparent until the first timer tick, so the rows added in Load are
            // in place before it appears.
            this.Opacity = 0.0d;
            uc_system_close.NormalButtonImage = (Image)Consts.rmManager.GetObject("off_normal");
            uc_system_close.BackgroundImage = (Image)Consts.rmManager.GetObject("off_normal");
            uc_system_close.PressButtonImage = (Image)Consts.rmManager.GetObject("off_pressed");
            uc_system_close.HoverButtonImage = (Image)Consts.rmManager.GetObject("off_hovered");
            uc_system_close.Click += new System.EventHandler(this.uc_system_close_Click);
            uc_btn_open.NormalImage = (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            uc_btn_open.HoverImage = (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            uc_btn_open.PressImage = (Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            // uc_common_button reports clicks through ButtonClick, and this button opens the same
            // link as the about dialog's forum link.
            uc_btn_open.ButtonClick += new System.EventHandler(this.uc_btn_open_Click);
        }

        private void uc_btn_open_Click(object sender, EventArgs e)
        {
            CommFun.StartHttpLink(CommFun.GetBBSLink());
        }

        private void uc_system_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dialog_paradigm_Paint(object sender, PaintEventArgs e)
        {
            using (Bitmap bgImage = new Bitmap((Image)Consts.rmManager.GetObject("popup_dialog")))
            {
                TextureBrush bgBrush = new TextureBrush(bgImage);
                bgBrush.WrapMode = WrapMode.Tile;
                e.Graphics.FillRectangle(bgBrush, new Rectangle(0, 0, this.Width, this.Height));
                bgBrush.Dispose();
            }
            // The title is centred assuming it is about 48 px wide. For the 584 px wide form, x =
            // (584 - 48) / 2 = 268, in whole pixels.
            using (Font font = new Font(Consts.FontFamilyName, 9))
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
                e.Graphics.DrawString("主题范例", font, textBrush, (this.Width - 48) / 2, 10);
        }

        private void timer_control_show_Tick(object sender, EventArgs e)
        {
            this.Opacity = 1.0d;
            this.timer_control_show.Enabled = false;
        }

        private void dialog_paradigm_Load(object sender, EventArgs e)
        {
            this.timer_control_show.Enabled = true;
            // The example rows are added while the form is still transparent.
            this.LoadExample();
        }

        /// <summary>
        /// 载入样例
        /// </summary>
        private void LoadExample()
        {
            // Every Example node must have Name, DPKind, Path and Author children, because
            // InnerText is read from each without a null check. Rows are numbered from 1, span the
            // form width and sit 80 px apart: pointY starts at -20 and gains 72 before each row
            // and 8 after, giving y = 52, 132, 212.
            XmlDocument examples = Consts.ThemeExample;
            XmlNodeList examleslist = examples.SelectNodes("//Example");
            int pointX = 0;
            int pointY = -20;
            for (int i = 0; i < examleslist.Count; i++)
            {
                pointY += 72;
                string label_name = examleslist[i].SelectSingleNode("Name").InnerText;
                string label_kind = examleslist[i].SelectSingleNode("DPKind").InnerText;
                string label_path = examleslist[i].SelectSingleNode("Path").InnerText;
                string label_author = examleslist[i].SelectSingleNode("Author").InnerText;

                uc_theme_history_item item = new uc_theme_history_item(i + 1, label_name, label_path, label_author, label_kind);
                item.Name = "example_" + Convert.ToString(i + 1);
                item.Width = this.Width;
                item.Location = new Point(pointX, pointY);
                // The handler expects the sender to be a Label whose parent is the row item.
                item.MouseEvent += new MouseEventHandler(item_MouseUp);
                this.Controls.Add(item);
                pointY = pointY + 8;
            }
        }


        void item_MouseUp(object sender, MouseEventArgs e)
        {
            string ThemeTempPath = string.Empty;
            uc_theme_history_item item = (uc_theme_history_item)((Label)sender).Parent;
            //将范例复制到范例缓存目录
            if (!Directory.Exists(Consts.ExamplesTempPath))
            {
                Directory.CreateDirectory(Consts.ExamplesTempPath);
            }
            // Because the seed is fixed, every run produces the same sequence of folder names, so
            // the loop steps past names taken by earlier clicks until it finds one that does not
            // exist.
            Random random = new Random(100);
            string destDir = Consts.ExamplesTempPath + "\\" + random.Next().ToString();
            while (Directory.Exists(destDir))
            {
                destDir = Consts.ExamplesTempPath + "\\" + random.Next().ToString();
            }
            Directory.CreateDirectory(destDir);
            FileHelper.CopyFiles(item.StorePath, destDir);
            ThemeTempPath = destDir;

            // The copy is accepted only if its manifest exists and the first uses-feature name
            // contains "galtetia".
            if (!File.Exists(ThemeTempPath + "\\AndroidManifest.xml"))
            {
                dialog_show_message d = new dialog_show_message("主题包不存在", true);
                d.ShowDialog();
                return;
            }

            XmlDocument xml = new XmlDocument();
            xml.Load(ThemeTempPath + "\\AndroidManifest.xml");
            XmlNode node = xml.SelectSingleNode("//manifest/uses-feature");
            if (node == null || node.Attributes["android:name"] == null || node.Attributes["android:name"].Value.IndexOf("galtetia") < 0)
            {
                dialog_show_message d = new dialog_show_message("主题包不是乐蛙的主题", true);
                d.ShowDialog();
                return;
            }


            // The history is searched by StorePath. A match gets its LastEditDate replaced by the
            // current time as CDATA. Otherwise, if five or more ThemeItem nodes exist, the first
            // in document order is removed before the new item is appended, so a history of five
            // stays at five.
            XmlDocument doc = FileHelper.ReadThemeHistory();
            // newItem is built even when it is never appended, because its StorePath, ThemeType
            // and CreateDate fill Consts.current_theme below.
            XmlElement newItem = CommFun.MakeNewItem(doc, ThemeTempPath, item.ThemeType);//新建的这个节点
            XmlNodeList list = doc.SelectNodes("//ThemeItem");
            bool isExists = false;//本次编辑的主题之前是否创建过                
            string _editdate = string.Empty;
            foreach (XmlNode n in list)
            {
                if (n.SelectSingleNode("StorePath").InnerText == ThemeTempPath)
                {
                    isExists = true;
                    n.SelectSingleNode("LastEditDate").InnerXml = "";
                    n.SelectSingleNode("LastEditDate").AppendChild(doc.CreateCDataSection(System.DateTime.Now.ToString()));
                    _editdate = n.SelectSingleNode("LastEditDate").InnerText;
                }
            }
            if (!isExists)
            {
                if (list.Count >= 5)//历史记录超过5条，需要将最久的一条记录删除
                {
                    list[0].ParentNode.RemoveChild(list[0]);
                }
                XmlElement root = doc.DocumentElement;
                root.AppendChild(newItem);
            }
            FileHelper.WriteThemeHistory(doc.InnerXml);
            if (!Consts.current_theme.IsEditingTheme)//如果当前软件不存在正在编辑的主题
            {
                Consts.current_theme.ThemeEditType = ThemeType.Edit;
                // If an existing history entry matched, its refreshed edit time is used instead of
                // the new item's CreateDate.
                Consts.current_theme.CreateDate = (_editdate == string.Empty) ? newItem.SelectSingleNode("CreateDate").InnerText : _editdate;
                Consts.current_theme.STORE_PATH = newItem.SelectSingleNode("StorePath").InnerText;
                Consts.current_theme.ThemeType = newItem.SelectSingleNode("ThemeType").InnerText;
                // This requires the dialog's owner to be owned by an frm_main, or the cast fails.
                frm_main m = (frm_main)Owner.Owner;
                m.IntoEditTheme();
                this.Close();
                return;
            }
            else//如果有正在编辑中的主题，需要重新启动并载入当前主题
            {
                // Picking the theme already being edited only shows a message. Any other choice
                // writes its path to the load file, starts a new instance of the main executable
                // and closes this dialog.
                if (ThemeTempPath == Consts.current_theme.STORE_PATH)
                {
                    dialog_show_message d = new dialog_show_message("您选择的主题正在编辑中", true);
                    d.ShowDialog();
                    return;
                }
                //将这个路径传入一个所要编辑的文件中
                FileHelper.WriteFile(ThemeTempPath, Consts.GaltetiaThemeLoad);
                //重新启动主程序
                System.Diagnostics.Process.Start(Consts.MainModulePath + Consts.MainAssemblyName);
                this.Close();

                return;
            }

        }
    }
}
