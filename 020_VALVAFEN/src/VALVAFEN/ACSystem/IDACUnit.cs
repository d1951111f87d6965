using System;
using VALVAFEN.Room;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 室内机：放在房间内，RoomUnitId 指向所在房间
    /// </summary>
    public class IDACUnit : BaseUnit
    {
        /// <summary>
        /// 错误信息中的设备类别
        /// </summary>
        public static class UnitClass
        {
            public const int ODUS = (int)VALVAFEN.Common.UnitType.odus;
        }

        private DirectionEnum _fanDirection = DirectionEnum.Bottom;

        public IDACUnit()
        {
            UnitId = Guid.NewGuid();
            UnitName = "idac";
        }

        /// <summary>
        /// 室内机型号名称
        /// </summary>
        public string Name { get; set; }
        public string Serial { get; set; }
        public string SubSerial { get; set; }
        public string SubSerialEN { get; set; }
        public string ImgName { get; set; }
        /// <summary>
        /// 额定制冷量
        /// </summary>
        public double CoolCap { get; set; }
        /// <summary>
        /// 额定制热量
        /// </summary>
        public double HeatCap { get; set; }
        /// <summary>
        /// 0=普通室内机，1=新风机，2=AHU套件
        /// </summary>
        public int IsWindIDUS { get; set; }
        /// <summary>
        /// 机外静压
        /// </summary>
        public double StaticPressure { get; set; }
        /// <summary>
        /// 静压被手动修改过
        /// </summary>
        public bool ChangedStaticPressure { get; set; }
        /// <summary>
        /// 所在房间的 UnitId
        /// </summary>
        public Guid RoomUnitId { get; set; }
        /// <summary>
        /// 安装位置（mm）
        /// </summary>
        public int WidthX { get; set; }
        public int LengthY { get; set; }
        /// <summary>
        /// 出风方向
        /// </summary>
        public DirectionEnum fanDirection { get { return _fanDirection; } set { _fanDirection = value; } }
        /// <summary>
        /// 同一房间内各室内机连接点的错开量
        /// </summary>
        public int PointOffSet { get; set; }
        /// <summary>
        /// 位置名称：图上标注的 UnitFlag（系统号/DIY名称）
        /// </summary>
        public string unitPosiName { get { return UnitFlag; } }
    }
}
