/*
 * Seeds rows straight into the shared main test server's database and reads them back through the
 * server's RPC methods: one test calls a raw path and parses the JSON text it answers, and the
 * other goes through the typed client wrapper.
 */
using System.Linq;
using Forks.JsonRpc.Client;
using Newtonsoft.Json.Linq;
using QUASALIA.B3ClientService.BO;
using Xunit;

namespace Backend.Tests.Segmentation
{
    public class ServerRpcTests
    {
        private readonly TestServer _server = TestServer.Main;

        [Fact]
        public void ProductTaskRpc_AnswersTheTasksOfTheBatchNamed()
        {
            _server.Save(new ProductTask { ProductBatch = "任务批次", Goods_Name = "小排", Number = 12.5m, SecondNumber = 3 },
                new ProductTask { ProductBatch = "任务批次2", Goods_Name = "小排", Number = 1, SecondNumber = 1 });

            // The second task belongs to another batch, so it checks that the method filters by
            // batch.
            var tasks = JArray.Parse(RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/BillRpc/ProductTaskRpc/GetListByBatch", "任务批次"));

            // Each row is joined into one string of goods name, number and second number, so 12.5
            // must come back unrounded and only the named batch's row may appear.
            Assert.Equal(new[] { "小排 12.5 3" }, tasks.Select(x => x["Goods_Name"] + " " + x["Number"] + " " + x["SecondNumber"]));
        }

        [Fact]
        public void ClientGoodsSetRpc_AnswersEveryGoodsSet()
        {
            _server.Save(new ClientGoodsSet { Name = "列表类", Goods_ID = 301, Goods_Name = "棒骨", Goods_Code = "G301", Goods_Spec = "5kg" });

            // The test filters by Goods_ID 301 because other tests may have saved goods sets on
            // the same shared server.
            var set = BO.Utils.BillRpc.ClientGoodsSetRpc.GetList().Single(x => x.Goods_ID == 301);

            Assert.Equal(("列表类", "棒骨", "G301", "5kg"), (set.Name, set.Goods_Name, set.Goods_Code, set.Goods_Spec));
        }
    }
}
