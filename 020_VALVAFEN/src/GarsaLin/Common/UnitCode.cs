/*
 * Explicit values keep each category's number fixed whatever the declaration order.
 */
namespace GarsaLin.Common
{
    /// <summary>
    /// 单位类别（UnitConversion按类别换算与取符号）。数值也是属性设置表TransType的取值（0 不换算）；
    /// 带_IM的名称是同一类别在英制数据中的叫法
    /// </summary>
    public enum UnitCode
    {
        TemperatureUnit = 1,
        LengthUnit = 2,
        DimensionUnit = 3,
        WeighUnit_lbs = 4,
        WeighUnit_oz = 5,
        CapacityUnit = 6,
        AreaUnit = 7,
        PressureUnit = 8,
        WindVol = 9,
        PowerUnitTokW = 10,
        PowerUnitToW = 11,
        LineArea = 12,
        VolumeUnit = 13,
        WSquareUnit = 14,
        /// <summary>
        /// 风管长度
        /// </summary>
        DuctLength_IM = 15,
        /// <summary>
        /// 制热量
        /// </summary>
        HeatUnit_IM = 16,

        /// <summary>
        /// The _IM names are aliases with the same values, so LengthUnit_IM equals LengthUnit,
        /// which is 2. A switch cannot use both as case labels, and ToString on 2 may return either
        /// name.
        /// </summary>
        LengthUnit_IM = LengthUnit,
        CapacityUnit_IM = CapacityUnit,
        DimensionUnit_IM = DimensionUnit,
        PressureUnit_IM = PressureUnit,
        TempUnit_IM = TemperatureUnit,
        WeightUnit_IM = WeighUnit_lbs,
        VolumeUnit_IM = VolumeUnit
    }
}
