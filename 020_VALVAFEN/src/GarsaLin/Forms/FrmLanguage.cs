/*
 * Edits the localized interface text kept in XML files. It loads lang-en.xml and the
 * current-language file into two XDocuments that the form keeps for its whole life, lists the
 * forms named in Form.xml in a combo box, and shows a grid that pairs the English and
 * current-language values of the selected form's items by key. OK copies grid rows back into both
 * documents and saves both files. Export writes every form's items to an .xls through NPOIHelper,
 * and import reads such a workbook and copies its values into items that match on key and id. The
 * Excel interop helpers at the end write a DataTable or DataSet to a workbook and read a workbook
 * into a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Excel = Microsoft.Office.Interop.Excel;

using VALVAFEN.Common;
using VALVAFEN.UIUtil;
using GarsaLin.Common;

namespace GarsaLin.Forms
{
    public partial class FrmLanguage : BaseForm
    {
        /// <summary>
        /// The paths are built by plain concatenation, so GetStartPath must end with a separator; a
        /// Language setting of "lang-zh" resolves to Language\lang-zh.xml.
        /// </summary>
        string LangeuagePathEn = Utiltity.GetStartPath + @"Language\lang-en.xml";
        string LangeuagePathForm = Utiltity.GetStartPath + @"Language\Form.xml";
        string LangeuagePathCurrent = string.Format(Utiltity.GetStartPath + @"Language\{0}.xml",
            LocalSetting.SettingPar.Language);
        /// <summary>
        /// Grid saves and imports both edit these in-memory trees and write them back, so one save
        /// also writes any changes an earlier step made to either tree.
        /// </summary>
        XDocument doc_en = null;
        XDocument doc_Current = null;
        public FrmLanguage()
        {
            // With AutoGenerateColumns off, the grid shows only the designer columns, bound by
            // DataPropertyName to Key, CurrentLanguage and English; the table's Id column has no
            // grid column. The files load here, so a missing or malformed file throws out of the
            // constructor.
            InitializeComponent();
            dgvlangeuage.AutoGenerateColumns = false;
            doc_en = XDocument.Load(LangeuagePathEn);
            doc_Current = XDocument.Load(LangeuagePathCurrent);
        }
        private object alm;
        /// <summary>
        /// Callers can read this but not set it; only this class can assign the backing field.
        /// </summary>
        public object Response
        {
            get { return alm; }
            private set { alm = value; }
        }
        /// <summary>
        /// 窗体加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmLangeuage_Load(object sender, EventArgs e)
        {
            // BindFrom must run first. Setting SelectedIndex to 0 raises SelectedIndexChanged,
            // which already calls BindXml, so this second call rebinds the same form.
            BindFrom();
            BindXml();
        }
        /// <summary>
        /// 绑定界面
        /// </summary>
        private void BindFrom()
        {
            try
            {
                XDocument doc_from = XDocument.Load(LangeuagePathForm);
                if (doc_from != null)
                {
                    // An Item with key "FrmMain" and value "Main" appears as "FrmMain(Main)";
                    // BindXml and kbOK_Click split on '(' to get back "FrmMain", the element name
                    // of that form's section in the language files.
                    IEnumerable<XElement> itemList = doc_from.Descendants("FormList").Descendants("Item");
                    foreach (var item in itemList)
                    {
                        cmbtitle.Items.Add(item.Attribute("key").Value + "(" + item.Attribute("value").Value + ")");
                    }
                    // If Form.xml lists no items, index 0 is out of range, and the catch shows the
                    // exception message.
                    cmbtitle.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 绑定每个菜单的内容
        /// </summary>
        private void BindXml()
        {
            // "FrmMain(Main)" splits into "FrmMain" and "Main)", and only the first part is used.
            // Split always returns at least one element.
            string[] keyitem = cmbtitle.Text.Trim().Split(new char[] { '(' });
            if (keyitem != null && keyitem.Length > 0)
            {
                // Descendants is lazy and yields an empty sequence rather than null when the
                // section is absent, which leaves an empty grid.
                IEnumerable<XElement> itemList = doc_en.Descendants(keyitem[0]).Descendants("Item");
                IEnumerable<XElement> itemList_current = doc_Current.Descendants(keyitem[0]).Descendants("Item");
                DataTable table = new DataTable("LangeuageXML");
                table.Columns.Add(new DataColumn("Id", typeof(int)));
                table.Columns.Add(new DataColumn("Key", typeof(string)));
                table.Columns.Add(new DataColumn("English", typeof(string)));
                table.Columns.Add(new DataColumn("CurrentLanguage", typeof(string)));
                // For each English item, every current-language item with the same key adds one
                // row, with id and English value taken from the English item. A key listed twice
                // in English and once in the current file gives two rows, and a key missing from
                // either file gives none. A non-numeric id attribute throws when it is put into
                // the int Id column.
                if (itemList != null && itemList_current != null)
                {
                    foreach (var item in itemList)
                    {
                        foreach (var item1 in itemList_current)
                        {
                            if (item.Attribute("key").Value == item1.Attribute("key").Value)
                            {
                                DataRow dr = table.NewRow();
                                dr["Id"] = item.Attribute("id").Value;
                                dr["Key"] = item.Attribute("key").Value;
                                dr["CurrentLanguage"] = item1.Attribute("value").Value;
                                dr["English"] = item.Attribute("value").Value;
                                table.Rows.Add(dr);
                            }
                        }
                    }
                }
                // Binding a new table drops any unsaved edits to the previous form. Rows added
                // with Rows.Add stay in the Added state because nothing accepts them here.
                dgvlangeuage.DataSource = table;
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // This takes the form key from the combo box again; the grid always matches it
                // because every change of selection rebinds.
                string[] keyitem = cmbtitle.Text.Trim().Split(new char[] { '(' });
                IEnumerable<XElement> itemList = doc_en.Descendants(keyitem[0]).Descendants("Item");
                IEnumerable<XElement> itemList_current = doc_Current.Descendants(keyitem[0]).Descendants("Item");
                DataTable table = (DataTable)dgvlangeuage.DataSource;
                //拿到改变行数据

                DataTable tempdatatable = table.GetChanges();
                if (tempdatatable != null)
                {
                    // This accepts changes only on the copy; the bound table keeps its row states,
                    // so pressing OK again writes the same rows again.
                    tempdatatable.AcceptChanges();
                    foreach (DataRow dr in tempdatatable.Rows)
                    {
                        foreach (var item in itemList)
                        {
                            // The match needs both key and id. dr["key"] finds the "Key" column
                            // because DataTable column lookup falls back to a case-insensitive
                            // match. The id is compared as the int's text, so an attribute "07"
                            // does not match a row Id of 7.
                            if (item.Attribute("key").Value == dr["key"].ToString() && item.Attribute("id").Value == dr["Id"].ToString())
                            {
                                string temp = dr["English"].ToString();
                                item.Attribute("value").Value = temp;
                                // Here continue only moves to the next item, so the scan goes on
                                // and every item with that key and id receives the value.
                                continue;
                            }
                        }

                        // The current-language file gets the CurrentLanguage column, which the
                        // grid shows under the header "Chinese".
                        foreach (var item in itemList_current)
                        {
                            if (item.Attribute("key").Value == dr["key"].ToString() && item.Attribute("id").Value == dr["Id"].ToString())
                            {
                                string temp = dr["CurrentLanguage"].ToString();
                                item.Attribute("value").Value = temp;
                                continue;
                            }
                        }
                    }
                }
                // Save writes both files, lang-en.xml first, as the import does.
                Save();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 保存方法
        /// </summary>
        private void Save()
        {
            try
            {
                // The English file is written first. If that save throws, the current file is not
                // written and no message appears; if the second save throws, the English file is
                // already on disk.
                doc_en.Save(LangeuagePathEn);
                doc_Current.Save(LangeuagePathCurrent);
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
            }
            catch
            { }
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.Cancel;
        }
        private void cmbtitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This rebuilds the grid from the in-memory documents, so values accepted with OK
            // appear again and unsaved edits are lost.
            BindXml();
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnoutput_Click(object sender, EventArgs e)
        {
            //定义打印的文件
            string tempFilePath = AppDomain.CurrentDomain.BaseDirectory + "temp\\Language" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + ".xls";
            // The user picks only a folder; the file name comes from the current time. The export
            // always covers every form in Form.xml, not just the one in the grid.
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.SelectedPath = @"C:\";//指定初始路径
            if (fd.ShowDialog() == DialogResult.OK)
            {
                tempFilePath = fd.SelectedPath + "\\" + DateTime.Now.ToString("yyyyMMddHHssmmms") + ".xls";
                try
                {
                    // The workbook is built in memory and then copied to the file in one write.
                    using (MemoryStream ms = NPOIHelper.Export(GetDatasource(), "", true))
                    {
                        using (FileStream fs = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write))
                        {
                            byte[] data = ms.ToArray();
                            fs.Write(data, 0, data.Length);
                            fs.Flush();
                        }
                    }
                    // Process.Start opens the new file with whatever program the system has
                    // associated with .xls.
                    Process.Start(tempFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// 获取datatable数据源
        /// </summary>
        /// <returns></returns>
        private DataSet GetDatasource()
        {
            // This builds one table per Form.xml item, named by that item's key, with the columns
            // Id, Key, English and "Current Language" (with a space, unlike the grid's
            // CurrentLanguage). btnImport_Click requires these four column names and finds each
            // section by table name.
            DataSet ds = new DataSet();
            try
            {
                XDocument doc_from = XDocument.Load(LangeuagePathForm);
                if (doc_from != null)
                {
                    IEnumerable<XElement> itemList = doc_from.Descendants("FormList").Descendants("Item");
                    foreach (var item in itemList)
                    {
                        IEnumerable<XElement> itemList_t = doc_en.Descendants(item.Attribute("key").Value).Descendants("Item");
                        IEnumerable<XElement> itemList_current = doc_Current.Descendants(item.Attribute("key").Value).Descendants("Item");
                        // If Form.xml lists the same key twice, adding the second table with that
                        // name throws, and the method returns null.
                        DataTable table = new DataTable(item.Attribute("key").Value);
                        table.Columns.Add(new DataColumn("Id", typeof(int)));
                        table.Columns.Add(new DataColumn("Key", typeof(string)));
                        table.Columns.Add(new DataColumn("English", typeof(string)));
                        table.Columns.Add(new DataColumn("Current Language", typeof(string)));
                        // The rows are paired by key in the same nested way as in BindXml, so
                        // duplicate keys multiply rows here as well.
                        if (itemList_t != null && itemList_current != null)
                        {
                            foreach (var item1 in itemList_t)
                            {
                                foreach (var item2 in itemList_current)
                                {
                                    if (item1.Attribute("key").Value == item2.Attribute("key").Value)
                                    {
                                        DataRow dr = table.NewRow();
                                        dr["Id"] = item1.Attribute("id").Value;
                                        dr["Key"] = item1.Attribute("key").Value;
                                        dr["English"] = item1.Attribute("value").Value;
                                        dr["Current Language"] = item2.Attribute("value").Value;
                                        table.Rows.Add(dr);
                                    }
                                }
                            }
                        }
                        ds.Tables.Add(table);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure returns null instead of a partly filled set.
                return null;
            }
            return ds;
        }
        #region 数据导入
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel(*.xls)|*.xls|Excel(*.xlsx)|*.xlsx";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                return;
            string excelfilePath = openFileDialog.FileName;

            // This call is outside the try, so exceptions thrown by ExcelToImport are not caught
            // in this handler.
            DataSet ds = NPOIHelper.ExcelToImport(excelfilePath);
            try
            {
                if (ds != null && ds.Tables.Count > 0)
                {
                    // sheetRow counts sheets that lack any of the four required columns. One such
                    // sheet rejects the whole file with message 1095 before anything is written.
                    int sheetRow = 0;
                    for (int i = 0; i < ds.Tables.Count; i++)
                    {
                        if (!ds.Tables[i].Columns.Contains("Key") || !ds.Tables[i].Columns.Contains("Id") || !ds.Tables[i].Columns.Contains("English") || !ds.Tables[i].Columns.Contains("Current Language"))
                        {
                            sheetRow++;
                        }
                    }
                    if (sheetRow == 0)
                    {
                        for (int i = 0; i < ds.Tables.Count; i++)
                        {
                            // The sheet's table name is used as the section element name. A sheet
                            // whose name matches no section finds no items and changes nothing.
                            IEnumerable<XElement> itemList = doc_en.Descendants(ds.Tables[i].TableName).Descendants("Item");
                            IEnumerable<XElement> itemList_current = doc_Current.Descendants(ds.Tables[i].TableName).Descendants("Item");
                            DataTable current_table = ds.Tables[i];
                            foreach (DataRow dr in current_table.Rows)
                            {
                                foreach (var item in itemList)
                                {
                                    // Key and id are compared as text, as in kbOK_Click, but break
                                    // stops at the first matching item in each file.
                                    if (item.Attribute("key").Value == dr["key"].ToString() && item.Attribute("id").Value == dr["Id"].ToString())
                                    {
                                        string temp = dr["English"].ToString();
                                        item.Attribute("value").Value = temp;
                                        break;
                                    }
                                }
                                foreach (var item in itemList_current)
                                {
                                    if (item.Attribute("key").Value == dr["key"].ToString() && item.Attribute("id").Value == dr["Id"].ToString())
                                    {
                                        string temp = dr["Current Language"].ToString();
                                        item.Attribute("value").Value = temp;
                                        break;
                                    }
                                }
                            }
                            // Both files are saved after every sheet, so an exception on a later
                            // sheet leaves the earlier sheets' changes on disk. The grid is not
                            // rebound and shows the old values until the selection changes.
                            doc_en.Save(LangeuagePathEn);
                            doc_Current.Save(LangeuagePathCurrent);
                        }
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1102"));
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1095"));
                        return;
                    }
                }
                else
                {
                    // A null or empty DataSet and any exception during the update both show
                    // message 1094.
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1094"));
                    return;
                }
            }
            catch
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1094"));
            }
        }
        /// <summary>
        /// DataTable导出到Excel文件
        /// </summary>
        /// <param name="tmpDataTable">DataTable源</param>
        /// <param name="strFileName">保存位置</param>

        public static void DataTabletoExcel(System.Data.DataTable tmpDataTable, string strFileName)
        {
            // A null table returns without starting Excel.
            if (tmpDataTable == null)
            {
                return;
            }
            int rowNum = tmpDataTable.Rows.Count;
            int columnNum = tmpDataTable.Columns.Count;
            // Excel cells are 1-based. Row 1 holds the column names and data starts at row 2, so 3
            // rows by 4 columns fills A1:D4. Every value is written as its ToString text.
            int rowIndex = 1;
            int columnIndex = 0;

            Excel.Application xlApp = new Excel.Application();
            xlApp.DefaultFilePath = "";
            xlApp.DisplayAlerts = true;
            xlApp.SheetsInNewWorkbook = 1;
            Excel.Workbook xlBook = xlApp.Workbooks.Add(true);

            //写字段
            foreach (DataColumn col in tmpDataTable.Columns)
            {
                columnIndex++;
                // xlApp.Cells refers to the active sheet, which here is the sheet of the workbook
                // just added.
                xlApp.Cells[rowIndex, columnIndex] = col.ColumnName;
            }

            //写记录
            for (int i = 0; i < rowNum; i++)
            {
                rowIndex++;
                columnIndex = 0;
                for (int j = 0; j < columnNum; j++)
                {
                    columnIndex++;
                    xlApp.Cells[rowIndex, columnIndex] = tmpDataTable.Rows[i][j].ToString();
                }
            }

            // SaveCopyAs writes the file, and the workbook is then closed without saving before
            // the COM objects are released and Excel quits.
            xlBook.SaveCopyAs(strFileName);
            xlBook.Close(false, Missing.Value, Missing.Value);
            Marshal.ReleaseComObject(xlBook);
            xlApp.Quit();
            Marshal.ReleaseComObject(xlApp);
        }

        /// <summary>
        /// Reads every sheet of a workbook the user picks into a string-typed DataTable named after
        /// the sheet. It returns null on cancel or on any error.
        /// </summary>
        public System.Data.DataSet GetDataFromExcelByCom(bool hasTitle = false)
        {
            //创建打开文件对话框
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            fileDialog.Multiselect = false;

            if (fileDialog.ShowDialog() == DialogResult.Cancel)
                return null;
            string path = fileDialog.FileName;

            Excel.Application ExcelApp = new Excel.Application();
            Excel.Sheets sheets;
            Excel.Workbook ExcelWorkBook = null;
            DataSet ds = new DataSet();

            object oMissing = Missing.Value;
            try
            {
                if (ExcelApp == null)
                {
                    return null;
                }

                ExcelWorkBook = ExcelApp.Workbooks.Open(path, oMissing, oMissing, oMissing, oMissing, oMissing,
                    oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing
                    );
                sheets = ExcelWorkBook.Worksheets;

                for (int i = 1; i <= sheets.Count; i++)
                {
                    Excel.Worksheet worksheet = (Excel.Worksheet)sheets[i];
                    string sheetname = worksheet.Name;

                    System.Data.DataTable dt = new System.Data.DataTable(sheetname);

                    if (worksheet == null)
                    {
                        return null;
                    }
                    int rowCount = worksheet.UsedRange.Rows.Count;
                    int columnCount = worksheet.UsedRange.Columns.Count;
                    //生成列头
                    for (int i1 = 0; i1 < columnCount; i1++)
                    {
                        // Columns are named "column0", "column1" and so on, or take the header
                        // text when hasTitle is set. A repeated header gets "_1" appended until it
                        // is unique, so three "Key" headers become "Key", "Key_1" and "Key_1_1".
                        string columnHeading = "column" + i1;
                        if (hasTitle)
                        {
                            string title = ((Excel.Range)worksheet.Cells[1, i1 + 1]).Text.ToString();
                            if (!string.IsNullOrWhiteSpace(title))
                            {
                                columnHeading = title;
                            }
                        }
                        while (dt.Columns.Contains(columnHeading)) columnHeading += "_1";
                        dt.Columns.Add(new DataColumn(columnHeading, typeof(string)));
                    }

                    // With hasTitle, row 1 holds the headers and is skipped. Empty cells become
                    // "".
                    int startRow = hasTitle ? 2 : 1;
                    for (int i1 = startRow; i1 <= rowCount; i1++)
                    {
                        DataRow dr = dt.NewRow();
                        for (int j = 1; j <= columnCount; j++)
                        {
                            var cell = (Excel.Range)worksheet.Cells[i1, j];
                            dr[j - 1] = cell.Value2 == null ? "" : cell.Value2.ToString();
                        }
                        dt.Rows.Add(dr);
                    }

                    ds.Tables.Add(dt);
                }

                return ds;
            }
            catch
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1095"));
                return null;

            }
            finally
            {
                // The finally block runs on every path, including the early returns inside the
                // try. It closes the workbook without saving, then closes the remaining workbooks,
                // quits Excel and releases the COM objects.
                if (ExcelWorkBook != null)
                {
                    ExcelWorkBook.Close(false, oMissing, oMissing);
                    Marshal.ReleaseComObject(ExcelWorkBook);
                    ExcelWorkBook = null;
                }

                ExcelApp.Workbooks.Close();
                ExcelApp.Quit();
                Marshal.ReleaseComObject(ExcelApp);
                ExcelApp = null;
            }

        }

        /// <summary>
        /// Writes each table of ds to its own worksheet of a new hidden workbook, with alerts and
        /// overwrite prompts turned off.
        /// </summary>
        public void DoExport(DataSet ds, string strExcelFileName)
        {
            //公用变量
            object Nothing = Missing.Value;
            //启动Excel          
            Excel.Application excel = new Excel.Application();
            try
            {
                //是否显示Excel页面
                excel.Visible = false;

                //禁用excel的警告信息
                excel.DisplayAlerts = false;

                //禁用excel覆盖文件时的提示
                excel.AlertBeforeOverwriting = false;

                //新建Excel工作簿对象
                Excel.Workbook workbook = excel.Workbooks.Add(true);

                //新建Excel工作簿的工作表
                Excel.Worksheet sheet = (Excel.Worksheet)workbook.Worksheets.Add(Nothing, Nothing, ds.Tables.Count - 1, Excel.XlSheetType.xlWorksheet);

                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    DataTable dt = ds.Tables[i];

                    //获取工作簿上的工作表
                    Excel.Worksheet worksheet = workbook.Worksheets[i + 1] as Excel.Worksheet;

                    int rowIndex = 1;
                    int colIndex = 0;

                    //DataColumn
                    foreach (DataColumn dc in dt.Columns)
                    {
                        colIndex++;
                        worksheet.Cells[1, colIndex] = dc.ColumnName;
                    }

                    //DataRow
                    foreach (DataRow dr in dt.Rows)
                    {
                        rowIndex++;
                        colIndex = 0;

                        foreach (DataColumn col in dt.Columns)
                        {
                            colIndex++;

                            //检查是否是以科学计数法形式显示的数值
                            string strType = dr[col.ColumnName].GetType().ToString();

                            // typeCheckAdd returns the text unchanged for every type, so every
                            // cell is written as text.
                            worksheet.Cells[rowIndex, colIndex] = typeCheckAdd(dr[col.ColumnName].ToString(), strType);
                        }
                    }
                    // Each sheet takes its table's name, which is what btnImport_Click later uses
                    // to find the section.
                    worksheet.Name = ds.Tables[i].TableName;

                    // This hides the first two columns of every sheet; for the table layout
                    // GetDatasource builds, those are Id and Key.
                    worksheet.Range["A1", "B1"].EntireColumn.Hidden = true;
                }
                workbook.SaveCopyAs(strExcelFileName);
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Exceptions inside the try are swallowed; Excel always quits and is released
                // here.
                excel.Quit();
                Marshal.ReleaseComObject(excel);
                excel = null;
            }
        }

        /// <summary>
        /// 检查列的数据类型并作出对应的处理
        /// </summary>
        /// <param name="cellContent"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public string typeCheckAdd(string cellContent, string strType)
        {
            // Both branches return cellContent unchanged, whatever strType is.
            string result;

            switch (strType)
            {
                case "System.String":
                    result = cellContent;
                    break;

                default:
                    result = cellContent;
                    break;
            }

            return result;
        }
        #endregion
    }
}
