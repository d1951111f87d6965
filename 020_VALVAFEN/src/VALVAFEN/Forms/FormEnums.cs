namespace VALVAFEN.Forms
{
    /// <summary>
    /// 项目计算方法 (ProjectInfo.CheckingMethod): 0 指定风冷机组进行性能预估，1 系统优选
    /// </summary>
    public enum CheckingMethodEnum
    {
        手动 = 0,
        自动 = 1
    }

    /// <summary>
    /// The outdoor series a floor is tied to (Floor.Isstarded): 1 Mini, 2 Slim, 0 neither.
    /// </summary>
    public enum ErrorMsg_EnableUnit
    {
        mini = 1,
        slim = 2
    }

    /// <summary>
    /// The outdoor series that MaxIDUConnCount.SeriesType counts by (FrmODAC).
    /// </summary>
    public enum Series
    {
        Mini = 1,
        Slim = 2
    }

    /// <summary>
    /// A file's format by its first five bytes, each written as its decimal number and joined
    /// (FrmInterfaceSet.CheckTextFile): an icon file starts 0 0 1 0 and its image count.
    /// </summary>
    public enum FileExtension
    {
        VALIDFILE = 0,
        ICO = 101
    }

    /// <summary>
    /// The kind of sign-in the user settings keep (UserConfig.xml, UserInfo/type): 3 keeps name
    /// and password, as FrmLogon reads it back.
    /// </summary>
    public enum ConfigInfoType
    {
        HaveLogOnAndKeepLogOn = 3
    }

    /// <summary>
    /// What the floor's cooling figure holds (Floor.CoolCalType): 0 the total with fresh air, 1
    /// the heat alone (the option "show heat quantity"); -1 when neither option is set.
    /// </summary>
    public enum CoolCalTypeEnum
    {
        包含新风换气 = 0,
        不包含新风换气 = 1,
        GuicdongPower = 1
    }

    /// <summary>
    /// The numbered limits of the system check (SysCheckItem.CheckType), which
    /// NPOIHelper.Maxvalue looks up by number for the floor's outdoor model.
    /// </summary>
    public enum CheckType
    {
        检查项1 = 1,
        检查项2 = 2,
        检查项3 = 3,
        检查项4 = 4,
        检查项5 = 5,
        检查项6 = 6,
        检查项7 = 7,
        检查项8 = 8,
        检查项9 = 9,
        检查项10 = 10,
        检查项11 = 11,
        检查项12 = 12,
        检查项13 = 13,
        检查项14 = 14,
        检查项15 = 15,
        检查项16 = 16,
        检查项17 = 17,
        检查项18 = 18,
        检查项19 = 19,
        检查项20 = 20,
        检查项21 = 21,
        检查项22 = 22,
        检查项23 = 23,
        检查项24 = 24,
        检查项25 = 25,
        检查项26 = 26,
        检查项27 = 27
    }
}

namespace VALVAFEN.Common
{
    /// <summary>
    /// 机组类型: the kind of unit whose parameters AttibuteSeting lists (FrmODACEdit) and
    /// View_Common.GetACAttibute shows.
    /// </summary>
    public enum MachineType
    {
        [System.ComponentModel.Description("室内机")]
        IDU = 0,
        [System.ComponentModel.Description("室外机")]
        ODU = 1,
        [System.ComponentModel.Description("AHU套件")]
        AHU = 2,
        [System.ComponentModel.Description("水箱")]
        WaterTank = 3,
        [System.ComponentModel.Description("发生器")]
        Generator = 4,
        [System.ComponentModel.Description("转接器")]
        Translator = 5
    }
}
