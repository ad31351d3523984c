/*
 * Sends label layouts to a USB label printer through the PrintAPI wrapper, keeping no state
 * between calls. Each of the four static methods runs the same sequence: open the USB port, then
 * draw text fields, a barcode with its readable text, and a QR code. It then sets the print
 * direction, prints and closes the printer. PrintEnd and Print produce a totals label and a
 * product label. The 5050 variants produce compact versions of those two labels and strip a fixed
 * literal from the codes first. PrintEntity carries the values to print.
 */
using System;
using QUASALIA.WinFormControl;

namespace SegmentationWeight
{
    public class SegmentationWeightPrint
    {
        /// <summary>
        /// Totals label with the unit name, total weight and total count; BarCode appears as a
        /// barcode, as readable text and as the QR code.
        /// </summary>
        public static void PrintEnd(PrintEntity entity)
        {
            // Before any drawing, the USB buffer length is queried and USB devices are enumerated
            // into a 128-byte buffer, then port 1 is opened.
            var bufferLength = QUASALIA.WinFormControl.PrintAPI.B_GetUSBBufferLen();
            byte[] pUsbBuffer = new byte[128];
            var isSucc = QUASALIA.WinFormControl.PrintAPI.B_EnumUSB(pUsbBuffer);
            QUASALIA.WinFormControl.PrintAPI.B_CreateUSBPort(1);

            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(110, 26, 31, "宋体", 1, 700, 0, 0, 0, "C1", entity.AccountingUnit_Name);
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(42, 120, 27, "宋体", 1, 400, 0, 0, 0, "C4", string.Format("总重量：{0}", entity.Weight));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(42, 200, 27, "宋体", 1, 400, 0, 0, 0, "C6", string.Format("总数量：{0}", entity.Number));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Barcode(42, 320, 0, "1", 3, 22, 35, 'N', entity.BarCode);
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(173, 360, 25, "宋体", 1, 500, 0, 0, 0, "C9", entity.BarCode);

            QUASALIA.WinFormControl.PrintAPI.B_Bar2d_QR(430, 105, 2, 6, 'M', 'A', 0, 0, 0, entity.BarCode);

            // Direction is set after all fields are drawn and before B_Print_Out. B_ClosePrn
            // releases the port, so it must come last.
            QUASALIA.WinFormControl.PrintAPI.B_Set_Direction('B');
            QUASALIA.WinFormControl.PrintAPI.B_Print_Out(1);
            QUASALIA.WinFormControl.PrintAPI.B_ClosePrn();
        }

        /// <summary>
        /// Product label with unit name, weight, product name, date as yyyy/MM/dd, checker,
        /// shelf-life text from StoreCondition, phone and place. Unlike PrintEnd, the QR code
        /// encodes _2DQRCode rather than BarCode.
        /// </summary>
        public static void Print(PrintEntity entity)
        {
            var bufferLength = QUASALIA.WinFormControl.PrintAPI.B_GetUSBBufferLen();
            byte[] pUsbBuffer = new byte[128];
            var isSucc = QUASALIA.WinFormControl.PrintAPI.B_EnumUSB(pUsbBuffer);
            QUASALIA.WinFormControl.PrintAPI.B_CreateUSBPort(1);

            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(110, 26, 31, "宋体", 1, 700, 0, 0, 0, "C1", entity.AccountingUnit_Name);
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(42, 70, 31, "黑体", 1, 400, 0, 0, 0, "C2", string.Format("产品重量：{0}", entity.Weight));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(300, 70, 31, "黑体", 1, 700, 0, 0, 0, "C3", entity.Goods_Name);
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(42, 120, 23, "宋体", 1, 400, 0, 0, 0, "C4", string.Format("生产日期：{0}", entity.Date.ToString("yyyy/MM/dd")));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(42, 160, 23, "宋体", 1, 400, 0, 0, 0, "C5", string.Format("检 验 员：{0}", entity.Checker));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(42, 200, 23, "宋体", 1, 400, 0, 0, 0, "C6", string.Format("保 质 期：{0}", entity.StoreCondition));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(42, 240, 23, "宋体", 1, 400, 0, 0, 0, "C7", string.Format("电话：{0}", entity.TelNumber));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(42, 280, 23, "宋体", 1, 400, 0, 0, 0, "C8", string.Format("产地：{0}", entity.Place));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Barcode(30, 320, 0, "1", 3, 22, 35, 'N', entity.BarCode);
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(173, 360, 25, "宋体", 1, 500, 0, 0, 0, "C9", entity.BarCode);

            QUASALIA.WinFormControl.PrintAPI.B_Bar2d_QR(430, 105, 2, 6, 'M', 'A', 0, 0, 0, entity._2DQRCode);

            QUASALIA.WinFormControl.PrintAPI.B_Set_Direction('B');
            QUASALIA.WinFormControl.PrintAPI.B_Print_Out(1);
            QUASALIA.WinFormControl.PrintAPI.B_ClosePrn();
        }

