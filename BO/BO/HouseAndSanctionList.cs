using System;

namespace BO.BO
{
    /// <summary>
    /// A weigh bill in the 验质分圈 list; AlreadyHouse once the inspection put it in pens.
    /// </summary>
    [Serializable]
    public class HouseAndSanctionList
    {
        public long ID { get; set; }

        public bool AlreadyHouse { get; set; }

        public long? B3ID { get; set; }

        public string Employee_Name { get; set; }

        public string Supplier_Name { get; set; }

        public int? Number { get; set; }

        public string HouseNames { get; set; }
    }
}
