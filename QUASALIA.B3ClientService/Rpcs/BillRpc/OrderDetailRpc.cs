using System;
using System.Collections.Generic;
using System.Linq;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.EnterpriseServices.JsonRpc;
using Newtonsoft.Json;
using QUASALIA.B3ClientService.BO;
using QUASALIA.B3Frameworks.Utils;

namespace QUASALIA.B3ClientService.Rpcs.BillRpc
{
    /// <summary>
    /// 排宰顺序 and 急宰 of the 验质员 station. A bill's head is either in its order rows (已排),
    /// in its emergency records, or still waiting (剩余).
    /// </summary>
    [Rpc]
    public static class OrderDetailRpc
    {
        private static List<OrderDetail> OrdersOf(IDmoSession session, DateTime date)
        {
            return WeightBillRpc.DayListOf<OrderDetail>(session, "Date", date);
        }

        /// <summary>
        /// 剩余: the bill's head less what its order rows hold and its emergency records took.
        /// </summary>
        private static int LastNumber(WeightBill bill, IEnumerable<OrderDetail> orders, IEnumerable<HurryRecord> hurries)
        {
            return (bill.Number ?? 0) - orders.Where(x => x.WeightBill_ID == bill.ID).Sum(x => x.PlanNumber) - hurries.Where(x => x.WeightBill_ID == bill.ID).Sum(x => x.HurryNumber);
        }

        private static OrderDetail Load(IDmoSession session, long id)
        {
            return (OrderDetail)session.Load(new DmoIdentity(typeof(OrderDetail), id));
        }

        private static T Read<T>(Func<IDmoSession, T> read)
        {
            using (var session = Dmo.NewSession())
            {
                return read(session);
            }
        }

        private static int Set(Type type, long id, string field, object value)
        {
            var dom = new DQUpdateDom(type);
            dom.Columns.Add(new DQUpdateColumn(field, value));
            dom.Where.Conditions.Add(DQCondition.EQ("ID", id));
            dom.EExecute();
            return 1;
        }

        private static int Remove(Type type, long id)
        {
            var dom = new DQDeleteDom(type);
            dom.Where.Conditions.Add(DQCondition.EQ("ID", id));
            dom.EExecute();
            return 1;
        }

        /// <summary>
        /// 待宰明细: the bills of the weigh date, shown ones (true), hidden ones (false) or all
        /// (null), with their ordered and remaining head.
        /// </summary>
        [Rpc]
        public static string GetNeedOrderWeightBill(DateTime date, bool? show)
        {
            using (var session = Dmo.NewSession())
            {
                var bills = show.HasValue ? HouseAndSanctionRpc.BillsOf(session, date, DQCondition.EQ("Show", show.Value)) : HouseAndSanctionRpc.BillsOf(session, date);
                var ids = bills.Select(x => x.ID).ToList();
                var orders = WeightBillRpc.ListOf<OrderDetail>(session, "WeightBill_ID", ids);
                var hurries = WeightBillRpc.ListOf<HurryRecord>(session, "WeightBill_ID", ids);
                return JsonConvert.SerializeObject(bills.Select(x => new { WeightBill_ID = x.ID, x.Show, x.B3ID, x.Supplier_Name, x.HouseNames, x.Number, AlreadyNumber = orders.Where(o => o.WeightBill_ID == x.ID).Sum(o => o.PlanNumber), LastNumber = LastNumber(x, orders, hurries), x.WeighTime }));
            }
        }

        [Rpc]
        public static string GetOrderDetail(DateTime date)
        {
            return JsonConvert.SerializeObject(Read(session => OrdersOf(session, date)));
        }

        [Rpc]
        public static int GetCurrentOrder(long id)
        {
            return Read(session => Load(session, id).Order);
        }

        /// <summary>
        /// The date's last order number, 0 when nothing is ordered.
        /// </summary>
        [Rpc]
        public static int GetMaxOrder(DateTime date)
        {
            return Read(session => OrdersOf(session, date).Select(x => x.Order).DefaultIfEmpty(0).Max());
        }

