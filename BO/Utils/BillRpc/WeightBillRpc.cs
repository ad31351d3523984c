/*
 * Client-side calls to the server's weigh bill service. Each method appends its own name to the
 * shared base path, passes its arguments through RpcFacade.Call and, except for Delete, turns the
 * JSON text the server returns into typed objects with Json.NET. List arguments go over the wire
 * as one JSON string. Send is the only call that changes the objects it is given: it writes the
 * server's saved copies back into the bill, its detail and farmer rows, and the readings, matched
 * by position.
 */
using System;
using System.Collections.Generic;
using BO.BO;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BO.Utils.BillRpc
{
    /// <summary>
    /// The server's WeightBillRpc, for the 过磅员 station.
    /// </summary>
    public static class WeightBillRpc
    {
        private const string Url = "/MainSystem/B3ClientService/Rpcs/BillRpc/WeightBillRpc/";

        public static List<WeightBill> GetWeightBillList(long? car_ID = null, long? supplier_ID = null)
        {
            return JsonConvert.DeserializeObject<List<WeightBill>>(RpcFacade.Call<string>(Url + "GetWeightBillList", car_ID, supplier_ID));
        }

        public static List<Tuple<long, long?>> SyncBillB3Ids(List<long?> ids)
        {
            // The three Sync calls share one shape: the id list is sent as a single JSON array
            // string, with any null entries written as null, and the answer is read back as (long,
            // long?) pairs.
            return JsonConvert.DeserializeObject<List<Tuple<long, long?>>>(RpcFacade.Call<string>(Url + "SyncBillB3Ids", JsonConvert.SerializeObject(ids)));
        }

        public static List<Tuple<long, long?>> SyncWeightDetailB3Ids(List<long?> ids)
        {
            return JsonConvert.DeserializeObject<List<Tuple<long, long?>>>(RpcFacade.Call<string>(Url + "SyncWeightDetailB3Ids", JsonConvert.SerializeObject(ids)));
        }

        public static List<Tuple<long, long?>> SyncFarmerDetailB3Ids(List<long?> ids)
        {
            return JsonConvert.DeserializeObject<List<Tuple<long, long?>>>(RpcFacade.Call<string>(Url + "SyncFarmerDetailB3Ids", JsonConvert.SerializeObject(ids)));
        }

        /// <summary>
        /// (WeightBill_ID, detail ID, head count) of the given weighing rows.
        /// </summary>
        public static List<Tuple<long, long, int?>> SyncWeightDetailFirstNumber(List<long?> ids)
        {
            return JsonConvert.DeserializeObject<List<Tuple<long, long, int?>>>(RpcFacade.Call<string>(Url + "SyncWeightDetailFirstNumber", JsonConvert.SerializeObject(ids)));
        }

        /// <summary>
        /// Saves the bill with its rows and the readings; the server's IDs are written back into
        /// the objects given.
        /// </summary>
        public static bool Send(WeightBill bill, List<WeightDetail> records)
        {
            // The answer is one JSON object with Bill, Details, FarmerDetails and Records parts.
            // PopulateObject fills the existing instances rather than replacing them, so
            // references the caller already holds see the server's values.
            var saved = JObject.Parse(RpcFacade.Call<string>(Url + "Send", JsonConvert.SerializeObject(bill), JsonConvert.SerializeObject(records)));
            JsonConvert.PopulateObject(saved["Bill"].ToString(), bill);
            // Rows are matched by index, so each answer array must list its rows in the order they
            // were sent; if an array is shorter than the local list, indexing it throws.
            for (int i = 0; i < bill.Details.Count; i++)
            {
                JsonConvert.PopulateObject(saved["Details"][i].ToString(), bill.Details[i]);
            }
            for (int i = 0; i < bill.FarmerDetails.Count; i++)
            {
                JsonConvert.PopulateObject(saved["FarmerDetails"][i].ToString(), bill.FarmerDetails[i]);
            }
            for (int i = 0; i < records.Count; i++)
            {
                JsonConvert.PopulateObject(saved["Records"][i].ToString(), records[i]);
            }
            // Failures from the call or the parsing surface as exceptions, so a return here is
            // always true.
            return true;
        }

        public static void Delete(long id)
        {
            // The int the server returns is discarded.
            RpcFacade.Call<int>(Url + "Delete", id);
        }

        public static List<WeightDetail> GetWeightRecord(long detailId)
        {
            return JsonConvert.DeserializeObject<List<WeightDetail>>(RpcFacade.Call<string>(Url + "GetWeightRecord", detailId));
        }
    }
}
