namespace VALVAFEN.Room
{
    /// <summary>
    /// 方向（单元朝向、出风方向；H 水平）
    /// </summary>
    public enum DirectionEnum
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 3,
        Right = 4,
        H = 5
    }

    /// <summary>
    /// 图面显示内容：房间或空调
    /// </summary>
    public enum ShowTypeEnum
    {
        Room = 0,
        AC = 1
    }

    /// <summary>
    /// 墙类型
    /// </summary>
    public enum WallTypeEnum
    {
        None = 0
    }
}
