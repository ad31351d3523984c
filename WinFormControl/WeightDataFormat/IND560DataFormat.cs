/*
 * Turns one frame of the format described below into a weight string and a stable flag. It checks
 * the whole frame first, and any failure leaves weight null and returns false. It then scales the
 * displayed value or gives it decimals from status A, and takes its sign from status B.
 */
using System.Globalization;

namespace QUASALIA.WinFormControl.WeightDataFormat
{
    /// <summary>
    /// 梅特勒-托利多 IND560 标准连续输出：STX、状态字 A、B、C、6 位显示重量、6 位皮重（无小数点和符号，
    /// 前导零可为空格）、CR，共 17 个字符。状态字 A 的 0-2 位是小数点位置，状态字 B 的 1 位是负号、3 位是动态。
    /// </summary>
    public class IND560DataFormat : IDataFormat
    {
        public char Beginchar
        {
            get { return (char)0x02; }
        }

        public char Endchar
        {
            get { return '\r'; }
        }

        public int DataLength
        {
            get { return 17; }
        }

        public int Bufsize
        {
            get { return DataLength; }
        }

        public bool ParseAscii(string frame, out string weight, out bool isStatic)
        {
            weight = null;
            isStatic = false;
            int value, tare;
            // Each status byte must have bit 0x20 set. The six-character fields may have leading
            // spaces, but a sign, a point or trailing blanks makes the parse fail.
            if (frame == null || frame.Length != DataLength || frame[0] != Beginchar || frame[DataLength - 1] != Endchar
                || (frame[1] & 0x20) == 0 || (frame[2] & 0x20) == 0 || (frame[3] & 0x20) == 0
                || !int.TryParse(frame.Substring(4, 6), NumberStyles.AllowLeadingWhite, CultureInfo.InvariantCulture, out value)
                || !int.TryParse(frame.Substring(10, 6), NumberStyles.AllowLeadingWhite, CultureInfo.InvariantCulture, out tare))
            {
                return false;
            }
            // 小数点位置 0:×100 1:×10 2:×1 3-7:1-5 位小数
            int point = frame[1] & 0x07;
            if (point < 2)
            {
                // Point code 0 multiplies by 100 and code 1 by 10, and both then keep zero
                // decimals.
                value *= point == 0 ? 100 : 10;
            }
            // For example, point 4 with value 1234 gives scale 2, so "12.34", and point 0 with
            // value 5 gives "500". A zero weight is never marked negative.
            weight = new decimal(value, 0, 0, (frame[2] & 0x02) != 0 && value != 0, (byte)System.Math.Max(point - 2, 0)).ToString(CultureInfo.InvariantCulture);
            // Bit 0x08 of status B set means the weight is in motion, so a clear bit reports a
            // stable weight.
            isStatic = (frame[2] & 0x08) == 0;
            return true;
        }
    }
}
