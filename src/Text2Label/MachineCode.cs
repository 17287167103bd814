/*
 * Reads hardware identifiers through WMI, taking a value from the first matching instance of each
 * class. When no instance qualifies, the method returns an empty string.
 */
using System.Management;

namespace Text2Label
{
    class MachineCode
    {
        /// <summary>
        /// 获取CPU序列号
        /// </summary>
        /// <returns></returns>
        public static string Get_Cpu_Id()
        {
            string strCpuID = string.Empty;
            using (ManagementClass mc = new ManagementClass("Win32_Processor"))
            {
                // The return inside the loop means only the first processor's ProcessorId is used,
                // and the concatenation before it never reaches the result.
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    strCpuID += mo.Properties["ProcessorId"].Value.ToString();
                    return mo.Properties["ProcessorId"].Value.ToString();
                }
            }

            return strCpuID.ToString();
        }

        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <returns></returns>
        public static string Get_HardDisk_Id()
        {

            string strHardDiskID = string.Empty;
            using (ManagementClass mcHD = new ManagementClass("Win32_DiskDrive"))
            {
                foreach (ManagementObject mo in mcHD.GetInstances())
                {
                    // Returns the Model of the first disk drive that WMI lists, so the result
                    // follows WMI's enumeration order.
                    return (string)mo.Properties["Model"].Value;
                }
            }


            return strHardDiskID.ToString();

        }

        /// <summary>
        /// 获取网卡硬件地址
        /// </summary>
        /// <returns></returns>
        public static string Get_NetworkCard_Id()
        {
            string macAddress = string.Empty;
            using (ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            {
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Adapters without IP enabled are disposed and skipped, and the first enabled
                    // adapter supplies the MAC address.
                    if ((bool)mo["IPEnabled"])
                    {

                        return mo["MacAddress"].ToString();

                    }

                    mo.Dispose();
                }
            }

            // Reached only when no adapter is IP-enabled, which gives an empty string.
            return macAddress.ToString();
        }
    }
}
