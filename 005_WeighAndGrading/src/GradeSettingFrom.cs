using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace WeighAndGrading
{
    /// <summary>
    /// 称设置: edits GradeContext.Config; the next start of weighing uses it.
    /// </summary>
    public class GradeSettingFrom : Form
    {
        private readonly ComboBox comSetInput = new ComboBox();
        private readonly ComboBox rateSetInput = new ComboBox();
        private readonly ComboBox bitSetInput = new ComboBox();
        private readonly TextBox formatInput = new TextBox();
        private readonly ComboBox weightSetInput = new ComboBox();
        private readonly ComboBox weightTypeInput = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox minWeightInput = new TextBox();
        private readonly TextBox maxWeightInput = new TextBox();
        private readonly TextBox discontInput = new TextBox();

        public GradeSettingFrom()
        {
            Text = "称设置";
            Font = new Font("宋体", 12F);
            ClientSize = new Size(340, 400);
            StartPosition = FormStartPosition.CenterParent;
            comSetInput.Items.AddRange(SerialPort.GetPortNames());
            rateSetInput.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            bitSetInput.Items.AddRange(new object[] { "5", "6", "7", "8" });
            weightSetInput.Items.AddRange(new object[] { "IND560", "Xk3124", "Xk3190A9", "Xk3190D10" });
            weightTypeInput.Items.AddRange(new object[] { "即时", "稳定" });
            var rows = new Control[] { comSetInput, rateSetInput, bitSetInput, formatInput, weightSetInput, weightTypeInput, minWeightInput, maxWeightInput, discontInput };
            var names = new[] { "端口", "波特率", "数据位", "格式", "称型号", "称重方式", "最小重量", "最大重量", "扣重" };
            for (int i = 0; i < rows.Length; i++)
            {
                Controls.Add(new Label { Text = names[i], Location = new Point(20, 20 + i * 36), AutoSize = true });
                rows[i].Location = new Point(120, 16 + i * 36);
                rows[i].Size = new Size(190, 26);
                Controls.Add(rows[i]);
            }
            var saveBtn = new Button { Text = "保存", Location = new Point(125, 350), Size = new Size(90, 32) };
            saveBtn.Click += saveBtn_Click;
            Controls.Add(saveBtn);

            var config = GradeContext.Config;
            comSetInput.Text = config.ComSet;
            rateSetInput.Text = config.RateSet + "";
            bitSetInput.Text = config.BitSet + "";
            formatInput.Text = config.Format;
            weightSetInput.Text = config.WeightSet;
            weightTypeInput.SelectedIndex = config.WeightType == 0 ? 0 : 1;
            minWeightInput.Text = config.MinWeight + "";
            maxWeightInput.Text = config.MaxWeight + "";
            discontInput.Text = config.Discont + "";
        }

        private static decimal? ToDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : (decimal?)null;
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            var config = GradeContext.Config;
            config.ComSet = comSetInput.Text;
            config.RateSet = (int?)ToDecimal(rateSetInput.Text);
            config.BitSet = (int?)ToDecimal(bitSetInput.Text);
            config.Format = formatInput.Text;
            config.WeightSet = weightSetInput.Text;
            config.WeightType = weightTypeInput.SelectedIndex;
            config.MinWeight = ToDecimal(minWeightInput.Text) ?? 0;
            config.MaxWeight = ToDecimal(maxWeightInput.Text) ?? 0;
            config.Discont = ToDecimal(discontInput.Text);
            GradeContext.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
