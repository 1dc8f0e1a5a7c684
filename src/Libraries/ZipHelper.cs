/*
 * Wraps FastZip, passing each path through FileHelper.LocalPath. Each method logs any exception
 * and returns false instead of throwing. The empty filter string selects all files.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;

namespace Dallera.Product.GalteTiaTheme.Libraries
{
    /// <summary>
    /// Packs a folder into a zip file and back. Entry names are relative to the folder.
    /// </summary>
    public class ZipHelper
    {
        public static bool UnZip(string zipFile, string folder)
        {
            try
            {
                new FastZip().ExtractZip(FileHelper.LocalPath(zipFile), FileHelper.LocalPath(folder), string.Empty);
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog("解压" + zipFile + ex.ToString());
                return false;
            }
        }

        public static bool ZipFile(string folder, string zipFile)
        {
            try
            {
                // CreateZip takes the zip path first, the reverse of this method's parameters, and
                // true makes it recurse into subfolders.
                new FastZip().CreateZip(FileHelper.LocalPath(zipFile), FileHelper.LocalPath(folder), true, string.Empty);
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog("压缩" + folder + ex.ToString());
                return false;
            }
        }
    }
}
