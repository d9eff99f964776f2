using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MyBaiduYun.Tests
{
    public class DownloadTests
    {
        static frmMain ParsedMain(Workspace workspace, string link)
        {
            frmMain main = workspace.OpenMain();
            Workspace.Get<TextBox>(main, "分享编辑框").Text = link;
            Workspace.Click(main, "parseButton");
            Assert.True(Workspace.Get<Button>(main, "极速下载按钮").Enabled);
            return main;
        }

        /// <summary>Clicks 开始下载 and returns every text the progress button showed meanwhile.</summary>
        static List<string> Download(frmMain main)
        {
            Button progress = Workspace.Get<Button>(main, "allProgressButton");
            List<string> shown = new List<string>();
            // Subscribe before clicking, so the texts shown while the click runs are captured.
            progress.TextChanged += (s, e) => shown.Add(progress.Text);
            // The callers assert right after this returns, so the click must return only once the
            // download has ended.
            Workspace.Click(main, "极速下载按钮");
            return shown;
        }

        [Fact]
        public void Download_FollowsTheLogAndRefreshesAndCommitsTheQuota()
        {
            using (Workspace workspace = new Workspace(0))
            {
                frmMain main = ParsedMain(workspace, "https://pan.baidu.com/s/1AbC-dEf?pwd=ab12");
                List<string> shown = Download(main);

                // The share holds two files, readme.txt and 资料/notes.txt, so the counter reads 0,
                // 1 or 2 out of 2.
                Assert.Contains(shown, text => Regex.IsMatch(text, @"^[012] / 2$"));
                Assert.Equal("下载", shown.Last());
                string log = Workspace.Get<TextBox>(main, "进度信息文本框").Text;
                Assert.Contains("加入下载队列: /addlist/alice/readme.txt", log);
                Assert.EndsWith("文件下载完毕", log);
                string saved = Path.Combine(workspace.Dir, "Downloads", "addlist", "alice");
                Assert.Equal(File.ReadAllText(Path.Combine(workspace.Dir, "bdpcs", "cloud", "addlist", "alice", "readme.txt")), File.ReadAllText(Path.Combine(saved, "readme.txt")));
                Assert.True(File.Exists(Path.Combine(saved, "资料", "notes.txt")));
                // 52428800 bytes minus the 2772 bytes of the two files leaves 52426028 bytes,
                // which is 49.99736 MB and shows as "49.997 MB".
                Assert.Equal("49.997 MB", Workspace.Get<Button>(main, "buttonTodayLeft").Text);
                Assert.Equal("alice", workspace.Service.Commits.Last()["userName"]);
                // 50 * 1024 * 1024 = 52428800, and 52428800 - 2772 = 52426028.
                Assert.Equal((50 * 1024 * 1024 - 2772).ToString(), workspace.Service.Commits.Last()["curDateLeftQuota"]);
            }
        }

        [Fact]
        public void Stop_EndsADownloadEarlyAndAClientCommandMeanwhileDoesNot()
        {
            using (Workspace workspace = new Workspace(0))
            {
                frmMain main = ParsedMain(workspace, "https://pan.baidu.com/s/1XyZ-9Qr?pwd=cd34");
                // The timer ticks only if the window keeps handling messages while the client runs.
                Timer stop = new Timer() { Interval = 1500 };
                // The timer stops itself first, so Stop is clicked only once.
                stop.Tick += (s, e) =>
                {
                    stop.Stop();
                    Workspace.Click(main, "停止按钮");
                };
                stop.Start();
                List<string> shown = Download(main);

                Assert.Equal("下载", shown.Last());
                Assert.DoesNotContain("文件下载完毕", Workspace.Get<TextBox>(main, "进度信息文本框").Text);
                // The share has six files and the client copies about one a second, so a stop at
                // 1.5 s leaves fewer than six.
                Assert.True(Directory.GetFiles(Path.Combine(workspace.Dir, "Downloads", "addlist", "alice")).Length < 6);

                // 补充额度, once paid, asks the client for the quota while the download runs.
                Timer addTraffic = new Timer() { Interval = 1500 };
                addTraffic.Tick += (s, e) =>
                {
                    addTraffic.Stop();
                    Workspace.Get<ToolStripButton>(main, "addTrafficButton").PerformClick();
                    AddTraffic form = Application.OpenForms.OfType<AddTraffic>().Single();
                    // The payment must be marked before submit, or the billing call answers
                    // unpaid.
                    workspace.Service.MarkPaid("张三");
                    Workspace.Get<TextBox>(form, "payerTextBox").Text = "张三";
                    Workspace.Get<TextBox>(form, "amountTextBox").Text = "10";
                    Workspace.Click(form, "submitButton");
                };
                addTraffic.Start();
                Download(main);

                // Six is the share's whole file count, so this second run must finish even with
                // the quota query sent midway.
                Assert.Equal(6, Directory.GetFiles(Path.Combine(workspace.Dir, "Downloads", "addlist", "alice")).Length);
            }
        }

        [Fact]
        public void SetDirectory_SendsTheChosenFolderToTheClient()
        {
            using (Workspace workspace = new Workspace(0))
            {
                string chosen = Directory.CreateDirectory(Path.Combine(workspace.Dir, "chosen")).FullName;
                frmMain main = workspace.OpenMain();
                string message = null;
                Timer answer = new Timer() { Interval = 200 };
                // The timer keeps running after the folder dialog is answered, and stops only once
                // the message box is found.
                answer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        // The dialogs are matched by type and private member names, so WinForms
                        // internals with other names break this test.
                        if (form.GetType().Name == "DialogForm")
                        {
                            FolderBrowserDialog dialog = Workspace.Get<FolderBrowserDialog>(form, "owner");
                            dialog.SelectedPath = chosen;
                            Workspace.Click(dialog, "okButton");
                            return;
                        }
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            message = Workspace.Get<string>(form, "msgbox_text");
                            answer.Stop();
                            form.Close();
                            return;
                        }
                    }
                };
                answer.Start();
                Workspace.Click(main, "设置目录按钮");

                Assert.Equal("已保存", message);
                Assert.Equal(chosen, Workspace.Get<TextBox>(main, "保存目录编辑框").Text);
                Assert.Equal(chosen, Configs.getDownloadDir());
                main.Close();
                // A freshly opened main window must still show the folder, so the choice has to
                // outlast the first window.
                Assert.Equal(chosen, Workspace.Get<TextBox>(workspace.OpenMain(), "保存目录编辑框").Text);
            }
        }

        [Fact]
        public void OpenDownloadDir_SaysMissingBeforeADownloadAndOpensTheUsersFolderAfter()
        {
            using (Workspace workspace = new Workspace(0))
            {
                frmMain main = ParsedMain(workspace, "https://pan.baidu.com/s/1AbC-dEf?pwd=ab12");
                ToolStripButton open = Workspace.Get<ToolStripButton>(main, "openDownloadDirButton");
                // Before any download the save folder does not exist yet.
                Assert.Equal("文件不存在", Workspace.MessageOf(open.PerformClick));

                Download(main);
                // Mono cannot open a folder through Process.Start: reaching it is the program's part.
                Assert.Throws<System.ComponentModel.Win32Exception>(() => Workspace.MessageOf(open.PerformClick));
            }
        }
    }
}
