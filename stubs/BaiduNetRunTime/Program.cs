// Stand-in for BaiduNetRunTime.exe, the tutorial program that 自动化教程 starts from the working
// directory: a plain window that stays open until it is closed or its process is ended.
using System;
using System.Windows.Forms;

namespace BaiduNetRunTime
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form() { Text = "自动化教程", Width = 400, Height = 200 };
            form.Controls.Add(new Label() { Text = "自动化教程（替身窗口）", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            Application.Run(form);
        }
    }
}
