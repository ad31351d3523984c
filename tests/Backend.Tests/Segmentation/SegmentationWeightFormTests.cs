/*
 * Drives the 分割称重 window through the Station helper and the form extensions Get, Press, Weigh and
 * Online. Each test gets its own _server from Station.Start() and saves base data there or
 * installs a goods-set file. It then opens the window and works it as a user would. It checks
 * combos, grids, labels, the local records, the XML settings files, the server's rows and the
 * printer log. Some tests take the server down to exercise cached lists, and some mark the form
 * online and wait with FormDriver.WaitFor for the background sync to move records to the server or
 * change them there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BO;
using BO.Utils;
using QUASALIA.B3ButcherManage.Rpcs;
using QUASALIA.B3ClientService.BO;
using QUASALIA.WinFormControl;
using SegmentationWeight;
using SegmentationWeight.Rpc;
using Xunit;
using Record = SegmentationWeight.Rpc.Dto.SegmentationWeightRecord;
using ProductTask = QUASALIA.B3ClientService.BO.ProductTask;
using ServerRecord = QUASALIA.B3ClientService.BO.SegmentationWeightRecord;
using Weigh = Backend.Tests.Server.SegmentationWeightRecordRpcTests;

namespace Backend.Tests.Segmentation
{
    /// <summary>
    /// The 分割称重 window's jobs, each as a user does it.
    /// </summary>
    public class SegmentationWeightFormTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Station.Start runs once before each test
        /// and _server is that test's server.
        /// </summary>
        private readonly TestServer _server = Station.Start();

        /// <summary>
        /// Only entries with IsSelected true become category buttons. The unselected set in the
        /// opening test is expected to have no button.
        /// </summary>
        private static SegmentationWeightGoodSet Set(string name, long goodsId, string goods, bool selected = true)
        {
            return new SegmentationWeightGoodSet { Name = name, Goods_ID = goodsId, Goods_Name = goods, IsSelected = selected };
        }

        /// <summary>
        /// Opens the window with a work unit of this code chosen and the goods set given.
        /// </summary>
        private SegmentationWeightForm Open(string unitCode, SegmentationWeightGoodSet set)
        {
            // The unit's name is 单元 plus its code. The code is what the unit combo's SelectedValue
            // takes below.
            _server.Save(new WorkUnit { Name = "单元" + unitCode, Code = unitCode });
            Station.GoodsSets(set);
            var form = Station.Open();
            form.Get<ComboBox>("cbxWorkUnit").SelectedValue = unitCode;
            return form;
        }

        /// <summary>
        /// Returns the texts of the panel's controls in order, which is how the category buttons
        /// are compared.
        /// </summary>
        private static string[] Texts(Control panel)
        {
            return panel.Controls.Cast<Control>().Select(x => x.Text).ToArray();
        }

        private static IEnumerable<string> Names(Form form, string combo)
        {
            // The cast assumes the combo is bound to a List<DropDownSet_Detail> and throws for any
            // other data source.
            return ((List<DropDownSet_Detail>)form.Get<ComboBox>(combo).DataSource).Select(x => x.Name);
        }

        private ServerRecord OnServer(string barCode)
        {
            // Returns null until the record has synced, or once its deletion has synced.
            // SingleOrDefault throws if the barcode appears twice.
            return _server.List<ServerRecord>().SingleOrDefault(x => x.BarCode == barCode);
        }

        [Fact]
        public void Open_ListsFromTheServerOrItsCachedFile_TodaysRecordsAndTheCategories()
        {
            _server.Save(new WorkShop { Name = "开车间" }, new WorkUnit { Name = "开单元", Code = "11" }, new ProductBatch { Name = "开批次" });
            LocalDmoSession.Insert(new Record { BarCode = "今天" });
            // The record dated yesterday must not reach the grid. Only 今天 is expected.
            LocalDmoSession.Insert(new Record { BarCode = "昨天", CreateTime = DateTime.Today.AddDays(-1) });
            Station.GoodsSets(Set("前腿类", 111, "前腿"), Set("后腿类", 112, "后腿"), Set("其它类", 113, "猪蹄", false));
            Action<Form> lists = form =>
            {
                Assert.Contains("开车间", Names(form, "cbxWorkShop"));
                Assert.Contains("开单元", Names(form, "cbxWorkUnit"));
                Assert.Contains("开批次", Names(form, "cbxBatch"));
            };

            using (var form = Station.Open())
            {
                lists(form);
                Assert.Equal(new[] { "今天" }, form.Get<UDataGridView>("uDataGridView1").Rows.Cast<DataGridViewRow>().Select(x => ((Record)x.DataBoundItem).BarCode));
                Assert.Equal(new[] { "前腿类", "后腿类" }, Texts(form.Get<FlowLayoutPanel>("flpClass")));
                form.Close();
            }
            // With the server unreachable, the three combos are still expected to list the same
            // names.
            Station.ServerDown(() =>
            {
                using (var form = Station.Open())
                {
                    lists(form);
                    form.Close();
                }
            });
        }

        [Fact]
        public void GoodsSet_MergesTheServersListIntoTheLocalFile_AndSavingRebuildsTheCategories()
        {
            _server.Save(new ClientGoodsSet { Name = "设置甲", Goods_ID = 201, Goods_Name = "里脊" }, new ClientGoodsSet { Name = "设置乙", Goods_ID = 202, Goods_Name = "五花" });
            // Both local entries share the name 旧类. Goods 299 has no server counterpart.
            Station.GoodsSets(Set("旧类", 201, "旧名"), Set("旧类", 299, "停产"));

            using (var form = Station.Open())
            {
                // The two entries named 旧类 give a single category button.
                Assert.Equal(new[] { "旧类" }, Texts(form.Get<FlowLayoutPanel>("flpClass")));
                Station.Modal(() => form.Press("btnGoodsSet"), dialog =>
                {
                    dialog.Get<FlowLayoutPanel>("flpClass").Button("设置乙").PerformClick();
                    dialog.Get<FlowLayoutPanel>("flpGoods").Button("五花").PerformClick();
                    dialog.Press("btnSave");
                });
                // Saving the settings rebuilds the categories from the server's names.
                Assert.Equal(new[] { "设置甲", "设置乙" }, Texts(form.Get<FlowLayoutPanel>("flpClass")));
                form.Close();
            }
            var saved = XmlUtil.DeserializeFromFile<List<SegmentationWeightGoodSet>>(SegmentationWeightGoodsSetForm.SegmentationWeightGoodsSetFileName);
            // Goods 201 takes the server's name 设置甲 and goods name 里脊 in place of the local ones.
            Assert.Equal(new[] { "201 设置甲 里脊", "202 设置乙 五花" }, saved.Where(x => x.IsSelected).Select(x => x.Goods_ID + " " + x.Name + " " + x.Goods_Name));
            // The entry for goods 299, which is not on the server, is dropped from the file.
            Assert.DoesNotContain(saved, x => x.Goods_ID == 299);
        }

        [Fact]
        public void ScaleSettings_AreKeptInTheirFile_AndTheScaleWillNotStartWithoutThem()
        {
            using (var form = Station.Open())
            {
                // Without a saved scale configuration, enabling the scale throws 请先配置称相关信息 and the
                // button keeps its 启用称重 text.
                Assert.Equal("请先配置称相关信息", Assert.Throws<Exception>(() => form.Press("btnEnableWeight")).Message);
                Assert.Equal("启用称重", form.Get<Button>("btnEnableWeight").Text);
                Station.Modal(() => form.Press("btnWeightSet"), dialog =>
                {
                    dialog.Get<ComboBox>("cbxComSet").Text = "/tmp/no-such-scale";
                    dialog.Get<ComboBox>("cbxRateSet").Text = "9600";
                    dialog.Get<ComboBox>("cbxBitSet").Text = "8";
                    dialog.Get<ComboBox>("cbxFormat").Text = "0.000";
                    dialog.Get<ComboBox>("cbxWeightSet").Text = "IND560";
                    dialog.Get<ComboBox>("cbxWeightType").SelectedIndex = 1;
                    dialog.Get<TextBox>("txtMinWeight").Text = "0.5";
                    dialog.Get<TextBox>("txtMaxWeight").Text = "60";
                    dialog.Press("btnSave");
                });
                // A port that will not open leaves the scale off, press after press.
                Assert.ThrowsAny<System.IO.IOException>(() => form.Press("btnEnableWeight"));
                Assert.ThrowsAny<System.IO.IOException>(() => form.Press("btnEnableWeight"));
                Assert.Equal("启用称重", form.Get<Button>("btnEnableWeight").Text);
                form.Close();
            }
            var saved = XmlUtil.DeserializeFromFile<SegmentationWeightConfig>(SegmentationWeightContext.ConfigFileName);
            // The saved file keeps each setting with its parsed type. For example, 9600 is stored
            // as an int and 0.5 as a decimal.
            Assert.Equal(("/tmp/no-such-scale", 9600, 8, "0.000", "IND560", 1, 0.5m, 60m), (saved.ComSet, saved.RateSet, saved.BitSet, saved.Format, saved.WeightSet, saved.WeightType, saved.MinWeight, saved.MaxWeight));
            // The in-memory configuration is updated as well as the file.
            Assert.Equal(9600, SegmentationWeightContext.Config.RateSet);
        }

        [Fact]
        public void Weighing_RecordsThePieceWithItsBarcode_AndPrintsItsLabel()
        {
            using (var form = Open("41", Set("称重类", 401, "里脊")))
            {
                form.Press("btnStart");
                form.Press("btnEnablePrint");
                form.Weigh("称重类", "里脊", "12.34");
                form.Close();
            }
            var record = Station.Local().Single();
            // The barcode is a fixed prefix, then today's date, then the unit code 41, then a
            // five-digit sequence that starts at 00001.
            Assert.Equal("A26091201" + DateTime.Today.ToString("yyyyMMdd") + "41" + "00001", record.BarCode);
            Assert.Equal(("里脊", 12.34m), (record.Goods_Name, record.Weight));
            Assert.Contains("\"产品重量：12.34\"", TestStation.PrinterLog());
            // The label's barcode omits the fixed prefix and keeps the date, the unit code and the
            // sequence.
            Assert.Contains("'N', \"" + DateTime.Today.ToString("yyyyMMdd") + "4100001\")", TestStation.PrinterLog());
        }

        [Fact]
        public void Weighing_WithNoWorkUnit_AsksForOne()
        {
            Station.GoodsSets(Set("无单元类", 402, "排骨"));
            // With the server down no work unit can be chosen, so weighing throws 请选择工作单元.
            Station.ServerDown(() =>
            {
                using (var form = Station.Open())
                {
                    form.Press("btnStart");
                    Assert.Equal("请选择工作单元", Assert.Throws<Exception>(() => form.Weigh("无单元类", "排骨", "3.00")).Message);
                    form.Close();
                }
            });
            Assert.Empty(Station.Local());
        }

        [Fact]
        public void RePrintAndEnd_ReprintTheRow_AndEndStampsTheRunAndPrintsItsSummary()
        {
            using (var form = Open("51", Set("结束类", 501, "前排")))
            {
                form.Press("btnStart");
                form.Press("btnEnablePrint");
                form.Weigh("结束类", "前排", "2.50");
                form.Weigh("结束类", "前排", "1.25");
                var grid = form.Get<UDataGridView>("uDataGridView1");
                // Row 1 must hold the 2.50 piece, because its label appears twice in the log. That
                // puts the newer piece at row 0.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                form.Press("btnRePrint");
                form.Press("btnEnd");
                form.Close();
            }
            var log = TestStation.PrinterLog();
            Assert.Equal(2, Regex.Matches(log, "产品重量：2.5\"").Count);
            // The summary adds up the run: 2.50 + 1.25 = 3.75 kg over 2 pieces.
            Assert.Contains("\"总重量：3.75\"", log);
            Assert.Contains("\"总数量：2\"", log);
            // End stamps one card barcode on every local record of the run.
            var card = Station.Local().Select(x => x.CardBarCode).Distinct().Single();
            Assert.StartsWith("fgend51" + DateTime.Today.ToString("yyyyMMdd"), card);
            Assert.Contains("'N', \"" + card + "\")", log);
        }

        [Fact]
        public void Delete_RemovesTheRow_AndTheNextSyncDeletesItOnTheServer_ItsBarcodeIsNotGivenAgain()
        {
            Record record;
            using (var form = Open("61", Set("删除类", 601, "后排")))
            {
                // Marking the form online lets the background sync send the record.
                form.Online();
                form.Press("btnStart");
                record = form.Weigh("删除类", "后排", "4.00");
                FormDriver.WaitFor(() => OnServer(record.BarCode) != null);
                var grid = form.Get<UDataGridView>("uDataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells[0];

                // Station.Message returns the confirmation text that btnDelete raises.
                Assert.Equal("删除无法恢复，确定删除?", Station.Message(() => form.Press("btnDelete")));

                Assert.Equal(0, grid.Rows.Count);
                // The next sync removes the deleted record from the server.
                FormDriver.WaitFor(() => OnServer(record.BarCode) == null);
                form.Close();
            }
            using (var form = Station.Open())
            {
                form.Get<ComboBox>("cbxWorkUnit").SelectedValue = "61";
                form.Press("btnStart");
                // The piece weighed after the deletion, for the same unit, gets a new barcode. The
                // deleted piece's sequence number is not given again.
                Assert.NotEqual(record.BarCode, form.Weigh("删除类", "后排", "5.00").BarCode);
                form.Close();
            }
        }

        [Fact]
        public void BackgroundSync_SendsNewRecords_AndThenTheirChanges()
        {
            using (var form = Open("71", Set("同步类", 701, "肋排")))
            {
                form.Press("btnStart");
                var record = form.Weigh("同步类", "肋排", "6.50");
                // Before the form is marked online nothing has synced.
                Assert.False(SegmentationWeightRecordRpc.GetInstance().IsSyncSucessed());

                form.Online();
                FormDriver.WaitFor(() => OnServer(record.BarCode) != null);
                Assert.Equal(6.5m, OnServer(record.BarCode).Weight);
                form.Press("btnEnd");
                // The card barcode stamped by End reaches the server as a change to a record
                // already sent.
                FormDriver.WaitFor(() => OnServer(record.BarCode).CardBarCode.StartsWith("fgend71"));

                Assert.True(SegmentationWeightRecordRpc.GetInstance().IsSyncSucessed());
                form.Close();
            }

            // Online before its window is made, the sync waits for the window.
            using (var form = new SegmentationWeightForm())
            {
                form.Online();
                // The pause gives the sync thread time to run before its state is checked.
                System.Threading.Thread.Sleep(1500);
                // The thread is still running while the window has not been shown.
                Assert.True(form.Get<System.Threading.Thread>("_tdSyncLocalToMiddleDb").IsAlive);
                form.Show();
                form.Close();
            }
        }

        [Fact]
        public void Progress_ShowsTheBatchsPlan_AndWhatIsDoneAndLeftOfTheGoods()
        {
            var batch = new ProductBatch { Name = "计划批次" };
            // Batch 计划批次 plans 100 + 50 = 150 by Number and 20 + 10 = 30 by SecondNumber. The task
            // of 别的批次 is left out.
            _server.Save(batch, new ProductTask { ProductBatch = "计划批次", Goods_Name = "大排", Number = 100, SecondNumber = 20 },
                new ProductTask { ProductBatch = "计划批次", Goods_Name = "大排", Number = 50, SecondNumber = 10 },
                new ProductTask { ProductBatch = "别的批次", Goods_Name = "大排", Number = 7, SecondNumber = 7 });
            // Puts a 12.5 kg piece of goods 801 in batch 计划批次 straight onto the server.
            Weigh.Weigh("计划-1", 801, 12.5m, "计划批次");
            using (var form = Open("81", Set("计划类", 801, "大排")))
            {
                form.Get<ComboBox>("cbxBatch").SelectedValue = batch.ID;
                form.Press("btnStart");
                form.Weigh("计划类", "大排", "7.50");
                // Not marked online, the station keeps this piece; the progress is the server's 12.5 kg.
                Assert.Equal(("150", "30"), (form.Get<Label>("lblPlanWeight").Text, form.Get<Label>("lblPlanNumber").Text));

                // Waits until the server's piece is counted in the progress labels.
                FormDriver.WaitFor(() => form.Get<Label>("lblNumber").Text == "1");

                // Left weight is 150 − 12.5 = 137.5 and left number is 30 − 1 = 29.
                Assert.Equal(("12.5", "137.5", "29"), (form.Get<Label>("lblWeight").Text, form.Get<Label>("lblLeftWeight").Text, form.Get<Label>("lblLeftNumber").Text));
                form.Close();
            }
        }

        [Fact]
        public void Submit_WaitsForTheSync_ThenCreatesTodaysOutputBill()
        {
            using (var form = Open("91", Set("提交类", 901, "筒骨")))
            {
                form.Press("btnStart");
                var record = form.Weigh("提交类", "筒骨", "3.30");

                // Submitting before the new piece has synced is refused with 请等待数据同步完成.
                Assert.Equal("请等待数据同步完成", Station.Message(() => form.Press("btnSumbit")));
                // Runs the sync directly instead of waiting for the background thread.
                SegmentationWeightRecordRpc.GetInstance().SyncToServer();
                var text = Station.Message(() => form.Press("btnSumbit"));

                // Finds the output bill on the central connection through the row that holds the
                // piece's barcode. The submit message is expected to name that bill's id.
                var bill = _server.List<TouchScreenBillRow>(_server.CentralConnection).Single(x => x.BarCode == record.BarCode).Bill_ID;
                Assert.Equal("同步完成,创建产出单:" + bill, text);
                form.Close();
            }
        }
    }
}
