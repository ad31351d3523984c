/*
 * Entity with a short ID and a Name. Unlike Livestock and ProductBatch, it declares no KeyField
 * attribute.
 */
using System;
using Forks.EnterpriseServices;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    [Serializable]
    [BOClass]

    public class PurchaseType
    {
        /// <summary>
        /// 编码
        /// </summary>
        public short ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }

}
