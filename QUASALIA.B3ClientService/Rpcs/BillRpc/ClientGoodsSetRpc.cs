using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.EnterpriseServices.JsonRpc;
using Newtonsoft.Json;
using QUASALIA.B3ClientService.BO;
using QUASALIA.B3Frameworks.Utils;

namespace QUASALIA.B3ClientService.Rpcs.BillRpc
{
    /// <summary>
    /// 客户端产品设置
    /// </summary>
    [Rpc]
    public static class ClientGoodsSetRpc
    {
        /// <summary>
        /// The JSON list of every goods set, in ID order.
        /// </summary>
        [Rpc]
        public static string GetList()
        {
            var query = new DmoQuery(typeof(ClientGoodsSet));
            query.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", false));
            return JsonConvert.SerializeObject(query.EExecuteList());
        }
    }
}
