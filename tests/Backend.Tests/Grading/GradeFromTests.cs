/*
 * Drives the GradeFrom grading window as the grader would, through FormDriver: it clicks handlers
 * by name, reads and sets private fields, and waits on work the window finishes in the background.
 * Each test gets its own date from Grading.Start. Records are made either straight in the offline
 * database or through AddWeightDetail, as the scale would add them. The shared FormDriver answers
 * dialogs through OnDialog and collects the messages shown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using BO.BO.Bill;
using BO.Utils;
using BO.Utils.BillRpc;
using WeighAndGrading;
using Xunit;
using ServerBO = QUASALIA.B3ClientService.BO;

namespace Backend.Tests.Grading
{
    /// <summary>
    /// The 定级员 window's jobs, each as the grader does it.
    /// </summary>
    public class GradeFromTests : IDisposable
    {
        private readonly DateTime _date = Grading.Start();
        /// <summary>
        /// Its OnDialog handler fills or reads each dialog the window opens, and Messages collects
        /// the texts shown to the grader.
        /// </summary>
        private readonly FormDriver _driver = new FormDriver();
        private readonly GradeFrom _form;

        public GradeFromTests()
        {
            _form = Grading.Open<GradeFrom>(_date);
        }

        public void Dispose()
        {
            // The last uploads end first: the next test writes to the server's database.
            FormDriver.WaitFor(() => !Grading.Unsent());
            _form.Close();
            _driver.Dispose();
        }

        /// <summary>
        /// The window's private record list, newest first: each added weight goes to index 0, which
        /// is why Details[0] is the record just made and indexes read 3, 2, 1.
        /// </summary>
        private BindingList<GradeAndWeight_Detail> Details { get { return FormDriver.Get<BindingList<GradeAndWeight_Detail>>(_form, "details"); } }

        /// <summary>同步, then carcasses of these weights off the scale, oldest first.</summary>
        private GradeAndWeight_Detail[] SyncAndWeigh(params decimal[] weights)
        {
            FormDriver.Click(_form, "syncBtn_Click");
            // Waits for the date's two order rows to be bound before any weight is added.
            FormDriver.WaitFor(() => FormDriver.Get<DataGridView>(_form, "tangGridView").RowCount == 2);
            return weights.Select(x =>
            {
                // Each weight goes in as a scale reading would. ToArray runs the selector at once
                // and in order, so the returned array is oldest first.
                FormDriver.Call(_form, "AddWeightDetail", x);
                return Details[0];
            }).ToArray();
        }

        [Fact]
        public void Open_ShowsTheGradesByTechnicsAndTheDeductions_AndNeedsAnOfflineDatabase()
        {
            // The 烫 panel holds only technics-0 grades, so G毛一, which has technics 1, shows only
            // on the 毛 panel.
            var tang = FormDriver.Get<Control>(_form, "ttPanel").Controls.Cast<Control>().Select(x => x.Text).ToList();
            Assert.Contains("G烫一", tang);
            Assert.DoesNotContain("G毛一", tang);
            Assert.Contains("G毛一", FormDriver.Get<Control>(_form, "mbPanel").Controls.Cast<Control>().Select(x => x.Text));
            var deductions = TestServer.Main.List<ServerBO.BodyDiscontItem>().Where(x => x.Discont > 0).Select(x => x.Name);
            // Only items with a deduction above zero get a button, in the server's order, so 扣C,
            // at 0, has none.
            Assert.Equal(deductions, FormDriver.Get<Control>(_form, "discontPanel").Controls.Cast<Control>().Select(x => x.Text));

            var offline = ButcherAppContext.Context.UrlConfig.OfflineSqlConnection;
            // With no offline database configured, Generate refuses to build the window.
            ButcherAppContext.Context.UrlConfig.OfflineSqlConnection = "";
            using (var form = new GradeFrom())
            {
                Assert.Equal("请先设置离线数据库并保存", Assert.Throws<Exception>(() => form.Generate()).Message);
            }
            // Restored so that the later tests keep using the test's own offline database.
            ButcherAppContext.Context.UrlConfig.OfflineSqlConnection = offline;
        }

        [Fact]
        public void Sync_ListsTheDatesOrderRowsWithTheirGradedCount_AndTheLatestRecords()
        {
            TestServer.Main.Save(new ServerBO.GradeAndWeight_Detail { Date = _date, OrderDetail_ID = TestServer.Main.List<ServerBO.OrderDetail>().Single(x => x.Date == _date && x.Order == 1).ID, Technics = 0 });
            LocalGradeAndWeightBL.Insert(new GradeAndWeight_Detail { Date = _date, Index = 1, Weight = 80m });
            LocalGradeAndWeightBL.Insert(new GradeAndWeight_Detail { Date = _date, Index = 2, Weight = 90m });

            FormDriver.Click(_form, "syncBtn_Click");

            var tang = FormDriver.Get<DataGridView>(_form, "tangGridView");
            FormDriver.WaitFor(() => tang.RowCount == 2 && FormDriver.Get<DataGridView>(_form, "historyGrid").RowCount == 2);
            Assert.Equal(new[] { "1:10:1", "2:20:0" }, tang.Rows.Cast<DataGridViewRow>().Select(x => (GradeAndWeight)x.DataBoundItem).Select(x => x.Order + ":" + x.Number + ":" + x.Already));
            // The history lists the 90 kg record, inserted last, above the 80 kg one.
            Assert.Equal(new decimal?[] { 90m, 80m }, FormDriver.Get<DataGridView>(_form, "historyGrid").Rows.Cast<DataGridViewRow>().Select(x => ((GradeAndWeight_Detail)x.DataBoundItem).Weight));

            // Bound again, as the refresh does, each list keeps one scroll handler on its bar.
            foreach (var bind in new[] { "BindTangGrid", "BindMaoGrid", "BindDetailGrid" })
                FormDriver.Call(_form, bind);
            Assert.All(new[] { "tangScrollBar", "maoScrollBar", "vScrollBar2" }, x => Assert.Equal(1, FormDriver.ScrollHandlers(FormDriver.Get<ScrollBar>(_form, x))));
        }

        [Fact]
        public void ScaleSettings_AreWhatTheNextStartUses_AndNoneRefuses()
        {
            FormDriver.Click(_form, "syncBtn_Click");
            var start = FormDriver.Get<Button>(_form, "btnStartWeight");
            Assert.Equal("请先配置称相关信息", Assert.Throws<Exception>(() => start.PerformClick()).Message);

            _driver.OnDialog = dialog =>
            {
                var inputs = dialog.Controls.OfType<Control>().Where(x => x is ComboBox || x is TextBox).ToList();
                // The dialog's inputs are filled by position: port, baud rate, data bits, display
                // format and data format. The sixth input, a combo, is set to its second entry,
                // which is saved as WeightType 1.
                var texts = new[] { "/tmp/no-such-scale", "9600", "8", "0.00", "Xk3190A9" };
                for (int i = 0; i < texts.Length; i++)
                {
                    inputs[i].Text = texts[i];
                }
                ((ComboBox)inputs[5]).SelectedIndex = 1;
                dialog.Controls.OfType<Button>().Single().PerformClick();
            };
            FormDriver.Click(_form, "configBtn_Click");
            // The path names no device, so opening fails. The checks below still show the settings
            // had already reached the port, the parser and the config file.
            Assert.ThrowsAny<IOException>(() => start.PerformClick());

            Assert.Equal("/tmp/no-such-scale", FormDriver.Get<SerialPort>(_form, "weightPort").PortName);
            Assert.IsType<QUASALIA.WinFormControl.WeightDataFormat.Xk3190A9DataFormat>(FormDriver.Get<object>(_form, "_dataFormat"));
            Assert.Equal(1, XmlUtil.DeserializeFromFile<GradeSetting>(GradeContext.ConfigFile).WeightType);
        }

        [Fact]
        public void Scale_EachNewReadingIsACarcass_OrTheSteadyValueOfEachLoad()
        {
            FormDriver.Click(_form, "syncBtn_Click");
            GradeContext.Config.Format = "0.00";
            // Puts a pseudo-terminal behind the window's port; scale() writes frames into it.
            var scale = Grading.OpenOnPty(FormDriver.Get<SerialPort>(_form, "weightPort"));
            FormDriver.Set(_form, "_dataFormat", new QUASALIA.WinFormControl.WeightDataFormat.IND560DataFormat());
            // Marks reading as running so that ReadData keeps taking frames.
            FormDriver.Set(_form, "_mainProcessIsRun", true);
            FormDriver.Call(_form, "ReadData");

            // In the default mode, each change to a new nonzero reading makes a record. The
            // repeats of 50 and 60.5 add none, so two records come out.
            foreach (var weight in new[] { 0m, 50m, 50m, 50m, 0m, 0m, 60.5m, 60.5m, 0m })
            {
                scale(Grading.Ind560(weight));
            }
            var shown = FormDriver.Get<Label>(_form, "lblChengZhong");
            // Also waits for the label to show the final zero reading, so the next load starts
            // from an empty scale.
            FormDriver.WaitFor(() => Details.Count == 2 && shown.Text == "0.00");
            GradeContext.Config.WeightType = 1;
            GradeContext.Config.MinWeight = 10;
            GradeContext.Config.MaxWeight = 300;
            // With WeightType 1, MinWeight 10, MaxWeight 300 and Discont 0.5, the load below gives
            // one record: its steady 70.2 less 0.5, which is 69.7.
            GradeContext.Config.Discont = 0.5m;
            foreach (var weight in new[] { 70m, 70.2m, 70.2m, 0m })
            {
                scale(Grading.Ind560(weight));
            }
            FormDriver.WaitFor(() => Details.Count == 3);
            FormDriver.Click(_form, "btnStopWeight_Click");

            Assert.Equal(new decimal?[] { 69.7m, 60.5m, 50m }, Details.Select(x => x.Weight));
            Assert.Equal(new[] { 3, 2, 1 }, Details.Select(x => x.Index));
        }

        [Fact]
        public void Grade_GoesToTheOldestUngradedRecord_WithTheChosenOrder_AndPrintsItsLabel()
        {
            var records = SyncAndWeigh(80m, 90m);
            // Chooses the second order row, order 2, for the grades that follow.
            _form.Tap("tangGridView", 2, 1);
            FormDriver.Get<CheckBox>(_form, "isPrintCheckBox").Checked = true;

            _form.Button("ttPanel", "G烫一").PerformClick();
            _form.Button("ttPanel", "G烫二").PerformClick();

            // Each grade went to the oldest ungraded record: 80 kg got G烫一 and 90 kg got G烫二, both
            // with order 2.
            Assert.Equal(new[] { "G烫一:2:烫褪", "G烫二:2:烫褪" }, records.Select(x => Grading.Local(x.SID)).Select(x => x.Livestock_Name + ":" + x.Order + ":" + x.Technics_Name));
            var code = "A26091201" + DateTime.Today.ToString("yyyyMMdd");
            // The barcode line of the first label and the QR line of the second carry the records'
            // codes, ending in 000001 and 000002.
            Assert.Contains("'N', \"" + code + "000001\")", TestStation.PrinterLog());
            Assert.Contains("?code=" + code + "000002\")", TestStation.PrinterLog());
            Assert.Equal("2", FormDriver.Get<Label>(_form, "alreadyLabel").Text);
        }

        [Fact]
        public void Regrade_AndDeductions_OnTheNextRecordAndOnAChosenOne()
        {
            var records = SyncAndWeigh(80m, 90m, 100m);
            var deductA = _form.Button("discontPanel", "扣A");
            var deductB = _form.Button("discontPanel", "扣B");

            // History rows run newest first, so row 2 tapped next is the 80 kg record just graded.
            _form.Button("ttPanel", "G烫一").PerformClick();
            _form.Tap("historyGrid", 7, 2);
            // Regrades the chosen 80 kg record; its weight stays 80, because no deduction was
            // clicked for it.
            _form.Button("mbPanel", "G毛一").PerformClick();
            // With no record chosen after the regrade, 扣A falls on the next record to be graded,
            // the 90 kg one, which G烫二 then grades.
            deductA.PerformClick();
            _form.Button("ttPanel", "G烫二").PerformClick();
            _form.Tap("historyGrid", 8, 0);
            // 扣B on the chosen 100 kg record, row 0, lowers its weight but leaves it ungraded.
            deductB.PerformClick();

            var saved = records.Select(x => Grading.Local(x.SID)).ToArray();
            Assert.Equal(new[] { "G毛一:毛剥", "G烫二:烫褪", ":" }, saved.Select(x => x.Livestock_Name + ":" + x.Technics_Name));
            // Deductions are read from the buttons' Tag, so the check holds whatever value each
            // button carries.
            Assert.Equal(new decimal?[] { 80m, 90m - (decimal)deductA.Tag, 100m - (decimal)deductB.Tag }, saved.Select(x => x.Weight));
        }

        [Fact]
        public void Deduction_OnAChosenRecordReadBySync_StaysWhenItIsGraded()
        {
            var record = SyncAndWeigh(80m)[0];
            var deductB = _form.Button("discontPanel", "扣B");
            FormDriver.Click(_form, "syncBtn_Click");
            // Waits until the sync has bound the history grid to details again before tapping it.
            FormDriver.WaitFor(() => FormDriver.Get<DataGridView>(_form, "historyGrid").DataSource == Details);

            _form.Tap("historyGrid", 8, 0);
            deductB.PerformClick();
            // Grading afterwards keeps the deduction: the weight stays 80 less 扣B's value.
            _form.Button("ttPanel", "G烫一").PerformClick();

            Assert.Equal("G烫一", Grading.Local(record.SID).Livestock_Name);
            Assert.Equal(80m - (decimal)deductB.Tag, Grading.Local(record.SID).Weight);
        }

        [Fact]
        public void DeductionItems_EditedInTheirDialog_AreShownAndUploaded()
        {
            _driver.OnDialog = dialog =>
            {
                var grid = dialog.Controls.OfType<DataGridView>().Single();
                // Sets 扣B's deduction to 2.5 in the dialog's grid, then presses the dialog's only
                // button.
                grid.Rows.Cast<DataGridViewRow>().Single(x => (string)x.Cells[0].Value == "扣B").Cells[1].Value = 2.5m;
                dialog.Controls.OfType<Button>().Single().PerformClick();
            };

            FormDriver.Click(_form, "discontBtn_Click");

            Assert.Equal(2.5m, _form.Button("discontPanel", "扣B").Tag);
            // The test waits for this marker file to be gone before reading the server's value.
            FormDriver.WaitFor(() => !File.Exists(Path.Combine(GradeFrom.DATA_PATH, "DiscontsChanged.txt")));
            Assert.Equal(2.5m, TestServer.Main.List<ServerBO.BodyDiscontItem>().Single(x => x.Name == "扣B").Discont);
        }

        [Fact]
        public void DropDeleteReprint_OfAChosenRecord_AndFinishAnOrder()
        {
            var records = SyncAndWeigh(80m, 90m, 100m);
            FormDriver.Click(_form, "dropPigBtn_Click");
            Assert.Contains("请先选择要设置为掉猪的行", _driver.Messages);

            // Row 2 is the 80 kg record and row 1 is the 90 kg one.
            _form.Tap("historyGrid", 4, 2);
            FormDriver.Click(_form, "dropPigBtn_Click");
            _form.Tap("historyGrid", 4, 1);
            FormDriver.Click(_form, "btnDeleteSelected_Click");
            // The confirmation is shown, and the asserts below find the record deleted locally and
            // gone from details.
            Assert.Contains("确定删除选中的称重记录？", _driver.Messages);
            _form.Button("ttPanel", "G烫一").PerformClick();
            FormDriver.Get<CheckBox>(_form, "isPrintCheckBox").Checked = true;
            // With the 90 kg record gone, row 1 is the 80 kg record again, and its label is
            // printed.
            _form.Tap("historyGrid", 4, 1);
            FormDriver.Click(_form, "printBtn_Click");
            // Tapping column 5 of order row 1 finishes that order. The wait checks both the grid's
            // Finish flag and the server's GradeFinish for technics 0.
            _form.Tap("tangGridView", 5, 0);

            Assert.True(Grading.Local(records[0].SID).IsDrop);
            Assert.True(Grading.Local(records[1].SID).IsDeleted);
            Assert.DoesNotContain(Details, x => x.SID == records[1].SID);
            Assert.Equal("G烫一", Grading.Local(records[0].SID).Livestock_Name);
            Assert.Contains("'N', \"A26091201" + DateTime.Today.ToString("yyyyMMdd") + "000001\")", TestStation.PrinterLog());
            var tang = FormDriver.Get<DataGridView>(_form, "tangGridView");
            FormDriver.WaitFor(() => tang.Rows.Cast<DataGridViewRow>().Any(x => ((GradeAndWeight)x.DataBoundItem).Order == 1 && ((GradeAndWeight)x.DataBoundItem).Finish)
                && TestServer.Main.List<ServerBO.GradeFinish>().Any(x => x.Date == _date && x.Order == 1 && x.Technics == 0));
        }

        [Fact]
        public void DataCheck_ShowsTheDaysRecords_AndTheUploadSendsThemToTheServer()
        {
            var records = SyncAndWeigh(80m, 90m);
            _form.Button("ttPanel", "G烫一").PerformClick();
            int rows = 0;
            _driver.OnDialog = dialog =>
            {
                // Counts the check dialog's rows, which are the date's two records, then closes
                // the dialog.
                rows = dialog.Controls.OfType<DataGridView>().Single().RowCount;
                dialog.Close();
            };

            FormDriver.Click(_form, "dataConfirmBtn_Click");

            Assert.Equal(2, rows);
            // The upload counts as done when the server holds the graded 80 kg record once and
            // every local record has a Service_ID and no pending change.
            FormDriver.WaitFor(() => TestServer.Main.List<ServerBO.GradeAndWeight_Detail>().Count(x => x.Date == _date && x.Livestock_Name == "G烫一" && x.Weight == 80m) == 1
                && LocalGradeAndWeightBL.GetDetails(_date, 9).All(x => x.Service_ID != null && !x.WillBeUpdated));
        }
    }
}
