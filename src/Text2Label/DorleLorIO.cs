/*
 * Declares native entry points in the DorleLorLIB library for a USB printer: opening and closing
 * it, sending commands, raw byte reads and writes, and querying its path and hardware id.
 */
using System.Runtime.InteropServices;

namespace Text2Label
{
    class DorleLorIO
    {
        [DllImport("DorleLorLIB")]
        public static extern bool Sendcommand(string data_str);
        /// <summary>
        /// Success comes back as the bool result, and a length comes back through plenth.
        /// </summary>
        [DllImport("DorleLorLIB")]
        public static extern bool Read_UsbPrtDevice(byte[] pData, uint Drlen, out uint plenth, uint mTimeOut);

        [DllImport("DorleLorLIB")]
        public static extern bool Write_UsbPrtDevice(byte[] pData, uint Dwlen, out uint plenth, uint dwMilliseconds);

        [DllImport("DorleLorLIB")]
        public static extern string Get_PrtDevicePath();

        [DllImport("DorleLorLIB")]
        public static extern string Get_PrtHardwareID();

        [DllImport("DorleLorLIB")]
        public static extern void Close_UsbPrtDevice();

        /// <summary>
        /// In both open calls mPrinter may be left out, which passes null to the library.
        /// </summary>
        [DllImport("DorleLorLIB")]
        public static extern bool Open_DorleLorUsbDevice(string mPrinter = null);

        [DllImport("DorleLorLIB")]
        public static extern bool Open_UsbPrtDevice(string mPrinter = null);

    }
}
