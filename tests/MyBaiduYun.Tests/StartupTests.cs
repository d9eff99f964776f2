using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MyBaiduYun.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// Choosing the second entry sets both the current engine and channel "1".
        /// </summary>
        [Fact]
        public void StartScreen_SetsTheChosenEngineAndChannel()
        {
            using (new Workspace())
            {
                frmStart start = new frmStart();
                start.Show();
                Workspace.Get<ComboBox>(start, "engineComboBox").SelectedIndex = 1;
                Workspace.Click(start, "okButton");

                Assert.Equal(DialogResult.OK, start.DialogResult);
                Assert.Same(DownloadEngine.engineList[1], DownloadEngine.GetCurEngine());
                Assert.Equal("1", Program.SelectedChannel);
            }
        }

        /// <summary>
        /// Fills the form without submitting, so each test chooses when to click.
        /// </summary>
        static frmLogin Login(string user, string password, bool remember)
        {
            frmLogin login = new frmLogin();
            login.Show();
            Workspace.Get<TextBox>(login, "userNameTextBox").Text = user;
            Workspace.Get<TextBox>(login, "passwordTextBox").Text = password;
            Workspace.Get<CheckBox>(login, "savePasswordCheckBox").Checked = remember;
            return login;
        }

        [Fact]
        public void SignIn_RefusesAnEmptyFieldAndAWrongPassword()
        {
            using (new Workspace())
            {
                // Cleared first, so the last assertion shows that a failed login leaves no user
                // set.
                Program.UserName = "";
                frmLogin login = Login("alice", "", false);
                Assert.Equal("请输入用户名和密码", Workspace.MessageOf(() => Workspace.Click(login, "loginButton")));

                login = Login("alice", "wrong", false);
                Assert.Equal("用户名或密码错误", Workspace.MessageOf(() => Workspace.Click(login, "loginButton")));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                Assert.Equal("", Program.UserName);
            }
        }

        [Fact]
        public void SignIn_SetsTheUserAndRemembersThePassword()
        {
            using (new Workspace())
            {
                frmLogin login = Login("bob", "654321", true);
                Workspace.Click(login, "loginButton");
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("bob", Program.UserName);
                // Signing in replaces the Vip of 2 set by Workspace with 1.
                Assert.Equal(1, Program.Vip);

                // A new form is prefilled from the saved login, so remembering outlives the form.
                frmLogin next = new frmLogin();
                next.Show();
                Assert.Equal("bob", Workspace.Get<TextBox>(next, "userNameTextBox").Text);
                Assert.Equal("654321", Workspace.Get<TextBox>(next, "passwordTextBox").Text);

                // The first form is never submitted; only the second, with remember off, is
                // clicked, which keeps the user name but drops the saved password.
                Login("bob", "654321", false);
                Workspace.Click(Login("bob", "654321", false), "loginButton");
                next = new frmLogin();
                next.Show();
                Assert.Equal("bob", Workspace.Get<TextBox>(next, "userNameTextBox").Text);
                Assert.Equal("", Workspace.Get<TextBox>(next, "passwordTextBox").Text);
            }
        }

        [Fact]
        public void MainWindowLoad_ShowsSaveFolderNoticeEngineAndQuota()
        {
            using (Workspace workspace = new Workspace(0))
            {
                frmMain main = workspace.OpenMain();
                // Load creates Downloads in the working directory.
                Assert.Equal(Path.Combine(workspace.Dir, "Downloads"), Workspace.Get<TextBox>(main, "保存目录编辑框").Text);
                Assert.True(Directory.Exists(Path.Combine(workspace.Dir, "Downloads")));
                // The notice depends on the Vip level: 2 from Workspace here, 1 after the reset
                // before reopening.
                Assert.StartsWith("尊敬的超级会员", Workspace.Get<ToolStripTextBox>(main, "msgTextBox").Text);
                Assert.Equal(strings.batch2EngineName, Workspace.Get<Button>(main, "buttonCurEngine").Text);
                // The fee rate is "1" on the batch engine and "2" on the single engine.
                Assert.Equal("1", Workspace.Get<Button>(main, "buttonEngineFeeRate").Text);
                Assert.Equal("50.000 MB", Workspace.Get<Button>(main, "buttonTodayLeft").Text);
                // Opening the main window leaves an account backup in the client config.
                Assert.Contains("account____________backup", workspace.Client("getconfig"));
                main.Close();

                DownloadEngine.SetCurEngine(DownloadEngine.engineList[1]);
                Program.Vip = 1;
                main = workspace.OpenMain();
                Assert.StartsWith("极速解析距离开源", Workspace.Get<ToolStripTextBox>(main, "msgTextBox").Text);
                Assert.Equal(strings.singleEngineName, Workspace.Get<Button>(main, "buttonCurEngine").Text);
                Assert.Equal("2", Workspace.Get<Button>(main, "buttonEngineFeeRate").Text);
            }
        }
    }
}
