/*
 * Runs adb.exe from the ApkTool tools folder with given arguments in a hidden window and returns
 * what it prints as text. The constructor builds one ProcessStartInfo that every Exec call reuses,
 * changing only Arguments, and each call stores its new process in a shared field. Exec blocks
 * until output ends, and IsExecFinish is set from the Exited event. StartAdbServer launches
 * "start-server" unless an adb process is already running. StopAdbServer sends "kill-server"
 * through Exec, and both report exceptions as false.
 */
using System;
using System.Diagnostics;
using System.Text;
using Dallera.Product.GalteTiaTheme.Libraries;

namespace Dallera.Product.GalteTiaTheme.Libraries
{
    public class AdbCommand
    {
        /// <summary>
        /// The executable path comes from Consts.ApkToolPath, while the working directory set below
        /// comes from Consts.MainModulePath.
        /// </summary>
        private string AdbFile = Consts.ApkToolPath + "\\adb.exe";
        private ProcessStartInfo processinfo;
        private Process process;
        /// <summary>
        /// Only process_Exited sets this, and Exec does not clear it before starting a new process.
        /// </summary>
        public bool IsExecFinish;

        public AdbCommand()
        {
            this.processinfo = this.GetProcessStartInfo();
        }

        private ProcessStartInfo GetProcessStartInfo()
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = this.AdbFile;
            processStartInfo.CreateNoWindow = true;
            // Stream redirection in .NET requires UseShellExecute to be false.
            processStartInfo.UseShellExecute = false;
            processStartInfo.RedirectStandardInput = true;
            processStartInfo.RedirectStandardOutput = true;
            processStartInfo.RedirectStandardError = true;
            processStartInfo.WorkingDirectory = Consts.MainModulePath + "\\ApkTool";
            return processStartInfo;
        }

        /// <summary>
        /// Each collected line ends with Environment.NewLine, so the adb output "List of devices
        /// attached" returns that text plus one newline; an empty string means neither stream
        /// printed anything.
        /// </summary>
        public string Exec(string args)
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                this.process = new Process();
                this.processinfo.Arguments = args;
                this.process.StartInfo = this.processinfo;
                // Without this, the Exited handler attached next would never be raised.
                this.process.EnableRaisingEvents = true;
                this.process.Exited += new EventHandler(this.process_Exited);
                this.process.Start();
                this.process.StandardInput.AutoFlush = true;
                // Standard error is drained alongside, so adb does not block on it.
                var standardError = this.process.StandardError.ReadToEndAsync();
                System.IO.TextReader standardOutput = this.process.StandardOutput;
                // Output comes from one stream only: standard error is used only when standard
                // output yields no line at all.
                string text = standardOutput.ReadLine();
                if (text == null)
                {
                    // Result waits until the error stream has been read to its end, which happens
                    // once adb closes it.
                    standardOutput = new System.IO.StringReader(standardError.Result);
                    text = standardOutput.ReadLine();
                }
                while (text != null)
                {
                    stringBuilder.AppendLine(text);
                    text = standardOutput.ReadLine();
                }
            }
            catch (Exception ex)
            {
                // Failures, such as adb that cannot start, are logged and reach the caller, which
                // would otherwise wait for an exit that never comes.
                Log.WriteLog(ex.ToString());
                throw;
            }
            return stringBuilder.ToString();
        }

        private void process_Exited(object sender, EventArgs e)
        {
            this.IsExecFinish = true;
        }

        public bool StartAdbServer()
        {
            try
            {
                // Any process named adb counts, including one started elsewhere, so true does not
                // mean this call started the server.
                Process[] processesByName = Process.GetProcessesByName("adb");
                if (processesByName.Length > 0)
                {
                    return true;
                }
                var startInfo = new ProcessStartInfo(this.AdbFile)
                {
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Normal,
                    UseShellExecute = false,
                    Arguments = "start-server"
                };
                // The launched process is not waited on, so true only means Start returned without
                // an exception.
                Process.Start(startInfo);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool StopAdbServer()
        {
            try
            {
                // Exceptions that Exec logs and rethrows become a false result here.
                this.Exec("kill-server");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
