/*
 * Runs external packaging tools as hidden child processes and returns what they print: java with
 * apktool.jar to decode a package, aapt.exe to build one, and java with signapk.jar to sign it.
 * JavaCmd is the shared runner. It builds its settings through GetProcessStartInfo, reads the
 * output, logs it and returns it. Its Exited handler sets UnpackState, which Packs polls after
 * each tool. ReadDevices and InstallTheme pass adb arguments to AdbCommand. They clear its
 * IsExecFinish before each Exec and poll until it turns true.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Resources;
using System.Threading;


namespace Dallera.Product.GalteTiaTheme.Libraries
{
    public class JavaCommand
    {
        /// <summary>
        /// 执行状态
        /// </summary>
        public bool UnpackState = false;
        /// <summary>
        /// Each JavaCmd call replaces this, so the Exited handler does not know which process ended
        /// and only raises the flag.
        /// </summary>
        private Process p;
        /// <summary>
        /// Java命令行
        /// </summary>
        public string JavaCmd(string filename,string cmd)
        {
            string r;
            TextReader reader;
            string line;
            try
            {
                StringBuilder sb = new StringBuilder();
                p = new Process();

                p.StartInfo = GetProcessStartInfo(filename, cmd);
                // Without this, Exited never fires and the wait loops in Packs would not end.
                p.EnableRaisingEvents = true;
                // The handler is attached before Start so that even a process that exits at once
                // raises it.
                p.Exited += new EventHandler(p_Exited);

                p.Start();
                p.StandardInput.AutoFlush = true;
                // Standard error is drained alongside, so a tool that writes much of it does not
                // block before standard output ends.
                System.Threading.Tasks.Task<string> errors = p.StandardError.ReadToEndAsync();
                reader = p.StandardOutput;
                // Standard error is used only when standard output ends without a single line, so
                // the returned text is one stream or the other, never both.
                line = reader.ReadLine();
                if (line == null)
                {
                    // Reading Result blocks until the tool closes its error stream.
                    reader = new StringReader(errors.Result);
                    line = reader.ReadLine();
                }
                while (line != null)
                {
                    sb.AppendLine(line);
                    line = reader.ReadLine();
                }
                if (sb.ToString().Length > 0)
                    Log.WriteLog(Environment.NewLine + "JavaCommand:" + cmd + Environment.NewLine+ "result:" + sb.ToString());

                r = sb.ToString();

            }
            catch (Exception ex)
            {
                // Any failure, such as the executable not being found at Start, is rethrown as a
                // plain Exception whose message is the whole original text, stack trace included.
                throw new Exception(ex.ToString());
            }
            return r;
        }

        private void p_Exited(object sender, EventArgs e)
        {
            UnpackState = true;
        }

        private ProcessStartInfo GetProcessStartInfo(string fileName, string Args)
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = fileName;
            psi.Arguments = Args;
            psi.CreateNoWindow = true;
            // Redirecting the standard streams requires UseShellExecute to be false.
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            // Relative names in the commands, such as apktool.jar, signapk.jar, the testkey files
            // and framework-res.apk, resolve against this folder.
            psi.WorkingDirectory = Consts.MainModulePath + @"\ApkTool";
            return psi;
        }


        #region 解包
        /// <summary>
        /// 解包
        /// </summary>
        /// <param name="packPath">主题包可以是压缩包。</param>
        /// <param name="unpackpath">解压路径。</param>
        public bool UnPacks(string packPath, string unpackpath)
        {
            // For packPath a.apk and unpackpath out this gives -jar apktool.jar d "a.apk" -o
            // "out", with quotes so paths may contain spaces.
            string cmd = " -jar apktool.jar d \"" + packPath + "\" -o \"" + unpackpath + "\"";
            bool b = true;
            try
            {
                // The tool's output is discarded, so only an exception makes the result false.
                JavaCmd("Java.exe", cmd);
            }
            catch {
                b = false;
            }
            return b;
        }
        #endregion
        #region 打包
        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="packPath">打包路径/名称</param>
        public string Packs(string PackPath)
        {
            StringBuilder Runinfo = new StringBuilder();
            try
            {
                //打包
                string cmd = " package -f -M \"%1\\AndroidManifest.xml\" -I framework-res.apk -F \"%1.tmp\" -S \"%1\\res\" -x 10 -A \"%1\\assets\"";
                // For example, PackPath C:\t\x gives manifest C:\t\x\AndroidManifest.xml and
                // output C:\t\x.tmp, which is signed into C:\t\x.lwt.
                cmd = cmd.Replace("%1", PackPath);//替换打包的文件名称
                Runinfo.Append(JavaCmd(Consts.ApkToolPath + @"\aapt.exe", cmd));
                //等待执行完成。
                while (!UnpackState)
                {
                    Thread.Sleep(200);
                }
                // Clearing the flag here lets the next wait see the signing process end rather
                // than the aapt one.
                UnpackState = false;
                if (!Runinfo.ToString().Contains("error:"))
                {
                    //签名
                    cmd = " -Xmx512m -jar signapk.jar testkey.x509.pem testkey.pk8 \"%1.tmp\" \"%1.lwt\"";
                    cmd = cmd.Replace("%1", PackPath);//替换打包的文件名称
                    Runinfo.Append(JavaCmd("Java.exe", cmd));
                    //等待执行完成。
                    while (!UnpackState)
                    {
                        Thread.Sleep(200);
                    }
                }
                // Runs whether or not signing took place.
                File.Delete(PackPath + ".tmp");
            }
            catch (Exception ex)
            {
                Log.WriteLog("打包" + ex.ToString());
                // The caller takes any "error:" in the result for a failed package.
                Runinfo.Append("error:" + ex.Message);
            }
            return Runinfo.ToString();
        }
        #endregion
        #region adb
        /// <summary>
        /// One instance serves both adb methods, which reset its IsExecFinish before each Exec and
        /// then poll it.
        /// </summary>
        private AdbCommand adbcmd = new AdbCommand();
        /// <summary>
        /// 读取连接的设备。
        /// </summary>
        /// <returns>返回已连接的设备编号，返回该方法之前进行环境变量配置。</returns>
        public string ReadDevices()
        {
            string strdp = string.Empty;
            string strReturn = string.Empty;
            adbcmd.IsExecFinish = false;
            strReturn = adbcmd.Exec("devices");
            while(!adbcmd.IsExecFinish){
                Thread.Sleep(1000);
            }
            // For output "List of devices attached", "ABC\tdevice", "DEF\tdevice", the header and
            // empty entries are skipped and the serials are joined with no separator, giving
            // ABCDEF.
            string[] strresult = strReturn.Replace(Environment.NewLine, "&").Split('&');
            foreach (string str in strresult)
            {
                if (str.IndexOf("attached") <= -1 && !str.Equals(string.Empty))
                    strdp = strdp + str.Split('\t')[0];
            }
            return strdp;
        }

        public string InstallTheme(string  themepath)
        {
        string strReturn = string.Empty;
        adbcmd.IsExecFinish = false;
           // Quotes are stripped so the path cannot close the quoted argument early, and a null
           // path becomes an empty quoted argument.
           strReturn= adbcmd.Exec("install \"" + (themepath ?? string.Empty).Replace("\"", string.Empty) + "\"");
        while(!adbcmd.IsExecFinish){
            Thread.Sleep(1000);
        }
            return strReturn;
        }
        #endregion

        #region 杀死进程
        /// <summary>
        /// kill进程
        /// </summary>
        /// <param name="processname">进程名称</param>
        private void KillProcess(string processname)
        {
            try
            {
                // The name is matched without the .exe extension.
                Process[] processes = Process.GetProcessesByName(processname);
                if (processes.Length > 0)
                {
                    foreach (Process process in processes)
                    {
                        // A failing Kill jumps to the catch, so any remaining processes are left
                        // running.
                        process.Kill();
                    }
                }
            }
            catch
            {
                //碰到错误不进行处理
                ;
            }
        }
        #endregion

    }
}
