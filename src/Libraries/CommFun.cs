/*
 * Builds a phone theme's metadata and its two launcher preview images. The static helpers pick the
 * theme's resolution from its res folder names, turn a theme folder into a ThemeItem XML element,
 * read link settings from app_config.xml, open links and test for digit-only strings.
 * DrawPreviewPic draws a home screen (wallpaper plus two icon rows) and a second screen of icons
 * listed in icons_list.xml. Each screen is drawn to a 480x800 bitmap through DrawControl and saved
 * as a thumbnail and a large preview, sized by the current theme's type. Consts.current_theme and
 * the Consts paths must be set before any drawing call, and icons.zip is extracted first when the
 * icon files are missing.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Dallera.Product.GalteTiaTheme.Controls;
using System.Drawing;
using System.IO;
using System.Diagnostics;
namespace Dallera.Product.GalteTiaTheme.Libraries
{
    /// <summary>
    /// The static members keep no state; the drawing members are instance methods because they
    /// share the imgHelper field.
    /// </summary>
    public class CommFun
    {
        /// <summary>
        /// The theme's resolution: XHDPI when any folder under its res has a name containing
        /// "xhdpi" (so "xxhdpi" counts too), otherwise HDPI. GetDirectories throws if res is absent.
        /// </summary>
        public static string ThemeTypeOf(string themePath)
        {
            foreach (DirectoryInfo dir in new DirectoryInfo(themePath + "\\res").GetDirectories())
            {
                if (dir.Name.Contains("xhdpi"))
                {
                    return "XHDPI";
                }
            }
            return "HDPI";
        }
        /// <summary>
        /// The returned element belongs to xmldoc but is not inserted into it, so the caller must
        /// append it. Both dates are DateTime.Now in the current culture's default format, so a new
        /// item starts with equal create and edit dates. The theme name comes from
        /// res\values-zh-rCN\strings.xml, and Load throws if that file is missing.
        /// </summary>
        public static XmlElement MakeNewItem(XmlDocument xmldoc, string store_path,string themetype)
        {
            DateTime dNow = System.DateTime.Now;
            string strCreateDate = dNow.ToString();
            string strLastEditDate = System.DateTime.Now.ToString();
            XmlElement xeNew = xmldoc.CreateElement("ThemeItem");
            XmlElement xeCreateDate = xmldoc.CreateElement("CreateDate");
            xeCreateDate.AppendChild(xmldoc.CreateCDataSection(strCreateDate));
            XmlElement xePath = xmldoc.CreateElement("StorePath");
            xePath.AppendChild(xmldoc.CreateCDataSection(store_path));
            XmlElement xeEditDate = xmldoc.CreateElement("LastEditDate");
            xeEditDate.AppendChild(xmldoc.CreateCDataSection(strLastEditDate));
            XmlElement xeThemeType = xmldoc.CreateElement("ThemeType");
            xeThemeType.AppendChild(xmldoc.CreateCDataSection(themetype));
            XmlElement xeName = xmldoc.CreateElement("ThemeName");
            string strStringsPath = store_path + "\\res\\values-zh-rCN\\strings.xml";
            XmlDocument xmlStrings = new XmlDocument();
            xmlStrings.Load(strStringsPath);
            // Every string element must carry a name attribute, or reading Value throws. If no
            // theme_name entry exists, ThemeName stays an empty element.
            XmlNodeList xnlist = xmlStrings.SelectNodes("//resources/string");
            foreach (XmlNode xnode in xnlist)
            {
                if (xnode.Attributes["name"].Value == "theme_name")
                {
                    xeName.AppendChild(xmldoc.CreateCDataSection(xnode.InnerText));
                    break;
                }
            }
            // Children go in as StorePath, CreateDate, LastEditDate, ThemeType, ThemeName, an
            // order that differs from the order they were created in.
            xeNew.AppendChild(xePath);
            xeNew.AppendChild(xeCreateDate);
            xeNew.AppendChild(xeEditDate);
            xeNew.AppendChild(xeThemeType);
            xeNew.AppendChild(xeName);
            return xeNew;

        }
        /// <summary>
        /// Reloads app_config.xml on every call. If BBSLink is absent, SelectSingleNode gives null
        /// and reading InnerText throws.
        /// </summary>
        public static string GetBBSLink()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(Consts.MainModulePath + "\\Settings\\app_config.xml");
            XmlNode xnode = xmldoc.SelectSingleNode("//BBSLink");
            return xnode.InnerText;
        }
        /// <summary>
        /// Same pattern as GetBBSLink for the WeiBoLink element, with the same failure when it is
        /// absent.
        /// </summary>
        public static string GetWeiBoLink()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(Consts.MainModulePath + "\\Settings\\app_config.xml");
            XmlNode xnode = xmldoc.SelectSingleNode("//WeiBoLink");
            return xnode.InnerText;
        }
        public static void StartHttpLink(string httplink)
        {
            // On .NET Framework, Process.Start with a URL opens it in the default handler. Mono
            // opens a URL only when the desktop's opener, xdg-open, is started by name.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + httplink + "\"");
            else
                Process.Start(httplink);
        }
        /// <summary>
        /// iCount becomes -1 at the first character that is not numeric, so the result is true only
        /// for a non-empty, all-numeric string. "12" ends at 2 and gives true, "1a" gives false,
        /// and "" stays at 0 and gives false. char.IsNumber also accepts Unicode numerals beyond
        /// 0-9.
        /// </summary>
        public static bool isNumber(string s)
        {
            int iCount = 0;
            foreach (char c in s.ToCharArray())
            {
                if (char.IsNumber(c))
                {
                    iCount++;
                }
                else
                {
                    iCount = -1;
                    break;
                }
            }
            if (iCount > 0)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// One helper is shared by all the drawing methods of an instance.
        /// </summary>
        private ImageHelper imgHelper = new ImageHelper();
        /// <summary>
        /// ReadImageFile is given Image_path plus a bare file name, so Consts.Icon_Path has to end
        /// with a path separator.
        /// </summary>
        private string Image_path
        {
            get
            {
                return Consts.Icon_Path;
            }
        }
        //绘制预览图
        public void DrawPreviewPic()
        {
            // The themechooser icon serves as a marker. When it is missing, the icons are taken to
            // be still zipped and are extracted before any icon is read.
            if (!File.Exists(Consts.Icon_Path + "com_galtetia_themechooser.png"))
            {
                UnZipIcons();
            }
            PictureBox pbdraw = new PictureBox();
            pbdraw.Width = 480;
            pbdraw.Height = 800;
            // The wallpaper set here stays as the background of both screens. It is disposed only
            // at the very end, after the second capture.
            pbdraw.BackgroundImage =
                imgHelper.DrawPreviewImage(
                            imgHelper.ReadImageFile(Consts.WallPaper_Path + "wallpaper.jpg"),
                            new Size(pbdraw.Width,
                                    pbdraw.Height));
            // The icon rows sit at fixed fractions of the height: with 800, IconY = 538.78, which
            // rounds to 539, and IconY2 = 711.84, which rounds to 712. The icons of the upper row
            // then sit at X 370, 250, 130 and 15.
            int IconY = Convert.ToInt32(pbdraw.Height * 0.67346936f);
            int IconY2 = Convert.ToInt32(pbdraw.Height * 0.8897959f);

            //绘制底下的四个图标
            pbdraw.Controls.Add(GetNewIconItemWithText("com_galtetia_store.png", "应用超市"
                                        , new Point(370, IconY)
                                        , new Size(84, 84)
                                        , new Size(84, 120)));
            pbdraw.Controls.Add(GetNewIconItemWithText("com_galtetia_themechooser.png", "百变主题"
                                        , new Point(250, IconY)
                                        , new Size(84, 84)
                                        , new Size(84, 120)));
            pbdraw.Controls.Add(GetNewIconItemWithText("com_android_galleryx.png", "图库"
                                        , new Point(130, IconY)
                                        , new Size(84, 84)
                                        , new Size(84, 120)));

            pbdraw.Controls.Add(GetNewIconItemWithText("com_android_camera.png", "相机"
                                        , new Point(15, IconY)
                                        , new Size(84, 84)
                                        , new Size(84, 120)));

            //绘制最下面的图标
            pbdraw.Controls.Add(GetNewIconItemNoText("com_galtetia_pim_contacts_activities_messageactivity.png"
                                                , new Point(390, IconY2)
                                                , new Size(80, 80)));
            pbdraw.Controls.Add(GetNewIconItemNoText("com_android_browser.png"
                                                , new Point(296, IconY2)
                                                , new Size(80, 80)));
            pbdraw.Controls.Add(GetNewIconItemNoText("com_galtetia_launcher_show_drawer.png"
                                                , new Point(200, IconY2)
                                                , new Size(80, 80)));
            pbdraw.Controls.Add(GetNewIconItemNoText("com_galtetia_pim_contacts_activities_contactsentryactivity.png"
                                                , new Point(100, IconY2)
                                                , new Size(80, 80)));
            pbdraw.Controls.Add(GetNewIconItemNoText("com_galtetia_pim_contacts_activities_dialtactsactivity.png"
                                                , new Point(8, IconY2)
                                                , new Size(80, 80)));
            //刷新Picturebox
            pbdraw.Refresh();
            //生成bitmap
            using (Bitmap bm = new Bitmap(pbdraw.Width, pbdraw.Height))
            {
                // DrawControl paints the child icon controls too, which is what puts the icons
                // into the saved images.
                DrawControl(pbdraw, bm, new Rectangle(0, 0, pbdraw.Width, pbdraw.Height));
                // Only "HDPI" picks the small sizes, and every other type gets the larger ones.
                // Both pairs keep the 3:5 shape of the 480x800 source: 147x245 is 0.30625 of it,
                // 222x370 is 0.4625 of it, and 720x1200 is 1.5 times it.
                if (Consts.current_theme.ThemeType == "HDPI")
                {
                    //输出wallpaper预览图
                    using (Bitmap thumbnail = (Bitmap)imgHelper.DrawNewImage(bm
                                                    , new Size(147, 245), new Point(0, 0)
                                                    , new Size(bm.Width, bm.Height)))
                    {
                        // The thumbnail goes to the wallpaper folder, while the large image goes
                        // into the theme's assets\preview folder as preview_launcher_0.jpg.
                        thumbnail.Save(FileHelper.LocalPath(Consts.WallPaper_Path + "thumbnail.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    //生成大图
                    using (Bitmap bigImg = (Bitmap)imgHelper.DrawNewImage(bm
                                                    , new Size(480, 800), new Point(0, 0)
                                                    , new Size(bm.Width, bm.Height)))
                    {
                        bigImg.Save(FileHelper.LocalPath(Consts.current_theme.STORE_PATH + "\\assets\\preview\\preview_launcher_0.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }
                else
                {
                    //输出wallpaper预览图
                    using (Bitmap thumbnail = (Bitmap)imgHelper.DrawNewImage(bm
                                                            , new Size(222, 370), new Point(0, 0)
                                                            , new Size(bm.Width, bm.Height)))
                    {
                        thumbnail.Save(FileHelper.LocalPath(Consts.WallPaper_Path + "thumbnail.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    using (Bitmap bigImg = (Bitmap)imgHelper.DrawNewImage(bm
                                                            , new Size(720, 1200), new Point(0, 0)
                                                            , new Size(bm.Width, bm.Height)))
                    {
                        bigImg.Save(FileHelper.LocalPath(Consts.current_theme.STORE_PATH + "\\assets\\preview\\preview_launcher_0.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }

            }

            //第二张预览图
            XmlDocument xmldoc = new XmlDocument();
            // Each Icon element must have eng_name, zh_cn_name and pageindex attributes, or
            // reading Value throws.
            xmldoc.Load(Consts.MainModulePath + "\\Settings\\icons_list.xml");
            XmlNodeList xnlist = xmldoc.SelectNodes("//Icon");
            // The loop runs over a copy because disposing a control removes it from its parent's
            // Controls, and iterating the live collection would then skip entries.
            foreach (Control icon in new System.Collections.ArrayList(pbdraw.Controls))
            {
                icon.Dispose();
            }
            pbdraw.Controls.Clear();
            int ypos=60;
            int xpos=-92;
            int iCount=0;
            foreach(XmlNode xnode in xnlist)
            {
                // eng_name is used as an icon file name under Icon_Path and must contain a '.',
                // since the control name is cut at the last dot.
                string strName = xnode.Attributes["eng_name"].Value;
                string strChname = xnode.Attributes["zh_cn_name"].Value;
                string pageindex = xnode.Attributes["pageindex"].Value;
                if (pageindex == "2")
                {
                    // Only icons with pageindex "2" advance iCount. After every fourth one, ypos
                    // moves down 140 and xpos resets, so rows start at y 60, 200, 340 and so on.
                    if (iCount > 0 && (iCount%4)==0)
                    {
                        // Row spacing of 140 against a control height of 118 leaves a 22-pixel gap
                        // between rows.
                        ypos += 140;
                        xpos = -92;
                    }
                    if (xpos >= 480)
                    {
                        xpos = -92;
                    }
                    // Starting at -92 and adding 115 puts the four icons of a row at X 23, 138, 253
                    // and 368.
                    xpos += 115;
                    iCount++;
                    // Traced: the first pageindex "2" icon lands at (23, 60), the fourth at (368,
                    // 60) and the fifth at (23, 200).
                    pbdraw.Controls.Add(GetNewIconItemWithText(strName
                                            , strChname
                                            , new Point(xpos, ypos)
                                            , new Size(82, 82)
                                            , new Size(92, 118)));
                }

            }
            // The second screen reuses the same PictureBox and wallpaper, so its capture differs
            // from the first only in its icons.
            pbdraw.Refresh();
            using (Bitmap bm = new Bitmap(pbdraw.Width, pbdraw.Height))
            {
                DrawControl(pbdraw, bm, new Rectangle(0, 0, pbdraw.Width, pbdraw.Height));
                if (Consts.current_theme.ThemeType == "HDPI")
                {
                    using (Bitmap thumbnail = (Bitmap)imgHelper.DrawNewImage(bm
                                                    , new Size(147, 245), new Point(0, 0)
                                                    , new Size(bm.Width, bm.Height)))
                    {
                        // The files are named thumbnail_launcher.jpg and preview_launcher_1.jpg so
                        // that they don't overwrite the first screen's outputs.
                        thumbnail.Save(FileHelper.LocalPath(Consts.WallPaper_Path + "thumbnail_launcher.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    using (Bitmap bigImg = (Bitmap)imgHelper.DrawNewImage(bm
                                                    , new Size(480, 800), new Point(0, 0)
                                                    , new Size(bm.Width, bm.Height)))
                    {
                        bigImg.Save(FileHelper.LocalPath(Consts.current_theme.STORE_PATH + "\\assets\\preview\\preview_launcher_1.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }
                else
                {
                    using (Bitmap thumbnail = (Bitmap)imgHelper.DrawNewImage(bm
                                                            , new Size(222, 370), new Point(0, 0)
                                                            , new Size(bm.Width, bm.Height)))
                    {
                        thumbnail.Save(FileHelper.LocalPath(Consts.WallPaper_Path + "thumbnail_launcher.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    using (Bitmap bigImg = (Bitmap)imgHelper.DrawNewImage(bm
                                                            , new Size(720, 1200), new Point(0, 0)
                                                            , new Size(bm.Width, bm.Height)))
                    {
                        bigImg.Save(FileHelper.LocalPath(Consts.current_theme.STORE_PATH + "\\assets\\preview\\preview_launcher_1.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }
            }
            // The background image is disposed explicitly before the box, because disposing a
            // control does not dispose its BackgroundImage.
            pbdraw.BackgroundImage.Dispose();
            pbdraw.Dispose();
        }
        /// <summary>
        /// Paints the control and then its visible children, back to front, each at its place.
        /// Mono's DrawToBitmap paints the control alone, never its children.
        /// </summary>
        private void DrawControl(Control control, Bitmap bm, Rectangle bounds)
        {
            control.DrawToBitmap(bm, bounds);
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                if (child.Visible)
                {
                    // Child bounds are offset by the parent's bounds, so nested controls land at
                    // absolute positions on the bitmap. For example, a child at Left 370 and Top
                    // 539 of the 480x800 box is drawn into (370, 539, 84, 120). Walking from the
                    // last index back to 0 paints index 0, the front of the z-order, last.
                    DrawControl(child, bm, new Rectangle(bounds.X + child.Left, bounds.Y + child.Top, child.Width, child.Height));
                }
            }
        }
        /// <summary>
        /// The control is given the same size as the drawn icon, so the icon fills it with no text
        /// area.
        /// </summary>
        private uc_preview_icon GetNewIconItemNoText(string icoName, System.Drawing.Point Location, Size newSize)
        {
            //当前的icon
            Image icoImage = imgHelper.ReadImageFile(Image_path + icoName);
            // When ReadImageFile gives null, a built-in placeholder from the resource manager is
            // used instead, effect_120 for XHDPI and effect_90 otherwise, so a missing icon still
            // leaves a slot in the preview.
            if (icoImage == null)
            {
                if (Consts.current_theme.ThemeType == "XHDPI")
                {
                    icoImage = (Image)Consts.rmManager.GetObject("effect_120");
                }
                else
                {
                    icoImage = (Image)Consts.rmManager.GetObject("effect_90");
                }
            }
            //新生成一个icon item
            uc_preview_icon iconitem = new uc_preview_icon(imgHelper.DrawPreviewIcon(icoImage, newSize));

            //设置以及生成的item图标的大小
            iconitem.Width = newSize.Width;
            // icoName must contain a '.', or Substring is called with length -1 and throws. The
            // control name is the file name without its extension.
            iconitem.Height = newSize.Height;

            //保存文件名
            iconitem.Name = icoName.Substring(0, icoName.LastIndexOf('.'));
            //在canvas上的位置
            iconitem.Location = Location;
            return iconitem;
        }

        /// <summary>
        /// conSize sets the whole control. The text strip is as wide as the control and 22 pixels
        /// high, a whole line of its font: Mono's Label draws no line that it cannot show whole.
        /// </summary>
        private uc_preview_icon_text GetNewIconItemWithText(string icoName, string Text, Point Location, Size newIcoSize, Size conSize)
        {
            //当前的icon
            Image icoImage = imgHelper.ReadImageFile(Image_path + icoName);
            // Same placeholder fallback as GetNewIconItemNoText, chosen by the current theme's
            // type.
            if (icoImage == null)
            {
                if (Consts.current_theme.ThemeType == "XHDPI")
                {
                    icoImage = (Image)Consts.rmManager.GetObject("effect_120");
                }
                else
                {
                    icoImage = (Image)Consts.rmManager.GetObject("effect_90");
                }
            }
            //新生成一个icon item
            uc_preview_icon_text iconitem = new uc_preview_icon_text(
                                            imgHelper.DrawPreviewIcon(icoImage, newIcoSize)
                                            , Text, new Font("Droid Sans Fallback", 12), new Size(conSize.Width, 22));
            //设置以及生成的item图标的大小
            iconitem.Width = conSize.Width;
            // For example, the upper row of the first screen passes an 84x84 icon inside an 84x120
            // control, and the second screen passes 82x82 inside 92x118.
            iconitem.Height = conSize.Height;
            
            //保存文件名
            iconitem.Name = icoName.Substring(0, icoName.LastIndexOf('.'));
            //在canvas上的位置
            iconitem.Location = Location;
            return iconitem;
        }
        private void UnZipIcons()
        {
            // The archive sits at assets\icons.zip inside the theme folder, and its contents go to
            // a folder of the same name without the extension, assets\icons. A theme without the
            // archive is left as it is.
            string strZipFile = Consts.current_theme.STORE_PATH+"\\assets\\icons.zip";
            if (!File.Exists(strZipFile))
            {
                return;
            }
            bool isOk=ZipHelper.UnZip(strZipFile, strZipFile.Substring(0, strZipFile.LastIndexOf('.')));
            // The archive is deleted only when ZipHelper reports success, so a failed extraction
            // leaves it in place for the next attempt.
            if (isOk)
            {
                File.Delete(strZipFile);
            }
        }
    }

}
