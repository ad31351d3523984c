using System;

namespace BO.BO
{
    /// <summary>
    /// 异常明细: the head of a bill with one sanction.
    /// </summary>
    [Serializable]
    public class WeightBill_SanctionDetail : SyncBase
    {
        public long WeightBill_ID { get; set; }

        public long Sanction_ID { get; set; }

        public long AbnormalItem_ID { get; set; }

        public string AbnormalItem_Name { get; set; }

        public int Index { get; set; }

        public int? Number { get; set; }
    }
}
