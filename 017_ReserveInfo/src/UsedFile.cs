/*
 * Holds the name and full path of one recently opened file, as ConfigHelper reads and writes them
 * through the name and path attributes of unit elements.
 */
namespace ReserveInfo
{
    /// <summary>
    /// 文件访问字段。
    /// </summary>
    public class UsedFile
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
         private string _path;

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        public UsedFile()
        { }
        public UsedFile(string _na, string _pa)
        {
            this._name = _na;
            this._path = _pa;
        }
    }
}
