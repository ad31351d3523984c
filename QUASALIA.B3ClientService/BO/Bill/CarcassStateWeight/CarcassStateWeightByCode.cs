using System;
using Forks.EnterpriseServices;
using TSingSoft.WebPluginFramework;
using Forks.EnterpriseServices.DomainObjects2;

namespace QUASALIA.B3ClientService.BO.Bill.CarcassStateWeight
{
    /// <summary>
    /// 按编码查询胴体状态weightByCode
    /// </summary>
    [Serializable]
    [KeyField("GradeAndWeight_ID", KeyGenType.Identity)]
    [BOClass]
    public class CarcassStateWeightByCode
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
        /// 活猪编号
        /// </summary>
        [ReferenceTo(typeof(GradeAndWeight_Detail), "Livestock_ID")]
        [Join("GradeAndWeight_ID", "ID")]
        public long? Livestock_ID { get; set; }

        /// <summary>
        /// 活猪名称
        /// </summary>
        [ReferenceTo(typeof(GradeAndWeight_Detail), "Livestock_Name")]
        [Join("GradeAndWeight_ID", "ID")]
        public  string Livestock_Name { get; set; }

        /// <summary>
        /// 医检物名称
        /// </summary>
        public string Product_Name { get; set; }

        /// <summary>
        /// 只数
        /// </summary>
        public  decimal? Nubmber { get; set; }

        /// <summary>
        /// 剥皮后重量
        /// </summary>
        public  decimal? State1Weight { get; set; }

        /// <summary>
        /// 剥皮后时间
        /// </summary>
        public  DateTime Time { get; set; }
    }

}
