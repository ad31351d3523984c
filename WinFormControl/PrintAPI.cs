using System.Runtime.InteropServices;

namespace QUASALIA.WinFormControl
{
    /// <summary>
    /// 标签打印机驱动 Winpplb.dll 的导入函数，按 USB 打印机的调用顺序：
    /// B_GetUSBBufferLen、B_EnumUSB、B_CreateUSBPort、文字/条码/二维码、B_Set_Direction、B_Print_Out、B_ClosePrn。
    /// </summary>
    public static class PrintAPI
    {
        /// <summary>
        /// 获取 USB 传输的一个数据包的数据量
        /// </summary>
        [DllImport("Winpplb.dll")]
        public static extern int B_GetUSBBufferLen();

        /// <summary>
        /// 枚举 USB 口打印机，返回打印机数量，名称写入 buf
        /// </summary>
        [DllImport("Winpplb.dll")]
        public static extern int B_EnumUSB(byte[] buf);

        /// <summary>
        /// 打开 USB 端口
        /// </summary>
        [DllImport("Winpplb.dll")]
        public static extern int B_CreateUSBPort(int nPort);

        /// <summary>
        /// 打印方向：B 倒着打印，T 正着打印
        /// </summary>
        [DllImport("Winpplb.dll")]
        public static extern int B_Set_Direction(char direction);

        /// <summary>
        /// TrueType 字体文字，id_name 为文字对象的名称
        /// </summary>
        [DllImport("Winpplb.dll")]
        public static extern int B_Prn_Text_TrueType(int x, int y, int FSize, string FType, int Fspin, int FWeight, int FItalic, int FUnline, int FStrikeOut, string id_name, string data);

        /// <summary>
        /// 条码
        /// </summary>
        [DllImport("Winpplb.dll")]
        public static extern int B_Prn_Barcode(int x, int y, int ori, string type, int narrow, int width, int height, char human, string data);

        /// <summary>
        /// QR 二维码
        /// </summary>
        [DllImport("Winpplb.dll")]
        public static extern int B_Bar2d_QR(int x, int y, int model, int scl, char error, char dinput, int c, int d, int p, string data);

        /// <summary>
        /// 打印标签，labset 为份数；小于零为失败
        /// </summary>
        [DllImport("Winpplb.dll")]
        public static extern int B_Print_Out(int labset);

        /// <summary>
        /// 关闭端口
        /// </summary>
        [DllImport("Winpplb.dll")]
        public static extern void B_ClosePrn();
    }
}
