/*
 * Holds an in-store segmentation record on the client, mapped to its own table and built on
 * LocalSyncBase. GetDtoJson copies the same-named properties into a SegmentationInStoreRecordDto
 * with AutoMapper. It then sets Client_ID from this record's ID and serializes the DTO to a JSON
 * string.
 */
using System;
using AutoMapper;
using BO.BO;
using BO.BO.Dtos;
using Forks.EnterpriseServices.DataForm;
using Forks.EnterpriseServices.DomainObjects2;
using Newtonsoft.Json;

namespace SegmentationInStore.Rpc.Dto
{
    [Serializable]
    [MapToTable("SegmentationInStoreRecord")]
    [DFClass]
    public class SegmentationInStoreRecord : LocalSyncBase
    {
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

        #region 用Rpc提交对象时会作为Json字符串进行传递
        public override string GetDtoJson()
        {
            // A new mapper configuration is built on every call. Properties are paired by name, so
            // a field added here reaches the JSON only if the DTO has a property with the same
            // name.
            SegmentationInStoreRecordDto dto = new MapperConfiguration(cfg  =>
            {
                cfg.CreateMap<SegmentationInStoreRecord, SegmentationInStoreRecordDto>();
            }).CreateMapper().Map<SegmentationInStoreRecordDto>(this);
            // Assigned after mapping, so it replaces whatever the mapper left in Client_ID with
            // this record's own ID.
            dto.Client_ID = this.ID;
            return JsonConvert.SerializeObject(dto);
        }
        #endregion
    }
}
