/*
 * Tests the segmentation in-store sync against the test server. Rows written locally through
 * LocalDmoSession reach the server on SyncToServer, and IsSyncSucessed reports whether local
 * changes are still unsent. A second test inserts a weighing record through the raw RPC path and
 * reads it back through the not-in-store lists.
 */
using System.Linq;
using BO;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;
using SegmentationInStore.Rpc;
using SegmentationInStore.Rpc.Dto;
using Xunit;
using ServerRecord = QUASALIA.B3ClientService.BO.SegmentationInStoreRecord;

namespace Backend.Tests.Client
{
    public class SegmentationInStoreRpcTests
    {
        private readonly TestServer _server = TestStation.Start();

        private ServerRecord OnServer(string barCode)
        {
            return _server.List<ServerRecord>().SingleOrDefault(x => x.BarCode == barCode);
        }

        [Fact]
        public void SyncToServer_SendsNewChangedAndDeletedLocalRows()
        {
            var rpc = SegmentationInStoreRpc.GetInstance();
            _server.Save(new ServerRecord { BarCode = "LS-1", Weight = 9m });
            var kept = new SegmentationInStoreRecord { BarCode = "LS-1", Goods_ID = 1, Goods_Name = "前腿", Weight = 2.5m };
            var dropped = new SegmentationInStoreRecord { BarCode = "LS-2", Goods_ID = 1, Goods_Name = "前腿", Weight = 3m };
            LocalDmoSession.Insert(kept);
            LocalDmoSession.Insert(dropped);
            // Two unsent local rows make IsSyncSucessed false before the first sync.
            Assert.False(rpc.IsSyncSucessed());

            rpc.SyncToServer();

            Assert.True(rpc.IsSyncSucessed());
            // The local weight of 2.5 replaces the server's 9 for the same bar code.
            Assert.Equal(2.5m, OnServer("LS-1").Weight);
            Assert.NotNull(OnServer("LS-2"));

            kept.Store_Name = "冷库";
            LocalDmoSession.Update(kept, "Store_Name");
            LocalDmoSession.SaveDelete<SegmentationInStoreRecord>(dropped.ID);
            // A local update and a local delete make the state unsent again; the next sync carries
            // the new store name, and LS-2 is no longer found on the server.
            Assert.False(rpc.IsSyncSucessed());
            rpc.SyncToServer();

            Assert.True(rpc.IsSyncSucessed());
            Assert.Equal("冷库", OnServer("LS-1").Store_Name);
            Assert.Null(OnServer("LS-2"));
        }

        [Fact]
        public void NotInStoreLists_ComeBackFromTheServersWeighings()
        {
            var json = JsonConvert.SerializeObject(new { BarCode = "LS-W", Goods_ID = 9, Goods_Name = "里脊", Weight = 1.5m });
            // The record goes in as one JSON string argument, and the call returns its new ID.
            var id = RpcFacade.Call<long>("/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationWeightRecordRpc/Insert", json);

            // Listing from id - 1 must still include the new record.
            var record = SegmentationInStoreRpc.GetNotInStoreListByMaxId(id - 1).Single(x => x.ID == id);
            Assert.Contains(SegmentationInStoreRpc.GetNotInStoreList(), x => x.ID == id);

            var dto = record.EToSegmentationInStore();
            Assert.Equal("LS-W", dto.BarCode);
            Assert.Equal(1.5m, dto.Weight);
        }
    }
}
