
namespace VALVAFEN.ModelView
{
    /// <summary>
    /// 换气扇模块视图类
    /// </summary>
    public class View_Translator
    {
    }
}
