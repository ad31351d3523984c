using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace QUASALIA.WinFormControl
{
    /// <summary>
    /// 称设置: edits a station's ScaleSetting, and the rows the station adds; 保存 keeps them.
    /// </summary>
    public class ScaleSettingForm : Form
    {
        private readonly ScaleSetting _config;
        private readonly Action _save;
        private readonly ComboBox comSetInput = new ComboBox();
        private readonly ComboBox rateSetInput = new ComboBox();
        private readonly ComboBox bitSetInput = new ComboBox();
        private readonly TextBox formatInput = new TextBox();
        private readonly ComboBox weightSetInput = new ComboBox();
        private int _rows;

        public ScaleSettingForm(ScaleSetting config, Action save)
        {
            _config = config;
            _save = save;
            Text = "称设置";
            Font = new Font("宋体", 12F);
            StartPosition = FormStartPosition.CenterParent;
            comSetInput.Items.AddRange(SerialPort.GetPortNames());
            rateSetInput.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            bitSetInput.Items.AddRange(new object[] { "5", "6", "7", "8" });
            weightSetInput.Items.AddRange(new object[] { "IND560", "Xk3124", "Xk3190A9", "Xk3190D10" });
            AddRow("端口", comSetInput);
            AddRow("波特率", rateSetInput);
            AddRow("数据位", bitSetInput);
            AddRow("格式", formatInput);
            AddRow("称型号", weightSetInput);

            comSetInput.Text = config.ComSet;
            rateSetInput.Text = config.RateSet + "";
            bitSetInput.Text = config.BitSet + "";
            formatInput.Text = config.Format;
            weightSetInput.Text = config.WeightSet;
        }

        protected void AddRow(string name, Control input)
        {
            Controls.Add(new Label { Text = name, Location = new Point(20, 20 + _rows * 36), AutoSize = true });
            input.Location = new Point(120, 16 + _rows * 36);
            input.Size = new Size(190, 26);
            Controls.Add(input);
            _rows++;
        }

        protected override void OnLoad(EventArgs e)
        {
            var saveBtn = new Button { Text = "保存", Location = new Point(125, 20 + _rows * 36), Size = new Size(90, 32) };
            saveBtn.Click += saveBtn_Click;
            Controls.Add(saveBtn);
            ClientSize = new Size(340, 70 + _rows * 36);
            base.OnLoad(e);
        }

        protected static decimal? ToDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : (decimal?)null;
        }

        /// <summary>
        /// Reads the station's own rows into its settings.
        /// </summary>
        protected virtual void Apply()
        {
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            _config.ComSet = comSetInput.Text;
            _config.RateSet = (int?)ToDecimal(rateSetInput.Text);
            _config.BitSet = (int?)ToDecimal(bitSetInput.Text);
            _config.Format = formatInput.Text;
            _config.WeightSet = weightSetInput.Text;
            Apply();
            _save();
            DialogResult = DialogResult.OK;
        }
    }
}
