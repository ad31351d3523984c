/*
 * A dialog for striking readings out without changing them until OK is pressed. The constructor
 * keeps the caller's full list plus a working list of the readings not yet marked Delete, and the
 * grid always shows a fresh copy of that working list. OK marks every reading missing from the
 * working list; Cancel leaves every reading as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BO.BO;

namespace ButcherWeight
{
    /// <summary>
    /// 磅数记录: lists the readings; a removed reading is marked Delete when OK is pressed, not
    /// taken out of the list.
    /// </summary>
    public class RecordView : Form
    {
        /// <summary>
        /// This is the caller's own list, so the Delete flags set on OK are visible to the caller
        /// after the dialog closes.
        /// </summary>
        private readonly List<WeightDetail> _records;
        private readonly List<WeightDetail> _shown;
        private readonly DataGridView recordGrid = new DataGridView();

        public RecordView(List<WeightDetail> records)
        {
            _records = records;
            _shown = records.Where(x => !x.Delete).ToList();
            Text = "磅数记录";
            Font = new Font("宋体", 12F);
            ClientSize = new Size(460, 360);
            StartPosition = FormStartPosition.CenterParent;

            recordGrid.AutoGenerateColumns = false;
            recordGrid.AllowUserToAddRows = false;
            recordGrid.ReadOnly = true;
            recordGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            recordGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "时间", DataPropertyName = "Time", Width = 180 });
            recordGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "类型", DataPropertyName = "Type", Width = 80 });
            recordGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "重量", DataPropertyName = "Weight", Width = 100 });
            recordGrid.Location = new Point(10, 10);
            recordGrid.Size = new Size(440, 290);
            Controls.Add(recordGrid);
            Bind();

            var deleteBtn = new Button { Text = "删除", Location = new Point(10, 312), Size = new Size(90, 34) };
            deleteBtn.Click += deleteBtn_Click;
            var okBtn = new Button { Text = "确定", Location = new Point(260, 312), Size = new Size(90, 34) };
            okBtn.Click += okBtn_Click;
            var cancelBtn = new Button { Text = "取消", Location = new Point(360, 312), Size = new Size(90, 34), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { deleteBtn, okBtn, cancelBtn });
            CancelButton = cancelBtn;
        }

        private void Bind()
        {
            // Clearing the source and binding a new copy each time forces the grid to rebuild its
            // rows after a removal, since a plain list raises no change events.
            recordGrid.DataSource = null;
            recordGrid.DataSource = _shown.ToList();
        }

        private void deleteBtn_Click(object sender, EventArgs e)
        {
            if (recordGrid.CurrentRow == null)
            {
                return;
            }
            // The copy bound to the grid holds the same instances as _shown, so Remove finds the
            // selected object.
            _shown.Remove(recordGrid.CurrentRow.DataBoundItem as WeightDetail);
            Bind();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Readings already marked Delete before the dialog opened are absent from _shown too,
            // so they are set again, which leaves them unchanged.
            foreach (var record in _records.Where(x => !_shown.Contains(x)))
            {
                record.Delete = true;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
