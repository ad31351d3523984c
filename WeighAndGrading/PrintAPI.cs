using System;
using System.Runtime.InteropServices;

namespace WeighAndGrading
{
   /// <summary>
   /// Wrapper over the Winpplb.dll label-printer driver; the imports are private and Print is the
   /// only entry point.
   /// </summary>
   public static class PrintAPI
    {

        /// <summary>
        /// 获取从USB传输的一个数据包的数据量（为USB优化调用速度）
        /// </summary>
        [DllImport("Winpplb.dll")]
        static extern int B_GetUSBBufferLen();


        /// <summary>
        /// 枚举USB口打印机. 如果成功, 返回实际USB 口打印机数量, 否则>＝-1, 参数为输入缓冲区地址
        /// </summary>
        [DllImport("Winpplb.dll")]
        static extern int B_EnumUSB(byte[] buf);


        /// <summary>
        /// 打开USB端口打印
        /// </summary>
        [DllImport("Winpplb.dll")]
        static extern int B_CreateUSBPort(int nPort);

        
        /// <summary>
        /// 设置打印方向 B表示倒着打印,T，则是正着打印
        /// </summary>
        [DllImport("Winpplb.dll")]
        static extern int B_Set_Direction(char direction);


        /// <summary>
        /// 设置TrueType 字体打印
        /// </summary>
        /// <param name="x">起点x坐标</param>
        /// <param name="y">起点y坐标</param>
        /// <param name="FSize">字体大小</param>
        /// <param name="FType">字体名称</param>
        /// <param name="Fspin">顺时针旋转角度(0 1 )</param>
        /// <param name="FWeight">字体高度 0-1000</param>
        /// <param name="FItalic">斜体 (0 1)</param>
        /// <param name="FUnline">下划线.(0,1)</param>
        /// <param name="FStrikeOut">删除线 (0-1)</param>
        /// <param name="id_name">进度编号</param>
        /// <param name="data">打印输出数据.</param>
        [DllImport("Winpplb.dll")]
        static extern int B_Prn_Text_TrueType(int x, int y, int FSize, string FType, int Fspin, int FWeight, int FItalic, int FUnline, int FStrikeOut, string id_name, string data);


        /// <summary>
        /// 2.3.4  B_Prn_Barcode() : 条码输出画面
        /// </summary>
        /// <param name="x">水平起点坐标</param>
        /// <param name="y">垂直起点坐标</param>
        /// <param name="ori">旋转角度 (0-3) </param>
        /// <param name="type">条码类型. 1:UPC-A;2:UPC-E;3:EAN13;4:EAN8;5:CODE39;6:ITF;7:CODABAR;8:CODE93;9:CODE128;A:ＥＡＮ１２８;B:ＧＳ１DataBar;C:ＰＤＦ４１７. 注: 目前支持前２个代码类型</param>
        /// <param name="narrow">窄单元边框，单位像素</param>
        /// <param name="width">宽单元边框单位,与窄单元边框比 (2-3)</param>
        /// <param name="height">条码高度,以像素单位</param>
        /// <param name="human">可视可识别字符是否打印；1 打印,0则不打印</param>
        /// <param name="data">条码数据. 不完整代码类型，将会自动补全</param>
        [DllImport("Winpplb.dll")]
        static extern int B_Prn_Barcode(int x,int y,int ori,string type,int narrow,int width,int height,char human,string data);

        /// <summary>
        /// 2.5.2  B_Bar2d_QR() : QR二维码输出
        /// </summary>
        /// <param name="x">水平起点坐标</param>
        /// <param name="y">垂直起点坐标</param>
        /// <param name="model">郑重声明:只支持2型和微型.(1，2和3;微型:LQRModel=81)</param>
        /// <param name="scl">模块大小, 每个模块线宽的大小, (1-32)</param>
        /// <param name="error">纠错等级 [7% L] [15% M] [25% Q] [30% H] (L,M,Q,H)</param>
        /// <param name="dinput">日文输入F1,F2,F3.(切记：这个参数为F6--改为A，以表示自动)</param>
        /// <param name="c">为零表示编码模式列表的每一项代表一段QR码的源数据,为１表示编码模式列表的每一项是指ＱＲ符号的１６进制</param>
        /// <param name="d">充许重复 ０不充许，１重复2</param>
        /// <param name="p">P为0时，为JIS，设ＰJIS文本码矩阵输入. P为１时为日目标位置的源数据</param>
        /// <param name="data">数据内容</param>
        [DllImport("Winpplb.dll")]
        static extern int B_Bar2d_QR(int x, int y, int model, int scl, char error, char dinput, int c, int d, int p, string data);


