/*
 * Holds the shared state of each unit placed on a floor layout as read-write properties: identity,
 * rectangle geometry, piping figures, connection points, error messages and selection flags.
 * IsChoose hit-tests a point against the unit's rectangle, and Clone returns a memberwise copy. No
 * member validates or cross-checks these values, so callers set and read them directly and must
 * keep them consistent themselves.
 */
using System;

using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using VALVAFEN.Room;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// A unit drawn on the layout canvas: a rectangle with its top-left at Origin, Width along X
    /// and Length along Y. Clone below is shallow, so check it before adding reference-type fields.
    /// XmlInclude lets XmlSerializer write the floor's mixed unit list (Floor.FloorAllUnitList).
    /// </summary>
    [XmlInclude(typeof(RoomUnit)), XmlInclude(typeof(IDACUnit)), XmlInclude(typeof(ODACUnit)), XmlInclude(typeof(BranchUnit)),
     XmlInclude(typeof(BranchGUnit)), XmlInclude(typeof(ModeConvertUnit)), XmlInclude(typeof(GeneratorUnti)), XmlInclude(typeof(TranslatorUnit)),
     XmlInclude(typeof(WaterTankUnit)), XmlInclude(typeof(WaterPipeLinkUnit)), XmlInclude(typeof(RadiantFloorHeatingUnit))]
    public class BaseUnit: ICloneable
    {
        /// <summary>
        /// Starts as an empty string, while the other string fields here start as null, so UnitFlag
        /// reads as empty rather than null on a new unit.
        /// </summary>
        private string mstrUnitFlag = "";

        private int _Num = -1;//默认的编号是-1
        private Point _origin;//原点坐标
        private bool _handMove = false;//表示是否被鼠标拖动
        private int _width = 20;//默认的宽
        private int _length = 32;//默认的长
        private int _corner = 0;

        private string _systemNum;
        private string _model;

        public string UnitFlag
        {
            get { return mstrUnitFlag; }
            set { mstrUnitFlag = value; }
        }
        private Guid _unitId;
        public Guid UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
        }
        private string _unitName;
        public string UnitName
        {
            get { return _unitName; }
            set { _unitName = value; }
        }

        private double _pipingLength;
        public double PipingLength
        {
            get { return _pipingLength; }
            set { _pipingLength = value; }
        }
        private string _pipingName;
        public string PipingName
        {
            get { return _pipingName; }
            set { _pipingName = value; }
        }
        private int _elbowPipe;
        public int ElbowPipe
        {
            get { return _elbowPipe; }
            set { _elbowPipe = value; }
        }
        public int Num { get { return _Num; } set { _Num = value; } }
        /// <summary>
        /// Point is a value type, so moving a unit means assigning a whole new Point here; Origin.X
        /// cannot be edited in place through this property.
        /// </summary>
        public Point Origin { get { return _origin; } set { _origin = value; } }
        public bool HandMove { get { return _handMove; } set { _handMove = value; } }
        public int Width { get { return _width; } set { _width = value; } }
        public int Length { get { return _length; } set { _length = value; } }
        public int Corner { get { return _corner; } set { _corner = value; } }
        /// <summary>
        /// 0=、IDUS或设备，1=地暖
        /// </summary>
        private int _branchType;
        public int BranchType { get => _branchType; set => _branchType = value; }
        /// <summary>
        /// ID
        /// </summary>
        private int _id;
        public int ID { get => _id; set => _id = value; }
        /// <summary>
        /// Sort
        /// </summary>
        private string _sort;
        public string Sort { get => _sort; set => _sort = value; }
        /// <summary>
        /// Generation
        /// </summary>
        private int _generation;
        public int Generation { get => _generation; set => _generation = value; }
        /// <summary>
        /// Level
        /// </summary>
        private string _level;
        public string Level { get => _level; set => _level = value; }
        /// <summary>
        /// ImageName
        /// </summary>
        private string _imageName;
        public string ImageName { get => _imageName; set => _imageName = value; }

        /// <summary>
        /// 加此点的杀手锏在于可以处理选择矩形跨越多个室外机的图元时各个不同的室外机的编号问题
        /// </summary>
        public string SystemNum { get { return _systemNum; } set { _systemNum = value; } }
        public string Model { get { return _model; } set { _model = value; } }

        /// <summary>
        /// Returns true when (X, Y) lies inside the rectangle from Origin to Origin plus (Width,
        /// Length), borders included. With Origin (100, 50) and the default 20 by 32 size, (120,
        /// 82) hits and (121, 82) misses. A negative Width or Length makes every point miss,
        /// because the upper bound then falls below Origin.
        /// </summary>
        public bool IsChoose(int X, int Y)
        {
            if (X >= Origin.X && X <= Origin.X + Width && Y >= Origin.Y && Y <= Origin.Y + Length)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts at -1, like Num and RoomNum. The setter accepts any int without a range check.
        /// </summary>
        private int _floorNum = -1;//设置室内机所在层数标记
        public int floorNum { get { return _floorNum; } set { _floorNum = value; } }

        private string _numCorresp = null;//室内机额定制冷值+功率+对应关系
        public string numCorresp { get { return _numCorresp; } set { _numCorresp = value; } }

        /// <summary>
        /// Starts as an empty list, so a new unit can add connect points without a null check, but
        /// the setter can still replace it with null.
        /// </summary>
        private List<ConnectPoint> _connectPointList = new List<ConnectPoint>();
        public List<ConnectPoint> connectPointList { get { return _connectPointList; } set { _connectPointList = value; } }

        private List<UnitErrorMsg> errorMsg = new List<UnitErrorMsg>();
        public List<UnitErrorMsg> ErrorMsg { get { return errorMsg; } set { errorMsg = value; } }


        private int _RoomNum = -1;
        public int RoomNum { get { return _RoomNum; } set { _RoomNum = value; } }


        /// <summary>
        /// New units start deletable, not frame-selected and not flagged as max-length; callers
        /// switch these flags themselves.
        /// </summary>
        private bool _CanDelete = true;
        public bool CanDelete { get { return _CanDelete; } set { _CanDelete = value; } }

        private bool _isFrameChoose = false;
        public bool IsFrameChoose { get { return _isFrameChoose; } set { _isFrameChoose = value; } }

        private bool _IsMaxLengthIDUS = false;
        public bool IsMaxLengthIDUS { get { return _IsMaxLengthIDUS; } set { _IsMaxLengthIDUS = value; } }

        #region ICloneable Members

        /// <summary>
        /// The copy gets its own Origin, size, numbers and flags, but connectPointList and ErrorMsg
        /// refer to the same List objects as the source until a setter replaces them on one of the
        /// two units.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
