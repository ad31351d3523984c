using System;
using System.Collections.Generic;
using System.Linq;
using Forks.JsonRpc.Client;
using Newtonsoft.Json.Linq;

namespace BO.Utils
{
    /// <summary>
    /// The server's base-info lists (BaseInfoRpc) in the shapes the stations use.
    /// </summary>
    public static class BaseInfoRpcUtil
    {
        private static JArray GetList(string method)
        {
            return JArray.Parse(RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/BaseInfoRpc/" + method));
        }

        /// <summary>
        /// (ID as text, Name) of each row of the list the method answers.
        /// </summary>
        public static List<Tuple<string, string>> GetBaseInfoEntity(string method)
        {
            return GetList(method).Select(x => new Tuple<string, string>((string)x["ID"], (string)x["Name"])).ToList();
        }

        /// <summary>
        /// (ID, AbnormalItem_ID, AbnormalItem_Name) of each sanction.
        /// </summary>
        public static List<Tuple<long, long, string>> GetSanctionList()
        {
            return GetList("GetSanctionList").Select(x => new Tuple<long, long, string>((long)x["ID"], (long)x["AbnormalItem_ID"], (string)x["AbnormalItem_Name"])).ToList();
        }

        /// <summary>
        /// (ID, Name, Technics, Shortcut) of each livestock grade.
        /// </summary>
        public static List<CTuple<long, string, short, string>> GetLivestockList()
        {
            return GetList("GetLivestockList").Select(x => new CTuple<long, string, short, string>((long)x["ID"], (string)x["Name"], (short)x["Technics"], (string)x["Shortcut"])).ToList();
        }
    }
}
