/*
 * Checks the server's GradeAndWeightRpc rules through the client's calls: per-order graded counts
 * and finishes, how LocalGradeAndWeightBL.Sync sends new and changed records, and how deduction
 * items pair with their relation rows. Each test works on its own date from Grading.Start, which
 * gives order rows 1 (10 head) and 2 (20 head).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BO.Utils;
using BO.Utils.BillRpc;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;
using QUASALIA.B3ClientService.BO;
using Xunit;
using ClientDetail = BO.BO.Bill.GradeAndWeight_Detail;
using ServerDetail = QUASALIA.B3ClientService.BO.GradeAndWeight_Detail;

namespace Backend.Tests.Grading
{
    /// <summary>
    /// The server's GradeAndWeightRpc rules, through the client's calls.
    /// </summary>
    public class GradeAndWeightRpcTests
    {
        /// <summary>
        /// Base path for calling the RPC by method name, as the update with an unknown Service_ID
        /// does.
        /// </summary>
        private const string Rpc = "/MainSystem/B3ClientService/Rpcs/BillRpc/GradeAndWeightRpc/";
        private readonly DateTime _date = Grading.Start();

        [Fact]
        public void OrderRows_CountTheirTechnicsGradedCarcassesNotDeleted_AndAFinishOnce()
        {
            var rows = TestServer.Main.List<OrderDetail>().Where(x => x.Date == _date).ToList();
            // Of these three rows on order 1, only the first counts below, because it has technics
            // 1 and is not deleted, which gives Already 1.
            TestServer.Main.Save(new ServerDetail { Date = _date, OrderDetail_ID = rows[0].ID, Technics = 1 }, new ServerDetail { Date = _date, OrderDetail_ID = rows[0].ID, Technics = 1, IsDeleted = true },
                new ServerDetail { Date = _date, OrderDetail_ID = rows[0].ID, Technics = 0 });
            LocalGradeAndWeightBL.SetGradeFinish(2, _date, 1);
            // The same finish is set twice before a sync and once after, yet the server keeps a
            // single GradeFinish for the date.
            LocalGradeAndWeightBL.SetGradeFinish(2, _date, 1);
            LocalGradeAndWeightBL.Sync();
            LocalGradeAndWeightBL.SetGradeFinish(2, _date, 1);
            LocalGradeAndWeightBL.Sync();

            var mao = GradeAndWeightRpc.GetGradeAndWeightList(_date, false);
            // The list for false, held as mao, shows order 2 finished by SetGradeFinish(2, _date,
            // 1), while the list for true shows no finish.
            Assert.Equal(new[] { "1:10:1:False", "2:20:0:True" }, mao.Select(x => x.Order + ":" + x.Number + ":" + x.Already + ":" + x.Finish));
            // Rows come back in the same order as the server lists the date's order rows.
            Assert.Equal(rows.Select(x => x.ID), mao.Select(x => x.OrderDetail_ID));
            Assert.All(GradeAndWeightRpc.GetGradeAndWeightList(_date, true), x => Assert.False(x.Finish));
            Assert.Single(TestServer.Main.List<GradeFinish>(), x => x.Date == _date);
        }

        [Fact]
        public void Sync_SendsNewRecordsOnce_AndThenTheirChanges_AndAnUnknownRecordIsNotUpdated()
        {
            var record = new ClientDetail { Date = _date, Index = 1, Weight = 88m, Time = DateTime.Now };
            LocalGradeAndWeightBL.Insert(record);
            LocalGradeAndWeightBL.Sync();
            record.Livestock_Name = "G毛一";
            record.IsDrop = true;
            LocalGradeAndWeightBL.Update(record, "Livestock_Name", "IsDrop");
            // The second sync sends only the change, so the server still holds one record for the
            // date, now with the new fields.
            LocalGradeAndWeightBL.Sync();

            var stored = TestServer.Main.List<ServerDetail>().Single(x => x.Date == _date);
            Assert.Equal((88m, "G毛一", true), (stored.Weight.Value, stored.Livestock_Name, stored.IsDrop));
            Assert.Equal(stored.ID, LocalGradeAndWeightBL.GetDetails(_date, 1).Single().Service_ID);
            // An update naming a Service_ID that no server record has answers 0.
            Assert.Equal(0, RpcFacade.Call<int>(Rpc + "Update", JsonConvert.SerializeObject(new { Service_ID = stored.ID + 1000 })));
        }

        [Fact]
        public void DeductionItems_AreReadWithTheirDeduction_AndSavedOntoTheirRelationRows()
        {
            var item = GradeAndWeightRpc.GetBodyDiscontItem().Single(x => x.Name == "扣A");

            GradeAndWeightRpc.SaveBodyDiscontItem(new List<CTuple<long, decimal?>> { new CTuple<long, decimal?>(item.ID, 1.25m) });

            Assert.Equal(1.25m, GradeAndWeightRpc.GetBodyDiscontItem().Single(x => x.ID == item.ID).Discont);
            // Puts the item's own deduction back, so other tests still see the base value.
            GradeAndWeightRpc.SaveBodyDiscontItem(new List<CTuple<long, decimal?>> { new CTuple<long, decimal?>(item.ID, item.Discont) });

            // A relation row is its own item's, though an item before it has none.
            TestServer.Main.Save(new BodyDiscontItem { Name = "扣D" });
            var after = Grading.Deduction("扣E", 3m);
            // 扣D has no relation row, so its deduction reads null, while 扣E still gets its own 3
            // rather than a neighbour's.
            Assert.Equal(new decimal?[] { null, 3m }, GradeAndWeightRpc.GetBodyDiscontItem().Where(x => x.ID >= after.ID - 1).Select(x => x.Discont));
        }
    }
}
