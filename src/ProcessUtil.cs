using System;
using System.Diagnostics;

namespace MyBaiduYun
{
    class ProcessUtil
    {
        public static void closeProcess(Process p)
        {
            try {
                if (p != null)
                {
                    // Asks the main window to close and then kills the process anyway. Errors,
                    // such as the process having already exited, are swallowed.
                    p.CloseMainWindow();
                    p.Kill();
                }
            } catch (Exception err) { }
        }

    }
}
