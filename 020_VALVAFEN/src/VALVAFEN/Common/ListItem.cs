/*
 * Has no ToString override, so a list control should bind its display to Text.
 */
namespace VALVAFEN.Common
{
    /// <summary>
    /// 下拉框的一项：显示文字与对应的值
    /// </summary>
    public class ListItem
    {
        public string Text { get; set; }

        public string Value { get; set; }
    }
}
