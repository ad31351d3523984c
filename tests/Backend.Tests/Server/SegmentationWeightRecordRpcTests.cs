/*
 * Tests the weighing record RPC on the shared main server through JSON calls, checking what each
 * call leaves in the server database. The Weigh helper is also used by the stock-in tests to make
 * weighings. The count, not-in-store and bill tests show how weighings are selected by goods,
 * batch, date, in-store mark and B3_ID.
 */
using System;
using System.Linq;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QUASALIA.B3ButcherManage.Rpcs;
using QUASALIA.B3ClientService.BO;
using Xunit;

namespace Backend.Tests.Server
{
    public class SegmentationWeightRecordRpcTests
    {
        private const string Rpc = "/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationWeightRecordRpc/";
        private readonly TestServer _server = TestServer.Main;

        /// <summary>
        /// Inserts one weighing and answers its server ID. The goods name, spec and group are
        /// fixed, and the defaults are goods 5, 12.5 kg, batch P1 and card C1.
        /// </summary>
        internal static long Weigh(string barCode, long goodsId = 5, decimal weight = 12.5m, string batch = "P1", string card = "C1")
        {
            var json = JsonConvert.SerializeObject(new { BarCode = barCode, Goods_ID = goodsId, Goods_Name = "前腿", Goods_Spec = "1kg", Weight = weight, ProductBatch = batch, CardBarCode = card, BiaoShi = "一组" });
            return RpcFacade.Call<long>(Rpc + "Insert", json);
        }

        private SegmentationWeightRecord Stored(long id)
        {
            return _server.List<SegmentationWeightRecord>().SingleOrDefault(x => x.ID == id);
        }

        [Fact]
        public void Insert_StoresTheRecordWithItsTraceRow()
        {
            var id = Weigh("SW-INS");

            // The server stamps CreateTime itself, since the request sends none.
            Assert.Equal(DateTime.Today, Stored(id).CreateTime.Date);
            // Insert also writes a trace row for the barcode that carries the weight and the spec.
            var trace = _server.List<SegmentationByPproductTrace>().Single(x => x.BarCode == "SW-INS");
            Assert.Equal(12.5m, trace.Weight);
            Assert.Equal("1kg", trace.Goods_Spec);
        }

        [Fact]
        public void Update_CopiesTheClientFields_AndAnswersZeroForAnUnknownRow()
        {
            var id = Weigh("SW-UPD");

            var json = JsonConvert.SerializeObject(new { Service_ID = id, BarCode = "SW-UPD", Goods_ID = 6, Goods_Name = "后腿", Weight = 9.75m });
            Assert.Equal(1, RpcFacade.Call<int>(Rpc + "Update", json));
            // An ID 1000 past the new row matches no row, so the update answers 0.
            Assert.Equal(0, RpcFacade.Call<int>(Rpc + "Update", JsonConvert.SerializeObject(new { Service_ID = id + 1000 })));

            Assert.Equal("后腿", Stored(id).Goods_Name);
            Assert.Equal(9.75m, Stored(id).Weight);
        }

        [Fact]
        public void Delete_RemovesTheRecord()
        {
            var id = Weigh("SW-DEL");

            Assert.Equal(1, RpcFacade.Call<int>(Rpc + "Delete", id));

            Assert.Null(Stored(id));
        }

        [Fact]
        public void GetCountByNameAndBatch_AnswersTodaysWeightAndCount_AndZerosWhenNothingWasWeighed()
        {
            // Two weighings of goods 71 are in batch B71 and a third is in another batch, so the
            // expected answer is 10.25 + 2 = 12.25 kg over 2 rows, written as "weight,count".
            Weigh("SW-CNT1", 71, 10.25m, "B71");
            Weigh("SW-CNT2", 71, 2m, "B71");
            Weigh("SW-CNT3", 71, 5m, "OTHER");

            Assert.Equal("12.25,2", RpcFacade.Call<string>(Rpc + "GetCountByNameAndBatch", 71L, "B71"));
            // Goods 72 has no weighings, and the answer is then "0,0" rather than an error.
            Assert.Equal("0,0", RpcFacade.Call<string>(Rpc + "GetCountByNameAndBatch", 72L, "B71"));
        }

        [Fact]
        public void NotInStoreLists_LeaveOutWhatSetInStoredMarks()
        {
            var first = Weigh("SW-NIS1");
            var second = Weigh("SW-NIS2");

            // The list asked for starts above first - 1. The Where keeps only this test's rows,
            // which must come back in ID order.
            var byMaxId = JArray.Parse(RpcFacade.Call<string>(Rpc + "GetNotInStoreListByMaxId", first - 1));
            Assert.Equal(new[] { first, second }, byMaxId.Select(x => (long)x["ID"]).Where(x => x >= first).ToArray());

            // SetInStored takes a JSON array of IDs and answers true.
            Assert.True(RpcFacade.Call<bool>(Rpc + "SetInStored", JsonConvert.SerializeObject(new[] { first })));

            var ids = JArray.Parse(RpcFacade.Call<string>(Rpc + "GetNotInStoreList")).Select(x => (long)x["ID"]).ToList();
            Assert.DoesNotContain(first, ids);
            Assert.Contains(second, ids);
            Assert.True(Stored(first).IsInStored);
        }

        [Fact]
        public void CreateTodayB3OutputBill_SendsTodaysUnsentRecordsOnceToTheCentralSystem()
        {
            var id = Weigh("SW-B3");

            var billId = RpcFacade.Call<long>(Rpc + "CreateTodayB3OutputBill");

            Assert.True(billId > 0);
            Assert.Equal(billId, Stored(id).B3_ID);
            var row = _server.List<TouchScreenBillRow>(_server.CentralConnection).Single(x => x.BarCode == "SW-B3");
            Assert.Equal(billId, row.Bill_ID);
            // The bill created in the central database has the kind "OutPut".
            Assert.Equal("OutPut", _server.List<TouchScreenBill>(_server.CentralConnection).Single(x => x.ID == billId).Kind);
            Assert.Equal(-1, RpcFacade.Call<long>(Rpc + "CreateTodayB3OutputBill"));
        }
    }
}
