/*
 * Edits the current theme's name and author in two string resource files, and its version code in
 * the manifest, all under the theme's store path. On Load each file is parsed and its values fill
 * the text boxes. On save each file is parsed again from disk, the box values are written in, and
 * the file is saved back, so content outside these entries is kept. ReadString and WriteString
 * find a string resource by its name attribute. Paint draws each field's caption 8 px below the
 * top of its box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme.Controls
{
    /// <summary>
    /// Theme info editor: theme_name and author in the Chinese and English strings.xml, and
    /// android:versionCode in AndroidManifest.xml. Values are written back only on save.
    /// </summary>
    public partial class uc_baseinfo_config : UserControl
    {
        /// <summary>
        /// Each path starts with a backslash and is appended directly to STORE_PATH. For example, a
        /// store path of C:\t gives C:\t\res\values\strings.xml for the English file.
        /// </summary>
        private string str_zh_xml = "\\res\\values-zh-rCN\\strings.xml";
        private string str_eng_xml = "\\res\\values\\strings.xml";
        private string str_manifest = "\\AndroidManifest.xml";
        /// <summary>
        /// versionCode is read and written as an attribute in this namespace URI, not by its
        /// android: prefix.
        /// </summary>
        private string android_ns = "http://schemas.android.com/apk/res/android";

        public uc_baseinfo_config()
        {
            InitializeComponent();
            uc_btn_save.NormalImage = (Image)Consts.rmManager.GetObject("bt_newopen_normal");
            uc_btn_save.HoverImage = (Image)Consts.rmManager.GetObject("bt_newopen_hovered");
            uc_btn_save.PressImage = (Image)Consts.rmManager.GetObject("bt_newopen_pressed");
            uc_btn_save.ButtonClick += new EventHandler(uc_btn_save_Click);
        }

        private void uc_baseinfo_config_Load(object sender, EventArgs e)
        {
            string store_path = Consts.current_theme.STORE_PATH;
            XmlDocument xml_zh = LoadXml(store_path + str_zh_xml);
            XmlDocument xml_en = LoadXml(store_path + str_eng_xml);
            // A name missing from either file leaves its box empty, because ReadString returns an
            // empty string.
            txt_name_zh.ChangedText = ReadString(xml_zh, "theme_name");
            txt_author_zh.ChangedText = ReadString(xml_zh, "author");
            txt_name_en.ChangedText = ReadString(xml_en, "theme_name");
            txt_author_en.ChangedText = ReadString(xml_en, "author");
            // GetAttribute returns an empty string when the root element has no versionCode.
            txt_version.ChangedText = LoadXml(store_path + str_manifest).DocumentElement.GetAttribute("versionCode", android_ns);
        }

        private void uc_btn_save_Click(object sender, EventArgs e)
        {
            string store_path = Consts.current_theme.STORE_PATH;
            // The files are saved one after another, so if a later load or save throws, the
            // earlier files stay written.
            XmlDocument xml_zh = LoadXml(store_path + str_zh_xml);
            WriteString(xml_zh, "theme_name", txt_name_zh.ChangedText);
            WriteString(xml_zh, "author", txt_author_zh.ChangedText);
            xml_zh.Save(store_path + str_zh_xml);

            XmlDocument xml_en = LoadXml(store_path + str_eng_xml);
            WriteString(xml_en, "theme_name", txt_name_en.ChangedText);
            WriteString(xml_en, "author", txt_author_en.ChangedText);
            xml_en.Save(store_path + str_eng_xml);

            XmlDocument manifest = LoadXml(store_path + str_manifest);
            // An unpacked theme's manifest may have no versionCode; it is added then.
            manifest.DocumentElement.SetAttribute("versionCode", android_ns, txt_version.ChangedText);
            manifest.Save(store_path + str_manifest);
        }

        private XmlDocument LoadXml(string path)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(path);
            return xmldoc;
        }

        private string ReadString(XmlDocument xmldoc, string name)
        {
            // Matches a string element of that name under any resources element. With duplicates,
            // only the first match is read.
            XmlNode node = xmldoc.SelectSingleNode("//resources/string[@name='" + name + "']");
            return node == null ? string.Empty : node.InnerText;
        }

        private void WriteString(XmlDocument xmldoc, string name, string value)
        {
            // Uses the same lookup as ReadString. A missing name is appended as the last child of
            // the root element before its text is set.
            XmlNode node = xmldoc.SelectSingleNode("//resources/string[@name='" + name + "']");
            if (node == null)
            {
                node = xmldoc.CreateElement("string");
                XmlAttribute attr = xmldoc.CreateAttribute("name");
                attr.Value = name;
                node.Attributes.Append(attr);
                xmldoc.DocumentElement.AppendChild(node);
            }
            node.InnerText = value;
        }

        private void uc_baseinfo_config_Paint(object sender, PaintEventArgs e)
        {
            Font font = new Font(Consts.FontFamilyName, 10);
            Brush brush = new SolidBrush(Color.Black);
            e.Graphics.DrawString("中文主题名称", font, brush, 40, 48);
            e.Graphics.DrawString("中文作者", font, brush, 40, 98);
            e.Graphics.DrawString("英文主题名称", font, brush, 40, 148);
            e.Graphics.DrawString("英文作者", font, brush, 40, 198);
            e.Graphics.DrawString("版本号", font, brush, 40, 248);
        }
    }
}
