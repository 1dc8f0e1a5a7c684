using System;
using System.IO;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme.Libraries
{
    internal class Log
    {
        public static void WriteLog(string message)
        {
            // Any failure to write is swallowed, so logging never throws.
            try
            {
                if (!Directory.Exists(Consts.LogFilePath))
                {
                    Directory.CreateDirectory(Consts.LogFilePath);
                }
                var streamWriter = File.AppendText(Consts.LogFileName);
                // The hh format is a 12-hour clock with no AM/PM marker, so 3 PM is written as 03.
                streamWriter.WriteLine(DateTime.Now.ToString("yy-MM-dd hh:mm:ss") + "  ##########  " + message);
                streamWriter.Flush();
                streamWriter.Close();
            }
            catch
            {
            }
        }
    }
}
