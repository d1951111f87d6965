using System;

namespace VALVAFEN.CAD2014
{
    /// <summary>
    /// The AutoCAD 2014 helper: the 2015 helper's drawing code with the 2014 ProgIDs and
    /// this folder's connector.
    /// </summary>
    public class AutoCadHelper : VALVAFEN.CAD2015.AutoCadHelper
    {
        public AutoCadHelper() : base("AutoCAD.Application.19.1", "ObjectDBX.AxDbDocument.19")
        {
        }

        protected override IDisposable Connect(string progId)
        {
            return new AutoCADConnector(progId);
        }
    }
}
