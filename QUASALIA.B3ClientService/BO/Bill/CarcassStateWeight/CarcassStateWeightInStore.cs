/*
 * Stock-in weighing record for a carcass, keyed by GradeAndWeight_ID. Livestock_ID and
 * Livestock_Name are not stored here; they are read from GradeAndWeight_Detail by joining this
 * record's GradeAndWeight_ID to that type's ID.
 */
using System;
using Forks.EnterpriseServices;
using TSingSoft.WebPluginFramework;
using Forks.EnterpriseServices.DomainObjects2;

namespace QUASALIA.B3ClientService.BO.Bill.CarcassStateWeight
{
    /// <summary>
    /// 胴体称重入库表
    /// </summary>
    [Serializable]
    [BOClass]
    [KeyField("GradeAndWeight_ID", KeyGenType.Identity)]
    public class CarcassStateWeightInStore
    {
        /// <summary>
        /// 胴体编码
        /// </summary>
        public long GradeAndWeight_ID { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        /// 活猪编码
        /// </summary>
        [ReferenceTo(typeof(GradeAndWeight_Detail), "Livestock_ID")]
        [Join("GradeAndWeight_ID", "ID")]
        public long? Livestock_ID { get; set; }

        /// <summary>
        /// 活猪名称
        /// </summary>
        [ReferenceTo(typeof(GradeAndWeight_Detail), "Livestock_Name")]
        [Join("GradeAndWeight_ID", "ID")]
        public string Livestock_Name { get; set; }

        /// <summary>
        /// Plain stored text with no reference attribute, unlike the two livestock fields above.
        /// </summary>
        public string Product_Name { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal? Nubmber { get; set; }

        /// <summary>
        /// Nullable, and named like CarcassStateWeight.State2Weight.
        /// </summary>
        public  decimal? State2Weight { get; set; }

        /// <summary>
        /// Non-nullable, so an unassigned value is DateTime.MinValue rather than null.
        /// </summary>
        public  DateTime Time { get; set; }
    }
}
