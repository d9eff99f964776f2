using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

namespace MyBaiduYun
{
    /// <summary>
    /// Static helpers that run the external client, either capturing its output or following a
    /// visible window by polling its log file.
    /// </summary>
    class CMDUtil
    {

        /// <summary>
        /// Shared across calls with no locking; runProcess's polling loop reads it, and
        /// ExecuteStopForBaiduPCS clears it to make that loop kill the client. ExecuteCommand gives
        /// it back its earlier value, so a captured command run meanwhile does not stop the loop.
        /// </summary>
        static bool baiduPcsExeIsRuning = false;
        /**
         * 执行cmd命令：
         * @param exePath cmd命令exe路径
         * @param argStr cmd命令参数
         * @return 返回命令交互的打印字符串
         */
        public static string ExecuteCommand(string exePath, string argStr)
        {
            string str = "";
            bool wasRuning = baiduPcsExeIsRuning;
            try
            {
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = exePath;
                    process.StartInfo.Arguments = argStr;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardInput = true;    // 重定向输入
                    process.StartInfo.RedirectStandardOutput = true;   // 重定向标准输出
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.StandardOutputEncoding = Encoding.UTF8;
                    process.StartInfo.CreateNoWindow = true;            // 不创建新窗口
                    process.Start();
                    baiduPcsExeIsRuning = true;
                    // Stderr is read alongside stdout, so a child that fills the stderr pipe
                    // first cannot block both sides.
                    var error = process.StandardError.ReadToEndAsync();
                    str = process.StandardOutput.ReadToEnd();
                    error.Wait();
                    // Both streams have reached end of file here, so the process has closed its
                    // output; the wait only covers the moment before it is marked as exited.
                    if (process != null && !process.HasExited)
                    {
                        process.WaitForExit();
                        process.Close();
                    }
                }
                return str;
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
            finally
            {
                // Runs on success and on failure; a download that was being followed goes on.
                baiduPcsExeIsRuning = wasRuning;
            }
        }


