using System;
using System.Collections.Generic;
using System.Net;
using BO.BO.BaseInfo;
using BO.BO.Bill;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;

namespace BO.Utils.BillRpc
{
    /// <summary>
    /// The server's GradeAndWeightRpc, for the grading stations.
    /// </summary>
    public static class GradeAndWeightRpc
    {
        private const string Url = "/MainSystem/B3ClientService/Rpcs/BillRpc/GradeAndWeightRpc/";

        /// <summary>
        /// The order rows of the date for 烫褪 (tang) or 毛剥; a server that can't be reached
        /// throws TimeoutException, which the stations' refresh waits out.
        /// </summary>
        public static List<GradeAndWeight> GetGradeAndWeightList(DateTime date, bool tang)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<GradeAndWeight>>(RpcFacade.Call<string>(Url + "GetGradeAndWeightList", date, tang));
            }
            catch (WebException ex)
            {
                throw new TimeoutException(ex.Message, ex);
            }
        }

        public static List<BodyDiscontItem> GetBodyDiscontItem()
        {
            return JsonConvert.DeserializeObject<List<BodyDiscontItem>>(RpcFacade.Call<string>(Url + "GetBodyDiscontItem"));
        }

        /// <summary>
        /// Saves each item's deduction: (BodyDiscontItem ID, Discont).
        /// </summary>
        public static void SaveBodyDiscontItem(List<CTuple<long, decimal?>> items)
        {
            RpcFacade.Call<int>(Url + "SaveBodyDiscontItem", JsonConvert.SerializeObject(items));
        }
    }
}
