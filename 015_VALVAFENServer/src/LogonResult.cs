/*
 * Plain data holder for the outcome of a logon, filled by JSON deserialization of the server
 * reply; each property just reads and writes its private backing field.
 */
namespace VALVAFENServer
{
    public class LogonResult
    {
        private string info;
        private string logMsg;
        private string _selectpersonId;
        private string _selectpersonName;
        private int _statusCode;
        private string _loginStatus;


        /// <summary>
        /// JSON keys bind to these property names, not to the field names, so msg fills the field
        /// info.
        /// </summary>
        public string msg { get { return info; } set { info = value; } }
        public string LoginMsg { get { return logMsg; } set { logMsg = value; } }
        public string selectpersonId { get { return _selectpersonId; } set { _selectpersonId = value; } }
        public string SelectpersonName { get { return _selectpersonName; } set { _selectpersonName = value; } }
        public int statusCode { get { return _statusCode; } set { _statusCode = value; } }
        public string loginStatus { get { return _loginStatus; } set { _loginStatus = value; } }
    }
}
