using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using QuotaService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyBaiduYun.Tests
{
    /// <summary>
    /// A working directory laid out as start.sh lays the program's folder: the netdisk client
    /// stand-in at both engine paths, the tutorial window and the file server; the quota service
    /// stand-in runs in-process on a free loopback port that Configs.BASE_URL points at.
    /// </summary>
    sealed class Workspace : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A fresh folder per instance, so tests never share files.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mybaiduyun-" + Guid.NewGuid().ToString("N"));
        public readonly QuotaServer Service;
        /// <summary>
        /// Initialised before the constructor changes the directory, so Dispose can restore it.
        /// </summary>
        readonly string oldDir = Directory.GetCurrentDirectory();

        public Workspace(int engine = 0)
        {
            // The same executable is copied to both engine paths.
            Lay("BaiduPCS-Go.exe", "BaiduPCS-Go-v3.5.1-windows-x64/BaiduPCS-Go.exe");
            Lay("BaiduPCS-Go.exe", "BaiduPCS-Go-v3.4.4-windows-x64/BaiduPCS-Go.exe.batch2");
            Lay("BaiduNetRunTime.exe", "BaiduNetRunTime.exe");
            Lay("HttpFileServer.exe", "httpServer/HttpFileServer.exe");
            Directory.SetCurrentDirectory(Dir);
            // Port 0 lets the OS pick a free loopback port, which is released for the service to
            // bind.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Service = new QuotaServer(port, Path.Combine(Dir, "bdpcs", "cloud"), Path.Combine(Bin, "data"));
            Service.Start();
            Configs.BASE_URL = "http://127.0.0.1:" + port + "/";
            // These statics outlive a test, so every workspace resets them.
            DownloadEngine.SetCurEngine(DownloadEngine.engineList[engine]);
            Program.UserName = "alice";
            Program.PassWord = "123456";
            Program.Vip = 2;
        }

        void Lay(string file, string path)
        {
            string target = Path.Combine(Dir, path);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(Path.Combine(Bin, file), target);
            // chmod 755 marks the copy executable; waiting keeps a later start from running before
            // the mode is set.
            Process.Start("chmod", "755 " + target).WaitForExit();
        }

        /// <summary>Runs a netdisk client stand-in command, as CMDUtil passes it.</summary>
        public string Client(string command)
        {
            // The client takes one Base64 argument: "C bdpcs" plus the command, UTF-8 encoded.
            return CMDUtil.ExecuteCommand(DownloadEngine.GetCurEngine().Path, BaseProject.StringUtil.Base64Encode("C bdpcs" + command));
        }

        public frmMain OpenMain()
        {
            frmMain form = new frmMain();
            form.Show();
            // DoEvents lets Load and queued messages run before the test reads controls.
            Application.DoEvents();
            return form;
        }

        public void Dispose()
        {
            // Copied to a list, since closing a form removes it from OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            // Forms close before the service stops, and the directory is left before Dir is
            // deleted.
            Service.Stop();
            Directory.SetCurrentDirectory(oldDir);
            Directory.Delete(Dir, true);
        }

        public static T Get<T>(object owner, string field)
        {
            // Reads a private instance field; an unknown name makes GetField return null and this
            // throw.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            // PerformClick does nothing unless the button can be selected, so its form must be
            // shown and the button enabled.
            Get<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// Runs action and returns the text of the first message box it shows, which a timer closes
        /// (null if none was shown).
        /// </summary>
        public static string MessageOf(Action action)
        {
            string text = null;
            // A Windows Forms timer ticks on this thread's message loop, which a message box keeps
            // running while action is blocked inside it.
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Found by type name, with its text read from a private field.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        text = Get<string>(form, "msgbox_text");
                        // Stopped before closing, so only the first box is captured.
                        timer.Stop();
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed even when action throws, so no timer lingers into later tests.
                timer.Dispose();
            }
            return text;
        }
    }
}
