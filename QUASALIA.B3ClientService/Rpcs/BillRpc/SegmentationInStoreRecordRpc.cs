/*
 * Exposes RPC endpoints for in-store records from the segmentation workshop: inserting or merging
 * them by barcode, updating, deleting, looking up weigh records, and pushing today's unsynced
 * records to a remote server. Insert fills a new record's empty goods data from the latest
 * matching weigh record and marks that weigh record as stored, all in one transaction. The sync
 * method relies on a null B3_ID to mean not yet sent, and stamps B3_ID once the server returns a
 * positive ID.
 */
using System;
using System.Linq;
using Forks.EnterpriseServices;
using System.Data;
using QUASALIA.B3ClientService.BO;
using Forks.EnterpriseServices.JsonRpc;
using QUASALIA.B3Frameworks;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Newtonsoft.Json;
using Forks.EnterpriseServices.DomainObjects2;
using QUASALIA.B3Frameworks.Utils;
using Newtonsoft.Json.Linq;


namespace QUASALIA.B3ClientService.Rpcs.BillRpc
{
    /// <summary>
    /// 分割车间入库
    /// </summary>
    [Rpc]
    public static class SegmentationInStoreRecordRpc
    {

        /// <summary>
        /// 同步线上分割车间
        /// </summary>
        [Rpc]
        public static long CreateTodayB3ProductInStoreBill()
        {
            string serverUrl = ServerHost.GetServerUrl();
            if (string.IsNullOrEmpty(serverUrl))
            {
                throw new Exception("请配置服务器地址");
            }
            // The facade may already have been started by an earlier call, so that one error is
            // ignored and any other is rethrown.
            try
            {
                Forks.JsonRpc.Client.RpcFacade.Init(serverUrl, "B3ClientServer");
            }
            catch (Exception ex)
            {
                if (ex.Message != "Can only start once")
                {
                    throw;
                }
            }
            // The window runs from midnight today up to, but not including, midnight tomorrow, so
            // a record made at 23:59 counts and one at 00:00 the next day does not.
            DateTime beginDate = DateTime.Today;
            DmoQuery query = new DmoQuery(typeof(SegmentationInStoreRecord));
            query.Where.Conditions.Add(DQCondition.GreaterThanOrEqual("CreateTime", beginDate));
            query.Where.Conditions.Add(DQCondition.LessThan("CreateTime", beginDate.AddDays(1)));
            query.Where.Conditions.Add(DQCondition.IsNull(DQExpression.Field("B3_ID")));
            using (var session = Dmo.NewSession(0, SessionBehaviors.None, IsolationLevel.ReadCommitted))
            {
                var records = session.ExecuteList(query).Cast<SegmentationInStoreRecord>().ToList();
                if (records.Count == 0)
                {
                    // -1 means nothing to send, while 0 at the end means the server did not return
                    // a positive ID.
                    return -1;
                }
                string JsonStr = JsonConvert.SerializeObject(records);
                long TouchScreenID = Forks.JsonRpc.Client.RpcFacade.Call<long>("/MainSystem/B3ButcherManage/Rpcs/TouchScreenRpcs/CreateB3ProductInStore", JsonStr);
                if (TouchScreenID > 0)
                {
                    // This update repeats the query's filter instead of using the fetched IDs, so
                    // it stamps every row that matches when it runs.
                    DQUpdateDom dom = new DQUpdateDom(typeof(SegmentationInStoreRecord));
                    dom.Where.Conditions.Add(DQCondition.GreaterThanOrEqual("CreateTime", beginDate));
                    dom.Where.Conditions.Add(DQCondition.LessThan("CreateTime", beginDate.AddDays(1)));
                    dom.Where.Conditions.Add(DQCondition.IsNull(DQExpression.Field("B3_ID")));
                    dom.Columns.Add(new DQUpdateColumn("B3_ID", TouchScreenID));
                    dom.Columns.Add(new DQUpdateColumn("SyncToB3DateTime", DateTime.Now));
                    session.ExecuteNonQuery(dom);
                    // No commit happens when the server returns 0 or less, so the records keep a
                    // null B3_ID and are picked up by the next call.
                    session.Commit();
                    return TouchScreenID;
                }
            }
            return 0;
        }
        /// <summary>
        /// 通过条码获取分割车间称重明细
        /// </summary>
        /// <param name="barcode">条码</param>
        /// <returns>SegmentationWeightRecord的集合Json字符串</returns>
        [Rpc]
        public static string GetWeightRecordList(string barcode)
        {
            DmoQuery query = new DmoQuery(typeof(SegmentationWeightRecord));
            query.Where.Conditions.Add(DQCondition.EQ("CardBarCode", barcode));
            // Filters on CardBarCode, not BarCode, so it returns every weigh record for that card;
            // an empty result serialises to an empty JSON array.
            var records = query.EExecuteList().Cast<SegmentationWeightRecord>().ToList();
            return JsonConvert.SerializeObject(records);
        }

