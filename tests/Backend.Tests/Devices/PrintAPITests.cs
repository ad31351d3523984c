/*
 * Prints one label through PrintAPI while the WINPPLB_LOG variable names a fresh temporary file,
 * then checks that the file holds every call in order, one line each, with its arguments exactly
 * as passed.
 */
using System;
using System.IO;
using QUASALIA.WinFormControl;
using Xunit;

namespace Backend.Tests.Devices
{
    public class PrintAPITests
    {
        [Fact]
        public void ALabel_ReachesThePrinterWithItsTextBarcodeAndQRCode()
        {
            // A new GUID in the name keeps the file unique, so no earlier or parallel run can
            // leave lines in it.
            var log = Path.Combine(Path.GetTempPath(), "Winpplb-" + Guid.NewGuid() + ".log");
            Environment.SetEnvironmentVariable("WINPPLB_LOG", log);

            // The enumeration answers 1 here, and its 128-byte buffer does not show in the logged
            // line.
            Assert.Equal(1, PrintAPI.B_EnumUSB(new byte[128]));
            PrintAPI.B_CreateUSBPort(1);
            PrintAPI.B_Prn_Text_TrueType(42, 70, 31, "黑体", 1, 400, 0, 0, 0, "C2", "产品重量：12.5");
            PrintAPI.B_Prn_Barcode(42, 320, 0, "1", 3, 22, 35, 'N', "20240101000001");
            PrintAPI.B_Bar2d_QR(430, 105, 2, 6, 'M', 'A', 0, 0, 0, "http://127.0.0.1/trace?code=20240101000001");
            PrintAPI.B_Set_Direction('B');
            PrintAPI.B_Print_Out(1);
            PrintAPI.B_ClosePrn();

            Assert.Equal(new[]
            {
                "B_EnumUSB()",
                "B_CreateUSBPort(1)",
                "B_Prn_Text_TrueType(42, 70, 31, \"黑体\", 1, 400, 0, 0, 0, \"C2\", \"产品重量：12.5\")",
                "B_Prn_Barcode(42, 320, 0, \"1\", 3, 22, 35, 'N', \"20240101000001\")",
                "B_Bar2d_QR(430, 105, 2, 6, 'M', 'A', 0, 0, 0, \"http://127.0.0.1/trace?code=20240101000001\")",
                "B_Set_Direction('B')",
                "B_Print_Out(1)",
                "B_ClosePrn()",
            }, File.ReadAllLines(log));
            // This line runs only if the comparison passes, so a failing run leaves its log in the
            // temporary folder.
            File.Delete(log);
        }
    }
}
