/*
 * Reads the CadPath and CurrentCAD values from xml\CADConfig.xml under the application's startup
 * folder, loading the file again on every call with no caching or error handling.
 */
using System.Xml.Linq;
using System.Windows.Forms;

namespace ReserveInfo
{
    public class CADConfig
    {
        public static string getPath()
        {
            string path = Application.StartupPath + "\\xml\\" + "CADConfig.xml";
            string cadpath = "";
            XDocument xe = XDocument.Load(path);
            XElement xroot = xe.Element("root");
            // A missing root or CadPath element makes Element return null, so reading Value
            // throws.
            cadpath = xroot.Element("CadPath").Value;
            return cadpath;
        }

        public static string getCurrentCAD()
        {
            string path = Application.StartupPath + "\\xml\\" + "CADConfig.xml";
            string cad = "";
            XDocument xe = XDocument.Load(path);
            XElement xroot = xe.Element("root");
            cad = xroot.Element("CurrentCAD").Value;
            return cad;
        }
    }
}
