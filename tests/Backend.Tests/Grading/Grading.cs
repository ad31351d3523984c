using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BO.Utils;
using QUASALIA.B3ClientService.BO;
using WeighAndGrading;
using Xunit;

namespace Backend.Tests.Grading
{
    /// <summary>
    /// The grading stations in a test: the server's grades, deduction items and a slaughter date
    /// with two order rows; a fresh offline database and working folder (G_A_W_Data, the printer
    /// log); the windows opened as Client.exe opens them.
    /// </summary>
    internal static class Grading
    {
        private static int _day;

        private static readonly Lazy<bool> _base = new Lazy<bool>(() =>
        {
            TestServer.Main.Save(new Livestock { Name = "G烫一", Technics = 0 }, new Livestock { Name = "G烫二", Technics = 0 }, new Livestock { Name = "G毛一", Technics = 1 });
            Deduction("扣A", 1.5m);
            Deduction("扣B", 2m);
            Deduction("扣C", 0m);
            return true;
        });

        /// <summary>A deduction item with its relation row; answers the item.</summary>
        public static BodyDiscontItem Deduction(string name, decimal? discont)
        {
            var item = new BodyDiscontItem { Name = name };
            TestServer.Main.Save(item);
            TestServer.Main.Save(new BodyDiscontRelate { BodyDiscontItem_ID = item.ID, Discont = discont });
            return item;
        }

        /// <summary>A new slaughter date whose order rows are 1 (10 head) and 2 (20 head).</summary>
        public static DateTime Start()
        {
            TestStation.Start();
            ButcherAppContext.Context.UserConfig.Connection = true;
            typeof(GradeContext).GetField("_config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            _ = _base.Value;
            var date = new DateTime(2032, 1, 1).AddDays(Interlocked.Increment(ref _day));
            TestServer.Main.Save(new OrderDetail { Date = date, Order = 1, PlanNumber = 10 }, new OrderDetail { Date = date, Order = 2, PlanNumber = 20 });
            return date;
        }

        /// <summary>
        /// The window, shown, on the date. Its connection icon is taken as shown already: the icons
        /// are read from the start folder, and a test's is the test host's.
        /// </summary>
        public static T Open<T>(DateTime date) where T : Form, IAfterLogin, new()
        {
            var form = (T)new T().Generate();
            FormDriver.Set(form, "last", true);
            form.Show();
            FormDriver.Get<QUASALIA.WinFormControl.UDatePicker>(form, "butcherTimeInput").Date = date;
            return form;
        }

        public static Button Button(this Form form, string panel, string text)
        {
            return FormDriver.Get<Control>(form, panel).Controls.OfType<Button>().Single(x => x.Text == text);
        }

        public static void Tap(this Form form, string grid, int column, int row)
        {
            FormDriver.Tap(form, grid, column, row);
        }

        /// <summary>The record as the offline database has it.</summary>
        public static BO.BO.Bill.GradeAndWeight_Detail Local(long sid)
        {
            return TestServer.Main.List<BO.BO.Bill.GradeAndWeight_Detail>(ButcherAppContext.Context.UrlConfig.OfflineSqlConnection).Single(x => x.SID == sid);
        }

        /// <summary>Whether the offline database has records or finishes not uploaded yet.</summary>
        public static bool Unsent()
        {
            var connection = ButcherAppContext.Context.UrlConfig.OfflineSqlConnection;
            return TestServer.Main.List<BO.BO.Bill.GradeAndWeight_Detail>(connection).Any(x => x.Service_ID == null || x.WillBeUpdated)
                || TestServer.Main.List<BO.BO.Bill.GradeAndWeight>(connection).Any();
        }


        [DllImport("libc")]
        private static extern int posix_openpt(int flags);

        [DllImport("libc")]
        private static extern int grantpt(int fd);

        [DllImport("libc")]
        private static extern int unlockpt(int fd);

        [DllImport("libc")]
        private static extern IntPtr ptsname(int fd);

        [DllImport("libc")]
        private static extern int open(string path, int flags);

        [DllImport("libc")]
        private static extern IntPtr write(int fd, byte[] data, IntPtr count);

        /// <summary>
        /// Opens the port on a pseudo-terminal as Mono's SerialPort opens one, less the modem lines
        /// that a pseudo-terminal refuses (the scale stand-in's preload library lets those pass,
        /// but only from a process's start, see README). Answers what writes to the port.
        /// </summary>
        public static Action<string> OpenOnPty(SerialPort port)
        {
            int master = posix_openpt(0x102);
            grantpt(master);
            unlockpt(master);
            var type = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
            var stream = FormatterServices.GetUninitializedObject(type);
            FormDriver.Set(stream, "fd", open(Marshal.PtrToStringAnsi(ptsname(master)), 0x102));
            FormDriver.Set(stream, "read_timeout", -1);
            FormDriver.Call(stream, "SetAttributes", 9600, Parity.None, 8, StopBits.One, Handshake.None);
            FormDriver.Set(port, "stream", stream);
            FormDriver.Set(port, "is_open", true);
            return text => write(master, Encoding.ASCII.GetBytes(text), (IntPtr)text.Length);
        }

        /// <summary>An IND560 frame (two decimals, steady) for the weight.</summary>
        public static string Ind560(decimal weight)
        {
            return "\x02,0 " + ((int)(weight * 100)).ToString().PadLeft(6) + "     0\r";
        }
    }
}
