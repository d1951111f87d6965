using System;

namespace VALVAFEN.CAD2012_32
{
    /// <summary>
    /// The AutoCAD 2012 (32-bit) helper: the 2015 helper's drawing code with the 2012 ProgIDs and
    /// the connector of this folder, AutoCAD 2010 (32-bit)'s (this version has no folder of its own).
    /// </summary>
    public class AutoCadHelper : VALVAFEN.CAD2015.AutoCadHelper
    {
        public AutoCadHelper() : base("AutoCAD.Application.18.2", "ObjectDBX.AxDbDocument.18")
        {
        }

        protected override IDisposable Connect(string progId)
        {
            return new VALVAFEN.CAD2010_32.AutoCADConnector(progId);
        }
    }
}
