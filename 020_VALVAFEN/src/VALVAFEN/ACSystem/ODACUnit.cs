/*
 * Represents an outdoor unit, the starting point of a system. The constructor assigns a new UnitId
 * and the UnitName "odac". Every other member is a settable model, capacity, placement or piping
 * value, and fanDirection starts at Bottom through its backing field.
 */
using System;
using VALVAFEN.Room;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 室外机：一个系统的起点，SystemNum 为系统编号
    /// </summary>
    public class ODACUnit : BaseUnit
    {
        private DirectionEnum _fanDirection = DirectionEnum.Bottom;

        public ODACUnit()
        {
            UnitId = Guid.NewGuid();
            UnitName = "odac";
        }

        /// <summary>
        /// 室外机型号名称
        /// </summary>
        public string Name { get; set; }
        public string Serial { get; set; }
        public string SubSerial { get; set; }
        public string SubSerialEN { get; set; }
        public string ImgName { get; set; }
        /// <summary>
        /// 型号图片文件名
        /// </summary>
        public string ImgFileName { get; set; }
        public double CoolCap { get; set; }
        public double HeatCap { get; set; }
        /// <summary>
        /// FloorId and RoomId are plain Guids; this class does not check that they refer to an
        /// existing floor or room.
        /// </summary>
        public Guid FloorId { get; set; }
        public Guid RoomId { get; set; }
        /// <summary>
        /// 放在室内
        /// </summary>
        public bool IsOnTheInside { get; set; }
        /// <summary>
        /// 与室内机的高差（m）
        /// </summary>
        public float HighToIDAC { get; set; }
        /// <summary>
        /// 到最远室内机的配管长度（m）
        /// </summary>
        public float LengthToFarIDAC { get; set; }
        /// <summary>
        /// These two flags sit beside HighToIDAC and LengthToFarIDAC, but nothing in this class
        /// sets or reads them, so any link between a flag and its value is up to the callers.
        /// </summary>
        public bool isSetHeight { get; set; }
        public bool isSetlength { get; set; }
        public int WidthX { get; set; }
        public int LengthY { get; set; }
        public DirectionEnum fanDirection { get { return _fanDirection; } set { _fanDirection = value; } }
    }
}
