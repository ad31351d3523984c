using System;
using System.Collections.Generic;
using BO.BO;
using BO.BO.Bill;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BO.Utils.BillRpc
{
    /// <summary>
    /// The server's OrderDetailRpc: the slaughter order and the emergency records.
    /// </summary>
    public static class OrderDetailRpc
    {
        private const string Url = "/MainSystem/B3ClientService/Rpcs/BillRpc/OrderDetailRpc/";

        private static List<T> List<T>(string method, params object[] args)
        {
            return JsonConvert.DeserializeObject<List<T>>(RpcFacade.Call<string>(Url + method, args));
        }

        /// <summary>
        /// The bills of the weigh date waiting for the order: shown (true), hidden (false) or all.
        /// </summary>
        public static List<NeedOrderEntity> GetNeedOrderWeightBill(DateTime date, bool? show)
        {
            return List<NeedOrderEntity>("GetNeedOrderWeightBill", date, show);
        }

        public static List<OrderDetail> GetOrderDetail(DateTime date)
        {
            return List<OrderDetail>("GetOrderDetail", date);
        }

        public static int GetCurrentOrder(long id)
        {
            return RpcFacade.Call<int>(Url + "GetCurrentOrder", id);
        }

        public static int GetMaxOrder(DateTime date)
        {
            return RpcFacade.Call<int>(Url + "GetMaxOrder", date);
        }

        /// <summary>
        /// Puts the row at its Order, the later rows moving down; the new ID is written back into
        /// the row.
        /// </summary>
        public static long Insert(OrderDetail dmo)
        {
            dmo.ID = RpcFacade.Call<long>(Url + "Insert", JsonConvert.SerializeObject(dmo));
            return dmo.ID;
        }

        public static void ChangeShowType(long weightBillId, bool show)
        {
            RpcFacade.Call<int>(Url + "ChangeShowType", weightBillId, show);
        }

        /// <summary>
        /// The bill's head that neither the other order rows nor the emergency records hold.
        /// </summary>
        public static int GetLastNumber(long weightBillId, long excludeId)
        {
            return RpcFacade.Call<int>(Url + "GetLastNumber", weightBillId, excludeId);
        }

        public static int GetCurrentOrderPlanNumber(long id)
        {
            return RpcFacade.Call<int>(Url + "GetCurrentOrderPlanNumber", id);
        }

        public static void UpdateNumber(long id, int planNumber)
        {
            RpcFacade.Call<int>(Url + "UpdateNumber", id, planNumber);
        }

        public static void Delete(long id)
        {
            RpcFacade.Call<int>(Url + "Delete", id);
        }

        public static List<SelectHurryList> GetSelectHurryList(DateTime date)
        {
            return List<SelectHurryList>("GetSelectHurryList", date);
        }

        /// <summary>
        /// Records the row's HurryNumber; multi when the bill has several order rows, which the
        /// user must then mend.
        /// </summary>
        public static HurryRecord InsertHurryRecord(SelectHurryList row, out bool multi)
        {
            var saved = JObject.Parse(RpcFacade.Call<string>(Url + "InsertHurryRecord", JsonConvert.SerializeObject(row)));
            multi = (bool)saved["Multi"];
            return saved["Record"].ToObject<HurryRecord>();
        }

        public static int GetHurryRecordNumber(long weightBillId)
        {
            return RpcFacade.Call<int>(Url + "GetHurryRecordNumber", weightBillId);
        }

        public static List<HurryRecord> GetHurryRecordList(long weightBillId)
        {
            return List<HurryRecord>("GetHurryRecordList", weightBillId);
        }

        public static void DeleteHurryRecord(long id)
        {
            RpcFacade.Call<int>(Url + "DeleteHurryRecord", id);
        }
    }
}
