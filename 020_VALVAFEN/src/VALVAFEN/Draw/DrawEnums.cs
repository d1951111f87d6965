namespace VALVAFEN.Draw
{
    /// <summary>
    /// 房间图形
    /// </summary>
    public enum DrawFormTypeEnum
    {
        None = 0,
        Rectangle = 1,
        Triangle = 2
    }

    /// <summary>
    /// 三角形直角所在的角：TL 左上，TR 右上，BL 左下，BR 右下
    /// </summary>
    public enum TriangleFormEnum
    {
        None = 0,
        TL = 1,
        TR = 2,
        BL = 3,
        BR = 4
    }

    /// <summary>
    /// 墙的标注位置
    /// </summary>
    public enum DrawWallMarkEnum
    {
        Middle = 0,
        Inside = 1,
        Outside = 2
    }
}
