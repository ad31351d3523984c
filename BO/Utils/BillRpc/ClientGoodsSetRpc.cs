using System.Collections.Generic;
using BO.BO.Dtos;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;

namespace BO.Utils.BillRpc
{
    /// <summary>
    /// The server's ClientGoodsSetRpc, for the 分割称重 station's goods settings.
    /// </summary>
    public static class ClientGoodsSetRpc
    {
        public static List<ClientGoodsSetDto> GetList()
        {
            return JsonConvert.DeserializeObject<List<ClientGoodsSetDto>>(RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/BillRpc/ClientGoodsSetRpc/GetList"));
        }
    }
}
