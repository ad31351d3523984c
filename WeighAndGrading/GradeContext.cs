using System;
using System.IO;
using BO.Utils;
using QUASALIA.WinFormControl;

namespace WeighAndGrading
{
    /// <summary>
    /// 称设置 of the grading station, kept in G_A_W_Data/GradeConfig.xml in the working folder.
    /// </summary>
    public static class GradeContext
    {
        public static readonly string ConfigFile = Path.Combine(GradeFrom.DATA_PATH, "GradeConfig.xml");

        private static GradeSetting _config;

        public static GradeSetting Config
        {
            get { return _config ?? (_config = XmlUtil.DeserializeFromFile<GradeSetting>(ConfigFile)); }
        }

        public static void Save()
        {
            XmlUtil.SerializerObjToFile(Config, ConfigFile);
        }
    }

    [Serializable]
    public class GradeSetting : ScaleSetting
    {
        /// <summary>
        /// 称重方式: 0 records every reading at once; otherwise the steady value of each carcass,
        /// read between MinWeight and MaxWeight.
        /// </summary>
        public int WeightType { get; set; }

        public decimal MinWeight { get; set; }

        public decimal MaxWeight { get; set; }

        /// <summary>
        /// 扣重: taken off every reading.
        /// </summary>
        public decimal? Discont { get; set; }
    }
}
