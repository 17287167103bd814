/*
 * Builds a per-machine license key by joining the CPU id, the first disk model, the MAC address
 * and the software version into one device code, which GetLocolKey then hashes with MD5_.Md5_32.
 */
using System;
using System.Windows.Forms;


namespace Text2Label
{
    class Authorization
    {
        /// <summary>
        /// 获取本机唯一标识码
        /// </summary>
        /// <returns></returns>
        public static string GetDeviceCode(string SoftVer)
        {
            //获取 CPU Id
            string strCpuID = MachineCode.Get_Cpu_Id().Replace(" ", "");

            //获取硬盘Id
            string strHardDiskID = MachineCode.Get_HardDisk_Id().Replace(" ", "");

            //获取网卡硬件地址
            string mMoAddress = MachineCode.Get_NetworkCard_Id().Replace(" ", ""); 
            string strSoftVer = SoftVer.Replace(".", "");

            // Splitting on ':' and joining the parts drops the separators, so "00:1A:2B" becomes
            // "001A2B".
            string[] strss1 = mMoAddress.Split(':');
            string strss = "";

            foreach (string s in strss1)
            {
                strss +=s; 
            }         

            return (strCpuID+strHardDiskID+strss +strSoftVer);
        }
        public static string GetLocolKey(string SoftVer)
        {
            // A fixed suffix is appended before hashing, so the key is not a plain hash of the
            // device code.
            return MD5_.Md5_32(GetDeviceCode(SoftVer) + "LICENSE_SALT_PLACEHOLDER");  //获取本机序列号。
        }
    }
}
