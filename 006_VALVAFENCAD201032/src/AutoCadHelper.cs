using System;

namespace VALVAFEN.CAD2010_32
{
    /// <summary>
    /// The AutoCAD 2010 (32-bit) helper: the 2015 helper's drawing code with the 2010 ProgIDs and
    /// this folder's connector.
    /// </summary>
    public class AutoCadHelper : VALVAFEN.CAD2015.AutoCadHelper
    {
        public AutoCadHelper() : base("AutoCAD.Application.18", "ObjectDBX.AxDbDocument.18")
        {
        }

        protected override IDisposable Connect(string progId)
        {
            return new AutoCADConnector(progId);
        }
    }
}
