using System;
using System.IO;
using System.Security.AccessControl;
using System.Xml;

namespace Dallera.Product.GalteTiaTheme.Libraries
{
	/// <summary>
	/// This class offers several useful methods to handle files and folders on disk.
	/// </summary>
	public class FileHelper
	{
		#region public static void WriteThemeHistory(string message)
		/// <summary>
		/// Save ThemeHistory to disk
		/// </summary>
		/// <param name="message"></param>
		public static void WriteThemeHistory(string message)
		{
			// Any failure here, such as a bad path or denied access, is swallowed, so the caller
			// gets no sign that nothing was written.
			try
			{
				// The folder is everything before the last backslash. With no backslash,
				// LastIndexOf gives -1, Substring throws, and the catch skips the write.
				string directory = Consts.GalteTiaThemeHistory.Substring(0, Consts.GalteTiaThemeHistory.LastIndexOf('\\'));

				//check and create folder path
				if (!Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}

				// FileMode.Create truncates an existing file, so the history is replaced rather
				// than appended.
				StreamWriter writer = new StreamWriter(new FileStream(Consts.GalteTiaThemeHistory, FileMode.Create));
				writer.Write(message);
				writer.Flush();
				writer.Close();
			}
			catch
			{
			}
		}
		#endregion

		#region public static void WriteFile(string message, string filename) 
		/// <summary>
		/// Save string to disk
		/// </summary>
		/// <param name="message"></param>
		/// <param name="filename"></param>
		public static void WriteFile(string message, string filename)
		{
			// A failure, such as a bad path or denied access, reaches the caller. The folder is
			// everything before the last separator of either kind.
			string directory = filename.Substring(0, filename.LastIndexOfAny(new char[] { '\\', '/' }));

			//check and create folder path
			if (!Directory.Exists(directory))
			{
				Directory.CreateDirectory(directory);
			}

			StreamWriter writer = new StreamWriter(new FileStream(filename, FileMode.Create));
			writer.Write(message);
			writer.Flush();
			writer.Close();
		}
		#endregion

		#region public static string ReadFile(string filename) 
		/// <summary>
		/// Read string from disk
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public static string ReadFile(string filename)
		{
			String xml = string.Empty;
			try
			{
				// The folder is created even though this method only reads. The Open below then
				// fails for a new folder and the result stays empty. A FileInfo's full name may use
				// either separator.
				string directory = filename.Substring(0, filename.LastIndexOfAny(new char[] { '\\', '/' }));

				//check and create folder path
				if (!Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}

				StreamReader reader = new StreamReader(new FileStream(filename, FileMode.Open));
				reader.BaseStream.Seek(0, SeekOrigin.Begin);
				// The whole text, its empty lines and line breaks included.
				xml = reader.ReadToEnd();

				// close the stream
				reader.Close();
				reader.Dispose();
			}
			catch
			{
			}

			// An empty string is returned both for a missing file and for any read error.
			return xml;
		}
		#endregion

		#region public static XmlDocument ReadThemeHistory() 
		/// <summary>
		/// Read ThemeHistory to XmlDocument
		/// </summary>
		/// <returns></returns>
		public static XmlDocument ReadThemeHistory()
		{
			// Returns an empty history when there is no history file, so that callers can append
			// to it. A malformed file makes Load throw to the caller.
			XmlDocument xmlHistory = new XmlDocument();
			if (File.Exists(Consts.GalteTiaThemeHistory))
			{
				xmlHistory.Load(Consts.GalteTiaThemeHistory);
				return xmlHistory;
			}
			xmlHistory.LoadXml("<ThemeHistory></ThemeHistory>");
			return xmlHistory;
		}
		#endregion

