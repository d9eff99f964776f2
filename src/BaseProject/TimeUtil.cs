using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace BaseProject
{
    public class TimeUtil
    {
        /// <summary>
        /// 等待指定的毫秒数，期间继续处理窗口消息，界面保持响应。
        /// </summary>
        public static void Delay(int milliSecond)
        {
            // Messages are pumped every 10 ms, so other handlers, clicks included, can run before
            // this returns.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliSecond)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
