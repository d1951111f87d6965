/*
 * Floor is a serializable record of one building floor in an air-conditioning layout. It holds
 * typed lists of the units placed on the floor, wall and height geometry, piping and
 * height-difference figures, design-condition inputs, and workflow flags for checking,
 * specification and reporting. FloorAllUnitList and GetFloorAllUnitList flatten the unit lists
 * into one BaseUnit list in a fixed order. SetUnitNeedRecommend queues tags naming what needs
 * recalculation after an edit, and SetFloorAction resets the approval flags. UnitErrorMsg is a
 * plain record of an error message tagged with a unit type, an id and a floor.
 */
namespace VALVAFEN.Room
{
    using VALVAFEN.ACSystem;
    using VALVAFEN.ModelView;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Being [Serializable], every instance field, including the cached _FloorAllUnitList, is
    /// written by binary serialization. Most members are plain pass-throughs with no validation,
    /// and no code in this class computes the stored figures.
    /// </summary>
    [Serializable]
    public class Floor
    {
        /// <summary>
        /// Starts at -1, so a floor whose number was never assigned can be told apart from floor 0.
        /// </summary>
        private int _Num = -1;
        private string _nameFloor = "";
        /// <summary>
        /// Both correction factors default to 1. This class only stores them and never applies
        /// them.
        /// </summary>
        private double _correctionfactor = 1;
        private double _correctionfactor_H = 1;
        /// <summary>
        /// The float default 2800 is only a starting value, and the setter accepts any number.
        /// </summary>
        private float _floorHeight = 2800;
        private int _inWallNum = 0;
        private int _roomNum = 0;
        private int _currhValue = 0;
        private int _currvValue = 0;

        /// <summary>
        /// The unit lists start non-null, so FloorAllUnitList can iterate them at once. A setter
        /// that assigns null will make that getter throw NullReferenceException.
        /// </summary>
        private List<VALVAFEN.ACSystem.BranchGUnit> branchGUnitList = new List<VALVAFEN.ACSystem.BranchGUnit>();
        private List<VALVAFEN.ACSystem.ODACUnit> _listODACUnit = new List<VALVAFEN.ACSystem.ODACUnit>();
        private List<RoomUnit> _listAllRoomUnit = new List<RoomUnit>();
        /// <summary>
        /// Exposed by MulLink, but FloorAllUnitList and GetFloorAllUnitList never include it.
        /// </summary>
        private List<VALVAFEN.ACSystem.ODACUnit> mulLink = new List<VALVAFEN.ACSystem.ODACUnit>();
        private List<VALVAFEN.ACSystem.BranchUnit> _listBranchUnit = new List<VALVAFEN.ACSystem.BranchUnit>();

        private List<VALVAFEN.ACSystem.TranslatorUnit> _listTranslatorUnit = new List<VALVAFEN.ACSystem.TranslatorUnit>();
        private List<VALVAFEN.ACSystem.BranchUnit> _listBranchTUnit = new List<VALVAFEN.ACSystem.BranchUnit>();
        /// <summary>
        /// Exposed by Brand, but neither flattening method includes it. _listViewODUS is also left
        /// out of both.
        /// </summary>
        private List<VALVAFEN.ACSystem.BranchUnit> brand = new List<VALVAFEN.ACSystem.BranchUnit>();
        private List<VALVAFEN.ACSystem.GeneratorUnti> _listgeneratorUnti = new List<VALVAFEN.ACSystem.GeneratorUnti>();
        private List<VALVAFEN.ACSystem.WaterTankUnit> _listWaterTankUnit = new List<VALVAFEN.ACSystem.WaterTankUnit>();
        private List<VALVAFEN.ACSystem.RadiantFloorHeatingUnit> _listRadiantFloorHeatingUnit = new List<VALVAFEN.ACSystem.RadiantFloorHeatingUnit>();
        private List<View_ODUS> _listViewODUS = new List<View_ODUS>();
        /// <summary>
        /// This backing list is reused by the FloorAllUnitList getter: the same instance is cleared
        /// and refilled on each read, so a reference taken earlier changes on the next read.
        /// </summary>
        List<BaseUnit> _FloorAllUnitList = new List<BaseUnit>();
        private List<UnitErrorMsg> errorMsg = new List<UnitErrorMsg>();
        #region 分割代码
        private int _outWallThickness = 0;
        private int _inWallThickness = 0;
        /// <summary>
        /// A new Guid is made for each constructed Floor. Binary deserialization restores the
        /// stored value, and the FloorId setter lets other code keep an existing identity.
        /// </summary>
        private Guid floorId = Guid.NewGuid();
        private bool _roomLimitSwitch = true;//房间容量开关
        private bool _roomLimitSwitchShow = true;//房间容量开关
        private bool _IsSuccess = false;//锁住室内机功能是否启用，true表示不启用，false表示启用
        private List<VALVAFEN.ACSystem.ConnectLine> _conLineList = new List<VALVAFEN.ACSystem.ConnectLine>();
        /// <summary>
        /// Stays null until FarPoint is assigned, so readers must check it.
        /// </summary>
        private Point[] _farPoint;
        List<ModeConvertUnit> _listModeConvertUnit = new List<VALVAFEN.ACSystem.ModeConvertUnit>();
        private double _pipingMaxLength = 0;//最长配管

