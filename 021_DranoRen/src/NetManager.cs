using DranoRen.ServiceFacade;
using System.ServiceModel.Web;

namespace DranoRen
{
    /// <summary>
    /// Process-wide network settings held in static fields, so every caller shares them and any
    /// caller may overwrite them.
    /// </summary>
    public class NetManager
    {
        public NetManager()
        {
        }

        public static string M_ServerUri = "";
        public static bool IsTest = true;
        public static bool NetworkStates = false;
        public static string M_FileNameOrg = "";
        public static string M_strServerLastVersion = "";

        public static int NetworkStyle = 0;
    }
}
