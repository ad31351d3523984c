/*
 * Turns one frame of the format described below into a weight string. The frame is rejected unless
 * its framing, sign, decimal count, six-digit weight and checksum all check out. An accepted frame
 * is always reported stable.
 */
using System.Globalization;

namespace QUASALIA.WinFormControl.WeightDataFormat
{
    /// <summary>
    /// 耀华 XK3190-A9 连续方式：STX(02)、符号 + 或 -、6 位重量（高位在前）、小数点位数 0-4、
    /// 第 2-9 字节的异或校验（高 4 位、低 4 位各一个十六进制字符）、ETX(03)，共 12 个字符。此格式没有稳定标志，每帧都当稳定。
    /// </summary>
    public class Xk3190A9DataFormat : IDataFormat
    {
        public char Beginchar
        {
            get { return (char)0x02; }
        }

        public char Endchar
        {
            get { return (char)0x03; }
        }

        public int DataLength
        {
            get { return 12; }
        }

        public int Bufsize
        {
            get { return DataLength; }
        }

        public bool ParseAscii(string frame, out string weight, out bool isStatic)
        {
            weight = null;
            isStatic = false;
            int value;
            // NumberStyles.None accepts digits only, so a space or a sign inside the weight field
            // rejects the frame.
            if (frame == null || frame.Length != DataLength || frame[0] != Beginchar || frame[DataLength - 1] != Endchar
                || (frame[1] != '+' && frame[1] != '-') || frame[8] < '0' || frame[8] > '4'
                || !int.TryParse(frame.Substring(2, 6), NumberStyles.None, CultureInfo.InvariantCulture, out value))
            {
                return false;
            }
            int check = 0;
            // XORs the characters from the sign through the decimal-count digit, indexes 1 to 8.
            for (int i = 1; i < 9; i++)
            {
                check ^= frame[i];
            }
            // The checksum must be two uppercase hex digits, because lowercase ones fail this
            // ordinal string comparison.
            if (frame.Substring(9, 2) != check.ToString("X2"))
            {
                return false;
            }
            // For example, sign '-', digits 001250 and decimal count 2 give "-12.50", with the
            // trailing zero kept by the decimal scale.
            weight = new decimal(value, 0, 0, frame[1] == '-' && value != 0, (byte)(frame[8] - '0')).ToString(CultureInfo.InvariantCulture);
            isStatic = true;
            return true;
        }
    }
}
