/*
 * Adds two string properties, a language id and a series model, to the shared series fields of
 * SerialBase. Both are stored as given.
 */
namespace IxdaRa
{
    /// <summary>
    /// 室内机系列
    /// </summary>
    public class IndoorSerial : SerialBase
    {
        private string _lang_id;
        public string lang_id
        {
            get { return _lang_id; }
            set { _lang_id = value; }
        }

        private string _series_Model;
        public string Series_Model
        {
            get { return _series_Model; }
            set { _series_Model = value; }
        }
    }
}
