using System;
using System.Windows.Forms;

namespace MyBaiduYun
{
    /// <summary>
    /// 历史链接：在表格中改写描述后点“更改描述”保存；选中一行点“使用该链接”返回其链接。
    /// </summary>
    public class HistoryLinks02 : Form
    {
        private System.Windows.Forms.DataGridView linkGridView;
        private System.Windows.Forms.DataGridViewButtonColumn actionColumn;
        private System.Windows.Forms.Button okButton;

        public string ReturnLink { get; set; }

        public HistoryLinks02()
        {
            InitializeComponent();
        }

        private void HistoryLinks02_Load(object sender, EventArgs e)
        {
            LinkDataTable table = new LinkDataTable();
            foreach (LinkModel link in SqliteDataAcess.LoadLinks())
            {
                table.Add(link);
            }
            linkGridView.DataSource = table.GetItems();
            // The hidden LinkModel column holds each row's model, and RowLink reads it back. It
            // must stay in the bound data.
            linkGridView.Columns["LinkModel"].Visible = false;
            linkGridView.Columns["Id"].ReadOnly = true;
            linkGridView.Columns["time"].ReadOnly = true;
        }

        private LinkModel RowLink(int rowIndex)
        {
            return (LinkModel)linkGridView.Rows[rowIndex].Cells["LinkModel"].Value;
        }

        private void LinkGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and clicks in any other column are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != actionColumn.Index)
            {
                return;
            }
            LinkModel link = RowLink(e.RowIndex);
            // The edited description cell is copied into the model and saved by its id. Other
            // edited cells are not saved.
            link.LinkDesc = Convert.ToString(linkGridView.Rows[e.RowIndex].Cells["description"].Value);
            SqliteDataAcess.UpdateLinkDesc(link);
            MessageBox.Show("描述已更改", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // With no current row, the dialog stays open and ReturnLink stays null.
            if (linkGridView.CurrentRow == null)
            {
                return;
            }
            ReturnLink = RowLink(linkGridView.CurrentRow.Index).LinkString;
            // Setting DialogResult closes the modal dialog. The caller reads ReturnLink after
            // that.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.linkGridView = new System.Windows.Forms.DataGridView();
            this.actionColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.okButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.linkGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // linkGridView
            // 
            this.linkGridView.AllowUserToAddRows = false;
            this.linkGridView.AllowUserToDeleteRows = false;
            this.linkGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.linkGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.actionColumn});
            this.linkGridView.Location = new System.Drawing.Point(12, 12);
            this.linkGridView.MultiSelect = false;
            this.linkGridView.Name = "linkGridView";
            this.linkGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.linkGridView.Size = new System.Drawing.Size(660, 300);
            this.linkGridView.TabIndex = 0;
            this.linkGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LinkGridView_CellContentClick);
            // 
            // actionColumn
            // 
            this.actionColumn.HeaderText = "操作";
            this.actionColumn.Name = "actionColumn";
            this.actionColumn.Text = new LinkModel().Action;
            this.actionColumn.UseColumnTextForButtonValue = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(560, 324);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(112, 26);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "使用该链接";
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // HistoryLinks02
            // 
            this.ClientSize = new System.Drawing.Size(684, 362);
            this.Controls.Add(this.linkGridView);
            this.Controls.Add(this.okButton);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Name = "HistoryLinks02";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "历史链接";
            this.Load += new System.EventHandler(this.HistoryLinks02_Load);
            ((System.ComponentModel.ISupportInitialize)(this.linkGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
