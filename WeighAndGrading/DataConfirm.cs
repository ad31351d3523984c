using System;
using System.Drawing;
using System.Windows.Forms;
using BO.Utils.BillRpc;

namespace WeighAndGrading
{
    /// <summary>
    /// 数据校验: the slaughter date's records (not deleted), newest first, for checking.
    /// </summary>
    public class DataConfirm : Form
    {
        public DataConfirm(DateTime butcherDate)
        {
            Text = "数据校验 " + butcherDate.ToString("yyyy-MM-dd");
            Font = new Font("宋体", 12F);
            ClientSize = new Size(720, 560);
            StartPosition = FormStartPosition.CenterParent;
            var grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, ReadOnly = true };
            var columns = new[] { "Index", "序号", "Order", "顺序", "Technics_Name", "工艺", "Livestock_Name", "级别", "Weight", "重量", "Time", "时间", "IsDrop", "掉猪" };
            for (int i = 0; i < columns.Length; i += 2)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = columns[i], HeaderText = columns[i + 1], Width = 95 });
            }
            grid.Columns[5].DefaultCellStyle.Format = "HH:mm:ss";
            grid.DataSource = LocalGradeAndWeightBL.GetDetails(butcherDate, int.MaxValue);
            Controls.Add(grid);
        }
    }
}
