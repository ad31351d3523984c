/*
 * A weighing row of a bill. WeightBillRpc.Send sums the rows' Number and Weight into the bill, and
 * the inspection save resets the first row's Number.
 */
using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 过磅记录: one weighing row of a bill.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class WeightBill_Detail
    {
        public long ID { get; set; }

        /// <summary>
        /// An update through Send keeps the stored value.
        /// </summary>
        public long? B3ID { get; set; }

        public long WeightBill_ID { get; set; }

        public int Index { get; set; }

        public int? Number { get; set; }

        public decimal? MaoWeight { get; set; }

        public decimal? PiWeight { get; set; }

        public decimal? Weight { get; set; }
    }
}
