/*
 * Base for the model-choice classes named in the summary. It holds an id, a sort name with Chinese
 * and English variants, generation, level, image name and display order, all plain properties with
 * no checks. It shares most fields with SerialBase but not the type, so code written against one
 * cannot take the other.
 */
namespace IxdaRa
{
    /// <summary>
    /// 型号备选的共有项（BranchSort、GeneratorSort共有）
    /// </summary>
    public class SortBase
    {
        private int _iD;
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private string _sort;
        public string Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }

        private string _sortCN;
        public string SortCN
        {
            get { return _sortCN; }
            set { _sortCN = value; }
        }

        private string _sortEN;
        public string SortEN
        {
            get { return _sortEN; }
            set { _sortEN = value; }
        }

        private int _generation;
        public int Generation
        {
            get { return _generation; }
            set { _generation = value; }
        }

        private string _level;
        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }

        private string _imgName;
        public string ImgName
        {
            get { return _imgName; }
            set { _imgName = value; }
        }

        private int _displayOrder;
        public int DisplayOrder
        {
            get { return _displayOrder; }
            set { _displayOrder = value; }
        }
    }
}
