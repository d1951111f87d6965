/*
 * Base for the series classes, with plain properties for an id, series and sub-series names with
 * an English variant, generation, level, image name, remark and display order. No property is
 * checked or derived, and the class adds no behaviour, so derived types such as IndoorSerial and
 * OutdoorSerial only add fields. Its shape is close to SortBase's, but the two types are
 * unrelated, so neither can stand in for the other.
 */
namespace IxdaRa
{
    /// <summary>
    /// 系列的共有项（IndoorSerial、OutdoorSerial、RadiantFloorHeatingSort共有）
    /// </summary>
    public class SerialBase
    {
        private int _iD;
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        private string _serial;
        public string Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        private string _subSerial;
        public string SubSerial
        {
            get { return _subSerial; }
            set { _subSerial = value; }
        }

        private string _subSerialEN;
        public string SubSerialEN
        {
            get { return _subSerialEN; }
            set { _subSerialEN = value; }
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

        private string _remark;
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        private int _displayOrder;
        public int DisplayOrder
        {
            get { return _displayOrder; }
            set { _displayOrder = value; }
        }
    }
}