		#region public static bool CopyFiles(string sorceDirPath, string destDirPath)
		/// <summary>
		/// Recursively Copy FilesFrom Directory to Directory
		/// </summary>
		/// <param name="sorceDirPath"></param>
		/// <param name="destDirPath"></param>
		/// <returns></returns>
		public static bool CopyFiles(string sorceDirPath, string destDirPath)
		{
			// The subfolders' FullName comes normalised, so the source path is normalised the same
			// way before it is cut off them.
			sorceDirPath = new DirectoryInfo(sorceDirPath).FullName;
			DirectoryInfo sorceDir = new DirectoryInfo(sorceDirPath);

			FileInfo[] files = sorceDir.GetFiles();
			DirectoryInfo[] dirs = sorceDir.GetDirectories();

			if (files.Length > 0)
			{
				foreach (FileInfo file in files)
				{
					// Files come straight from sorceDir, so the suffix is normally empty. For
					// example, C:\a copied to D:\b puts C:\a\x.png at D:\b\x.png.
					string dest = destDirPath + file.DirectoryName.Substring(sorceDirPath.Length);

					if (!Directory.Exists(dest))
					{
						Directory.CreateDirectory(dest);
					}

					// Existing files at the destination are overwritten.
					File.Copy(file.FullName, dest + "\\" + file.Name, true);
				}
			}

			if (dirs.Length > 0)
			{
				foreach (DirectoryInfo dir in dirs)
				{
					// Replace leaves the relative part with its leading backslash. For example,
					// C:\a\img becomes D:\b\img, and the recursion advances both roots together.
					string dest = destDirPath + dir.FullName.Replace(sorceDirPath, "");

					//check and create folder path
					if (!Directory.Exists(dest))
					{
						Directory.CreateDirectory(dest);
					}

					//copy files
					CopyFiles(dir.FullName, dest);
				}
			}

			// Any failure surfaces as an exception, so the result is always true when it returns.
			return true;
		}
		#endregion

		#region public static string LocalPath(string path)
		/// <summary>
		/// The path with this system's directory separator, for code that opens files itself
		/// (image codecs, the zip library) where backslash paths are not mapped.
		/// </summary>
		public static string LocalPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}
		#endregion

		#region public static bool AddDirectorySecurity()
		/// <summary>
		/// Add Security to FileSystem
		/// </summary>
		/// <param name="DirName"></param>
		/// <param name="Account"></param>
		/// <param name="UserRights"></param>
		/// <returns></returns>
		public static bool AddDirectorySecurity(string DirName, string Account, string UserRights)
		{
			// Letters combine case-sensitively, so "RW" gives Read | Write. Other letters are
			// ignored, and an empty string adds no rights.
			FileSystemRights Rights = 0;
			if (UserRights.IndexOf("R") >= 0)
			{
				Rights = Rights | System.Security.AccessControl.FileSystemRights.Read;
			}
			if (UserRights.IndexOf("C") >= 0)
			{
				Rights = Rights | System.Security.AccessControl.FileSystemRights.ChangePermissions;
			}
			if (UserRights.IndexOf("F") >= 0)
			{
				Rights = Rights | System.Security.AccessControl.FileSystemRights.FullControl;
			}
			if (UserRights.IndexOf("W") >= 0)
			{
				Rights = Rights | System.Security.AccessControl.FileSystemRights.Write;
			}

			bool bModified = false;
			// Create a new DirectoryInfo object.
			DirectoryInfo dInfo = new DirectoryInfo(DirName);

			// Get a DirectorySecurity object that represents the
			// current security settings.
			DirectorySecurity dSecurity = dInfo.GetAccessControl();

			// Add the FileSystemAccessRule to the security settings. 
			// These flags with PropagationFlags.None apply the rule to the folder, its subfolders
			// and its files.
			InheritanceFlags InheritFlag = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
			FileSystemAccessRule AccRule = new FileSystemAccessRule(Account, Rights, InheritFlag, PropagationFlags.None, AccessControlType.Allow);
			// Add merges with an existing allow rule for the account. bModified reports whether
			// the list changed, and SetAccessControl writes it either way.
			dSecurity.ModifyAccessRule(AccessControlModification.Add, AccRule, out bModified);

			// Set the new access settings.
			dInfo.SetAccessControl(dSecurity);
			return bModified;
		}
		#endregion
	}
}
