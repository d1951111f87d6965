/*
 * Names the IsHeatPump values 1, 3 and 4; value 2 has no member here.
 */
namespace VALVAFEN.Common
{
    /// <summary>
    /// 系统（楼层）的机组类型，即Floor.IsHeatPump的取值：1冷暖（热泵），3热回收，4水机（生活热水、地暖）
    /// </summary>
    public enum ACUnitHpStyle
    {
        HeatPump = 1,
        HeatRecovery = 3,
        DHW = 4
    }
}