        /// <summary>
        /// Unlike the other lists, this one has no initializer, so ListObjectLink returns null
        /// until set.
        /// </summary>
        private List<object> _lstObj;//与主机连接配管列表
        private double _maxFallHeight = 0;//最大高差
        /// <summary>
        /// Backs MinFallHeight despite the field name.
        /// </summary>
        private double _mixFallHeight = 0;//最小高差

        /// <summary>
        /// These three have no initializers, so they start as 0, null and 0.
        /// </summary>
        private double _MainBreaker;//主断路器
        private string _MainPlineCount;//主配管根数
        private double _MainPlineDia;//主配管直径

        #endregion end
        #region add master project info
        /// <summary>
        /// Modbus系列
        /// </summary>
        public int OdusSeries { get; set; }
        /// <summary>
        /// 冷煤种类
        /// </summary>
        public string Refrigerant { get; set; }
        /// <summary>
        /// odus已经开机
        /// </summary>
        public int Isstarded { get; set; }

        public int OutWallThickness
        {
            get
            {
                return _outWallThickness;
            }

            set
            {
                _outWallThickness = value;
            }
        }

        public int InWallThickness
        {
            get
            {
                return _inWallThickness;
            }

            set
            {
                _inWallThickness = value;
            }
        }

        /// <summary>
        /// A plain pass-through with no range check: 0 or negative values are stored as given.
        /// </summary>
        public double correctionfactor
        {
            get
            {
                return _correctionfactor;
            }

            set
            {
                _correctionfactor = value;
            }
        }
        public double correctionfactor_H
        {
            get
            {
                return _correctionfactor_H;
            }

            set
            {
                _correctionfactor_H = value;
            }
        }

        public float floorHeight
        {
            get
            {
                return _floorHeight;
            }

            set
            {
                _floorHeight = value;
            }
        }

        /// <summary>
        /// Reads and writes the inner-wall count _inWallNum, and the setter accepts any int.
        /// </summary>
        public int IWallNum
        {
            get

            {
                return _inWallNum;
            }

            set
            {
                _inWallNum = value;
            }
        }
        /// <summary>
        /// RoomNum is backed by _roomNum and is separate from the RoomNumber auto-property further
        /// down. Nothing in this class keeps the two in step, and neither is derived from
        /// AllRoomUnit.Count.
        /// </summary>
        public int RoomNum
        {
            get
            {
                return _roomNum;
            }

            set
            {
                _roomNum = value;
            }
        }

        /// <summary>
        /// The list setters swap the whole reference. Code still holding the old list will not see
        /// units added to the new one.
        /// </summary>
        public List<ODACUnit> ODACUnitList
        {
            get
            {
                return _listODACUnit;
            }

            set
            {
                _listODACUnit = value;
            }
        }

        public List<BranchUnit> BranchUnitList
        {
            get
            {
                return _listBranchUnit;
            }

            set
            {
                _listBranchUnit = value;
            }
        }
        public List<VALVAFEN.ACSystem.BranchGUnit> BranchGUnitList
        {
            get
            {
                return branchGUnitList;
            }

            set
            {
                branchGUnitList = value;
            }
        }

