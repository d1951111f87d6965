/*
 * Tests the AutoCAD helper's drawing calls against an AcadApplication created inside the test
 * process. Cad2012Helper overrides Connect so the helper gets a StandInConnector, draws on that
 * connector's Application, and quits it when the connector is disposed. NewDrawing gives each test
 * a new document holding every Layer except BaseLayer. The tests check three things: a block
 * copied from a library file is inserted with attribute values matched by tag; an aligned
 * dimension puts its text beside the middle of a level or upright line; and SaveAsAndNewDoc saves,
 * closes and replaces the current document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using BaseCAD;
using Xunit;

namespace VALVAFEN.Tests
{
    // The drawing export runs on the AutoCAD stand-in (stubs/AutoCAD). Mono has no COM, so a helper
    // is attached here through its Connect to a stand-in application instead of a running AutoCAD.
    public class CadTests
    {
        public class StandInConnector : IDisposable
        {
            public AcadApplication Application { get; } = new AcadApplication();
            public void Dispose() { Application.Quit(); }
        }

        // The helper that OutPutDWG makes for "CAD2012" (no folder of its own: it lives in the 2010 part).
        class Cad2012Helper : VALVAFEN.CAD2012.AutoCadHelper
        {
            /// <summary>
            /// The progId is ignored, so each call gets a new connector with its own application.
            /// </summary>
            protected override IDisposable Connect(string progId)
            {
                return new StandInConnector();
            }
        }

        static Cad2012Helper NewDrawing()
        {
            var cad = new Cad2012Helper();
            cad.AddDocument();
            // The layers of the template drawing, in the order of the Layer enum.
            foreach (Layer layer in Enum.GetValues(typeof(Layer)))
                if (layer != Layer.BaseLayer) cad.obj_Doc.Layers.Add(layer.ToString());
            return cad;
        }

        [Fact]
        public void BlockFromLibraryDrawingIsInsertedOnItsLayerWithAttributesByTag()
        {
            // Each run gets a new folder, which keeps its library file apart from other runs; the
            // finally block deletes the folder with its contents.
            var dir = Path.Combine(Path.GetTempPath(), "cadtests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // A library drawing like dwg\CHS\ODU.dwg: block ODAC with two attribute definitions.
                var library = new AxDbDocument();
                var odac = library.Blocks.Add(new double[3], "ODAC");
                odac.AddCircle(new double[3], 20);
                // MODEL defaults to "?" and XJ to "-". The insert below sets only MODEL, so XJ
                // must keep "-".
                odac.AddAttribute(5, 0, "model", new double[] { 0, -30, 0 }, "MODEL", "?");
                odac.AddAttribute(5, 0, "line", new double[] { 0, -40, 0 }, "XJ", "-");
                library.SaveAs(Path.Combine(dir, "ODU.dwg"));

                var cad = NewDrawing();
                // ODAC is not yet defined in this drawing, because GetBlocksFromDwg has not copied
                // the library's blocks, so inserting it throws.
                Assert.Throws<Exception>(() => cad.InsertBlock(Layer.VALUE, 0, 0, "ODAC", new Dictionary<string, string>()));
                cad.GetBlocksFromDwg(Path.Combine(dir, "ODU.dwg"), 3);
                // OTHER names no attribute of ODAC, yet the insert still succeeds; only tags found
                // in the block take values.
                var inserted = cad.InsertBlock(Layer.VALUE, 100, 200, "ODAC", new Dictionary<string, string> { { "MODEL", "ODU-280" }, { "OTHER", "x" } });

                var reference = Assert.IsType<AcadBlockReference>(inserted);
                Assert.Equal(new double[] { 100, 200, 0 }, (double[])reference.InsertionPoint);
                Assert.Equal("VALUE", reference.Layer);
                var attributes = reference.GetAttributes().Cast<AcadAttributeReference>().ToDictionary(a => a.TagString, a => a.TextString);
                Assert.Equal("ODU-280", attributes["MODEL"]);
                Assert.Equal("-", attributes["XJ"]);
                // Exactly one circle in the drawing's ODAC definition shows that the block's
                // entities were copied once.
                Assert.Equal(1, cad.obj_Doc.Blocks.Item("ODAC").Entities().Count(e => e is AcadCircle));
                var missing = Assert.Throws<Exception>(() => cad.InsertBlock(Layer.VALUE, 0, 0, "NoSuchBlock", new Dictionary<string, string>()));
                Assert.Contains("NoSuchBlock", missing.Message);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AlignedDimensionTextStandsBesideTheMiddleOfAnUprightOrLevelLine()
        {
            var cad = NewDrawing();
            // Points come as x1, y1, x2, y2. Here the line runs from (0,400) to (0,0) with offset
            // 100, so the text sits at the midpoint (0,200) moved 100 along x, giving (100,200,0).
            var upright = Assert.IsType<AcadDimAligned>(cad.AddDimAligned(new double[] { 0, 400, 0, 0 }, 100));
            Assert.Equal(new double[] { 100, 200, 0 }, (double[])upright.TextPosition);
            Assert.Equal(AcDimLUnits.acDimLFractional, upright.UnitsFormat);
            var level = Assert.IsType<AcadDimAligned>(cad.AddDimAligned(new double[] { 300, 50, 100, 50 }, 80));
            // From (300,50) to (100,50) with offset 80, the midpoint (200,50) moves 80 along y,
            // giving (200,130,0).
            Assert.Equal(new double[] { 200, 130, 0 }, (double[])level.TextPosition);
            // A slanted line from (0,0) to (10,10) is neither level nor upright, so it throws; the
            // count below shows it added nothing to model space.
            Assert.Throws<Exception>(() => cad.AddDimAligned(new double[] { 0, 0, 10, 10 }, 80));
            Assert.Equal(2, cad.obj_Doc.ModelSpace.Count);
        }

        [Fact]
        public void SaveAsAndNewDocSavesTheDrawingAndGoesOnInANewOne()
        {
            var file = Path.Combine(Path.GetTempPath(), "cadtests-" + Guid.NewGuid().ToString("N") + ".dwg");
            try
            {
                var cad = NewDrawing();
                cad.AddLine(Layer.VALUE, 0, 0, 100);
                var saved = cad.obj_Doc;
                // The count taken before the save must stay the same afterwards, because the new
                // document opened by the call replaces the saved one.
                int open = cad.obj_Acad.Documents.Count;
                cad.SaveAsAndNewDoc(file);
                Assert.True(File.Exists(file));
                Assert.NotSame(saved, cad.obj_Doc);
                Assert.Equal(0, cad.obj_Doc.ModelSpace.Count);
                // the saved drawing is closed
                Assert.Equal(open, cad.obj_Acad.Documents.Count);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }

    static class BlockItems
    {
        /// <summary>
        /// Lists a block definition's entities through Item(0) to Item(Count - 1), so LINQ queries
        /// such as the circle count can run over them.
        /// </summary>
        public static IEnumerable<AcadEntity> Entities(this AcadBlock block) => Enumerable.Range(0, block.Count).Select(i => block.Item(i));
    }
}
