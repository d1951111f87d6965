/*
 * Carries one room's identity, area, indoor unit series and its cooling, heating and floor-heating
 * loads, all in settable fields. The copy constructor duplicates a room so that the copy's numbers
 * can change without touching the source.
 */
namespace IxdaRa
{
    /// <summary>
    /// 房间负荷：负荷单位为 W，面积单位为 m²
    /// </summary>
    public class BurthenRoom
    {
        public BurthenRoom()
        {
        }

        /// <summary>
        /// 复制 room 的各项（内机系列为同一对象）
        /// </summary>
        public BurthenRoom(BurthenRoom room)
        {
            // A field-by-field copy: value fields and strings are independent of the source
            // afterwards. Any field added to the class must also be added here, or copies will
            // lose it.
            _name = room._name;
            _use = room._use;
            _roomNum = room._roomNum;
            _floorNum = room._floorNum;
            _acSystemNum = room._acSystemNum;
            _area = room._area;
            _isInvalid = room._isInvalid;
            _indoorSerial = room._indoorSerial;
            _coolBurthen = room._coolBurthen;
            _heatBurthen = room._heatBurthen;
            _floorHeatBurthen = room._floorHeatBurthen;
            // The public unit count is copied too, so a room with 2 units gives a copy with 2, not
            // the default of 1.
            rawIndoorNum = room.rawIndoorNum;
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        // 房间用途，如“客厅”“卧室”
        private string _use;
        public string Use
        {
            get { return _use; }
            set { _use = value; }
        }

        private int _roomNum;
        public int RoomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }

        private int _floorNum;
        public int FloorNum
        {
            get { return _floorNum; }
            set { _floorNum = value; }
        }

        /// <summary>
        /// The system number is kept as a string, the same type as BurthenSystem.AcSystemNum.
        /// </summary>
        private string _acSystemNum;
        public string AcSystemNum
        {
            get { return _acSystemNum; }
            set { _acSystemNum = value; }
        }

        private float _area;
        public float Area
        {
            get { return _area; }
            set { _area = value; }
        }

        // 不能计算负荷的房间（如阳台、未知用途）
        private bool _isInvalid;
        public bool IsInvalid
        {
            get { return _isInvalid; }
            set { _isInvalid = value; }
        }

        private IndoorSerial _indoorSerial;
        public IndoorSerial IndoorSerial
        {
            get { return _indoorSerial; }
            set { _indoorSerial = value; }
        }

        /// <summary>
        /// The cooling, heating and floor-heating loads are separate values; each starts at 0, and
        /// none is computed from Area here.
        /// </summary>
        private float _coolBurthen;
        public float CoolBurthen
        {
            get { return _coolBurthen; }
            set { _coolBurthen = value; }
        }

        private float _heatBurthen;
        public float HeatBurthen
        {
            get { return _heatBurthen; }
            set { _heatBurthen = value; }
        }

        private float _floorHeatBurthen;
        public float FloorHeatBurthen
        {
            get { return _floorHeatBurthen; }
            set { _floorHeatBurthen = value; }
        }

        // 房间里布置的内机台数，默认一台
        public int rawIndoorNum = 1;
    }
}
