using System;

namespace QUASALIA.WinFormControl
{
    /// <summary>
    /// 称设置: the port of a station's scale and the format of its frames.
    /// </summary>
    [Serializable]
    public class ScaleSetting
    {
        /// <summary>
        /// 端口
        /// </summary>
        public string ComSet { get; set; }

        /// <summary>
        /// 波特率
        /// </summary>
        public int? RateSet { get; set; }

        /// <summary>
        /// 数据位
        /// </summary>
        public int? BitSet { get; set; }

        /// <summary>
        /// 显示格式, e.g. 0.00
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 称型号: IND560, Xk3124, Xk3190A9 or Xk3190D10
        /// </summary>
        public string WeightSet { get; set; }
    }
}
