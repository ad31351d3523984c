namespace QUASALIA.WinFormControl.WeightDataFormat
{
    /// <summary>
    /// XK3124（梅特勒-托利多 IND231）的连续输出与 IND560 同为托利多标准连续输出。
    /// </summary>
    public class Xk3124DataFormat : IND560DataFormat
    {
    }
}
