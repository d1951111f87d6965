/*
 * Models one room on the floor plan: its shape and dimensions, descriptive flags, computed and
 * displayed loads, indoor design conditions, and the indoor units, unit rows and floor-heating
 * units placed in it. A room created through this constructor starts with a fresh Guid, which
 * AreaId exposes as text for group references. Init must run once the shape blocks are set: each
 * block computes its vertices first, and then CalcUtil derives Area from them.
 */
using System;
using System.Collections.Generic;
using VALVAFEN.ACSystem;
using VALVAFEN.Draw;
using VALVAFEN.ModelView;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 房间：由 AllDrawBase 中的图块组成，面积由图块算出；房间里放室内机（IDACUnitList、ListViewIDUS）
    /// 或地暖（ListFloorHeatUnit）。
    /// </summary>
    public class RoomUnit : BaseUnit
    {
        private List<DrawBase> _allDrawBase = new List<DrawBase>();
        private List<IDACUnit> _idacUnitList = new List<IDACUnit>();
        private List<View_IDUS> _listViewIDUS = new List<View_IDUS>();
        private List<RadiantFloorHeatingUnit> _listFloorHeatUnit = new List<RadiantFloorHeatingUnit>();
        private RoomTypeEnum _roomType = RoomTypeEnum.Rectangle;
        /// <summary>
        /// The default 2800 means 2.8 m, given the millimetre unit of WallHeight.
        /// </summary>
        private int _wallHeight = 2800;
        private int _lengthB = 56;

        public RoomUnit()
        {
            // UnitId and UnitName are inherited from BaseUnit.
            UnitId = Guid.NewGuid();
            UnitName = "room";
        }

        #region 形状
        public RoomTypeEnum RoomType { get { return _roomType; } set { _roomType = value; } }
        public RoomUnitTypeEnum RoomUnitType { get; set; }
        /// <summary>
        /// 区域标识：房间的 UnitId（分组 GroupIdus.AreaId 指向它）
        /// </summary>
        public string AreaId { get { return UnitId.ToString(); } }
        /// <summary>
        /// 房间的图块
        /// </summary>
        public List<DrawBase> AllDrawBase { get { return _allDrawBase; } set { _allDrawBase = value; } }
        /// <summary>
        /// 边长（平面尺寸），矩形房间 lengthA 为高、lengthB 为宽
        /// </summary>
        public int lengthA { get; set; }
        /// <summary>
        /// 宽：项目设置、地暖与快速连线自动生成的房间只给 lengthA（56），宽取此默认值；无室内机的房间重新布局时高取宽
        /// </summary>
        public int lengthB { get { return _lengthB; } set { _lengthB = value; } }
        public int lengthC { get; set; }
        public int lengthD { get; set; }
        /// <summary>
        /// 墙高（mm）
        /// </summary>
        public int WallHeight { get { return _wallHeight; } set { _wallHeight = value; } }
        /// <summary>
        /// 面积
        /// </summary>
        public float Area { get; set; }
        #endregion

        #region 房间信息
        /// <summary>
        /// 房间名称（房间类型）
        /// </summary>
        public string strRoomName { get; set; }
        /// <summary>
        /// 房间类型的编号
        /// </summary>
        public int RoomNameID { get; set; }
        public string Serial { get; set; }
        public Guid FloorId { get; set; }
        public string FloorNumber { get; set; }
        public string Top { get; set; }
        public string Underground { get; set; }
        public bool HasDoorLight { get; set; }
        public bool IsOpenKitchen { get; set; }
        public bool IsSouthward { get; set; }
        public bool isLocked { get; set; }
        public bool IsMouseChoose { get; set; }
        #endregion

        #region 负荷
        /// <summary>
        /// 计算的制冷、制热负荷
        /// </summary>
        public float CoolBurthen { get; set; }
        public float HeatBurthen { get; set; }
        /// <summary>
        /// 显示和选型用的制冷、制热负荷（可手动修改）
        /// </summary>
        public float CoolCharge { get; set; }
        public float HeatCharge { get; set; }
        /// <summary>
        /// true 时按面积负荷（AreaBurthen_*），否则按房间负荷（RoomBurthen、RoomBurthenH、WindBurthen）
        /// </summary>
        public bool IsRoomArea { get; set; }
        public double AreaBurthen_C { get; set; }
        public double AreaBurthen_H { get; set; }
        public double AreaBurthen_Wind { get; set; }
        public double RoomBurthen { get; set; }
        public double RoomBurthenH { get; set; }
        public double WindBurthen { get; set; }
        /// <summary>
        /// 室内设计温湿度，Changed* 为 true 表示被手动修改过
        /// </summary>
        public double InDBT_C { get; set; }
        public double InWBT_C { get; set; }
        public double RelativeHumidity_C { get; set; }
        public double InDBT_H { get; set; }
        public bool ChangedInDBT_C { get; set; }
        public bool ChangedInWBT_C { get; set; }
        public bool ChangedRelativeHumidity_C { get; set; }
        public bool ChangedInDBT_H { get; set; }
        /// <summary>
        /// 新房间从系统的室内设计条件开始（项目设置交给系统的条件）
        /// </summary>
        public void TakeIndoorConditions(Floor floor)
        {
            // Copies the four values from the floor but leaves the Changed flags as they are.
            // Later edits to the floor do not reach this room unless this method is called again.
            InDBT_C = floor.InDBT_C;
            InWBT_C = floor.InWBT_C;
            RelativeHumidity_C = floor.RelativeHumidity_C;
            InDBT_H = floor.InDBT_H;
        }
        #endregion

        #region 设备
        /// <summary>
        /// 房间需要的室内机台数
        /// </summary>
        public int UnitCount { get; set; }
        public List<IDACUnit> IDACUnitList { get { return _idacUnitList; } set { _idacUnitList = value; } }
        public List<View_IDUS> ListViewIDUS { get { return _listViewIDUS; } set { _listViewIDUS = value; } }
        public List<RadiantFloorHeatingUnit> ListFloorHeatUnit { get { return _listFloorHeatUnit; } set { _listFloorHeatUnit = value; } }
        #endregion

        /// <summary>
        /// 初始化各图块的顶点，再由图块算出房间面积
        /// </summary>
        public void Init()
        {
            // An empty block list skips straight to the area calculation.
            foreach (DrawBase drawBase in AllDrawBase)
            {
                drawBase.Init();
            }
            CalcUtil.CalcRoomArea(this);
        }
    }
}
