using System;

namespace BO.BO
{
    /// <summary>
    /// 磅数记录: one scale reading (毛重 or 皮重); Delete marks one the user removed.
    /// </summary>
    [Serializable]
    public class WeightDetail
    {
        public long ID { get; set; }

        public long WeightBill_Detail_ID { get; set; }

        public DateTime Time { get; set; }

        public string Type { get; set; }

        public decimal Weight { get; set; }

        public bool Delete { get; set; }
    }
}
