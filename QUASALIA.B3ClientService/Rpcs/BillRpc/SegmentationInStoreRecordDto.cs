/*
 * A data-form class. ClientSyncBaseDto contributes its sync fields, and these properties hold the
 * scanned barcode, the chosen goods and store with their names, the weight and the batch.
 */
using System;
using Forks.EnterpriseServices.DataForm;
using QUASALIA.B3ClientService.BO;

namespace QUASALIA.B3ClientService.Rpcs.BillRpc
{
    /// <summary>
    /// A stock-in record as a station sends it for Update.
    /// </summary>
    [DFClass]
    [Serializable]
    public class SegmentationInStoreRecordDto : ClientSyncBaseDto
    {
        public string BarCode { get; set; }

        public long Goods_ID { get; set; }

        public string Goods_Name { get; set; }

        public string Goods_Spec { get; set; }

        public decimal Weight { get; set; }

        /// <summary>
        /// Nullable, so a record may arrive without a store.
        /// </summary>
        public long? Store_ID { get; set; }

        public string Store_Name { get; set; }

        public string ProductBatch { get; set; }

        public string BiaoShi { get; set; }

        public string CardBarCode { get; set; }
    }
}
