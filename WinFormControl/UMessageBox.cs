/*
 * Static shorthands that pass the text, and an optional caption, to MessageBox.Show and discard
 * its result.
 */
using System.Windows.Forms;

namespace QUASALIA.WinFormControl
{
    public static class UMessageBox
    {
        public static void Show(string text)
        {
            MessageBox.Show(text);
        }

        public static void Show(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }
    }
}
