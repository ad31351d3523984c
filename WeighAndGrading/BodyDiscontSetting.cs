using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BO.BO.BaseInfo;
using BO.Utils;

namespace WeighAndGrading
{
    /// <summary>
    /// 扣重项: edits the deductions of the cached items (G_A_W_Data/Disconts.xml); saving writes
    /// the cache and the marker DiscontsChanged.txt, on which the 定级员 station uploads them.
    /// </summary>
    public class BodyDiscontSetting : Form
    {
        private readonly string discontPath = Path.Combine(GradeFrom.DATA_PATH, "Disconts.xml");
        private readonly List<BodyDiscontItem> items;
        private readonly DataGridView itemGrid = new DataGridView();

        public BodyDiscontSetting()
        {
            Text = "扣重项";
            Font = new Font("宋体", 12F);
            ClientSize = new Size(360, 420);
            StartPosition = FormStartPosition.CenterParent;
            items = XmlUtil.DeserializeFromFile<List<BodyDiscontItem>>(discontPath);

            itemGrid.AutoGenerateColumns = false;
            itemGrid.AllowUserToAddRows = false;
            itemGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "名称", DataPropertyName = "Name", ReadOnly = true, Width = 150 });
            itemGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "扣重", DataPropertyName = "Discont", Width = 100 });
            itemGrid.Location = new Point(10, 10);
            itemGrid.Size = new Size(340, 350);
            itemGrid.DataSource = items;
            Controls.Add(itemGrid);

            var saveBtn = new Button { Text = "保存", Location = new Point(135, 372), Size = new Size(90, 34) };
            saveBtn.Click += saveBtn_Click;
            Controls.Add(saveBtn);
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            itemGrid.EndEdit();
            XmlUtil.SerializerObjToFile(items, discontPath);
            File.WriteAllText(Path.Combine(GradeFrom.DATA_PATH, "DiscontsChanged.txt"), DateTime.Now.ToString());
            DialogResult = DialogResult.OK;
        }
    }
}
