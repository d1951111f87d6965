/*
 * Lists the three horizontal alignments for table cell text, nested inside ExportWord.
 */
namespace GarsaLin.Project
{
    public partial class ExportWord
    {
        /// <summary>
        /// 表格单元格文字的水平对齐
        /// </summary>
        public enum AlignType
        {
            Left,
            Center,
            Right
        }
    }
}
