using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace MyBaiduYun
{
    /// <summary>
    /// The main window parses a share link into this user's server directory, downloads that
    /// directory with the local client, and shows today's quota.
    /// </summary>
    public class frmMain : Form
    {
        private System.Diagnostics.Process search_P;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox 分享编辑框;
        private System.Windows.Forms.Label 分享链接;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox 解析结果文本框;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox 保存目录编辑框;
        private System.Windows.Forms.Button 极速下载按钮;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox 进度信息文本框;
        private System.Windows.Forms.Button 设置目录按钮;
        private string toDownloadServerPath;
        private System.Windows.Forms.Button 停止按钮;
        private System.Windows.Forms.Button parseButton;
        private System.Windows.Forms.Button allProgressButton;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton addTrafficButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton viewMsgButton;
        private System.Windows.Forms.ToolStripTextBox msgTextBox;
        private System.Windows.Forms.ToolStripButton openDownloadDirButton;
        private System.Windows.Forms.Button HistoryLinkButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Button searchButton;
        private TX.Framework.WindowUI.Controls.TXGroupBox txGroupBox1;
        private TX.Framework.WindowUI.Controls.TXGroupBox txGroupBox2;
        private TX.Framework.WindowUI.Controls.TXGroupBox txGroupBox3;
        private TX.Framework.WindowUI.Controls.TXGroupBox txGroupBox4;
        private TX.Framework.WindowUI.Controls.TXGroupBox txGroupBox5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonTodayLeft;
        private System.Windows.Forms.Button buttonCurEngine;
        private System.Windows.Forms.Button buttonEngineFeeRate;
        private System.Windows.Forms.LinkLabel linkEngineFeeHelp;

        public frmMain()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            //给toDownloadServerPath赋值为空，防止当前程序的下载请求多次点击
            toDownloadServerPath = "";

            CMDUtil.BaiduPCS_SetBackupChannelConfig();

            string s1 = CMDUtil.BaiduPCS_GetSaveDir();
            // The saved directory is shown only when checkDir accepts it. Otherwise the box stays
            // empty.
            if (FileUtil.checkDir(s1))
            {
                this.保存目录编辑框.Text = s1;
            }
            if (Program.Vip == 2)
            {
                this.msgTextBox.Text = "尊敬的超级会员，极速下载将优先选择您设置的极速下载的目录，若您需要下载至其它文件夹，请运行其目录下BaiduNetdisk.exe -dr";
            }
            else
            {
                this.msgTextBox.Text = "极速解析距离开源 【链接开源许可】 只有一小步，如果您需要获取引擎独立解析链接接口，扫描引擎码添加DingTalk，项目链接：https://code.example/xiazai";
            }

            //为按钮赋值
            buttonCurEngine.Text = DownloadEngine.GetCurEngine().Name;
            buttonEngineFeeRate.Text = DownloadEngine.GetCurEngine().FeeRateName;
            // The quota string is passed to the display helper as read, without trimming, unlike
            // after a download.
            string quota = CMDUtil.BaiduPCS_GetCurDateLeftQuota();
            buttonTodayLeft.Text = DisplayUtil.LeftQuota2Display(quota);
        }

        private void Form1_Closing(object sender, FormClosingEventArgs e)
        {
            // The client is stopped before this user's server directory is removed and before
            // logout. The one-second waits keep the window pumping messages while each step
            // finishes.
            CMDUtil.ExecuteStopForBaiduPCS();
            CMDUtil.BaiduPCS_RM(Configs.ADD_LIST_SERVER_DIR + Program.UserName);
            ProcessUtil.closeProcess(search_P);
            BaseProject.TimeUtil.Delay(1000);
            CMDUtil.BaiduPCS_logout();
            BaseProject.TimeUtil.Delay(1000);//增加延时
        }

        private void 极速下载按钮_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(toDownloadServerPath))
            {
                //如果下载路径为空，说明用户还没有解析，弹窗提示
                MessageBox.Show("您还没有获取链接...", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //为了防止用户双重点击，导致请求触发两次
            极速下载按钮.Enabled = false;
            openDownloadDirButton.Enabled = false;
            进度信息文本框.Text = "";

            allProgressButton.Text = Configs.BTN_BACKUP_SCAN_ALL_DIR_STR;
            CMDUtil.BaiduPCS_D(toDownloadServerPath, 进度信息文本框, allProgressButton);

            // The buttons come back only after BaiduPCS_D returns, so they stay disabled for as
            // long as that call runs.
            极速下载按钮.Enabled = true;
            openDownloadDirButton.Enabled = true;

            // The same trimmed string is shown and sent to the server, so both always agree.
            string resStr = CMDUtil.BaiduPCS_GetCurDateLeftQuota().Trim();
            buttonTodayLeft.Text = DisplayUtil.LeftQuota2Display(resStr);

            //提交到服务端进行记录
            CommitUtil.CommitLeftQuota(Program.UserName, resStr);
        }

        private string getUserDirInfo(string username)
        {
            // Double spaces in the listing become line breaks, so the listing can be split into
            // lines later.
            string result = CMDUtil.BaiduPCS_LS(Configs.ADD_LIST_SERVER_DIR + username).Trim();
            //打印用户的目录结果
            result = result.Replace("  ", Environment.NewLine);
            return result;
        }

        private string getDownloadServerPath(string username, string str)
        {
            //结合用户名，逐行查找服务器地址
            string[] sArray = str.Split(Environment.NewLine.ToCharArray());
            // Splitting on CR and LF separately leaves empty entries. They never match the prefix,
            // and the first matching line wins.
            for (int i = 0; i < sArray.Length; i++)
            {
                if (sArray[i].StartsWith(Configs.ADD_LIST_SERVER_DIR + username))
                {
                    return sArray[i];
                }
            }

            //没找到就返回空
            return "";
        }

        //选择保存目录
        private void chooseSaveDir()
        {
            // The client setting is changed before the text box, so if it throws, the box keeps
            // the old path.
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.Description = "选择保存的目录";
            if (folder.ShowDialog() == DialogResult.OK)
            {
                String sdir = folder.SelectedPath;
                if (FileUtil.checkDir(sdir))
                {
                    try
                    {
                        CMDUtil.BaiduPCS_SetSaveDir(sdir);
                        this.保存目录编辑框.Text = sdir;
                        MessageBox.Show("已保存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        private void 设置目录按钮_Click(object sender, EventArgs e)
        {
            chooseSaveDir();
        }
        private void 停止按钮_Click(object sender, EventArgs e)
        {
            // Download is re-enabled before the stop is sent.
            极速下载按钮.Enabled = true;
            //停止操作，先kill进程
            CMDUtil.ExecuteStopForBaiduPCS();
        }

        private void ParseButton_Click(object sender, EventArgs e)
        {
            极速下载按钮.Enabled = false;
            parseButton.Enabled = false;
            string url = Configs.BASE_URL + Configs.BAIDUYUN_LINK_DIR;

            // Both start empty, so the link and code always come from the share text box.
            string mUrl = "";
            string code = "";
            if (string.IsNullOrEmpty(mUrl) || string.IsNullOrEmpty(code))
            {
                System.Tuple<string, string> ts = BaseProject.StringUtil.FetchLinkAndCode(分享编辑框.Text);

                mUrl = ts.Item1;
                code = ts.Item2;
            }
            //如果匹配不上，直接停止解析
            if (string.IsNullOrEmpty(mUrl))
            {
                解析结果文本框.Text = "您输入的内容未能识别链接，点击【使用教程】获取帮助（如只有链接，请输入提取码后再点击解析），感谢使用,如有疑问请联系阿木";
                parseButton.Enabled = true;
                return;
            }

            //在生成用户云文件列表之前，先将服务器程序上的旧缓存数据清除掉，保证列表没有累积
            CMDUtil.BaiduPCS_RM(Configs.ADD_LIST_SERVER_DIR + Program.UserName);

            // A one-second gap separates removing and recreating the user directory.
            BaseProject.TimeUtil.Delay(1000);

            //增加分享的时候首先创建用户的目录
            CMDUtil.BaiduPCS_MKDIR(Configs.ADD_LIST_SERVER_DIR + Program.UserName);

            TiqvTask task = new TiqvTask()
            {
                url = mUrl,
                code = code
            };
            task.username = Program.UserName;
            task.password = Program.PassWord;

            // The request carries the login name and password together with the link and code.
            string result = HttpUtil.RunHttpSncPost(url, task);
            //有可能结果是null值
            if (string.IsNullOrEmpty(result))
            {
                MessageBox.Show("服务器开小差了，我们正努力修复！");
                parseButton.Enabled = true;
                return;
            }
            解析结果文本框.Text = "网盘用户创建数据成功";
            Console.WriteLine(result);
            // Success is a substring test on the raw reply, not a parsed field.
            if (result.Contains(Configs.SUCCESS))
            {
                BaseProject.TimeUtil.Delay(1000);
                解析结果文本框.Text = "您输入的链接解析完成，已发送至云端，请查收";

                string userDirInfo = "";
                // The loop polls the user directory up to 20 times, two seconds apart, so it waits
                // about 40 seconds plus listing time. Progress is shown as j of 20.
                for (int j = 0; j < 20; j++)
                {
                    userDirInfo = getUserDirInfo(Program.UserName);
                    // A listing that names the user but has no success marker means the server is
                    // still working.
                    if (userDirInfo.Contains(Program.UserName) && !userDirInfo.Contains(Configs.SUCCESS))
                    {
                        解析结果文本框.Text = "网盘用户创建数据中...(" + NumberUtil.buildPercentStr(j, 20) + ")请稍后";
                        BaseProject.TimeUtil.Delay(2000);
                        continue;
                    }

                    // Only engine 1 stops when the marker is missing. Other engines go on with
                    // whatever the listing holds.
                    bool isYugeDownload = DownloadEngine.GetCurEngine().Code.Equals(DownloadEngine.ENGINE_1_CODE);

                    if (!userDirInfo.Contains(Configs.SUCCESS) & isYugeDownload)
                    {
                        解析结果文本框.Text = "批量下载引擎[" + strings.batch2EngineName;
                        parseButton.Enabled = true;
                        return;
                    }

                    解析结果文本框.Text = "正在初始化服务端-极速创建用户网盘目录";
                    BaseProject.TimeUtil.Delay(1000);

                    userDirInfo = getUserDirInfo(Program.UserName);//重新赋值用户信息目录

                    解析结果文本框.Text = userDirInfo;

                    // Download always targets the whole user directory, not one path from the
                    // listing.
                    toDownloadServerPath = Configs.ADD_LIST_SERVER_DIR + Program.UserName;

                    //数据本地保存
                    LinkModel model = new LinkModel();
                    // The saved link carries the code only when one was found.
                    if (string.IsNullOrEmpty(code))
                    {
                        model.LinkString = Configs.BAIDUYUN_LINK_DIR + mUrl;
                    }
                    else
                    {
                        model.LinkString = Configs.BAIDUYUN_LINK_DIR + mUrl + Configs.BAIDUYUN_LINK_PWD_QSTR + code + Configs.BAIDUYUN_LINK_PWD_HSTR;
                    }

                    //链接描述最多保留100个字符
                    int len = 100;
                    model.LinkDesc = BaseProject.StringUtil.LinkDescToString(userDirInfo ?? "");//防空
                    model.LinkDesc = model.LinkDesc.Replace("</span></span></p>", "");
                    model.LinkDesc = model.LinkDesc.Replace("<p><span><span>", "");
                    model.LinkDesc = model.LinkDesc.Replace("</span></span></p>", "");
                    // Spaces are removed after the tags, so the tag strings still match while they
                    // are replaced.
                    model.LinkDesc = model.LinkDesc.Replace(" ", "");
                    // A 130-character description keeps its first 100 characters.
                    if (model.LinkDesc.Length > len)
                    {
                        model.LinkDesc = model.LinkDesc.Substring(0, len);
                    }

                    SqliteDataAcess.SaveLink(model);

                    //让极速下载按钮可用
                    极速下载按钮.Enabled = true;
                    //解析结束，重置解析按钮
                    parseButton.Enabled = true;
                    return;
                }
            }
            //解析失败或多次等待后仍未成功，说明链接已失效
            parseButton.Enabled = true;
            // This is reached when the reply lacks the success marker or all 20 polls still show
            // work in progress.
            解析结果文本框.Text = "您当前输入的链接已失效，请点击【使用教程】获取帮助，感谢使用,如有疑问请联系阿木";
        }

        //打开下载目录
        private void OpenDownloadDirButton_Click(object sender, EventArgs e)
        {
            //默认使用本地下载路径
            String home = Configs.getDownloadDir();
            if (string.IsNullOrEmpty(home))
            {
                return;
            }

            // Plain concatenation adds no separator between the download directory and the server
            // path.
            home = home + Configs.ADD_LIST_SERVER_DIR + Program.UserName;
            if (Directory.Exists(home))
            {
                Process.Start(home);
            }
            else
            {
                MessageBox.Show("文件不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        //添加流量
        private void AddTrafficButton_Click(object sender, EventArgs e)
        {
            // The window is shown modeless, so several top-up windows can be open at once. Each
            // one updates the same quota button.
            AddTraffic addTrafficForm = new AddTraffic(this.buttonTodayLeft);
            addTrafficForm.Show();
        }


        private void ToolStripTextBox1_Click(object sender, EventArgs e)
        {

        }


        //历史链接
        private void HistoryLinkButton_Click(object sender, EventArgs e)
        {
            HistoryLinks02 historyLinks = new HistoryLinks02();
            // Only OK with a non-empty link replaces the share text. The old result and download
            // path are then cleared so a stale path cannot be downloaded.
            if (historyLinks.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(historyLinks.ReturnLink))
                {
                    分享编辑框.Text = historyLinks.ReturnLink;

                    //清理掉缓存的解析记录
                    解析结果文本框.Text = "";
                    toDownloadServerPath = "";
                }
            }
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            historyLinks.Dispose();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            分享编辑框.Text = "";
            解析结果文本框.Text = "";
            toDownloadServerPath = "";
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            //启动新进程之前先关闭之前打开的进程
            ProcessUtil.closeProcess(search_P);

            // The handle is kept so the next click and window closing can close this process.
            search_P = new Process();
            search_P.StartInfo.FileName = "BaiduNetRunTime.exe";
            search_P.StartInfo.Arguments = "";
            search_P.StartInfo.UseShellExecute = true;

            search_P.Start();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }


        private void allProgressButton_Click(object sender, EventArgs e)
        {

        }

        private void txButton3_Click(object sender, EventArgs e)
        {

        }

        private void linkEngineFeeHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(DownloadEngine.GetFeeRateHelpText(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改。
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.openDownloadDirButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addTrafficButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewMsgButton = new System.Windows.Forms.ToolStripButton();
            this.msgTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.txGroupBox4 = new TX.Framework.WindowUI.Controls.TXGroupBox();
            this.txGroupBox5 = new TX.Framework.WindowUI.Controls.TXGroupBox();
            this.极速下载按钮 = new System.Windows.Forms.Button();
            this.停止按钮 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.allProgressButton = new System.Windows.Forms.Button();
            this.进度信息文本框 = new System.Windows.Forms.TextBox();
            this.txGroupBox3 = new TX.Framework.WindowUI.Controls.TXGroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.保存目录编辑框 = new System.Windows.Forms.TextBox();
            this.设置目录按钮 = new System.Windows.Forms.Button();
            this.txGroupBox1 = new TX.Framework.WindowUI.Controls.TXGroupBox();
            this.txGroupBox2 = new TX.Framework.WindowUI.Controls.TXGroupBox();
            this.parseButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.searchButton = new System.Windows.Forms.Button();
            this.HistoryLinkButton = new System.Windows.Forms.Button();
            this.分享编辑框 = new System.Windows.Forms.TextBox();
            this.分享链接 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.解析结果文本框 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTodayLeft = new System.Windows.Forms.Button();
            this.buttonCurEngine = new System.Windows.Forms.Button();
            this.buttonEngineFeeRate = new System.Windows.Forms.Button();
            this.linkEngineFeeHelp = new System.Windows.Forms.LinkLabel();
            this.toolStrip1.SuspendLayout();
            this.txGroupBox4.SuspendLayout();
            this.txGroupBox5.SuspendLayout();
            this.txGroupBox3.SuspendLayout();
            this.txGroupBox1.SuspendLayout();
            this.txGroupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.openDownloadDirButton,
            this.toolStripSeparator1,
            this.addTrafficButton,
            this.toolStripSeparator2,
            this.viewMsgButton,
            this.msgTextBox});
            this.toolStrip1.Location = new System.Drawing.Point(0, 592);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(919, 31);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(99, 28);
            this.toolStripLabel1.Text = "下载文件位置：";
            // 
            // openDownloadDirButton
            // 
            this.openDownloadDirButton.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.openDownloadDirButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.openDownloadDirButton.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.openDownloadDirButton.Image = global::MyBaiduYun.Properties.Resources.folder_24;
            this.openDownloadDirButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openDownloadDirButton.Name = "openDownloadDirButton";
            this.openDownloadDirButton.Size = new System.Drawing.Size(123, 28);
            this.openDownloadDirButton.Text = "打开下载目录";
            this.openDownloadDirButton.Click += new System.EventHandler(this.OpenDownloadDirButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // addTrafficButton
            // 
            this.addTrafficButton.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.addTrafficButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.addTrafficButton.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.addTrafficButton.Image = global::MyBaiduYun.Properties.Resources.pill_24_02;
            this.addTrafficButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addTrafficButton.Name = "addTrafficButton";
            this.addTrafficButton.Size = new System.Drawing.Size(93, 28);
            this.addTrafficButton.Text = "补充额度";
            this.addTrafficButton.Click += new System.EventHandler(this.AddTrafficButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // viewMsgButton
            // 
            this.viewMsgButton.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.viewMsgButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.viewMsgButton.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.viewMsgButton.Image = global::MyBaiduYun.Properties.Resources.envelope_24;
            this.viewMsgButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewMsgButton.Name = "viewMsgButton";
            this.viewMsgButton.Size = new System.Drawing.Size(63, 28);
            this.viewMsgButton.Text = "公告：";
            // 
            // msgTextBox
            // 
            this.msgTextBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.msgTextBox.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.msgTextBox.ForeColor = System.Drawing.Color.RoyalBlue;
            this.msgTextBox.Name = "msgTextBox";
            this.msgTextBox.ReadOnly = true;
            this.msgTextBox.Size = new System.Drawing.Size(500, 24);
            this.msgTextBox.Click += new System.EventHandler(this.ToolStripTextBox1_Click);
            // 
            // txGroupBox4
            // 
            this.txGroupBox4.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txGroupBox4.BorderColor = System.Drawing.Color.RoyalBlue;
            this.txGroupBox4.CaptionColor = System.Drawing.Color.Black;
            this.txGroupBox4.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.txGroupBox4.Controls.Add(this.txGroupBox5);
            this.txGroupBox4.Controls.Add(this.label6);
            this.txGroupBox4.Controls.Add(this.allProgressButton);
            this.txGroupBox4.Controls.Add(this.进度信息文本框);
            this.txGroupBox4.Location = new System.Drawing.Point(24, 420);
            this.txGroupBox4.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.txGroupBox4.Name = "txGroupBox4";
            this.txGroupBox4.Size = new System.Drawing.Size(697, 164);
            this.txGroupBox4.TabIndex = 26;
            this.txGroupBox4.TabStop = false;
            this.txGroupBox4.Text = "下载及进度";
            this.txGroupBox4.TextMargin = 6;
            // 
            // txGroupBox5
            // 
            this.txGroupBox5.BackColor = System.Drawing.Color.Transparent;
            this.txGroupBox5.BorderColor = System.Drawing.Color.RoyalBlue;
            this.txGroupBox5.CaptionColor = System.Drawing.Color.Black;
            this.txGroupBox5.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.txGroupBox5.Controls.Add(this.极速下载按钮);
            this.txGroupBox5.Controls.Add(this.停止按钮);
            this.txGroupBox5.Location = new System.Drawing.Point(579, 37);
            this.txGroupBox5.Name = "txGroupBox5";
            this.txGroupBox5.Size = new System.Drawing.Size(101, 100);
            this.txGroupBox5.TabIndex = 20;
            this.txGroupBox5.TabStop = false;
            this.txGroupBox5.Text = "操作";
            this.txGroupBox5.TextMargin = 6;
            // 
            // 极速下载按钮
            // 
            this.极速下载按钮.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.极速下载按钮.Enabled = false;
            this.极速下载按钮.Location = new System.Drawing.Point(11, 26);
            this.极速下载按钮.Name = "recordAddListBtn";
            this.极速下载按钮.Size = new System.Drawing.Size(84, 26);
            this.极速下载按钮.TabIndex = 9;
            this.极速下载按钮.Text = "开始下载";
            this.极速下载按钮.UseVisualStyleBackColor = false;
            this.极速下载按钮.Click += new System.EventHandler(this.极速下载按钮_Click);
            // 
            // 停止按钮
            // 
            this.停止按钮.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.停止按钮.Location = new System.Drawing.Point(11, 59);
            this.停止按钮.Name = "停止按钮";
            this.停止按钮.Size = new System.Drawing.Size(84, 23);
            this.停止按钮.TabIndex = 13;
            this.停止按钮.Text = "停止";
            this.停止按钮.UseVisualStyleBackColor = false;
            this.停止按钮.Click += new System.EventHandler(this.停止按钮_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 17);
            this.label6.TabIndex = 10;
            this.label6.Text = "执行进度：";
            // 
            // allProgressButton
            // 
            this.allProgressButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.allProgressButton.Font = new System.Drawing.Font("方正硬笔简体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.allProgressButton.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.allProgressButton.Location = new System.Drawing.Point(16, 80);
            this.allProgressButton.Name = "allProgressButton";
            this.allProgressButton.Size = new System.Drawing.Size(90, 56);
            this.allProgressButton.TabIndex = 18;
            this.allProgressButton.Text = Configs.BTN_BACKUP_SCAN_ALL_DIR_STR;
            this.allProgressButton.UseVisualStyleBackColor = false;
            this.allProgressButton.Click += new System.EventHandler(this.allProgressButton_Click);
            // 
            // 进度信息文本框
            // 
            this.进度信息文本框.BackColor = System.Drawing.Color.WhiteSmoke;
            this.进度信息文本框.Location = new System.Drawing.Point(120, 30);
            this.进度信息文本框.Margin = new System.Windows.Forms.Padding(6);
            this.进度信息文本框.Multiline = true;
            this.进度信息文本框.Name = "进度信息文本框";
            this.进度信息文本框.ReadOnly = true;
            this.进度信息文本框.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.进度信息文本框.Size = new System.Drawing.Size(447, 114);
            this.进度信息文本框.TabIndex = 11;
            // 
            // txGroupBox3
            // 
            this.txGroupBox3.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txGroupBox3.BorderColor = System.Drawing.Color.RoyalBlue;
            this.txGroupBox3.CaptionColor = System.Drawing.Color.Black;
            this.txGroupBox3.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.txGroupBox3.Controls.Add(this.label5);
            this.txGroupBox3.Controls.Add(this.保存目录编辑框);
            this.txGroupBox3.Controls.Add(this.设置目录按钮);
            this.txGroupBox3.Location = new System.Drawing.Point(24, 335);
            this.txGroupBox3.Name = "txGroupBox3";
            this.txGroupBox3.Size = new System.Drawing.Size(697, 73);
            this.txGroupBox3.TabIndex = 25;
            this.txGroupBox3.TabStop = false;
            this.txGroupBox3.Text = "极速网盘存储路径";
            this.txGroupBox3.TextMargin = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Location = new System.Drawing.Point(18, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "网盘存储路径：";
            // 
            // 保存目录编辑框
            // 
            this.保存目录编辑框.Enabled = false;
            this.保存目录编辑框.Location = new System.Drawing.Point(120, 35);
            this.保存目录编辑框.Margin = new System.Windows.Forms.Padding(6);
            this.保存目录编辑框.Multiline = true;
            this.保存目录编辑框.Name = "保存目录编辑框";
            this.保存目录编辑框.Size = new System.Drawing.Size(447, 20);
            this.保存目录编辑框.TabIndex = 8;
            // 
            // 设置目录按钮
            // 
            this.设置目录按钮.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.设置目录按钮.Location = new System.Drawing.Point(590, 33);
            this.设置目录按钮.Name = "设置目录按钮";
            this.设置目录按钮.Size = new System.Drawing.Size(84, 23);
            this.设置目录按钮.TabIndex = 12;
            this.设置目录按钮.Text = "设置目录";
            this.设置目录按钮.UseVisualStyleBackColor = false;
            this.设置目录按钮.Click += new System.EventHandler(this.设置目录按钮_Click);
            // 
            // txGroupBox1
            // 
            this.txGroupBox1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txGroupBox1.BorderColor = System.Drawing.Color.RoyalBlue;
            this.txGroupBox1.CaptionColor = System.Drawing.Color.Black;
            this.txGroupBox1.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.txGroupBox1.Controls.Add(this.txGroupBox2);
            this.txGroupBox1.Controls.Add(this.分享编辑框);
            this.txGroupBox1.Controls.Add(this.分享链接);
            this.txGroupBox1.Controls.Add(this.label3);
            this.txGroupBox1.Controls.Add(this.解析结果文本框);
            this.txGroupBox1.Location = new System.Drawing.Point(24, 15);
            this.txGroupBox1.Name = "txGroupBox1";
            this.txGroupBox1.Size = new System.Drawing.Size(697, 310);
            this.txGroupBox1.TabIndex = 24;
            this.txGroupBox1.TabStop = false;
            this.txGroupBox1.Text = "分享链接解析";
            this.txGroupBox1.TextMargin = 6;
            // 
            // txGroupBox2
            // 
            this.txGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.txGroupBox2.BorderColor = System.Drawing.Color.RoyalBlue;
            this.txGroupBox2.CaptionColor = System.Drawing.Color.Black;
            this.txGroupBox2.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.txGroupBox2.Controls.Add(this.parseButton);
            this.txGroupBox2.Controls.Add(this.clearButton);
            this.txGroupBox2.Controls.Add(this.searchButton);
            this.txGroupBox2.Controls.Add(this.HistoryLinkButton);
            this.txGroupBox2.Location = new System.Drawing.Point(533, 26);
            this.txGroupBox2.Name = "txGroupBox2";
            this.txGroupBox2.Size = new System.Drawing.Size(126, 155);
            this.txGroupBox2.TabIndex = 24;
            this.txGroupBox2.TabStop = false;
            this.txGroupBox2.Text = "操作";
            this.txGroupBox2.TextMargin = 6;
            // 
            // parseButton
            // 
            this.parseButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.parseButton.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.parseButton.Location = new System.Drawing.Point(20, 23);
            this.parseButton.Name = "parseButton";
            this.parseButton.Size = new System.Drawing.Size(84, 23);
            this.parseButton.TabIndex = 17;
            this.parseButton.Text = "请求解析";
            this.parseButton.UseVisualStyleBackColor = false;
            this.parseButton.Click += new System.EventHandler(this.ParseButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clearButton.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.clearButton.Location = new System.Drawing.Point(20, 54);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(84, 23);
            this.clearButton.TabIndex = 22;
            this.clearButton.Text = "清空";
            this.clearButton.UseVisualStyleBackColor = false;
            this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // searchButton
            // 
            this.searchButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.searchButton.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.searchButton.Location = new System.Drawing.Point(20, 116);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(84, 23);
            this.searchButton.TabIndex = 23;
            this.searchButton.Text = "自动化教程";
            this.searchButton.UseVisualStyleBackColor = false;
            this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // HistoryLinkButton
            // 
            this.HistoryLinkButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.HistoryLinkButton.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.HistoryLinkButton.Location = new System.Drawing.Point(20, 85);
            this.HistoryLinkButton.Name = "HistoryLinkButton";
            this.HistoryLinkButton.Size = new System.Drawing.Size(84, 23);
            this.HistoryLinkButton.TabIndex = 21;
            this.HistoryLinkButton.Text = "历史链接";
            this.HistoryLinkButton.UseVisualStyleBackColor = false;
            this.HistoryLinkButton.Click += new System.EventHandler(this.HistoryLinkButton_Click);
            // 
            // 分享编辑框
            // 
            this.分享编辑框.Location = new System.Drawing.Point(120, 54);
            this.分享编辑框.Margin = new System.Windows.Forms.Padding(6);
            this.分享编辑框.Multiline = true;
            this.分享编辑框.Name = "分享编辑框";
            this.分享编辑框.Size = new System.Drawing.Size(395, 105);
            this.分享编辑框.TabIndex = 0;
            // 
            // 分享链接
            // 
            this.分享链接.AutoSize = true;
            this.分享链接.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.分享链接.Location = new System.Drawing.Point(18, 100);
            this.分享链接.Name = "label2";
            this.分享链接.Size = new System.Drawing.Size(93, 17);
            this.分享链接.TabIndex = 2;
            this.分享链接.Text = "百度云链接：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 239);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "解析结果②：";
            // 
            // 解析结果文本框
            // 
            this.解析结果文本框.BackColor = System.Drawing.Color.WhiteSmoke;
            this.解析结果文本框.Location = new System.Drawing.Point(120, 195);
            this.解析结果文本框.Margin = new System.Windows.Forms.Padding(6);
            this.解析结果文本框.Multiline = true;
            this.解析结果文本框.Name = "解析结果文本框";
            this.解析结果文本框.ReadOnly = true;
            this.解析结果文本框.Size = new System.Drawing.Size(539, 96);
            this.解析结果文本框.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 190);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(164, 28);
            this.label1.TabIndex = 28;
            this.label1.Text = "留言给阿木";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(35, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 19);
            this.label2.TabIndex = 29;
            this.label2.Text = "今日剩余";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(15, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 19);
            this.label4.TabIndex = 31;
            this.label4.Text = "解析链接";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Azure;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonTodayLeft, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonCurEngine, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonEngineFeeRate, 0, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(737, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(170, 288);
            this.tableLayoutPanel1.TabIndex = 34;
            // 
            // buttonTodayLeft
            // 
            this.buttonTodayLeft.BackColor = System.Drawing.SystemColors.Control;
            this.buttonTodayLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTodayLeft.Location = new System.Drawing.Point(3, 31);
            this.buttonTodayLeft.Name = "buttonTodayLeft";
            this.buttonTodayLeft.Size = new System.Drawing.Size(164, 61);
            this.buttonTodayLeft.TabIndex = 32;
            this.buttonTodayLeft.Text = "0";
            this.buttonTodayLeft.UseVisualStyleBackColor = false;
            // 
            // buttonCurEngine
            // 
            this.buttonCurEngine.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCurEngine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCurEngine.Location = new System.Drawing.Point(3, 126);
            this.buttonCurEngine.Name = "buttonCurEngine";
            this.buttonCurEngine.Size = new System.Drawing.Size(164, 61);
            this.buttonCurEngine.TabIndex = 33;
            this.buttonCurEngine.Text = "button2";
            this.buttonCurEngine.UseVisualStyleBackColor = false;
            // 
            // buttonEngineFeeRate
            // 
            this.buttonEngineFeeRate.BackColor = System.Drawing.SystemColors.Control;
            this.buttonEngineFeeRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEngineFeeRate.Location = new System.Drawing.Point(3, 221);
            this.buttonEngineFeeRate.Name = "buttonEngineFeeRate";
            this.buttonEngineFeeRate.Size = new System.Drawing.Size(164, 64);
            this.buttonEngineFeeRate.TabIndex = 34;
            this.buttonEngineFeeRate.Text = "免费次数";
            this.buttonEngineFeeRate.UseVisualStyleBackColor = false;
            // 
            // linkEngineFeeHelp
            // 
            this.linkEngineFeeHelp.AutoSize = true;
            this.linkEngineFeeHelp.BackColor = System.Drawing.Color.Transparent;
            this.linkEngineFeeHelp.LinkColor = System.Drawing.Color.Azure;
            this.linkEngineFeeHelp.Location = new System.Drawing.Point(758, 308);
            this.linkEngineFeeHelp.Name = "linkEngineFeeHelp";
            this.linkEngineFeeHelp.Size = new System.Drawing.Size(136, 17);
            this.linkEngineFeeHelp.TabIndex = 35;
            this.linkEngineFeeHelp.TabStop = true;
            this.linkEngineFeeHelp.Text = "高级会员过客点这里";
            this.linkEngineFeeHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEngineFeeHelp_LinkClicked);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(919, 623);
            this.Controls.Add(this.linkEngineFeeHelp);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.txGroupBox4);
            this.Controls.Add(this.txGroupBox3);
            this.Controls.Add(this.txGroupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网盘极速下载";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_Closing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.txGroupBox4.ResumeLayout(false);
            this.txGroupBox4.PerformLayout();
            this.txGroupBox5.ResumeLayout(false);
            this.txGroupBox3.ResumeLayout(false);
            this.txGroupBox3.PerformLayout();
            this.txGroupBox1.ResumeLayout(false);
            this.txGroupBox1.PerformLayout();
            this.txGroupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
