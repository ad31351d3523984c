using System;
using System.Collections.Generic;
using System.Linq;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.EnterpriseServices.JsonRpc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QUASALIA.B3ClientService.BO;

namespace QUASALIA.B3ClientService.Rpcs.BillRpc
{
    /// <summary>
    /// 验质分圈: the inspection of the 验质员 station (grade, head count, pens and sanctions of a
    /// weigh bill).
    /// </summary>
    [Rpc]
    public static class HouseAndSanctionRpc
    {
        /// <summary>
        /// The bills not deleted that were weighed on the date.
        /// </summary>
        internal static List<WeightBill> BillsOf(IDmoSession session, DateTime date, params IDQCondition[] conditions)
        {
            return WeightBillRpc.DayListOf<WeightBill>(session, "WeighTime", date, conditions.Concat(new[] { DQCondition.EQ("DeleteState", false) }).ToArray());
        }

        /// <summary>
        /// The bills of the weigh date; AlreadyHouse once the inspection has put them in pens.
        /// </summary>
        [Rpc]
        public static string GetHouseAndSanctionList(DateTime date)
        {
            using (var session = Dmo.NewSession())
            {
                return JsonConvert.SerializeObject(BillsOf(session, date).Select(x => new { x.ID, AlreadyHouse = !string.IsNullOrEmpty(x.HouseNames), x.B3ID, x.Employee_Name, x.Supplier_Name, x.Number, x.HouseNames }));
            }
        }

        /// <summary>
        /// 已收头数: the head of the date's bills that the inspection has put in pens.
        /// </summary>
        [Rpc]
        public static int GetDetailTotalNumber(DateTime date)
        {
            using (var session = Dmo.NewSession())
            {
                return BillsOf(session, date).Where(x => !string.IsNullOrEmpty(x.HouseNames)).Sum(x => x.Number ?? 0);
            }
        }

        /// <summary>
        /// A bill's grade and head count with its pens and sanctions.
        /// </summary>
        [Rpc]
        public static string GetHouseAndSanctionDetail(long id)
        {
            using (var session = Dmo.NewSession())
            {
                var bill = (WeightBill)session.Load(new DmoIdentity(typeof(WeightBill), id));
                var ids = new[] { id };
                return JsonConvert.SerializeObject(new { bill.ID, bill.HogGrade_ID, bill.HogGrade_Name, bill.Number, HouseDetails = WeightBillRpc.ListOf<WeightBill_HouseDetail>(session, "WeightBill_ID", ids), SanctionDetails = WeightBillRpc.ListOf<WeightBill_SanctionDetail>(session, "WeightBill_ID", ids) });
            }
        }

        /// <summary>
        /// Saves the inspection: grade, pens and sanctions replace the bill's, and the head count
        /// becomes the bill's. The 过磅员 station reads a bill's first weighing row back and sums
        /// the rows into the bill, so that row takes the head the other rows do not hold. A single
        /// slaughter order row of the bill follows the pens. Answers whether the bill has more
        /// than one order row (their pens are left to the user).
        /// </summary>
        [Rpc]
        public static bool UpdateInsertHouseAndSanction(string json)
        {
            var edit = JObject.Parse(json);
            var id = (long)edit["ID"];
            var houses = edit["HouseDetails"].ToObject<List<WeightBill_HouseDetail>>();
            var sanctions = edit["SanctionDetails"].ToObject<List<WeightBill_SanctionDetail>>();
            var ids = new[] { id };
            using (var session = Dmo.NewSession())
            {
                var bill = (WeightBill)session.Load(new DmoIdentity(typeof(WeightBill), id));
                bill.HogGrade_ID = (long?)edit["HogGrade_ID"];
                bill.HogGrade_Name = (string)edit["HogGrade_Name"];
                bill.Number = (int?)edit["Number"];
                bill.HouseNames = string.Join(",", houses.Select(x => x.LiveColonyHouse_Name));
                bill.SanctionNumber = sanctions.Sum(x => x.Number);
                session.Update(bill);
                var details = WeightBillRpc.ListOf<WeightBill_Detail>(session, "WeightBill_ID", ids);
                if (details.Any())
                {
                    details[0].Number = bill.Number - details.Skip(1).Sum(x => x.Number);
                    session.Update(details[0]);
                }
                foreach (var type in new[] { typeof(WeightBill_HouseDetail), typeof(WeightBill_SanctionDetail) })
                {
                    var delete = new DQDeleteDom(type);
                    delete.Where.Conditions.Add(DQCondition.EQ("WeightBill_ID", id));
                    session.ExecuteNonQuery(delete);
                }
                foreach (var detail in houses.Cast<object>().Concat(sanctions))
                {
                    session.Insert(detail);
                }
                var orders = WeightBillRpc.ListOf<OrderDetail>(session, "WeightBill_ID", ids);
                if (orders.Count == 1)
                {
                    orders[0].LiveColonyHouse_Name = bill.HouseNames;
                    session.Update(orders[0]);
                }
                session.Commit();
                return orders.Count > 1;
            }
        }
    }
}
