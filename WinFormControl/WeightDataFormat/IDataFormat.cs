namespace QUASALIA.WinFormControl.WeightDataFormat
{
    /// <summary>
    /// 称重仪表连续输出的一帧数据格式。读串口的循环见到 Beginchar 开始一帧，收到 Endchar 结束
    /// （整帧 DataLength 个字符，连同首尾字符；超过 Bufsize 个字符的帧被截断），再交给 ParseAscii。
    /// </summary>
    public interface IDataFormat
    {
        /// <summary>
        /// 帧首字符
        /// </summary>
        char Beginchar { get; }

        /// <summary>
        /// 帧尾字符
        /// </summary>
        char Endchar { get; }

        /// <summary>
        /// 一帧的长度，连同首尾字符
        /// </summary>
        int DataLength { get; }

        /// <summary>
        /// 一帧最多收的字符数，过长即截断
        /// </summary>
        int Bufsize { get; }

        /// <summary>
        /// 解析一帧：weight 为仪表显示的重量（如 "12.34"、"-0.5"），isStatic 为稳定（不在动态）；坏帧返回 false
        /// </summary>
        bool ParseAscii(string frame, out string weight, out bool isStatic);
    }
}
