using System;

namespace VALVAFEN.CAD2016_32
{
    /// <summary>
    /// The AutoCAD 2016 (32-bit) helper: the 2015 helper's drawing code with the 2016 ProgIDs and
    /// this folder's connector.
    /// </summary>
    public class AutoCadHelper : VALVAFEN.CAD2015.AutoCadHelper
    {
        public AutoCadHelper() : base("AutoCAD.Application.20.1", "ObjectDBX.AxDbDocument.20")
        {
        }

        protected override IDisposable Connect(string progId)
        {
            return new AutoCADConnector(progId);
        }
    }
}
