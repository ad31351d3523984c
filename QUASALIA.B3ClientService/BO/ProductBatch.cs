using System;
using Forks.EnterpriseServices;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    [Serializable]
    [BOClass]
    [KeyField("ID", KeyGenType.Identity)]
    public class ProductBatch
    {
        /// <summary>
        /// Identity-generated key of this batch, declared without BaseInfo.
        /// </summary>
        public long ID { get; set; }

        public string Name { get; set; }    
    }
}
