using System;

namespace BO.BO
{
    /// <summary>
    /// 养殖户明细: a farmer of a bill; DeleteState marks one removed after it was saved.
    /// </summary>
    [Serializable]
    public class WeightBill_FarmerDetail : SyncBase
    {
        public long WeightBill_ID { get; set; }

        public long? Farmer_ID { get; set; }

        public string Farmer_Name { get; set; }

        public int Index { get; set; }

        public int? Number { get; set; }

        public decimal? Weight { get; set; }

        public bool DeleteState { get; set; }
    }
}
