using System;
using Forks.EnterpriseServices.DomainObjects2;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 客户端产品设置: one goods offered to the weighing stations, under the category Name.
    /// </summary>
    [Serializable]
    [KeyField("ID", KeyGenType.Identity)]
    [BOClass]
    public class ClientGoodsSet
    {
        public long ID { get; set; }

        public string Name { get; set; }

        public long Goods_ID { get; set; }

        public string Goods_Name { get; set; }

        public string Goods_Code { get; set; }

        public string Goods_Spec { get; set; }
    }
}
