/*
 * Sends a byte array to a named Windows printer as one RAW spooler job, so the bytes reach the
 * device without driver rendering. UserSendBytesToPrinter walks the winspool sequence of open,
 * start document, start page and write. It then ends the page and the document and closes the
 * handle, running each closing call only when its matching opening call succeeded.
 */
using System;
using System.Runtime.InteropServices;

namespace Text2Label
{
    class RawPrinter
    {
        /// <summary>
        /// The ANSI sequential layout matches the DOC_INFO_1A structure that the A entry points
        /// take, and pOutputFile stays null so output goes to the printer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOC_INFO_1
        {
            public string pDocName;
            public string pOutputFile;
            public string pDatatype;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int StartDocPrinter(IntPtr hPrinter, int Level, [In] DOC_INFO_1 pDocInfo);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, byte[] pBuf, int cbBuf, out int pcWritten);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        /// <summary>
        /// 以RAW数据类型把字节直接发送到打印机（经打印后台处理程序）
        /// </summary>
        public static bool UserSendBytesToPrinter(string printerName, string docName, byte[] bytes)
        {
            IntPtr hPrinter;
            int written = 0;
            bool success = false;
            DOC_INFO_1 docInfo = new DOC_INFO_1();
            docInfo.pDocName = docName;
            docInfo.pDatatype = "RAW";

            if (OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
            {
                // A zero return means no job was created.
                if (StartDocPrinter(hPrinter, 1, docInfo) != 0)
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        // A short write counts as failure even when WritePrinter returns true.
                        success = WritePrinter(hPrinter, bytes, bytes.Length, out written) && written == bytes.Length;
                        EndPagePrinter(hPrinter);
                    }
                    // EndDocPrinter runs even after a failed page, and its own failure also makes
                    // the result false.
                    success = EndDocPrinter(hPrinter) && success;
                }
                ClosePrinter(hPrinter);
            }
            return success;
        }
    }
}
