using System;
using Forks.EnterpriseServices;
using Forks.EnterpriseServices.DomainObjects2;

namespace QUASALIA.B3ClientService.BO
{
    /// <summary>
    /// 调价表体折扣率带来的折扣方案项表体
    /// </summary>
    [Serializable]
    public class BodyDiscontItem : BaseInfo
    {
       /// <summary>
       /// 折扣率
       /// </summary>
        [ReferenceTo(typeof(BodyDiscontRelate),"Discont")]
        [Join("ID", "BodyDiscontItem_ID")]
        public decimal? Discont{ get; set; }    
    } 

    /// <summary>
    /// 调价表体折扣率带来的折扣方案项关系表
    /// </summary>
    [Serializable]
    [KeyField("BodyDiscontItem_ID")]
    [TSingSoft.WebPluginFramework.BOClass]
    public class BodyDiscontRelate
    {
        /// <summary>
        /// Key set to the item's own ID, which BodyDiscontItem joins to, so one relation row
        /// belongs to one item.
        /// </summary>
        public long BodyDiscontItem_ID { get; set; }     
        /// <summary>
        /// BodyDiscontItem.Discont reads its value from this column through that join.
        /// </summary>
        public decimal? Discont { get; set; }  
    }
}
