/*
 * Exposes JSON-RPC methods over segmentation weight records. They insert, update and delete single
 * records, total today's weight and count for one goods and batch, list records not yet marked
 * stored and flag them, and push today's unsent records to a remote server. Insert and Update each
 * take a JSON string and run under their own lock object, so two inserts never overlap but an
 * insert and an update can. Insert writes a trace row built from the same record in the same
 * session and commits both together. CreateTodayB3OutputBill reads the records, calls out, then
 * stamps the returned id onto the rows it sent.
 */
using QUASALIA.B3ClientService.BO;
using QUASALIA.B3ClientService.Rpcs.BillRpc.SegmentationWeightRecord_;
using QUASALIA.B3ClientService.Utils;
using QUASALIA.B3Frameworks.Utils;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.EnterpriseServices.JsonRpc;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TSingSoft.WebPluginFramework;

namespace QUASALIA.B3ClientService.Rpcs.BillRpc
{
    [Rpc]
    public static class SegmentationWeightRecordRpc
    {
        [Rpc]
        public static long CreateTodayB3OutputBill()
        {
            var url = ServerHost.GetServerUrl();
            // The remote call below needs a configured server address, so an empty one fails
            // before any database work.
            if (string.IsNullOrEmpty(url)) { throw new Exception("请配置服务器地址"); }
            try
            {
                // Init may already have run in an earlier call. That exact message is swallowed so
                // later calls reuse the existing setup, and any other failure is rethrown.
                RpcFacade.Init(url, "B3ClientServer");
            }
            catch (Exception ex)
            {
                if (ex.Message != "Can only start once") { throw; }
            }
            // The day is taken once and reused by both the query and the update, so both work on
            // the same day even if the call runs past midnight.
            DateTime date = DateTime.Today;
            DmoQuery q = new DmoQuery(typeof(SegmentationWeightRecord));

            q.Where.Conditions.Add(DQCondition.GreaterThanOrEqual("CreateTime", date));
            q.Where.Conditions.Add(DQCondition.LessThan("CreateTime",date.AddDays(1)));
            // A null B3_ID marks a record as not yet sent.
            q.Where.Conditions.Add(DQCondition.IsNull(DQExpression.Field("B3_ID")));

            using (IDmoSessionWithTransaction tx = Dmo.NewSession())
            {
                List<SegmentationWeightRecord> records = tx.ExecuteList(q).Cast<SegmentationWeightRecord>().ToList();
                // Returns -1 when there is nothing to send, which is distinct from the 0 returned
                // when the remote side gives no positive id.
                if (records.Count == 0) { return -1; }
                string json = JsonConvert.SerializeObject(records);
                // The whole list goes as one JSON array, and the remote side answers with the id
                // of the bill it created.
                long id = RpcFacade.Call<long>("/MainSystem/B3ButcherManage/Rpcs/TouchScreenRpcs/CreateB3OutPut", json);
                if (id>0)
                {
                    // The update repeats the query's filter and is kept to the ids sent, so a row
                    // created between the read and this update is left for the next call.
                    DQUpdateDom update = new DQUpdateDom(typeof(SegmentationWeightRecord));
                    update.Where.Conditions.Add(DQCondition.InList(DQExpression.Field("ID"), records.Select(x => DQExpression.Value(x.ID)).ToArray()));
                    update.Where.Conditions.Add(DQCondition.GreaterThanOrEqual("CreateTime", date));
                    update.Where.Conditions.Add(DQCondition.LessThan("CreateTime", date.AddDays(1)));
                    update.Where.Conditions.Add(DQCondition.IsNull(DQExpression.Field("B3_ID")));
                    update.Columns.Add(new DQUpdateColumn("B3_ID", id));
                    update.Columns.Add(new DQUpdateColumn("SyncToB3DateTime", DateTime.Now));
                    tx.ExecuteNonQuery(update);
                    tx.Commit();
                    return id;
                }
            }
            // This is reached when the remote id is 0 or negative. No update has run, so the rows
            // keep a null B3_ID and are picked up again on the next call.
            return 0;
        }

        [Rpc]
        public static string GetCountByNameAndBatch(long goodsId,string batch)
        {
            // Returns "weight,count" for today's records. For example, rows weighing 5.25 and 7.25
            // give "12.5,2", because "#0.##" keeps at most two decimals and drops trailing zeros.
            // No matching rows give "0,0".
            DQueryDom dom = new DQueryDom(new JoinAlias(typeof(SegmentationWeightRecord)));
            dom.Columns.Add(DQSelectColumn.Sum("Weight"));
            dom.Columns.Add(DQSelectColumn.Count("ID"));
            dom.Where.Conditions.Add(DQCondition.EQ("Goods_ID", goodsId));
            dom.Where.Conditions.Add(DQCondition.EQ("ProductBatch", batch));
            dom.Where.Conditions.Add(DQCondition.GreaterThanOrEqual("CreateTime", DateTime.Today));
            dom.Where.Conditions.Add(DQCondition.LessThan("CreateTime", DateTime.Today.AddDays(1)));
            decimal total = 0;
            int count = 0;
            using (var session=Dmo.NewSession())
            {
                using (IDQDataReader reader = session.ExecuteReader(dom))
                {
                    if (reader.Read())
                    {
                        // With no matching rows, SUM comes back as DBNull, which counts as 0.
                        total = reader[0] is DBNull ? 0 : Convert.ToDecimal(reader[0]);
                        count = Convert.ToInt32(reader[1]);
                    }
                }
            }
            return total.ToString("#0.##") + ","+count;
        }

