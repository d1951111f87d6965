// Stand-in for Excel driven by COM (Microsoft.Office.Interop.Excel, not on NuGet nor Mono): the members FrmLanguage calls, over NPOI workbooks.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetType
    {
        xlWorksheet = -4167
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
            SheetsInNewWorkbook = 1;
        }

        public string DefaultFilePath { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }
        public bool AlertBeforeOverwriting { get; set; }
        public int SheetsInNewWorkbook { get; set; }
        public Workbooks Workbooks { get; private set; }

        /// <summary>
        /// The cells of the first sheet of the workbook opened or added last.
        /// </summary>
        public Range Cells
        {
            get { return ((Worksheet)Workbooks.Active.Worksheets[1]).Cells; }
        }

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class Workbooks
    {
        private readonly Application app;
        private readonly List<Workbook> books = new List<Workbook>();

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        internal Workbook Active
        {
            get { return books[books.Count - 1]; }
        }

        /// <summary>
        /// The template argument is ignored, so each new workbook is an empty .xls one with
        /// SheetsInNewWorkbook sheets (at least one). Excel would base the workbook on the given
        /// template.
        /// </summary>
        public Workbook Add(object template)
        {
            Workbook book = new Workbook(new HSSFWorkbook());
            for (int i = 0; i < Math.Max(1, app.SheetsInNewWorkbook); i++)
            {
                book.Worksheets.Add(null, null, 1, XlSheetType.xlWorksheet);
            }
            books.Add(book);
            return book;
        }

        public Workbook Open(string filename, params object[] options)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                Workbook book = new Workbook(WorkbookFactory.Create(fs));
                books.Add(book);
                return book;
            }
        }

        public void Close()
        {
            books.Clear();
        }
    }

    public class Workbook
    {
        internal readonly IWorkbook Book;

        internal Workbook(IWorkbook book)
        {
            Book = book;
            Worksheets = new Sheets(this);
        }

        public Sheets Worksheets { get; private set; }

        /// <summary>
        /// Writes the workbook to the file; a name ending in .xlsx gets the Open XML format.
        /// </summary>
        public void SaveCopyAs(object filename)
        {
            string path = filename.ToString();
            IWorkbook book = Book;
            if (path.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) && book is HSSFWorkbook)
            {
                book = new XSSFWorkbook();
                for (int i = 0; i < Book.NumberOfSheets; i++)
                {
                    ISheet from = Book.GetSheetAt(i);
                    ISheet to = book.CreateSheet(from.SheetName);
                    for (int r = 0; r <= from.LastRowNum; r++)
                    {
                        IRow row = from.GetRow(r);
                        if (row == null) continue;
                        IRow newRow = to.CreateRow(r);
                        for (int c = 0; c < row.LastCellNum; c++)
                        {
                            ICell cell = row.GetCell(c);
                            if (cell != null) newRow.CreateCell(c).SetCellValue(cell.ToString());
                        }
                    }
                }
            }
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }

        /// <summary>
        /// The body is empty. Nothing is saved even when saveChanges is true, and the workbook
        /// stays in Workbooks, unlike Excel, which closes the workbook and saves it when asked.
        /// </summary>
        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
        }
    }

    public class Sheets
    {
        private readonly Workbook owner;

        internal Sheets(Workbook owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.Book.NumberOfSheets; }
        }

        /// <summary>
        /// A sheet by its number (from 1) or its name.
        /// </summary>
        public object this[object index]
        {
            get
            {
                // A name with no matching sheet gives null here, whereas Excel throws a COM
                // exception.
                ISheet sheet = index is string ? owner.Book.GetSheet((string)index) : owner.Book.GetSheetAt(Convert.ToInt32(index) - 1);
                return sheet == null ? null : new Worksheet(owner, sheet);
            }
        }

        /// <summary>
        /// Adds count sheets (1 when not given) after the last one and returns the last added.
        /// </summary>
        public object Add(object before, object after, object count, object type)
        {
            // The before, after and type arguments are ignored, so sheets always go at the end.
            // Excel, given neither before nor after, inserts them ahead of the active sheet.
            int n = count is int ? Math.Max(1, (int)count) : 1;
            ISheet sheet = null;
            for (int i = 0; i < n; i++)
            {
                sheet = owner.Book.CreateSheet("Sheet" + (owner.Book.NumberOfSheets + 1));
            }
            return new Worksheet(owner, sheet);
        }
    }

    public class Worksheet
    {
        private readonly Workbook owner;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook owner, ISheet sheet)
        {
            this.owner = owner;
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { owner.Book.SetSheetName(owner.Book.GetSheetIndex(Sheet), value); }
        }

        public Range Cells
        {
            get { return new Range(Sheet, 0, 0, -1, -1); }
        }

        /// <summary>
        /// From the first row to the last row holding cells, and as many columns as the widest row.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                int lastColumn = 0;
                for (int r = 0; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row != null) lastColumn = Math.Max(lastColumn, row.LastCellNum);
                }
                // This range always starts at A1, and an empty sheet gives a last row of -1 and so
                // a row count of 0. Excel's UsedRange starts at the first used cell and is never
                // empty.
                return new Range(Sheet, 0, 0, Sheet.PhysicalNumberOfRows == 0 ? -1 : Sheet.LastRowNum, lastColumn - 1);
            }
        }

        public RangeAccessor Range
        {
            get { return new RangeAccessor(Sheet); }
        }
    }

    /// <summary>
    /// Worksheet.Range["A1", "B1"]
    /// </summary>
    public class RangeAccessor
    {
        private readonly ISheet sheet;

        internal RangeAccessor(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object cell1, object cell2]
        {
            get
            {
                CellReference a = new CellReference(cell1.ToString());
                CellReference b = new CellReference((cell2 ?? cell1).ToString());
                return new Range(sheet, a.Row, a.Col, b.Row, b.Col);
            }
        }
    }

    /// <summary>
    /// The cells from (firstRow, firstColumn) to (lastRow, lastColumn), counted from 0; a last of
    /// -1 means the sheet's whole extent.
    /// </summary>
    public class Range
    {
        private readonly ISheet sheet;
        private readonly int firstRow, firstColumn, lastRow, lastColumn;

        internal Range(ISheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        /// <summary>
        /// A cell by row and column, counted from 1 within the range; setting it writes the value.
        /// </summary>
        public object this[object row, object column]
        {
            get { return Cell(Convert.ToInt32(row), Convert.ToInt32(column)); }
            set
            {
                int r = firstRow + Convert.ToInt32(row) - 1, c = firstColumn + Convert.ToInt32(column) - 1;
                IRow sheetRow = sheet.GetRow(r) ?? sheet.CreateRow(r);
                ICell cell = sheetRow.GetCell(c) ?? sheetRow.CreateCell(c);
                // Only double and int are stored as numbers. Anything else, including a numeric
                // string or a bool, is stored as text, while Excel converts such values into
                // numbers or booleans.
                if (value is double || value is int)
                {
                    cell.SetCellValue(Convert.ToDouble(value));
                }
                else
                {
                    cell.SetCellValue(value == null ? "" : value.ToString());
                }
            }
        }

        private Range Cell(int row, int column)
        {
            int r = firstRow + row - 1, c = firstColumn + column - 1;
            return new Range(sheet, r, c, r, c);
        }

        private ICell FirstCell
        {
            get
            {
                IRow row = sheet.GetRow(firstRow);
                return row == null ? null : row.GetCell(firstColumn);
            }
        }

        public object Value2
        {
            get
            {
                ICell cell = FirstCell;
                if (cell == null || cell.CellType == CellType.Blank) return null;
                return cell.CellType == CellType.Numeric ? (object)cell.NumericCellValue : cell.ToString();
            }
        }

        public object Text
        {
            get
            {
                ICell cell = FirstCell;
                // This is the cell's raw text form from NPOI, not the formatted display text that
                // Excel's Range.Text gives.
                return cell == null ? "" : cell.ToString();
            }
        }

        public Range Rows
        {
            get { return this; }
        }

        public Range Columns
        {
            get { return new Range(sheet, firstRow, firstColumn, lastRow, lastColumn) { countColumns = true }; }
        }

        private bool countColumns;

        public int Count
        {
            get { return countColumns ? lastColumn - firstColumn + 1 : lastRow - firstRow + 1; }
        }

        public Range EntireColumn
        {
            get { return this; }
        }

        /// <summary>
        /// Hides or shows the range's columns.
        /// </summary>
        public bool Hidden
        {
            get { return sheet.IsColumnHidden(firstColumn); }
            set
            {
                for (int c = firstColumn; c <= lastColumn; c++)
                {
                    sheet.SetColumnHidden(c, value);
                }
            }
        }
    }
}
