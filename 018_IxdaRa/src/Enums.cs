/*
 * Declares the enums shared by the selection and load code. Aliases give several names to one
 * value, so comparisons treat them as equal. Two of the enums are bit flags meant to be combined.
 */
using System;

namespace IxdaRa
{
    /// <summary>
    /// 选型错误的级别
    /// </summary>
    public enum ErrorLevel
    {
        /// <summary>
        /// Hint is 0. Each alias, such as 警告, equals the member it names, so Enum.ToString may
        /// print either name for that value.
        /// </summary>
        Hint,
        Warning,
        警告 = Warning,
        Error,
        错误 = Error,
        Fatal,
        Faltal = Fatal,
        BaseInfoError,
        SystemError,
        ExceedsRange,
        OutdoorError,
        OutdoorWarning,
        OutdoorNotFind,
        OutdoorSeriesHaveNoModel,
        ValvafenSeriesHaveNoModel,
        液管错误,
        气管警告,
        分歧管错误
    }

    /// <summary>
    /// 冷热需求，按位组合：制冷、制热、辅助（backup）制热，负荷计算所需的干/湿球温度，北向窗户的冷/热修正
    /// </summary>
    [Flags]
    public enum ETemperatureNeed
    {
        None = 0,
        COOL = 1,
        制冷 = COOL,
        供冷 = COOL,
        CoolOnly = COOL,
        HEAT = 2,
        供热 = HEAT,
        HeatOnly = HEAT,
        /// <summary>
        /// HEAT_ONLY is 4, a different bit from HeatOnly (2), so 制冷和制冷backup制热 is 1 | 4 = 5.
        /// </summary>
        HEAT_ONLY = 4,
        两者都需 = COOL | HEAT,
        CoolAndHeat = 两者都需,
        制冷和制热 = 两者都需,
        制冷和制冷backup制热 = COOL | HEAT_ONLY,
        /// <summary>
        /// Bits from 8 upward sit beside the need bits, so test for them with HasFlag or a mask
        /// rather than ==.
        /// </summary>
        NeedDryTemperature = 8,
        NeedWetTemperature = 16,
        NorthCool = 32,
        NorthHeat = 64
    }

    /// <summary>
    /// 电源类型
    /// </summary>
    public enum EPowerType
    {
        单相220V,
        三相380V
    }

    /// <summary>
    /// 辅电/热泵筛选
    /// </summary>
    public enum EPowerAssistType
    {
        全部,
        带辅电,
        不带辅电,
        热泵,
        不能热泵
    }

    /// <summary>
    /// 变频/定频筛选
    /// </summary>
    public enum EPowerCurtType
    {
        全部,
        变频,
        定频,
        直流变频,
        交流变频
    }

    /// <summary>
    /// 窗户朝向，按位组合；0 为无方向（无窗户）
    /// </summary>
    [Flags]
    public enum EDirection
    {
        East = 1,
        South = 2,
        West = 4,
        Norht = 8
    }

    /// <summary>
    /// 楼层所含设备的类别
    /// </summary>
    public enum EUnitContainType
    {
        None,
        IDU,
        Wind,
        Duct,
        WindAndDuct,
        HasNewWind,
        HasAHUKIT,
        ALLNEWWIND,
        OnlyFreshAir,
        IDUANDOA,
        MixTypeMiniAndSlim
    }
}
