using System;

namespace BO.BO.Bill
{
    /// <summary>
    /// 定级: a slaughter order row of a date as one technics (烫褪 0, 毛剥 1) grades it. The
    /// server lists them; in the offline database a row is a finish (完毕) still to be uploaded.
    /// </summary>
    [Serializable]
    public class GradeAndWeight
    {
        public long OrderDetail_ID { get; set; }

        /// <summary>
        /// 屠宰顺序
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 头数
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 已宰: carcasses graded to this row with this technics.
        /// </summary>
        public int Already { get; set; }

        public bool Finish { get; set; }

        public DateTime Date { get; set; }

        public short Technics { get; set; }
    }
}