        /// <summary>
        /// Puts the row in its order on its date (排在指定ID的后面): the rows from that order on
        /// move down one. The supplier is the bill's. Answers the new row's ID.
        /// </summary>
        [Rpc]
        public static long Insert(string json)
        {
            var dmo = JsonConvert.DeserializeObject<OrderDetail>(json);
            using (var session = Dmo.NewSession())
            {
                foreach (var row in OrdersOf(session, dmo.Date).Where(x => x.Order >= dmo.Order))
                {
                    row.Order++;
                    session.Update(row);
                }
                dmo.Supplier_Name = ((WeightBill)session.Load(new DmoIdentity(typeof(WeightBill), dmo.WeightBill_ID))).Supplier_Name;
                session.Insert(dmo);
                session.Commit();
            }
            return dmo.ID;
        }

        [Rpc]
        public static int ChangeShowType(long weightBillId, bool show)
        {
            return Set(typeof(WeightBill), weightBillId, "Show", show);
        }

        /// <summary>
        /// The bill's head that no order row but the given one holds and no emergency record
        /// took.
        /// </summary>
        [Rpc]
        public static int GetLastNumber(long weightBillId, long excludeId)
        {
            return Read(session =>
            {
                var ids = new[] { weightBillId };
                var bill = (WeightBill)session.Load(new DmoIdentity(typeof(WeightBill), weightBillId));
                return LastNumber(bill, WeightBillRpc.ListOf<OrderDetail>(session, "WeightBill_ID", ids).Where(x => x.ID != excludeId), WeightBillRpc.ListOf<HurryRecord>(session, "WeightBill_ID", ids));
            });
        }

        [Rpc]
        public static int GetCurrentOrderPlanNumber(long id)
        {
            return Read(session => Load(session, id).PlanNumber);
        }

        [Rpc]
        public static int UpdateNumber(long id, int planNumber)
        {
            return Set(typeof(OrderDetail), id, "PlanNumber", planNumber);
        }

        [Rpc]
        public static int Delete(long id)
        {
            return Remove(typeof(OrderDetail), id);
        }

        /// <summary>
        /// 急宰: the bills of the date with their weighed head (WeightNumber) and the head their
        /// emergency records took (HurryNumber).
        /// </summary>
        [Rpc]
        public static string GetSelectHurryList(DateTime date)
        {
            return Read(session =>
            {
                var bills = HouseAndSanctionRpc.BillsOf(session, date);
                var hurries = WeightBillRpc.ListOf<HurryRecord>(session, "WeightBill_ID", bills.Select(x => x.ID));
                return JsonConvert.SerializeObject(bills.Select(x => new { WeightBill_ID = x.ID, B3WeighBill_ID = x.B3ID, x.Supplier_Name, LiveColonyHouse_Name = x.HouseNames, WeightNumber = x.Number ?? 0, HurryNumber = hurries.Where(h => h.WeightBill_ID == x.ID).Sum(h => h.HurryNumber) }));
            });
        }

        /// <summary>
        /// Records HurryNumber head of the row's bill as slaughtered now. When the bill has one
        /// order row, that row gives them up; with more, the user must (Multi).
        /// </summary>
        [Rpc]
        public static string InsertHurryRecord(string json)
        {
            var record = JsonConvert.DeserializeObject<HurryRecord>(json);
            record.Time = DateTime.Now;
            using (var session = Dmo.NewSession())
            {
                session.Insert(record);
                var orders = WeightBillRpc.ListOf<OrderDetail>(session, "WeightBill_ID", new[] { record.WeightBill_ID });
                if (orders.Count == 1)
                {
                    orders[0].PlanNumber = Math.Max(0, orders[0].PlanNumber - record.HurryNumber);
                    session.Update(orders[0]);
                }
                session.Commit();
                return JsonConvert.SerializeObject(new { Record = record, Multi = orders.Count > 1 });
            }
        }

        [Rpc]
        public static int GetHurryRecordNumber(long weightBillId)
        {
            return Read(session => WeightBillRpc.ListOf<HurryRecord>(session, "WeightBill_ID", new[] { weightBillId }).Sum(x => x.HurryNumber));
        }

        [Rpc]
        public static string GetHurryRecordList(long weightBillId)
        {
            return JsonConvert.SerializeObject(Read(session => WeightBillRpc.ListOf<HurryRecord>(session, "WeightBill_ID", new[] { weightBillId })));
        }

        /// <summary>
        /// Undoes an emergency record: its head waits for the order again.
        /// </summary>
        [Rpc]
        public static int DeleteHurryRecord(long id)
        {
            return Remove(typeof(HurryRecord), id);
        }
    }
}
