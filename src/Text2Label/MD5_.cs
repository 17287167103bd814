/*
 * Provides MD5-based string digests: two 16-character forms taken from hash bytes 4 to 11, and a
 * full-hash form with fixed character substitutions that GetLocolKey uses.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Text2Label
{
    class MD5_
    {
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="ConvertString"></param>
        /// <returns></returns>
        public static string Md5_16(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Hex of bytes 4 to 11 without dashes gives 16 characters, and Encoding.Default makes
            // the input bytes depend on the system code page.
            return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(ConvertString)), 4, 8).Replace("-", "");

        }


        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="ConvertString"></param>
        /// <returns></returns>
        public static string Md5_16_(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            String ss = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(ConvertString)), 4, 8);
            ss = ss.Replace("-", "");
            // Keeps hex characters 0 to 5 and 8 to 15 and puts "AA" in place of 6 and 7, so the
            // length stays 16.
            return ss.Substring(0,6)+"AA"+ss.Substring(8,8);

        }



        public static string Md5_32(string str)
        {
            string cl = str;
            string pwd = "";
            MD5 md5 = MD5.Create();//实例化一个md5对像
                                   // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] s = md5.ComputeHash(Encoding.UTF8.GetBytes(cl));
            // Format "X" adds no padding, so byte 0x0A gives "A", and the string runs from 16 to
            // 32 characters.
            for (int i = 0; i < s.Length; i++)
            {
                // 加密的字符串
                pwd = pwd + s[i].ToString("X");//X小写返回原字符
            }
            pwd = pwd.Replace("2", "B");
            // Overwrites the characters at indexes 2, 6 and 9 with Z, H and 8, so the length stays
            // the same.
            return pwd.Substring(0, 2) + "Z" + pwd.Substring(3, 3) + "H" + pwd.Substring(7, 2) + "8" + pwd.Substring(10);
        }
    }
}
