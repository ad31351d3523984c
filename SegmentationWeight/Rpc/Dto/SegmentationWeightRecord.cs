using System;
using BO.BO;
using Newtonsoft.Json;

namespace SegmentationWeight.Rpc.Dto
{
    /// <summary>
    /// One weighed cut in the station's offline database, sent to the server by
    /// SegmentationWeightRecordRpc. Index is only the row number shown in the grid.
    /// </summary>
    [Serializable]
    public class SegmentationWeightRecord : LocalSyncBase
    {
        public int Index { get; set; }

        public string BarCode { get; set; }

        public long Goods_ID { get; set; }

        public string Goods_Name { get; set; }

        public string Goods_Spec { get; set; }

        public decimal Weight { get; set; }

        public string ProductBatch { get; set; }

        public string CardBarCode { get; set; }

        public string BiaoShi { get; set; }

        public DateTime CreateTime { get; set; } = DateTime.Now;

        /// <summary>
        /// The fields of the server's SegmentationWeightRecordDto.
        /// </summary>
        public override string GetDtoJson()
        {
            return JsonConvert.SerializeObject(new { Client_ID = ID, Service_ID, BarCode, Goods_ID, Goods_Name, Goods_Spec, Weight, ProductBatch, CardBarCode, BiaoShi });
        }
    }
}