        public List<TranslatorUnit> TranslatorUnitList
        {
            get
            {
                return _listTranslatorUnit;
            }

            set
            {
                _listTranslatorUnit = value;
            }
        }

        public List<BranchUnit> BranchTUnitList
        {
            get
            {
                return _listBranchTUnit;
            }

            set
            {
                _listBranchTUnit = value;
            }
        }


        public List<VALVAFEN.ACSystem.GeneratorUnti> GeneratorUntiList
        {
            get
            {
                return _listgeneratorUnti;
            }

            set
            {
                _listgeneratorUnti = value;
            }
        }

        public List<VALVAFEN.ACSystem.WaterTankUnit> WaterTankUnitList
        {
            get
            {
                return _listWaterTankUnit;
            }

            set
            {
                _listWaterTankUnit = value;
            }
        }

        /// <summary>
        /// RadiantFloorHeatingUnitList
        /// </summary>
        public List<RadiantFloorHeatingUnit> RadiantFloorHeatingUnitList
        {
            get
            {
                return _listRadiantFloorHeatingUnit;
            }

            set
            {
                _listRadiantFloorHeatingUnit = value;
            }

        }

        /// <summary>
        /// 获取楼层的所有单元
        /// </summary>
        public List<BaseUnit> FloorAllUnitList
        {

            // Builds the list in a fixed order: outdoor, branch, branch-T and branch-G units; each
            // room followed at once by its IDAC units; mode converters, generators, translators;
            // each water tank preceded by its link unit; then radiant units. For example, 1 ODAC,
            // two rooms with one IDAC each, and one tank with a link unit give ODAC, room1, idac1,
            // room2, idac2, link, tank: 7 entries.
            get
            {
                // Needed because the field outlives each call; without Clear, every read would
                // append the same units again.
                _FloorAllUnitList.Clear();
                foreach (var item in ODACUnitList)
                {
                    _FloorAllUnitList.Add(item);
                }
                foreach (var item in BranchUnitList)
                {
                    _FloorAllUnitList.Add(item);
                }
                foreach (var item in BranchTUnitList)
                {
                    _FloorAllUnitList.Add(item);
                }
                foreach (var item in BranchGUnitList)
                {
                    _FloorAllUnitList.Add(item);
                }
                foreach (var item in AllRoomUnit)
                {
                    // Reading this property has a side effect: a room whose name is null, empty or
                    // whitespace gets "room" written back to its UnitName.
                    item.UnitName = string.IsNullOrWhiteSpace(item.UnitName) ? "room" : item.UnitName;
                    _FloorAllUnitList.Add(item);
                    foreach (var item2 in item.IDACUnitList)
                    {
                        _FloorAllUnitList.Add(item2);
                    }
                }
                foreach (var item in ModeConvertUnitList)
                {
                    _FloorAllUnitList.Add(item);
                }
                foreach (var item in GeneratorUntiList)
                {
                    _FloorAllUnitList.Add(item);
                }
                foreach (var item in TranslatorUnitList)
                {
                    _FloorAllUnitList.Add(item);
                }
                foreach (var item in WaterTankUnitList)
                {
                    // Tanks with no link unit add only themselves.
                    if (item.WaterPipeLinkUnit != null)
                        _FloorAllUnitList.Add(item.WaterPipeLinkUnit);

                    _FloorAllUnitList.Add(item);
                }
                foreach (var item in RadiantFloorHeatingUnitList)
                {
                    _FloorAllUnitList.Add(item);
                }
                return _FloorAllUnitList;
            }

        }
        /// <summary>
        /// 获取楼层的所有单元
        /// </summary>
        public List<BaseUnit> GetFloorAllUnitList()
        {
            // Same order and the same room renaming as FloorAllUnitList. The local list shadows
            // the field, though, so each call returns a fresh list that later calls leave
            // untouched.
            List<BaseUnit> _FloorAllUnitList = new List<BaseUnit>();
            foreach (var item in ODACUnitList)
            {
                _FloorAllUnitList.Add(item);
            }
            foreach (var item in BranchUnitList)
            {
                _FloorAllUnitList.Add(item);
            }
            foreach (var item in BranchTUnitList)
            {
                _FloorAllUnitList.Add(item);
            }
            foreach (var item in BranchGUnitList)
            {
                _FloorAllUnitList.Add(item);
            }
            foreach (var item in AllRoomUnit)
            {
                item.UnitName = string.IsNullOrWhiteSpace(item.UnitName) ? "room" : item.UnitName;
                _FloorAllUnitList.Add(item);
                foreach (var item2 in item.IDACUnitList)
                {
                    _FloorAllUnitList.Add(item2);
                }
            }
            foreach (var item in ModeConvertUnitList)
            {
                _FloorAllUnitList.Add(item);
            }
            foreach (var item in GeneratorUntiList)
            {
                _FloorAllUnitList.Add(item);
            }
            foreach (var item in TranslatorUnitList)
            {
                _FloorAllUnitList.Add(item);
            }
            foreach (var item in WaterTankUnitList)
            {
                if (item.WaterPipeLinkUnit != null) _FloorAllUnitList.Add(item.WaterPipeLinkUnit);
                _FloorAllUnitList.Add(item);
            }
            foreach (var item in RadiantFloorHeatingUnitList)
            {
                _FloorAllUnitList.Add(item);
            }
            return _FloorAllUnitList;


        }



