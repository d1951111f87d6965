/*
 * Moves tabular data between .NET DataTable/DataSet objects and legacy .xls workbooks through
 * NPOI's HSSF model, and builds a multi-sheet project report from a language-specific template.
 * The export path writes each table to one or more sheets with a title row and a bold
 * column-header row, then returns the workbook as an in-memory stream. The import paths load a
 * whole file into an HSSFWorkbook, then copy cell text into string-typed DataTables, either by
 * first-row headers or by the fixed fourth-row header used by GetSheetData. The report path has a
 * strict order: load the template, keep or clone one group of six sheets per floor, remove the
 * template originals, renumber the names, then fill the cover, summary and per-floor sheets by
 * position, save the file and open it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Data;
using VALVAFEN.Forms;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Comm;
using VALVAFEN.Common;
namespace GarsaLin.Common
{
    public partial class NPOIHelper
    {
        #region 导出Excel  无模板
        /// <summary>
        /// DataTable导出到Excel的MemoryStream
        /// </summary>
        /// <param name="dtSource">源DataTable</param>
        /// <param name="strHeaderText">表头文本</param>
        public static void Export(DataTable dtSource, string strHeaderText, string strFileName)
        {
            // DataTable can belong to only one DataSet, so this Add throws if dtSource is already
            // held by another DataSet.
            DataSet ds = new DataSet();
            ds.Tables.Add(dtSource);

            // IsHide is false here, so no columns are hidden in this path. The memory stream is
            // disposed as soon as its bytes are copied out.
            using (MemoryStream ms = Export(ds, strHeaderText, false))
            {
                // FileMode.Create truncates an existing file, so any previous workbook at
                // strFileName is overwritten without a prompt.
                using (FileStream fs = new FileStream(strFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    // ToArray copies the whole buffer whatever the current Position is, so the
                    // rewind done at the end of the DataSet overload does not matter here.
                    byte[] data = ms.ToArray();
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                }
            }
        }

        /// <summary>
        /// DataSet导出到Excel的MemoryStream
        /// </summary>
        /// <param name="ds">源DataSet</param>
        /// <param name="strHeaderText">表头文本</param>
        public static MemoryStream Export(DataSet ds, String strHeaderText, bool IsHide)
        {
            // All tables share one workbook. Each table starts its own sheet, named after
            // DataTable.TableName.
            HSSFWorkbook workbook = new HSSFWorkbook();
            foreach (DataTable dtSource in ds.Tables)
            {
                string TableName = dtSource.TableName;
                ISheet sheet = workbook.CreateSheet(TableName);
                #region 日期类型转换
                // Each table gets one date style, and every DateTime cell of that table reuses it.
                ICellStyle cellStyle = workbook.CreateCellStyle();
                IDataFormat format = workbook.CreateDataFormat();
                cellStyle.DataFormat = format.GetFormat("yyyy-mm-dd");
                #endregion
                // Width per column is the byte length of the longest text in code page 936,
                // counting the header too. There a Chinese character takes two bytes and an ASCII
                // character one, so "名称" counts 4 and "abc" counts 3.
                int[] arrColWidth = new int[dtSource.Columns.Count];
                foreach (DataColumn item in dtSource.Columns)
                {
                    arrColWidth[item.Ordinal] = Encoding.GetEncoding(936).GetBytes(item.ColumnName.ToString()).Length;
                }
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    for (int j = 0; j < dtSource.Columns.Count; j++)
                    {
                        // Every cell is converted with ToString, so a DBNull value counts as
                        // length 0 and never widens a column.
                        int intTemp = Encoding.GetEncoding(936).GetBytes(dtSource.Rows[i][j].ToString()).Length;
                        if (intTemp > arrColWidth[j])
                        {
                            arrColWidth[j] = intTemp;
                        }
                    }
                }


                // rowIndex is the next free row on the current sheet. Its value 0 makes the first
                // loop pass write the headers.
                int rowIndex = 0;
                if (string.IsNullOrEmpty(strHeaderText))//表头为空
                {
                    rowIndex = 0;
                }
                foreach (DataRow row in dtSource.Rows)
                {
                    #region 新建表，填充表头，填充列头，样式
                    // At row 65535 the current sheet is full, so a new sheet named after the table
                    // plus the sheet count is started and the title and column header rows are
                    // written again.
                    if (rowIndex == 65535 || rowIndex == 0)
                    {
                        // Only the rollover case creates a sheet here, because the first sheet for
                        // the table already exists. Worked example: a single table "T" that fills
                        // its first sheet continues on "T_1", since NumberOfSheets is 1 before the
                        // new sheet is created.
                        if (rowIndex != 0)
                        {
                            sheet = workbook.CreateSheet(TableName + "_" + workbook.NumberOfSheets);
                            rowIndex = 0;
                        }
                        // With a title the column headers go to row 1 and data starts at row 2.
                        // Without a title the column headers take row 0 and data starts at row 1.
                        if (!string.IsNullOrEmpty(strHeaderText))//表头不为空,有衔接线的表头需要需要用到
                        {
                            #region 表头及样式
                            {
                                // The title is only written when rowIndex is 0, so the merge below
                                // can use row 0 directly. It spans from the first column to the
                                // last one.
                                IRow headerRow = sheet.CreateRow(rowIndex);
                                rowIndex += 1;
                                headerRow.HeightInPoints = 25;
                                headerRow.CreateCell(0).SetCellValue(strHeaderText);

                                ICellStyle headStyle = workbook.CreateCellStyle();
                                headStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                                IFont font = workbook.CreateFont();
                                font.FontHeightInPoints = 20;
                                // 700 is the bold weight in the BIFF font record. 400 is normal.
                                font.Boldweight = 700;
                                headStyle.SetFont(font);
                                headerRow.GetCell(0).CellStyle = headStyle;
                                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, dtSource.Columns.Count - 1));
                            }
                            #endregion
                        }



                        #region 列头及样式
                        {
                            IRow headerRow = sheet.CreateRow(rowIndex);
                            rowIndex += 1;
                            // A new header style and font are created every time a sheet begins,
                            // so each rollover sheet adds two more of these objects to the
                            // workbook.
                            ICellStyle headStyle = workbook.CreateCellStyle();
                            headStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                            IFont font = workbook.CreateFont();
                            font.FontHeightInPoints = 10;
                            font.Boldweight = 700;
                            headStyle.SetFont(font);

                            foreach (DataColumn column in dtSource.Columns)
                            {
                                headerRow.CreateCell(column.Ordinal).SetCellValue(column.ColumnName);
                                headerRow.GetCell(column.Ordinal).CellStyle = headStyle;

                                //设置列宽
                                int arrColWidthVV = 6000;
                                // Column width is in 1/256 of a character, so 6000 gives about 23
                                // characters for every column, whatever the widths computed above.
                                sheet.SetColumnWidth(column.Ordinal, arrColWidthVV);
                                //隐藏列
                                if (IsHide)
                                {
                                    // When IsHide is set, the first two columns of every sheet are
                                    // hidden. Repeating the call for each header column has the
                                    // same effect as calling it once.
                                    sheet.SetColumnHidden(0, true);
                                    sheet.SetColumnHidden(1, true);
                                }
                            }
                        }

                        #endregion

                    }
                    #endregion

                    #region 填充内容
                    IRow dataRow = sheet.CreateRow(rowIndex);
                    foreach (DataColumn column in dtSource.Columns)
                    {
                        ICell newCell = dataRow.CreateCell(column.Ordinal);

                        // A DBNull value becomes an empty string here. The typed branches then
                        // parse this text, so a null DateTime fails TryParse and is written as
                        // DateTime.MinValue with the date format, and a null number is written as
                        // 0.
                        string drValue = row[column].ToString();

                        switch (column.DataType.ToString())
                        {
                            case "System.String"://字符串类型
                                newCell.SetCellValue(drValue);
                                break;
                            case "System.DateTime"://日期类型
                                DateTime dateV;
                                // The value goes through text and back with the current culture's
                                // formats. If the text from ToString does not parse, dateV keeps
                                // its default value.
                                DateTime.TryParse(drValue, out dateV);
                                newCell.SetCellValue(dateV);

                                newCell.CellStyle = cellStyle;//格式化显示
                                break;
                            case "System.Boolean"://布尔型
                                bool boolV = false;
                                bool.TryParse(drValue, out boolV);
                                newCell.SetCellValue(boolV);
                                break;
                            case "System.Int16"://整型
                            // Every integer type is parsed as int. An Int64 value outside the int
                            // range fails TryParse and is written as 0.
                            case "System.Int32":
                            case "System.Int64":
                            case "System.Byte":
                                int intV = 0;
                                int.TryParse(drValue, out intV);
                                newCell.SetCellValue(intV);
                                break;
                            // Decimal values are stored as double, the only numeric type an Excel
                            // cell holds.
                            case "System.Decimal"://浮点型
                            case "System.Double":
                                double doubV = 0;
                                double.TryParse(drValue, out doubV);
                                newCell.SetCellValue(doubV);
                                break;
                            case "System.DBNull"://空值处理
                                newCell.SetCellValue("");
                                break;
                            // Any type not listed, for example Guid or Single, is written as an
                            // empty string.
                            default:
                                newCell.SetCellValue("");
                                break;
                        }

                    }
                    #endregion
                    // rowIndex moves on after each data row. When it reaches 65535, the check at
                    // the top of the loop starts a new sheet before the next row is written.
                    rowIndex++;
                }
            }
            // The caller gets back the stream positioned at the start and is responsible for
            // disposing it.
            MemoryStream ms = new MemoryStream();
            {
                // The workbook is serialized in full to the stream. Position is reset to 0 so the
                // caller can read from the start without seeking.
                workbook.Write(ms);
                ms.Flush();
                ms.Position = 0;

                return ms;
            }
        }
        #endregion

        /// <summary>
        /// Excel读取导入
        /// </summary>
        /// <param name="strFileName">文件路径</param>
        /// <returns></returns>
        public static DataTable Import(string strFileName)
        {
            try
            {
                DataTable dt = new DataTable();
                //首先先加载Excel文件的其中一个sheet，其中fs是获取文件路径的一个fileStream
                HSSFWorkbook hssfworkbook;
                // HSSFWorkbook reads the whole file in its constructor, so the file handle can be
                // released before any sheet is accessed.
                using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
                {
                    hssfworkbook = new HSSFWorkbook(file);
                }
                // Only the sheet named 数据 is imported. If it is absent, the user sees a message
                // box and gets an empty table with no columns, not an exception.
                ISheet sheet = hssfworkbook.GetSheet("数据");
                if (sheet == null)
                {
                    MessageBox.Show("请将要导入Sheet表命名为“数据”");
                    return dt;
                }

                string currSheetName = sheet.SheetName;





                //获取这个sheet表的行数，每行有多少列
                IEnumerator rows = sheet.GetRowEnumerator();
                //获取第一行,即Excel中第一行（也就是标题行）
                IRow headerRow = sheet.GetRow(0);
                // LastCellNum is one past the last cell index. A header with cells in columns A to
                // D gives 4, so columns 0 to 3 are created. Row 0 must exist, and every header
                // cell up to that point must be present, or GetCell returns null and ToString
                // throws.
                int cellCount = headerRow.LastCellNum;
                for (int j = 0; j < cellCount; j++)
                {

                    ICell cell = headerRow.GetCell(j);
                    // Every column is typed as string. Two headers with the same text make
                    // Columns.Add throw a DuplicateNameException. An empty header is given a
                    // default name such as Column1.
                    dt.Columns.Add(cell.ToString(), typeof(string));
                }
                //循环行
                for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    // Rows that were never created in the file are skipped, so blank lines in the
                    // sheet produce no DataRow.
                    if (row == null)
                    {
                        continue;
                    }
                    DataRow dataRow = dt.NewRow();
                    //循环行的每一列,给dataRow赋值
                    for (int j = row.FirstCellNum; j < cellCount; j++)
                    {
                        if (row.GetCell(j) != null)
                            dataRow[j] = row.GetCell(j).ToString();
                    }
                    //添加行数据
                    dt.Rows.Add(dataRow);
                }
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #region 导入所有页的数据到DataSet
        public static DataSet ExcelToImport(string FileName)
        {
            try
            {
                DataSet ds = new DataSet();
                //首先先加载Excel文件的其中一个sheet，其中fs是获取文件路径的一个fileStream
                HSSFWorkbook hssfworkbook;
                using (FileStream file = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                {
                    hssfworkbook = new HSSFWorkbook(file);
                }


                // Every sheet of the workbook becomes one DataTable named after the sheet, with
                // the same first-row-header rules as Import.
                for (int j = 0; j < hssfworkbook.Count; j++)
                {
                    //获取这个sheet表的行数，每行有多少列
                    ISheet sheet = hssfworkbook.GetSheetAt(j);
                    DataTable dt = new DataTable(sheet.SheetName.ToString());
                    IEnumerator rows = sheet.GetRowEnumerator();
                    //获取第一行,即Excel中第一行（也就是标题行）
                    IRow headerRow = sheet.GetRow(0);
                    // A sheet with no row 0 makes headerRow null. The exception this causes is
                    // caught below, so the whole call returns null, not a partial DataSet.
                    int cellCount = headerRow.LastCellNum;
                    for (int i = 0; i < cellCount; i++)
                    {

                        ICell cell = headerRow.GetCell(i);
                        dt.Columns.Add(cell.ToString(), typeof(string));
                    }
                    //循环行
                    for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                    {
                        IRow row = sheet.GetRow(i);
                        if (row == null)
                        {
                            continue;
                        }
                        DataRow dataRow = dt.NewRow();
                        //循环行的每一列,给dataRow赋值
                        for (int k = row.FirstCellNum; k < cellCount; k++)
                        {
                            if (row.GetCell(k) != null)
                                dataRow[k] = row.GetCell(k).ToString();
                        }
                        //添加行数据
                        dt.Rows.Add(dataRow);
                    }

                    ds.Tables.Add(dt);


                }
                return ds;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, an unreadable workbook or a duplicate
                // header, is swallowed and reported only as a null return. Callers must check for
                // null.
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Excel读取导入
        /// </summary>
        /// <param name="strFileName">文件路径</param>
        /// <returns></returns>
        public static DataTable Import(string strFileName, string Title)
        {
            DataTable dt = new DataTable();
            //首先先加载Excel文件的其中一个sheet，其中fs是获取文件路径的一个fileStream
            HSSFWorkbook hssfworkbook;
            HSSFFormulaEvaluator e;
            using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
            {
                hssfworkbook = new HSSFWorkbook(file);
                // The formula evaluator is bound to the workbook, not to the file stream, so it
                // stays usable after the stream is closed.
                e = new HSSFFormulaEvaluator(hssfworkbook);
            }
            // Only the first sheet is read, whatever its name.
            ISheet sheet = hssfworkbook.GetSheetAt(0);





            //获取这个sheet表的行数，每行有多少列
            IEnumerator rows = sheet.GetRowEnumerator();
            //获取第一行,即Excel中第一行（也就是标题行）
            IRow headerRow = sheet.GetRow(0);
            int cellCount = headerRow.LastCellNum;
            for (int j = 0; j < cellCount; j++)
            {
                string strHeaderCellValue = string.Empty;
                ICell cell = headerRow.GetCell(j);
                // Header text is resolved by cell type. A numeric header such as 2023 becomes
                // "2023", and a formula header uses its evaluated string result. Other types use
                // ToString.
                switch (cell.CellType)
                {
                    case CellType.Numeric:
                        strHeaderCellValue = cell.NumericCellValue.ToString();
                        break;
                    case CellType.Formula:
                        strHeaderCellValue = e.Evaluate(cell).StringValue;
                        break;
                    default:
                        strHeaderCellValue = cell.ToString();
                        break;
                }

                dt.Columns.Add(strHeaderCellValue, typeof(string));
            }

            //循环行
            for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                DataRow dataRow = dt.NewRow();
                //循环行的每一列,给dataRow赋值
                for (int j = row.FirstCellNum; j < cellCount; j++)
                {
                    // Data cells are copied with ToString only, without the formula evaluation
                    // used for the header row.
                    if (row.GetCell(j) != null)
                        dataRow[j] = row.GetCell(j).ToString();
                }
                //添加行数据
                dt.Rows.Add(dataRow);
            }
            return dt;
        }

        #region 导出值为整数，获取不到小数和百分比
        public static DataSet ImportExcel(string strFileName)
        {
            try
            {
                DataSet ds = new DataSet();
                //首先先加载Excel文件的其中一个sheet，其中fs是获取文件路径的一个fileStream
                HSSFWorkbook hssfworkbook;
                using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
                {
                    hssfworkbook = new HSSFWorkbook(file);
                }
                ISheet sheet = null;
                IRow headRow = null;
                for (int iSheet = 0; iSheet < hssfworkbook.NumberOfSheets; iSheet++)
                {
                    sheet = hssfworkbook.GetSheetAt(iSheet);
                    // Sheets whose names contain "0000" or "StartUp" are skipped, as are sheets
                    // without a fourth row (index 3), which GetSheetData needs as its header.
                    if (sheet.SheetName.Contains("0000") || sheet.SheetName.Contains("StartUp"))
                    {
                        continue;
                    }
                    headRow = sheet.GetRow(3);
                    if (headRow == null)
                        continue;
                    GetSheetData(ds, sheet);
                }


                return ds;
            }
            catch (Exception ex)
            {
                // The error is logged with its stack trace, and the bare throw passes the original
                // exception to the caller unchanged.
                VALVAFEN.Common.Logger.WriteSystemlog("ImportExcel 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
                throw;
            }
        }
        #endregion

        public static DataSet GetSheetData(DataSet ds, ISheet sheet)
        {
            // Row index 3 holds the column names. Data is read from that same row onward, so the
            // first DataRow holds the header texts themselves.
            IRow headRow = sheet.GetRow(3);
            IRow contralr = sheet.GetRow(2);
            // This is LastCellNum, one past the last header cell. The column loop below goes up to
            // and including it, but GetCell returns null there, so that final pass is skipped.
            int FirstRowNm = headRow.LastCellNum;
            DataTable dt = new DataTable();
            dt.TableName = sheet.SheetName;
            ds.Tables.Add(dt);
            // One empty DataRow is made for every sheet row from 0 to LastRowNum, and sheet row i
            // is written into DataRow i-3. With LastRowNum 10 there are 11 DataRows: sheet rows 3
            // to 10 fill rows 0 to 7, and rows 8 to 10 stay blank.
            for (int i = 0; i <= sheet.LastRowNum; i++)
            {
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
            }
            // Columns A and B (indexes 0 and 1) are never imported. Reading starts at column C.
            for (int col = 2; col <= FirstRowNm; col++)
            {
                ICell cell = headRow.GetCell(col);
                ICell Control = contralr.GetCell(col);
                // Header cells that are missing or empty produce no column, so their data is
                // dropped.
                if (cell == null)
                {
                    continue;
                }

                else if (cell.ToString() == string.Empty)
                {
                    continue;
                }

                else if (dt.Columns.Contains(cell.ToString()))
                {
                    // A repeated header name gets its column index appended, so a second "Temp" in
                    // column 5 becomes "Temp5".
                    string dtname = cell.ToString() + cell.ColumnIndex.ToString();
                    dt.Columns.Add(dtname);
                    for (int i = 3; i <= sheet.LastRowNum; i++)
                    {
                        IRow newrow = sheet.GetRow(i);
                        if (newrow == null)
                        {
                            continue;
                        }
                        if (newrow.GetCell(col) != null)
                        {
                            // SetCellType changes the cell inside the loaded workbook so that
                            // StringCellValue gives text, for example 1.5 becomes "1.5". The file
                            // on disk is not changed.
                            newrow.GetCell(col).SetCellType(CellType.String);
                            dt.Rows[i - 3][dtname.ToString()] = newrow.GetCell(col).StringCellValue;
                        }
                    }
                }

                else
                {
                    dt.Columns.Add(cell.ToString());
                    for (int i = 3; i <= sheet.LastRowNum; i++)
                    {
                        IRow newrow = sheet.GetRow(i);
                        if (newrow == null)
                        {
                            continue;
                        }
                        if (newrow.GetCell(col) != null)
                        {
                            newrow.GetCell(col).SetCellType(CellType.String);
                            dt.Rows[i - 3][cell.ToString()] = newrow.GetCell(col).StringCellValue;
                        }
                    }
                }


            }
            return ds;
        }

        #region 导出excel文件
        /// <summary>
        /// 导出excel文件
        /// </summary>
        /// <param name="listfloor">楼层信息</param>
        /// <param name="project">项目信息</param>
        /// <param name="FileName">文件名</param>
        /// <param name="FilePath">文件路径</param>
        public static void ExprotProjectReport(List<Floor> listfloor,ProjectInfo project, string FileName, string FilePath)
        {
            // A null floor list or project ends the export silently, with no file and no message.
            if (listfloor == null || project == null)
            {
                return;
            }
            String localPath;
            // IsCH is true only for "lang-zh". It is passed to the proposal and SPEC writers.
            bool IsCH = true;
            if (LocalSetting.SettingPar.Language != "lang-zh")
            {
                IsCH = false;
            }
            switch (LocalSetting.SettingPar.Language)
            {
                case "lang-zh":
                    localPath = System.AppDomain.CurrentDomain.BaseDirectory + "template\\ProjectReport_CN.xls";
                    break;
                case "lang-en":
                    localPath = System.AppDomain.CurrentDomain.BaseDirectory + "template\\ProjectReport_EN.xls";
                    break;
                case "lang-sp":
                    localPath = System.AppDomain.CurrentDomain.BaseDirectory + "template\\ProjectReport_SP.xls";
                    break;
                case "lang-pu":
                    localPath = System.AppDomain.CurrentDomain.BaseDirectory + "template\\ProjectReport_PU.xls";
                    break;
                case "lang-fr":
                    localPath = System.AppDomain.CurrentDomain.BaseDirectory + "template\\ProjectReport_FR.xls";
                    break;
                default:
                    localPath = System.AppDomain.CurrentDomain.BaseDirectory + "template\\ProjectReport_EN.xls";
                    break;
            }
            // If the template for the chosen language is missing, the English template is used
            // instead.
            if (!System.IO.File.Exists(localPath))
            {
                localPath = System.AppDomain.CurrentDomain.BaseDirectory + "template\\ProjectReport_EN.xls";
            } 
            string path = FilePath + "\\" + FileName + ".xls";
            // An existing report of the same name needs a Yes from the user before it is replaced.
            // Any other answer ends the export. ThreadManager.IsClose is called before this dialog
            // is shown.
            if (File.Exists(path))
            {
                ThreadManager.IsClose();
                if (DialogResult.Yes != MessageBox.Show(string.Format(Localization.GetShonMsg("40027"), FileName + ".xls"), "", MessageBoxButtons.YesNo))
                {
                    return;
                }
            }
            ThreadManager.OpenThread();
            try
            {
                HSSFWorkbook workbook;  //创建的excel对象
                #region 准备数据
                using (FileStream fs = File.OpenRead(localPath))
                {
                    workbook = new HSSFWorkbook(fs);
                    ICellStyle cellStyle = workbook.CreateCellStyle();
                    IFont font = workbook.CreateFont();
                    try
                    {
                        //读模板
                        for (int i = 0; i < listfloor.Count; i++)
                        {
                            //复制表单
                            if (listfloor.Count==1)
                            {
                                // Floors that are not HeatPumpWater keep the plain "Piping" sheet.
                                // HeatPumpWater floors keep "Piping 2" when they have translator
                                // units. Otherwise, when they have generator units, they keep
                                // "Piping 4" if the first outdoor unit's name is in odusModels_B,
                                // or else "Piping 3".
                                if (listfloor[i].IsHeatPump != (int)FunType.HeatPumpWater)
                                {
                                    workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 2"));
                                    workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 3"));
                                    workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 4"));
                                }
                                else
                                {
                                    workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping"));
                                    if (listfloor[0].TranslatorUnitList != null && listfloor[0].TranslatorUnitList.Count() > 0)
                                    {
                                        workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 3"));
                                        workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 4"));
                                        workbook.SetSheetName(workbook.GetSheetIndex("Piping 2"), "Piping");
                                    }
                                    else if (listfloor[0].GeneratorUntiList.Count > 0)
                                    {
                                        if (odusModels_B.Contains(listfloor[0].ODACUnitList[0].Name))
                                        {
                                            workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 2"));
                                            workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 3"));
                                            workbook.SetSheetName(workbook.GetSheetIndex("Piping 4"), "Piping");
                                        }
                                        else
                                        {
                                            workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 2"));
                                            workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 4"));
                                            workbook.SetSheetName(workbook.GetSheetIndex("Piping 3"), "Piping");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //复制表单
                                if (listfloor[i].IsHeatPump != (int)FunType.HeatPumpWater)
                                {
                                    // With several floors, each floor gets clones of the template
                                    // sheets, added at the end of the workbook in this order. That
                                    // order is what the i * 6 indexing further down relies on.
                                    ISheet sheet1 = workbook.CloneSheet(workbook.GetSheetIndex("Proposal"));
                                    ISheet sheet2 = workbook.CloneSheet(workbook.GetSheetIndex("Condition"));
                                    ISheet sheet3 = workbook.CloneSheet(workbook.GetSheetIndex("System"));
                                    ISheet sheet4 = workbook.CloneSheet(workbook.GetSheetIndex("Piping"));
                                    ISheet sheet5 = workbook.CloneSheet(workbook.GetSheetIndex("SPEC"));
                                    ISheet sheet6 = workbook.CloneSheet(workbook.GetSheetIndex("Diagram"));
                                }
                                else
                                {
                                    ISheet sheet1 = workbook.CloneSheet(workbook.GetSheetIndex("Proposal"));
                                    ISheet sheet2 = workbook.CloneSheet(workbook.GetSheetIndex("Condition"));
                                    ISheet sheet3 = workbook.CloneSheet(workbook.GetSheetIndex("System"));
                                    if (listfloor[i].TranslatorUnitList != null && listfloor[i].TranslatorUnitList.Count() > 0)
                                    {
                                        ISheet sheet4 = workbook.CloneSheet(workbook.GetSheetIndex("Piping 2"));
                                        int indext = workbook.GetSheetIndex(sheet4.SheetName);
                                        // The clone is renamed to "Piping (n)" with n = i + 2.
                                        // This keeps a numbered name in parentheses, which the
                                        // renumbering regex below rewrites.
                                        workbook.SetSheetName(indext, string.Format("Piping ({0})", i + 2));
                                    }
                                    else if (listfloor[i].GeneratorUntiList != null && listfloor[i].GeneratorUntiList.Count() > 0)
                                    {
                                        if (odusModels_B.Contains(listfloor[i].ODACUnitList[0].Name))
                                        {
                                            ISheet sheet5 = workbook.CloneSheet(workbook.GetSheetIndex("Piping 4"));
                                            int indext = workbook.GetSheetIndex(sheet5.SheetName);
                                            workbook.SetSheetName(indext, string.Format("Piping ({0})", i + 2));
                                        }
                                        else
                                        {
                                            ISheet sheet5 = workbook.CloneSheet(workbook.GetSheetIndex("Piping 3"));
                                            int indext = workbook.GetSheetIndex(sheet5.SheetName);
                                            workbook.SetSheetName(indext, string.Format("Piping ({0})", i + 2));
                                        }
                                    }
                                    ISheet sheet6 = workbook.CloneSheet(workbook.GetSheetIndex("SPEC"));
                                    ISheet sheet7 = workbook.CloneSheet(workbook.GetSheetIndex("Diagram"));
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while laying out sheets only shows its message. The export
                        // then continues with whatever sheets exist.
                        MessageBox.Show(ex.Message);
                    }
                  
                    // Once every floor has its clones, the template originals are removed, so for
                    // more than one floor the per-floor groups start at index 2.
                    if (listfloor.Count > 1)
                    {
                        workbook.RemoveSheetAt(workbook.GetSheetIndex("Proposal"));
                        workbook.RemoveSheetAt(workbook.GetSheetIndex("Condition"));
                        workbook.RemoveSheetAt(workbook.GetSheetIndex("System"));
                        workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping"));
                        workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 2"));
                        workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 3"));
                        workbook.RemoveSheetAt(workbook.GetSheetIndex("Piping 4"));
                        workbook.RemoveSheetAt(workbook.GetSheetIndex("SPEC"));
                        workbook.RemoveSheetAt(workbook.GetSheetIndex("Diagram"));
                    }
                    // Matches a single digit in parentheses, so "(1)" is rewritten but "(12)" is
                    // left as it is.
                    Regex r = new Regex(@"\(\d{1}\)");
                    int num_Sheet = 1;
                    int num_group = 1;
                    // Sheets from index 1 on are numbered in groups of six: sheets 1 to 6 get
                    // "(1)", sheets 7 to 12 get "(2)", and so on. Sheet 0, the cover, is not
                    // touched.
                    for (int i = 1; i < workbook.NumberOfSheets; i++)
                    {
                        string num = string.Format("({0})", num_Sheet);
                        string resultSheetName = r.Replace(workbook.GetSheetName(i), num);
                        workbook.SetSheetName(i, resultSheetName);
                        num_group++;
                        if (num_group == 7)
                        {
                            num_Sheet++;
                            num_group = 1;
                        }
                    }
                    #endregion 准备数据

                    #region 加logo
                    string VRFlogo = Application.StartupPath+ "\\images\\VRF.png";//VRFlogopath
                    string Logopath = Application.StartupPath + "\\images\\logo.jpg";//logo_setup_path

                    ISheet SheetCover = workbook.GetSheetAt(0);
                    // The cover gets two images, the logo and the VRF image, at different anchor
                    // arguments. Every other sheet gets only the logo, with the same arguments.
                    SetLogo(workbook, SheetCover,   Logopath,true, 0, 0, 1, 1, 1, 1, 2, 3);
                    SetLogo(workbook, SheetCover, VRFlogo, true, 0, 0, 0, 0, 4, 7, 6, 13);
   

                    // The cover is filled from the first floor and the project. Sheet 1 is filled
                    // from the whole floor list.
                    OutputCoverToexcel(listfloor[0], project, SheetCover);
                    SetLogo(workbook, workbook.GetSheetAt(1), Logopath,true,0,0,1,1,1,1,2,3);
                    OutputProjProposalToexcel(listfloor, project, workbook.GetSheetAt(1), IsCH, cellStyle, font);
                    for (int i = 0; i < listfloor.Count; i++)
                    {
                        Floor CurrChooseFloor = listfloor[i];
                        //评估Piping的信息
                        PipingHelper.RefleshDataSource(CurrChooseFloor);//切换楼层时候将数据加载进去

                        // Floor i owns sheets i*6+2 to i*6+7. For floor 1, these are Proposal 8,
                        // Condition 9, System 10, Piping 11, SPEC 12 and Diagram 13. Each is
                        // renamed to the floor name plus its role once it is filled.
                        ISheet Proposalsheet = workbook.GetSheetAt(i * 6 + 2);
                        SetLogo(workbook, Proposalsheet, Logopath, true, 0, 0, 1, 1, 1, 1, 2, 3);
                        OutputProposalToexcel(CurrChooseFloor, project, Proposalsheet, IsCH, cellStyle, font);
                        //修改名称
                        workbook.SetSheetName(i*6+2, CurrChooseFloor.FloorName+"-Proposal");

                        ISheet Conditionsheet = workbook.GetSheetAt(i * 6 + 3);
                        SetLogo(workbook, Conditionsheet, Logopath, true, 0, 0, 1, 1, 1, 1, 2, 3);
                        OutputConditionToexcel(CurrChooseFloor, project, Conditionsheet);
                        //修改名称
                        workbook.SetSheetName(i * 6 + 3, CurrChooseFloor.FloorName + "-Condition");

                        ISheet Systemsheet = workbook.GetSheetAt(i * 6 + 4);
                        SetLogo(workbook, Systemsheet, Logopath, true, 0, 0, 1, 1, 1, 1, 2, 3);
                        OutputSystemToexcel(CurrChooseFloor, project, Systemsheet);
                        //修改名称
                        workbook.SetSheetName(i * 6 + 4, CurrChooseFloor.FloorName + "-System");

                        ISheet Pipingsheet = workbook.GetSheetAt(i * 6 + 5);
                        SetLogo(workbook, Pipingsheet, Logopath, true, 0, 0, 1, 1, 1, 1, 2, 3);
                        OutputPipingToexcel(CurrChooseFloor, project, Pipingsheet);
                        //修改名称
                        workbook.SetSheetName(i * 6 + 5, CurrChooseFloor.FloorName + "-Piping");

                        ISheet SPECsheet = workbook.GetSheetAt(i * 6 + 6);
                        SetLogo(workbook, SPECsheet, Logopath, true, 0, 0, 1, 1, 1, 1, 2, 3);
                        OutputSPECToexcel(CurrChooseFloor, project, SPECsheet, IsCH);
                        //修改名称
                        workbook.SetSheetName(i * 6 + 6, CurrChooseFloor.FloorName + "-SPEC");

                        ISheet Diagramsheet = workbook.GetSheetAt(i * 6 + 7);
                        SetLogo(workbook, Diagramsheet, Logopath, true, 0, 0, 1, 1, 1, 1, 2, 3);
                        // The floor's system diagram must already be saved as FloorId.jpg under
                        // OutputSysImgFilePath. If it is not there, ReadAllBytes throws and no
                        // report file is written.
                        byte[] bytes = System.IO.File.ReadAllBytes(OutputSysImgFilePath + "\\" + CurrChooseFloor.FloorId + ".jpg");
                        int pictureIdx = workbook.AddPicture(bytes, PictureType.JPEG);
                        HSSFPatriarch patriarch = (HSSFPatriarch)Diagramsheet.CreateDrawingPatriarch();
                        //修改名称
                        workbook.SetSheetName(i * 6 + 7, CurrChooseFloor.FloorName + "-Diagram");
                        //图片大小无法控制，不同分辨率大小也不一样
                        HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 1023, 0, 1, 9, 2, 11);//主要是确定图片的位置，DX1距离x原点，因为宽度有限，只能设置为0-1023（含1023） ，DX2一定大于dx1，然后col1 col2是指从第几列第几个偏移列   
                        // The anchor places the picture's top-left at column 1, row 9. Resize then
                        // sets the final size from the image itself.
                        HSSFPicture pict = (HSSFPicture)patriarch.CreatePicture(anchor, pictureIdx);
                        pict.Resize();//根据容器的大小按照比例重设图片宽高. 当图片已超出容器，则按比例比设置图片大小，让容器完全放下图片





                    }
                    // File.Create truncates any existing report at path. The user has already
                    // agreed to this above.
                    using (FileStream files = File.Create(path))
                    {
                        workbook.Write(files);
                    }
                    
                }
                #endregion
                // The saved report opens in the application associated with .xls files.
                System.Diagnostics.Process.Start(path);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 写入Excel传参
        /// <summary>
        /// 写入Cover
        /// </summary>
        private static void OutputCoverToexcel(Floor currChooseFloor, ProjectInfo project, ISheet sheet)
        {
            // Each empty project field is written as "-", so no cover cell is left blank.
            // project.ThePerson must not be null, because its Name is read.
            if (string.IsNullOrEmpty(project.ProjectName))
            {
                SetCellValue(sheet, ExcelReportvalue.projectNameRow, ExcelReportvalue.CoverCol, "-");
            }
            else
            {
                SetCellValue(sheet, ExcelReportvalue.projectNameRow, ExcelReportvalue.CoverCol, project.ProjectName);
            }
            if (string.IsNullOrEmpty(project.OwnerAddr))
            {
                SetCellValue(sheet, ExcelReportvalue.addressRow, ExcelReportvalue.CoverCol, "-");
            }
            else
            {
                SetCellValue(sheet, ExcelReportvalue.addressRow, ExcelReportvalue.CoverCol, project.OwnerAddr);
            }
            if (string.IsNullOrEmpty(project.ThePerson.Name))
            {
                SetCellValue(sheet, ExcelReportvalue.designerRow, ExcelReportvalue.CoverCol, "-");
            }
            else
            {
                SetCellValue(sheet, ExcelReportvalue.designerRow, ExcelReportvalue.CoverCol, project.ThePerson.Name);
            }
            if (string.IsNullOrEmpty(project.OwnerRoomNum))
            {
                SetCellValue(sheet, ExcelReportvalue.numberRow, ExcelReportvalue.CoverCol, "-");
            }
            else
            {
                SetCellValue(sheet, ExcelReportvalue.numberRow, ExcelReportvalue.CoverCol, project.OwnerRoomNum);
            }


            if (string.IsNullOrEmpty(project.DateCreate.ToString()))
            {
                SetCellValue(sheet, ExcelReportvalue.designTimeRow, ExcelReportvalue.CoverCol, "-");
            }
            else
            {
                SetCellValue(sheet, ExcelReportvalue.designTimeRow, ExcelReportvalue.CoverCol, project.DateCreate.ToShortDateString());
            }
            // The From field is always written as "-", whatever the project data.
            SetCellValue(sheet, ExcelReportvalue.FromRow, ExcelReportvalue.CoverCol, "-");

            if (string.IsNullOrEmpty(project.Remark))
            {
                SetCellValue(sheet, ExcelReportvalue.RemarkRow, ExcelReportvalue.CoverCol, "-");
            }
            else
            {
                SetCellValue(sheet, ExcelReportvalue.RemarkRow, ExcelReportvalue.CoverCol, project.Remark);
            }
            // The disclaimer label cell is cleared first. It is filled only when
            // ProjectModificationType is 1, and then the localized label ends in a full-width
            // colon and the localized message goes in the cover value column.
            SetCellValue(sheet, ExcelReportvalue.disclaimerRow, ExcelReportvalue.CoverTitleCol, "");
            if (project.ProjectModificationType==1)
            {
                SetCellValue(sheet, ExcelReportvalue.disclaimerRow, ExcelReportvalue.CoverTitleCol, Localization.GetShonMsg("40023") + "：");
                SetCellValue(sheet, ExcelReportvalue.disclaimerRow, ExcelReportvalue.CoverCol, Localization.GetShonMsg("40022"));
            }
        }
        #endregion

    }
}
