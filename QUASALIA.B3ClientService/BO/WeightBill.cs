using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 过磅单: a purchase weigh bill; B3ID is its number in the central system.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class WeightBill
    {
        private bool _show = true;

        public long ID { get; set; }

        public long? B3ID { get; set; }

        public string Creator { get; set; }

        public bool FinishCreate { get; set; }

        public bool FinishWeight { get; set; }

        public DateTime? WeighTime { get; set; }

        public long? Employee_ID { get; set; }

        public string Employee_Name { get; set; }

        public long? Supplier_ID { get; set; }

        public string Supplier_Name { get; set; }

        public long? Zone_ID { get; set; }

        public string Zone_Name { get; set; }

        public short? PurchaseType_ID { get; set; }

        public string PurchaseType_Name { get; set; }

        public long? Car_ID { get; set; }

        public string Car_Name { get; set; }

        public long? LiveVarieties_ID { get; set; }

        public string LiveVarieties_Name { get; set; }

        public long? HogGrade_ID { get; set; }

        public string HogGrade_Name { get; set; }

        public decimal? ShackWeight { get; set; }

        public decimal? ShackPrice { get; set; }

        public decimal? ShackMoney { get; set; }

        public decimal? JingJianFee { get; set; }

        public decimal? DiscontMoney { get; set; }

        public string AnimalTestNumber { get; set; }

        public DateTime? AnimalTestDate { get; set; }

        public string AnimalTestMan { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// 收购头数
        /// </summary>
        public int? Number { get; set; }

        /// <summary>
        /// 收购重量: the net weight of the weighing rows.
        /// </summary>
        public decimal? Weight { get; set; }

        /// <summary>
        /// 圈舍: the pens the inspection put the pigs in.
        /// </summary>
        public string HouseNames { get; set; }

        /// <summary>
        /// 异常明细: the head with a sanction.
        /// </summary>
        public int? SanctionNumber { get; set; }

        public bool DeleteState { get; set; }

        /// <summary>
        /// Shown in the list of bills waiting for the slaughter order (隐藏/显示 there).
        /// </summary>
        public bool Show
        {
            get { return _show; }
            set { _show = value; }
        }
    }
}