        /// <summary>
        /// 通过条码获取分割车间称重明细
        /// </summary>
        /// <param name="barcode">条码</param>
        [Rpc]
        public static string GetWeightRecord(string barcode)
        {
            DmoQuery query = new DmoQuery(typeof(SegmentationWeightRecord));
            query.Where.Conditions.Add(DQCondition.EQ("BarCode", barcode));
            query.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", true));
            var records = query.EExecuteList().Cast<SegmentationWeightRecord>().ToList();
            if (records.Count > 0)
            {
                return JsonConvert.SerializeObject(records[0]);
            }
            // An empty string, not a JSON null, tells the caller no weigh record has this barcode.
            return "";
        }
        /// <summary>
        /// 通过条码获取分割车间称重明细
        /// </summary>
        /// <param name="barcode">条码</param>
        private static SegmentationWeightRecord GetWeightRecordDmo(string barcode)
        {
            DmoQuery query = new DmoQuery(typeof(SegmentationWeightRecord));
            query.Where.Conditions.Add(DQCondition.EQ("BarCode", barcode));
            query.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", true));
            // This query runs outside the session of the calling Insert.
            var records = query.EExecuteList().Cast<SegmentationWeightRecord>().ToList();
            if (records.Count > 0)
            {
                return records[0];
            }
            return null;
        }
        /// <summary>
        /// Serialises Insert calls within this process, so two requests with the same barcode
        /// cannot both pass the existence check and insert twice.
        /// </summary>
        private readonly static object _insertObj = new object();
        /// <summary>
        /// 加入分割车间入库
        /// </summary>
        /// <returns>返回新对象ID</returns>
        [Rpc]
        public static long Insert(string json)
        {
            lock (_insertObj)
            {
                SegmentationInStoreRecord record = JsonConvert.DeserializeObject<SegmentationInStoreRecord>(json);
                using (IDmoSessionWithTransaction session = Dmo.NewSession(0, SessionBehaviors.None, IsolationLevel.ReadCommitted))
                {
                    SegmentationInStoreRecord Exist = GetExist(session, record.BarCode);
                    if (Exist == null)
                    {
                        record.CreateTime = DateTime.Now;
                        // Goods data from the weigh record is used only when the caller sent no
                        // goods name, and only for a new record.
                        if (string.IsNullOrWhiteSpace(record.Goods_Name))
                        {
                            var weightRecord = GetWeightRecordDmo(record.BarCode);
                            if (weightRecord != null)
                            {
                                record.Goods_ID = weightRecord.Goods_ID;
                                record.Goods_Name = weightRecord.Goods_Name;
                                record.Goods_Spec = weightRecord.Goods_Spec;
                                record.Weight = weightRecord.Weight;
                                record.BiaoShi = weightRecord.BiaoShi;
                                record.ProductBatch = weightRecord.ProductBatch;
                                record.CardBarCode = weightRecord.CardBarCode;
                                record.CreateUserName = weightRecord.CreateUserName;
                            }
                        }

                        // Runs in the same session, so the stored flag is committed or dropped
                        // together with the new record.
                        UpdateWeightRecordInStored(session, record.BarCode);
                        session.Insert(record);

                    }
                    else
                    {
                        // The caller's values replace the stored ones; CreateTime is not reset.
                        Exist.Goods_ID = record.Goods_ID;
                        Exist.Goods_Name = record.Goods_Name;
                        Exist.Goods_Spec = record.Goods_Spec;
                        Exist.Weight = record.Weight;
                        Exist.Store_ID = record.Store_ID;
                        Exist.Store_Name = record.Store_Name;
                        Exist.BiaoShi = record.BiaoShi;
                        Exist.ProductBatch = record.ProductBatch;
                        Exist.CardBarCode = record.CardBarCode;
                        Exist.CreateUserName = record.CreateUserName;
                        session.Update(Exist);
                        record.ID = Exist.ID;
                    }
                    session.Commit();
                }
                // For an existing barcode the ID returned is the stored entry's.
                return record.ID;
            }
        }
        /// <summary>
        /// Reads through the caller's session so the check is part of the same transaction; returns
        /// the first match, or null.
        /// </summary>
        private static SegmentationInStoreRecord GetExist(IDmoSession session, string barCode)
        {
            DmoQuery query = new DmoQuery(typeof(SegmentationInStoreRecord));
            query.Where.Conditions.Add(DQCondition.EQ("BarCode", barCode));
            var records = session.ExecuteList(query).Cast<SegmentationInStoreRecord>().ToList();
            if (records.Count > 0)
            {
                return records[0];
            }
            return null;
        }

