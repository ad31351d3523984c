using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 磅数记录: one scale reading (毛重 or 皮重) of a weighing row.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class WeightDetail
    {
        public long ID { get; set; }

        public long WeightBill_ID { get; set; }

        public long WeightBill_Detail_ID { get; set; }

        public DateTime Time { get; set; }

        public string Type { get; set; }

        public decimal Weight { get; set; }

        public bool Delete { get; set; }
    }
}
