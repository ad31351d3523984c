using System;

namespace BO.BO
{
    /// <summary>
    /// 急宰: a weigh bill with its head (WeightNumber) and its emergency head (HurryNumber).
    /// </summary>
    [Serializable]
    public class SelectHurryList
    {
        public long WeightBill_ID { get; set; }

        public long? B3WeighBill_ID { get; set; }

        public string Supplier_Name { get; set; }

        public string LiveColonyHouse_Name { get; set; }

        public int WeightNumber { get; set; }

        public int HurryNumber { get; set; }
    }
}
