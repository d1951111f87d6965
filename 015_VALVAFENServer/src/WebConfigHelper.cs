/*
 * Keeps service addresses in static properties shared across the program. At start-up it sets only
 * the logon address, read from ConfigHelperManager.GetLogonUri, and WebAPIHelper.Logon uses it.
 */
using ReserveInfo;

namespace VALVAFENServer
{
    public static class WebConfigHelper
    {
        private static string logonUri;
        private static string checkServerIsOpenDataUpdateUri;
        private static string isNewVersionOfDBTableUri;
        private static string getIDUParaUri;
        private static string getIDUPara_imUri;
        private static string getODUParaUri;
        private static string getODUPara_imUri;

        /// <summary>
        /// Runs once, before any member is first used, so LogonUri is set before WebAPIHelper reads
        /// it. A later assignment replaces the configured value.
        /// </summary>
        static WebConfigHelper() 
        {
            LogonUri = ConfigHelperManager.GetLogonUri();
        }
        public static string LogonUri { get { return logonUri; } set { logonUri = value; } }
        /// <summary>
        /// No shown code sets these, so they stay null until assigned.
        /// </summary>
        public static string CheckServerIsOpenDataUpdateUri { get { return checkServerIsOpenDataUpdateUri; } set { checkServerIsOpenDataUpdateUri = value; } }
        public static string IsNewVersionOfDBTableUri { get { return isNewVersionOfDBTableUri; } set { isNewVersionOfDBTableUri = value; } }
        public static string GetIDUParaUri { get { return getIDUParaUri; } set { getIDUParaUri = value; } }
        public static string GetIDUPara_imUri { get { return getIDUPara_imUri; } set { getIDUPara_imUri = value; } }
        public static string GetODUParaUri { get { return getODUParaUri; } set { getODUParaUri = value; } }
        public static string GetODUPara_imUri { get { return getODUPara_imUri; } set { getODUPara_imUri = value; } }
    }
}
