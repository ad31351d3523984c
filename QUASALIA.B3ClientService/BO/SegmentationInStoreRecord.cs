/*
 * Identity-keyed domain object for one stocked-in cut. It holds the goods and the store both as
 * IDs and as names, along with the creator, the creation time and nullable fields for the central
 * bill link.
 */
using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 分割车间入库: one stocked-in cut, keyed in use by BarCode; B3_ID is the central in-store bill.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class SegmentationInStoreRecord
    {
        public long ID { get; set; }

        public string BarCode { get; set; }

        public long Goods_ID { get; set; }

        public string Goods_Name { get; set; }

        public string Goods_Spec { get; set; }

        public decimal Weight { get; set; }

        /// <summary>
        /// Store_ID is nullable, unlike Goods_ID, so a record can be saved without a store.
        /// </summary>
        public long? Store_ID { get; set; }

        public string Store_Name { get; set; }

        public string BiaoShi { get; set; }

        public string ProductBatch { get; set; }

        public string CardBarCode { get; set; }

        public string CreateUserName { get; set; }

        public DateTime CreateTime { get; set; }

        public long? B3_ID { get; set; }

        public DateTime? SyncToB3DateTime { get; set; }
    }
}
