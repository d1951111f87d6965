/*
 * Defines the serializable project root: metadata, owner and contact records, unit flags, drawing
 * settings, and the floors that carry rooms and equipment. The reference members start as empty
 * objects. After a load, VersionConvert replaces any of them found null and resets a non-positive
 * scale. Clone makes a deep copy by writing the object to XML and reading it back, so the copy
 * holds only what XmlSerializer writes. PersonInfo is a plain contact record used twice, once for
 * the designer and once for the customer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using VALVAFEN.Forms;
using VALVAFEN.Room;

namespace VALVAFEN.Project
{
    /// <summary>
    /// 工程信息：一个工程的业主、设计人、单位设置和全部楼层。FileMag 用 XmlSerializer 保存和打开它。
    /// </summary>
    public class ProjectInfo : ICloneable
    {
        private List<Floor> _allFloor = new List<Floor>();
        private List<UnitErrorMsg> _allSelectorError = new List<UnitErrorMsg>();
        private PersonInfo _thePerson = new PersonInfo();
        private PersonInfo _customInf = new PersonInfo();
        /// <summary>
        /// Defaults to the construction time. On deserialization the constructor runs first, and a
        /// saved DateCreate then overwrites it.
        /// </summary>
        private DateTime _dateCreate = DateTime.Now;
        /// <summary>
        /// Starts at 1; VersionConvert treats zero or a negative value as invalid.
        /// </summary>
        private float _scaling = 1;

        /// <summary>
        /// 工程名称
        /// </summary>
        public string ProjectName { get; set; }
        public string UserName { get; set; }
        public DateTime DateCreate { get { return _dateCreate; } set { _dateCreate = value; } }
        public string Remark { get; set; }

        #region 业主信息
        public string OwnerName { get; set; }
        public string OwnerTel { get; set; }
        public string OwnerAddr { get; set; }
        public string OwnerStreet { get; set; }
        public string OwnerGarden { get; set; }
        public string OwnerBuilding { get; set; }
        public string OwnerRoomNum { get; set; }
        public string OwnerEmail { get; set; }
        #endregion

        /// <summary>
        /// 设计人
        /// </summary>
        public PersonInfo ThePerson { get { return _thePerson; } set { _thePerson = value; } }
        /// <summary>
        /// 客户
        /// </summary>
        public PersonInfo CustomInf { get { return _customInf; } set { _customInf = value; } }
        public string SellTel { get; set; }
        public string Corporation { get; set; }
        /// <summary>
        /// 公司申报信息
        /// </summary>
        public string corpDeclare { get; set; }

        public int Generation { get; set; }
        public int Corner { get; set; }
        public float SyncIndex { get; set; }
        public int UndoNum { get; set; }
        public bool IsDrawProject { get; set; }
        /// <summary>
        /// 0=自动校核，1=手动校核
        /// </summary>
        public int CheckingMethod { get; set; }
        /// <summary>
        /// 0=按前端调整，1=按后端调整
        /// </summary>
        public int AdjustType { get; set; }
        /// <summary>
        /// 1=经济型改造，0=舒适型改造
        /// </summary>
        public int ProjectModificationType { get; set; }
        /// <summary>
        /// 负荷被手动修改过
        /// </summary>
        public bool IsAmend { get; set; }
        public bool IsChina { get; set; }
        public bool IsMetric { get; set; }
        public bool IsOutputIdacCtrl { get; set; }
        public string AreaId { get; set; }
        public string Language { get; set; }
        public int RoomNumber { get; set; }

        #region 报价相关
        public double Area { get; set; }
        public string RoomType { get; set; }
        public float PriceAll { get; set; }
        public float SubPrice { get; set; }
        public int GoodCount { get; set; }
        #endregion

        /// <summary>
        /// 绘图比例
        /// </summary>
        public float Scaling { get { return _scaling; } set { _scaling = value; } }
        public Size PanelSize { get; set; }

        #region 单位设置
        public bool m_bCapacityKw { get; set; }
        public bool m_bDimensionsMm { get; set; }
        public bool m_bLengthM { get; set; }
        public bool m_bPressurePa { get; set; }
        public bool m_bTemperatureC { get; set; }
        public bool m_bWeightKg { get; set; }
        public bool m_bVolumeUnit { get; set; }
        public bool m_bWSquareUnit { get; set; }
        #endregion

        public List<Floor> AllFloor { get { return _allFloor; } set { _allFloor = value; } }
        /// <summary>
        /// 选型校核的错误信息
        /// </summary>
        public List<UnitErrorMsg> AllSelectorError { get { return _allSelectorError; } set { _allSelectorError = value; } }
        /// <summary>
        /// 工程的材料清单
        /// </summary>
        public List<Material> Materias { get; set; }
        /// <summary>
        /// 集中控制的分组
        /// </summary>
        public List<Group> groupList { get; set; }
        public List<GroupIdus> groupIdusList { get; set; }

        /// <summary>
        /// 打开旧版本的工程文件后，补齐旧版本没有保存的对象
        /// </summary>
        public void VersionConvert()
        {
            // Null lists and person records become empty instances, so later code can iterate over
            // them and read them without null checks.
            if (_allFloor == null) _allFloor = new List<Floor>();
            if (_allSelectorError == null) _allSelectorError = new List<UnitErrorMsg>();
            if (_thePerson == null) _thePerson = new PersonInfo();
            if (_customInf == null) _customInf = new PersonInfo();
            // For example, a saved Scaling of 0 becomes 1, while 0.5 is kept.
            if (_scaling <= 0) _scaling = 1;
        }

        /// <summary>
        /// 深拷贝：楼层、房间和设备都复制一份，取消编辑时用它还原
        /// </summary>
        public object Clone()
        {
            // The XmlSerializer(Type) constructor caches its generated serializer per type, so
            // repeated clones do not rebuild it.
            XmlSerializer serializer = new XmlSerializer(typeof(ProjectInfo));
            using (StringWriter sw = new StringWriter())
            {
                // Only public read-write members are written. XmlIgnore members, such as
                // Material's price dictionaries, and getter-only members, such as RoomUnit.AreaId,
                // come back with their defaults or computed values.
                serializer.Serialize(sw, this);
                using (StringReader sr = new StringReader(sw.ToString()))
                {
                    // The result shares no objects with this instance. It is typed object, as
                    // ICloneable requires, so callers cast it to ProjectInfo.
                    return serializer.Deserialize(sr);
                }
            }
        }
    }

    /// <summary>
    /// 设计人或客户的联系信息
    /// </summary>
    public class PersonInfo
    {
        public string Name { get; set; }
        public string Position { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
    }
}
