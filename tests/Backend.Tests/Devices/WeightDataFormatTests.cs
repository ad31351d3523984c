/*
 * Feeds raw scale frames to two IDataFormat parsers and checks the success flag, weight text and
 * steadiness each reports, including frames they must refuse.
 */
using QUASALIA.WinFormControl.WeightDataFormat;
using Xunit;

namespace Backend.Tests.Devices
{
    public class WeightDataFormatTests
    {
        /// <summary>
        /// Folds ParseAscii's return value and its two out values into one tuple, so each frame is
        /// checked with a single Assert.Equal.
        /// </summary>
        private static (bool, string, bool) Parse(IDataFormat format, string frame)
        {
            var ok = format.ParseAscii(frame, out var weight, out var isStatic);
            return (ok, weight, isStatic);
        }

        [Fact]
        public void Toledo_ReadsPointSignAndMotion_AndRefusesABadFrame()
        {
            var format = new IND560DataFormat();

            Assert.Equal((true, "12.34", true), Parse(format, "\x02,0   1234     0\r"));
            Assert.Equal((true, "-12.5", false), Parse(format, "\x02+:    125     0\r"));
            Assert.Equal((true, "1250", true), Parse(format, "\x02)0    125     0\r"));
            // A letter among the digits is refused, and the next frame, one space shorter, is
            // refused too.
            Assert.False(Parse(format, "\x02,0   12x4     0\r").Item1);
            Assert.False(Parse(format, "\x02,0  1234     0\r").Item1);
        }

        [Fact]
        public void Xk3190_ReadsSignAndPoint_AndRefusesABadChecksum()
        {
            var format = new Xk3190A9DataFormat();

            Assert.Equal((true, "-12.5", true), Parse(format, "\x02-00012511A\x03"));
            Assert.Equal((true, "7.25", true), Parse(format, "\x02+000725219\x03"));
            // Only the last character before the end byte differs from the accepted 7.25 frame,
            // and the next frame drops that character altogether.
            Assert.False(Parse(format, "\x02+000725218\x03").Item1);
            Assert.False(Parse(format, "\x02+00072521\x03").Item1);
        }
    }
}
