using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BO.BO;
using BO.Utils.BillRpc;
using QUASALIA.B3ClientService.BO;
using QualityAndOrder;
using ClientBill = BO.BO.WeightBill;

namespace Backend.Tests.Quality
{
    /// <summary>
    /// The 验质员 window on the test server, shown, with its private parts reached by name; base
    /// data (grades Q级一/Q级二, pens Q01…Q49 and R01, three sanctions) saved once.
    /// </summary>
    public class QualityStation : IDisposable
    {
        private static int _day;
        private static readonly Lazy<List<LiveColonyHouse>> _houses = new Lazy<List<LiveColonyHouse>>(() =>
        {
            var houses = Enumerable.Range(1, 49).Select(i => new LiveColonyHouse { Name = "Q" + i.ToString("00") }).Concat(new[] { new LiveColonyHouse { Name = "R01" } }).ToList();
            TestServer.Main.Save(houses.Cast<object>().Concat(new object[]
            {
                Grade, new HogGrade { Name = "Q级二" },
                new Sanction { ID = 9101, AbnormalItem_ID = 9201, AbnormalItem_Name = "Q疝气" },
                new Sanction { ID = 9102, AbnormalItem_ID = 9202, AbnormalItem_Name = "Q咬尾" },
                new Sanction { ID = 9103, AbnormalItem_ID = 9203, AbnormalItem_Name = "Q瘸腿" },
            }).ToArray());
            return houses;
        });

        public static readonly HogGrade Grade = new HogGrade { Name = "Q级一" };

        public readonly QualityOrderForm Form;

        public QualityStation()
        {
            TestStation.Start();
            _ = Houses;
            Form = new QualityOrderForm();
            Form.Show();
        }

        public static List<LiveColonyHouse> Houses { get { return _houses.Value; } }

        /// <summary>A weigh date no other test uses.</summary>
        public static DateTime NewDate()
        {
            return new DateTime(2031, 1, 1).AddDays(Interlocked.Increment(ref _day));
        }

        /// <summary>A bill saved the way the 过磅员 station saves it, one weighing row per count.</summary>
        public static ClientBill Weigh(DateTime date, string supplier, params int[] numbers)
        {
            _ = TestServer.Main;
            var bill = new ClientBill { WeighTime = date.AddHours(8), Supplier_Name = supplier, Employee_Name = "验质测试" };
            foreach (var number in numbers)
            {
                bill.Details.Add(new BO.BO.WeightBill_Detail { Index = bill.Details.Count + 1, Number = number });
            }
            WeightBillRpc.Send(bill, new List<BO.BO.WeightDetail>());
            return bill;
        }

        /// <summary>An inspection of the bill with grade Q级一 and the named pens.</summary>
        public static HouseAndSanctionEdit Edit(long billId, int number, params string[] houses)
        {
            var edit = new HouseAndSanctionEdit { ID = billId, Number = number, HogGrade_ID = Grade.ID, HogGrade_Name = Grade.Name };
            edit.HouseDetails.AddRange(houses.Select(x => new BO.BO.WeightBill_HouseDetail { WeightBill_ID = billId, LiveColonyHouse_ID = Houses.First(h => h.Name == x).ID, LiveColonyHouse_Name = x }));
            return edit;
        }

        /// <summary>Pumps the window's messages until the condition holds (10 s at most).</summary>
        public static void Until(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>A click on a button, shown or not; what its handler throws comes out as it is.</summary>
        public static void Click(Control button)
        {
            FormDriver.Call(button, "OnClick", EventArgs.Empty);
        }

        public T Get<T>(string name)
        {
            return FormDriver.Get<T>(Form, name);
        }

        public void Set(string name, object value)
        {
            FormDriver.Set(Form, name, value);
        }

        /// <summary>A private method of the form, as its refresh threads call them.</summary>
        public void Call(string name)
        {
            FormDriver.Call(Form, name);
        }

        /// <summary>A tap on a grid cell: CellClick, then CellContentClick, as the grid raises them.</summary>
        public void Tap(string grid, string column, int row)
        {
            FormDriver.Tap(Form, grid, Get<DataGridView>(grid).Columns[column].Index, row);
        }

        public void Press(string panel, params string[] keys)
        {
            foreach (var key in keys)
            {
                Click(Get<Control>(panel).Controls.Find(key, true)[0]);
            }
        }

        public List<T> Rows<T>(string grid)
        {
            return Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(x => (T)x.DataBoundItem).ToList();
        }

        /// <summary>
        /// Runs the action while a timer answers the modal windows it opens: message boxes are
        /// closed and their texts returned, any other window goes to the handler.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> dialog = null)
        {
            using (var driver = new FormDriver { OnDialog = dialog })
            {
                action();
                return driver.Messages;
            }
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
