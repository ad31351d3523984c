using QUASALIA.WinFormControl;

namespace ButcherWeight
{
    /// <summary>
    /// 称设置: edits WeightContext.Config; the next start of the scale uses it.
    /// </summary>
    public class WeightConfig : ScaleSettingForm
    {
        public WeightConfig() : base(WeightContext.Config, WeightContext.Save)
        {
        }
    }
}
