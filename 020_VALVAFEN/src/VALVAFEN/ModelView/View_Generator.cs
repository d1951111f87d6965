/*
 * Declares a generator view class that holds no state, with a parameterless constructor that does
 * nothing.
 */
namespace VALVAFEN.ModelView
{
    /// <summary>
    /// 发电机
    /// </summary>
    public class View_Generator
    {
        public View_Generator()
        {

        }
    }
}
