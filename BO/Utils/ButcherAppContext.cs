using Forks.Utils.Configuration;

namespace BO.Utils
{
    /// <summary>
    /// The station's settings, read from the appSettings of its settings file (Client.exe.config).
    /// </summary>
    public class ButcherAppContext
    {
        private static readonly ButcherAppContext _context = new ButcherAppContext();

        public static ButcherAppContext Context
        {
            get { return _context; }
        }

        private readonly UrlConfig _urlConfig = new UrlConfig();

        public UrlConfig UrlConfig
        {
            get { return _urlConfig; }
        }

        private readonly UserConfig _userConfig = new UserConfig();

        public UserConfig UserConfig
        {
            get { return _userConfig; }
        }
    }

    [ConfigurationEnabled]
    public class UrlConfig
    {
        public UrlConfig()
        {
            ConfigurationUtil.Fill(this);
        }

        /// <summary>
        /// 中间服务器地址
        /// </summary>
        public string ServerUrl { get; set; }

        /// <summary>
        /// 追溯外网地址: the start of the QR codes on labels.
        /// </summary>
        public string OutAddress { get; set; }

        /// <summary>
        /// 离线数据库: the SQLite connection string of the station's own database.
        /// </summary>
        public string OfflineSqlConnection { get; set; }
    }

    [ConfigurationEnabled]
    public class UserConfig
    {
        public UserConfig()
        {
            ConfigurationUtil.Fill(this);
        }

        /// <summary>
        /// Whether the station starts online.
        /// </summary>
        public bool Connection { get; set; }
    }
}
