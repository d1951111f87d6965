// Stand-in for Autodesk.AutoCAD.Interop: an in-memory drawing program (application, documents, selection sets), members that the CAD parts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCAD.Interop
{
    /// <summary>
    /// The drawing program. `new AcadApplication()` starts one with an empty drawing open; the
    /// real one is found with Marshal.GetActiveObject, which needs COM and a running AutoCAD.
    /// </summary>
    public class AcadApplication
    {
        public AcadApplication()
        {
            Documents = new AcadDocuments(this);
            Documents.Add();
        }

        public AcadApplication Application => this;
        public AcadDocuments Documents { get; }
        public bool Visible { get; set; }
        public int Width { get; set; } = 1024;
        public int Height { get; set; } = 768;
        public int WindowLeft { get; set; }
        public int WindowTop { get; set; }

        /// <summary>Creates the side database object (ProgID ObjectDBX.AxDbDocument.N).</summary>
        public object GetInterfaceObject(string progID)
        {
            if (progID == null || !progID.StartsWith("ObjectDBX.AxDbDocument", StringComparison.OrdinalIgnoreCase))
                throw new COMException("Problem in loading application " + progID, unchecked((int)0x800401F3));
            return new AxDbDocument();
        }

        /// <summary>Fits the view of the active drawing to its contents; the stand-in has no view to change.</summary>
        public void ZoomExtents()
        {
            if (Documents.Active == null) throw new COMException("no drawing is open");
        }

        public void Quit()
        {
            Documents.Close();
            Visible = false;
        }
    }

    public class AcadDocuments
    {
        readonly AcadApplication application;
        readonly List<AcadDocument> list = new List<AcadDocument>();
        int drawings;

        internal AcadDocuments(AcadApplication application) { this.application = application; }

        internal AcadDocument Active => list.LastOrDefault();
        public int Count => list.Count;

        public AcadDocument Item(object index)
        {
            if (index is int i && i >= 0 && i < list.Count) return list[i];
            var found = index is string name ? list.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)) : null;
            if (found == null) throw new COMException("Key not found: " + index, unchecked((int)0x80020006));
            return found;
        }

        /// <summary>
        /// A new drawing, DrawingN.dwg, made the active one: from the default template (acad.dwt
        /// beside the program) where there is one, else empty.
        /// </summary>
        public AcadDocument Add()
        {
            var doc = new AcadDocument(application, "Drawing" + ++drawings + ".dwg");
            var template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "acad.dwt");
            if (File.Exists(template))
            {
                doc.Open(template);
                doc.Name = "Drawing" + drawings + ".dwg";
            }
            list.Add(doc);
            return doc;
        }

        /// <summary>Opens a drawing that SaveAs wrote, as the active one.</summary>
        public AcadDocument Open(string name)
        {
            var doc = new AcadDocument(application, Path.GetFileName(name));
            doc.Open(name);
            list.Add(doc);
            return doc;
        }

        internal void Remove(AcadDocument doc) { list.Remove(doc); }

        /// <summary>Closes every drawing.</summary>
        public void Close() { list.Clear(); }
    }

    public class AcadDocument : AcadDatabase
    {
        internal AcadDocument(AcadApplication application, string name)
        {
            Application = application;
            Name = name;
            SelectionSets = new AcadSelectionSets(this);
            ActiveSelectionSet = new AcadSelectionSet { Name = "PICKFIRST", Doc = this };
        }

        public AcadApplication Application { get; }
        public AcadSelectionSets SelectionSets { get; }
        public AcadSelectionSet ActiveSelectionSet { get; }

        public void Close()
        {
            Application.Documents.Remove(this);
        }
    }

    public class AcadSelectionSet
    {
        internal AcadDocument Doc;
        readonly List<AcadEntity> items = new List<AcadEntity>();

        public string Name { get; internal set; }
        public int Count => items.Count;

        public AcadEntity Item(object index)
        {
            if (index is int i && i >= 0 && i < items.Count) return items[i];
            throw new COMException("Key not found: " + index, unchecked((int)0x80020006));
        }

        /// <summary>
        /// Adds the model space entities that pass through the point (an end of a line, an
        /// insertion point, a centre). Filter group 0 is the entity type, where "*" takes all.
        /// </summary>
        public void SelectAtPoint(object point, object filterType, object filterData)
        {
            var p = point as double[];
            var types = filterType as short[];
            var data = filterData as object[];
            Func<AcadEntity, bool> typeOk = e => types == null || data == null ||
                types.Zip(data, (t, d) => t != 0 || (string)d == "*" || e.ObjectName.IndexOf((string)d, StringComparison.OrdinalIgnoreCase) >= 0).All(ok => ok);
            foreach (var e in Doc.ModelSpace.Items.Where(typeOk))
            {
                var points = new List<object>();
                if (e is AcadLine l) { points.Add(l.StartPoint); points.Add(l.EndPoint); }
                if (e is AcadBlockReference r) points.Add(r.InsertionPoint);
                if (e is AcadText t) points.Add(t.InsertionPoint);
                if (e is AcadCircle c) points.Add(c.Center);
                if (points.Cast<double[]>().Any(q => Math.Abs(q[0] - p[0]) < 1e-9 && Math.Abs(q[1] - p[1]) < 1e-9) && !items.Contains(e))
                    items.Add(e);
            }
        }

        public void Clear() { items.Clear(); }
    }

    public class AcadSelectionSets
    {
        readonly AcadDocument doc;
        readonly List<AcadSelectionSet> list = new List<AcadSelectionSet>();

        internal AcadSelectionSets(AcadDocument doc) { this.doc = doc; }

        public AcadSelectionSet Item(object index)
        {
            if (index is int i && i >= 0 && i < list.Count) return list[i];
            var found = index is string name ? list.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)) : null;
            if (found == null) throw new COMException("Key not found: " + index, unchecked((int)0x80020006));
            return found;
        }

        public AcadSelectionSet Add(string name)
        {
            if (list.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))) throw new COMException("duplicate selection set " + name);
            var set = new AcadSelectionSet { Name = name, Doc = doc };
            list.Add(set);
            return set;
        }
    }
}
