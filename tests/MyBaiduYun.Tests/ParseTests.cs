using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MyBaiduYun.Tests
{
    public class ParseTests
    {
        /// <summary>
        /// Drives the main window through its private fields and returns the result box text as it
        /// stands right after the click.
        /// </summary>
        static string Parse(frmMain main, string text)
        {
            Workspace.Get<TextBox>(main, "分享编辑框").Text = text;
            Workspace.Click(main, "parseButton");
            return Workspace.Get<TextBox>(main, "解析结果文本框").Text;
        }

        [Fact]
        public void Parse_ListsTheShareEnablesDownloadAndSavesHistory()
        {
            // The first half runs on engine 0; the second half reopens the window on engine 1 and
            // expects the same listing.
            using (Workspace workspace = new Workspace(0))
            {
                frmMain main = workspace.OpenMain();
                string result = Parse(main, "链接: https://pan.baidu.com/s/1AbC-dEf 提取码: ab12 复制这段内容后打开App");

                // The expected listing is joined with Environment.NewLine, so it follows the
                // platform's line ending.
                string listing = string.Join(Environment.NewLine, "/addlist/alice/readme.txt", "/addlist/alice/success", "/addlist/alice/资料");
                Assert.Equal(listing, result);
                Assert.True(Workspace.Get<Button>(main, "极速下载按钮").Enabled);
                Assert.True(Workspace.Get<Button>(main, "parseButton").Enabled);
                // Single() also checks that one successful parse saves exactly one history entry.
                LinkModel saved = SqliteDataAcess.LoadLinks().Single();
                // The stored link drops the scheme, carries the code as pwd and ends in a
                // root-path fragment; the next assertions check it still yields the same
                // description, id and code.
                Assert.Equal("pan.baidu.com/s/1AbC-dEf?pwd=ab12#list/path=%2F", saved.LinkString);
                Assert.Equal("readme.txt,success,资料", saved.LinkDesc);
                Assert.Equal(Tuple.Create("1AbC-dEf", "ab12"), BaseProject.StringUtil.FetchLinkAndCode(saved.LinkString));
                main.Close();

                // The engine is changed between windows, and a fresh main window is opened on it.
                DownloadEngine.SetCurEngine(DownloadEngine.engineList[1]);
                main = workspace.OpenMain();
                Assert.Equal(listing, Parse(main, "https://pan.baidu.com/s/1AbC-dEf?pwd=ab12"));
                Assert.True(Workspace.Get<Button>(main, "极速下载按钮").Enabled);
            }
        }

        [Fact]
        public void Parse_EndsInItsMessageForNoLinkAndAWrongCode()
        {
            using (Workspace workspace = new Workspace(0))
            {
                frmMain main = workspace.OpenMain();
                // A code with no link fails recognition, and a link with a wrong code fails as
                // expired.
                Assert.StartsWith("您输入的内容未能识别链接", Parse(main, "提取码: ab12"));
                Assert.StartsWith("您当前输入的链接已失效", Parse(main, "https://pan.baidu.com/s/1AbC-dEf?pwd=zz99"));
                Assert.False(Workspace.Get<Button>(main, "极速下载按钮").Enabled);
                // Neither failed parse saves a link or enables download.
                Assert.Empty(SqliteDataAcess.LoadLinks());
            }
        }

        /// <summary>
        /// Show rather than ShowDialog, so the call returns and the test can drive the form.
        /// </summary>
        static HistoryLinks02 OpenHistory()
        {
            HistoryLinks02 history = new HistoryLinks02();
            history.Show();
            return history;
        }

        [Fact]
        public void History_ChangesADescriptionAndReturnsTheChosenLink()
        {
            using (new Workspace())
            {
                SqliteDataAcess.SaveLink(new LinkModel() { LinkString = "pan.baidu.com/s/1AbC-dEf?pwd=ab12#list/path=%2F", LinkDesc = "one" });
                SqliteDataAcess.SaveLink(new LinkModel() { LinkString = "pan.baidu.com/s/1XyZ-9Qr?pwd=cd34#list/path=%2F", LinkDesc = "two" });
                HistoryLinks02 history = OpenHistory();
                DataGridView grid = Workspace.Get<DataGridView>(history, "linkGridView");
                // Newest first: "two" was saved last.
                Assert.Equal(new[] { "two", "one" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["description"].Value));
                Assert.Equal(new LinkModel().Action, Workspace.Get<DataGridViewButtonColumn>(history, "actionColumn").Text);

                grid.Rows[1].Cells["description"].Value = "第一个分享";
                int action = Workspace.Get<DataGridViewButtonColumn>(history, "actionColumn").Index;
                // OnCellContentClick is protected, so reflection raises the button-column click on
                // row 1, which holds the older link "one".
                MethodInfo contentClick = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal("描述已更改", Workspace.MessageOf(() => contentClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(action, 1) })));
                history.Close();

                // Reopening shows the new description was stored, not only held in the grid.
                history = OpenHistory();
                grid = Workspace.Get<DataGridView>(history, "linkGridView");
                Assert.Equal("第一个分享", grid.Rows[1].Cells["description"].Value);
                // OK returns the link of the current row.
                grid.CurrentCell = grid.Rows[1].Cells["description"];
                Workspace.Click(history, "okButton");
                Assert.Equal(DialogResult.OK, history.DialogResult);
                Assert.Equal("pan.baidu.com/s/1AbC-dEf?pwd=ab12#list/path=%2F", history.ReturnLink);
            }
        }

        [Fact]
        public void HistoryButton_PutsThePickedLinkBackAndClearClearsBoth()
        {
            using (Workspace workspace = new Workspace(0))
            {
                SqliteDataAcess.SaveLink(new LinkModel() { LinkString = "pan.baidu.com/s/1AbC-dEf?pwd=ab12#list/path=%2F", LinkDesc = "one" });
                frmMain main = workspace.OpenMain();
                // A wrong code leaves a failure message in the result box, so the later empty
                // check shows that picking from history clears it.
                Parse(main, "https://pan.baidu.com/s/1AbC-dEf?pwd=zz99");
                // The history button blocks in a modal dialog; this timer ticks inside that
                // dialog's message loop and presses OK once the form is visible.
                Timer pick = new Timer() { Interval = 100 };
                pick.Tick += (s, e) =>
                {
                    HistoryLinks02 history = Application.OpenForms.OfType<HistoryLinks02>().FirstOrDefault();
                    if (history != null && history.Visible)
                    {
                        pick.Stop();
                        Workspace.Click(history, "okButton");
                    }
                };
                pick.Start();
                Workspace.Click(main, "HistoryLinkButton");
                pick.Dispose();
                Assert.Equal("pan.baidu.com/s/1AbC-dEf?pwd=ab12#list/path=%2F", Workspace.Get<TextBox>(main, "分享编辑框").Text);
                Assert.Equal("", Workspace.Get<TextBox>(main, "解析结果文本框").Text);

                // A successful parse first, so clearing is checked against real content and the
                // download button then reports that no link is set.
                Parse(main, "https://pan.baidu.com/s/1AbC-dEf?pwd=ab12");
                Workspace.Click(main, "clearButton");
                Assert.Equal("", Workspace.Get<TextBox>(main, "分享编辑框").Text);
                Assert.Equal("", Workspace.Get<TextBox>(main, "解析结果文本框").Text);
                Assert.Equal("您还没有获取链接...", Workspace.MessageOf(() => Workspace.Get<Button>(main, "极速下载按钮").PerformClick()));
            }
        }
    }
}
