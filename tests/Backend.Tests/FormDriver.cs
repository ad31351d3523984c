/*
 * Runs a 50 ms WinForms timer, started in the constructor, that checks the visible modal forms on
 * each tick. Each message box has its text added to Messages and is closed with Answer; the first
 * other dialog is passed once to OnDialog. The static helpers read and write members by name,
 * invoke methods and rethrow what they throw, raise grid cell events, count Scroll handlers and
 * pump messages until a condition holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace Backend.Tests
{
    /// <summary>
    /// Drives a station form in the test's thread: answers the message boxes it shows (keeping
    /// their text), hands other dialogs to OnDialog, and reaches its private members.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        /// <summary>
        /// Reads the private field in which the message box's nested form keeps its text. If that
        /// type or field is absent, the static initializer throws and the class cannot be used.
        /// </summary>
        private static readonly FieldInfo MessageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        /// <summary>
        /// This timer ticks only while the thread pumps messages, for example in WaitFor, DoEvents
        /// or a ShowDialog loop.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();
        public Action<Form> OnDialog;
        /// <summary>The button pressed on each message box.</summary>
        public DialogResult Answer = DialogResult.OK;

        public FormDriver()
        {
            _timer.Tick += (s, e) =>
            {
                // The matches are copied first because closing a form changes
                // Application.OpenForms during the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList())
                {
                    // Message box forms are types nested inside MessageBox.
                    if (form.GetType().DeclaringType == typeof(MessageBox))
                    {
                        Messages.Add((string)MessageText.GetValue(form));
                        // Setting DialogResult ends the form's ShowDialog with this value.
                        form.DialogResult = Answer;
                    }
                    else if (OnDialog != null)
                    {
                        // The handler is cleared before it runs, so it gets one dialog only; set
                        // OnDialog again to answer the next one.
                        var handle = OnDialog;
                        OnDialog = null;
                        handle(form);
                    }
                }
            };
            _timer.Start();
        }

        public static T Get<T>(object target, string name)
        {
            var type = target.GetType();
            // Private members of base classes are not found this way. If neither a field nor a
            // property matches, GetProperty returns null and the call below throws
            // NullReferenceException.
            var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
                return (T)field.GetValue(target);
            return (T)type.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            var type = target.GetType();
            var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
                field.SetValue(target, value);
            else
                type.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>Calls a private method as its event would, rethrowing what it throws.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                // The method is looked up by name alone, so an overloaded name throws
                // AmbiguousMatchException.
                return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception with its original stack trace; the throw
                // after it only gives the compiler an exit path.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Calls an event handler (sender, EventArgs.Empty).</summary>
        public static void Click(object target, string handler)
        {
            // The sender passed is null.
            Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>A tap on a grid cell: CellClick, then CellContentClick, as the grid raises them.</summary>
        public static void Tap(object form, string grid, int column, int row)
        {
            var view = Get<DataGridView>(form, grid);
            // The current cell is set first so the handlers see the tapped cell.
            view.CurrentCell = view.Rows[row].Cells[column];
            foreach (var raise in new[] { "OnCellClick", "OnCellContentClick" })
            {
                Call(view, raise, new DataGridViewCellEventArgs(column, row));
            }
        }

        /// <summary>How many handlers the bar's Scroll event holds.</summary>
        public static int ScrollHandlers(ScrollBar bar)
        {
            // The Scroll handlers are kept in the component's Events list under this static key.
            var key = typeof(ScrollBar).GetField("ScrollEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var handler = Get<System.ComponentModel.EventHandlerList>(bar, "Events")[key];
            return handler == null ? 0 : handler.GetInvocationList().Length;
        }

        /// <summary>Lets the window run until the condition holds (10 s at most).</summary>
        public static void WaitFor(Func<bool> done)
        {
            // Waits at most 200 rounds of 50 ms, about 10 s, and stops early once done holds.
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // Checks once more, so the test fails if the limit passed without the condition
            // holding.
            Xunit.Assert.True(done());
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
