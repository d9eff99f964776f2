using System;
using System.Windows.Forms;
using static MyBaiduYun.PathMagage;

namespace MyBaiduYun
{
    static class Program
    {
        public static string UserName = "";
        public static string PassWord = "";
        public static int Vip = 0;
        public static String SelectedChannel = "";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The main form opens only if both the start screen and the login return OK; otherwise
            // Main returns and the program exits.
            frmStart startup = new frmStart();
            if (startup.ShowDialog() == DialogResult.OK) {
                frmLogin login = new frmLogin();
                if (login.ShowDialog() == DialogResult.OK)
                {
                    Application.Run(new frmMain());
                }
            }
        }
    }
}
