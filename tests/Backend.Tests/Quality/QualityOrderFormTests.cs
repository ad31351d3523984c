/*
 * Drives the 验质员 window through QualityStation, whose static helpers (NewDate, Weigh, Edit, Click,
 * Until, Answering) are imported directly. Most tests first save bills on a weigh date no other
 * test uses, so the server lists hold only that test's bills. Each test then works the shown
 * window the way its refresh threads and users do. It sets private fields, calls private Bind
 * methods, taps grid cells and presses keypad buttons. It checks the grids, labels and button
 * colours, or reads back what the server stored once the window is closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BO.BO;
using BO.BO.Bill;
using BO.Utils.BillRpc;
using QUASALIA.WinFormControl;
using Xunit;
using static Backend.Tests.Quality.QualityStation;
using ServerBill = QUASALIA.B3ClientService.BO.WeightBill;
using ServerDetail = QUASALIA.B3ClientService.BO.WeightBill_Detail;

namespace Backend.Tests.Quality
{
    /// <summary>
    /// The jobs of the 验质员 window (QualityOrderForm), one test each, against the test server.
    /// </summary>
    public class QualityOrderFormTests
    {
        /// <summary>
        /// The background colour a chosen grade button is expected to carry. It is compared with
        /// Assert.Equal against the button's BackColor.
        /// </summary>
        private static readonly Color Selected = Color.FromArgb(66, 163, 218);

        /// <summary>
        /// Each sanction grid row carries up to three sanctions in the column pairs
        /// S_AbnormalItem_Name1..3 and S_Number1..3. The method returns the count beside the first
        /// cell whose name matches. The count is null when that cell is empty, so "no count" stays
        /// distinct from 0.
        /// </summary>
        private static int? SanctionCount(QualityStation station, string name)
        {
            foreach (DataGridViewRow row in station.Get<DataGridView>("sanctionGrid").Rows)
            {
                for (int i = 1; i <= 3; i++)
                {
                    if ((string)row.Cells["S_AbnormalItem_Name" + i].Value == name)
                    {
                        return (int?)row.Cells["S_Number" + i].Value;
                    }
                }
            }
            // A name found in no row throws with the name as message, so a misspelt sanction fails
            // the test instead of reading as null.
            throw new Exception(name);
        }

        /// <summary>
        /// Looks up a button by its text in one of the form's private List&lt;Button&gt; fields.
        /// First throws when no button has that text.
        /// </summary>
        private static Button Named(QualityStation station, string list, string text)
        {
            return station.Get<List<Button>>(list).First(x => x.Text == text);
        }

        /// <summary>The tab-1 list of the date, bound as the 同步 thread binds it, and its first bill tapped.</summary>
        private static void OpenFirstBill(QualityStation station, DateTime date)
        {
            // The list has to be in the private field before BindWeightBillGrid runs, so that row
            // 0 exists for the tap that opens the bill.
            station.Set("weightBills", HouseAndSanctionRpc.GetHouseAndSanctionList(date));
            station.Call("BindWeightBillGrid");
            station.Tap("weightBillGrid", "W_Supplier_Name", 0);
        }

        /// <summary>
        /// The tab-2 lists and the tab-3 list each read their own date picker, so both are set to
        /// the test's weigh date.
        /// </summary>
        private static void SetDates(QualityStation station, DateTime date)
        {
            station.Get<UDatePicker>("tab2DateSelect").Date = date;
            station.Get<UDatePicker>("butcherDateInput").Date = date;
        }

        [Fact]
        public void Open_ShowsGradeButtons_PenPagesByLetter_AndTheSanctionGrid()
        {
            using (var station = new QualityStation())
            {
                // Q级二 is one of the two grades QualityStation saves once as base data.
                Assert.Contains(station.Get<List<Button>>("hogGradeBtn"), x => x.Text == "Q级二");
                var pens = station.Get<TabControl>("housePanel").TabPages;
                // The Q tab may hold several FlowLayoutPanels with the same name, one per page of
                // pen buttons.
                var pages = pens["house_Q"].Controls.OfType<FlowLayoutPanel>().Where(x => x.Name == "houseFlow_Q");
                // The 49 pens Q01…Q49 are expected on two pages of 48 and 1 buttons.
                Assert.Equal(new[] { 48, 1 }, pages.Select(x => x.Controls.Count));
                Assert.Equal("R01", pens["house_R"].Controls[0].Controls[0].Text);
                // Flattens every cell of the sanction grid, so the check holds whichever of the
                // three column pairs Q瘸腿 landed in.
                var names = station.Get<DataGridView>("sanctionGrid").Rows.Cast<DataGridViewRow>().SelectMany(x => x.Cells.Cast<DataGridViewCell>()).Select(x => x.Value);
                Assert.Contains("Q瘸腿", names);
            }
        }

        [Fact]
        public void Sync_ListsTheBillsOfTheWeighDate_NotHousedFirst_WithTheReceivedTotal()
        {
            var date = NewDate();
            // The housed bill weighs 30 head. The waiting bill has two weighing rows, 20 and 15.
            var housed = Weigh(date, "同步甲", 30);
            var waiting = Weigh(date, "同步乙", 20, 15);
            // Inspecting the first bill with 28 head in pen Q01 makes it the housed one.
            HouseAndSanctionRpc.UpdateInsertHouseAndSanction(Edit(housed.ID, 28, "Q01"));
            using (var station = new QualityStation())
            {
                station.Get<UDatePicker>("testTimeInput").Date = date;
                var sync = station.Get<Button>("syncBtn");
                Click(sync);
                // Until stops after 500 rounds without failing, so a sync that never fills the
                // grid shows up only in the assertions below.
                Until(() => station.Rows<HouseAndSanctionList>("weightBillGrid").Count == 2);
                Click(sync);

                // The waiting bill is listed first although it was weighed second.
                Assert.Equal(new[] { waiting.ID, housed.ID }, station.Rows<HouseAndSanctionList>("weightBillGrid").Select(x => x.ID));
                // The label shows the inspected 28 of the housed bill, not its weighed 30.
                Assert.Equal("28", station.Get<Label>("inHouseNumberLabel").Text);
            }
        }

        [Fact]
        public void SelectingABill_ShowsItsSavedGradePensAndSanctionCounts()
        {
            var date = NewDate();
            var bill = Weigh(date, "选择", 30);
            // Edit records grade Q级一 and the pens Q02 and Q03 for the bill.
            var edit = Edit(bill.ID, 30, "Q02", "Q03");
            // Sanction 9102 and item 9202 are the ids of the base sanction Q咬尾 saved by
            // QualityStation.
            edit.SanctionDetails.Add(new WeightBill_SanctionDetail { WeightBill_ID = bill.ID, Sanction_ID = 9102, AbnormalItem_ID = 9202, AbnormalItem_Name = "Q咬尾", Number = 4 });
            HouseAndSanctionRpc.UpdateInsertHouseAndSanction(edit);
            using (var station = new QualityStation())
            {
                OpenFirstBill(station, date);

                Assert.Equal(Selected, Named(station, "hogGradeBtn", "Q级一").BackColor);
                Assert.Equal(new[] { "Q02", "Q03" }, station.Get<List<Button>>("houseSelectedBtn").Select(x => x.Text));
                Assert.Equal(4, SanctionCount(station, "Q咬尾"));
                // Q疝气 was never counted, so its number cell is empty and SanctionCount returns
                // null.
                Assert.Null(SanctionCount(station, "Q疝气"));
                Assert.Equal("30", station.Get<TextBox>("numberBox").Text);
            }
        }

        [Fact]
        public void Keypad_EntersTheHeadCountAndSanctionCounts_GradeAndPensAreChosen()
        {
            var date = NewDate();
            Weigh(date, "键盘", 30);
            using (var station = new QualityStation())
            {
                OpenFirstBill(station, date);
                // The keys type 0, 3, 0, erase the last 0, then type 4. The head count box is
                // expected to read 34, with no leading 0 kept.
                station.Press("keyBoardPanel", "_0", "_3", "_0", "_back", "_4");
                var sanctions = station.Get<DataGridView>("sanctionGrid");
                // Making the count cell beside Q瘸腿 current sends the following keypad presses into
                // that cell instead of the head count box.
                sanctions.Focus();
                var name = sanctions.Rows.Cast<DataGridViewRow>().SelectMany(x => x.Cells.Cast<DataGridViewCell>()).First(x => "Q瘸腿".Equals(x.Value));
                sanctions.CurrentCell = name.OwningRow.Cells[name.ColumnIndex + 1];
                // Typing 1 and 2 and then erasing leaves 1 in the sanction cell.
                station.Press("keyBoardPanel", "_1", "_2", "_back");
                Click(Named(station, "hogGradeBtn", "Q级一"));
                // A second grade click replaces the first, so currentBtn ends as Q级二.
                Click(Named(station, "hogGradeBtn", "Q级二"));
                // Clicking Q05 again deselects it, which leaves only Q06 chosen.
                foreach (var pen in new[] { "Q05", "Q06", "Q05" })
                {
                    Click(Named(station, "houseBtn", pen));
                }

                Assert.Equal("34", station.Get<TextBox>("numberBox").Text);
                Assert.Equal(1, SanctionCount(station, "Q瘸腿"));
                Assert.Equal("Q级二", station.Get<Button>("currentBtn").Text);
                Assert.Equal(new[] { "Q06" }, station.Get<List<Button>>("houseSelectedBtn").Select(x => x.Text));
            }
        }

        [Fact]
        public void Commit_SavesTheInspection_AndIsRefusedWithoutAPen()
        {
            var date = NewDate();
            // The bill weighs 20 + 15 = 35 head over two weighing rows.
            var bill = Weigh(date, "提交", 20, 15);
            using (var station = new QualityStation())
            {
                OpenFirstBill(station, date);
                station.Press("keyBoardPanel", "_3", "_4");
                Click(Named(station, "hogGradeBtn", "Q级二"));
                var commit = station.Get<Button>("commitBtn");
                // Click lets the handler's exception through, so committing with no pen chosen
                // surfaces the 请选择圈舍 message as an exception.
                Assert.Equal("请选择圈舍", Assert.Throws<Exception>(() => Click(commit)).Message);
                Click(Named(station, "houseBtn", "Q07"));

                // Answering closes the message box the commit opens and returns its text.
                Assert.Equal(new[] { "提交成功！" }, Answering(() => Click(commit)));
            }
            var saved = TestServer.Main.List<ServerBill>().Single(x => x.ID == bill.ID);
            Assert.Equal(new object[] { 34, "Q07", "Q级二" }, new object[] { saved.Number, saved.HouseNames, saved.HogGrade_Name });
            // The inspected 34 is one short of the weighed 35, and the stored rows become 19 and
            // 15. The shortfall comes off the first row.
            Assert.Equal(new int?[] { 19, 15 }, TestServer.Main.List<ServerDetail>().Where(x => x.WeightBill_ID == bill.ID).Select(x => x.Number));
        }

        [Fact]
        public void Tab2_ListsTheWaitingBills_AllShownOrHidden_AndTheOrderOfTheSlaughterDate()
        {
            var date = NewDate();
            var shown = Weigh(date, "待宰甲", 30);
            var hidden = Weigh(date, "待宰乙", 20);
            // The second bill is hidden on the server before the window opens.
            OrderDetailRpc.ChangeShowType(hidden.ID, false);
            // An order row already plans 10 of the shown bill's 30 head.
            OrderDetailRpc.Insert(new OrderDetail { Date = date, Order = 1, PlanNumber = 10, WeightBill_ID = shown.ID });
            using (var station = new QualityStation())
            {
                SetDates(station, date);
                station.Get<RadioButton>("showAll").Checked = true;
                var all = station.Rows<NeedOrderEntity>("preOrderGrid");
                station.Get<RadioButton>("showHidden").Checked = true;
                var hiddenOnes = station.Rows<NeedOrderEntity>("preOrderGrid");
                station.Call("BindOrderGrid");

                Assert.Equal(new[] { shown.ID, hidden.ID }, all.Select(x => x.WeightBill_ID));
                // AlreadyNumber is the head already planned: 10 for the shown bill, 0 for the
                // hidden one.
                Assert.Equal(new[] { 10, 0 }, all.Select(x => x.AlreadyNumber));
                // LastNumber is what is left: 30 − 10 = 20 for the shown bill and 20 − 0 = 20 for
                // the hidden one.
                Assert.Equal(new[] { 20, 20 }, all.Select(x => x.LastNumber));
                Assert.Equal(new[] { hidden.ID }, hiddenOnes.Select(x => x.WeightBill_ID));
                // The hidden bill's button cell offers 显示 to show it again.
                Assert.Equal("显示", station.Get<DataGridView>("preOrderGrid").Rows[0].Cells["P_Hidden"].Value);
                // The order grid holds only the bill that has an order row.
                Assert.Equal(new[] { "待宰甲" }, station.Rows<OrderDetail>("orderGrid").Select(x => x.Supplier_Name));
            }
        }

        [Fact]
        public void Refreshes_BindTheListsAgain_KeepingOneScrollHandlerOnEachBar()
        {
            var date = NewDate();
            Weigh(date, "滚动", 30);
            using (var station = new QualityStation())
            {
                SetDates(station, date);
                // BindWeightBillGrid binds the private weightBills list, so the list is set before
                // the binds run.
                station.Set("weightBills", HouseAndSanctionRpc.GetHouseAndSanctionList(date));
                foreach (var bind in new[] { "BindWeightBillGrid", "BindPreOrderGrid", "BindOrderGrid", "BindOrderGrid3" })
                {
                    station.Call(bind);
                    station.Call(bind);
                }

                // Binding each list twice still leaves exactly one scroll handler per bar, as
                // FormDriver.ScrollHandlers counts them.
                Assert.All(new[] { "vScrollBar1", "vScrollBar2", "vScrollBar3", "vScrollBar4" }, x => Assert.Equal(1, FormDriver.ScrollHandlers(station.Get<ScrollBar>(x))));
            }
        }

        [Fact]
        public void OrderButton_PutsTheBillAfterTheSelectedOrderRow()
        {
            var date = NewDate();
            var bills = new[] { Weigh(date, "排宰甲", 30), Weigh(date, "排宰乙", 20), Weigh(date, "排宰丙", 10) };
            using (var station = new QualityStation())
            {
                SetDates(station, date);
                station.Call("BindPreOrderGrid");
                station.Call("BindOrderGrid");
                station.Tap("preOrderGrid", "P_OKBtn", 0);
                station.Tap("preOrderGrid", "P_OKBtn", 1);
                station.Tap("orderGrid", "O_Order", 1);
                station.Tap("preOrderGrid", "P_OKBtn", 2);
            }
            // OrderBy sorts by Order, so the check reads the slaughter sequence rather than the
            // storage order.
            var order = OrderDetailRpc.GetOrderDetail(date).OrderBy(x => x.Order).ToList();
            Assert.Equal(new[] { bills[0].ID, bills[2].ID, bills[1].ID }, order.Select(x => x.WeightBill_ID));
            // Inserting between rows renumbers them, so Order stays 1, 2, 3 with no gaps.
            Assert.Equal(new[] { 1, 2, 3 }, order.Select(x => x.Order));
            // Each planned row takes the bill's whole weighed count: 30, 10 and 20.
            Assert.Equal(new[] { 30, 10, 20 }, order.Select(x => x.PlanNumber));
        }

        [Fact]
        public void HideButton_HidesTheBill_AndShowsItAgain()
        {
            var date = NewDate();
            var bill = Weigh(date, "隐藏", 30);
            using (var station = new QualityStation())
            {
                SetDates(station, date);
                station.Get<RadioButton>("showAll").Checked = true;
                // A tap on P_Hidden hides a shown bill.
                station.Tap("preOrderGrid", "P_Hidden", 0);
                // With null as the filter the hidden bill is still listed, which is why Single
                // finds it with Show false.
                Assert.False(OrderDetailRpc.GetNeedOrderWeightBill(date, null).Single().Show);
                Assert.Equal("显示", station.Get<DataGridView>("preOrderGrid").Rows[0].Cells["P_Hidden"].Value);
                // A second tap on the same cell shows the bill again.
                station.Tap("preOrderGrid", "P_Hidden", 0);
            }
            // With true as the filter only shown bills are listed, and the bill is among them
            // again.
            Assert.Equal(new[] { bill.ID }, OrderDetailRpc.GetNeedOrderWeightBill(date, true).Select(x => x.WeightBill_ID));
        }

        [Fact]
        public void Confirm_ChangesTheRowsHead_RefusesMoreThanTheBill_AndDeletesAtZero()
        {
            var date = NewDate();
            var bill = Weigh(date, "改数", 30);
            // The order row plans all 30 weighed head.
            OrderDetailRpc.Insert(new OrderDetail { Date = date, Order = 1, PlanNumber = 30, WeightBill_ID = bill.ID });
            using (var station = new QualityStation())
            {
                SetDates(station, date);
                station.Call("BindOrderGrid");
                // Tapping the order cell selects the row that the tab-2 keypad edits.
                station.Tap("orderGrid", "O_Order", 0);
                station.Press("tab2KeyPanel", "_21");
                // The key's value would plan more head than the bill weighed, so the confirm is
                // refused with 排宰总头数多于过磅头数.
                Assert.Equal("排宰总头数多于过磅头数", Assert.Throws<Exception>(() => station.Tap("orderGrid", "O_OKBtn", 0)).Message);
                // Clearing first and then pressing _22 and _25 leaves 25 as the value to confirm.
                station.Press("tab2KeyPanel", "_2clear", "_22", "_25");
                station.Tap("orderGrid", "O_OKBtn", 0);
                // After planning 25 head, LastNumber is 30 − 25 = 5.
                Assert.Equal(5, station.Rows<NeedOrderEntity>("preOrderGrid").Single().LastNumber);
                Assert.Equal(25, OrderDetailRpc.GetOrderDetail(date).Single().PlanNumber);
                station.Press("tab2KeyPanel", "_2clear");
                // Confirming with the value cleared deletes the order row instead of saving a zero
                // plan.
                station.Tap("orderGrid", "O_OKBtn", 0);
            }
            Assert.Empty(OrderDetailRpc.GetOrderDetail(date));
        }

        [Fact]
        public void Tab3_RecordsAnEmergencySlaughter_AndPrintsItsSlip()
        {
            var date = NewDate();
            Weigh(date, "急宰", 25);
            using (var station = new QualityStation())
            {
                // Only butcherDateInput is set, because orderGrid3 lists by that date.
                station.Get<UDatePicker>("butcherDateInput").Date = date;
                station.Call("BindOrderGrid3");
                station.Tap("orderGrid3", "H_Supplier_Name", 0);
                station.Press("tab3KeyPanel", "_33");

                // Answering closes the 打印成功 box that the print button opens.
                Assert.Equal(new[] { "打印成功" }, Answering(() => station.Tap("orderGrid3", "dataGridViewButtonColumn1", 0)));
                Assert.Equal(3, station.Rows<SelectHurryList>("orderGrid3").Single().HurryNumber);
            }
            // The slip shows 3 emergency head out of the bill's 25.
            Assert.Contains("\"急宰头数：3/25\"", TestStation.PrinterLog());
        }

        [Fact]
        public void View_ShowsTheRecords_AndUndoingOneLowersTheCount()
        {
            var date = NewDate();
            var bill = Weigh(date, "撤销", 25);
            bool multi;
            // The two records total 2 + 3 = 5 head. The multi out value is not checked.
            OrderDetailRpc.InsertHurryRecord(new SelectHurryList { WeightBill_ID = bill.ID, HurryNumber = 2 }, out multi);
            OrderDetailRpc.InsertHurryRecord(new SelectHurryList { WeightBill_ID = bill.ID, HurryNumber = 3 }, out multi);
            var shown = new List<int>();
            using (var station = new QualityStation())
            {
                station.Get<UDatePicker>("butcherDateInput").Date = date;
                station.Call("BindOrderGrid3");
                station.Tap("orderGrid3", "H_Supplier_Name", 0);
                // The view window is not a message box, so Answering hands it to this handler
                // while it is open.
                Answering(() => station.Tap("orderGrid3", "H_View", 0), view =>
                {
                    var grid = view.Controls.OfType<DataGridView>().Single();
                    shown.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(x => ((HurryRecord)x.DataBoundItem).HurryNumber));
                    grid.ClearSelection();
                    // Row 0 holds the 2-head record, which is the one undone.
                    grid.Rows[0].Selected = true;
                    Click(view.Controls.OfType<Button>().Single(x => x.Text == "撤销"));
                    Click(view.Controls.OfType<Button>().Single(x => x.Text == "关闭"));
                });

                Assert.Equal(new[] { 2, 3 }, shown);
                // Undoing 2 of the 5 head leaves 3 in the grid.
                Assert.Equal(3, station.Rows<SelectHurryList>("orderGrid3").Single().HurryNumber);
            }
            // The server total agrees with the grid after the view is closed.
            Assert.Equal(3, OrderDetailRpc.GetHurryRecordNumber(bill.ID));
        }
    }
}
