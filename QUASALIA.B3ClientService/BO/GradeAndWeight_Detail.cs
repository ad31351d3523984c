using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 定级记录: one weighed and graded carcass, uploaded by the grading station; its ID is the
    /// carcass code (GradeAndWeight_ID) that CarcassStateWeight joins to.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class GradeAndWeight_Detail
    {
        public long ID { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 宰杀日期
        /// </summary>
        public DateTime Date { get; set; }

        public DateTime? Time { get; set; }

        /// <summary>
        /// 级别
        /// </summary>
        public long? Livestock_ID { get; set; }

        public string Livestock_Name { get; set; }

        /// <summary>
        /// 工艺: 0 烫褪, 1 毛剥
        /// </summary>
        public short? Technics { get; set; }

        public string Technics_Name { get; set; }

        /// <summary>
        /// 屠宰顺序
        /// </summary>
        public int? Order { get; set; }

        public long? OrderDetail_ID { get; set; }

        public decimal? Weight { get; set; }

        /// <summary>
        /// 掉猪
        /// </summary>
        public bool IsDrop { get; set; }

        public bool IsDeleted { get; set; }
    }
}
