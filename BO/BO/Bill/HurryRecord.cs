using System;

namespace BO.BO.Bill
{
    /// <summary>
    /// 急宰记录: head of a weigh bill slaughtered out of the order; TotalNumber (the bill's head)
    /// is only printed.
    /// </summary>
    [Serializable]
    public class HurryRecord
    {
        public long ID { get; set; }

        public long WeightBill_ID { get; set; }

        public long? B3WeighBill_ID { get; set; }

        public string Supplier_Name { get; set; }

        public string LiveColonyHouse_Name { get; set; }

        public int HurryNumber { get; set; }

        public DateTime Time { get; set; }

        public int TotalNumber { get; set; }
    }
}
