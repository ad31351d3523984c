/*
 * Holds one weigh record, deserialized from the JSON string that the not-in-store queries return,
 * so its property names must match that JSON's keys. EToSegmentationInStore turns each instance
 * into an in-store record.
 */
namespace SegmentationInStore.Rpc.Dto
{
    public class SegmentationWeightRecordDto
    {
        /// <summary>
        /// EToSegmentationInStore does not copy this value. It also drops CardBarCode, ProductBatch
        /// and BiaoShi, even though the in-store DTO has properties for them.
        /// </summary>
        public long ID
        {
            get;
            set;
        }

        public string BarCode
        {
            get;
            set;
        }

        /// <summary>
        /// 商品主键
        /// </summary>
        public long Goods_ID
        {
            get;
            set;
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string Goods_Name
        {
            get;
            set;
        }

        /// <summary>
        /// 商品规格
        /// </summary>
        public string Goods_Spec
        {
            get;
            set;
        }

        /// <summary>
        /// 重量
        /// </summary>
        public decimal Weight
        {
            get;
            set;
        }

        /// <summary>
        /// 卡条码
        /// </summary>
        public string CardBarCode
        {
            get;
            set;
        }

        /// <summary>
        /// 生产批次
        /// </summary>
        public string ProductBatch
        {
            get;
            set;
        }

        /// <summary>
        /// 条码标识
        /// </summary>
        public string BiaoShi { get; set; }
    }
}
