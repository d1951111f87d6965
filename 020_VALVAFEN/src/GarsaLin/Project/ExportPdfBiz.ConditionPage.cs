/*
 * Writes one floor's condition section into an iTextSharp PDF document. It adds a named anchor,
 * then two four-column tables of indoor and outdoor design temperatures and humidity (the first
 * filled from the floor's _C values, the second from its _H values), then a voltage/frequency
 * table for the floor's first outdoor unit, and finally a refrigerant table. floor.HeatingCool
 * picks which tables hold values: 0 fills only the first, 1 only the second, and 2 both. For any
 * other value, neither temperature table is added to the document. Text and cells come from the
 * class's shared fonts (fontLink, fontT, fontText, fontTextB) and its NewParagraph, NewPdfPTable
 * and NewPdfPCell helpers, and any error is logged and rethrown.
 */
using System;
using Microsoft.Win32;
using iTextSharp.text;
using iTextSharp.text.html;
using iTextSharp.text.pdf;
using GarsaLin.Common;
using VALVAFEN.Project;
using VALVAFEN.Comm;
using AlteVan.db5DataSetTableAdapters;

using System.Windows.Forms;


namespace GarsaLin.Project
{
    /// <summary>
    /// 导出PDF工具类
    /// </summary>
    public partial class ExportPdfBiz
    {
        /// <summary>
        /// 写入Condition
        /// </summary>
        /// <param name="floor">楼层</param>
        private static void WriteConditionPage(Document document, ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            // Content added before an exception stays in the document; the catch only logs and
            // rethrows.
            try
            {
                //Condition标签
                Anchor conditionTitleAnchor = new Anchor(floor.FloorName + "-Condition", fontLink);
                // Setting Name makes the anchor a named destination built from FloorName, so two
                // floors with the same FloorName end up with the same destination name.
                conditionTitleAnchor.Name = floor.FloorName + "-Condition";
                document.Add(conditionTitleAnchor);

                //Cool条件
                int cellWidth = 40;
                // With cellWidth 40, the width arrays below come to 80, 120, 120, 120, a 2:3:3:3
                // ratio, and later to 160, 120 for the two-column tables.
                document.Add(NewParagraph(Localization.GetShonMsg("50016"), 0, fontT));
                document.Add(NewParagraph(Localization.GetShonMsg("50017"), 0, fontText));
                int condCoolColumns = 4;
                // Cells fill left to right, four per row: row 1 is the blank corner plus three
                // column headings; row 2 has only three unit cells because the corner spans into
                // column 0; rows 3 and 4 are a label plus three values. That is 4 + 3 + 4 + 4 = 15
                // cells, and every branch below must add exactly the last eight.
                PdfPTable condCoolTable = NewPdfPTable(condCoolColumns, new float[] { cellWidth * 2, cellWidth * 3, cellWidth * 3, cellWidth * 3 }, 0);
                PdfPCell emptyHeaderCell = NewPdfPCell("", fontTextB, 0, 1, -1);
                // Rowspan 2 makes the blank corner cell also occupy column 0 of the unit row.
                emptyHeaderCell.Rowspan = 2;
                condCoolTable.AddCell(emptyHeaderCell);
                condCoolTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50021"), fontTextB, 1, 1, -1));
                condCoolTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50022"), fontTextB, 1, 1, -1));
                condCoolTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50023"), fontTextB, 1, 1, -1));
                // The unit symbols are read once and used for the header rows of both tables.
                GarsaLin.Common.LocalUnits localUnits = UnitConversion.GetUnitSymbol();
                PdfPCell celcius = NewPdfPCell(localUnits.TemperatureUnitStr, fontTextB, 1, 1, -1);
                // The same unit cell is added twice, heading the two temperature columns, while
                // the third column gets "%".
                condCoolTable.AddCell(celcius);
                condCoolTable.AddCell(celcius);
                PdfPCell humidity = NewPdfPCell("%", fontTextB, 1, 1, -1);
                condCoolTable.AddCell(humidity);
                // This label starts row 3, which holds indoor values; the 50020 label later starts
                // the outdoor row.
                condCoolTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50019"), fontTextB, 1, 1, -1));

                // Cooling only: the first table gets indoor dry-bulb, wet-bulb and humidity plus
                // outdoor dry-bulb, and the second table is drawn with dashes so both tables keep
                // the same layout.
                if (floor.HeatingCool == 0)    //Cool
                {
                    // Temperatures are converted to the output temperature unit before printing,
                    // while humidity values are printed unconverted.
                    condCoolTable.AddCell(NewPdfPCell(floor.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell(floor.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell(floor.RelativeHumidity_C.ToString(), fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50020"), fontTextB, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell(floor.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    // The outdoor row has no wet-bulb or humidity values in cooling mode, so those
                    // two cells get dashes.
                    condCoolTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    document.Add(condCoolTable);
                    // The blank paragraph puts vertical space between the two tables.
                    document.Add(NewParagraph("\n", 1, fontText));
                    document.Add(NewParagraph(Localization.GetShonMsg("50018"), 0, fontText));  //第二块条件（Heating）

                    // The second table repeats the first table's widths, corner cell and header
                    // rows, so the two tables line up.
                    int condHeatColumns = 4;
                    PdfPTable condHeatTable = NewPdfPTable(condHeatColumns, new float[] { cellWidth * 2, cellWidth * 3, cellWidth * 3, cellWidth * 3 }, 0);
                    PdfPCell emptyHeaderCell2 = NewPdfPCell("", fontTextB, 0, 1, -1);
                    emptyHeaderCell2.Rowspan = 2;
                    condHeatTable.AddCell(emptyHeaderCell2);
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50021"), fontTextB, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50022"), fontTextB, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50023"), fontTextB, 1, 1, -1));
                    PdfPCell celcius2 = NewPdfPCell(localUnits.TemperatureUnitStr, fontTextB, 1, 1, -1);
                    condHeatTable.AddCell(celcius2);
                    condHeatTable.AddCell(celcius2);
                    PdfPCell humidity2 = NewPdfPCell("%", fontTextB, 1, 1, -1);
                    condHeatTable.AddCell(humidity2);
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50019"), fontTextB, 1, 1, -1));
                    // All six data cells are dashes because heating values do not apply when
                    // HeatingCool is 0.
                    condHeatTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50020"), fontTextB, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    document.Add(condHeatTable);

                }
                else if (floor.HeatingCool == 1)   //Heat
                {
                    // Heating only: the first table is still added but with dashes in all six
                    // value cells, so it stays in the PDF.
                    condCoolTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50020"), fontTextB, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    document.Add(condCoolTable);
                    document.Add(NewParagraph("\n", 1, fontText));
                    document.Add(NewParagraph(Localization.GetShonMsg("50018"), 0, fontText));  //第二块条件（Heating）

                    int condHeatColumns = 4;
                    PdfPTable condHeatTable = NewPdfPTable(condHeatColumns, new float[] { cellWidth * 2, cellWidth * 3, cellWidth * 3, cellWidth * 3 }, 0);
                    PdfPCell emptyHeaderCell2 = NewPdfPCell("", fontTextB, 0, 1, -1);
                    emptyHeaderCell2.Rowspan = 2;
                    condHeatTable.AddCell(emptyHeaderCell2);
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50021"), fontTextB, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50022"), fontTextB, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50023"), fontTextB, 1, 1, -1));
                    PdfPCell celcius2 = NewPdfPCell(localUnits.TemperatureUnitStr, fontTextB, 1, 1, -1);
                    condHeatTable.AddCell(celcius2);
                    condHeatTable.AddCell(celcius2);
                    PdfPCell humidity2 = NewPdfPCell("%", fontTextB, 1, 1, -1);
                    condHeatTable.AddCell(humidity2);
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50019"), fontTextB, 1, 1, -1));
                    // The indoor heating row shows only dry-bulb; its wet-bulb and humidity cells
                    // are dashes.
                    condHeatTable.AddCell(NewPdfPCell(floor.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50020"), fontTextB, 1, 1, -1));
                    // The outdoor heating row is fully filled: dry-bulb, wet-bulb and relative
                    // humidity.
                    condHeatTable.AddCell(NewPdfPCell(floor.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(floor.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(floor.RelativeHumidity_H.ToString(), fontText, 1, 1, -1));
                    document.Add(condHeatTable);
                }
                // 新版本加入双温度方案
                if (floor.HeatingCool == 2)
                {
                    // HeatingCool 2 fills the first table as in the 0 branch and the second table
                    // as in the 1 branch. It is a separate if, but it cannot overlap with the 0 or
                    // 1 branch.
                    condCoolTable.AddCell(NewPdfPCell(floor.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell(floor.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell(floor.RelativeHumidity_C.ToString(), fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50020"), fontTextB, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell(floor.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condCoolTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    document.Add(condCoolTable);
                    document.Add(NewParagraph("\n", 1, fontText));
                    document.Add(NewParagraph(Localization.GetShonMsg("50018"), 0, fontText));  //第二块条件（Heating）
                   
                    int condHeatColumns = 4;
                    PdfPTable condHeatTable = NewPdfPTable(condHeatColumns, new float[] { cellWidth * 2, cellWidth * 3, cellWidth * 3, cellWidth * 3 }, 0);
                    PdfPCell emptyHeaderCell2 = NewPdfPCell("", fontTextB, 0, 1, -1);
                    emptyHeaderCell2.Rowspan = 2;
                    condHeatTable.AddCell(emptyHeaderCell2);
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50021"), fontTextB, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50022"), fontTextB, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50023"), fontTextB, 1, 1, -1));
                    PdfPCell celcius2 = NewPdfPCell(localUnits.TemperatureUnitStr, fontTextB, 1, 1, -1);
                    condHeatTable.AddCell(celcius2);
                    condHeatTable.AddCell(celcius2);
                    PdfPCell humidity2 = NewPdfPCell("%", fontTextB, 1, 1, -1);
                    condHeatTable.AddCell(humidity2);
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50019"), fontTextB, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(floor.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell("-", fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50020"), fontTextB, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(floor.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(floor.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), fontText, 1, 1, -1));
                    condHeatTable.AddCell(NewPdfPCell(floor.RelativeHumidity_H.ToString(), fontText, 1, 1, -1));
                    document.Add(condHeatTable);
                }

                // The sections from here on are written for every HeatingCool value.
                document.Add(NewParagraph("\n", 1, fontText));
                document.Add(NewParagraph(Localization.GetShonMsg("50024"), 0, fontT));
                int selectedODUColumns = 2;
                PdfPTable selectedODUTable = NewPdfPTable(selectedODUColumns, new float[] { cellWidth * 4, cellWidth * 3 }, 0);
                // The two-column table pairs a bold label with its value, giving two rows: voltage
                // and frequency.
                selectedODUTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50025"), fontTextB, 0, 1, -1));
                // Only the first outdoor unit view is used; an empty list throws here, and the
                // catch logs and rethrows it.
                VALVAFEN.ModelView.View_ODUS odus = floor.ViewODUSList[0];
                // GetSelectModelItem can return null; in that case the voltage cell shows a dash
                // instead of failing.
                AlteVan.db5DataSet.odusRow odusSelectModel = odus.GetSelectModelItem();
                if (odusSelectModel != null)
                {
                    // Volt is concatenated with a "V" suffix, so a value of 230 is printed as
                    // "230V".
                    selectedODUTable.AddCell(NewPdfPCell(odusSelectModel.Volt + "V", fontText, 0, 1, -1));
                }
                else
                {
                    selectedODUTable.AddCell(NewPdfPCell("-", fontText, 0, 1, -1));
                }

                selectedODUTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50026"), fontTextB, 0, 1, -1));
                // The frequency comes from the floor, not from the outdoor unit row, and gets an
                // "Hz" suffix.
                selectedODUTable.AddCell(NewPdfPCell(floor.Frequency + "Hz", fontText, 0, 1, -1));
                document.Add(selectedODUTable);

                document.Add(NewParagraph("\n", 1, fontText));
                // Message 50027 is used both as the section heading and as the label of the single
                // table row.
                document.Add(NewParagraph(Localization.GetShonMsg("50027"), 0, fontT));
                int refColumns = 2;
                PdfPTable refrigerantTable = NewPdfPTable(refColumns, new float[] { cellWidth * 4, cellWidth * 3 }, 0);
                refrigerantTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50027"), fontTextB, 0, 1, -1));
                // The refrigerant is printed exactly as stored on the floor, with no lookup or
                // unit.
                refrigerantTable.AddCell(NewPdfPCell(floor.Refrigerant, fontText, 0, 1, -1));
                document.Add(refrigerantTable);
            }
            catch (Exception ex)
            {
                // The message text and exception details, including the stack trace, are written
                // to the log before the exception leaves the method.
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteConditionPage()." + ex.ToString());
                // The bare throw rethrows with the original stack trace, so the caller can abort
                // the export.
                throw;
            }
        }

    }
}
