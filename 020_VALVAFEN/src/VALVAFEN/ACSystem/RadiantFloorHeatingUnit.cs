/*
 * Represents a floor-heating unit; units in the same group share GroupGuidID. The constructor
 * assigns a new UnitId and the UnitName "radiant". DeepClone makes an independent copy by writing
 * the object to XML and reading it back. Because of that, the copy keeps only what XmlSerializer
 * carries, namely public read-write properties and fields. Anything the XML does not carry keeps
 * the value that the constructor set during deserialization.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using VALVAFEN.ModelView;
using VALVAFEN.Room;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 地暖（制热加湿地表面换热器）单元，同一组的单元 GroupGuidID 相同
    /// </summary>
    public class RadiantFloorHeatingUnit : BaseUnit
    {
        /// <summary>
        /// Starts as an empty list, so it is null only if a caller assigns null.
        /// </summary>
        private List<View_RadiantFloorHeatChild> _listViewFloorHeatChild = new List<View_RadiantFloorHeatChild>();
        private DirectionEnum _fanDirection = DirectionEnum.Bottom;

        public RadiantFloorHeatingUnit()
        {
            UnitId = Guid.NewGuid();
            UnitName = "radiant";
        }

        public string Serial { get; set; }
        public string SubSerial { get; set; }
        public string SubSerialEN { get; set; }
        public string ImgName { get; set; }
        /// <summary>
        /// 总热负荷
        /// </summary>
        public double ALLCapacity { get; set; }
        /// <summary>
        /// 建筑类型
        /// </summary>
        public int BuildType { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }
        public Guid GroupGuidID { get; set; }
        /// <summary>
        /// 设置窗口已确定
        /// </summary>
        public bool OKIsDone { get; set; }
        /// <summary>
        /// 各房间的地暖负荷
        /// </summary>
        public List<View_RadiantFloorHeatChild> ListViewFloorHeatChild { get { return _listViewFloorHeatChild; } set { _listViewFloorHeatChild = value; } }
        public DirectionEnum fanDirection { get { return _fanDirection; } set { _fanDirection = value; } }

        /// <summary>
        /// 深拷贝：连接点和房间负荷列表都复制一份
        /// </summary>
        public RadiantFloorHeatingUnit DeepClone()
        {
            // XmlSerializer needs the public parameterless constructor above, and it runs that
            // constructor when it rebuilds the object.
            XmlSerializer serializer = new XmlSerializer(typeof(RadiantFloorHeatingUnit));
            using (StringWriter sw = new StringWriter())
            {
                serializer.Serialize(sw, this);
                using (StringReader sr = new StringReader(sw.ToString()))
                {
                    // Deserialization creates new objects, so changing the clone's
                    // ListViewFloorHeatChild list or its items leaves the original unit unchanged.
                    return (RadiantFloorHeatingUnit)serializer.Deserialize(sr);
                }
            }
        }
    }
}
