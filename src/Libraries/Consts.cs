/*
 * Holds application-wide paths and settings. Path properties join the executable's directory or
 * the user's Documents folder with fixed subfolders, and setting properties read XML files in the
 * Settings folder. The skin path, font name, density descriptions and theme example are cached in
 * private static fields after their first successful read, while ListMenu and the path properties
 * are recomputed on every access. current_theme is shared mutable state that WallPaper_Path and
 * Icon_Path read, so it has to be set before they are used.
 */
namespace Dallera.Product.GalteTiaTheme.Libraries {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Resources;
	using System.Windows.Forms;
	using System.Xml;
	using Dallera.Product.GalteTiaTheme;
	using Dallera.Product.GalteTiaTheme.Controls;
	using Dallera.Product.GalteTiaTheme.Libraries;

	public static class Consts {
		public static CurrentTheme current_theme = new CurrentTheme();
		private static string _FontFamilyName = string.Empty;
		private static string _XHDPIDescirption = string.Empty;
		private static string _HDPIDescription = string.Empty;
		/// <summary>
		/// Starts with a directory separator so it can be appended straight to a directory path
		/// such as MainModulePath.
		/// </summary>
		public static string MainAssemblyName = Path.DirectorySeparatorChar + "GaltetiaThemeBuilder.exe";
		public static bool IsShowReplaceUIAgain = false;

		public static string PersonalFloderPath {
			get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
		}

		/// <summary>
		/// Path.GetDirectoryName returns the directory without a trailing separator, which is why
		/// the suffixes appended below begin with a backslash.
		/// </summary>
		public static string MainModulePath {
			get {
				return Path.GetDirectoryName(typeof(Consts).Assembly.Location);
			}
		}