        /// <summary>
        /// Exposed as-is. Neither flattening method includes these views.
        /// </summary>
        public List<View_ODUS> ViewODUSList
        {
            get
            {
                return _listViewODUS;
            }

            set
            {
                _listViewODUS = value;
            }
        }
        /// <summary>
        /// The list that gets stored. RoomUnitList is an alias that returns this same instance.
        /// </summary>
        public List<RoomUnit> AllRoomUnit
        {
            get
            {
                return _listAllRoomUnit;
            }

            set
            {
                _listAllRoomUnit = value;
            }
        }
        /// <summary>
        /// 同 AllRoomUnit（不另存）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<RoomUnit> RoomUnitList
        {
            // Marked XmlIgnore so XML serialization does not write the rooms a second time. The
            // property has no setter, and changes made through it land in AllRoomUnit.
            get { return AllRoomUnit; }
        }
        /// <summary>
        /// Other code can compare floors by this id. UnitErrorMsg.FloorId holds a copy that is not
        /// updated if this changes.
        /// </summary>
        public Guid FloorId
        {
            get
            {
                return floorId;
            }

            set
            {
                floorId = value;
            }
        }
        public List<ConnectLine> conLineList
        {
            get
            {
                return _conLineList;
            }

            set
            {
                _conLineList = value;
            }
        }
        /// <summary>
        /// Returns -1 until set.
        /// </summary>
        public int Num
        {
            get
            {
                return _Num;
            }

            set
            {
                _Num = value;
            }
        }
        /// <summary>
        /// Defaults to "", and the setter allows null or duplicates across floors.
        /// </summary>
        public string FloorName
        {
            get
            {
                return _nameFloor;
            }

            set
            {
                _nameFloor = value;
            }
        }
        /// <summary>
        /// 同 FloorName（不另存）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Name
        {
            // Read-only alias marked XmlIgnore, so the name is stored once, under FloorName.
            get { return FloorName; }
        }
        /// <summary>
        /// 楼层名称相同即视为同一楼层
        /// </summary>
        public bool IsNameEquals(Floor floor)
        {
            // Returns false for a null argument. Otherwise it makes an ordinal, case-sensitive
            // string comparison, so two floors with different FloorId values but the same name
            // count as equal, and two null names also compare equal.
            return floor != null && FloorName == floor.FloorName;
        }
        public Point[] FarPoint
        {
            get
            {
                return _farPoint;
            }

            set
            {
                _farPoint = value;
            }
        }
        /// <summary>
        /// Plain ints defaulting to 0, with no range check here.
        /// </summary>
        public int CurrHValue
        {
            get
            {
                return _currhValue;
            }

            set
            {
                _currhValue = value;
            }
        }
        public int CurrVValue
        {
            get
            {
                return _currvValue;
            }

            set
            {
                _currvValue = value;
            }
        }
        public List<ModeConvertUnit> ModeConvertUnitList
        {
            get
            {
                return _listModeConvertUnit;
            }

            set
            {
                _listModeConvertUnit = value;
            }
        }
        public List<ODACUnit> MulLink
        {
            get
            {
                return mulLink;
            }

            set
            {
                mulLink = value;
            }
        }