        /// <summary>
        /// 2.10.1 B_Print_Out() : 打印标签输出
        /// </summary>
        /// <param name="labset">标签打印份数</param>
        /// <returns>返回小于零为失败，反之则成功</returns>
        [DllImport("Winpplb.dll")]
        static extern int B_Print_Out(int labset);


        /// <summary>
        /// 2.2.6 B_ClosePrn() : 关闭指定端口
        /// </summary>
        [DllImport("Winpplb.dll")]
        static extern void B_ClosePrn();

        /// <summary>
        /// Every call's return code is discarded, so an enumeration, port-open or print-out failure
        /// gives no sign to the caller; B_Print_Out is documented to return a negative value on
        /// failure.
        /// </summary>
        public static void Print(PrintEntity entity)
        {

            //获取打印机USB传输的一个数据包大小数据
            B_GetUSBBufferLen();

            //枚举USB打印机
            B_EnumUSB(new byte[128]);

            //打开指定的USB端口
            B_CreateUSBPort(1);

            //设置要打印Text

            //单位名称
            B_Prn_Text_TrueType(110, 31, 31, "宋体", 1, 700, 0, 0, 0, "C1", entity.AccountingUnit_Name);

            //合格证固定格式
            B_Prn_Text_TrueType(42, 75, 31, "宋体", 1, 700, 0, 0, 0, "C2", "合格证");

            //货名
            B_Prn_Text_TrueType(440, 75, 31, "宋体", 1, 700, 0, 0, 0, "C3", entity.Goods_Name);

            //日期
            B_Prn_Text_TrueType(42, 125, 27, "宋体", 1, 400, 0, 0, 0, "C4", string.Format("生产日期：{0}", entity.Date.ToString("yyyy/MM/dd")));

            //检验员
            B_Prn_Text_TrueType(42, 165, 27, "宋体", 1, 400, 0, 0, 0, "C5", string.Format("检 验 员：{0}", entity.Checker));

            //保质期
            B_Prn_Text_TrueType(42, 205, 27, "宋体", 1, 400, 0, 0, 0, "C6", string.Format("保 质 期：{0}", entity.StoreCondition));

            //产地
            B_Prn_Text_TrueType(42, 255, 23, "宋体", 1, 400, 0, 0, 0, "C7", string.Format("产地：{0} 电话：{1}", entity.Place, entity.TelNumber));

            //地址
            B_Prn_Text_TrueType(42, 290, 23, "宋体", 1, 400, 0, 0, 0, "C8", string.Format("地址：{0}", entity.Address));

            //条码
            B_Prn_Barcode(42, 330, 0, "1", 3, 22, 35, 'N', entity.BarCode);

            //条码对应的号码
            B_Prn_Text_TrueType(175, 370, 25, "宋体", 1, 500, 0, 0, 0, "C9", entity.BarCode);

            //设置二维码
            B_Bar2d_QR(430, 120, 2, 7, 'M', 'A', 0, 0, 0, entity._2DQRCode);

            //设置方向
            B_Set_Direction('B');

            //打印输出
            B_Print_Out(1);

            //关闭打印机
            B_ClosePrn();
        }

        /// <summary>
        /// Holds the values for one certificate label; Print reads every property once, in the
        /// order the label is laid out.
        /// </summary>
        public class PrintEntity
        {

            /// <summary>
            /// 单位名称
            /// </summary>
            public string AccountingUnit_Name { get; set; }

            /// <summary>
            /// 货名
            /// </summary>
            public string Goods_Name { get; set; }

            /// <summary>
            /// 日期
            /// </summary>
            public DateTime Date { get; set; }

            /// <summary>
            /// 检测人员
            /// </summary>
            public string Checker { get; set; }

            /// <summary>
            /// 保质期
            /// </summary>
            public string StoreCondition { get; set; }

            /// <summary>
            /// 产地
            /// </summary>
            public string Place { get; set; }

            /// <summary>
            /// 电话
            /// </summary>
            public string TelNumber { get; set; }

            /// <summary>
            /// 地址
            /// </summary>
            public string Address { get; set; }

            /// <summary>
            /// 条码
            /// </summary>
            public string BarCode { get; set; }

            /// <summary>
            /// 二维码内容
            /// </summary>
            public string _2DQRCode { get; set; }
        }
    }
}
