/*
 * Appends timestamped log entries to an XML file under the program directory. Each call loads the
 * whole file, adds one log element under root and saves the file back. The work runs under a
 * process-wide lock, inside a try block that discards every exception.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace ReserveInfo
{
    /// <summary>
    /// 把日志记录追加到程序目录下的 xml\ReserveInfoLog.xml。写日志失败时不再抛出。
    /// </summary>
    public class XmlLogger
    {
        private const string _logFileName = "xml\\ReserveInfoLog.xml";
        private static readonly object _lock = new object();

        public static void Write(string message)
        {
            // The lock stops two threads of this process from loading the same file at once and
            // overwriting each other's entry.
            lock (_lock)
            {
                try
                {
                    string path = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _logFileName);
                    string dir = Path.GetDirectoryName(path);
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                    XDocument logDoc = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("root"));
                    logDoc.Element("root").Add(new XElement("log",
                        new XAttribute("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                        message));
                    logDoc.Save(path);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
