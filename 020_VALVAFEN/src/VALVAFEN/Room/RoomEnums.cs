/*
 * Enumerations for room data: the room's shape, whether it holds an indoor unit or floor heating,
 * how a room list is taken, its cooling and heating mode, and a water tank coil position; every
 * one of them has a member worth zero.
 */
namespace VALVAFEN.Room
{
    /// <summary>
    /// 房间形状
    /// </summary>
    public enum RoomTypeEnum
    {
        /// <summary>
        /// None is the zero value, so a room whose shape was never set reads as None.
        /// </summary>
        None = 0,
        Rectangle = 1,
        LForm = 2,
        TForm = 3,
        Triangle = 4,
        Rhombus = 5,
        InstallWind = 6
    }

    /// <summary>
    /// 房间的用途：放室内机或地暖
    /// </summary>
    public enum RoomUnitTypeEnum
    {
        IDAC = 0,
        FloorHeat = 1
    }

    /// <summary>
    /// 房间列表的取法
    /// </summary>
    public enum RoomListTypeEnum
    {
        RoomName = 0
    }

    /// <summary>
    /// 房间的冷热类型（Floor.HeatingCool）
    /// </summary>
    public enum RoomCoolHeatTypeEnum
    {
        OnlyCool = 0,
        OnlyHeat = 1,
        CoolAndHeat = 2
    }

    /// <summary>
    /// 储水箱盘管位置
    /// </summary>
    public enum WaterBoxType
    {
        WaterBoxInside
    }
}