        /// <summary>
        /// Compact totals layout with fields moved to the left edge; the heading is a fixed string
        /// rather than AccountingUnit_Name.
        /// </summary>
        public static void PrintEnd5050(PrintEntity entity)
        {
            var bufferLength = QUASALIA.WinFormControl.PrintAPI.B_GetUSBBufferLen();
            byte[] pUsbBuffer = new byte[128];
            var isSucc = QUASALIA.WinFormControl.PrintAPI.B_EnumUSB(pUsbBuffer);
            QUASALIA.WinFormControl.PrintAPI.B_CreateUSBPort(1);

            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(40, 25, 31, "宋体", 1, 700, 0, 0, 0, "C1", "样例食品");
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(40, 60, 27, "宋体", 1, 400, 0, 0, 0, "C4", string.Format("总重量：{0}", entity.Weight));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(40, 95, 27, "宋体", 1, 400, 0, 0, 0, "C6", string.Format("总数量：{0}", entity.Number));
            // Replace removes every occurrence of the literal, not only a leading one, so
            // "A26091201000123" prints as "000123". A null BarCode throws NullReferenceException
            // here.
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Barcode(10, 320, 0, "1", 3, 22, 35, 'N', entity.BarCode.Replace("A26091201",""));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(40, 400, 25, "宋体", 1, 500, 0, 0, 0, "C9", entity.BarCode.Replace("A26091201", ""));

            QUASALIA.WinFormControl.PrintAPI.B_Bar2d_QR(40, 130, 2, 6, 'M', 'A', 0, 0, 0, entity.BarCode.Replace("A26091201", ""));

            QUASALIA.WinFormControl.PrintAPI.B_Set_Direction('B');
            QUASALIA.WinFormControl.PrintAPI.B_Print_Out(1);
            QUASALIA.WinFormControl.PrintAPI.B_ClosePrn();
        }

        /// <summary>
        /// Compact product label with only the product name, the weight, the bar code and a QR code
        /// from _2DQRCode, each code with the same literal removed.
        /// </summary>
        public static void Print5050(PrintEntity entity)
        {
            var bufferLength = QUASALIA.WinFormControl.PrintAPI.B_GetUSBBufferLen();
            byte[] pUsbBuffer = new byte[128];
            var isSucc = QUASALIA.WinFormControl.PrintAPI.B_EnumUSB(pUsbBuffer);
            QUASALIA.WinFormControl.PrintAPI.B_CreateUSBPort(1);

            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(40, 26, 31, "黑体", 1, 700, 0, 0, 0, "C1", entity.Goods_Name);
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(40, 70, 31, "黑体", 1, 400, 0, 0, 0, "C2", string.Format("产品重量：{0}", entity.Weight));
       
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Barcode(10, 320, 0, "1", 3, 22, 35, 'N', entity.BarCode.Replace("A26091201", ""));
            QUASALIA.WinFormControl.PrintAPI.B_Prn_Text_TrueType(40, 360, 25, "宋体", 1, 500, 0, 0, 0, "C9", entity.BarCode.Replace("A26091201", ""));

            QUASALIA.WinFormControl.PrintAPI.B_Bar2d_QR(40, 105, 2, 6, 'M', 'A', 0, 0, 0, entity._2DQRCode.Replace("A26091201", ""));

            QUASALIA.WinFormControl.PrintAPI.B_Set_Direction('B');
            QUASALIA.WinFormControl.PrintAPI.B_Print_Out(1);
            QUASALIA.WinFormControl.PrintAPI.B_ClosePrn();
        }
    }

    /// <summary>
    /// Holds the values printed on the labels; Weight and Number are strings and go into the text
    /// unchanged through string.Format.
    /// </summary>
    public class PrintEntity
    {
        public string AccountingUnit_Name { get; set; }
        public string Goods_Name { get; set; }
        public DateTime Date { get; set; }
        public string Checker { get; set; }
        public string StoreCondition { get; set; }
        public string Place { get; set; }
        public string TelNumber { get; set; }
        public string Address { get; set; }
        public string BarCode { get; set; }
        public string _2DQRCode { get; set; }
        public string Weight { get; set; }
        public string Number { get; set; }
    }
}
