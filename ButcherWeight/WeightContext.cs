using BO.Utils;
using QUASALIA.WinFormControl;

namespace ButcherWeight
{
    /// <summary>
    /// 称设置: the scale settings, kept in ButcherWeight_Config.xml in the working folder.
    /// </summary>
    public static class WeightContext
    {
        public const string ConfigFile = "ButcherWeight_Config.xml";

        private static ScaleSetting _config;

        public static ScaleSetting Config
        {
            get { return _config ?? (_config = XmlUtil.DeserializeFromFile<ScaleSetting>(ConfigFile)); }
        }

        public static void Save()
        {
            XmlUtil.SerializerObjToFile(Config, ConfigFile);
        }
    }
}
