using BO.Utils;

namespace SegmentationWeight
{
    /// <summary>
    /// The scale settings (称设置), kept in SegmentationWeightConfig.xml in the working folder.
    /// </summary>
    public static class SegmentationWeightContext
    {
        public static readonly string ConfigFileName = "SegmentationWeightConfig.xml";

        private static SegmentationWeightConfig _config;

        public static SegmentationWeightConfig Config
        {
            get { return _config ?? (_config = XmlUtil.DeserializeFromFile<SegmentationWeightConfig>(ConfigFileName)); }
        }

        public static void Save(SegmentationWeightConfig config)
        {
            XmlUtil.SerializerObjToFile(config, ConfigFileName);
            _config = config;
        }
    }

    public class SegmentationWeightConfig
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
        /// 显示格式, e.g. "0.00"
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 称型号: IND560, IND231, Xk3124, Xk3190A9 or Xk3190D10
        /// </summary>
        public string WeightSet { get; set; }

        /// <summary>
        /// 称重方式: 0 shows each reading, 1 also gathers the readings in MinWeight..MaxWeight
        /// </summary>
        public int WeightType { get; set; }

        public decimal MinWeight { get; set; }

        public decimal MaxWeight { get; set; }
    }
}
