/*
 * Holds the state of one connection point: its id, display flags, room and placement data, pipe
 * diameters and the CorrespondUnit at its other end. Every member is a plain get/set pair with no
 * checks or change notification, so callers keep the values consistent with each other and with
 * tailUnit.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace VALVAFEN.ACSystem
{
    public class ConnectPoint
    {
        /// <summary>
        /// A new Guid is given in the constructor, but this setter lets callers replace it with any
        /// value, including Guid.Empty.
        /// </summary>
        private Guid _connectPointID;

        public Guid ConnectPointID
        {
            get { return _connectPointID; }
            set { _connectPointID = value; }
        }
        /// <summary>
        /// The selection, match and highlight flags all start false.
        /// </summary>
        private bool _isSelected = false;

        private bool _isMatch = false;

        private bool _isHighlight = false;
        

         /// <summary>
        ///连接点的数据，用于存放用户已经确定在连接房间中的位置
        /// </summary>
        private string _Position = null;

         /// <summary>
        /// 连接点所在房间的房间号
        /// </summary>
        private int _roomNum = -1;


        /// <summary>
        /// 连接单元名称
        /// </summary>
        private string _conUnitName = null;

                
        /// <summary>
        ///点方向
        /// </summary>
        private string _conUnitTowards = null;

        private string _numCorresp=null;

        /// <summary>
        /// 连接点的头
        /// </summary>
        private Point _headPoint;

        /// <summary>
        /// 与该点相连的单元
        /// </summary>
        private CorrespondUnit _tailUnit;


        
        /// <summary>
        /// Each new point gets a fresh id and an empty CorrespondUnit, so tailUnit is not null
        /// unless a caller later assigns null.
        /// </summary>
        public ConnectPoint()
        {            
            _connectPointID = Guid.NewGuid();
            _tailUnit = new CorrespondUnit();
            
        }
       
        

        public bool isSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        public bool isMatch
        {
            get { return _isMatch; }
            set { _isMatch = value; }
        }

        public bool isHighlight
        {
            get { return _isHighlight; }
            set { _isHighlight = value; }
        }

        /// <summary>
        /// 连接点的数据，用于存放用户已经确定在连接房间中的位置
        /// </summary>
        public String Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        /// <summary>
        /// 连接点所在房间的房间号
        /// </summary>
        public int roomNum
        {
            // Starts at -1 until set. This room number and the one on tailUnit are separate
            // fields, and setting one does not update the other.
            get { return _roomNum; }
            set { _roomNum = value; }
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
        /// <summary>
        /// 连接点的头
        /// </summary>
        public Point headPoint
        {
            // Point is a value type, so changing X or Y on the returned value leaves the stored
            // point unchanged; assign a whole Point instead.
            get { return _headPoint; }
            set { _headPoint = value; }
        }

        /// <summary>
        /// 与该点相连的单元
        /// </summary>
        public CorrespondUnit tailUnit
        {
            get { return _tailUnit; }
            set { _tailUnit = value; }
        }

        public string numCorresp
        {
            // Null until set; nothing in this class reads or parses it.
            get { return _numCorresp; }
            set { _numCorresp = value; }
        }

        /// <summary>
        /// 连接点的液管径
        /// </summary>
        private float _liquidTubeDiameter = 0.0f;
        /// <summary>
        /// 连接点的气管径
        /// </summary>
        private float _gasTubeDiameter = 0.0f;

        /// <summary>
        /// Both diameters start at 0.0 and are stored exactly as given, with no range check.
        /// </summary>
        public float LiquidTubeDiameter
        {
            get { return _liquidTubeDiameter; }
            set { _liquidTubeDiameter = value; }
        }

        public float GasTubeDiameter
        {
            get { return _gasTubeDiameter; }
            set { _gasTubeDiameter = value; }
        }

        /// <summary>
        /// 是否存在一点对多点的情况
        /// </summary>
        private bool _unionPoint = false;

        /// <summary>
        /// Starts false and changes only through this setter.
        /// </summary>
        public bool UnionPoint
        {
            get { return _unionPoint; }
            set { _unionPoint = value; }
        }
    }
}
