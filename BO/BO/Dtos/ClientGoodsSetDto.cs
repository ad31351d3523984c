using System;

namespace BO.BO.Dtos
{
    /// <summary>
    /// A goods the server offers to the weighing stations, under the category Name.
    /// </summary>
    [Serializable]
    public class ClientGoodsSetDto
    {
        public string Name { get; set; }

        public long Goods_ID { get; set; }

        public string Goods_Name { get; set; }

        public string Goods_Code { get; set; }

        public string Goods_Spec { get; set; }
    }
}
