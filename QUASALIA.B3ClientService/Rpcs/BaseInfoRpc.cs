/*
 * Each Rpc method only names a business object type, and GetList builds, runs and serializes the
 * query for it. Adding another list therefore takes one more one-line method.
 */
using System.Collections;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.EnterpriseServices.JsonRpc;
using Newtonsoft.Json;
using QUASALIA.B3ClientService.BO;
using QUASALIA.B3Frameworks.Utils;

namespace QUASALIA.B3ClientService.Rpcs
{
    /// <summary>
    /// 基础信息: each list answers the JSON array of its objects, in ID order.
    /// </summary>
    [Rpc]
    public static class BaseInfoRpc
    {
        /// <summary>
        /// No Where condition is added, so every row of T is read and sent in one response; T only
        /// names the queried type.
        /// </summary>
        private static string GetList<T>()
        {
            var query = new DmoQuery(typeof(T));
            query.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", false));
            // EExecuteList runs the query without the explicit Dmo.NewSession that the bill Rpc
            // classes open.
            IList list = query.EExecuteList();
            // Json.NET writes each object's public properties, so the client receives the fields
            // as stored.
            return JsonConvert.SerializeObject(list);
        }

        /// <summary>
        /// Each one-line method below is what the client calls: its name gives the list and its
        /// type argument gives the table.
        /// </summary>
        [Rpc]
        public static string GetSupplierList() { return GetList<Supplier>(); }

        [Rpc]
        public static string GetPurchaseTypeList() { return GetList<PurchaseType>(); }

        [Rpc]
        public static string GetCarList() { return GetList<Car>(); }

        [Rpc]
        public static string GetLiveVarietiesList() { return GetList<LiveVarieties>(); }

        [Rpc]
        public static string GetEmployeeList() { return GetList<Employee>(); }

        [Rpc]
        public static string GetHogGradeList() { return GetList<HogGrade>(); }

        [Rpc]
        public static string GetZoneList() { return GetList<Zone>(); }

        [Rpc]
        public static string GetFarmerList() { return GetList<Farmer>(); }

        [Rpc]
        public static string GetLiveColonyHouseList() { return GetList<LiveColonyHouse>(); }

        [Rpc]
        public static string GetProductBatchList() { return GetList<ProductBatch>(); }

        [Rpc]
        public static string GetWorkShopList() { return GetList<WorkShop>(); }

        [Rpc]
        public static string GetWorkUnitList() { return GetList<WorkUnit>(); }

        [Rpc]
        public static string GetSanctionList() { return GetList<Sanction>(); }

        [Rpc]
        public static string GetLivestockList() { return GetList<Livestock>(); }
    }
}
