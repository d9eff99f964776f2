using System.Diagnostics;

namespace MyBaiduYun
{
    class HttpServer
    {
        static bool httpServerExeIsRuning = false;
        public static string httpServerExe_Path = PathMagage.noInstallNeedPathInfo.httpServerExe_Path;
        public static bool getIfRuning()
        {
            return httpServerExeIsRuning;
        }
        /// <summary>
        /// Blocks the calling thread until the process ends or HtpServer_stop clears the flag, so
        /// call it off the UI thread. Empty port or folder returns without starting anything.
        /// </summary>
        public static void HtpServer_start(string port, string dirPath)
        {
            if (string.IsNullOrEmpty(port) || string.IsNullOrEmpty(dirPath) ) { return; }
            try
            {
                //产生一个Process组件实例
                using (Process p = new Process())
                {
                    p.StartInfo.FileName = httpServerExe_Path;

                    #region httpServer执行日志
                    // The port comes first and the folder second, joined by agsDiv, so the server
                    // program must read them in that order.
                    p.StartInfo.Arguments = port + PathMagage.noInstallNeedPathInfo.agsDiv + dirPath; //第一个参数是端口 ，第二个是文件夹
                    p.StartInfo.UseShellExecute = false;  //是否使用操作系统shell启动
                    p.StartInfo.RedirectStandardInput = true;//接受来自调用程序的输入信息
                    p.StartInfo.RedirectStandardOutput = true;//由调用程序获取输出信息
                    p.StartInfo.RedirectStandardError = true;//重定向标准错误输出
                    p.StartInfo.StandardOutputEncoding = System.Text.Encoding.UTF8;
                    p.StartInfo.CreateNoWindow = true;//不显示程序窗口
                    p.Start();
                    // Its log is read and dropped, so a full pipe cannot stop the server.
                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();
                    httpServerExeIsRuning = true;
                    // Polls the flag about once a second, so a stop request takes up to a second
                    // to kill the process; a process that ends by itself ends the loop.
                    while (!p.HasExited)
                    {
                        if (!httpServerExeIsRuning)
                        {
                            p.Kill();
                            break;
                        }
                        BaseProject.TimeUtil.Delay(1000);
                    }
                    p.WaitForExit();
                    p.Close();
                    #endregion
                }

            }
            catch (System.Exception) { throw; }
            finally
            {
                // Runs on every exit path, including when Start throws, so getIfRuning reports
                // false afterwards.
                httpServerExeIsRuning = false;
            }


        }

        /// <summary>
        /// Only clears the flag; the polling loop in HtpServer_start does the actual kill.
        /// </summary>
        public static void HtpServer_stop()
        {
            httpServerExeIsRuning = false;
        }


    }
}
