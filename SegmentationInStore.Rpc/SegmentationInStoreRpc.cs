/*
 * Overrides the insert, update and delete paths from SyncToServerBase for
 * SegmentationInStoreRecord, and hands out one shared instance through GetInstance. Two static
 * queries fetch weigh records not yet put in store. Each takes a JSON string from RpcFacade.Call
 * and deserializes it into a list of SegmentationWeightRecordDto.
 */
using System.Collections.Generic;
using BO;
using Newtonsoft.Json;
using Forks.JsonRpc.Client;
using SegmentationInStore.Rpc.Dto;

namespace SegmentationInStore.Rpc
{
    public class SegmentationInStoreRpc : SyncToServerBase<SegmentationInStoreRecord>
    {
        /// <summary>
        /// Guards the first creation of the shared instance.
        /// </summary>
        private static readonly object locker = new object();
        private static SegmentationInStoreRpc uniqueInstance;

        private SegmentationInStoreRpc()
        { }

        public static SegmentationInStoreRpc GetInstance()
        {
            // This is a double check. The outer test skips the lock once the instance exists, and
            // the inner test stops a thread that waited on the lock from building a second
            // instance.
            if (uniqueInstance == null)
            {
                lock (locker)
                {
                    if (uniqueInstance == null)
                    {
                        uniqueInstance = new SegmentationInStoreRpc();
                    }
                }
            }
            return uniqueInstance;
        }
        protected override string InsertRpcUrl
        {
            get
            {
                return "/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationInStoreRecordRpc/Insert";
            }
        }

        protected override string UpdateRpcUrl
        {
            get
            {
                return "/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationInStoreRecordRpc/Update";
            }
        }

        protected override string DeleteRpcUrl
        {
            get
            {
                return "/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationInStoreRecordRpc/Delete";
            }
        }


        /// <summary>
        /// The server sends the list as a JSON string rather than a typed result, so the client
        /// deserializes it here.
        /// </summary>
        public static List<SegmentationWeightRecordDto> GetNotInStoreList()
        {
            return JsonConvert.DeserializeObject<List<SegmentationWeightRecordDto>>(RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationWeightRecordRpc/GetNotInStoreList"));
        }

        public static List<SegmentationWeightRecordDto> GetNotInStoreListByMaxId(long id)
        {
            return JsonConvert.DeserializeObject<List<SegmentationWeightRecordDto>>(RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationWeightRecordRpc/GetNotInStoreListByMaxId", id));
        }

    }
}
