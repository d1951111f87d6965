/*
 * Defines Resolution, a container that gathers candidate model lists for each equipment category
 * together with an ID, a level string and a generation number. It also defines three plain record
 * classes for single catalogue entries. Each record pairs an integer ID and generation with string
 * model or series names, a level string and an image name; two of them also carry a display order.
 * No member validates or derives anything, and every setter stores its value unchanged.
 */
using IxdaRa.machine;
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// No list field has an initializer, so every list property returns null until assigned, and a
    /// caller reading a category it never filled must check for null before iterating.
    /// </summary>
    public class Resolution
    {
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Level is a string and Generation an int, the same types the sort records below use for
        /// their own Level and Generation.
        /// </summary>
        private string _Level;

        public string Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        List<IndoorSerial> _IndoorSorts;

        public List<IndoorSerial> IndoorSorts
        {
            get { return _IndoorSorts; }
            set { _IndoorSorts = value; }
        }
        List<OutdoorSerial> _OutdoorSorts;

        public List<OutdoorSerial> OutdoorSorts
        {
            get { return _OutdoorSorts; }
            set { _OutdoorSorts = value; }
        }
        /// <summary>
        /// The Y, T and G branch lists share one element type, so an entry's role comes only from
        /// which property holds it.
        /// </summary>
        List<BranchSort> _BranchYSorts;

        public List<BranchSort> BranchYSorts
        {
            get { return _BranchYSorts; }
            set { _BranchYSorts = value; }
        }
        List<BranchSort> _BranchTSorts;

        public List<BranchSort> BranchTSorts
        {
            get { return _BranchTSorts; }
            set { _BranchTSorts = value; }
        }
        List<BranchSort> _BranchGSorts;

        public List<BranchSort> BranchGSorts
        {
            get { return _BranchGSorts; }
            set { _BranchGSorts = value; }
        }

        List<GeneratorSort> _Generators;

        public List<GeneratorSort> Generators
        {
            get { return _Generators; }
            set { _Generators = value; }
        }
        List<TranslatorSort> _TranslatorSorts;

        public List<TranslatorSort> TranslatorSorts
        {
            get { return _TranslatorSorts; }
            set { _TranslatorSorts = value; }
        }

        List<WaterTankSort> _WaterTankSorts;

        public List<WaterTankSort> WaterTankSorts
        {
            get { return _WaterTankSorts; }
            set { _WaterTankSorts = value; }
        }

        List<RadiantFloorHeatingSort> _RadiantFloorHeatingSorts;

        public List<RadiantFloorHeatingSort> RadiantFloorHeatingSorts
        {
            get { return _RadiantFloorHeatingSorts; }
            set { _RadiantFloorHeatingSorts = value; }
        }

        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        private int _Generation;

        public int Generation
        {
            get { return _Generation; }
            set { _Generation = value; }
        }

        List<ModeConvertSort> _ModeConvertSorts;

        public List<ModeConvertSort> ModeConvertSorts
        {
            get { return _ModeConvertSorts; }
            set { _ModeConvertSorts = value; }
        }

        //水模式 - 换挡阀使用 - 水循环管路型号备选
        private List<BranchSort> _WaterPipeLinkSorts;

        /// <summary>
        /// Uses the same BranchSort type as the three branch lists, so these entries too are told
        /// apart only by the list they sit in.
        /// </summary>
        public List<BranchSort> WaterPipeLinkSorts
        {
            get { return _WaterPipeLinkSorts; }
            set { _WaterPipeLinkSorts = value; }
        }

    }
    //模式转换按钮信息
    public class ModeConverterSort
    {
        /// <summary>
        /// ID
        /// </summary>
        int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// 型号
        /// </summary>
        string _Sort;

        /// <summary>
        /// Holds the model name as one string, unlike TranslatorSort, which adds separate Chinese
        /// and English variants.
        /// </summary>
        public string Sort
        {
            get { return _Sort; }
            set { _Sort = value; }
        }
        /// <summary>
        /// 代际
        /// </summary>
        int _Generation;

        public int Generation
        {
            get { return _Generation; }
            set { _Generation = value; }
        }
        /// <summary>
        /// 等级
        /// </summary>
        string _Level;

        public string Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// 图片名称
        /// </summary>
        string _ImgName;

        /// <summary>
        /// Stores the image file name as given; nothing here checks that such an image exists.
        /// </summary>
        public string ImgName
        {
            get { return _ImgName; }
            set { _ImgName = value; }
        }

    }
    //分歧管的信息
    public class TranslatorSort
    {

        int _ID;
        //ID             
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        string _Sort;
        //型号 
        public string Sort
        {
            get { return _Sort; }
            set { _Sort = value; }
        }

        /// <summary>
        /// SortCN and SortEN sit beside Sort, so one entry can hold a base model string plus two
        /// language-specific labels; none is derived from the others.
        /// </summary>
        string _SortCN;
        //型号（中文） 
        public string SortCN
        {
            get { return _SortCN; }
            set { _SortCN = value; }
        }

        string _SortEN;
        //型号（英文） 
        public string SortEN
        {
            get { return _SortEN; }
            set { _SortEN = value; }
        }

        int _Generation;
        //代际 
        public int Generation
        {
            get { return _Generation; }
            set { _Generation = value; }
        }

        string _Level;
        //等级 
        public string Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        string _ImgName;
        //图片名 
        public string ImgName
        {
            get { return _ImgName; }
            set { _ImgName = value; }
        }

        /// <summary>
        /// An int that starts at 0; the list setters keep whatever order they are given, so sorting
        /// entries by this value is up to the caller.
        /// </summary>
        int _DisplayOrder;
        //显示顺序
        public int DisplayOrder
        {
            get { return _DisplayOrder; }
            set { _DisplayOrder = value; }
        }
    }
    //蓄热水箱的信息
    public class WaterTankSort
    {
        private int _ID;
        //ID
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Serial is a single string with no language variant, while SubSerial and SubSerialEN
        /// split the sub-series into Chinese and English text.
        /// </summary>
        private string _Serial;

        //系列 
        public string Serial
        {
            get { return _Serial; }
            set { _Serial = value; }
        }

        private string _SubSerial;
        //子系列（中文） 
        public string SubSerial
        {
            get { return _SubSerial; }
            set { _SubSerial = value; }
        }

        private string _SubSerialEN;
        //子系列（英文） 
        public string SubSerialEN
        {
            get { return _SubSerialEN; }
            set { _SubSerialEN = value; }
        }

        private int _Generation;
        //代际 
        public int Generation
        {
            get { return _Generation; }
            set { _Generation = value; }
        }

        /// <summary>
        /// A free-text note; unlike TranslatorSort, this record has no model name field, only
        /// series names.
        /// </summary>
        private string _Remark;
        //备注 
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        private string _ImgName;
        //图片名 
        public string ImgName
        {
            get { return _ImgName; }
            set { _ImgName = value; }
        }

        private string _Level;
        //等级 
        public string Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        /// <summary>
        /// Same role as TranslatorSort.DisplayOrder: it defaults to 0, so entries never given an
        /// order tie at the front of an ascending sort.
        /// </summary>
        private int _DisplayOrder;
        //显示顺序
        public int DisplayOrder
        {
            get { return _DisplayOrder; }
            set { _DisplayOrder = value; }
        }
    }
}
