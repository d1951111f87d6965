using System;

namespace VALVAFEN.CAD2013_32
{
    /// <summary>
    /// The AutoCAD 2013 (32-bit) helper: the 2015 helper's drawing code with the 2013 ProgIDs and
    /// the connector of this folder, AutoCAD 2013's (this version has no folder of its own).
    /// </summary>
    public class AutoCadHelper : VALVAFEN.CAD2015.AutoCadHelper
    {
        public AutoCadHelper() : base("AutoCAD.Application.19", "ObjectDBX.AxDbDocument.19")
        {
        }

        protected override IDisposable Connect(string progId)
        {
            return new VALVAFEN.CAD2013.AutoCADConnector(progId);
        }
    }
}
