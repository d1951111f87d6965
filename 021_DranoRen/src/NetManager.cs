/*
 * Holds process-wide static network settings that any code can read or overwrite. M_ServerUri is
 * read once from the ServerUri app setting, falls back to an empty string, and ServiceFactory
 * parses it into host and port.
 */
using DranoRen.ServiceFacade;
using System.ServiceModel.Web;
using System.Configuration;

namespace DranoRen
{
    public class NetManager
    {
        public NetManager()
        {
        }

        /// <summary>
        /// The service address, "http://host:port/", from the ServerUri application setting.
        /// </summary>
        public static string M_ServerUri = ConfigurationManager.AppSettings["ServerUri"] ?? "";
        public static bool IsTest = true;
        public static bool NetworkStates = false;
        public static string M_FileNameOrg = "";
        public static string M_strServerLastVersion = "";

        public static int NetworkStyle = 0;
    }
}
