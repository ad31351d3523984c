/*
 * Drives the weighing station's WeightForm against a test server. Each test builds a new form and
 * invokes its event handlers and private members by name through FormDriver, then checks both the
 * form's state and the rows stored on the server. Base data (suppliers, cars, farmers, a purchase
 * type, an employee and a hog grade) is saved once and shared by all later tests, so tests find
 * rows by name or ID rather than by count. SaveNewBill is the common path: create, pick car,
 * supplier and farmer, take a gross then a tare reading on one row, and commit. Dialogs are
 * answered through _driver.OnDialog, and the messages the form shows are checked in
 * _driver.Messages.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using BO.BO;
using ButcherWeight;
using QUASALIA.WinFormControl;
using QUASALIA.WinFormControl.WeightDataFormat;
using Xunit;
using ServerBO = QUASALIA.B3ClientService.BO;

namespace Backend.Tests.ButcherWeight
{
    public class WeightFormTests : IDisposable
    {
        private readonly TestServer _server = TestStation.Start();
        private readonly FormDriver _driver = new FormDriver();
        private readonly WeightForm _form;
        /// <summary>
        /// Static, so the base data is saved only for the first instance, even though xUnit
        /// constructs the class anew for each test.
        /// </summary>
        private static bool _seeded;

        public WeightFormTests()
        {
            if (!_seeded)
            {
                _seeded = true;
                _server.Save(new ServerBO.Supplier { Name = "张三供应" }, new ServerBO.Supplier { Name = "李四供应" }, new ServerBO.Car { Name = "鲁A12345" },
                    new ServerBO.Car { Name = "鲁B67890" }, new ServerBO.Farmer { Name = "农户甲" }, new ServerBO.Farmer { Name = "农户乙" },
                    new ServerBO.PurchaseType { ID = 1, Name = "现款" }, new ServerBO.Employee { Name = "王收购" }, new ServerBO.HogGrade { Name = "一等" });
            }
            _form = new WeightForm();
        }

        public void Dispose()
        {
            _form.Dispose();
            _driver.Dispose();
        }

        private T Control<T>(string name) { return FormDriver.Get<T>(_form, name); }

        private void Choose(string combo, string name)
        {
            var select = Control<UComboBox>(combo);
            // Selects the item whose text equals name exactly; First throws
            // InvalidOperationException when nothing matches, so a name missing from the seeded
            // data fails the test here.
            select.SelectedIndex = Enumerable.Range(0, select.Items.Count).First(i => select.Items[i].ToString() == name);
        }

        private List<WeightBill> Bills { get { return FormDriver.Get<List<WeightBill>>(_form, "dmoList"); } }

        /// <summary>
        /// The bill the form has open; after a commit it carries the ID the server gave it.
        /// </summary>
        private WeightBill Dmo { get { return FormDriver.Get<WeightBill>(_form, "Dmo"); } }

        /// <summary>A new bill with a weighing row of gross 500 and tare 60, and one farmer, saved.</summary>
        private WeightBill SaveNewBill(string car = "鲁A12345", string supplier = "张三供应")
        {
            FormDriver.Click(_form, "createBtn_Click");
            Choose("carSelect", car);
            Choose("supplierSelect", supplier);
            Choose("farmerSelect", "农户甲");
            FormDriver.Set(_form, "WeightValue", 500m);
            FormDriver.Click(_form, "readMaoBtn_Click");
            // Selecting the first row makes the tare reading land on the same weighing row as the
            // gross, so the row's net is 500 - 60 = 440, the value the Save test expects.
            Control<DataGridView>("weightGrid").Rows[0].Selected = true;
            FormDriver.Set(_form, "WeightValue", 60m);
            FormDriver.Click(_form, "readPiBtn_Click");
            FormDriver.Click(_form, "commitBtn_Click");
            return Dmo;
        }

        [Fact]
        public void Open_FillsThePickersFromTheServer_AndListsUnfinishedBillsFirst()
        {
            // One finished and one unfinished bill are saved before a fresh form opens, so that
            // form's first load includes both.
            _server.Save(new ServerBO.WeightBill { Remark = "OPEN-DONE", FinishWeight = true }, new ServerBO.WeightBill { Remark = "OPEN-TODO" });
            _form.Dispose();
            var form = new WeightForm();

            var suppliers = FormDriver.Get<UComboBox>(form, "supplierSelect").Items.Cast<object>().Select(x => x.ToString()).ToList();
            // The supplier picker holds an empty top item, then the server's suppliers in the
            // server's order.
            Assert.Equal(_server.List<ServerBO.Supplier>().Select(x => x.Name).Prepend(""), suppliers);
            var rows = FormDriver.Get<DataGridView>(form, "billGrid").Rows.Cast<DataGridViewRow>().Select(x => (WeightBill)x.DataBoundItem).ToList();
            // Only the relative order is checked, since other tests leave their own bills on the
            // server.
            Assert.True(rows.FindIndex(x => x.Remark == "OPEN-TODO") < rows.FindIndex(x => x.Remark == "OPEN-DONE"));
            form.Dispose();
        }

        [Fact]
        public void Scale_ShowsTheIndicatorsWeight_ReadAsGrossThenTare()
        {
            // The frames go in where InQuery puts what the port gives (the port needs the scale
            // stand-in's preload, see README); from there the form's own path shows and reads them.
            _form.Show();
            FormDriver.Click(_form, "createBtn_Click");
            // The IND560 format is set directly and the run flag raised before OutQuery starts on
            // its own thread; no serial port is opened here.
            FormDriver.Set(_form, "_dataFormat", new IND560DataFormat());
            FormDriver.Set(_form, "_mainProcessIsRun", true);
            var frames = FormDriver.Get<ConcurrentQueue<string>>(_form, "_dataQueue");
            var label = Control<Label>("weightLabel");
            // As a background thread, this reader cannot hold the test host open if it never
            // returns.
            new Thread(() => FormDriver.Call(_form, "OutQuery")) { IsBackground = true }.Start();

            frames.Enqueue("\x02,0   5000     0\r");
            // Each read button is clicked only after the label shows the frame's weight, so gross
            // is taken as 50 and tare as 6.
            FormDriver.WaitFor(() => label.Text == "50.00");
            FormDriver.Click(_form, "readMaoBtn_Click");
            frames.Enqueue("\x02,0    600     0\r");
            FormDriver.WaitFor(() => label.Text == "6.00");
            FormDriver.Click(_form, "readPiBtn_Click");
            FormDriver.Set(_form, "_mainProcessIsRun", false);

            var detail = FormDriver.Get<List<WeightBill_Detail>>(_form, "_details").Single();
            Assert.Equal(50m, detail.MaoWeight);
            Assert.Equal(6m, detail.PiWeight);
            // 50 - 6 = 44: the row's net is gross less tare.
            Assert.Equal(44m, detail.Weight);
        }

        [Fact]
        public void ScaleSettings_AreWhatTheNextStartUses_AndNoneRefuses()
        {
            // WeightContext.Config is static, so clearing RateSet affects the whole test process;
            // with no scale settings, enabling the scale throws this message.
            WeightContext.Config.RateSet = null;
            Assert.Equal("请先配置称相关信息", Assert.Throws<Exception>(() => FormDriver.Click(_form, "enableCheckBox_Click")).Message);

            _driver.OnDialog = dialog =>
            {
                // The dialog's four combo boxes are filled in their order in Controls: port name,
                // baud rate, then "8" and the format name.
                var inputs = dialog.Controls.OfType<ComboBox>().ToList();
                inputs[0].Text = "/tmp/no-such-scale";
                inputs[1].Text = "9600";
                inputs[2].Text = "8";
                inputs[3].Text = "Xk3190A9";
                dialog.Controls.OfType<Button>().Single().PerformClick();
            };
            FormDriver.Click(_form, "weightSet_Click");
            // The new settings do reach the port: opening a port at a path that does not exist
            // throws an IOException.
            Assert.ThrowsAny<IOException>(() => FormDriver.Click(_form, "enableCheckBox_Click"));

            var port = Control<SerialPort>("weightSerialPort");
            Assert.Equal("/tmp/no-such-scale", port.PortName);
            Assert.Equal(9600, port.BaudRate);
            Assert.IsType<Xk3190A9DataFormat>(FormDriver.Get<IDataFormat>(_form, "_dataFormat"));
            // The settings were written to WeightContext.ConfigFile; deleting it keeps them from
            // carrying into other tests.
            Assert.Contains("Xk3190A9", File.ReadAllText(WeightContext.ConfigFile));
            File.Delete(WeightContext.ConfigFile);
        }

        [Fact]
        public void ShedAmount_FollowsWeightTimesPrice()
        {
            FormDriver.Click(_form, "createBtn_Click");
            // Setting Text alone recomputes the amount, with no button pressed: 120.5 × 2 = 241.
            Control<TextBox>("penWeightInput").Text = "120.5";
            Control<TextBox>("penPriceInput").Text = "2";

            Assert.Equal("241", Control<TextBox>("penMoneyInput").Text);
            // A price that does not parse gives an amount of 0 rather than an error.
            Control<TextBox>("penPriceInput").Text = "x";
            Assert.Equal("0", Control<TextBox>("penMoneyInput").Text);
        }

        [Fact]
        public void Save_SendsTheBillWithItsRowsFarmersAndReadings()
        {
            var bill = SaveNewBill();

            Assert.Contains("保存成功！", _driver.Messages);
            Assert.NotEqual(0, bill.ID);
            var stored = _server.List<ServerBO.WeightBill>().Single(x => x.ID == bill.ID);
            Assert.Equal("鲁A12345", stored.Car_Name);
            // 440 is SaveNewBill's 500 gross less 60 tare, on the bill and on its single detail
            // row.
            Assert.Equal(440m, stored.Weight);
            Assert.Equal(440m, _server.List<ServerBO.WeightBill_Detail>().Single(x => x.WeightBill_ID == bill.ID).Weight);
            Assert.Equal("农户甲", _server.List<ServerBO.WeightBill_FarmerDetail>().Single(x => x.WeightBill_ID == bill.ID).Farmer_Name);
            // The readings are stored in the order taken: gross (毛重) first, then tare (皮重).
            Assert.Equal(new[] { "毛重", "皮重" }, _server.List<ServerBO.WeightDetail>().Where(x => x.WeightBill_ID == bill.ID).Select(x => x.Type));
            Assert.Contains(bill, Bills);
        }

        [Fact]
        public void Save_WithNoWeighingRow_Refuses()
        {
            FormDriver.Click(_form, "createBtn_Click");

            Assert.Equal("没有称重记录", Assert.Throws<Exception>(() => FormDriver.Click(_form, "commitBtn_Click")).Message);
        }

        [Fact]
        public void RemovingAFarmer_ByTheMenu_IsSentAsDeletedWithItsBillOnly()
        {
            var bill = SaveNewBill();
            // A second farmer is added to the open bill and committed, so farmerGrid holds 农户甲 in
            // row 0 and 农户乙 in row 1.
            Choose("farmerSelect", "农户乙");
            FormDriver.Click(_form, "commitBtn_Click");

            var grid = Control<DataGridView>("farmerGrid");
            // The current cell stays on row 0 while the right-click goes to row 1, so the menu's
            // delete must act on the right-clicked row; the asserts expect 农户乙, not 农户甲, to be
            // marked deleted.
            grid.CurrentCell = grid.Rows[0].Cells["F_Farmer_Name"];
            FormDriver.Call(_form, "farmerGrid_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(2, 1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
            FormDriver.Click(_form, "farmerDelete_Click");
            FormDriver.Click(_form, "commitBtn_Click");
            // A further new bill is saved; the first bill must still hold exactly its own two
            // farmer rows.
            SaveNewBill();

            var farmers = _server.List<ServerBO.WeightBill_FarmerDetail>().Where(x => x.WeightBill_ID == bill.ID).ToList();
            Assert.Equal(2, farmers.Count);
            Assert.False(farmers.Single(x => x.Farmer_Name == "农户甲").DeleteState);
            // The removed farmer stays on the server with DeleteState set.
            Assert.True(farmers.Single(x => x.Farmer_Name == "农户乙").DeleteState);
        }

        [Fact]
        public void OpenABill_ChangeIt_AndSaveAgain()
        {
            var bill = SaveNewBill();
            // createBtn clears the form first, so what the double-click loads comes from the bill
            // list, not from the bill still open.
            FormDriver.Click(_form, "createBtn_Click");

            var grid = Control<DataGridView>("billGrid");
            var row = grid.Rows.Cast<DataGridViewRow>().First(x => ((WeightBill)x.DataBoundItem).ID == bill.ID);
            grid.CurrentCell = row.Cells["M_ID"];
            FormDriver.Call(_form, "billGrid_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, row.Index));
            Assert.Equal("鲁A12345", Control<UComboBox>("carSelect").DisplayValue);
            Control<TextBox>("remarkInput").Text = "改过";
            FormDriver.Click(_form, "commitBtn_Click");

            Assert.Equal("改过", _server.List<ServerBO.WeightBill>().Single(x => x.ID == bill.ID).Remark);
            // Saving an opened bill again updates its weighing row instead of adding a second one.
            Assert.Single(_server.List<ServerBO.WeightBill_Detail>(), x => x.WeightBill_ID == bill.ID);
        }

        [Fact]
        public void DeleteABill_AndQueryByCarAndSupplier()
        {
            var kept = SaveNewBill("鲁B67890", "李四供应");
            var deleted = SaveNewBill("鲁B67890", "李四供应");
            // deleteBtn acts on the open bill, which is the second one just saved.
            FormDriver.Click(_form, "deleteBtn_Click");
            Assert.Contains("删除成功！", _driver.Messages);
            Assert.True(_server.List<ServerBO.WeightBill>().Single(x => x.ID == deleted.ID).DeleteState);

            Choose("qCarSelect", "鲁B67890");
            Choose("qSupplierSelect", "李四供应");
            FormDriver.Click(_form, "queryBtn_Click");

            Assert.Contains(Bills, x => x.ID == kept.ID);
            Assert.DoesNotContain(Bills, x => x.ID == deleted.ID);
            // Every row of the query result has the chosen car, and the deleted bill is left out.
            Assert.All(Bills, x => Assert.Equal("鲁B67890", x.Car_Name));
        }

        [Fact]
        public void RecordView_RemovingAReading_RecomputesGrossAndTare()
        {
            var bill = SaveNewBill();
            // The record dialog lists the bill's readings; removing the tare reading and
            // confirming recomputes the row from gross alone: 500 - 0 = 500.
            _driver.OnDialog = dialog =>
            {
                var grid = dialog.Controls.OfType<DataGridView>().Single();
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(x => ((WeightDetail)x.DataBoundItem).Type == "皮重").Cells[0];
                dialog.Controls.OfType<Button>().Single(x => x.Text == "删除").PerformClick();
                dialog.Controls.OfType<Button>().Single(x => x.Text == "确定").PerformClick();
            };

            FormDriver.Click(_form, "viewDetailBtn_Click");

            var detail = FormDriver.Get<List<WeightBill_Detail>>(_form, "_details").First();
            Assert.Equal(0m, detail.PiWeight);
            Assert.Equal(500m, detail.Weight);
            FormDriver.Click(_form, "commitBtn_Click");
            // On commit the removed reading is sent with Delete set rather than left out.
            Assert.True(_server.List<ServerBO.WeightDetail>().Single(x => x.WeightBill_ID == bill.ID && x.Type == "皮重").Delete);

            // A reading on a new second row stays out of the first row, before the save and after.
            Control<DataGridView>("weightGrid").CurrentCell = null;
            FormDriver.Set(_form, "WeightValue", 300m);
            FormDriver.Click(_form, "readMaoBtn_Click");
            foreach (var save in new[] { false, true })
            {
                if (save)
                    FormDriver.Click(_form, "commitBtn_Click");
                // Each pass only confirms the dialog; the first row fetched above must keep its
                // gross of 500 both before and after the save.
                _driver.OnDialog = dialog => dialog.Controls.OfType<Button>().Single(x => x.Text == "确定").PerformClick();
                FormDriver.Click(_form, "viewDetailBtn_Click");
                Assert.Equal(500m, detail.MaoWeight);
            }
        }

        [Fact]
        public void BackgroundPass_ShowsTheCentralNumberAndTheHeadCountSetOnTheServer()
        {
            var bill = SaveNewBill();
            // The bill's B3ID and its row's Number are changed straight on the server in a session
            // of their own, not through the form.
            using (var session = Forks.EnterpriseServices.DomainObjects2.Dmo.NewSession(_server.Connection))
            {
                var stored = (ServerBO.WeightBill)session.Load(new Forks.EnterpriseServices.DomainObjects2.DmoIdentity(typeof(ServerBO.WeightBill), bill.ID));
                stored.B3ID = 9001;
                session.Update(stored);
                var detail = (ServerBO.WeightBill_Detail)session.Load(new Forks.EnterpriseServices.DomainObjects2.DmoIdentity(typeof(ServerBO.WeightBill_Detail), bill.Details[0].ID));
                detail.Number = 12;
                session.Update(detail);
                session.Commit();
            }

            // No handler is called after the commit; the change has to reach the bill object the
            // form holds on its own, and WaitFor polls that object.
            FormDriver.WaitFor(() => bill.B3ID != null && bill.Details[0].Number == 12);

            Assert.Equal(9001, bill.B3ID);
            Assert.Equal(12, bill.Details[0].Number);
        }
    }
}
