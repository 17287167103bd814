/*
 * Checks OperateIniFile's reads and writes against one temp file.
 */
using System.IO;
using Xunit;

namespace Text2Label.Tests
{
    public class OperateIniFileTests
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "text2label-ini-test.ini");

        [Fact]
        public void MissingFileReadsEmptyAndMissingKeyReadsDefault()
        {
            File.Delete(path);
            // A missing file reads as an empty string, not the default. A missing key or section
            // in an existing file reads as the default.
            Assert.Equal("", OperateIniFile.ReadIniData("PRINTER", "Driver", "Fail", path));

            File.WriteAllText(path, "[PRINTER]\r\nDriver=Label\r\n");
            Assert.Equal("Fail", OperateIniFile.ReadIniData("PRINTER", "Encode", "Fail", path));
            Assert.Equal("Fail", OperateIniFile.ReadIniData("ENCODE", "Driver", "Fail", path));
        }

        [Fact]
        public void WriteThenReadKeepsTheOtherLines()
        {
            File.WriteAllText(path, "; saved by hand\r\n[PRINTER]\r\nDriver=Label\r\n\r\n[DATA]\r\nSendDataFilePath=\r\n");

            OperateIniFile.WriteIniData("PRINTER", "Driver", "DorleLor_D450BT", path);
            OperateIniFile.WriteIniData("PRINTER", "Port", "USB", path);
            OperateIniFile.WriteIniData("ENCODE", "Encode", "GBK", path);

            Assert.Equal("DorleLor_D450BT", OperateIniFile.ReadIniData("PRINTER", "Driver", "Fail", path));
            Assert.Equal("USB", OperateIniFile.ReadIniData("PRINTER", "Port", "Fail", path));
            Assert.Equal("GBK", OperateIniFile.ReadIniData("ENCODE", "Encode", "Fail", path));
            // A present key with an empty value reads as "", not the default.
            Assert.Equal("", OperateIniFile.ReadIniData("DATA", "SendDataFilePath", "Fail", path));
            // Writing keeps the comment and blank line and replaces Driver in place. It adds Port
            // at the end of its section before the blank line and appends the new section at the
            // end of the file.
            Assert.Equal(
                new[] { "; saved by hand", "[PRINTER]", "Driver=DorleLor_D450BT", "Port=USB", "", "[DATA]", "SendDataFilePath=", "[ENCODE]", "Encode=GBK" },
                File.ReadAllLines(path));
        }
    }
}
