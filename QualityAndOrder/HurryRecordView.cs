using System;
using System.Drawing;
using System.Windows.Forms;
using BO.BO.Bill;
using BO.Utils.BillRpc;

namespace QualityAndOrder
{
    /// <summary>
    /// 急宰记录: a bill's emergency records; 撤销 undoes the selected ones, and Result is the head
    /// they held.
    /// </summary>
    public class HurryRecordView : Form
    {
        private readonly long weightBillId;

        public int Result { get; private set; }

        public HurryRecordView(long weightBillId, int weightNumber)
        {
            InitializeComponent();
            this.weightBillId = weightBillId;
            numberLabel.Text = string.Format("头数：{0}", weightNumber);
            BindGrid();
        }

        private void BindGrid()
        {
            recordGrid.DataSource = OrderDetailRpc.GetHurryRecordList(weightBillId);
        }

        private void undoBtn_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in recordGrid.SelectedRows)
            {
                var record = row.DataBoundItem as HurryRecord;
                OrderDetailRpc.DeleteHurryRecord(record.ID);
                Result += record.HurryNumber;
            }
            BindGrid();
        }

        private void InitializeComponent()
        {
            this.numberLabel = new Label();
            this.recordGrid = new DataGridView();
            this.H_Time = new DataGridViewTextBoxColumn();
            this.H_HurryNumber = new DataGridViewTextBoxColumn();
            this.undoBtn = new Button();
            this.closeBtn = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.recordGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // numberLabel
            // 
            this.numberLabel.Font = new Font("宋体", 15F);
            this.numberLabel.Location = new Point(20, 15);
            this.numberLabel.Size = new Size(300, 30);
            // 
            // recordGrid
            // 
            this.recordGrid.AllowUserToAddRows = false;
            this.recordGrid.AllowUserToDeleteRows = false;
            this.recordGrid.AutoGenerateColumns = false;
            this.recordGrid.Columns.AddRange(new DataGridViewColumn[] { this.H_Time, this.H_HurryNumber });
            this.recordGrid.DefaultCellStyle.Font = new Font("宋体", 15F);
            this.recordGrid.Location = new Point(20, 55);
            this.recordGrid.ReadOnly = true;
            this.recordGrid.RowHeadersVisible = false;
            this.recordGrid.RowTemplate.Height = 50;
            this.recordGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.recordGrid.Size = new Size(440, 330);
            // 
            // H_Time
            // 
            this.H_Time.DataPropertyName = "Time";
            this.H_Time.DefaultCellStyle.Format = "MM/dd HH:mm";
            this.H_Time.HeaderText = "时间";
            this.H_Time.Width = 250;
            // 
            // H_HurryNumber
            // 
            this.H_HurryNumber.DataPropertyName = "HurryNumber";
            this.H_HurryNumber.HeaderText = "急宰头数";
            this.H_HurryNumber.Width = 170;
            // 
            // undoBtn
            // 
            this.undoBtn.Font = new Font("宋体", 15F);
            this.undoBtn.Location = new Point(230, 400);
            this.undoBtn.Size = new Size(110, 55);
            this.undoBtn.Text = "撤销";
            this.undoBtn.Click += new EventHandler(this.undoBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.DialogResult = DialogResult.OK;
            this.closeBtn.Font = new Font("宋体", 15F);
            this.closeBtn.Location = new Point(350, 400);
            this.closeBtn.Size = new Size(110, 55);
            this.closeBtn.Text = "关闭";
            // 
            // HurryRecordView
            // 
            this.ClientSize = new Size(480, 470);
            this.Controls.Add(this.numberLabel);
            this.Controls.Add(this.recordGrid);
            this.Controls.Add(this.undoBtn);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "急宰记录";
            ((System.ComponentModel.ISupportInitialize)(this.recordGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private Label numberLabel;
        private DataGridView recordGrid;
        private DataGridViewTextBoxColumn H_Time;
        private DataGridViewTextBoxColumn H_HurryNumber;
        private Button undoBtn;
        private Button closeBtn;
    }
}
