/*
 * Exercises two WinForms helpers: UComboBox, which Init fills from a server list, and
 * WinApiSendMessage, which finds a window by its title and sends it a message. The combo test
 * follows the selection through dropping the top item, Fill and Clear. The message test counts
 * deliveries in a form that swallows the one message it is sent.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using QUASALIA.B3ClientService.BO;
using QUASALIA.WinFormControl;
using Xunit;

namespace Backend.Tests.Controls
{
    public class ControlTests
    {
        [Fact]
        public void UComboBox_LoadsTheServersList_AndFillClearFollowTheSelection()
        {
            var supplier = new Supplier { Name = "下拉供应商" };
            TestServer.Main.Save(supplier);
            var select = new UComboBox { EnableTopItem = true };
            var changes = 0;
            select.SelectedIndexChanged += (s, e) => changes++;

            select.Init("BaseInfoRpc/GetSupplierList");

            // EnableTopItem puts an empty entry first.
            Assert.Equal("", select.Items[0].ToString());
            select.SelectedIndex = select.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == "下拉供应商");
            Assert.Equal(supplier.ID, select.LongValue);
            Assert.Equal(supplier.ID + "", select.Value);
            Assert.Equal("下拉供应商", select.DisplayValue);

            var count = select.Items.Count;
            // Dropping the top item removes one entry and keeps the selection.
            select.EnableTopItem = false;
            Assert.Equal(count - 1, select.Items.Count);
            Assert.Equal("下拉供应商", select.DisplayValue);

            select.Fill("旧供应商", "987654");
            select.Fill("下拉供应商", supplier.ID + "");
            // The two Fills bring the count from count - 1 back to count: one new entry, with the
            // already listed supplier selected by its value.
            Assert.Equal(count, select.Items.Count);
            Assert.Equal(supplier.ID, select.LongValue);

            changes = 0;
            select.Clear();
            // Clear raises SelectedIndexChanged once and leaves no value.
            Assert.Equal(1, changes);
            Assert.True(select.IsEmpty);
            Assert.Null(select.LongValue);
        }

        private class TitledForm : Form
        {
            public int Received;

            protected override void DefWndProc(ref Message m)
            {
                // The message the test sends is counted and returned without default processing.
                if (m.Msg == 0x502)
                {
                    Received++;
                    return;
                }
                base.DefWndProc(ref m);
            }
        }

        [Fact]
        public void WinApiSendMessage_FindsTheFormByTitle_AndRunsItsWindowProcedure()
        {
            using (var form = new TitledForm { Text = "消息窗体" })
            {
                form.Show();
                var handle = WinApiSendMessage.FindWindow(null, "消息窗体");

                var sender = new Thread(() => WinApiSendMessage.SendMessage(handle, 0x502, 0, 0));
                sender.Start();
                sender.Join();
                // Pumps the form's messages for up to about a second (100 × 10 ms) until the
                // message is seen.
                for (int i = 0; i < 100 && form.Received == 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                // Exactly one delivery is expected.
                Assert.Equal(1, form.Received);
            }
        }
    }
}
