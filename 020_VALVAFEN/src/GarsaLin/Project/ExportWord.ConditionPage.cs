/*
 * Appends one floor's condition page to a Word document being built with NPOI's XWPF API.
 * WriteConditionPage writes content in call order, so the sequence of calls is the page layout: a
 * title, a first and a second four-column table, a two-row table, and a one-row table. Which cells
 * of the first two tables get floor values depends on floor.HeatingCool. The other cells get "-".
 * All layout goes through ExportWord helpers (NewXWPFParagraph, NewXWPFTable, NewXWPFTableRow,
 * SetTableCellText), and any exception is logged and rethrown.
 */
using System;
using GarsaLin.Common;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using iTextSharp.text;
using iTextSharp.text.pdf;
using NPOI.XWPF.UserModel;
using NPOI.OpenXmlFormats.Wordprocessing;
using VALVAFEN.Comm;
using Comm = VALVAFEN.Comm;

namespace GarsaLin.Project
{
    /// <summary>
    /// 导出方案书Word
    /// </summary>
    public partial class ExportWord
    {

        /// <summary>
        /// Adds the condition page for one floor to m_Docx, which is the document the caller keeps
        /// appending to. The project argument is not read in this method. The floor must have at
        /// least one entry in ViewODUSList.
        /// </summary>
        private static void WriteConditionPage(XWPFDocument m_Docx, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            try
            {
                // The page title is the floor name with "-Condition" appended, for example
                // "F1-Condition", written at size 32 without bold.
                NewXWPFParagraph(m_Docx, floor.FloorName + "-Condition", 32, false, "");
                // Empty paragraphs like this one act as vertical spacers between blocks, because
                // every call appends at the current end of the document.
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");

                // Headings come from Comm.Localization.GetShonMsg by message key, so their text
                // follows the current language rather than being fixed here.
                NewXWPFParagraph(m_Docx, Comm.Localization.GetShonMsg("50016"), iFontSizeT, true, "");

                NewXWPFParagraph(m_Docx, Comm.Localization.GetShonMsg("50017"), iFontSizeT, false, "");

                // Four equal columns of width 2000. Rows 0 to 3 are written below, so after the
                // next call the table must have at least four rows, or GetRow and SetTableCellText
                // would have nothing to address.
                XWPFTable table = NewXWPFTable(m_Docx, 4, new int[] { 2000, 2000, 2000, 2000 });
                NewXWPFTableRow(table, 426);

                XWPFTableCell headCell;
                CT_Tc headCTTc;
                CT_TcPr headPr;

                // Column 0 of rows 0 and 1 is merged vertically. Row 0 carries the restart marker
                // and row 1 the continue marker, so the two header rows share one tall, vertically
                // centred corner cell that is left empty.
                headCell = (table.GetRow(0) as XWPFTableRow).GetCell(0);
                headCTTc = headCell.GetCTTc();
                headPr = headCTTc.AddNewTcPr();
                headPr.AddNewVMerge().val = ST_Merge.restart;
                headPr.AddNewVAlign().val = ST_VerticalJc.center;

                // The continue marker only joins the cell directly above that has restart. Moving
                // either row breaks the merge.
                headCell = (table.GetRow(1) as XWPFTableRow).GetCell(0);
                headCTTc = headCell.GetCTTc();
                headPr = headCTTc.AddNewTcPr();
                headPr.AddNewVMerge().val = ST_Merge.@continue;

                // Row 0 holds the column headings for columns 1 to 3, written bold and centred.
                SetTableCellText(table, 0, 1, Comm.Localization.GetShonMsg("50021"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(table, 0, 2, Comm.Localization.GetShonMsg("50022"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(table, 0, 3, Comm.Localization.GetShonMsg("50023"), iFontSizeNormal, true, AlignType.Center, "");

                // The unit symbols are fetched once and reused for the header row of every table
                // on the page, so all tables show the same temperature unit.
                LocalUnits units = UnitConversion.GetUnitSymbol();

                // Row 1 holds the units under each heading: the temperature symbol for columns 1
                // and 2, and a literal "%" for column 3.
                SetTableCellText(table, 1, 1, units.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(table, 1, 2, units.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(table, 1, 3, "%", iFontSizeNormal, true, AlignType.Center, "");

                // HeatingCool 0 fills only the first table. The second table is still drawn, but
                // every data cell is "-". Any value other than 0, 1 or 2 matches no branch, so
                // rows 2 and 3 of the first table stay empty and neither the second table nor its
                // caption is written.
                if (floor.HeatingCool == 0)//制冷
                {
                    SetTableCellText(table, 2, 0, Comm.Localization.GetShonMsg("50019"), iFontSizeNormal, true, AlignType.Center, "");
                    // Temperatures go through ToOutputUnit(UnitCode.TemperatureUnit) before
                    // ToString, so the number matches the unit symbol printed in row 1.
                    SetTableCellText(table, 2, 1, floor.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 2, 2, floor.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    // RelativeHumidity_C is printed as stored, with no unit conversion, because
                    // its column is labelled "%".
                    SetTableCellText(table, 2, 3, floor.RelativeHumidity_C.ToString(), iFontSizeNormal, false, AlignType.Center, "");

                    SetTableCellText(table, 3, 0, Comm.Localization.GetShonMsg("50020"), iFontSizeNormal, true, AlignType.Center, "");
                    // Row 3 of the first table has only a temperature in column 1. Columns 2 and 3
                    // are dashes in every branch that fills this row.
                    SetTableCellText(table, 3, 1, floor.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 3, 2, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 3, 3, "-", iFontSizeNormal, false, AlignType.Center, "");


                    NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                    // The caption for the second table is written inside each branch, right before
                    // the table, so it only appears when one of the three modes matches.
                    NewXWPFParagraph(m_Docx, Comm.Localization.GetShonMsg("50018"), iFontSizeT, false, "");


                    // The second table repeats the first table's construction exactly: same
                    // widths, extra row, merged corner, headings and unit row. Only the data rows
                    // differ between branches.
                    XWPFTable table2 = NewXWPFTable(m_Docx, 4, new int[] { 2000, 2000, 2000, 2000 });
                    NewXWPFTableRow(table2, 426);

                    headCell = (table2.GetRow(0) as XWPFTableRow).GetCell(0);
                    headCTTc = headCell.GetCTTc();
                    headPr = headCTTc.AddNewTcPr();
                    headPr.AddNewVMerge().val = ST_Merge.restart;
                    headPr.AddNewVAlign().val = ST_VerticalJc.center;

                    headCell = (table2.GetRow(1) as XWPFTableRow).GetCell(0);
                    headCTTc = headCell.GetCTTc();
                    headPr = headCTTc.AddNewTcPr();
                    headPr.AddNewVMerge().val = ST_Merge.@continue;




                    SetTableCellText(table2, 0, 1, Comm.Localization.GetShonMsg("50021"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 0, 2, Comm.Localization.GetShonMsg("50022"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 0, 3, Comm.Localization.GetShonMsg("50023"), iFontSizeNormal, true, AlignType.Center, "");

                    SetTableCellText(table2, 1, 1, units.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 1, 2, units.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 1, 3, "%", iFontSizeNormal, true, AlignType.Center, "");

                    SetTableCellText(table2, 2, 0, Comm.Localization.GetShonMsg("50019"), iFontSizeNormal, true, AlignType.Center, "");
                    // In cooling-only mode both data rows of the second table are dashes, so the
                    // table keeps its shape with no values.
                    SetTableCellText(table2, 2, 1, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 2, 2, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 2, 3, "-", iFontSizeNormal, false, AlignType.Center, "");

                    SetTableCellText(table2, 3, 0, Comm.Localization.GetShonMsg("50020"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 3, 1, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 3, 2, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 3, 3, "-", iFontSizeNormal, false, AlignType.Center, "");
                }
                // HeatingCool 1 is the mirror case. The first table gets only labels and dashes,
                // and the second table receives the _H values.
                if (floor.HeatingCool == 1)//制热
                {
                    SetTableCellText(table, 2, 0, Comm.Localization.GetShonMsg("50019"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table, 2, 1, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 2, 2, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 2, 3, "-", iFontSizeNormal, false, AlignType.Center, "");

                    SetTableCellText(table, 3, 0, Comm.Localization.GetShonMsg("50020"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table, 3, 1, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 3, 2, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 3, 3, "-", iFontSizeNormal, false, AlignType.Center, "");

                    NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                    NewXWPFParagraph(m_Docx, Comm.Localization.GetShonMsg("50018"), iFontSizeT, false, "");


                    XWPFTable table2 = NewXWPFTable(m_Docx, 4, new int[] { 2000, 2000, 2000, 2000 });
                    NewXWPFTableRow(table2, 426);

                    headCell = (table2.GetRow(0) as XWPFTableRow).GetCell(0);
                    headCTTc = headCell.GetCTTc();
                    headPr = headCTTc.AddNewTcPr();
                    headPr.AddNewVMerge().val = ST_Merge.restart;
                    headPr.AddNewVAlign().val = ST_VerticalJc.center;

                    headCell = (table2.GetRow(1) as XWPFTableRow).GetCell(0);
                    headCTTc = headCell.GetCTTc();
                    headPr = headCTTc.AddNewTcPr();
                    headPr.AddNewVMerge().val = ST_Merge.@continue;

                    SetTableCellText(table2, 0, 1, Comm.Localization.GetShonMsg("50021"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 0, 2, Comm.Localization.GetShonMsg("50022"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 0, 3, Comm.Localization.GetShonMsg("50023"), iFontSizeNormal, true, AlignType.Center, "");

                    SetTableCellText(table2, 1, 1, units.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 1, 2, units.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 1, 3, "%", iFontSizeNormal, true, AlignType.Center, "");

                    SetTableCellText(table2, 2, 0, Comm.Localization.GetShonMsg("50019"), iFontSizeNormal, true, AlignType.Center, "");
                    // Row 2 of the second table shows only InDBT_H. Its other two columns are
                    // dashes in both branches that fill this table.
                    SetTableCellText(table2, 2, 1, floor.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 2, 2, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 2, 3, "-", iFontSizeNormal, false, AlignType.Center, "");

                    SetTableCellText(table2, 3, 0, Comm.Localization.GetShonMsg("50020"), iFontSizeNormal, true, AlignType.Center, "");
                    // Row 3 of the second table is fully filled: OutDBT_H and OutWBT_H are
                    // converted to the output unit, and RelativeHumidity_H is printed unconverted.
                    SetTableCellText(table2, 3, 1, floor.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 3, 2, floor.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 3, 3, floor.RelativeHumidity_H.ToString(), iFontSizeNormal, false, AlignType.Center, "");
                }
                // HeatingCool 2 fills both tables. The first table matches mode 0 and the second
                // matches mode 1 cell for cell, so a change to one mode's layout must be made here
                // as well.
                if (floor.HeatingCool == 2)//制冷+制热
                {
                    SetTableCellText(table, 2, 0, Comm.Localization.GetShonMsg("50019"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table, 2, 1, floor.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 2, 2, floor.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 2, 3, floor.RelativeHumidity_C.ToString(), iFontSizeNormal, false, AlignType.Center, "");

                    SetTableCellText(table, 3, 0, Comm.Localization.GetShonMsg("50020"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table, 3, 1, floor.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 3, 2, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table, 3, 3, "-", iFontSizeNormal, false, AlignType.Center, "");

                    NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                    NewXWPFParagraph(m_Docx, Comm.Localization.GetShonMsg("50018"), iFontSizeT, false, "");

                    XWPFTable table2 = NewXWPFTable(m_Docx, 4, new int[] { 2000, 2000, 2000, 2000 });
                    NewXWPFTableRow(table2, 426);

                    headCell = (table2.GetRow(0) as XWPFTableRow).GetCell(0);
                    headCTTc = headCell.GetCTTc();
                    headPr = headCTTc.AddNewTcPr();
                    headPr.AddNewVMerge().val = ST_Merge.restart;
                    headPr.AddNewVAlign().val = ST_VerticalJc.center;

                    headCell = (table2.GetRow(1) as XWPFTableRow).GetCell(0);
                    headCTTc = headCell.GetCTTc();
                    headPr = headCTTc.AddNewTcPr();
                    headPr.AddNewVMerge().val = ST_Merge.@continue;

                    SetTableCellText(table2, 0, 1, Comm.Localization.GetShonMsg("50021"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 0, 2, Comm.Localization.GetShonMsg("50022"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 0, 3, Comm.Localization.GetShonMsg("50023"), iFontSizeNormal, true, AlignType.Center, "");

                    SetTableCellText(table2, 1, 1, units.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 1, 2, units.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 1, 3, "%", iFontSizeNormal, true, AlignType.Center, "");

                    SetTableCellText(table2, 2, 0, Comm.Localization.GetShonMsg("50019"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 2, 1, floor.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 2, 2, "-", iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 2, 3, "-", iFontSizeNormal, false, AlignType.Center, "");

                    SetTableCellText(table2, 3, 0, Comm.Localization.GetShonMsg("50020"), iFontSizeNormal, true, AlignType.Center, "");
                    SetTableCellText(table2, 3, 1, floor.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 3, 2, floor.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(table2, 3, 3, floor.RelativeHumidity_H.ToString(), iFontSizeNormal, false, AlignType.Center, "");
                }

                // This and the following blocks run regardless of HeatingCool.
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                NewXWPFParagraph(m_Docx, Comm.Localization.GetShonMsg("50024"), iFontSizeT, true, "");

                // This table writes rows 0 and 1 without a NewXWPFTableRow call, so it relies on
                // NewXWPFTable already providing both rows.
                XWPFTable table3 = NewXWPFTable(m_Docx, 2, new int[] { 2000, 2000 });

                SetTableCellText(table3, 0, 0, Comm.Localization.GetShonMsg("50025"), iFontSizeNormal, true, AlignType.Center, "");

                // Only the first outdoor-unit view is consulted. If ViewODUSList is empty, the
                // indexer throws, and the catch below logs the exception and rethrows it.
                VALVAFEN.ModelView.View_ODUS view_ODUS = floor.ViewODUSList[0];
                // GetSelectModelItem can yield null when no model is selected. That case prints
                // "-" instead of a voltage.
                AlteVan.db5DataSet.odusRow row0 = view_ODUS.GetSelectModelItem();
                if (row0 != null)
                {
                    // The voltage is concatenated with a "V" suffix, for example a Volt of 220
                    // prints "220V".
                    SetTableCellText(table3, 0, 1, row0.Volt + "V", iFontSizeNormal, false, AlignType.Center, "");
                }
                else
                {
                    SetTableCellText(table3, 0, 1, "-", iFontSizeNormal, false, AlignType.Center, "");
                }

                SetTableCellText(table3, 1, 0, Comm.Localization.GetShonMsg("50026"), iFontSizeNormal, true, AlignType.Center, "");
                // The frequency always prints with an "Hz" suffix, for example 50 gives "50Hz". It
                // has no null branch, unlike the voltage row.
                SetTableCellText(table3, 1, 1, floor.Frequency + "Hz", iFontSizeNormal, false, AlignType.Center, "");

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                NewXWPFParagraph(m_Docx, Comm.Localization.GetShonMsg("50027"), iFontSizeT, true, "");

                // This single-row table uses only row 0. Message key "50027" serves as both the
                // section heading above and this row's label.
                XWPFTable table5 = NewXWPFTable(m_Docx, 2, new int[] { 2000, 2000 });

                SetTableCellText(table5, 0, 0, Comm.Localization.GetShonMsg("50027"), iFontSizeNormal, true, AlignType.Center, "");
                // floor.Refrigerant is written as stored, with no formatting or fallback for an
                // empty value.
                SetTableCellText(table5, 0, 1, floor.Refrigerant, iFontSizeNormal, false, AlignType.Center, "");

                // The trailing spacer separates this page's last table from whatever the caller
                // appends next.
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");


            }
            catch (Exception ex)
            {
                // The log entry records the method name and the full exception text. Paragraphs
                // and tables appended before the failure stay in m_Docx.
                VALVAFEN.Common.Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteConditionPage()." + ex.ToString());
                // A bare throw rethrows the original exception with its stack trace, so the
                // caller's export stops instead of continuing with a half-written page.
                throw;
            }
        }

    }
}
