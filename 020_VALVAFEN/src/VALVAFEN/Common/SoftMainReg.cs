/*
 * Derives a machine code from the machine name, user name, processor count and OS platform. The
 * same machine and user give the same code on every run, while renaming the machine or switching
 * users changes it.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 软件注册：机器码由本机信息生成；注册码由厂家按机器码发放，本地不生成，任何输入都不能通过
    /// </summary>
    public class SoftMainReg
    {
        /// <summary>
        /// 机器码（申请码）
        /// </summary>
        public string GetMMNum()
        {
            string info = Environment.MachineName + "|" + Environment.UserName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion.Platform;
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(info));
                StringBuilder sb = new StringBuilder();
                // Uses only the first 8 of the 16 MD5 bytes, each written as two uppercase hex
                // digits. A dash goes before bytes 2, 4 and 6, which gives the form
                // XXXX-XXXX-XXXX-XXXX of 19 characters.
                for (int i = 0; i < 8; i++)
                {
                    if (i > 0 && i % 2 == 0)
                    {
                        sb.Append('-');
                    }
                    sb.Append(hash[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 本机应输入的注册码：由厂家发放，本地没有，返回null，与任何输入都不相等
        /// </summary>
        public string GetRMNum()
        {
            return null;
        }
    }
}
