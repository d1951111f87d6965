/*
 * Collects the enums for unit kinds, branch pipe types, cooling and heating mode, function type,
 * fresh-air type, saved drop-down lists and floor water-heater type. Most members carry a Chinese
 * Description for display. Several enums declare aliases that share a value with an earlier
 * member. Equality tests therefore treat, for example, UnitType.ODAC and UnitType.odus as the same
 * value, and a switch cannot list both as separate cases.
 */
using System.ComponentModel;

namespace VALVAFEN.Common
{
    /// <summary>
    /// 单元类型（错误信息、复制、显示系列的类别）；大写名称是同一类别的别名
    /// </summary>
    public enum UnitType
    {
        [Description("室外机")]
        odus = 0,
        [Description("普通分歧管")]
        branchUnit = 1,
        [Description("T型分歧管")]
        branchUnit_T = 2,
        [Description("分集水器")]
        branchUnit_G = 3,
        [Description("模式转换器")]
        modeConvert = 4,
        [Description("热水机")]
        generator = 5,
        [Description("室内机")]
        idus = 6,
        [Description("水箱")]
        watertank = 7,
        [Description("转换器")]
        translator = 8,
        /// <summary>
        /// The values 9, 10 and 12 are skipped, so casting those integers to UnitType gives values
        /// with no name.
        /// </summary>
        [Description("地暖")]
        floorHeating = 11,
        [Description("房间")]
        room = 13,
        [Description("AHU")]
        ahu = 14,
        [Description("水管连接")]
        WATERPIPE = 15,
        [Description("多选复制")]
        MULCOPY = 16,

        /// <summary>
        /// Aliases carry no Description. Utiltity.EnumToDataTable keeps only the first field it
        /// sees for each value, so one value never shows up twice. modelCovert and
        /// MODECONVERTBRANCH both equal modeConvert.
        /// </summary>
        ODAC = odus,
        BRANCH = branchUnit,
        BRANCHT = branchUnit_T,
        BRANCHG = branchUnit_G,
        modelCovert = modeConvert,
        MODECONVERTBRANCH = modeConvert,
        GENERATOR = generator,
        waterTank = watertank,
        WATERTANK = watertank,
        TRANSLATOR = translator,
        RADIANT = floorHeating,
        ROOM = room
    }

    /// <summary>
    /// 分歧管类型（分歧管型号表的Type）
    /// </summary>
    public enum BranchType
    {
        [Description("室内机分歧管")]
        Model_Idus_Branch = 1,
        [Description("T型分歧管")]
        Model_T_Branch = 2,
        [Description("热回收分歧管")]
        Heat_Recovery_Branch = 3,
        [Description("热回收组合分歧管")]
        Heat_Recovery_complex_Branch = 4,
        [Description("非常规分歧管")]
        Abnormal_Branch = 5,
        [Description("非常规组合分歧管")]
        Abnormal_complex_Branch = 6,
        [Description("热水第一分歧管")]
        HW_FirstBranch = 7,
        [Description("热水室内机分歧管")]
        HW_Idus_Branch = 8,
        [Description("热水机分歧管")]
        HW_Generator_Branch = 9
    }

    /// <summary>
    /// 制冷制热（楼层的HeatingCool：0 制冷，1 制热，2 制冷制热）
    /// </summary>
    public enum HeatingCool
    {
        [Description("制冷")]
        Cool = 0,
        [Description("制热")]
        Warm = 1,
        [Description("制冷制热")]
        CoolWarm = 2,
        /// <summary>
        /// Heat and HEATING both equal Warm (1), and COOLING equals Cool (0), so these values are
        /// interchangeable wherever they are stored.
        /// </summary>
        Heat = Warm,
        COOLING = Cool,
        HEATING = Warm
    }

    /// <summary>
    /// 功能类型（楼层的IsHeatPump）
    /// </summary>
    public enum FunType
    {
        /// <summary>
        /// This numbering does not line up with ACUnitHpStyle, where heat pump is 1 and not 2, so
        /// do not convert between the two enums by casting.
        /// </summary>
        [Description("单冷")]
        CoolOnly = 1,
        [Description("热泵")]
        HeatPump = 2,
        [Description("热回收")]
        HeatRecovery = 3,
        [Description("热泵热水")]
        HeatPumpWater = 4
    }

    /// <summary>
    /// 新风类型（室内机的IsNewWind：0 普通室内机）
    /// </summary>
    public enum NewWindType
    {
        /// <summary>
        /// The value 0, an ordinary indoor unit, has no member, so a stored 0 casts to an unnamed
        /// value.
        /// </summary>
        NEW_WIND = 1,
        AHU = 2
    }

    /// <summary>
    /// 本地保存的下拉列表类型
    /// </summary>
    public enum EComboBoxType
    {
        CustomerInfo = 0,
        DesignerInfo = 1
    }

    /// <summary>
    /// 楼层的热水类型（WaterHeaterType：0 仅空调）
    /// </summary>
    public enum IWaterHeaterType
    {
        /// <summary>
        /// All (3) equals Tank | FloorHeating bit for bit, but the enum has no [Flags] attribute,
        /// so compare whole values.
        /// </summary>
        Tank = 1,
        FloorHeating = 2,
        All = 3
    }
}
