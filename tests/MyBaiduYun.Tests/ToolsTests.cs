using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MyBaiduYun.Tests
{
    public class ToolsTests
    {
        /// <summary>
        /// Fills both fields and returns the text of the message box that submitting shows, or null
        /// when none appears.
        /// </summary>
        static string Submit(AddTraffic form, string payer, string amount)
        {
            Workspace.Get<TextBox>(form, "payerTextBox").Text = payer;
            Workspace.Get<TextBox>(form, "amountTextBox").Text = amount;
            return Workspace.MessageOf(() => Workspace.Click(form, "submitButton"));
        }

        [Fact]
        public void AddTraffic_AnswersUnpaidAndRefreshesTheQuotaOncePaid()
        {
            using (Workspace workspace = new Workspace(0))
            {
                frmMain main = workspace.OpenMain();
                // The form opens modeless, so it is found through OpenForms; Single also checks
                // that only one opened.
                Workspace.Get<ToolStripButton>(main, "addTrafficButton").PerformClick();
                AddTraffic form = Application.OpenForms.OfType<AddTraffic>().Single();
                Button todayLeft = Workspace.Get<Button>(main, "buttonTodayLeft");
                // Set to "0" so a later quota refresh is visible.
                todayLeft.Text = "0";

                // A non-numeric amount is refused before any payment lookup.
                Assert.Equal("请填写付款人和金额", Submit(form, "张三", "十元"));
                Assert.Equal("未查到付款记录，请付款后再提交", Submit(form, "张三", "10"));
                // An unpaid submit leaves the quota untouched.
                Assert.Equal("0", todayLeft.Text);

                workspace.Service.MarkPaid("张三");
                // Once paid, submitting shows no message, hides the form and refreshes the quota.
                Assert.Null(Submit(form, "张三", "10"));
                Assert.Equal("50.000 MB", todayLeft.Text);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void FeeHelpLink_ShowsBothEnginesHelp()
        {
            using (Workspace workspace = new Workspace(0))
            {
                LinkLabel link = Workspace.Get<LinkLabel>(workspace.OpenMain(), "linkEngineFeeHelp");
                // OnLinkClicked is protected; invoking it with the label's first link raises
                // LinkClicked as a user click would.
                MethodInfo onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
                string help = Workspace.MessageOf(() => onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
                // Help lines are joined with "\n", not Environment.NewLine.
                Assert.Equal("1. " + strings.batch2EngineName + ":\n2. " + strings.singleEngineName + ":", help);
            }
        }

        [Fact]
        public void Tutorial_ReplacesItsWindowAndClosingEndsItEmptiesTheCloudFolderAndLogsOut()
        {
            using (Workspace workspace = new Workspace(0))
            {
                frmMain main = workspace.OpenMain();
                // A successful parse creates the user's folder in the client's cloud directory,
                // which closing must remove.
                Workspace.Get<TextBox>(main, "分享编辑框").Text = "https://pan.baidu.com/s/1AbC-dEf?pwd=ab12";
                Workspace.Click(main, "parseButton");
                string userCloud = Path.Combine(workspace.Dir, "bdpcs", "cloud", "addlist", "alice");
                Assert.True(Directory.Exists(userCloud));

                // Each click stores a new tutorial process in search_P; the second click ends the
                // first.
                Workspace.Click(main, "searchButton");
                Process first = Workspace.Get<Process>(main, "search_P");
                // The pause shows the first process stays alive on its own until it is replaced.
                Thread.Sleep(500);
                Assert.False(first.HasExited);
                Workspace.Click(main, "searchButton");
                Process second = Workspace.Get<Process>(main, "search_P");
                Assert.True(first.WaitForExit(5000));
                Assert.False(second.HasExited);

                // Closing the main window ends the remaining tutorial, deletes the cloud folder
                // and clears the account in the client config.
                main.Close();
                Assert.True(second.WaitForExit(5000));
                Assert.False(Directory.Exists(userCloud));
                Assert.Contains("account____________" + Environment.NewLine, workspace.Client("getconfig"));
            }
        }

        [Fact]
        public void HttpServer_ServesTheFolderUntilStoppedOrItEnds()
        {
            using (Workspace workspace = new Workspace(0))
            {
                File.WriteAllText(Path.Combine(workspace.Dir, "shared.txt"), "共享的文件");
                // The file server listens one port above the quota service.
                int port = new Uri(Configs.BASE_URL).Port + 1;
                // HtpServer_start blocks until the server ends, so it runs on its own thread.
                Thread server = new Thread(() => HttpServer.HtpServer_start(port.ToString(), workspace.Dir));
                server.Start();
                string body = null;
                // Polls up to 50 times at 200 ms, about 10 s, while the server starts; connection
                // errors until then are ignored.
                for (int i = 0; i < 50 && body == null; i++)
                {
                    Thread.Sleep(200);
                    try
                    {
                        body = new WebClient() { Encoding = System.Text.Encoding.UTF8 }.DownloadString("http://127.0.0.1:" + port + "/shared.txt");
                    }
                    catch (WebException)
                    {
                    }
                }
                Assert.Equal("共享的文件", body);
                // The server writes a line a request: more than its output pipe holds.
                for (int i = 0; i < 1000; i++)
                {
                    // Each response is closed so connections do not pile up; the 5 s timeout turns
                    // a stall into a failure.
                    HttpWebRequest request = WebRequest.CreateHttp("http://127.0.0.1:" + port + "/shared.txt");
                    request.Timeout = 5000;
                    request.GetResponse().Close();
                }
                Assert.True(HttpServer.getIfRuning());

                // Stopping must let the start thread return within 5 s.
                HttpServer.HtpServer_stop();
                Assert.True(server.Join(5000));
                Assert.False(HttpServer.getIfRuning());
                Assert.Throws<WebException>(() => new WebClient().DownloadString("http://127.0.0.1:" + port + "/shared.txt"));

                // On the quota service's port the server cannot start and ends by itself.
                server = new Thread(() => HttpServer.HtpServer_start((port - 1).ToString(), workspace.Dir)) { IsBackground = true };
                server.Start();
                // Background, so a hang here cannot keep the test process alive.
                Assert.True(server.Join(10000));
                Assert.False(HttpServer.getIfRuning());
            }
        }
    }
}
