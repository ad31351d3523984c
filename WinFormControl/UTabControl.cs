/*
 * A TabControl whose FromRightFlow property places the tabs from right to left.
 */
using System.Windows.Forms;

namespace QUASALIA.WinFormControl
{
    public class UTabControl : TabControl
    {
        /// <summary>
        /// 标签从右向左排列
        /// </summary>
        public bool FromRightFlow
        {
            get { return RightToLeftLayout; }
            set
            {
                // Both settings are set together, because RightToLeftLayout mirrors the control
                // only while RightToLeft is Yes.
                RightToLeft = value ? RightToLeft.Yes : RightToLeft.No;
                RightToLeftLayout = value;
            }
        }
    }
}
