/*
 * Holds the drawing display toggles as public static booleans and saves them to an XML file with
 * one element per field. The static constructor runs before first use and loads saved values by
 * reflection. Save writes them back the same way, so a new public static field here is picked up
 * by both with no other change.
 */
using System;
using System.IO;
using System.Xml.Linq;
using VALVAFEN.Common;

namespace VALVAFEN
{
    /// <summary>
    /// 图面显示设置（FrmViewSet）：保存在xml\ViewSetting.xml，启动时读回
    /// </summary>
    public class ViewSetting
    {
        public static bool AllCheck = true;
        public static bool AllCheck_IDU = true;
        public static bool AllCheck_Pipe = true;
        public static bool AllCheck_Other = true;
        public static bool RoomName = true;
        public static bool IDUSName = true;
        public static bool IDUSModel = true;
        public static bool CoolCap = true;
        public static bool HeatCap = true;
        public static bool ActualCoolCap = true;
        public static bool ActualHeatCap = true;
        public static bool ActualCapSH = true;
        public static bool PipingName = true;
        public static bool PipingLength = true;
        public static bool Diameter = true;
        public static bool Elbows = true;
        public static bool PartsMark = true;
        public static bool PartsModel = true;
        /// <summary>
        /// 是否显示网格
        /// </summary>
        public static bool Grid = false;

        private static string FilePath
        {
            get { return LocalSetting.SaveMemoryPath + "ViewSetting.xml"; }
        }

        static ViewSetting()
        {
            try
            {
                // With no saved file every field keeps its initializer, e.g. Grid stays false.
                if (!File.Exists(FilePath))
                {
                    return;
                }
                XElement root = XDocument.Load(FilePath).Root;
                // GetFields() returns only public fields, and the static ones here are included;
                // FilePath is a property and is not.
                foreach (var field in typeof(ViewSetting).GetFields())
                {
                    // A file missing an element leaves that field at its default.
                    XElement e = root.Element(field.Name);
                    if (e != null)
                    {
                        // Every field is treated as bool. Save writes the text True or False,
                        // which ConvertBool reads back.
                        field.SetValue(null, Utiltity.ConvertBool(e.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                // Catching here keeps a malformed file from making the type unusable. Fields read
                // before the error keep their loaded values, and the rest keep their defaults.
                Logger.Write("ViewSetting,读取显示设置出错." + ex.ToString());
            }
        }

        /// <summary>
        /// 保存显示设置
        /// </summary>
        public static void Save()
        {
            XElement root = new XElement("root");
            foreach (var field in typeof(ViewSetting).GetFields())
            {
                root.Add(new XElement(field.Name, field.GetValue(null).ToString()));
            }
            // CreateDirectory does nothing if the folder already exists. Save has no catch, so
            // file errors reach the caller.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            new XDocument(root).Save(FilePath);
        }
    }
}
