/*
 * Reads and saves the weigh bills of the weighing station and lends its query helpers to the other
 * Rpc classes. ListOf loads the rows whose field is in a set of IDs, and DayListOf loads the rows
 * of one calendar day. Send stores a whole bill with its rows, farmers and readings in one session
 * with a single commit. The Sync methods tell a station which of its saved objects have a B3ID and
 * read back weighing-row head counts that the inspection save may have changed.
 */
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
    /// 过磅单: the weigh bills of the 过磅员 station, with their weighing rows, farmers and readings.
    /// </summary>
    [Rpc]
    public static class WeightBillRpc
    {
        /// <summary>
        /// Fetches the child rows of many parents with one query instead of one per parent, e.g.
        /// every WeightBill_Detail whose WeightBill_ID is among the listed bills.
        /// </summary>
        internal static List<T> ListOf<T>(IDmoSession session, string field, IEnumerable<long> ids)
        {
            var query = new DmoQuery(typeof(T));
            query.Where.Conditions.Add(DQCondition.InList(DQExpression.Field(field), ids.Select(x => DQExpression.Value(x)).ToArray()));
            query.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", false));
            // ToList reads everything at once, so callers can filter and count the rows in memory
            // several times.
            return session.ExecuteList(query).Cast<T>().ToList();
        }

        /// <summary>
        /// The rows whose date field falls on the date, meeting the conditions given, in ID order.
        /// </summary>
        internal static List<T> DayListOf<T>(IDmoSession session, string field, DateTime date, params IDQCondition[] conditions)
        {
            var query = new DmoQuery(typeof(T));
            // The day is the half-open range from the date at 00:00 up to the next day at 00:00,
            // ignoring the time part of date. For example, a date of the 5th at 14:30 gives the
            // 5th 00:00 up to, but not including, the 6th 00:00.
            query.Where.Conditions.Add(DQCondition.GreaterThanOrEqual(field, date.Date));
            query.Where.Conditions.Add(DQCondition.LessThan(field, date.Date.AddDays(1)));
            // Extra conditions go into the same Where as the day range, as in
            // HouseAndSanctionRpc.BillsOf, which adds DeleteState false.
            query.Where.Conditions.AddRange(conditions);
            query.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", false));
            return session.ExecuteList(query).Cast<T>().ToList();
        }

        /// <summary>
        /// The bills not deleted, each with its Details and FarmerDetails; a car or supplier given
        /// narrows them.
        /// </summary>
        [Rpc]
        public static string GetWeightBillList(long? car_ID, long? supplier_ID)
        {
            var query = new DmoQuery(typeof(WeightBill));
            query.Where.Conditions.Add(DQCondition.EQ("DeleteState", false));
            // A null car or supplier leaves that field unfiltered; if both are given, a bill must
            // match both.
            if (car_ID.HasValue)
            {
                query.Where.Conditions.Add(DQCondition.EQ("Car_ID", car_ID.Value));
            }
            if (supplier_ID.HasValue)
            {
                query.Where.Conditions.Add(DQCondition.EQ("Supplier_ID", supplier_ID.Value));
            }
            using (var session = Dmo.NewSession())
            {
                var bills = session.ExecuteList(query).Cast<WeightBill>().ToList();
                var ids = bills.Select(x => x.ID).ToList();
                // The children of all bills come from two queries and are grouped per bill in
                // memory below.
                var details = ListOf<WeightBill_Detail>(session, "WeightBill_ID", ids);
                var farmers = ListOf<WeightBill_FarmerDetail>(session, "WeightBill_ID", ids).Where(x => !x.DeleteState).ToList();
                var result = new JArray();
                foreach (var bill in bills)
                {
                    // The bill's own properties plus the two arrays make the same shape that Send
                    // parses from billJson.
                    var item = JObject.FromObject(bill);
                    item["Details"] = JArray.FromObject(details.Where(x => x.WeightBill_ID == bill.ID));
                    item["FarmerDetails"] = JArray.FromObject(farmers.Where(x => x.WeightBill_ID == bill.ID));
                    result.Add(item);
                }
                return result.ToString(Formatting.None);
            }
        }

        /// <summary>
        /// Shared body of the three B3ID Sync methods, where id and b3Id pick the two properties of
        /// T. Null entries are dropped, and only rows with a B3ID are answered. For example,
        /// sending [1, 2, null] when only row 2 has B3ID 900 answers one pair, written by Json.NET
        /// as Item1 2, Item2 900.
        /// </summary>
        private static string B3Ids<T>(string idsJson, Func<T, long> id, Func<T, long?> b3Id)
        {
            var ids = JsonConvert.DeserializeObject<List<long?>>(idsJson).Where(x => x.HasValue).Select(x => x.Value);
            using (var session = Dmo.NewSession())
            {
                var list = ListOf<T>(session, "ID", ids).Where(x => b3Id(x).HasValue);
                return JsonConvert.SerializeObject(list.Select(x => new Tuple<long, long?>(id(x), b3Id(x))));
            }
        }

        /// <summary>
        /// (ID, B3ID) of the given bills that have their central number.
        /// </summary>
        [Rpc]
        public static string SyncBillB3Ids(string idsJson)
        {
            return B3Ids<WeightBill>(idsJson, x => x.ID, x => x.B3ID);
        }

        [Rpc]
        public static string SyncWeightDetailB3Ids(string idsJson)
        {
            return B3Ids<WeightBill_Detail>(idsJson, x => x.ID, x => x.B3ID);
        }

        [Rpc]
        public static string SyncFarmerDetailB3Ids(string idsJson)
        {
            return B3Ids<WeightBill_FarmerDetail>(idsJson, x => x.ID, x => x.B3ID);
        }

        /// <summary>
        /// (WeightBill_ID, ID, Number) of the given weighing rows.
        /// </summary>
        [Rpc]
        public static string SyncWeightDetailFirstNumber(string idsJson)
        {
            // Nulls are skipped as in B3Ids, but every row found is answered even when its Number
            // is null. This lets a station take over the first row's head count after an
            // inspection save.
            var ids = JsonConvert.DeserializeObject<List<long?>>(idsJson).Where(x => x.HasValue).Select(x => x.Value);
            using (var session = Dmo.NewSession())
            {
                var list = ListOf<WeightBill_Detail>(session, "ID", ids);
                return JsonConvert.SerializeObject(list.Select(x => new Tuple<long, long, int?>(x.WeightBill_ID, x.ID, x.Number)));
            }
        }

        /// <summary>
        /// Inserts when id is 0. Otherwise it copies the sent fields onto the stored row, leaving
        /// ID and the kept fields as stored. The final copy writes the stored row back into dmo, so
        /// Send answers the kept values. Send relies on Insert filling dmo's ID, because the
        /// children use bill.ID.
        /// </summary>
        private static void Save<T>(IDmoSession session, T dmo, long id, params string[] kept)
        {
            if (id == 0)
            {
                session.Insert(dmo);
                return;
            }
            var exist = session.Load(new DmoIdentity(typeof(T), id));
            DmoUtil.CopyDmoFields(dmo, exist, new[] { "ID" }.Concat(kept).ToArray());
            session.Update(exist);
            DmoUtil.CopyDmoFields(exist, dmo);
        }

        /// <summary>
        /// Saves a bill with its weighing rows and farmers (a farmer with DeleteState is kept as
        /// deleted) and its new or deleted readings. Answers the saved objects, with their IDs, in
        /// the order they were sent.
        /// </summary>
        [Rpc]
        public static string Send(string billJson, string recordsJson)
        {
            var json = JObject.Parse(billJson);
            var bill = json.ToObject<WeightBill>();
            var details = json["Details"].ToObject<List<WeightBill_Detail>>();
            var farmers = json["FarmerDetails"].ToObject<List<WeightBill_FarmerDetail>>();
            var records = JsonConvert.DeserializeObject<List<WeightDetail>>(recordsJson);
            // The bill's head count and weight are always the sums of its rows, whatever the
            // client sent; null values count as nothing. For example, rows with Number 10, null
            // and 5 give 15, and no rows give 0.
            bill.Number = details.Sum(x => x.Number);
            bill.Weight = details.Sum(x => x.Weight);
            // Chosen before saving, while new rows still have ID 0. It is the first new row, else
            // the first row, and null when Details is empty.
            var firstNew = details.FirstOrDefault(x => x.ID == 0) ?? details.FirstOrDefault();
            using (var session = Dmo.NewSession())
            {
                // On update these fields keep their stored values. HouseNames and SanctionNumber
                // come from the inspection save, DeleteState from Delete and Show from
                // OrderDetailRpc.ChangeShowType, so a resent older copy of the bill cannot undo
                // them.
                Save(session, bill, bill.ID, "B3ID", "FinishWeight", "HouseNames", "SanctionNumber", "DeleteState", "Show");
                foreach (var detail in details)
                {
                    // The bill is saved first, so on a new bill bill.ID already holds its identity
                    // here.
                    detail.WeightBill_ID = bill.ID;
                    Save(session, detail, detail.ID, "B3ID");
                }
                foreach (var farmer in farmers)
                {
                    farmer.WeightBill_ID = bill.ID;
                    Save(session, farmer, farmer.ID, "B3ID");
                }
                // A reading that was never saved and is already deleted is skipped and comes back
                // with ID 0. A stored reading with Delete set is updated and keeps the flag, which
                // GetWeightRecord filters out.
                foreach (var record in records.Where(x => x.ID != 0 || !x.Delete))
                {
                    record.WeightBill_ID = bill.ID;
                    if (record.WeightBill_Detail_ID == 0)
                    {
                        // A reading taken on a row not saved yet belongs to the first row this
                        // save adds (on a new bill, its first row).
                        record.WeightBill_Detail_ID = firstNew.ID;
                    }
                    Save(session, record, record.ID);
                }
                session.Commit();
            }
            // These are the same instances that Save updated, so new objects carry their IDs and
            // updated ones carry the kept stored fields.
            return JsonConvert.SerializeObject(new { Bill = bill, Details = details, FarmerDetails = farmers, Records = records });
        }

        [Rpc]
        public static int Delete(long id)
        {
            // Only the flag is set, so the bill and its rows stay stored, and the list queries
            // filter on DeleteState. It answers 1 without checking that a row matched.
            var dom = new DQUpdateDom(typeof(WeightBill));
            dom.Columns.Add(new DQUpdateColumn("DeleteState", true));
            dom.Where.Conditions.Add(DQCondition.EQ("ID", id));
            dom.EExecute();
            return 1;
        }

        /// <summary>
        /// The readings of a weighing row that are not deleted.
        /// </summary>
        [Rpc]
        public static string GetWeightRecord(long detailId)
        {
            var query = new DmoQuery(typeof(WeightDetail));
            query.Where.Conditions.Add(DQCondition.EQ("WeightBill_Detail_ID", detailId));
            // No order is set on this query, so the readings come back in the order the query
            // returns them.
            query.Where.Conditions.Add(DQCondition.EQ("Delete", false));
            return JsonConvert.SerializeObject(query.EExecuteList());
        }
    }
}
