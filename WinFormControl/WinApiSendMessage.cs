using System;
using System.Reflection;
using System.Windows.Forms;

namespace QUASALIA.WinFormControl
{
    /// <summary>
    /// FindWindow/SendMessage without user32 (Mono has none): a window is an open form, found by its
    /// title, and a message is handed to the form's window procedure on its own thread.
    /// </summary>
    public static class WinApiSendMessage
    {
        private static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        public static int FindWindow(string lpClassName, string lpWindowName)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Text == lpWindowName)
                {
                    return form.Handle.ToInt32();
                }
            }
            return 0;
        }

        public static int SendMessage(int hWnd, int msg, int wParam, int lParam)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Handle.ToInt32() == hWnd)
                {
                    var message = Message.Create(form.Handle, msg, new IntPtr(wParam), new IntPtr(lParam));
                    form.BeginInvoke((MethodInvoker)(() => WndProc.Invoke(form, new object[] { message })));
                    break;
                }
            }
            return 0;
        }
    }
}
