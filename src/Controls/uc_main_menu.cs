/*
 * Builds a start page of four image buttons, each in its own side-by-side panel, and sends each
 * click to a modal step. The new, template and example buttons each wrap a fresh dialog in an
 * OpLayer tied to the hosting form and show it modally. The open button shows the history dialog
 * when the theme history already lists a ThemeItem. Otherwise it lets the user pick a folder,
 * checks that the folder holds an Android manifest marked as a matching theme, records it in the
 * history, fills Consts.current_theme and switches the main form to editing. A SizeChanged handler
 * keeps the four panels centered as one row.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    public partial class uc_main_menu : UserControl
    {
        public uc_main_menu()
        {
            // InitializeComponent sets every button image to null, so the resource images must be
            // assigned after it; the keys give the normal, hovered and pressed look for each
            // button.
            InitializeComponent();
            uc_create.ButtonImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_new_normal");
            uc_create.ButtonPressImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_new_pressed");
            uc_create.ButtonHoverImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_new_hovered");
            uc_create.ButtonClick += new EventHandler(btn_new_MouseUp);


            uc_open.ButtonImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_open_normal");
            uc_open.ButtonHoverImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_open_hovered");
            uc_open.ButtonPressImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_open_pressed");
            uc_open.ButtonClick += new EventHandler(btn_open_MouseUp);


            uc_model.ButtonImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_design_template_normal");
            uc_model.ButtonHoverImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_design_template_hovered");
            uc_model.ButtonPressImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_design_template_preseed");
            uc_model.ButtonClick += new EventHandler(uc_model_Click);



            uc_example.ButtonImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_theme_paradigm_normal");
            uc_example.ButtonHoverImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_theme_paradigm_hovered");
            uc_example.ButtonPressImage = (Image)Dallera.Product.GalteTiaTheme.Libraries.Consts.rmManager.GetObject("ic_theme_paradigm_pressed");
            uc_example.ButtonClick += new EventHandler(uc_example_Click);

        }

        /// <summary>
        /// Each click builds a new dialog and a new OpLayer, so nothing from an earlier showing is
        /// reused.
        /// </summary>
        private void uc_example_Click(object sender, EventArgs e)
        {
            Libraries.OpLayer opLayer = new Dallera.Product.GalteTiaTheme.Libraries.OpLayer(this.FindForm(), new dialog_paradigm());
            opLayer.ShowDialog();
        }

        private void uc_model_Click(object sender, EventArgs e)
        {
            Libraries.OpLayer opLayer = new Dallera.Product.GalteTiaTheme.Libraries.OpLayer(this.FindForm(), new dialog_template());
            opLayer.ShowDialog();
        }

        //图片按钮新建事件
        private void btn_new_MouseUp(object sender, EventArgs e)
        {
            Libraries.OpLayer opLayer = new Dallera.Product.GalteTiaTheme.Libraries.OpLayer(this.FindForm(), new dialog_new());
            opLayer.ShowDialog();
        }

        //图片按钮打开事件
        private void btn_open_MouseUp(object sender, EventArgs e)
        {
            // Stays false unless the history lists at least one ThemeItem, and it alone decides
            // whether the folder picker runs.
            bool bHaveProj = false;
            //读取主题历史记录
            XmlDocument themeHitoryDoc = Libraries.FileHelper.ReadThemeHistory();
            if (themeHitoryDoc != null)
            {
                XmlNodeList newNodeList = themeHitoryDoc.SelectNodes("//ThemeItem");
                // A history with no ThemeItem entries falls through to the folder picker, the same
                // as when ReadThemeHistory returns null.
                if (newNodeList.Count > 0)
                {
                    bHaveProj = true;
                    Libraries.OpLayer opLayer = new Dallera.Product.GalteTiaTheme.Libraries.OpLayer(this.FindForm(), new dialog_open());
                    opLayer.ShowDialog();
                }
            }

            if (!bHaveProj)
            {
                FolderBrowserDialog openFile = new FolderBrowserDialog();
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    string themePath = openFile.SelectedPath;
                    // The path is joined with a backslash, so a Windows folder path is expected; a
                    // folder without this file is rejected with a message and nothing is written
                    // to the history.
                    if (!File.Exists(themePath + "\\" + "AndroidManifest.xml"))
                    {
                        dialog_show_message formShowMessage = new dialog_show_message("主题包不存在", true);
                        formShowMessage.ShowDialog();
                        return;
                    }
                    XmlDocument manifest = new XmlDocument();
                    manifest.Load(themePath + "\\" + "AndroidManifest.xml");
                    XmlNode featureNode = manifest.SelectSingleNode("//manifest/uses-feature");
                    // Only the first uses-feature under manifest is checked. Its android:name must
                    // contain "galtetia", matched case-sensitively.
                    if (featureNode == null || featureNode.Attributes["android:name"] == null
                        || featureNode.Attributes["android:name"].Value.IndexOf("galtetia") < 0)
                    {
                        dialog_show_message formShowMessage = new dialog_show_message("主题包不是乐蛙的主题", true);
                        formShowMessage.ShowDialog();
                        return;
                    }
                    // The result is stored in the new history entry and later read back into
                    // current_theme.ThemeType.
                    string themeType = Libraries.CommFun.ThemeTypeOf(themePath);

                    // The entry is created from the history document itself and appended under its
                    // root. The whole document is then written back before the current theme is
                    // set, so the history is saved even if the later switch to editing fails.
                    XmlElement newElement = Libraries.CommFun.MakeNewItem(themeHitoryDoc, themePath, themeType);
                    XmlElement root = themeHitoryDoc.DocumentElement;
                    root.AppendChild(newElement);
                    Libraries.FileHelper.WriteThemeHistory(themeHitoryDoc.InnerXml);

                    // These three values are read back from the new entry's CreateDate, StorePath
                    // and ThemeType child elements, so MakeNewItem must produce all three.
                    Consts.current_theme.CreateDate = newElement.SelectSingleNode("CreateDate").InnerText;  //主题创建时间
                    Consts.current_theme.STORE_PATH = newElement.SelectSingleNode("StorePath").InnerText;  //保存路径                    
                    Consts.current_theme.ThemeType = newElement.SelectSingleNode("ThemeType").InnerText;   //XHDPI
                    Consts.current_theme.ThemeEditType = ThemeType.Edit;
                    Consts.current_theme.IsEditingTheme = true;

                    //跳转到主题编辑页面
                    frm_main mainForm = (frm_main)this.FindForm();
                    // The host form must be a frm_main, or the cast throws InvalidCastException.
                    // Every current_theme field, including ThemeEditType Edit and IsEditingTheme
                    // true, is set before IntoEditTheme is called.
                    mainForm.IntoEditTheme();
                    return;

                }
            }
        }

        private void uc_main_menu_SizeChanged(object sender, EventArgs e)
        {
            // Centers the row of four equal-width panels. With the designer's 252-pixel panels and
            // a 1208-pixel control, left = (1208 - 1008) / 2 = 100, which puts the panels at x =
            // 100, 352, 604 and 856. A control narrower than 1008 gives a negative left, so the
            // row overflows equally on both sides.
            int left = (this.Width - panel1.Width * 4) / 2;
            int width = panel1.Width;
            // When the panel width is zero or negative, the centering offset is dropped and the
            // panels are placed starting from x = 0.
            if (width <= 0)
            {
                panel1.Location = new Point(0, 0);
                panel2.Location = new Point(width, 0);
                panel3.Location = new Point(width * 2, 0);
                panel4.Location = new Point(width * 3, 0);
            }
            else
            {
                panel1.Location = new Point(left, 0);
                panel2.Location = new Point(width + left, 0);
                panel3.Location = new Point(width * 2 + left, 0);
                panel4.Location = new Point(width * 3 + left, 0);
            }
        }
    }
}