        /// <summary>
        /// Serializes Insert calls only; Update uses a separate lock.
        /// </summary>
        private static readonly object _insertObj = new object();
        [Rpc]
        public static long Insert(string json)
        {
            lock (_insertObj)
            {
                var dto = JsonConvert.DeserializeObject<SegmentationWeightRecord>(json);
                // The client's CreateTime is replaced with server time. This must happen before
                // the trace row is built, because its ProductTime is copied from it.
                dto.CreateTime = System.DateTime.Now;
                using (var session =Dmo.NewSession())
                {
                    // The record is inserted first, and its ID is what the method returns once the
                    // session commits.
                    session.Insert(dto);
                    var pproduct = GetSegmentationByPproductTrace(dto);
                    SegmentationByPproductTraceBL.Insert(session, pproduct);
                    session.Commit();
                }
                return dto.ID;
            }
        }

        private static readonly object _updateObj = new object();
        [Rpc]
        public static int Update(string json)
        {
            lock (_updateObj)
            {
                // Service_ID carries the server-side row id. A null one is looked up as id 0, and
                // when no row loads the method returns 0.
                SegmentationWeightRecordDto dto = JsonConvert.DeserializeObject<SegmentationWeightRecordDto>(json);
                using (var session = Dmo.NewSession())
                {
                    var exist = session.Load(new DmoIdentity(typeof(SegmentationWeightRecord), dto.Service_ID ?? 0));
                    if (exist == null)
                    {
                        return 0;
                    }
                    else
                    {
                        // Every field is copied except ID and B3_ID, so the key and the sync link
                        // are never overwritten by the client.
                        DmoUtil.CopyDmoFields(dto, exist, "ID", "B3_ID");
                        session.Update(exist);
                        session.Commit();
                    }
                }
                return 1;
            }
        }

        [Rpc]
        public static int Delete(long id)
        {
            DQDeleteDom dom = new DQDeleteDom(typeof(SegmentationWeightRecord));
            dom.Where.Conditions.Add(DQCondition.EQ("ID", id));
            using (var session = Dmo.NewSession())
            {
                session.ExecuteNonQuery(dom);
                session.Commit();
            }
            // Returns 1 whether or not a row with that id existed.
            return 1;
        }

        /// <summary>
        /// Copies bar code, goods, weight and spec into a trace row and uses the record's
        /// CreateTime as ProductTime.
        /// </summary>
        private static SegmentationByPproductTrace GetSegmentationByPproductTrace(SegmentationWeightRecord record)
        {
            return new SegmentationByPproductTrace
            {
                BarCode = record.BarCode,
                Goods_ID = record.Goods_ID,
                Goods_Name = record.Goods_Name,
                Weight = record.Weight,
                Goods_Spec = record.Goods_Spec,
                ProductTime = record.CreateTime,
            };
        }


        [Rpc]
        public static string GetNotInStoreList()
        {
            DmoQuery query = new DmoQuery(typeof(SegmentationWeightRecord));
            // At most 50 unstored records are returned, with no ordering set.
            query.Range = Forks.EnterpriseServices.SqlDoms.SelectRange.Top(50);

            query.Where.Conditions.Add(DQCondition.EQ("IsInStored", false));
            var list = query.EExecuteList().Cast<SegmentationWeightRecord>().ToList();
            return JsonConvert.SerializeObject(list);
        }

        [Rpc]
        public static string GetNotInStoreListByMaxId(long id)
        {
            DmoQuery query = new DmoQuery(typeof(SegmentationWeightRecord));
            query.Where.Conditions.Add(DQCondition.EQ("IsInStored", false));
            // Returns every unstored record above the given id with no cap, so a caller can poll
            // using the highest id it has already seen.
            query.Where.Conditions.Add(DQCondition.GreaterThan("ID", id));
            var list = query.EExecuteList().Cast<SegmentationWeightRecord>().ToList();
            return JsonConvert.SerializeObject(list);
        }


        [Rpc]
        public static bool SetInStored(string json)
        {
            // The JSON must be an array of record ids. All of them are set to stored in one update
            // statement.
            List<int> ids = JsonConvert.DeserializeObject<List<int>>(json);
            IDQExpression[] exs = ids.Select(x => DQExpression.Value(x)).ToArray();
            DQUpdateDom dom = new DQUpdateDom(typeof(SegmentationWeightRecord));
            dom.Columns.Add(new DQUpdateColumn("IsInStored", true));
            dom.Where.Conditions.Add(DQCondition.InList(DQExpression.Field("ID"),exs));

            dom.EExecute();
            // Always returns true once the update has executed.
            return true;
        }

    }
}
