/*
 * Sends every byte value 0 to 255 to "Label" and checks they arrive unchanged past the file's
 * earlier length.
 */
using System.Linq;
using Xunit;

namespace Text2Label.Tests
{
    public class RawPrinterTests
    {
        [Fact]
        public void BytesArriveUnchangedAtTheLabelPrinter()
        {
            byte[] bytes = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
            long offset = Ui.Length(Ui.LabelPrinterFile);

            Assert.True(RawPrinter.UserSendBytesToPrinter("Label", "File", bytes));

            Assert.Equal(bytes, Ui.Printed(Ui.LabelPrinterFile, offset, bytes.Length));
        }
    }
}
