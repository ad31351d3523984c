using System;

namespace BO.BO
{
    /// <summary>
    /// 过磅记录: one weighing row of a bill.
    /// </summary>
    [Serializable]
    public class WeightBill_Detail : SyncBase
    {
        public long WeightBill_ID { get; set; }

        public int Index { get; set; }

        public int? Number { get; set; }

        public decimal? MaoWeight { get; set; }

        public decimal? PiWeight { get; set; }

        public decimal? Weight { get; set; }
    }
}
