using System;

namespace VALVAFEN.CAD2008_32
{
    /// <summary>
    /// The AutoCAD 2008 (32-bit) helper: the 2015 helper's drawing code with the 2008 ProgIDs and
    /// this folder's connector.
    /// </summary>
    public class AutoCadHelper : VALVAFEN.CAD2015.AutoCadHelper
    {
        public AutoCadHelper() : base("AutoCAD.Application.17.1", "ObjectDBX.AxDbDocument.17")
        {
        }

        protected override IDisposable Connect(string progId)
        {
            return new AutoCADConnector(progId);
        }
    }
}
