/*
 * Entity linking an ID to an abnormal item's ID and name. The name is stored as text next to the
 * ID, and there is no KeyField attribute.
 */
using System;
using Forks.EnterpriseServices;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    [Serializable]
    [BOClass]

    public class Sanction
    {
        /// <summary>
        /// 编码
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// 异常点编码
        /// </summary>
        public long AbnormalItem_ID { get; set; }

        /// <summary>
        /// 异常点名称
        /// </summary>
        public string AbnormalItem_Name { get; set; }
    }

}
