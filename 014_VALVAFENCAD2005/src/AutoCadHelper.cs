using System;

namespace VALVAFEN.CAD2005
{
    /// <summary>
    /// The AutoCAD 2005 helper: the 2015 helper's drawing code with the 2005 ProgIDs and
    /// this folder's connector.
    /// </summary>
    public class AutoCadHelper : VALVAFEN.CAD2015.AutoCadHelper
    {
        public AutoCadHelper() : base("AutoCAD.Application.16.1", "ObjectDBX.AxDbDocument.16")
        {
        }

        protected override IDisposable Connect(string progId)
        {
            return new AutoCADConnector(progId);
        }
    }
}
