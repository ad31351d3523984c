/*
 * Saves a colony house, a sanction and a livestock row on the test server, then checks that each
 * BaseInfoRpcUtil list returns them as tuples: the house as ID text and name, the sanction as ID,
 * item ID and item name, the livestock as ID, name, Technics and Shortcut.
 */
using BO.Utils;
using QUASALIA.B3ClientService.BO;
using Xunit;

namespace Backend.Tests.Client
{
    public class BaseInfoRpcUtilTests
    {
        private readonly TestServer _server = TestStation.Start();

        [Fact]
        public void Lists_AreReadFromTheServersBaseInfo()
        {
            var house = new LiveColonyHouse { Name = "A01" };
            var sanction = new Sanction { ID = 7, AbnormalItem_ID = 3, AbnormalItem_Name = "疝气" };
            var livestock = new Livestock { Name = "一级", Technics = 1, Shortcut = "YJ" };
            _server.Save(house, sanction, livestock);

            // Contains, not Equal, since other tests add rows too.
            Assert.Contains(BaseInfoRpcUtil.GetBaseInfoEntity("GetLiveColonyHouseList"), x => x.Item1 == house.ID.ToString() && x.Item2 == "A01");
            Assert.Contains(BaseInfoRpcUtil.GetSanctionList(), x => x.Item1 == 7 && x.Item2 == 3 && x.Item3 == "疝气");
            Assert.Contains(BaseInfoRpcUtil.GetLivestockList(), x => x.Item1 == livestock.ID && x.Item2 == "一级" && x.Item3 == 1 && x.Item4 == "YJ");
        }
    }
}
