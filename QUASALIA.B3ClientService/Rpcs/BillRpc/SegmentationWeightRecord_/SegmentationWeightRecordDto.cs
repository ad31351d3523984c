/*
 * Defines the data form that carries one segmentation weigh record between client and service,
 * adding barcode, goods, weight, batch, card, user and in-store fields to the shared client sync
 * DTO.
 */
using System;
using System.Linq.Expressions;
using System.Security.Permissions;
using Forks.EnterpriseServices.DataForm;
using Forks.EnterpriseServices;
using QUASALIA.B3Frameworks;
using QUASALIA.B3ClientService.BO;

namespace QUASALIA.B3ClientService.Rpcs.BillRpc.SegmentationWeightRecord_
{
    [DFClass]
    [Serializable]
    public class SegmentationWeightRecordDto : ClientSyncBaseDto
    {
        public string BarCode { get; set; }

        public long Goods_ID { get; set; }

        public string Goods_Name { get; set; }

        public string Goods_Spec { get; set; }

        public decimal Weight { get; set; }

        public string ProductBatch { get; set; }

        /// <summary>
        /// GetWeightRecordList matches on this field.
        /// </summary>
        public string CardBarCode { get; set; }

        public string BiaoShi { get; set; }

        public string CreateUserName { get; set; }

        /// <summary>
        /// Matches the weigh record flag that an in-store insert sets to true for the same barcode.
        /// </summary>
        public bool IsInStored { get; set; }
    }
}
