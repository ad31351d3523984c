/*
 * Tests the stock-in record RPC on the shared main server. Each record goes to Insert as a JSON
 * string and is read back straight from the server database by its barcode. Weighings made with
 * the weighing tests' helper supply the goods and card for a stock-in that sends only a barcode.
 * The bill tests check the central database that the host also serves. A second server started
 * without a central address checks the refusal. Barcodes differ from test to test because every
 * test writes into one database.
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
    public class SegmentationInStoreRecordRpcTests
    {
        private const string Rpc = "/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationInStoreRecordRpc/";
        private readonly TestServer _server = TestServer.Main;

        /// <summary>
        /// Answers the server ID of the stored row.
        /// </summary>
        private static long StockIn(object record)
        {
            return RpcFacade.Call<long>(Rpc + "Insert", JsonConvert.SerializeObject(record));
        }

        /// <summary>
        /// Answers null when no row has the barcode. SingleOrDefault throws if two rows share it,
        /// so each read also checks that a barcode has only one row.
        /// </summary>
        private SegmentationInStoreRecord Stored(string barCode)
        {
            return _server.List<SegmentationInStoreRecord>().SingleOrDefault(x => x.BarCode == barCode);
        }

        [Fact]
        public void Insert_NewBarcode_TakesTheGoodsFromItsWeighing_AndMarksItInStored()
        {
            var weighing = SegmentationWeightRecordRpcTests.Weigh("SI-NEW", card: "SI-CARD");

            // Only the barcode is sent, so the goods name and card asserted below can only have
            // come from the weighing with that barcode.
            var id = StockIn(new { BarCode = "SI-NEW" });

            var row = Stored("SI-NEW");
            Assert.Equal(id, row.ID);
            Assert.Equal("前腿", row.Goods_Name);
            Assert.Equal("SI-CARD", row.CardBarCode);
            // Stocking in a weighed barcode also sets IsInStored on that weighing record.
            Assert.True(_server.List<SegmentationWeightRecord>().Single(x => x.ID == weighing).IsInStored);
        }

        [Fact]
        public void Insert_ExistingBarcode_OverwritesTheStoredRow()
        {
            StockIn(new { BarCode = "SI-TWICE", Goods_Name = "前腿", Weight = 3m });

            // This second insert uses the same barcode. Stored would throw on two rows, so reading
            // it proves that the first row was overwritten.
            StockIn(new { BarCode = "SI-TWICE", Goods_Name = "后腿", Weight = 4m, Store_ID = 8, Store_Name = "冷库" });

            var row = Stored("SI-TWICE");
            Assert.Equal("后腿", row.Goods_Name);
            Assert.Equal(8, row.Store_ID);
            Assert.Equal(4m, row.Weight);
        }

        [Fact]
        public void Update_AndDelete_WorkOnTheServerRow()
        {
            var id = StockIn(new { BarCode = "SI-UPD", Goods_Name = "前腿" });

            Assert.Equal(1, RpcFacade.Call<int>(Rpc + "Update", JsonConvert.SerializeObject(new { Service_ID = id, BarCode = "SI-UPD", Goods_Name = "中方", Store_Name = "二库" })));
            // An update whose Service_ID is null answers 0 and changes no row.
            Assert.Equal(0, RpcFacade.Call<int>(Rpc + "Update", JsonConvert.SerializeObject(new { Service_ID = (long?)null })));
            Assert.Equal("中方", Stored("SI-UPD").Goods_Name);
            Assert.Equal("二库", Stored("SI-UPD").Store_Name);

            Assert.Equal(1, RpcFacade.Call<int>(Rpc + "Delete", id));
            Assert.Null(Stored("SI-UPD"));
        }

        [Fact]
        public void GetWeightRecord_AnswersTheNewestByBarcode_AndTheListByCardBarcode()
        {
            SegmentationWeightRecordRpcTests.Weigh("SI-GWR", weight: 1m, card: "SI-GWR-CARD");
            // Both weighings share a barcode and a card, so the newest is the second, whose ID the
            // lookup by barcode must answer.
            var newest = SegmentationWeightRecordRpcTests.Weigh("SI-GWR", weight: 2m, card: "SI-GWR-CARD");

            Assert.Equal(newest, (long)JObject.Parse(RpcFacade.Call<string>(Rpc + "GetWeightRecord", "SI-GWR"))["ID"]);
            // An unknown barcode answers an empty string rather than a JSON object.
            Assert.Equal("", RpcFacade.Call<string>(Rpc + "GetWeightRecord", "SI-NONE"));
            Assert.Equal(2, JArray.Parse(RpcFacade.Call<string>(Rpc + "GetWeightRecordList", "SI-GWR-CARD")).Count);
        }

        [Fact]
        public void CreateTodayB3ProductInStoreBill_SendsTodaysUnsentRowsOnceToTheCentralSystem()
        {
            StockIn(new { BarCode = "SI-B3", Goods_Name = "前腿", Weight = 2.5m });

            var billId = RpcFacade.Call<long>(Rpc + "CreateTodayB3ProductInStoreBill");

            Assert.True(billId > 0);
            Assert.Equal(billId, Stored("SI-B3").B3_ID);
            Assert.Equal(billId, _server.List<TouchScreenBillRow>(_server.CentralConnection).Single(x => x.BarCode == "SI-B3").Bill_ID);
            // A second call answers -1 because today's rows already carry a B3_ID.
            Assert.Equal(-1, RpcFacade.Call<long>(Rpc + "CreateTodayB3ProductInStoreBill"));
        }

        [Fact]
        public void DailyBills_WithNoCentralAddress_Refuse()
        {
            // This server has an empty ServerUrl. It is reached through Post because RpcFacade
            // holds only the main server's address.
            var server = new TestServer(withCentral: false);

            // Each daily bill method answers a JSON object whose error field holds the refusal
            // text.
            foreach (var path in new[] { Rpc + "CreateTodayB3ProductInStoreBill", "/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationWeightRecordRpc/CreateTodayB3OutputBill" })
                Assert.Equal("请配置服务器地址", (string)JObject.Parse(server.Post(path, "[]"))["error"]);
        }
    }
}
