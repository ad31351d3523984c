/*
 * Defines the transfer object for TrunksIousOutInStoreRecord and the JSON-RPC methods that create,
 * weigh, list, update and delete those records. A record starts unsubmitted, created either from a
 * full JSON insert or from SimpleInsertOrUpdate keyed on bar code. SetWeight stores the weight and
 * marks the record submitted, which moves it from GetUnSubmitList's results to GetSubmitedList's.
 * Insert and Update both copy DTO fields onto the entity while keeping ID, B3_ID and CreateTime.
 * GetFinalCode separately reduces a scanned link to its code value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Forks.EnterpriseServices.JsonRpc;
using Newtonsoft.Json;
using QUASALIA.B3ClientService.BO;
using Forks.EnterpriseServices.DomainObjects2.DQuery;
using Forks.EnterpriseServices.DataForm;
using Forks.EnterpriseServices.SqlDoms;
using Forks.EnterpriseServices.DomainObjects2;
using QUASALIA.B3Frameworks.Utils;
using TSingSoft.WebPluginFramework;
using System.Data;
using QUASALIA.B3ClientService.Utils;

namespace QUASALIA.B3ClientService.Rpcs.BillRpc.TrunksIousOutInStoreRecord_
{
    [Serializable]
    [DFClass]
    public class TrunksIousOutInStoreRecordDto : ClientSyncBaseDto
    {
        public string BarCode { get; set; }

        public long? Goods_ID { get; set; }

        public string Goods_Name { get; set; }

        /// <summary>
        /// Number defaults to 1, so JSON that omits it deserializes to a count of one.
        /// </summary>
        private int mNumber = 1;

        public int Number { get { return mNumber; } set { mNumber = value; } }

        public decimal? Weight { get; set; }

        public string CarcassStatus { get; set; }
    }

    [Rpc]
    public static class TrunksIousOutInStoreRecordRpc
    {
        [Rpc]
        public static string GetUnSubmitList()
        {
            var dom = new DQueryDom(new JoinAlias(typeof(TrunksIousOutInStoreRecord)));
            // Unsubmitted covers both a null flag and false, because records may be saved without
            // the flag set.
            dom.Where.Conditions.Add(DQCondition.Or(DQCondition.IsNull(DQExpression.Field("IsSubmited")), DQCondition.EQ("IsSubmited", false)));
                dom.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", true));
            // Only the listed columns are loaded into each returned entity, so the other fields
            // are left at their defaults in the JSON.
            List<TrunksIousOutInStoreRecord> result = dom.EExecuteDmoList<TrunksIousOutInStoreRecord>("ID", "BarCode", "Goods_Name", "Number", "Weight", "LossWeight");
            return JsonConvert.SerializeObject(result);
        }

        [Rpc]
        public static string GetSubmitedList()
        {
            var dom = new DQueryDom(new JoinAlias(typeof(TrunksIousOutInStoreRecord)));
            dom.Where.Conditions.Add(DQCondition.EQ("IsSubmited", true));
            dom.OrderBy.Expressions.Add(DQOrderByExpression.Create("ID", true));
            // Unlike the unsubmitted list, the submitted list is capped at 50 rows.
            dom.Range = SelectRange.Top(50);
            List<TrunksIousOutInStoreRecord> result = dom.EExecuteDmoList<TrunksIousOutInStoreRecord>("ID", "BarCode", "Goods_Name", "Number", "Weight","LossWeight");
            return JsonConvert.SerializeObject(result);
        }

        [Rpc]
        public static long SetWeight(long id,decimal weight)
        {
            // Setting the weight is also the submit step: a single update writes both the weight
            // and the submitted flag.
            DQUpdateDom dqu = new DQUpdateDom(typeof(TrunksIousOutInStoreRecord));
            dqu.Columns.Add(new DQUpdateColumn("Weight", weight));
            dqu.Columns.Add(new DQUpdateColumn("IsSubmited", true));
            dqu.Where.Conditions.Add(DQCondition.EQ("ID", id));
            dqu.EExecute();
            return id;
        }

        [Rpc]
        public static long Insert(string json)
        {
            var dto = JsonConvert.DeserializeObject<TrunksIousOutInStoreRecordDto>(json);

            using(var session = Dmo.NewSession())
            {
                TrunksIousOutInStoreRecord record = new TrunksIousOutInStoreRecord();
                // ID, B3_ID and CreateTime are skipped, so the new row gets its own key and no
                // sync link from the client.
                DmoUtil.CopyDmoFields(dto, record, "ID", "B3_ID", "CreateTime");
                session.Insert(record);
                session.Commit();
                return record.ID;
            }
        }

        [Rpc]
        public static string GetFinalCode(string barCode)
        {
            Forks.Utils.Configuration.StringConfigRef url = new B3ClientServiceOnLineConfig().OutNetUrl;
            // Strips the configured outer-network address plus "?" so only the query part is left.
            // For example, "<OutNetUrl>?code=A1" becomes "code=A1". Input without that prefix
            // passes through unchanged.
            barCode = barCode.Replace((string)url + "?", "");

            var finalCode = UrlUtil.GetValueByKey("code", barCode);
            // Tries the key "code", then "CODE". If both give a blank value, the whole remaining
            // string is used as the code.
            if (string.IsNullOrWhiteSpace(finalCode))
            {
                finalCode = UrlUtil.GetValueByKey("CODE", barCode);
            }
            if (string.IsNullOrWhiteSpace(finalCode))
            {
                finalCode = barCode;
            }
            return finalCode;
        }

        [Rpc]
        public static long SimpleInsertOrUpdate(long goodsId,string goodsName,string barCode)
        {
            using (IDmoSessionWithTransaction session = Dmo.NewSession())
            {
                // Bar code is the matching key. An existing record only gets its goods fields
                // changed, and keeps its weight and submitted flag.
                var exist = GetExist(session, barCode);
                if (exist == null)
                {
                    exist = new TrunksIousOutInStoreRecord();
                    exist.Goods_ID = goodsId;
                    exist.Goods_Name = goodsName;
                    exist.BarCode = barCode;
                    // New records start unsubmitted, so they appear in GetUnSubmitList until
                    // SetWeight is called.
                    exist.IsSubmited = false;
                    session.Insert(exist);
                }
                else
                {
                    exist.Goods_ID = goodsId;
                    exist.Goods_Name = goodsName;
                    session.Update(exist);
                }
                session.Commit();
                return exist.ID;
            }
        }

        private static TrunksIousOutInStoreRecord GetExist(IDmoSession session, string barCode)
        {
            var dom = new DmoQuery(typeof(TrunksIousOutInStoreRecord));
            dom.Where.Conditions.Add(DQCondition.EQ("BarCode", barCode));
            var list = session.ExecuteList(dom).Cast<TrunksIousOutInStoreRecord>().ToList();
            // When several rows share a bar code, the first one returned is used.
            if (list.Count > 0) { return list[0]; }
            return null;
        }

        [Rpc]
        public static int Update(string json)
        {
            TrunksIousOutInStoreRecordDto dto = JsonConvert.DeserializeObject<TrunksIousOutInStoreRecordDto>(json);
            using (IDmoSessionWithTransaction session = Dmo.NewSession())
            {
                // Returns 0 when Service_ID does not match a row.
                var exist = session.Load(new DmoIdentity(typeof(TrunksIousOutInStoreRecord), dto.Service_ID ?? 0));
                if (exist == null)
                {
                    return 0;
                }
                // Fields are copied the same way as in Insert, so ID, B3_ID and CreateTime stay as
                // stored.
                DmoUtil.CopyDmoFields(dto, exist, "ID", "B3_ID", "CreateTime");
                session.Update(exist);
                session.Commit();
            }
            return 1;
        }
        [Rpc]
        public static int Delete(long id)
        {
            DQDeleteDom dom = new DQDeleteDom(typeof(TrunksIousOutInStoreRecord));
            dom.Where.Conditions.Add(DQCondition.EQ("ID", id));
            using (IDmoSessionWithTransaction session = Dmo.NewSession())
            {
                session.ExecuteNonQuery(dom);
                session.Commit();
            }
            // Returns 1 whether or not a row with that id existed.
            return 1;
        }

    }

}
