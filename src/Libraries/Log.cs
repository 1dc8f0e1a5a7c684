/*
 * Appends one timestamped line per message to Consts.LogFileName and creates the
 * Consts.LogFilePath folder first if it is missing. Any exception while writing is swallowed, so a
 * logging failure never reaches the caller.
 */
using System;
using System.IO;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme.Libraries
{
    internal class Log
    {
        public static void WriteLog(string message)
        {
            try
            {
                if (!Directory.Exists(Consts.LogFilePath))
                {
                    Directory.CreateDirectory(Consts.LogFilePath);
                }
                // AppendText creates the file if it is missing and otherwise writes at its end.
                var streamWriter = File.AppendText(Consts.LogFileName);
                // The HH format is a 24-hour clock, so 3 PM is written as 15.
                streamWriter.WriteLine(DateTime.Now.ToString("yy-MM-dd HH:mm:ss") + "  ##########  " + message);
                streamWriter.Flush();
                streamWriter.Close();
            }
            catch
            {
            }
        }
    }
}
