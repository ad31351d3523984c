/*
 * Keeps a purchase weigh bill as one object: header fields for who weighed, supplier, zone,
 * purchase type, car, breed, grade, shack and animal-test data, remark, head, weight, pens and
 * sanctions, plus two child lists, the weighing rows and the farmer rows, each row pointing back
 * through WeightBill_ID.
 */
using System;
using System.Collections.Generic;

namespace BO.BO
{
    /// <summary>
    /// 过磅单: a purchase weigh bill with its weighing rows and farmers.
    /// </summary>
    [Serializable]
    public class WeightBill : SyncBill
    {
        /// <summary>
        /// Both lists start empty so a new bill can take rows at once; a setter replaces a list
        /// whole rather than merging into it.
        /// </summary>
        private List<WeightBill_Detail> _details = new List<WeightBill_Detail>();
        private List<WeightBill_FarmerDetail> _farmerDetails = new List<WeightBill_FarmerDetail>();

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

        /// <summary>
        /// The shack fields are kept as given; nothing here works out ShackMoney from ShackWeight
        /// and ShackPrice.
        /// </summary>
        public decimal? ShackWeight { get; set; }

        public decimal? ShackPrice { get; set; }

        public decimal? ShackMoney { get; set; }

        public decimal? JingJianFee { get; set; }

        public decimal? DiscontMoney { get; set; }

        public string AnimalTestNumber { get; set; }

        public DateTime? AnimalTestDate { get; set; }

        public string AnimalTestMan { get; set; }

        public string Remark { get; set; }

        public int? Number { get; set; }

        public decimal? Weight { get; set; }

        public string HouseNames { get; set; }

        public int? SanctionNumber { get; set; }

        public List<WeightBill_Detail> Details
        {
            get { return _details; }
            set { _details = value; }
        }

        /// <summary>
        /// Farmers removed after the bill was saved stay in this list with DeleteState set, so any
        /// total over it has to skip those rows.
        /// </summary>
        public List<WeightBill_FarmerDetail> FarmerDetails
        {
            get { return _farmerDetails; }
            set { _farmerDetails = value; }
        }
    }
}
