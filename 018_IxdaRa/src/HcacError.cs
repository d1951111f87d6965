/*
 * Holds one error report: a severity level, a message text and an optional room number, set only
 * through the constructor and read back through getter-only properties.
 */
namespace IxdaRa
{
    public class HcacError
    {
        /// <summary>
        /// Leaves Content and RoomNum null and Level at its enum default.
        /// </summary>
        public HcacError()
        {
        }

        public HcacError(ErrorLevel level, string content, int? roomNum=null)
        {
            _level = level;
            _content = content;
            _roomNum = roomNum;
        }

        ErrorLevel _level;

        public ErrorLevel Level
        {
            get { return _level; }
        }

        string _content;

        public string Content
        {
            get { return _content; }
        }

        int? _roomNum;

        public int? RoomNum
        {
            get { return _roomNum; }
        }
    }
}
