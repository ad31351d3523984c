/*
 * A farmer row under a bill, saved by WeightBillRpc.Send and listed with the bill only while
 * DeleteState is false.
 */
using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 养殖户明细: a farmer of a bill.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class WeightBill_FarmerDetail
    {
        public long ID { get; set; }

        public long? B3ID { get; set; }

        public long WeightBill_ID { get; set; }

        public long? Farmer_ID { get; set; }

        public string Farmer_Name { get; set; }

        public int Index { get; set; }

        public int? Number { get; set; }

        public decimal? Weight { get; set; }

        /// <summary>
        /// Set instead of removing the row: Send saves it as sent, and GetWeightBillList drops it.
        /// </summary>
        public bool DeleteState { get; set; }
    }
}
