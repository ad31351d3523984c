using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.EnterpriseServices.JsonRpc;
using Newtonsoft.Json;
using QUASALIA.B3ClientService.BO;
using QUASALIA.B3Frameworks.Utils;

namespace QUASALIA.B3ClientService.Rpcs.BillRpc
{
    /// <summary>
    /// 生产任务
    /// </summary>
    [Rpc]
    public static class ProductTaskRpc
    {
        /// <summary>
        /// The JSON list of the tasks of the batch with this name.
        /// </summary>
        [Rpc]
        public static string GetListByBatch(string batch)
        {
            var query = new DmoQuery(typeof(ProductTask));
            query.Where.Conditions.Add(DQCondition.EQ("ProductBatch", batch));
            return JsonConvert.SerializeObject(query.EExecuteList());
        }
    }
}
