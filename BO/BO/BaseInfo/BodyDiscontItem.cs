using System;

namespace BO.BO.BaseInfo
{
    /// <summary>
    /// 扣重项: a deduction taken off a carcass's weight.
    /// </summary>
    [Serializable]
    public class BodyDiscontItem
    {
        public long ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 扣重
        /// </summary>
        public decimal? Discont { get; set; }
    }
}
