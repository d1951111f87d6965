/*
 * Reads the auto-save switch, folder and interval once, in a static constructor that runs before
 * any field is first used; when the file is absent the defaults stay.
 */
using System;
using System.IO;
using System.Xml.Linq;
using VALVAFEN.Common;

namespace GarsaLin.Common
{
    /// <summary>
    /// 定时保存工程的设置（FrmSaveProject写入xml\SaveProject.xml，启动时读回）
    /// </summary>
    public class AutoSaveSetting
    {
        public static bool isSave = false;
        public static string Path = string.Empty;
        /// <summary>
        /// 间隔（分钟）
        /// </summary>
        public static string Time = string.Empty;

        static AutoSaveSetting()
        {
            try
            {
                // System.IO.Path is written out in full because the Path field shadows it inside
                // this class.
                string file = System.IO.Path.Combine(Utiltity.GetStartPath, "xml", "SaveProject.xml");
                if (!File.Exists(file))
                {
                    return;
                }
                // A missing element makes .Value throw, and the catch logs it. Fields set before
                // that point keep their values: with no Path element, isSave is read but Path and
                // Time stay empty.
                XElement root = XDocument.Load(file).Element("root");
                isSave = Utiltity.ConvertBool(root.Element("isSave").Value);
                Path = root.Element("Path").Value;
                Time = root.Element("Time").Value;
            }
            catch (Exception ex)
            {
                Logger.Write("AutoSaveSetting,读取定时保存设置出错." + ex.ToString());
            }
        }
    }
}
