// Stand-in for the central system (B3ButcherManage) that the middle server sends its daily bills
// to. It stores each bill it receives, with one row per record in it, in its own database (the
// setting "B3ButcherManageConnection") and answers the new bill's id.
using System;
using System.Configuration;
using Forks.EnterpriseServices.DomainObjects2;
using Forks.EnterpriseServices.JsonRpc;
using Newtonsoft.Json.Linq;

namespace QUASALIA.B3ButcherManage.Rpcs
{
    [KeyField("ID", KeyGenType.Identity)]
    public class TouchScreenBill
    {
        public long ID { get; set; }

        /// <summary>OutPut (产出单) or ProductInStore (成品入库单).</summary>
        public string Kind { get; set; }

        public DateTime CreateTime { get; set; }
    }

    [KeyField("ID", KeyGenType.Identity)]
    public class TouchScreenBillRow
    {
        public long ID { get; set; }

        public long Bill_ID { get; set; }

        public string BarCode { get; set; }

        public string Goods_Name { get; set; }

        public decimal Weight { get; set; }

        /// <summary>The record as it was sent.</summary>
        public string Json { get; set; }
    }

    [Rpc]
    public static class TouchScreenRpcs
    {
        [Rpc]
        public static long CreateB3OutPut(string json)
        {
            return Store("OutPut", json);
        }

        [Rpc]
        public static long CreateB3ProductInStore(string json)
        {
            return Store("ProductInStore", json);
        }

        private static long Store(string kind, string json)
        {
            var rows = JArray.Parse(json);
            using (var session = Dmo.NewSession(ConfigurationManager.AppSettings["B3ButcherManageConnection"]))
            {
                var bill = new TouchScreenBill { Kind = kind, CreateTime = DateTime.Now };
                session.Insert(bill);
                foreach (JObject row in rows)
                {
                    session.Insert(new TouchScreenBillRow
                    {
                        Bill_ID = bill.ID,
                        BarCode = (string)row["BarCode"],
                        Goods_Name = (string)row["Goods_Name"],
                        Weight = (decimal?)row["Weight"] ?? 0,
                        Json = row.ToString(Newtonsoft.Json.Formatting.None),
                    });
                }
                session.Commit();
                return bill.ID;
            }
        }
    }
}