        /// <summary>
        /// 通过共享方式读取文件，防止文件被其他进程占用
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string shareReadFromFile(String path)
        {
            // FileShare.ReadWrite lets this open a log the client still holds open for writing.
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var streamReader = new StreamReader(fs, Encoding.UTF8))
                {
                    StringBuilder context = new StringBuilder();
                    while (!streamReader.EndOfStream)
                    {
                        // AppendLine changes every line ending to Environment.NewLine and adds one
                        // after the last line.
                        context.AppendLine(streamReader.ReadLine());
                    }
                    return context.ToString();
                }
            }
        }

        /// <summary>
        /// Loops on the calling thread, taking a log snapshot every 3 seconds until the log reports
        /// completion, the client exits, or a stop is requested.
        /// </summary>
        private static void runProcess(String exePath, String argStr, TextBox logTextBox, Button allProgressButton)
        {
            string cmdlogPath = GlobalConfig.DataDir + @"\bdpcs\baidu.log";
            String lastLog;
            using (Process cmdProcess = new Process())
            {
                try
                {
                    cmdProcess.StartInfo.FileName = exePath;
                    cmdProcess.StartInfo.Arguments = argStr;
                    // With shell execute there is no redirection, so progress is known only
                    // through the log file the client writes.
                    cmdProcess.StartInfo.UseShellExecute = true;
                    cmdProcess.StartInfo.RedirectStandardInput = false;
                    cmdProcess.StartInfo.RedirectStandardOutput = false;
                    cmdProcess.StartInfo.RedirectStandardError = false;
                    cmdProcess.Start();
                    baiduPcsExeIsRuning = true;
                    while (true)
                    {
                        // A stop request kills the client only while it is still running; if it
                        // already exited, the HasExited check below ends the loop.
                        if (!baiduPcsExeIsRuning)
                        {
                            if (cmdProcess != null && !cmdProcess.HasExited)
                            {
                                cmdProcess.Kill();
                                break;
                            }
                        }
                        lastLog = shareReadFromFile(cmdlogPath);
                        lastLog = lastLog.Trim();
                        // The progress display rewrites the same line with bare carriage returns;
                        // turning them into newlines keeps each update visible in the text box.
                        lastLog = lastLog.Replace("\r", Environment.NewLine);
                        logTextBox.Text = lastLog;
                        logTextBox.SelectionStart = logTextBox.Text.Length;
                        
                        logTextBox.ScrollToCaret();
                        // Progress is parsed from the whole log each pass; the button shows e.g.
                        // "3 / 10" for current count over queued count.
                        int addList = BaseProject.StringUtil.FetchAddListNum(lastLog);
                        int cur = BaseProject.StringUtil.FetchCurrentNum(lastLog);
                        allProgressButton.Text = cur.ToString() + " / " + addList.ToString();
                        // This completion text is matched literally, so a change in the client's
                        // wording leaves the loop running until the process exits.
                        if (lastLog.Contains("文件下载完毕"))
                            {
                                baiduPcsExeIsRuning = false;
                                break;
                            }
                        if (cmdProcess != null && cmdProcess.HasExited)
                        {
                            break;
                        }
                        BaseProject.TimeUtil.Delay(3000);

                    }
                 
                    if (cmdProcess != null && !cmdProcess.HasExited)
                    {
                        // Reached after the completion text is seen, so this blocks until the
                        // client ends by itself.
                        cmdProcess.WaitForExit();

                        cmdProcess.Close();
                    }
                }
                finally {
                    if (cmdProcess != null)
                    {
                        cmdProcess.Dispose();
                    }
                   
                }
                
            }

        }
        /// <summary>
        /// 执行外部命令，没有返回结果
        /// </summary>
        /// <param name="exePath"></param>
        /// <param name="argStr"></param>
        /// <param name="logTextBox"></param>
        /// <param name="allProgressButton"></param>
        public static void ExecuteCommandWithShell(String exePath, String argStr, TextBox logTextBox, Button allProgressButton)
        {

            if (logTextBox == null)
            {
                return;
            }
            // The log is emptied before starting, so the completion text from an earlier run
            // cannot end this loop at once.
            System.IO.File.WriteAllText(GlobalConfig.DataDir + @"\bdpcs\baidu.log", "");
            try
            {

                runProcess(exePath, argStr, logTextBox, allProgressButton);

            }
            catch (Exception ex)
            {
                logTextBox.Text = ex.Message;
            }
            finally
            {
                // The button goes back to its idle label however the run ends, unless logTextBox
                // was null and the method returned before this.
                allProgressButton.Text = "下载";
            }
        }


        public static void ExecuteStopForBaiduPCS()
        {
            baiduPcsExeIsRuning = false;
        }

        /*文件相关*/
        /**
         * bdpcs ls
         */
        public static string BaiduPCS_LS(String lsPath)
        {
            String exePath = DownloadEngine.GetCurEngine().Path;
            // Each command is one string beginning "C bdpcs" and passed Base64-encoded as the
            // whole argument line; here the path is appended directly with no separator.
            String argStr = BaseProject.StringUtil.Base64Encode("C bdpcs" + lsPath + "\r\n");
            return ExecuteCommand(exePath, argStr);
        }

        /**
         * 百度配置
         */
        public static string BaiduPCS_Config()
        {
            String exePath = DownloadEngine.GetCurEngine().Path;
            String argStr = BaseProject.StringUtil.Base64Encode("C bdpcs" + "getconfig" + "\r\n");
            return ExecuteCommand(exePath, argStr);
        }

        /**
         * 下载遗漏文件
         */
        public static void BaiduPCS_D(String serverPath, TextBox logTextBox, Button allProgressButton)
        {
            String exePath = DownloadEngine.GetCurEngine().Path;
            // Unlike the other commands, this one has no trailing CRLF and no space between "d"
            // and the path.
            String argStr = BaseProject.StringUtil.Base64Encode("C bdpcs" + "d" + serverPath);
            ExecuteCommandWithShell(exePath, argStr, logTextBox, allProgressButton);
        }


        /*
         * 删除文件或目录
         */

        public static void BaiduPCS_RM(String rmPath)
        {
            String exePath = DownloadEngine.GetCurEngine().Path;
            String argStr = BaseProject.StringUtil.Base64Encode("C bdpcs" + "rm" + rmPath);
            ExecuteCommand(exePath, argStr);
        }

        /*
         * 创建目录
         */

        public static void BaiduPCS_MKDIR(String path)
        {
            String exePath = DownloadEngine.GetCurEngine().Path;
            // mkdir and setsavedir put a space before their argument; rm and d do not.
            String argStr = BaseProject.StringUtil.Base64Encode("C bdpcs" + "mkdir " + path);
            ExecuteCommand(exePath, argStr);
        }



        public static string BaiduPCS_GetSaveDir()
        {
            String exePath = DownloadEngine.GetCurEngine().Path;
            String argStr = BaseProject.StringUtil.Base64Encode("C bdpcs" + "getsavedir" + "\r\n");
            return ExecuteCommand(exePath, argStr);
        }
        /**
         * 获取剩余流量
         */
        public static string BaiduPCS_GetCurDateLeftQuota()
        {

            String exePath = DownloadEngine.GetCurEngine().Path;
            String argStr = BaseProject.StringUtil.Base64Encode("C bdpcs" + "getCurDateLeftQuota" + "\r\n");
            return ExecuteCommand(exePath, argStr);

        }
        /**
         * 设置文件夹
         */
        public static void BaiduPCS_SetSaveDir(String saveDir)
        {
            String exePath = DownloadEngine.GetCurEngine().Path;
            String argStr = BaseProject.StringUtil.Base64Encode("C bdpcs" + "setsavedir " + saveDir);
            ExecuteCommand(exePath, argStr);
        }

        public static void BaiduPCS_SetBackupChannelConfig()
        {
            String exePath = DownloadEngine.GetCurEngine().Path;
            String argStr = BaseProject.StringUtil.Base64Encode("C bdpcs" + "setBackupChannelConfig" + "\r\n");
            ExecuteCommand(exePath, argStr);
        }

        /**
         * 账户登出
         */
        public static string BaiduPCS_logout()
        {
            String exePath = DownloadEngine.GetCurEngine().Path;
            String argStr = BaseProject.StringUtil.Base64Encode("C bdpcs" + "logout" + "\r\n");
            return ExecuteCommand(exePath, argStr);
        }

        /**
         * 执行编码过的CMD命令
         */
        public static void BaiduPCS_EXE_EncodeCMD(String encodeCMD)
        {
            // The argument must already be encoded; it goes to the client unchanged.
            String exePath = DownloadEngine.GetCurEngine().Path;
            ExecuteCommand(exePath, encodeCMD);
        }
    }
}
