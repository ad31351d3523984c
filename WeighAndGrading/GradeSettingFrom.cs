using System.Windows.Forms;
using QUASALIA.WinFormControl;

namespace WeighAndGrading
{
    /// <summary>
    /// 称设置: edits GradeContext.Config; the next start of weighing uses it.
    /// </summary>
    public class GradeSettingFrom : ScaleSettingForm
    {
        private readonly ComboBox weightTypeInput = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox minWeightInput = new TextBox();
        private readonly TextBox maxWeightInput = new TextBox();
        private readonly TextBox discontInput = new TextBox();

        public GradeSettingFrom() : base(GradeContext.Config, GradeContext.Save)
        {
            weightTypeInput.Items.AddRange(new object[] { "即时", "稳定" });
            AddRow("称重方式", weightTypeInput);
            AddRow("最小重量", minWeightInput);
            AddRow("最大重量", maxWeightInput);
            AddRow("扣重", discontInput);

            var config = GradeContext.Config;
            weightTypeInput.SelectedIndex = config.WeightType == 0 ? 0 : 1;
            minWeightInput.Text = config.MinWeight + "";
            maxWeightInput.Text = config.MaxWeight + "";
            discontInput.Text = config.Discont + "";
        }

        protected override void Apply()
        {
            var config = GradeContext.Config;
            config.WeightType = weightTypeInput.SelectedIndex;
            config.MinWeight = ToDecimal(minWeightInput.Text) ?? 0;
            config.MaxWeight = ToDecimal(maxWeightInput.Text) ?? 0;
            config.Discont = ToDecimal(discontInput.Text);
        }
    }
}
