/*
 * Converts a weigh record into an in-store record by copying its barcode, goods ID, name, spec and
 * weight.
 */
namespace SegmentationInStore.Rpc.Dto
{
    public static class Ext
    {
        public static SegmentationInStoreRecordDto EToSegmentationInStore(this SegmentationWeightRecordDto record)
        {
            // Store fields, ProductBatch, BiaoShi and CardBarCode are left unset on the new
            // record.
            return new SegmentationInStoreRecordDto()
            {
                BarCode = record.BarCode,
                Goods_ID=record.Goods_ID,
                Goods_Name=record.Goods_Name,
                Goods_Spec=record.Goods_Spec,
                Weight=record.Weight
            };
        }
    }
}
