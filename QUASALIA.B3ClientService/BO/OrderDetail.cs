using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 排宰明细: one row of a slaughter date's order, a share of a weigh bill's head.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class OrderDetail
    {
        public long ID { get; set; }

        /// <summary>
        /// 宰杀日期
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 序号 within the date.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 头数: the head of the bill slaughtered in this place.
        /// </summary>
        public int PlanNumber { get; set; }

        public long WeightBill_ID { get; set; }

        public long? B3WeighBill_ID { get; set; }

        public string Supplier_Name { get; set; }

        public string LiveColonyHouse_Name { get; set; }

        public bool IsHurryButcher { get; set; }

        public bool SecondarySplit { get; set; }
    }
}
