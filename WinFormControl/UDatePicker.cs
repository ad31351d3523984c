/*
 * A label that shows a nullable date as text and lets the user pick a new one in a modal dialog.
 * Setting Date or Type redraws the text at once, and the text is empty when no date is set. A
 * click opens a DateTimePicker that uses the same pattern as the label. Only OK writes the choice
 * back, and it goes through the Date setter, which redraws the text.
 */
using System;
using System.Windows.Forms;

namespace QUASALIA.WinFormControl
{
    public enum DateTimeType
    {
        Date,
        DateTime
    }

    /// <summary>
    /// 日期选择: shows Date as text; a click opens a small dialog to pick another.
    /// </summary>
    public class UDatePicker : Label
    {
        private DateTime? _date;
        private DateTimeType _type;

        public DateTime? Date
        {
            get { return _date; }
            set
            {
                _date = value;
                ShowDate();
            }
        }

        public DateTimeType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                ShowDate();
            }
        }

        private string Format
        {
            get { return _type == DateTimeType.Date ? "yyyy/MM/dd" : "yyyy/MM/dd HH:mm:ss"; }
        }

        private void ShowDate()
        {
            Text = _date.HasValue ? _date.Value.ToString(Format) : "";
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // With no date set, the picker opens at the current date and time.
            var picker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = Format, Value = _date ?? DateTime.Now, Dock = DockStyle.Top };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            using (var dialog = new Form { Text = "选择日期", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(220, 60), MinimizeBox = false, MaximizeBox = false, AcceptButton = ok })
            {
                dialog.Controls.Add(picker);
                dialog.Controls.Add(ok);
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // In Date mode the time part is dropped, so the stored value always falls at
                    // midnight.
                    Date = _type == DateTimeType.Date ? picker.Value.Date : picker.Value;
                }
            }
        }
    }
}