        public List<BranchUnit> Brand
        {
            get
            {
                return brand;
            }

            set
            {
                brand = value;
            }
        }

        /// <summary>
        /// PipingMaxLength is field-backed, while the other length figures below are
        /// auto-properties starting at 0. This class sets none of them.
        /// </summary>
        public double PipingMaxLength
        {
            get
            {
                return _pipingMaxLength;
            }

            set
            {
                _pipingMaxLength = value;
            }
        }
        /// <summary>
        /// 最大等效配管长
        /// </summary>
        public double PipingMaxActualLength { get; set; }
        /// <summary>
        /// 最小配管长
        /// </summary>
        public double PipingMinLength { get; set; }

        /// <summary>
        /// 最小等效配管长
        /// </summary>
        public double PipingMinActualLength { get; set; }
        /// <summary>
        /// 总配管长
        /// </summary>
        public double TotalPipeLength { get; set; }
        /// <summary>
        /// 总等效配管长
        /// </summary>
        public double TotalPipeActualLength { get; set; }

        /// <summary>
        /// May return null, because _lstObj is never initialized here.
        /// </summary>
        public List<object> ListObjectLink
        {
            get
            {
                return _lstObj;
            }

            set
            {
                _lstObj = value;
            }
        }

        /// <summary>
        /// 最大高差
        /// </summary>
        public double MaxFallHeight
        {
            get
            {
                return _maxFallHeight;
            }

            set
            {
                _maxFallHeight = value;
            }
        }
        /// <summary>
        /// 最小高差
        /// </summary>
        public double MinFallHeight
        {
            get
            {
                return _mixFallHeight;
            }

            set
            {
                _mixFallHeight = value;
            }
        }

        /// <summary>
        /// 除主机外继承自UnitBase类单元的错误提示
        /// </summary>
        public List<UnitErrorMsg> ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }

        /// <summary>
        /// 主断路器
        /// </summary>
        public double MainBreaker
        {
            get
            {
                return _MainBreaker;
            }

            set
            {
                _MainBreaker = value;
            }
        }
        /// <summary>
        /// 主配管根数
        /// </summary>
        public string MainPlineCount
        {
            get
            {
                return _MainPlineCount;
            }

            set
            {
                _MainPlineCount = value;
            }
        }
        /// <summary>
        /// 主配管直径
        /// </summary>
        public double MainPlineDia
        {
            get
            {
                return _MainPlineDia;
            }

            set
            {
                _MainPlineDia = value;
            }
        }



        /// <summary>
        /// Defaults to true, like RoomLimitSwitchShow, and the two are stored separately.
        /// </summary>
        public bool RoomLimitSwitch
        {
            get { return _roomLimitSwitch; }
            set { _roomLimitSwitch = value; }
        }

        public bool RoomLimitSwitchShow
        {
            get
            {
                return _roomLimitSwitchShow;
            }

            set
            {
                _roomLimitSwitchShow = value;
            }
        }

        /// <summary>
        /// Defaults to false, which per the field comment means the locking feature is enabled.
        /// </summary>
        public bool IsSuccess
        {
            get
            {
                return _IsSuccess;
            }

            set
            {
                _IsSuccess = value;
            }
        }

        /// <summary>
        /// Cleared by SetFloorAction(true).
        /// </summary>
        private bool mbSpecIsConfirm = false;

        /// <summary>
        /// 规格书是否确认
        /// </summary>
        public bool SpecIsConfirm
        {
            get { return mbSpecIsConfirm; }
            set { mbSpecIsConfirm = value; }
        }

        /// <summary>
        /// Cleared by both branches of SetFloorAction.
        /// </summary>
        private bool mbReportIsExport = false;

        /// <summary>
        /// 报表是否导出
        /// </summary>
        public bool ReportIsExport
        {
            get { return mbReportIsExport; }
            set { mbReportIsExport = value; }
        }

        private bool mbFlowFinishYet = false;

