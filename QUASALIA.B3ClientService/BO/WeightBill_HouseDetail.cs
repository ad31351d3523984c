/*
 * Holds one pen a weigh bill's pigs were put in, stored as its own row with an identity ID.
 */
using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 入圈信息: a pen the inspection put a bill's pigs in.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class WeightBill_HouseDetail
    {
        public long ID { get; set; }

        public long? B3ID { get; set; }

        /// <summary>
        /// All rows of this bill are deleted and inserted again each time the inspection is saved.
        /// </summary>
        public long WeightBill_ID { get; set; }

        public long LiveColonyHouse_ID { get; set; }

        /// <summary>
        /// These names are joined with commas, in list order, into the bill's HouseNames.
        /// </summary>
        public string LiveColonyHouse_Name { get; set; }

        public int Index { get; set; }

        public int? Number { get; set; }
    }
}
