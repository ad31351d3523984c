/*
 * Checks that Client.Program.FindRole maps the weigher role to WeightForm and the quality-checker
 * role to QualityOrderForm, and gives null for an unknown role.
 */
using Xunit;

namespace Backend.Tests.Client
{
    public class ClientStartTests
    {
        [Fact]
        public void FindRole_PicksTheStationWindowOfTheRole()
        {
            Assert.Equal(typeof(global::ButcherWeight.WeightForm), global::Client.Program.FindRole("过磅员"));
            Assert.Equal(typeof(global::QualityAndOrder.QualityOrderForm), global::Client.Program.FindRole("验质员"));
            Assert.Null(global::Client.Program.FindRole("没有的角色"));
        }
    }
}
