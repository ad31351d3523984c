using System;
using System.Collections.Generic;
using BO.BO;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;

namespace BO.Utils.BillRpc
{
    /// <summary>
    /// The server's HouseAndSanctionRpc, for the 验质员 station's inspection.
    /// </summary>
    public static class HouseAndSanctionRpc
    {
        private const string Url = "/MainSystem/B3ClientService/Rpcs/BillRpc/HouseAndSanctionRpc/";

        public static List<HouseAndSanctionList> GetHouseAndSanctionList(DateTime date)
        {
            return JsonConvert.DeserializeObject<List<HouseAndSanctionList>>(RpcFacade.Call<string>(Url + "GetHouseAndSanctionList", date));
        }

        public static HouseAndSanctionEdit GetHouseAndSanctionDetail(long id)
        {
            return JsonConvert.DeserializeObject<HouseAndSanctionEdit>(RpcFacade.Call<string>(Url + "GetHouseAndSanctionDetail", id));
        }

        /// <summary>
        /// Saves the inspection; true when the bill stands more than once in the slaughter order.
        /// </summary>
        public static bool UpdateInsertHouseAndSanction(HouseAndSanctionEdit dmo)
        {
            return RpcFacade.Call<bool>(Url + "UpdateInsertHouseAndSanction", JsonConvert.SerializeObject(dmo));
        }

        /// <summary>
        /// 已收头数 of the weigh date.
        /// </summary>
        public static int GetDetailTotalNumber(DateTime date)
        {
            return RpcFacade.Call<int>(Url + "GetDetailTotalNumber", date);
        }
    }
}