        /// <summary>
        /// 更新分割车间入库
        /// </summary>
        /// <returns>如果为1则说明更新成功,如果为other则说明操作失败</returns>

        [Rpc]
        public static int Update(string json)
        {
            lock (_updateObj)
            {
                SegmentationInStoreRecordDto dto = JsonConvert.DeserializeObject<SegmentationInStoreRecordDto>(json);
                using (IDmoSessionWithTransaction session = Dmo.NewSession(0, SessionBehaviors.None, IsolationLevel.ReadCommitted))
                {
                    // A missing Service_ID loads ID 0.
                    object dmo = session.Load(new DmoIdentity(typeof(SegmentationInStoreRecord), dto.Service_ID ?? 0));
                    if (dmo == null)
                    {
                        // Returns without committing.
                        return 0;
                    }
                    else
                    {
                        DmoUtil.CopyDmoFields(dto, dmo, "ID", "B3_ID");
                    }
                    session.Update(dmo);
                    session.Commit();
                }
                return 1;
            }
        }
        /// <summary>
        /// Always returns 1, whether or not a row with that ID existed.
        /// </summary>
        [Rpc]
        public static int Delete(long id)
        {
            DQDeleteDom dom = new DQDeleteDom(typeof(SegmentationInStoreRecord));
            dom.Where.Conditions.Add(DQCondition.EQ("ID", id));
            using (IDmoSessionWithTransaction session = Dmo.NewSession(0, SessionBehaviors.None, IsolationLevel.ReadCommitted))
            {
                session.ExecuteNonQuery(dom);
                session.Commit();
            }
            return 1;
        }
        /// <summary>
        /// Sets IsInStored on every weigh record with this barcode, without committing; the
        /// caller's commit saves it.
        /// </summary>
        private static void UpdateWeightRecordInStored(IDmoSession session, string barCode)
        {
            DQUpdateDom dom = new DQUpdateDom(typeof(SegmentationWeightRecord));
            dom.Where.Conditions.Add(DQCondition.EQ("BarCode", barCode));
            dom.Columns.Add(new DQUpdateColumn("IsInStored", true));
            session.ExecuteNonQuery(dom);
        }
        /// <summary>
        /// A lock separate from _insertObj, so Insert and Update calls are not serialised against
        /// each other.
        /// </summary>
        private readonly static object _updateObj = new object();
    }
}
