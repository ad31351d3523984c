using BO.Utils;
using QUASALIA.WinFormControl;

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

    public class SegmentationWeightConfig : ScaleSetting
    {
        /// <summary>
        /// 称重方式: 0 shows each reading, 1 also gathers the readings in MinWeight..MaxWeight
        /// </summary>
        public int WeightType { get; set; }

        public decimal MinWeight { get; set; }

        public decimal MaxWeight { get; set; }
    }
}
