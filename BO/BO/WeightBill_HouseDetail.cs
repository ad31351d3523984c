using System;

namespace BO.BO
{
    /// <summary>
    /// 入圈信息: a pen the inspection put a bill's pigs in.
    /// </summary>
    [Serializable]
    public class WeightBill_HouseDetail : SyncBase
    {
        public long WeightBill_ID { get; set; }

        public long LiveColonyHouse_ID { get; set; }

        public string LiveColonyHouse_Name { get; set; }

        public int Index { get; set; }

        public int? Number { get; set; }
    }
}
