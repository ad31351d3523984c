using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 定级完毕: the order row of the date with this Order is finished for the technics.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class GradeFinish
    {
        public long ID { get; set; }

        public DateTime Date { get; set; }

        public int Order { get; set; }

        public short Technics { get; set; }
    }
}
