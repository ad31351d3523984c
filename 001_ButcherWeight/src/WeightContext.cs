using System;
using BO.Utils;

namespace ButcherWeight
{
    /// <summary>
    /// 称设置: the scale settings, kept in ButcherWeight_Config.xml in the working folder.
    /// </summary>
    public static class WeightContext
    {
        public const string ConfigFile = "ButcherWeight_Config.xml";

        private static WeightSetting _config;

        public static WeightSetting Config
        {
            get { return _config ?? (_config = XmlUtil.DeserializeFromFile<WeightSetting>(ConfigFile)); }
        }

        public static void Save()
        {
            XmlUtil.SerializerObjToFile(Config, ConfigFile);
        }
    }

    [Serializable]
    public class WeightSetting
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