		public static string LogFilePath {
			get { return PersonalFloderPath + @"\GalteTiaTheme\LOG\"; }
		}

		/// <summary>
		/// There is one log file per day: the log folder plus today's date formatted as yyyy-MM-dd
		/// and ".log".
		/// </summary>
		public static string LogFileName {
			get {
				return LogFilePath + DateTime.Today.ToString("yyyy-MM-dd") + ".log";
			}
		}

		public static string StanderThemeHDPIDir {
			get { return (MainModulePath + @"\StanderTheme\HDPI"); }
		}

		public static string StanderThemeXHDPIDir {
			get { return (MainModulePath + @"\StanderTheme\XHDPI"); }
		}

		public static string TtempatePath {
			get { return MainModulePath + @"\Template"; }
		}

		public static string ExamplePath {
			get { return MainModulePath + @"\Examples"; }
		}

		public static string ApkToolPath {
			get { return MainModulePath + "\\ApkTool\\"; }
		}

		public static string ExamplesTempPath {
			get { return PersonalFloderPath + @"\GalteTiaTheme\Examples"; }
		}

		public static string GaltetiaTempPath {
			get { return PersonalFloderPath + @"\GalteTiaTheme\Temp"; }
		}

		public static string GalteTiaThemeHistory {
			get { return PersonalFloderPath + @"\GalteTiaTheme\History\history.xml"; }
		}

		public static string GaltetiaThemeLoad {
			get { return PersonalFloderPath + @"\GalteTiaTheme\Load\loadpath.txt"; }
		}

		/// <summary>
		/// Each read loads menu_tree.xml again and creates new button instances, so two reads
		/// return distinct lists. A missing file or a missing child element throws.
		/// </summary>
		public static List<uc_tree_menu_item> ListMenu {
			get {
				List<uc_tree_menu_item> list = new List<uc_tree_menu_item>();
				XmlDocument xml = new XmlDocument();
				xml.Load(Consts.MainModulePath + @"\Settings\menu_tree.xml");
				if(xml != null) {
					XmlNodeList nodeList = xml.SelectNodes("//MenuItem");

					foreach(XmlNode node in nodeList) {
						string id = node.SelectSingleNode("ID").InnerText;
						string parentid = node.SelectSingleNode("ParentID").InnerText;
						string name = node.SelectSingleNode("Name").InnerText;
						string text = node.SelectSingleNode("Text").InnerText;
						// This is an exact, case-sensitive match: "TRUE" gives true, while "true"
						// or "True" gives false.
						bool visible = node.SelectSingleNode("Visible").InnerText == "TRUE";
						bool isexpend = node.SelectSingleNode("ExpendChild").InnerText == "TRUE";
						// Convert.ToInt32 throws on text that is not numeric.
						int isort = Convert.ToInt32(node.SelectSingleNode("Sort").InnerText);

						uc_tree_menu_item item = new uc_tree_menu_item(id, parentid, name, visible, isexpend, isort);
						item.Text = text;
						list.Add(item);
					}

				}
				return list;
			}
		}

		/// <summary>
		/// Only the exact string "XHDPI" selects the drawable-xhdpi folder; any other ThemeType,
		/// including null, falls back to drawable-hdpi.
		/// </summary>
		public static string WallPaper_Path {
			get {
				if(Consts.current_theme.ThemeType == "XHDPI")
					return Consts.current_theme.STORE_PATH + @"\res\drawable-xhdpi\";
				else
					return Consts.current_theme.STORE_PATH + @"\res\drawable-hdpi\";
			}
		}

		public static string Icon_Path {
			get {
				return Consts.current_theme.STORE_PATH + @"\assets\icons\";
			}
		}

		private static string skinpath;

		public static string SkinPath {
			get {
				// An empty result is not cached, so while skin_config.xml is missing, each later
				// read checks for the file again.
				if(!string.IsNullOrEmpty(skinpath)) return skinpath;
				XmlDocument xml = new XmlDocument();
				string path = MainModulePath + @"\Settings\skin_config.xml";
				if(File.Exists(path)) {
					xml.Load(path);
					// ResPath is appended directly to the module directory, so the joined path is
					// only well formed when ResPath begins with a separator.
					skinpath = MainModulePath + xml.SelectSingleNode("//ResPath").InnerText;
					return skinpath;
				}
				return string.Empty;
				}
		}

		public static string FontFamilyName {
			get {
				// The value is cached after the first read, but an empty FontFamilyName element is
				// reloaded from the file on every access.
				if(!string.IsNullOrEmpty(_FontFamilyName)) return _FontFamilyName;
				XmlDocument xml = new XmlDocument();

				xml.Load(MainModulePath + @"\Settings\skin_config.xml");
				_FontFamilyName = xml.SelectSingleNode("//FontFamilyName").InnerText;
				return _FontFamilyName;
			}
		}

		public static string XHDPIDescirption {
			get {
				if(!string.IsNullOrEmpty(_XHDPIDescirption)) return _XHDPIDescirption;

				XmlDocument xml = new XmlDocument();

				xml.Load(MainModulePath + @"\Settings\hdpi_config.xml");
				_XHDPIDescirption = xml.SelectSingleNode("//HDPIConfig/XHDPI").InnerText;
				return _XHDPIDescirption;
			}
		}

		public static string HDPIDescription {
			get {
				if(!string.IsNullOrEmpty(_HDPIDescription)) return _HDPIDescription;

				XmlDocument xml = new XmlDocument();

				xml.Load(MainModulePath + @"\Settings\hdpi_config.xml");
				_HDPIDescription = xml.SelectSingleNode("//HDPIConfig/HDPI").InnerText;
				return _HDPIDescription;
			}
		}

		/// <summary>
		/// The document is loaded once and the same XmlDocument instance is returned afterwards, so
		/// any changes a caller makes to it are seen by later readers.
		/// </summary>
		private static XmlDocument _themeExample;

		public static XmlDocument ThemeExample {
			get {
				if(_themeExample != null) return _themeExample;
				
				_themeExample = new XmlDocument();

				_themeExample.Load(MainModulePath + @"\Settings\theme_example.xml");
				return _themeExample;
			}
		}

		public static ResourceManager rmManager = Dallera.Product.GalteTiaTheme.Properties.Resources.ResourceManager;
		public static bool IsAutoMakePreview = false;
		public static bool IsUpdatePreview = false;
	}
}
