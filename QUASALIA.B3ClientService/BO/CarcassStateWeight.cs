/*
 * Weighing record for one carcass, keyed by GradeAndWeight_ID. It has five numbered weight and
 * time pairs plus CurrentState and CurrentWeight. All of these are independent nullable
 * properties, and the class sets none of them from another.
 */
using System;
using Forks.EnterpriseServices;
using TSingSoft.WebPluginFramework;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.Utils;
using QUASALIA.B3ClientService.NamedValueTemplate;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 胴体状态称重表
    /// </summary>
    [Serializable]
    [KeyField("GradeAndWeight_ID", KeyGenType.Identity)]
    [BOClass]
    public class CarcassStateWeight
    {
        /// <summary>
        /// 胴体编码
        /// </summary>
        public long GradeAndWeight_ID { get; set; }
 
        /// <summary>
        /// Nullable number kept separately from the GradeAndWeight_ID key.
        /// </summary>
        public  long? Code { get; set; }
 
        /// <summary>
        /// 医检物编码
        /// </summary>
        public long? Product_ID { get; set; }

        /// <summary>
        /// Stored as text next to Product_ID, not looked up through a reference.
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
        public  DateTime? State1WeightTime { get; set; }

        /// <summary>
        /// Each numbered weight is paired with the time property that follows it, and both stay
        /// null until assigned.
        /// </summary>
        public decimal? State2Weight { get; set; }

        public DateTime? State2WeightTime { get; set; }

        public decimal? State3Weight { get; set; }

        public DateTime? State3WeightTime { get; set; }

        public decimal? State4Weight { get; set; }

        public DateTime? State4WeightTime { get; set; }

        public decimal? State5Weight { get; set; }

        public DateTime? State5WeightTime { get; set; }

        /// <summary>
        /// 当前胴体状态
        /// </summary>
        public NamedValue<胴体状态>?  CurrentState { get; set; }
       

        /// <summary>
        /// 当前胴体重量
        /// </summary>
        public decimal? CurrentWeight { get; set; }

       /// <summary>
        /// 时间
       /// </summary>
        public DateTime? Time { get; set; }
    }
}
