/*
 * Holds the traceability service's external network address setting, listed under the
 * intermediate-server group, and the constructor passes the new instance to
 * ConfigurationUtil.Fill.
 */
using Forks.Utils.Configuration;
using Forks.EnterpriseServices;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService
{
    [ConfigurationEnabled]
    public class B3ClientServiceOnLineConfig
    {
        #region 构造函数

        public B3ClientServiceOnLineConfig()
        {
            ConfigurationUtil.Fill(this);
        }
        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so this empty-string reference
        /// exists before Fill is called.
        /// </summary>
        private StringConfigRef _outNetUrl = new StringConfigRef("");

        [ConfigurationItemDescription("追溯外网地址")]
        [LogicName("外网地址")]
        [ConfigurationItemGroup("中间服务器")]
        public StringConfigRef OutNetUrl
        {
            set { _outNetUrl = value; }
            get { return _outNetUrl; }
        }

    }
}