        /// <summary>
        /// 流程是否完成过
        /// </summary>
        public bool FlowFinishYet
        {
            get { return mbFlowFinishYet; }
            set { mbFlowFinishYet = value; }
        }

        /// <summary>
        /// 是否已经验证通过
        /// </summary>
        private bool _Checked = false;

        /// <summary>
        /// Cleared together with SpecIsConfirm and ReportIsExport by SetFloorAction(true).
        /// </summary>
        public bool Checked
        {
            get { return _Checked; }
            set { _Checked = value; }
        }

        /// <summary>
        /// Defaults to true, so the prompt applies until something turns it off.
        /// </summary>
        private bool mbNeedPromptIDACSelected = true;

        /// <summary>
        /// 指示是否需要提示selectedidac跟当选项不一致
        /// </summary>
        public bool NeedPromptIDACSelected
        {
            get { return mbNeedPromptIDACSelected; }
            set { mbNeedPromptIDACSelected = value; }
        }

        /// <summary>
        /// Built anew on each read by joining each room's ListViewIDUS in room order. Rooms whose
        /// list is null are skipped, and a null room list gives an empty result. Adding to the
        /// returned list does not change any room.
        /// </summary>
        public List<View_IDUS> AllViewIDUS
        {
            get
            {
                List<View_IDUS> list = new List<View_IDUS>();
                if (_listAllRoomUnit != null)
                {
                    foreach (var item in _listAllRoomUnit)
                    {
                        if (item.ListViewIDUS != null)
                            list.AddRange(item.ListViewIDUS);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// 设置单元滴计算书确认等
        /// </summary>
        private List<string> mListUnitNeedRecommend = new List<string>();

        /// <summary>
        /// Entries are plain tags such as "idac", "odac" and "other_Report". The list may hold
        /// duplicates, since SetUnitNeedRecommend never removes or de-duplicates.
        /// </summary>
        public List<string> ListUnitNeedRecommend
        {
            get { return mListUnitNeedRecommend; }
            set { mListUnitNeedRecommend = value; }
        }

        /// <summary>
        /// Only one branch runs, and a unit change outranks a pipe-length change, which outranks
        /// any other change. For example, with strActionUnitName "odac" and two water tanks, it
        /// appends "odac", "watertank", "radiant", "other_Cal", "other_Spec" and "other_Report":
        /// six tags. If all arguments are empty or false, nothing is added.
        /// </summary>
        internal void SetUnitNeedRecommend(string strActionUnitName,bool bPipeLenghtChanged,bool bOtherChanged)
        {
            // A null name also counts as a change, since null != "" is true.
            if(strActionUnitName!="")//单元发生变化
            {
                // Any unit name other than "odac" also queues "idac" ahead of "odac".
                if(strActionUnitName!="odac")//当单元自身是odac时不加odac单元，其它加。
                    mListUnitNeedRecommend.Add("idac");
                mListUnitNeedRecommend.Add("odac");
                // Both "watertank" and "radiant" are added only when WaterTankUnitList is
                // non-empty. The radiant list is not consulted.
                if (WaterTankUnitList.Count > 0)
                    mListUnitNeedRecommend.Add("watertank");
                if (WaterTankUnitList.Count > 0)
                    mListUnitNeedRecommend.Add("radiant");
                mListUnitNeedRecommend.Add("other_Cal");
                mListUnitNeedRecommend.Add("other_Spec");
                mListUnitNeedRecommend.Add("other_Report");
            }
            else if(bPipeLenghtChanged)//管长变化
            {
                // Find returns null when no unit-level tag is queued. If one is already there, the
                // method returns without adding anything. The matched tags are never empty, so the
                // != "" test only repeats the null check.
                var pstr=mListUnitNeedRecommend.Find((p)=>p=="idac"||p=="odac"||p=="watertank"||p=="radiant");
                if (pstr!=null && pstr!="")
                    return ;
                mListUnitNeedRecommend.Add("other_Cal");
                mListUnitNeedRecommend.Add("other_Spec");
                mListUnitNeedRecommend.Add("other_Report");
            }
            else if(bOtherChanged)
            {
                // Only the report tag is queued here.
                mListUnitNeedRecommend.Add("other_Report");
            }
        }
        /// <summary>
        /// Passing true clears the check, the spec confirmation and the report export, so the whole
        /// approval chain must be redone. Passing false clears only the export flag.
        /// </summary>
        internal void SetFloorAction(bool bNeedReCheck)
        {
            if(bNeedReCheck)
            {
                // The chained assignment runs right to left, and all three end up false.
                ReportIsExport = Checked = SpecIsConfirm = false;
            }
            else
            {
                ReportIsExport = false;
            }
        }
        #endregion

        /// <summary>
        /// BHP主机系列
        /// </summary>
        public string MainSeries { get; set; }
        /// <summary>
        /// 冷热工况
        /// </summary>
        public int HeatingCool { get; set; }
        /// <summary>
        /// 室外冷热工况
        /// </summary>
        public double OutDBT_C { get; set; }
        /// <summary>
        /// 室内夏季湿球
        /// </summary>
        public double InWBT_C { get; set; }
        /// <summary>
        /// 室内干球
        /// </summary>
        public double InDBT_C { get; set; }
        /// <summary>
        /// 相对湿度
        /// </summary>
        public double RelativeHumidity_C { get; set; }
        /// <summary>
        /// 冬季室内干球
        /// </summary>
        public double InDBT_H{ get; set; }
        /// <summary>
        /// 冬季室外干球
        /// </summary>
        public double OutDBT_H { get; set; }
        /// <summary>
        /// 冬季室外湿球
        /// </summary>
        public double OutWBT_H { get; set; }
        /// <summary>
        /// 相对湿度
        /// </summary>
        public double RelativeHumidity_H { get; set; }
        /// <summary>
        /// 频率
        /// </summary>
        public string Frequency { get; set; }
        /// <summary>
        /// 电压波动范围
        /// </summary>
        public string Voltage { get; set; }
        /// <summary>
        /// 相数
        /// </summary>
        public int Phase { get; set; }
        /// <summary>
        /// 建筑功能分类
        /// </summary>
        public string BuildingFunctionType { get; set; }
        /// <summary>
        /// 能力分配率
        /// </summary>
        public double AllocationRate { get; set; }
        /// <summary>
        /// 房间数
        /// </summary>
        public int RoomNumber { get; set; }

        /// <summary>
        /// Defaults to true, and this class never reads it.
        /// </summary>
        private bool _IsDrawProject = true;
        public bool IsDrawProject { get { return _IsDrawProject; } set { _IsDrawProject = value; } }

        /// <summary>
        /// An int rather than a bool, defaulting to 1, and the setter accepts any value.
        /// </summary>
        private int _isHeatPump = 1;
        public int IsHeatPump { get { return _isHeatPump; } set { _isHeatPump = value; } }

        /// <summary>
        /// 热水器类型
        /// </summary>
        public int WaterHeaterType { get; set; }

        /// <summary>
        /// 标记是否是修改；
        /// 修改 = true ;否则 = false
        /// </summary>
        private bool _isAmend = false;
        /// <summary>
        /// Defaults to false, and this class never changes it itself.
        /// </summary>
        public bool IsAmend { get { return _isAmend; } set { _isAmend = value; } }

        /// <summary>
        /// 冷房定员计算
        /// 0-设定风量按客间湿负荷；1-设定风量按风量比例
        /// </summary>
        public int CoolCalType { get; set; }
    }

    /// <summary>
    /// A plain holder with no validation. It is marked [Serializable], so a Floor holding error
    /// messages can be binary serialized.
    /// </summary>
    [Serializable]
    public class UnitErrorMsg
    {
        /// <summary>
        /// unitType and id default to 0, floorId to Guid.Empty, and the two strings to null until
        /// set. floorId and floorName are only what the caller copied in, so they can fall out of
        /// step if the Floor is later renamed.
        /// </summary>
        int unitType;
        public int UnitType
        {
            get { return unitType; }
            set { unitType = value; }
        }
        int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        Guid floorId;
        public Guid FloorId
        {
            get { return floorId; }
            set { floorId = value; }
        }
        string floorName;
        public string FloorName
        {
            get { return floorName; }
            set { floorName = value; }
        }
        string content;
        public string Content
        {
            get { return content; }
            set { content = value; }
        }
    }


}
