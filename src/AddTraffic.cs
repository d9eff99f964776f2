using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace MyBaiduYun
{
    /// <summary>
    /// 补充额度：扫码付款后提交付款人和金额，到账后刷新主界面的今日剩余。
    /// </summary>
    public class AddTraffic : Form
    {
        private Button todayLeft;
        private System.Windows.Forms.PictureBox codePictureBox;
        private System.Windows.Forms.Label payerLabel;
        private System.Windows.Forms.Label amountLabel;
        private System.Windows.Forms.TextBox payerTextBox;
        private System.Windows.Forms.TextBox amountTextBox;
        private System.Windows.Forms.Button submitButton;

        /// <summary>
        /// todayLeft is the main window's quota button. This form writes the refreshed quota into
        /// it only after a successful top-up.
        /// </summary>
        public AddTraffic(Button todayLeft)
        {
            this.todayLeft = todayLeft;
            InitializeComponent();
        }

        private void SubmitButton_Click(object sender, EventArgs e)
        {
            double amount;
            // The payer is trimmed before the check, so whitespace-only input is rejected. The
            // amount must parse as a double.
            if (string.IsNullOrEmpty(payerTextBox.Text.Trim()) || !double.TryParse(amountTextBox.Text, out amount))
            {
                MessageBox.Show("请填写付款人和金额", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            PayerInfo payerInfo = new PayerInfo()
            {
                payer = payerTextBox.Text.Trim(),
                amount = amount
            };
            // A null or empty reply counts as a server failure, and the form stays open so the
            // user can submit again.
            string result = HttpUtil.RunHttpSncPost(Configs.BASE_URL + "psanPay/addTraffic.jspx", payerInfo);
            if (string.IsNullOrEmpty(result))
            {
                MessageBox.Show("服务器开小差了，我们正努力修复！");
                return;
            }
            HttpResponse response = JsonConvert.DeserializeObject<HttpResponse>(result);
            if (Configs.SUCCESS.Equals(response.res))
            {
                // The new quota is read again from the local client, not taken from the reply, and
                // the form closes only after that.
                todayLeft.Text = DisplayUtil.LeftQuota2Display(CMDUtil.BaiduPCS_GetCurDateLeftQuota());
                this.Close();
                return;
            }
            MessageBox.Show(response.data, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.codePictureBox = new System.Windows.Forms.PictureBox();
            this.payerLabel = new System.Windows.Forms.Label();
            this.amountLabel = new System.Windows.Forms.Label();
            this.payerTextBox = new System.Windows.Forms.TextBox();
            this.amountTextBox = new System.Windows.Forms.TextBox();
            this.submitButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // codePictureBox
            // 
            this.codePictureBox.Image = global::MyBaiduYun.Properties.Resources.shouhuoma_square;
            this.codePictureBox.Location = new System.Drawing.Point(60, 16);
            this.codePictureBox.Name = "codePictureBox";
            this.codePictureBox.Size = new System.Drawing.Size(200, 200);
            this.codePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // payerLabel
            // 
            this.payerLabel.AutoSize = true;
            this.payerLabel.Location = new System.Drawing.Point(24, 233);
            this.payerLabel.Name = "payerLabel";
            this.payerLabel.Text = "付款人：";
            // 
            // amountLabel
            // 
            this.amountLabel.AutoSize = true;
            this.amountLabel.Location = new System.Drawing.Point(24, 273);
            this.amountLabel.Name = "amountLabel";
            this.amountLabel.Text = "金额：";
            // 
            // payerTextBox
            // 
            this.payerTextBox.Location = new System.Drawing.Point(100, 230);
            this.payerTextBox.Name = "payerTextBox";
            this.payerTextBox.Size = new System.Drawing.Size(190, 25);
            this.payerTextBox.TabIndex = 0;
            // 
            // amountTextBox
            // 
            this.amountTextBox.Location = new System.Drawing.Point(100, 270);
            this.amountTextBox.Name = "amountTextBox";
            this.amountTextBox.Size = new System.Drawing.Size(190, 25);
            this.amountTextBox.TabIndex = 1;
            // 
            // submitButton
            // 
            this.submitButton.Location = new System.Drawing.Point(100, 310);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new System.Drawing.Size(112, 26);
            this.submitButton.TabIndex = 2;
            this.submitButton.Text = "已付款，提交";
            this.submitButton.Click += new System.EventHandler(this.SubmitButton_Click);
            // 
            // AddTraffic
            // 
            this.ClientSize = new System.Drawing.Size(320, 355);
            this.Controls.Add(this.codePictureBox);
            this.Controls.Add(this.payerLabel);
            this.Controls.Add(this.amountLabel);
            this.Controls.Add(this.payerTextBox);
            this.Controls.Add(this.amountTextBox);
            this.Controls.Add(this.submitButton);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AddTraffic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "补充额度";
            ((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
