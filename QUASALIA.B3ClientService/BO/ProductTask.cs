using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 生产任务: the planned output of one goods in a production batch; Number is the planned
    /// weight and SecondNumber the planned count.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class ProductTask
    {
        public long ID { get; set; }

        /// <summary>
        /// 生产批次 (its name)
        /// </summary>
        public string ProductBatch { get; set; }

        public string Goods_Name { get; set; }

        public decimal Number { get; set; }

        public decimal SecondNumber { get; set; }
    }
}
