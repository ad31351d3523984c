using System;
using BO.BO.Bill;
using QUASALIA.WinFormControl;

namespace QualityAndOrder
{
    /// <summary>
    /// 急宰单: the slip of an emergency record, on the USB label printer.
    /// </summary>
    public static class HurryRecordPrint
    {
        public static void Print(HurryRecord hd)
        {
            PrintAPI.B_GetUSBBufferLen();
            PrintAPI.B_EnumUSB(new byte[128]);
            PrintAPI.B_CreateUSBPort(1);

            PrintAPI.B_Prn_Text_TrueType(42, 26, 31, "宋体", 1, 700, 0, 0, 0, "C1", "急宰单");
            PrintAPI.B_Prn_Text_TrueType(42, 80, 27, "宋体", 1, 400, 0, 0, 0, "C2", string.Format("磅单号：{0}", hd.B3WeighBill_ID));
            PrintAPI.B_Prn_Text_TrueType(42, 120, 27, "宋体", 1, 400, 0, 0, 0, "C3", string.Format("供应商：{0}", hd.Supplier_Name));
            PrintAPI.B_Prn_Text_TrueType(42, 160, 27, "宋体", 1, 400, 0, 0, 0, "C4", string.Format("圈舍：{0}", hd.LiveColonyHouse_Name));
            PrintAPI.B_Prn_Text_TrueType(42, 200, 27, "宋体", 1, 400, 0, 0, 0, "C5", string.Format("急宰头数：{0}/{1}", hd.HurryNumber, hd.TotalNumber));
            PrintAPI.B_Prn_Text_TrueType(42, 240, 27, "宋体", 1, 400, 0, 0, 0, "C6", string.Format("时间：{0}", hd.Time.ToString("yyyy/MM/dd HH:mm")));

            PrintAPI.B_Set_Direction('B');
            PrintAPI.B_Print_Out(1);
            PrintAPI.B_ClosePrn();
        }
    }
}
