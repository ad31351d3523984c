using System;

namespace BO.BO.Bill
{
    /// <summary>
    /// 排宰明细: one row of a slaughter date's order, a share of a weigh bill's head.
    /// </summary>
    [Serializable]
    public class OrderDetail
    {
        public long ID { get; set; }

        public DateTime Date { get; set; }

        public int Order { get; set; }

        public int PlanNumber { get; set; }

        public long WeightBill_ID { get; set; }

        public long? B3WeighBill_ID { get; set; }

        public string Supplier_Name { get; set; }

        public string LiveColonyHouse_Name { get; set; }

        public bool IsHurryButcher { get; set; }

        public bool SecondarySplit { get; set; }
    }
}
