/*
 * Checks the server's rules behind the inspection station through its RPC calls, each test on a
 * fresh date from NewDate with a bill made by Weigh. Results are read back through OrderDetailRpc
 * and HouseAndSanctionRpc, and also straight from the server's tables.
 */
using System.Collections.Generic;
using System.Linq;
using BO.BO;
using BO.BO.Bill;
using BO.Utils.BillRpc;
using Xunit;
using static Backend.Tests.Quality.QualityStation;
using ServerDetail = QUASALIA.B3ClientService.BO.WeightBill_Detail;
using ServerHouse = QUASALIA.B3ClientService.BO.WeightBill_HouseDetail;

namespace Backend.Tests.Quality
{
    /// <summary>
    /// The server's rules behind the 验质员 station: inspection, order rows, the remaining head,
    /// the shown flag and emergency records.
    /// </summary>
    public class OrderRulesTests
    {
        /// <summary>
        /// Inserts an order row for the bill through the RPC and answers it. Its ID is what
        /// GetCurrentOrder and GetLastNumber are later asked about.
        /// </summary>
        private static OrderDetail Order(System.DateTime date, int order, int number, long billId)
        {
            var row = new OrderDetail { Date = date, Order = order, PlanNumber = number, WeightBill_ID = billId };
            OrderDetailRpc.Insert(row);
            return row;
        }

        [Fact]
        public void Inspection_SetsTheHeadThroughTheFirstWeighingRow_ReplacesPens_AndOnlyASingleOrderRowFollows()
        {
            var date = NewDate();
            var bill = Weigh(date, "验质规则", 20, 15);
            Order(date, 1, 35, bill.ID);
            // With one order row on the bill, the call answers false. The second inspection
            // replaces the pen Q01 with Q02 and Q03 rather than adding to it.
            Assert.False(HouseAndSanctionRpc.UpdateInsertHouseAndSanction(Edit(bill.ID, 30, "Q01")));
            Assert.False(HouseAndSanctionRpc.UpdateInsertHouseAndSanction(Edit(bill.ID, 30, "Q02", "Q03")));

            // The 30 head land on the first weighing row only: both rows read 15, and 15 + 15 =
            // 30.
            Assert.Equal(new int?[] { 15, 15 }, TestServer.Main.List<ServerDetail>().Where(x => x.WeightBill_ID == bill.ID).Select(x => x.Number));
            Assert.Equal(new[] { "Q02", "Q03" }, TestServer.Main.List<ServerHouse>().Where(x => x.WeightBill_ID == bill.ID).Select(x => x.LiveColonyHouse_Name));
            Assert.Equal("Q02,Q03", OrderDetailRpc.GetOrderDetail(date).Single().LiveColonyHouse_Name);

            Order(date, 2, 0, bill.ID);
            // Once the bill has two order rows, the call answers true and neither row takes the
            // new pen, though the head still becomes 30.
            Assert.True(HouseAndSanctionRpc.UpdateInsertHouseAndSanction(Edit(bill.ID, 30, "Q04")));
            Assert.Equal(new[] { "Q02,Q03", null }, OrderDetailRpc.GetOrderDetail(date).Select(x => x.LiveColonyHouse_Name));
            Assert.Equal(30, HouseAndSanctionRpc.GetHouseAndSanctionList(date).Single().Number);
        }

        [Fact]
        public void Insert_MovesDownOnlyTheLaterRowsOfItsDate()
        {
            var date = NewDate();
            var bill = Weigh(date, "插入", 30);
            var first = Order(date, 1, 10, bill.ID);
            var later = Order(date, 2, 10, bill.ID);
            var otherDay = Order(NewDate(), 2, 10, bill.ID);

            // Inserting at order 2 moves the date's later row from 2 to 3 and leaves order 1 and
            // the other date's row alone.
            Order(date, OrderDetailRpc.GetCurrentOrder(first.ID) + 1, 5, bill.ID);

            Assert.Equal(new[] { 1, 3, 2 }, new[] { first, later, otherDay }.Select(x => OrderDetailRpc.GetCurrentOrder(x.ID)));
            Assert.Equal(3, OrderDetailRpc.GetMaxOrder(date));
            Assert.Equal(0, OrderDetailRpc.GetMaxOrder(NewDate()));
        }

        [Fact]
        public void RemainingHead_LeavesOutTheOtherOrderRowsAndTheEmergencyRecords()
        {
            var date = NewDate();
            var bill = Weigh(date, "剩余", 30);
            var row = Order(date, 1, 10, bill.ID);
            Order(date, 2, 5, bill.ID);
            bool multi;
            // With two order rows, the call reports multi, and both planned heads stay as they
            // were.
            OrderDetailRpc.InsertHurryRecord(new SelectHurryList { WeightBill_ID = bill.ID, HurryNumber = 4 }, out multi);

            Assert.True(multi);
            Assert.Equal(new[] { 10, 5 }, OrderDetailRpc.GetOrderDetail(date).Select(x => x.PlanNumber));
            // 30 head less the other row's 5 and the emergency 4 leaves 21; the asked row's own 10
            // is left out.
            Assert.Equal(21, OrderDetailRpc.GetLastNumber(bill.ID, row.ID));
            var waiting = OrderDetailRpc.GetNeedOrderWeightBill(date, null).Single();
            // The waiting bill counts 10 + 5 = 15 ordered and 30 − 15 − 4 = 11 still to order.
            Assert.Equal(new[] { 15, 11 }, new[] { waiting.AlreadyNumber, waiting.LastNumber });
        }

        [Fact]
        public void ShowFlag_FiltersTheWaitingList_AndTheWeighStationsSaveKeepsIt()
        {
            var date = NewDate();
            var bill = Weigh(date, "显示", 30);
            OrderDetailRpc.ChangeShowType(bill.ID, false);
            // Sending the bill from the weighing station with no details keeps the flag at false.
            WeightBillRpc.Send(bill, new List<WeightDetail>());

            Assert.Empty(OrderDetailRpc.GetNeedOrderWeightBill(date, true));
            // The hidden bill is absent when asking with true and listed when asking with false.
            Assert.Equal(new[] { bill.ID }, OrderDetailRpc.GetNeedOrderWeightBill(date, false).Select(x => x.WeightBill_ID));
        }

        [Fact]
        public void EmergencyRecord_TakesItsHeadFromASingleOrderRow_AndUndoingLeavesItWaiting()
        {
            var date = NewDate();
            var bill = Weigh(date, "急宰规则", 25);
            Order(date, 1, 25, bill.ID);
            bool multi;
            var record = OrderDetailRpc.InsertHurryRecord(new SelectHurryList { WeightBill_ID = bill.ID, Supplier_Name = "急宰规则", HurryNumber = 3 }, out multi);

            Assert.False(multi);
            // With a single order row, the 3 emergency head come off it: 25 − 3 = 22.
            Assert.Equal(22, OrderDetailRpc.GetOrderDetail(date).Single().PlanNumber);
            Assert.Equal(new[] { 3 }, OrderDetailRpc.GetSelectHurryList(date).Select(x => x.HurryNumber));
            // 25 head, with 22 ordered and 3 emergency, leave none waiting.
            Assert.Equal(0, OrderDetailRpc.GetLastNumber(bill.ID, 0));

            OrderDetailRpc.DeleteHurryRecord(record.ID);
            Assert.Equal(0, OrderDetailRpc.GetHurryRecordNumber(bill.ID));
            // Deleting the record does not give the 3 back to the order row, so they wait again:
            // 25 − 22 = 3.
            Assert.Equal(3, OrderDetailRpc.GetLastNumber(bill.ID, 0));
        }
    }
}
