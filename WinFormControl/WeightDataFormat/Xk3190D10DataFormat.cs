namespace QUASALIA.WinFormControl.WeightDataFormat
{
    /// <summary>
    /// 耀华 XK3190-D10 的连续方式与 XK3190-A9 帧格式相同。
    /// </summary>
    public class Xk3190D10DataFormat : Xk3190A9DataFormat
    {
    }
}
