using System;

namespace BO.BO
{
    /// <summary>
    /// 待宰明细: a weigh bill with its ordered (AlreadyNumber) and remaining (LastNumber) head.
    /// </summary>
    [Serializable]
    public class NeedOrderEntity
    {
        public long WeightBill_ID { get; set; }

        public bool Show { get; set; }

        public long? B3ID { get; set; }

        public string Supplier_Name { get; set; }

        public string HouseNames { get; set; }

        public int? Number { get; set; }

        public int AlreadyNumber { get; set; }

        public int LastNumber { get; set; }

        public DateTime? WeighTime { get; set; }
    }
}
