/*
 * Declares the load options without explicit values, so Cool is zero.
 */
namespace VALVAFEN.ModelView
{
    /// <summary>
    /// 按哪种负荷计算室内机台数
    /// </summary>
    public enum LoadType
    {
        Cool,
        Heat,
        CoolHeat,
        Wind
    }
}
