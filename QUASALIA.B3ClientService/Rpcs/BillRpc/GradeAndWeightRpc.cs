using System;
using System.Collections.Generic;
using System.Linq;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.EnterpriseServices.JsonRpc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QUASALIA.B3ClientService.BO;
using QUASALIA.B3Frameworks.Utils;

namespace QUASALIA.B3ClientService.Rpcs.BillRpc
{
    /// <summary>
    /// 定级: the grading stations' order rows, their uploaded records and finishes, and the
    /// deduction items.
    /// </summary>
    [Rpc]
    public static class GradeAndWeightRpc
    {
        private static List<T> DayList<T>(IDmoSession session, DateTime date)
        {
            return WeightBillRpc.DayListOf<T>(session, "Date", date);
        }

        /// <summary>
        /// The order rows of the slaughter date for 烫褪 (tang) or 毛剥: each with its head count,
        /// the carcasses graded to it with that technics (deleted ones left out) and whether it
        /// is finished.
        /// </summary>
        [Rpc]
        public static string GetGradeAndWeightList(DateTime date, bool tang)
        {
            short technics = tang ? (short)0 : (short)1;
            using (var session = Dmo.NewSession())
            {
                var details = DayList<GradeAndWeight_Detail>(session, date).Where(x => x.Technics == technics && !x.IsDeleted).ToList();
                var finishes = DayList<GradeFinish>(session, date).Where(x => x.Technics == technics).ToList();
                return JsonConvert.SerializeObject(DayList<OrderDetail>(session, date).Select(x => new
                {
                    OrderDetail_ID = x.ID,
                    x.Order,
                    Number = x.PlanNumber,
                    Already = details.Count(d => d.OrderDetail_ID == x.ID),
                    Finish = finishes.Any(f => f.Order == x.Order),
                    x.Date,
                    Technics = technics,
                }));
            }
        }

        /// <summary>
        /// Stores an uploaded record and answers its ID.
        /// </summary>
        [Rpc]
        public static long Insert(string json)
        {
            var detail = JsonConvert.DeserializeObject<GradeAndWeight_Detail>(json);
            using (var session = Dmo.NewSession())
            {
                session.Insert(detail);
                session.Commit();
            }
            return detail.ID;
        }

        /// <summary>
        /// Copies an uploaded record onto the one with its Service_ID; 0 when there is none.
        /// </summary>
        [Rpc]
        public static int Update(string json)
        {
            using (var session = Dmo.NewSession())
            {
                var exist = session.Load(new DmoIdentity(typeof(GradeAndWeight_Detail), (long)JObject.Parse(json)["Service_ID"]));
                if (exist == null)
                {
                    return 0;
                }
                DmoUtil.CopyDmoFields(JsonConvert.DeserializeObject<GradeAndWeight_Detail>(json), exist, "ID");
                session.Update(exist);
                session.Commit();
            }
            return 1;
        }

        /// <summary>
        /// 完毕: the order row with this Order on the date is finished for the technics.
        /// </summary>
        [Rpc]
        public static int SetGradeFinish(int order, DateTime date, short technics)
        {
            using (var session = Dmo.NewSession())
            {
                if (!DayList<GradeFinish>(session, date).Any(x => x.Order == order && x.Technics == technics))
                {
                    session.Insert(new GradeFinish { Date = date.Date, Order = order, Technics = technics });
                    session.Commit();
                }
            }
            return 1;
        }

        /// <summary>
        /// 扣重项, each with its Discont, in ID order.
        /// </summary>
        [Rpc]
        public static string GetBodyDiscontItem()
        {
            var query = new DmoQuery(typeof(BodyDiscontItem));
            query.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", false));
            return JsonConvert.SerializeObject(query.EExecuteList());
        }

        /// <summary>
        /// Sets the Discont of each item's relation row, from the (ID, Discont) pairs; answers the
        /// rows changed.
        /// </summary>
        [Rpc]
        public static int SaveBodyDiscontItem(string json)
        {
            int changed = 0;
            using (var session = Dmo.NewSession())
            {
                foreach (var item in JsonConvert.DeserializeObject<List<Tuple<long, decimal?>>>(json))
                {
                    var dom = new DQUpdateDom(typeof(BodyDiscontRelate));
                    dom.Columns.Add(new DQUpdateColumn("Discont", item.Item2));
                    dom.Where.Conditions.Add(DQCondition.EQ("BodyDiscontItem_ID", item.Item1));
                    changed += session.ExecuteNonQuery(dom);
                }
                session.Commit();
            }
            return changed;
        }
    }
}
