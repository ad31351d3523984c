/*
 * A sanction row of a bill. The inspection save deletes the bill's rows, inserts the ones sent and
 * sums their Number into the bill's SanctionNumber.
 */
using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 异常明细: the head of a bill with one sanction.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class WeightBill_SanctionDetail
    {
        public long ID { get; set; }

        public long? B3ID { get; set; }

        public long WeightBill_ID { get; set; }

        public long Sanction_ID { get; set; }

        public long AbnormalItem_ID { get; set; }

        public string AbnormalItem_Name { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// A null Number adds nothing to that sum.
        /// </summary>
        public int? Number { get; set; }
    }
}
