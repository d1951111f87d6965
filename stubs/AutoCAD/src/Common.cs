// Stand-in for Autodesk.AutoCAD.Interop.Common: an in-memory drawing database (blocks, layers, linetypes, entities, tables), members that the CAD parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop.Common
{
    public enum ACAD_COLOR { acByBlock = 0, acRed = 1, acYellow = 2, acGreen = 3, acCyan = 4, acBlue = 5, acMagenta = 6, acWhite = 7, acByLayer = 256 }
    public enum AcColor { acByBlock = 0, acRed = 1, acYellow = 2, acGreen = 3, acCyan = 4, acBlue = 5, acMagenta = 6, acWhite = 7, acByLayer = 256 }
    /// <summary>
    /// Only the By values and acLnWt000 exist in this stub; AutoCAD's enum also has the fixed
    /// weights from acLnWt005 up to acLnWt211.
    /// </summary>
    public enum ACAD_LWEIGHT { acLnWtByLwDefault = -3, acLnWtByBlock = -2, acLnWtByLayer = -1, acLnWt000 = 0 }
    public enum AcDimLUnits { acDimLScientific = 1, acDimLDecimal = 2, acDimLEngineering = 3, acDimLArchitectural = 4, acDimLFractional = 5, acDimLWindowsDesktop = 6 }
    public enum AcDimPrecision { acDimPrecisionZero = 0, acDimPrecisionOne, acDimPrecisionTwo, acDimPrecisionThree, acDimPrecisionFour, acDimPrecisionFive, acDimPrecisionSix, acDimPrecisionSeven, acDimPrecisionEight }
    public enum AcRowType { acUnknownRow = 0, acDataRow = 1, acTitleRow = 2, acHeaderRow = 4 }
    public enum AcCellAlignment { acTopLeft = 1, acTopCenter, acTopRight, acMiddleLeft, acMiddleCenter, acMiddleRight, acBottomLeft, acBottomCenter, acBottomRight }
    public enum AcTableDirection { acTableTopToBottom = 0, acTableBottomToTop = 1 }

    /// <summary>A failed call, as AutoCAD reports it through COM.</summary>
    static class Fail
    {
        public static COMException Key(object key) => new COMException("Key not found: " + key, unchecked((int)0x80020006));
        public static COMException Call(string what) => new COMException(what, unchecked((int)0x80004005));
    }

    /// <summary>Points are passed as double[3] in an object, as the COM variant arrays are.</summary>
    static class Pt
    {
        public static double[] Of(object point)
        {
            var p = point as double[];
            if (p == null || p.Length < 2) throw new ArgumentException("a point is a double[3]");
            return new[] { p[0], p[1], p.Length > 2 ? p[2] : 0 };
        }

        public static double[] Rotate(double[] p, double[] b, double a) =>
            new[] { b[0] + (p[0] - b[0]) * Math.Cos(a) - (p[1] - b[1]) * Math.Sin(a), b[1] + (p[0] - b[0]) * Math.Sin(a) + (p[1] - b[1]) * Math.Cos(a), p[2] };

        public static double[] Mirror(double[] p, double[] a, double[] b)
        {
            double dx = b[0] - a[0], dy = b[1] - a[1], t = ((p[0] - a[0]) * dx + (p[1] - a[1]) * dy) / (dx * dx + dy * dy);
            return new[] { 2 * (a[0] + t * dx) - p[0], 2 * (a[1] + t * dy) - p[1], p[2] };
        }
    }

    public interface IAcadObject
    {
        long ObjectID { get; }
        string ObjectName { get; }
        void Delete();
    }

    public class AcadObject : IAcadObject
    {
        static long lastId = 0x7FF00000;
        internal AcadBlock Owner;

        public long ObjectID { get; private set; } = ++lastId;
        public virtual string ObjectName => "AcDb" + GetType().Name.Substring(4);
        /// <summary>The drawing the object belongs to.</summary>
        public object Document => Owner?.Database;

        public virtual void Delete()
        {
            if (Owner == null) throw Fail.Call("object is not in a drawing");
            Owner.Items.Remove((AcadEntity)this);
            Owner = null;
        }

        internal AcadObject Clone()
        {
            var copy = (AcadObject)MemberwiseClone();
            copy.ObjectID = ++lastId;
            copy.Owner = null;
            copy.CloneParts();
            return copy;
        }

        internal virtual void CloneParts() { }
    }

    public class AcadAcCmColor
    {
        public AcColor ColorIndex { get; set; } = AcColor.acByLayer;
        internal AcadAcCmColor Copy() => new AcadAcCmColor { ColorIndex = ColorIndex };
    }

    public class AcadEntity : AcadObject
    {
        public ACAD_COLOR color { get; set; } = ACAD_COLOR.acByLayer;
        public string Layer { get; set; } = "0";
        public string Linetype { get; set; } = "ByLayer";
        public double LinetypeScale { get; set; } = 1;
        public ACAD_LWEIGHT Lineweight { get; set; } = ACAD_LWEIGHT.acLnWtByLayer;
        public string Material { get; set; } = "ByLayer";
        public AcadAcCmColor TrueColor { get; set; } = new AcadAcCmColor();
        public string EntityName => ObjectName;

        /// <summary>Maps every point of the entity; lengths are multiplied by scale, angles turned by angle.</summary>
        internal virtual void Transform(Func<double[], double[]> map, double scale, double angle) { }

        internal override void CloneParts() { TrueColor = TrueColor.Copy(); }

        /// <summary>
        /// Update does nothing in this stub; in AutoCAD it regenerates the entity so that changes
        /// show on screen.
        /// </summary>
        public void Update() { }

        public void Move(object fromPoint, object toPoint)
        {
            double[] a = Pt.Of(fromPoint), b = Pt.Of(toPoint);
            Transform(p => new[] { p[0] + b[0] - a[0], p[1] + b[1] - a[1], p[2] + b[2] - a[2] }, 1, 0);
        }

        public void Rotate(object basePoint, double rotationAngle)
        {
            var b = Pt.Of(basePoint);
            Transform(p => Pt.Rotate(p, b, rotationAngle), 1, rotationAngle);
        }

        public void ScaleEntity(object basePoint, double scaleFactor)
        {
            var b = Pt.Of(basePoint);
            Transform(p => new[] { b[0] + (p[0] - b[0]) * scaleFactor, b[1] + (p[1] - b[1]) * scaleFactor, b[2] + (p[2] - b[2]) * scaleFactor }, scaleFactor, 0);
        }

        /// <summary>A copy in the same block, on the same spot.</summary>
        public AcadEntity Copy()
        {
            if (Owner == null) throw Fail.Call("object is not in a drawing");
            return Owner.Append((AcadEntity)Clone(), keepLayer: true);
        }

        public object Mirror(object point1, object point2)
        {
            double[] a = Pt.Of(point1), b = Pt.Of(point2);
            var copy = Copy();
            copy.Transform(p => Pt.Mirror(p, a, b), 1, 0);
            return copy;
        }

        public object ArrayPolar(int numberOfObjects, double angleToFill, object centerPoint)
        {
            var c = Pt.Of(centerPoint);
            var copies = new List<object>();
            for (int i = 1; i < numberOfObjects; i++)
            {
                var copy = Copy();
                copy.Rotate(c, angleToFill / numberOfObjects * i);
                copies.Add(copy);
            }
            return copies.ToArray();
        }

        public object ArrayRectangular(int numberOfRows, int numberOfColumns, int numberOfLevels, double distBetweenRows, double distBetweenCols, double distBetweenLevels)
        {
            var copies = new List<object>();
            for (int r = 0; r < numberOfRows; r++)
                for (int c = 0; c < numberOfColumns; c++)
                    for (int l = 0; l < numberOfLevels; l++)
                    {
                        if (r == 0 && c == 0 && l == 0) continue;
                        var copy = Copy();
                        copy.Move(new double[3], new[] { c * distBetweenCols, r * distBetweenRows, l * distBetweenLevels });
                        copies.Add(copy);
                    }
            return copies.ToArray();
        }
    }

    public class AcadLine : AcadEntity
    {
        double[] start = new double[3], end = new double[3];
        public object StartPoint { get { return (double[])start.Clone(); } set { start = Pt.Of(value); } }
        public object EndPoint { get { return (double[])end.Clone(); } set { end = Pt.Of(value); } }
        internal override void Transform(Func<double[], double[]> map, double scale, double angle) { start = map(start); end = map(end); }
    }

    public class AcadCircle : AcadEntity
    {
        double[] center = new double[3];
        public object Center { get { return (double[])center.Clone(); } set { center = Pt.Of(value); } }
        public double Radius { get; set; }
        internal override void Transform(Func<double[], double[]> map, double scale, double angle) { center = map(center); Radius *= scale; }
    }

    public class AcadArc : AcadCircle
    {
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        internal override void Transform(Func<double[], double[]> map, double scale, double angle) { base.Transform(map, scale, angle); StartAngle += angle; EndAngle += angle; }
    }

    public class AcadText : AcadEntity
    {
        double[] insertion = new double[3];
        public object InsertionPoint { get { return (double[])insertion.Clone(); } set { insertion = Pt.Of(value); } }
        public string TextString { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        internal override void Transform(Func<double[], double[]> map, double scale, double angle) { insertion = map(insertion); Height *= scale; Rotation += angle; }
    }

    public class AcadMText : AcadText
    {
        public double Width { get; set; }
        internal override void Transform(Func<double[], double[]> map, double scale, double angle) { base.Transform(map, scale, angle); Width *= scale; }
    }

    /// <summary>An attribute definition of a block: each reference to the block gets one attribute with this tag.</summary>
    public class AcadAttribute : AcadText
    {
        public override string ObjectName => "AcDbAttributeDefinition";
        public string TagString { get; set; }
        public string PromptString { get; set; }
    }

    public class AcadAttributeReference : AcadText
    {
        public override string ObjectName => "AcDbAttribute";
        public string TagString { get; set; }
    }

    /// <summary>A polyline from flat x, y, z triples; AddPolyline makes the old-style 2D polyline.</summary>
    public class AcadPolyline : AcadEntity
    {
        double[] coordinates = new double[0];
        public override string ObjectName => "AcDb2dPolyline";
        public object Coordinates
        {
            get { return (double[])coordinates.Clone(); }
            set
            {
                var c = value as double[];
                if (c == null || c.Length < 6 || c.Length % 3 != 0) throw new ArgumentException("coordinates are x, y, z triples, at least two");
                coordinates = (double[])c.Clone();
            }
        }
        internal override void Transform(Func<double[], double[]> map, double scale, double angle)
        {
            for (int i = 0; i < coordinates.Length; i += 3)
            {
                var p = map(new[] { coordinates[i], coordinates[i + 1], coordinates[i + 2] });
                Array.Copy(p, 0, coordinates, i, 3);
            }
        }
    }

    public class AcadMLine : AcadPolyline
    {
        public override string ObjectName => "AcDbMline";
        public double MLineScale { get; set; } = 1;
    }

    public class AcadDimAligned : AcadEntity
    {
        double[] ext1 = new double[3], ext2 = new double[3], text = new double[3];
        public override string ObjectName => "AcDbAlignedDimension";
        public object ExtLine1Point { get { return (double[])ext1.Clone(); } set { ext1 = Pt.Of(value); } }
        public object ExtLine2Point { get { return (double[])ext2.Clone(); } set { ext2 = Pt.Of(value); } }
        public object TextPosition { get { return (double[])text.Clone(); } set { text = Pt.Of(value); } }
        public double TextHeight { get; set; } = 2.5;
        public double ArrowheadSize { get; set; } = 2.5;
        public AcDimLUnits UnitsFormat { get; set; } = AcDimLUnits.acDimLDecimal;
        public AcDimPrecision PrimaryUnitsPrecision { get; set; } = AcDimPrecision.acDimPrecisionFour;
        public string StyleName { get; set; } = "Standard";
        public string TextStyle { get; set; } = "Standard";
        internal override void Transform(Func<double[], double[]> map, double scale, double angle) { ext1 = map(ext1); ext2 = map(ext2); text = map(text); }
    }

    public class AcadBlockReference : AcadEntity
    {
        double[] insertion = new double[3];
        internal List<AcadAttributeReference> Attributes = new List<AcadAttributeReference>();
        public object InsertionPoint { get { return (double[])insertion.Clone(); } set { insertion = Pt.Of(value); } }
        public string Name { get; set; }
        public double XScaleFactor { get; set; } = 1;
        public double YScaleFactor { get; set; } = 1;
        public double ZScaleFactor { get; set; } = 1;
        public double Rotation { get; set; }

        internal override void Transform(Func<double[], double[]> map, double scale, double angle)
        {
            insertion = map(insertion);
            XScaleFactor *= scale; YScaleFactor *= scale; ZScaleFactor *= scale;
            Rotation += angle;
            foreach (var a in Attributes) a.Transform(map, scale, angle);
        }

        internal override void CloneParts()
        {
            base.CloneParts();
            Attributes = Attributes.Select(a => (AcadAttributeReference)a.Clone()).ToList();
        }

        /// <summary>The attributes of this reference, one per attribute definition of its block.</summary>
        public object[] GetAttributes() => Attributes.Cast<object>().ToArray();

        /// <summary>Copies of the block's entities, placed as this reference places them, added beside it.</summary>
        public object[] Explode()
        {
            if (Owner == null) throw Fail.Call("object is not in a drawing");
            var definition = Owner.Database.Blocks.Item(Name);
            double[] origin = Pt.Of(definition.Origin), at = insertion;
            var parts = new List<object>();
            foreach (var entity in definition.Items.Where(e => !(e is AcadAttribute)).ToList())
            {
                var part = (AcadEntity)entity.Clone();
                part.Transform(p => Pt.Rotate(new[] { at[0] + (p[0] - origin[0]) * XScaleFactor, at[1] + (p[1] - origin[1]) * YScaleFactor, at[2] + (p[2] - origin[2]) * ZScaleFactor }, at, Rotation),
                    Math.Abs(XScaleFactor), Rotation);
                parts.Add(Owner.Append(part, keepLayer: true));
            }
            return parts.ToArray();
        }
    }

    public class AcadTable : AcadEntity
    {
        double[] insertion = new double[3];
        List<double> rowHeights = new List<double>(), columnWidths = new List<double>();
        Dictionary<Tuple<int, int>, string> texts = new Dictionary<Tuple<int, int>, string>();
        Dictionary<Tuple<int, int>, string> formats = new Dictionary<Tuple<int, int>, string>();
        Dictionary<Tuple<int, int>, AcCellAlignment> alignments = new Dictionary<Tuple<int, int>, AcCellAlignment>();
        Dictionary<Tuple<int, int>, AcColor> contentColors = new Dictionary<Tuple<int, int>, AcColor>();
        Dictionary<AcRowType, double> textHeights = new Dictionary<AcRowType, double>();
        List<int[]> merged = new List<int[]>();

        public AcadTable() { }

        internal AcadTable(double[] insertionPoint, int rows, int columns, double rowHeight, double columnWidth)
        {
            if (rows < 1 || columns < 1) throw new ArgumentException("a table has at least one row and one column");
            insertion = insertionPoint;
            rowHeights.AddRange(Enumerable.Repeat(rowHeight, rows));
            columnWidths.AddRange(Enumerable.Repeat(columnWidth, columns));
            // The standard table style: a title row merged over all columns, then a header row.
            merged.Add(new[] { 0, 0, 0, columns - 1 });
        }

        internal override void CloneParts()
        {
            base.CloneParts();
            rowHeights = rowHeights.ToList(); columnWidths = columnWidths.ToList();
            texts = new Dictionary<Tuple<int, int>, string>(texts);
            formats = new Dictionary<Tuple<int, int>, string>(formats);
            alignments = new Dictionary<Tuple<int, int>, AcCellAlignment>(alignments);
            contentColors = new Dictionary<Tuple<int, int>, AcColor>(contentColors);
            textHeights = new Dictionary<AcRowType, double>(textHeights);
            merged = merged.Select(m => (int[])m.Clone()).ToList();
        }

        /// <summary>Row heights, column widths and cell texts, for the drawing file.</summary>
        internal string[] Save() => new[] { string.Join(",", rowHeights.Select(h => h.ToString("R", CultureInfo.InvariantCulture))), string.Join(",", columnWidths.Select(w => w.ToString("R", CultureInfo.InvariantCulture))) }
            .Concat(texts.Select(kv => kv.Key.Item1 + "," + kv.Key.Item2 + "," + kv.Value)).ToArray();

        internal void Load(string[] fields)
        {
            rowHeights = fields[0].Split(',').Select(h => double.Parse(h, CultureInfo.InvariantCulture)).ToList();
            columnWidths = fields[1].Split(',').Select(w => double.Parse(w, CultureInfo.InvariantCulture)).ToList();
            foreach (var cell in fields.Skip(2).Select(f => f.Split(new[] { ',' }, 3)))
                texts[Tuple.Create(int.Parse(cell[0]), int.Parse(cell[1]))] = cell[2];
        }

        Tuple<int, int> Cell(int row, int col)
        {
            if (row < 0 || row >= Rows || col < 0 || col >= Columns) throw Fail.Call("cell " + row + "," + col + " is outside the table");
            return Tuple.Create(row, col);
        }

        public object InsertionPoint { get { return (double[])insertion.Clone(); } set { insertion = Pt.Of(value); } }
        public int Rows => rowHeights.Count;
        public int Columns => columnWidths.Count;
        public double Width => columnWidths.Sum();
        public double Height => rowHeights.Sum();
        public AcTableDirection FlowDirection { get; set; } = AcTableDirection.acTableTopToBottom;

        internal override void Transform(Func<double[], double[]> map, double scale, double angle)
        {
            insertion = map(insertion);
            rowHeights = rowHeights.Select(h => h * scale).ToList();
            columnWidths = columnWidths.Select(w => w * scale).ToList();
        }

        public AcRowType GetRowType(int row)
        {
            Cell(row, 0);
            // The row type depends only on the index here: row 0 is the title, row 1 the header
            // and the rest are data. AutoCAD takes it from the table style, which can suppress the
            // title or header row.
            return row == 0 ? AcRowType.acTitleRow : row == 1 ? AcRowType.acHeaderRow : AcRowType.acDataRow;
        }

        /// <summary>Sets the text height of every row of the given types (a mask of AcRowType).</summary>
        public void SetTextHeight(int rowTypes, double textHeight)
        {
            foreach (AcRowType type in new[] { AcRowType.acDataRow, AcRowType.acTitleRow, AcRowType.acHeaderRow })
                if ((rowTypes & (int)type) != 0) textHeights[type] = textHeight;
        }

        public void SetText(int row, int col, string text) { texts[Cell(row, col)] = text; }
        public void SetCellFormat(int row, int col, string format) { formats[Cell(row, col)] = format; }
        /// <summary>The stand-in's table style gives every row type the general format.</summary>
        public string GetFormat(AcRowType rowType) => "";
        public void SetCellAlignment(int row, int col, AcCellAlignment cellAlignment) { alignments[Cell(row, col)] = cellAlignment; }
        public AcadAcCmColor GetCellContentColor(int row, int col) => new AcadAcCmColor { ColorIndex = contentColors.TryGetValue(Cell(row, col), out var c) ? c : AcColor.acByBlock };
        public void SetCellContentColor(int row, int col, AcadAcCmColor color) { contentColors[Cell(row, col)] = color.ColorIndex; }

        public void SetColumnWidth(int col, double width)
        {
            Cell(0, col);
            columnWidths[col] = width;
        }

        public void MergeCells(int minRow, int maxRow, int minCol, int maxCol)
        {
            Cell(minRow, minCol); Cell(maxRow, maxCol);
            merged.RemoveAll(m => m[0] <= maxRow && m[1] >= minRow && m[2] <= maxCol && m[3] >= minCol);
            merged.Add(new[] { minRow, maxRow, minCol, maxCol });
        }

        /// <summary>Undoes every merge that overlaps the given range.</summary>
        public void UnmergeCells(int minRow, int maxRow, int minCol, int maxCol)
        {
            merged.RemoveAll(m => m[0] <= maxRow && m[1] >= minRow && m[2] <= maxCol && m[3] >= minCol);
        }

        /// <summary>Inserts rows before index row (Rows appends them), moving the contents of the rows below.</summary>
        public void InsertRows(int row, double rowHeight, int rows)
        {
            if (row < 0 || row > Rows || rows < 1) throw Fail.Call("rows cannot be inserted at " + row);
            rowHeights.InsertRange(row, Enumerable.Repeat(rowHeight, rows));
            Func<Tuple<int, int>, Tuple<int, int>> shift = k => k.Item1 >= row ? Tuple.Create(k.Item1 + rows, k.Item2) : k;
            texts = texts.ToDictionary(kv => shift(kv.Key), kv => kv.Value);
            formats = formats.ToDictionary(kv => shift(kv.Key), kv => kv.Value);
            alignments = alignments.ToDictionary(kv => shift(kv.Key), kv => kv.Value);
            contentColors = contentColors.ToDictionary(kv => shift(kv.Key), kv => kv.Value);
            foreach (var m in merged.Where(m => m[0] >= row)) { m[0] += rows; m[1] += rows; }
        }
    }

    /// <summary>A block definition, or model space: it owns its entities and makes new ones.</summary>
    public class AcadBlock : AcadObject, IEnumerable
    {
        internal List<AcadEntity> Items = new List<AcadEntity>();
        internal AcadDatabase Database;
        double[] origin = new double[3];

        public string Name { get; set; }
        public object Origin { get { return (double[])origin.Clone(); } set { origin = Pt.Of(value); } }
        public int Count => Items.Count;
        public new object Document => Database;

        public AcadEntity Item(object index)
        {
            if (index is int i)
            {
                if (i < 0 || i >= Items.Count) throw Fail.Key(index);
                return Items[i];
            }
            throw Fail.Key(index);
        }

        public IEnumerator GetEnumerator() => Items.ToList().GetEnumerator();

        /// <summary>Removes the block definition from its drawing.</summary>
        public override void Delete()
        {
            if (Database == null || !Database.Blocks.List.Remove(this)) throw Fail.Call("block is not in a drawing");
            Database = null;
        }

        internal T Append<T>(T entity, bool keepLayer = false) where T : AcadEntity
        {
            if (Database == null) throw Fail.Call("block is not in a drawing");
            if (!keepLayer) entity.Layer = Database.ActiveLayer.Name;
            entity.Owner = this;
            Items.Add(entity);
            return entity;
        }

        public AcadLine AddLine(object startPoint, object endPoint) => Append(new AcadLine { StartPoint = startPoint, EndPoint = endPoint });
        public AcadCircle AddCircle(object center, double radius) => Append(new AcadCircle { Center = center, Radius = radius });
        public AcadArc AddArc(object center, double radius, double startAngle, double endAngle) => Append(new AcadArc { Center = center, Radius = radius, StartAngle = startAngle, EndAngle = endAngle });
        public AcadText AddText(string textString, object insertionPoint, double height) => Append(new AcadText { TextString = textString, InsertionPoint = insertionPoint, Height = height });
        public AcadMText AddMText(object insertionPoint, double width, string text) => Append(new AcadMText { InsertionPoint = insertionPoint, Width = width, TextString = text, Height = 2.5 });
        public AcadPolyline AddPolyline(object verticesList) => Append(new AcadPolyline { Coordinates = verticesList });
        public AcadMLine AddMLine(object vertexList) => Append(new AcadMLine { Coordinates = vertexList });
        public AcadDimAligned AddDimAligned(object extLine1Point, object extLine2Point, object textPosition) => Append(new AcadDimAligned { ExtLine1Point = extLine1Point, ExtLine2Point = extLine2Point, TextPosition = textPosition });
        public AcadTable AddTable(object insertionPoint, int numRows, int numColumns, double rowHeight, double colWidth) => Append(new AcadTable(Pt.Of(insertionPoint), numRows, numColumns, rowHeight, colWidth));
        /// <summary>
        /// The mode argument is ignored in this stub. In AutoCAD it sets the attribute's mode
        /// flags, such as invisible, constant, verify or preset.
        /// </summary>
        public AcadAttribute AddAttribute(double height, int mode, string prompt, object insertionPoint, string tag, string value) => Append(new AcadAttribute { Height = height, PromptString = prompt, InsertionPoint = insertionPoint, TagString = tag, TextString = value });

        /// <summary>A reference to a block defined in this drawing, with one attribute per attribute definition, each at its default value.</summary>
        public AcadBlockReference InsertBlock(object insertionPoint, string name, double xScale, double yScale, double zScale, double rotation)
        {
            var definition = Database.Blocks.Item(name);
            var reference = Append(new AcadBlockReference { InsertionPoint = insertionPoint, Name = definition.Name, XScaleFactor = xScale, YScaleFactor = yScale, ZScaleFactor = zScale, Rotation = rotation });
            double[] o = Pt.Of(definition.Origin), at = Pt.Of(insertionPoint);
            foreach (var att in definition.Items.OfType<AcadAttribute>())
            {
                var p = Pt.Of(att.InsertionPoint);
                var attribute = new AcadAttributeReference
                {
                    TagString = att.TagString, TextString = att.TextString, Height = att.Height * yScale, Rotation = att.Rotation + rotation, Layer = reference.Layer,
                    InsertionPoint = Pt.Rotate(new[] { at[0] + (p[0] - o[0]) * xScale, at[1] + (p[1] - o[1]) * yScale, at[2] + (p[2] - o[2]) * zScale }, at, rotation),
                };
                attribute.Owner = this;
                reference.Attributes.Add(attribute);
            }
            return reference;
        }
    }

    public class AcadModelSpace : AcadBlock { }

    public class AcadBlocks : IEnumerable
    {
        internal List<AcadBlock> List = new List<AcadBlock>();
        internal AcadDatabase Database;

        public int Count => List.Count;

        /// <summary>A block by position or by name (names compare without case, as in AutoCAD).</summary>
        public AcadBlock Item(object index)
        {
            if (index is int i && i >= 0 && i < List.Count) return List[i];
            var found = index is string name ? List.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase)) : null;
            if (found == null) throw Fail.Key(index);
            return found;
        }

        public AcadBlock Add(object insertionPoint, string name)
        {
            if (List.Any(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase))) throw Fail.Call("duplicate block name " + name);
            var block = new AcadBlock { Name = name, Origin = insertionPoint, Database = Database };
            List.Add(block);
            return block;
        }

        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();
    }

    public class AcadLayer
    {
        public string Name { get; internal set; }
        public string Linetype { get; set; } = "Continuous";
        public ACAD_LWEIGHT Lineweight { get; set; } = ACAD_LWEIGHT.acLnWtByLwDefault;
        public AcadAcCmColor TrueColor { get; set; } = new AcadAcCmColor { ColorIndex = AcColor.acWhite };
        public string Material { get; set; } = "Global";
    }

    public class AcadLayers
    {
        internal List<AcadLayer> List = new List<AcadLayer>();
        public int Count => List.Count;

        public AcadLayer Item(object index)
        {
            if (index is int i && i >= 0 && i < List.Count) return List[i];
            var found = index is string name ? List.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase)) : null;
            if (found == null) throw Fail.Key(index);
            return found;
        }

        /// <summary>Adds a layer, or gives the one of that name.</summary>
        public AcadLayer Add(string name)
        {
            var layer = List.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
            if (layer == null) List.Add(layer = new AcadLayer { Name = name });
            return layer;
        }
    }

    public class AcadLineType
    {
        public string Name { get; internal set; }
        internal string Description;
    }

    public class AcadLineTypes
    {
        internal List<AcadLineType> List = new List<AcadLineType>();
        public int Count => List.Count;

        public AcadLineType Item(object index)
        {
            if (index is int i && i >= 0 && i < List.Count) return List[i];
            var found = index is string name ? List.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase)) : null;
            if (found == null) throw Fail.Key(index);
            return found;
        }

        /// <summary>
        /// Loads a linetype from a .lin file (a path, or a name in the current folder or the program's
        /// folder), where it is defined by a line "*NAME,description". A loaded name cannot be loaded again.
        /// </summary>
        public void Load(string name, string fileName)
        {
            if (List.Any(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase))) throw Fail.Call("duplicate record name " + name);
            var path = new[] { fileName, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName ?? "") }.FirstOrDefault(File.Exists);
            if (path == null) throw Fail.Call("linetype file not found: " + fileName);
            var definition = File.ReadLines(path).FirstOrDefault(l => l.StartsWith("*" + name + ",", StringComparison.OrdinalIgnoreCase));
            if (definition == null) throw Fail.Call("linetype " + name + " is not defined in " + fileName);
            List.Add(new AcadLineType { Name = name.ToUpperInvariant(), Description = definition.Substring(name.Length + 2) });
        }
    }

    public class AcadTextStyle
    {
        public string Name { get; internal set; } = "Standard";
        string typeFace = "";
        bool bold, italic;

        /// <summary>
        /// Charset and pitchAndFamily are ignored in this stub, and the stored font is never read
        /// back or written by SaveAs. In AutoCAD these arguments define the style's font.
        /// </summary>
        public void SetFont(string typeFace, bool bold, bool italic, int charset, int pitchAndFamily)
        {
            this.typeFace = typeFace; this.bold = bold; this.italic = italic;
        }
    }

    public class AcadDimStyle
    {
        public string Name { get; internal set; } = "Standard";
    }

    public class AcadUCS { }

    public class AcadUCSs
    {
        internal List<AcadUCS> List = new List<AcadUCS>();
        public int Count => List.Count;

        public AcadUCS Item(object index)
        {
            // Only an integer index finds a UCS here, and a name always throws, whereas AutoCAD's
            // collections also take the name of the item as the index.
            if (index is int i && i >= 0 && i < List.Count) return List[i];
            throw Fail.Key(index);
        }
    }

    /// <summary>
    /// What a drawing holds: blocks (model space first), layers (0), linetypes, styles. The part
    /// that the document and the side database (AxDbDocument) share. SaveAs and Open write and read
    /// a plain text listing of it (not the DWG format).
    /// </summary>
    public abstract class AcadDatabase
    {
        protected AcadDatabase()
        {
            Blocks = new AcadBlocks { Database = this };
            ModelSpace = new AcadModelSpace { Name = "*Model_Space", Database = this };
            Blocks.List.Add(ModelSpace);
            Blocks.List.Add(new AcadBlock { Name = "*Paper_Space", Database = this });
            ActiveLayer = Layers.Add("0");
            foreach (var name in new[] { "ByBlock", "ByLayer", "Continuous" }) Linetypes.List.Add(new AcadLineType { Name = name });
        }

        public AcadBlocks Blocks { get; }
        public AcadModelSpace ModelSpace { get; }
        public AcadLayers Layers { get; } = new AcadLayers();
        public AcadLineTypes Linetypes { get; } = new AcadLineTypes();
        public AcadUCSs UserCoordinateSystems { get; } = new AcadUCSs();
        public AcadTextStyle ActiveTextStyle { get; set; } = new AcadTextStyle();
        public AcadDimStyle ActiveDimStyle { get; set; } = new AcadDimStyle();
        internal string Name = "Drawing1.dwg";

        AcadLayer activeLayer;
        public AcadLayer ActiveLayer
        {
            get { return activeLayer; }
            set
            {
                if (value == null || !Layers.List.Contains(value)) throw Fail.Call("the layer is not in this drawing");
                activeLayer = value;
            }
        }

        /// <summary>
        /// Copies block definitions into another drawing's block table (an existing name keeps its
        /// definition there), with the layers and linetypes that their entities name.
        /// </summary>
        public object CopyObjects(object objects, object owner)
        {
            var target = owner as AcadBlocks;
            if (target == null) throw Fail.Call("objects are copied into a block table");
            var copies = new List<object>();
            foreach (var block in ((IEnumerable)objects).OfType<AcadBlock>())
            {
                var existing = target.List.FirstOrDefault(b => string.Equals(b.Name, block.Name, StringComparison.OrdinalIgnoreCase));
                if (existing != null) { copies.Add(existing); continue; }
                var copy = target.Add(block.Origin, block.Name);
                foreach (var entity in block.Items)
                {
                    if (target.Database.Layers.List.All(l => !string.Equals(l.Name, entity.Layer, StringComparison.OrdinalIgnoreCase)))
                    {
                        var from = Layers.Item(entity.Layer);
                        var layer = target.Database.Layers.Add(entity.Layer);
                        layer.Linetype = from.Linetype; layer.Lineweight = from.Lineweight; layer.TrueColor = from.TrueColor.Copy(); layer.Material = from.Material;
                    }
                    copy.Append((AcadEntity)entity.Clone(), keepLayer: true);
                }
                copies.Add(copy);
            }
            return copies.ToArray();
        }

        public void SaveAs(string fileName)
        {
            DrawingFile.Write(this, fileName);
            Name = Path.GetFileName(fileName);
        }

        /// <summary>Replaces what this database holds with a drawing saved by SaveAs.</summary>
        public void Open(string fileName)
        {
            if (!File.Exists(fileName)) throw Fail.Call("cannot open " + fileName);
            foreach (var block in Blocks.List) block.Items.Clear();
            Blocks.List.RemoveRange(2, Blocks.List.Count - 2);
            Layers.List.RemoveRange(1, Layers.List.Count - 1);
            Linetypes.List.RemoveRange(3, Linetypes.List.Count - 3);
            ActiveLayer = Layers.List[0];
            DrawingFile.Read(this, fileName);
            Name = Path.GetFileName(fileName);
        }
    }

    /// <summary>A drawing opened beside the application's documents, without a window (ObjectDBX).</summary>
    public class AxDbDocument : AcadDatabase { }

    /// <summary>
    /// The stand-in's drawing file: one line per layer, linetype, block and entity, each entity
    /// with its settable properties (points as x,y,z); a table's rows, columns and texts.
    /// </summary>
    static class DrawingFile
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static string Text(object v) => v is double[] p ? "@" + string.Join(",", p.Select(x => x.ToString("R", Inv))) : Convert.ToString(v, Inv).Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t");

        static object Value(string s, Type t)
        {
            if (s.StartsWith("@")) return s.Substring(1).Split(',').Select(x => double.Parse(x, Inv)).ToArray();
            s = s.Replace("\\t", "\t").Replace("\\n", "\n").Replace("\\\\", "\\");
            if (t.IsEnum) return Enum.Parse(t, s);
            return t == typeof(object) ? s : Convert.ChangeType(s, t, Inv);
        }

        static IEnumerable<System.Reflection.PropertyInfo> Saved(Type t) =>
            t.GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0 && p.PropertyType != typeof(AcadAcCmColor));

        static string Line(string kind, object o) =>
            kind + "\t" + o.GetType().Name + string.Concat(Saved(o.GetType()).Select(p => "\t" + p.Name + "=" + Text(p.GetValue(o))));

        public static void Write(AcadDatabase db, string fileName)
        {
            using (var w = new StreamWriter(fileName))
            {
                foreach (var l in db.Layers.List) w.WriteLine("LAYER\t" + Text(l.Name) + "\t" + Text(l.Linetype) + "\t" + (int)l.TrueColor.ColorIndex);
                foreach (var l in db.Linetypes.List.Skip(3)) w.WriteLine("LTYPE\t" + Text(l.Name) + "\t" + Text(l.Description));
                foreach (var b in db.Blocks.List)
                {
                    w.WriteLine("BLOCK\t" + Text(b.Name) + "\t" + Text(b.Origin));
                    foreach (var e in b.Items)
                    {
                        w.WriteLine(Line("ENTITY", e));
                        if (e is AcadBlockReference r) foreach (var a in r.Attributes) w.WriteLine(Line("ATTRIB", a));
                        if (e is AcadTable t) w.WriteLine("CELLS\t" + string.Join("\t", t.Save().Select(Text)));
                    }
                }
            }
        }

        public static void Read(AcadDatabase db, string fileName)
        {
            AcadBlock block = null;
            AcadBlockReference reference = null;
            foreach (var line in File.ReadLines(fileName))
            {
                var f = line.Split('\t');
                switch (f[0])
                {
                    case "LAYER":
                        db.Layers.Add((string)Value(f[1], typeof(string))).Linetype = (string)Value(f[2], typeof(string));
                        db.Layers.Item((string)Value(f[1], typeof(string))).TrueColor.ColorIndex = (AcColor)int.Parse(f[3], Inv);
                        break;
                    case "LTYPE":
                        db.Linetypes.List.Add(new AcadLineType { Name = (string)Value(f[1], typeof(string)), Description = (string)Value(f[2], typeof(string)) });
                        break;
                    case "BLOCK":
                        var name = (string)Value(f[1], typeof(string));
                        block = db.Blocks.List.FirstOrDefault(b => b.Name == name) ?? db.Blocks.Add(Value(f[2], typeof(object)), name);
                        break;
                    case "CELLS":
                        ((AcadTable)block.Items.Last()).Load(f.Skip(1).Select(x => (string)Value(x, typeof(string))).ToArray());
                        break;
                    case "ENTITY":
                    case "ATTRIB":
                        var type = typeof(AcadEntity).Assembly.GetType(typeof(AcadEntity).Namespace + "." + f[1]);
                        var entity = (AcadEntity)Activator.CreateInstance(type, true);
                        foreach (var pair in f.Skip(2).Select(x => x.Split(new[] { '=' }, 2)))
                        {
                            var p = type.GetProperty(pair[0]);
                            p.SetValue(entity, Value(pair[1], p.PropertyType));
                        }
                        if (f[0] == "ATTRIB") { entity.Owner = block; reference.Attributes.Add((AcadAttributeReference)entity); }
                        else { block.Append(entity, keepLayer: true); reference = entity as AcadBlockReference; }
                        break;
                }
            }
        }
    }
}
