using System;
using System.Windows.Forms;

namespace MyBaiduYun
{
    /// <summary>
    /// 启动界面：选择下载引擎。
    /// </summary>
    public class frmStart : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label engineLabel;
        private System.Windows.Forms.ComboBox engineComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ToolTip toolTip1;

        public frmStart()
        {
            InitializeComponent();
            foreach (DownloadEngine engine in DownloadEngine.engineList)
            {
                engineComboBox.Items.Add(engine.Name);
            }
            // Setting index 0 throws if engineList is empty. It also gives a default, and
            // DropDownList keeps a valid selection, so OkButton_Click has an index to use.
            engineComboBox.SelectedIndex = 0;
            toolTip1.SetToolTip(engineComboBox, DownloadEngine.GetTipText());
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // This index works only because the constructor adds items in engineList order.
            // Sorting or filtering the items would pick the wrong engine.
            DownloadEngine engine = DownloadEngine.engineList[engineComboBox.SelectedIndex];
            DownloadEngine.SetCurEngine(engine);
            Program.SelectedChannel = engine.Code;
            // On a modal form, setting DialogResult closes the form.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.engineLabel = new System.Windows.Forms.Label();
            this.engineComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // engineLabel
            // 
            this.engineLabel.AutoSize = true;
            this.engineLabel.Location = new System.Drawing.Point(24, 28);
            this.engineLabel.Name = "engineLabel";
            this.engineLabel.Text = "下载引擎：";
            // 
            // engineComboBox
            // 
            this.engineComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.engineComboBox.Location = new System.Drawing.Point(110, 24);
            this.engineComboBox.Name = "engineComboBox";
            this.engineComboBox.Size = new System.Drawing.Size(180, 25);
            this.engineComboBox.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(110, 70);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(84, 26);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "确定";
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // frmStart
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(320, 120);
            this.Controls.Add(this.engineLabel);
            this.Controls.Add(this.engineComboBox);
            this.Controls.Add(this.okButton);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择下载引擎";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
