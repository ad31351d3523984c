/*
 * Identity-keyed domain object for one piece by barcode. Unlike the cutting records, its goods,
 * weights, submitted flag, creation time and central link are all nullable.
 */
using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// A carcass piece moving out of and into store, by barcode and weight.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class TrunksIousOutInStoreRecord
    {
        public long ID { get; set; }

        public string BarCode { get; set; }

        public long? Goods_ID { get; set; }

        public string Goods_Name { get; set; }

        public int Number { get; set; }

        public decimal? Weight { get; set; }

        public decimal? LossWeight { get; set; }

        /// <summary>
        /// Three-valued: null is kept apart from false.
        /// </summary>
        public bool? IsSubmited { get; set; }

        public string CarcassStatus { get; set; }

        public long? B3_ID { get; set; }

        public DateTime? CreateTime { get; set; }
    }
}
