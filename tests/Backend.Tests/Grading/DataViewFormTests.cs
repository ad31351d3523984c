/*
 * Drives the DataViewForm correction window against two local records of a fresh date: one already
 * graded at 80 kg and one ungraded at 90 kg. The constructor syncs so that both show in
 * historyGrid. Row 0 of that grid is the 90 kg record, as the asserts on it confirm. Each test
 * taps cells and keypad buttons by name and reads the saved record back from the offline database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BO.BO.Bill;
using BO.Utils;
using BO.Utils.BillRpc;
using WeighAndGrading;
using Xunit;

namespace Backend.Tests.Grading
{
    /// <summary>
    /// The 定级校验 window's jobs on the records the 定级员 station keeps.
    /// </summary>
    public class DataViewFormTests : IDisposable
    {
        private readonly DateTime _date = Grading.Start();
        private readonly DataViewForm _form;
        private readonly GradeAndWeight_Detail _record;

        public DataViewFormTests()
        {
            LocalGradeAndWeightBL.Insert(new GradeAndWeight_Detail { Date = _date, Index = 1, Weight = 80m, Technics = 0, Technics_Name = "烫褪", Livestock_Name = "G烫一" });
            _record = new GradeAndWeight_Detail { Date = _date, Index = 2, Weight = 90m };
            LocalGradeAndWeightBL.Insert(_record);
            _form = Grading.Open<DataViewForm>(_date);
            FormDriver.Click(_form, "syncBtn_Click");
            // Later taps address grid rows, so the test waits until the sync has bound both
            // records.
            FormDriver.WaitFor(() => FormDriver.Get<DataGridView>(_form, "historyGrid").RowCount == 2);
        }

        public void Dispose()
        {
            _form.Close();
        }

        /// <summary>Taps the record's cell of the column, types the keys and confirms.</summary>
        private void Correct(int column, params string[] keys)
        {
            _form.Tap("historyGrid", column, 0);
            foreach (var key in keys)
            {
                _form.Button("keyPanel", key).PerformClick();
            }
            FormDriver.Click(_form, "SaveBtn_Click");
        }

        [Fact]
        public void AGradeRegrades_AndTheKeypadCorrectsIndexOrderAndWeight_RefusingBadInput()
        {
            _form.Tap("historyGrid", 7, 0);
            _form.Button("mbPanel", "G毛一").PerformClick();
            // Column 4 takes the index and column 5 the order, as the saved 7 and 3 show.
            Correct(4, "7");
            Correct(5, "3");
            // Two decimal points make the save throw. The weight cell stays the target, so
            // clearing the keypad and typing 85.5 corrects that same cell.
            Assert.Equal("输入数据格式不正确", Assert.Throws<Exception>(() => Correct(8, "8", ".", ".")).Message);
            _form.Button("keyPanel", "清空").PerformClick();
            foreach (var key in new[] { "8", "5", ".", "5" })
            {
                _form.Button("keyPanel", key).PerformClick();
            }
            FormDriver.Click(_form, "SaveBtn_Click");

            var saved = Grading.Local(_record.SID);
            Assert.Equal((7, 3, 85.5m), (saved.Index, saved.Order.Value, saved.Weight.Value));
            // Regrading with G毛一 also sets the technics name to 毛剥.
            Assert.Equal(("G毛一", "毛剥"), (saved.Livestock_Name, saved.Technics_Name));
            // The record is flagged so that its change is sent again.
            Assert.True(saved.WillBeUpdated);
        }

        [Fact]
        public void Refresh_BindsTheListsAgain_KeepingOneScrollHandlerOnEachBar()
        {
            foreach (var bind in new[] { "BindTangGrid", "BindMaoGrid", "BindDetailGrid" })
                FormDriver.Call(_form, bind);

            Assert.All(new[] { "tangScrollBar", "maoScrollBar", "vScrollBar2" }, x => Assert.Equal(1, FormDriver.ScrollHandlers(FormDriver.Get<ScrollBar>(_form, x))));
        }

        [Fact]
        public void Grade_WithNoRecordChosen_OnlyPrintsALabel()
        {
            FormDriver.Get<CheckBox>(_form, "isPrintCheckBox").Checked = true;

            _form.Button("ttPanel", "G烫二").PerformClick();

            // With no row chosen, the grade still prints a label carrying today's WF code.
            Assert.Contains("'N', \"WF" + DateTime.Today.ToString("yyyyMMdd") + "000002\")", TestStation.PrinterLog());
            Assert.Null(Grading.Local(_record.SID).Livestock_Name);
            // The date's list still holds only the two inserted records, so the grade created no
            // new one.
            Assert.Equal(2, LocalGradeAndWeightBL.GetDetails(_date, 9).Count);
        }
    }
}
