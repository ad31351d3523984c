using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 分割产品追溯: the trace row written with each weighed cut.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class SegmentationByPproductTrace
    {
        public long ID { get; set; }

        public string BarCode { get; set; }

        public long Goods_ID { get; set; }

        public string Goods_Name { get; set; }

        public string Goods_Spec { get; set; }

        public decimal Weight { get; set; }

        public DateTime ProductTime { get; set; }
    }

    public static class SegmentationByPproductTraceBL
    {
        /// <summary>Writes the trace in the caller's session, so it commits with the record.</summary>
        public static void Insert(IDmoSession session, SegmentationByPproductTrace trace)
        {
            session.Insert(trace);
        }
    }
}
