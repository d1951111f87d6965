/*
 * Describes the unit at the far end of a ConnectPoint: its numbering and identifiers, tail point,
 * hierarchy strings, floor and room, placement text, and the connected unit's name, id and
 * direction. The constructor is empty, so each value comes from its field initializer or the type
 * default. Several members repeat ones on ConnectPoint, such as Position, roomNum, conUnitName and
 * conUnitTowards, but the two objects are never synchronized.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace VALVAFEN.ACSystem
{
    public class CorrespondUnit
    {
        /// <summary>
        /// Num, floorNum and roomNum all start at -1 rather than 0.
        /// </summary>
        private int _Num=-1;

        private string _systemNum;

        private int _subSeriesID;
        /// <summary>
        /// 空调单元唯一标识
        /// </summary>
        private string _subSerial = null;

        /// <summary>
        /// Point is a value type, so the tailPoint getter returns a copy. To move the point, assign
        /// a new Point rather than editing the returned one.
        /// </summary>
        private Point _tailPoint;

        private int _generation;

        private string _level;
        private string _flag;

        /// <summary>
        /// 楼层编号
        /// </summary>
        private int _floorNum = -1;

        /// <summary>
        /// 房间编号
        /// </summary>
        private int _roomNum = -1;

        /// <summary>
        /// 是否需要绘制连线
        /// </summary>
        private bool _isDrawConLine = true;
        
                     
        /// <summary>
        /// 连接点的数据，用于存放用户已经确定在连接房间中的位置
        /// </summary>
        private string _Position = null;
        

        /// <summary>
        /// 连接单元名称
        /// </summary>
        private string _conUnitName = null;
         
        /// <summary>
        /// Both Guids start as Guid.Empty. Unlike the BaseUnit subclasses, nothing here generates
        /// an id, so UnitId stays empty until a caller assigns it.
        /// </summary>
        private Guid _conUnitGUID;
        /// <summary>
        ///点方向
        /// </summary>
        private string _conUnitTowards = null;
        private Guid _unitId;
        
        
        
        /// <summary>
        /// No work is done here. A new instance has Num, floorNum and roomNum at -1, isDrawConLine
        /// true, null strings and zero for the other numbers.
        /// </summary>
        public CorrespondUnit() { }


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
        /// 空调单元唯一标识
        /// </summary>
        public string subSerial
        {
            get
            {
                return _subSerial;
            }
            set
            {
                _subSerial = value;
            }
        }

        /// <summary>
        /// subSeriesID and Generation default to 0, while Level and Flag default to null.
        /// </summary>
        public int subSeriesID { get => _subSeriesID; set => _subSeriesID = value; }
        public Point tailPoint { get => _tailPoint; set => _tailPoint = value; }
        public int Generation { get => _generation; set => _generation = value; }
        public string Level { get => _level; set => _level = value; }
        public string Flag { get => _flag; set => _flag = value; }

        /// <summary>
        /// 楼层编号
        /// </summary>
        public int floorNum
        {
            get
            {
                return _floorNum;
            }
            set
            {
                _floorNum = value;
            }
        }

        /// <summary>
        /// 房间编号
        /// </summary>
        public int roomNum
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

        public string SystemNum
        {
            // Null until set, unlike PipeSystem.sysNum, which starts as an empty string.
            get
            {
                return _systemNum;
            }
            set
            {
                _systemNum = value;
            }
        }



        /// <summary>
        /// 是否需要绘制连线
        /// </summary>
        public bool isDrawConLine
        {
            // Defaults to true, so each new instance asks for its line until a caller sets this to
            // false.
            get
            {
                return _isDrawConLine;
            }
            set
            {
                _isDrawConLine = value;
            }
        }

        /// <summary>
        /// 连接点的数据，用于存放用户已经确定在连接房间中的位置
        /// </summary>
        public String Position
        {
            // Stored independently of ConnectPoint.Position; changing either one leaves the other
            // as it was.
            get { return _Position; }
            set { _Position = value; }
        }


        /// <summary>
        /// 连接单元名称
        /// </summary>
        public string conUnitName
        {
            get
            {
                return _conUnitName;
            }
            set
            {
                _conUnitName = value;
            }
        }

        public Guid conUnitGUID { get => _conUnitGUID; set => _conUnitGUID = value; }
        public Guid UnitId { get => _unitId; set => _unitId = value; }




        /// <summary>
        ///点方向
        /// </summary>
        public string conUnitTowards
        {
            get
            {
                return _conUnitTowards;
            }
            set
            {
                _conUnitTowards = value;
            }
        }
    }
}
