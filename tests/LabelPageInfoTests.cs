/*
 * Checks what LabelPageInfo.GetFileLabelInfo makes of command text: the language, the total label
 * count and the width and height in mm as strings, with "-" where no size is found. The assembly
 * attribute turns off parallel runs for the whole test assembly, since tests share printer files,
 * FormMain's statics and thread cultures.
 */
using System.Globalization;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Text2Label.Tests
{
    public class LabelPageInfoTests
    {
        /// <summary>
        /// Dots become mm at 8 per mm for the 200 and 203 headers (640 → 80.0, 400 → 50.0) and at
        /// 12 for 300 (576 → 48.0). TSPL mm values keep their text, while dots are divided by 8 and
        /// bare numbers are inches × 25.4. ZPL adds each ^PQ and counts a label without one as 1: 2
        /// + 3 = 5, 1 + 3 = 4.
        /// </summary>
        [Theory]
        [InlineData("N\r\nq640\r\nQ240,24\r\nP1\r\nN\r\nQ240,24\r\nP1\r\n", "EPL", "2", "80.0", "30.0")]
        [InlineData("! 0 200 200 240 1\r\nPW 576\r\nPRINT\r\n", "CPCL", "1", "72.0", "30.0")]
        [InlineData("! 0 203 203 400 1\r\nPRINT\r\n", "CPCL", "1", "-", "50.0")]
        [InlineData("! 0 300 300 360 1\r\nPW 576\r\nPRINT\r\n", "CPCL", "1", "48.0", "30.0")]
        [InlineData("SIZE 40 mm, 30 mm\r\nCLS\r\nPRINT 1\r\n", "TSPL", "1", "40", "30")]
        [InlineData("SIZE 320 dot, 240 dot\r\nPRINT 1\r\n", "TSPL", "1", "40.0", "30.0")]
        [InlineData("SIZE 2, 1\r\nPRINT 1\r\n", "TSPL", "1", "50.8", "25.4")]
        [InlineData("^XA\r\n^FO50,50^FDA^FS\r\n^PQ2,0,1,Y\r\n^XZ\r\n^XA\r\n^PQ3,0,1,Y\r\n^XZ\r\n", "ZPL", "5", "-", "-")]
        [InlineData("^XA\r\n^FO50,50^FDA^FS\r\n^XZ\r\n^XA\r\n^PQ3,0,1,Y\r\n^XZ\r\n", "ZPL", "4", "-", "-")]
        public void FindsLanguageCountAndSize(string commands, string language, string count, string width, string height)
        {
            LabelPageInfo info = new LabelPageInfo();
            string err;

            Assert.True(info.GetFileLabelInfo(commands, out err));
            Assert.Equal("", err);
            Assert.Equal(new[] { language, count, width, height }, new[] { info.CurCommandLanguage, info.CurLabelNumber, info.mmLabelWidth, info.mmLabelHeight });
        }

        [Fact]
        public void TsplInchesAreReadWithTheirDotWhereTheCultureUsesADecimalComma()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            try
            {
                LabelPageInfo info = new LabelPageInfo();
                string err;

                // 2.5 inch × 25.4 = 63.5 mm. The file's dot is read as a decimal point, while the
                // result is written with the es-ES comma.
                info.GetFileLabelInfo("SIZE 2.5, 1\r\nPRINT 1\r\n", out err);

                Assert.Equal(new[] { "63,5", "25,4" }, new[] { info.mmLabelWidth, info.mmLabelHeight });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TextInNoLanguageHasNoLabel()
        {
            LabelPageInfo info = new LabelPageInfo();
            string err;

            // Unrecognised text returns false but leaves the error text empty.
            Assert.False(info.GetFileLabelInfo("hello\r\nworld\r\n", out err));
            Assert.Equal("", err);
            Assert.Equal(new[] { "unknown", "0", "-", "-" }, new[] { info.CurCommandLanguage, info.CurLabelNumber, info.mmLabelWidth, info.mmLabelHeight });
        }

        [Fact]
        public void EplWithoutWidthIsAnError()
        {
            LabelPageInfo info = new LabelPageInfo();
            string err;

            // An EPL job without a q width line reports an error.
            info.GetFileLabelInfo("N\r\nQ240,24\r\nP1\r\n", out err);

            Assert.NotEqual("", err);
        }
    }
}
