/*
 * Carries the same fields as SegmentationInStoreRecord on top of SyncBaseDto. GetDtoJson fills and
 * serializes it, and EToSegmentationInStore builds it from a weigh record.
 */
using BO.BO.Dtos;
using Forks.EnterpriseServices.DataForm;

namespace SegmentationInStore.Rpc.Dto
{
    [DFClass]
    public class SegmentationInStoreRecordDto : SyncBaseDto
    {

        /// <summary>
        /// Property names here must match SegmentationInStoreRecord, because the mapping there
        /// pairs properties by name.
        /// </summary>
        public string BarCode
        {
            get;
            set;
        }

        public long Goods_ID
        {
            get;
            set;
        }

        public string Goods_Name
        {
            get;
            set;
        }

        public string Goods_Spec
        {
            get;
            set;
        }

        public decimal Weight
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a DTO built by EToSegmentationInStore keeps Store_ID as null.
        /// </summary>
        public long? Store_ID
        {
            get;
            set;
        }

        public string Store_Name
        {
            get;
            set;
        }

        public string ProductBatch
        {
            get;
            set;
        }

        public string BiaoShi
        {
            get;
            set;
        }

        public string CardBarCode
        {
            get;
            set;
        }
    }
}
