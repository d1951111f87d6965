/*
 * Appends timestamped lines to a log file per day under the program directory. Write uses the Log
 * folder and WriteSystemlog uses the SystemLog folder. Both go through WriteFile, which creates
 * the folder if needed and holds one static lock, so writes from different threads in this process
 * do not interleave.
 */
using System;
using System.IO;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 日志：程序目录下Log文件夹中按日期一个文件
    /// </summary>
    public class Logger
    {
        private static readonly object lockObj = new object();

        /// <summary>
        /// 写运行日志
        /// </summary>
        public static void Write(string msg)
        {
            WriteFile("Log", msg);
        }

        /// <summary>
        /// 写系统日志（登录、版本、注册等）
        /// </summary>
        public static void WriteSystemlog(string msg)
        {
            WriteFile("SystemLog", msg);
        }

        private static void WriteFile(string folder, string msg)
        {
            try
            {
                lock (lockObj)
                {
                    string dir = Path.Combine(Utiltity.GetStartPath, folder);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    // The file name is the local date in yyyyMMdd form plus ".log", so a new file
                    // starts whenever the date changes.
                    string file = Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log");
                    File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // 日志写不进去时不影响程序运行
            }
        }
    }
}
