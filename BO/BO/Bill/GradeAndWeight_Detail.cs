using System;
using Newtonsoft.Json;

namespace BO.BO.Bill
{
    /// <summary>
    /// 定级记录: one weighed or graded carcass, kept in the offline database and uploaded by
    /// LocalGradeAndWeightBL.Sync.
    /// </summary>
    [Serializable]
    public class GradeAndWeight_Detail : LocalSyncBase
    {
        /// <summary>
        /// The record's local key (ID), which Insert sets.
        /// </summary>
        public long SID
        {
            get { return ID; }
        }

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
        /// 工艺: 0 烫褪, 1 毛剥; none until graded.
        /// </summary>
        public short? Technics { get; set; }

        public string Technics_Name { get; set; }

        /// <summary>
        /// 屠宰顺序 of the order row it was graded to.
        /// </summary>
        public int? Order { get; set; }

        public long? OrderDetail_ID { get; set; }

        public decimal? Weight { get; set; }

        /// <summary>
        /// 掉猪
        /// </summary>
        public bool IsDrop { get; set; }

        public bool IsDeleted { get; set; }

        public override string GetDtoJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
