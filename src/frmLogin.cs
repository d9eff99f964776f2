using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace MyBaiduYun
{
    /// <summary>
    /// 登录界面。记住的用户名（勾选记住密码时还有密码）保存在程序旁的 LocalConfig.json。
    /// </summary>
    public class frmLogin : Form
    {
        /// <summary>
        /// The file sits beside the executable, not in the working directory where links.db lives.
        /// </summary>
        private static readonly string localConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalConfig.json");
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.CheckBox savePasswordCheckBox;
        private System.Windows.Forms.Button loginButton;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // On first run there is no saved file, so every field stays at its default.
            if (!File.Exists(localConfigPath))
            {
                return;
            }
            LocalConfig config = JsonConvert.DeserializeObject<LocalConfig>(File.ReadAllText(localConfigPath));
            userNameTextBox.Text = config.username;
            savePasswordCheckBox.Checked = config.savepasswd;
            // The saved password is filled in only when the box was ticked at the last successful
            // login.
            if (config.savepasswd)
            {
                passwordTextBox.Text = config.password;
            }
        }

        private void LoginButton_Click(object sender, EventArgs e)
        {
            string username = userNameTextBox.Text.Trim();
            string password = passwordTextBox.Text;
            // The username is trimmed but the password is not, so spaces in the password count.
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                MessageBox.Show("请输入用户名和密码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string result = HttpUtil.RunHttpSncPost(Configs.BASE_URL + "psanUser/login.jspx", new { username, password });
            if (string.IsNullOrEmpty(result))
            {
                MessageBox.Show("服务器开小差了，我们正努力修复！");
                return;
            }
            HttpResponse response = JsonConvert.DeserializeObject<HttpResponse>(result);
            if (!Configs.SUCCESS.Equals(response.res))
            {
                MessageBox.Show(response.data, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // These are set only after the server reports success. frmMain later uses UserName for
            // server directory names and sends both with parse requests.
            Program.UserName = username;
            Program.PassWord = password;
            Program.Vip = response.vip;
            // The file is rewritten on every successful login. With the box unticked, the password
            // is stored as an empty string.
            LocalConfig config = new LocalConfig()
            {
                username = username,
                password = savePasswordCheckBox.Checked ? password : "",
                savepasswd = savePasswordCheckBox.Checked
            };
            File.WriteAllText(localConfigPath, JsonConvert.SerializeObject(config));
            // OK closes the dialog and tells the caller that login succeeded.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.userNameLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.savePasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.loginButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(24, 27);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Text = "用户名：";
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(24, 67);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "密码：";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(100, 24);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(190, 25);
            this.userNameTextBox.TabIndex = 0;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(100, 64);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(190, 25);
            this.passwordTextBox.TabIndex = 1;
            // 
            // savePasswordCheckBox
            // 
            this.savePasswordCheckBox.AutoSize = true;
            this.savePasswordCheckBox.Location = new System.Drawing.Point(100, 100);
            this.savePasswordCheckBox.Name = "savePasswordCheckBox";
            this.savePasswordCheckBox.TabIndex = 2;
            this.savePasswordCheckBox.Text = "记住密码";
            // 
            // loginButton
            // 
            this.loginButton.Location = new System.Drawing.Point(100, 136);
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new System.Drawing.Size(84, 26);
            this.loginButton.TabIndex = 3;
            this.loginButton.Text = "登录";
            this.loginButton.Click += new System.EventHandler(this.LoginButton_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.loginButton;
            this.ClientSize = new System.Drawing.Size(320, 185);
            this.Controls.Add(this.userNameLabel);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.savePasswordCheckBox);
            this.Controls.Add(this.loginButton);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
