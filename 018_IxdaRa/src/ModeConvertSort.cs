/*
 * Adds an English sort name, a display order and a split count to what ModeConverterSort provides.
 * All three are plain properties stored as given.
 */
namespace IxdaRa
{
    /// <summary>
    /// 模式转换器的型号备选：ModeConverterSort 的各项，加上英文型号、显示顺序与可接的分路数
    /// </summary>
    public class ModeConvertSort : ModeConverterSort
    {
        private string _sortEN;
        public string SortEN
        {
            get { return _sortEN; }
            set { _sortEN = value; }
        }

        private int _displayOrder;
        public int DisplayOrder
        {
            get { return _displayOrder; }
            set { _displayOrder = value; }
        }

        private int _splitCount;
        public int SplitCount
        {
            get { return _splitCount; }
            set { _splitCount = value; }
        }
    }
}
