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
    /// The kind of unit whose parameter table View_Common.GetACAttibute builds: 0 indoor unit,
    /// 1 outdoor unit, 2 AHU kit.
    /// </summary>
    public enum UnitTypeAndAHU
    {
        IDU = 0,
        ODU = 1,
        AHU = 2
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
}
