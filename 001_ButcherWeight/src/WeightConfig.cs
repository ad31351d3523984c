using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace ButcherWeight
{
    /// <summary>
    /// 称设置: edits WeightContext.Config; the next start of the scale uses it.
    /// </summary>
    public class WeightConfig : Form
    {
        private readonly ComboBox comSetInput = new ComboBox();
        private readonly ComboBox rateSetInput = new ComboBox();
        private readonly ComboBox bitSetInput = new ComboBox();
        private readonly TextBox formatInput = new TextBox();
        private readonly ComboBox weightSetInput = new ComboBox();

        public WeightConfig()
        {
            Text = "称设置";
            Font = new Font("宋体", 12F);
            ClientSize = new Size(340, 250);
            StartPosition = FormStartPosition.CenterParent;
            comSetInput.Items.AddRange(SerialPort.GetPortNames());
            rateSetInput.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            bitSetInput.Items.AddRange(new object[] { "5", "6", "7", "8" });
            weightSetInput.Items.AddRange(new object[] { "IND560", "Xk3124", "Xk3190A9", "Xk3190D10" });
            AddRow(0, "端口", comSetInput);
            AddRow(1, "波特率", rateSetInput);
            AddRow(2, "数据位", bitSetInput);
            AddRow(3, "格式", formatInput);
            AddRow(4, "称型号", weightSetInput);
            var saveBtn = new Button { Text = "保存", Location = new Point(130, 205), Size = new Size(90, 32) };
            saveBtn.Click += saveBtn_Click;
            Controls.Add(saveBtn);

            var config = WeightContext.Config;
            comSetInput.Text = config.ComSet;
            rateSetInput.Text = config.RateSet + "";
            bitSetInput.Text = config.BitSet + "";
            formatInput.Text = config.Format;
            weightSetInput.Text = config.WeightSet;
        }

        private void AddRow(int row, string name, Control input)
        {
            Controls.Add(new Label { Text = name, Location = new Point(20, 22 + row * 36), AutoSize = true });
            input.Location = new Point(110, 18 + row * 36);
            input.Size = new Size(200, 26);
            Controls.Add(input);
        }

        private static int? ToInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : (int?)null;
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            var config = WeightContext.Config;
            config.ComSet = comSetInput.Text;
            config.RateSet = ToInt(rateSetInput.Text);
            config.BitSet = ToInt(bitSetInput.Text);
            config.Format = formatInput.Text;
            config.WeightSet = weightSetInput.Text;
            WeightContext.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
