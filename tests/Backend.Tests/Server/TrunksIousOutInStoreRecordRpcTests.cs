/*
 * Tests the carcass out/in-store record RPC on the shared main server. Each test checks what the
 * calls leave in the server database, and how a row moves between the unsubmitted and submitted
 * lists. The last test checks how a scanned trace code is read.
 */
using System.Linq;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QUASALIA.B3ClientService.BO;
using Xunit;

namespace Backend.Tests.Server
{
    public class TrunksIousOutInStoreRecordRpcTests
    {
        /// <summary>
        /// This RPC sits one folder deeper than the other bill RPCs.
        /// </summary>
        private const string Rpc = "/MainSystem/B3ClientService/Rpcs/BillRpc/TrunksIousOutInStoreRecord_/TrunksIousOutInStoreRecordRpc/";
        private readonly TestServer _server = TestServer.Main;

        private TrunksIousOutInStoreRecord Stored(long id)
        {
            return _server.List<TrunksIousOutInStoreRecord>().SingleOrDefault(x => x.ID == id);
        }

        /// <summary>
        /// Calls a list method with no arguments and answers the IDs of the rows in the JSON it
        /// returns.
        /// </summary>
        private static long[] Ids(string list)
        {
            return JArray.Parse(RpcFacade.Call<string>(Rpc + list)).Select(x => (long)x["ID"]).ToArray();
        }

        [Fact]
        public void Insert_Update_Delete()
        {
            var id = RpcFacade.Call<long>(Rpc + "Insert", JsonConvert.SerializeObject(new { BarCode = "TI-1", Goods_ID = 3, Goods_Name = "白条", Weight = 80.5m }));
            // Number comes back as 1 although Insert did not send one.
            Assert.Equal(1, Stored(id).Number);
            Assert.Equal(80.5m, Stored(id).Weight);

            Assert.Equal(1, RpcFacade.Call<int>(Rpc + "Update", JsonConvert.SerializeObject(new { Service_ID = id, BarCode = "TI-1", Goods_Name = "白条", Number = 2, CarcassStatus = "热鲜" })));
            Assert.Equal(2, Stored(id).Number);
            Assert.Equal("热鲜", Stored(id).CarcassStatus);

            Assert.Equal(1, RpcFacade.Call<int>(Rpc + "Delete", id));
            Assert.Null(Stored(id));
        }

        [Fact]
        public void SimpleInsertOrUpdate_KeepsOneRowPerBarcode()
        {
            // Takes goods ID, goods name and barcode. A second call with the same barcode answers
            // the same ID, overwrites the name and leaves IsSubmited false.
            var id = RpcFacade.Call<long>(Rpc + "SimpleInsertOrUpdate", 3L, "白条", "TI-SIU");

            Assert.Equal(id, RpcFacade.Call<long>(Rpc + "SimpleInsertOrUpdate", 4L, "二分体", "TI-SIU"));
            Assert.Equal("二分体", Stored(id).Goods_Name);
            Assert.Equal(false, Stored(id).IsSubmited);
        }

        [Fact]
        public void SetWeight_MovesTheRowFromTheUnsubmittedToTheSubmittedList()
        {
            var id = RpcFacade.Call<long>(Rpc + "SimpleInsertOrUpdate", 3L, "白条", "TI-SW");
            Assert.Contains(id, Ids("GetUnSubmitList"));

            // SetWeight answers the ID of the row it weighed.
            Assert.Equal(id, RpcFacade.Call<long>(Rpc + "SetWeight", id, 66.6m));

            Assert.DoesNotContain(id, Ids("GetUnSubmitList"));
            // The row just weighed is first in the submitted list.
            Assert.Equal(id, Ids("GetSubmitedList").First());
            Assert.Equal(66.6m, Stored(id).Weight);
        }

        [Fact]
        public void GetFinalCode_StripsTheOuterAddress_AndReadsTheCode()
        {
            // The code is read from the code query parameter whatever its case. A bare code
            // without the outer address comes back unchanged.
            Assert.Equal("A1", RpcFacade.Call<string>(Rpc + "GetFinalCode", "http://trace.test/q?code=A1"));
            Assert.Equal("B2", RpcFacade.Call<string>(Rpc + "GetFinalCode", "http://trace.test/q?CODE=B2"));
            Assert.Equal("C3", RpcFacade.Call<string>(Rpc + "GetFinalCode", "C3"));
        }
    }
}
