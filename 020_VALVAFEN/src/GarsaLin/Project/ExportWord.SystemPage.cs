/*
 * Writes one floor's system section into the Word document: a heading, then a series of tables,
 * each under a localized caption, covering capacity ratio, outdoor unit, indoor units, units with
 * IsNewWind 1, and two tables filled through WriteAHUKIT_Tab1 and WriteAHUKIT_Tab2. Every table
 * follows the same pattern: header text is written by its original column index, then cells are
 * removed and gridSpan or vMerge properties are added to build merged headers. The indoor-unit
 * pass sorts each view by IsNewWind, writes ordinary units straight into the indoor table, and
 * keeps the IsNewWind 1 and 2 views in lists for the later tables. Row counters move forward as
 * rows are written, so footnote rows land just below the last data row. Any exception is logged
 * and rethrown to the caller.
 */
using System;
using System.Linq;
using System.Collections.Generic;


using NPOI.XWPF.UserModel;
using NPOI.Util;
using NPOI.OpenXmlFormats.Dml.WordProcessing;
using NPOI.OpenXmlFormats.Dml;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.HSSF.UserModel;

using VALVAFEN;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using AlteVan;
using GarsaLin.Common;
using NPOI.XWPF.Extractor;
using System.Diagnostics.Eventing.Reader;


namespace GarsaLin.Project
{
    public partial class ExportWord
    {
        /// <summary>
        /// Must be called with a floor that has at least one entry in ViewODUSList, because the
        /// first entry is read without a count check; the paragraphs and tables are appended to
        /// m_Docx in the order they are created here.
        /// </summary>
        private static void WriteSystemPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            // Every step below sits inside one try, so a failure in any table (a missing list
            // entry, or a First() with no matching kit row) is logged in the catch and then
            // rethrown.
            try
            {
                // The unit symbols fetched here are appended as text after each formatted number
                // and used as unit-row labels, so they must match the UnitCode conversions applied
                // to the values.
                LocalUnits unitStr = UnitConversion.GetUnitSymbol();

                // Floor heading in font size 32; the empty paragraph after it serves as a vertical
                // spacer, as do the other empty paragraphs between tables.
                NewXWPFParagraph(m_Docx, floor.FloorName + "-System", 32, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);

                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50028"), iFontSizeT, true);

                // First table: one header row and one value row with three cells, giving outdoor
                // rated cooling capacity, summed indoor capacity, and their ratio.
                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50029"), iFontSizeT, false);
                int[] colWidth3 = { 3000, 3000, 2000 };
                XWPFTable table3 = NewXWPFTable(m_Docx, 3, colWidth3, ST_Jc.left); 
                SetTableCellText(table3, 0, 0, Localization.GetShonMsg("50030"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table3, 0, 1, Localization.GetShonMsg("50031"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table3, 0, 2, Localization.GetShonMsg("50032"), iFontSizeNormal, true, AlignType.Center);
                double floorCoolHT = 0;
                double floorProjectCoolCap = 0;

                // Sums the capacity of all indoor units on the floor for the floor's own
                // HeatingCool mode, then converts it to the display capacity unit.
                floorProjectCoolCap = View_Common.GetAllIDUSCap(floor, (HeatingCool)floor.HeatingCool).ToOutputUnit(UnitCode.CapacityUnit);
                // Only the first outdoor-unit view is used for this page; an empty list throws
                // here and ends up in the catch block.
                View_ODUS viewODUS = floor.ViewODUSList[0];
                db5DataSet.odusRow odus_row = viewODUS.GetSelectModelItem();
                // The ratio's denominator is the outdoor model's rated CoolCap, whatever the
                // floor's heating or cooling mode is.
                floorCoolHT = odus_row.CoolCap.ToOutputUnit(UnitCode.CapacityUnit);

                SetTableCellText(table3, 1, 0, floorCoolHT.ToString("F2") + unitStr.CapacityUnitStr, iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(table3, 1, 1, floorProjectCoolCap.ToString("F2") + unitStr.CapacityUnitStr, iFontSizeNormal, false, AlignType.Center);
                // The percentage is written only when both values are nonzero, which avoids
                // dividing by zero. Example: indoor total 22.4 over outdoor 28.0 gives 22.4 / 28.0
                // * 100 = 80, printed with F0 as "80%"; if either value is 0 the cell is left
                // empty.
                if (floorCoolHT != 0 && floorProjectCoolCap != 0)
                    SetTableCellText(table3, 1, 2, (floorProjectCoolCap / floorCoolHT * 100).ToString("F0") + "%", iFontSizeNormal, false, AlignType.Center);
                else
                    SetTableCellText(table3, 1, 2, "", iFontSizeNormal, false, AlignType.Center);

                // Second table has five columns: name, cooling, heating, and two power columns.
                // Widths are passed to NewXWPFTable and written again onto the data row further
                // down.
                int[] colWidth1 = new int[] { 2000, 1500, 1500, 1500, 1500};
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50033"), iFontSizeT, false);
                XWPFTable table1 = NewXWPFTable(m_Docx, 5, colWidth1, ST_Jc.left);
                SetTableCellText(table1, 0, 0, Localization.GetShonMsg("50013"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table1, 0, 1, Localization.GetShonMsg("50034"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table1, 0, 2, Localization.GetShonMsg("50035"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table1, 0, 3, Localization.GetShonMsg("50036"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table1, 0, 4, Localization.GetShonMsg("50037"), iFontSizeNormal, true, AlignType.Center);
                // Adds rows 1 and 2, which become the sub-header row and the unit row under the
                // header.
                NewXWPFTableRow(table1, 426); 
                NewXWPFTableRow(table1, 426);
                // Merges column 0 vertically over rows 0 to 2: row 0 starts the merge and holds
                // the visible text, rows 1 and 2 continue it, and the text is centred vertically
                // across the three rows.
                XWPFTableCell cell = table1.GetRow(0).GetCell(0);
                CT_Tc ctTc = cell.GetCTTc();
                CT_TcPr tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;
                cell = table1.GetRow(1).GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;

                cell = table1.GetRow(2).GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;

                // The sub-header text goes into cell 1 while row 1 still has five cells; the cells
                // removed next are the ones after it.
                SetTableCellText(table1, 1, 1, Localization.GetShonMsg("40019"), iFontSizeNormal, true, AlignType.Center);

                // Removing index 2 three times drops the original cells 2, 3 and 4, because each
                // removal shifts the rest left. The row keeps cells 0 and 1, and cell 1 then gets
                // gridSpan 4, so 1 + 4 matches the table's five grid columns.
                XWPFTableRow row = table1.GetRow(1);
                row.RemoveCell(2);
                row.RemoveCell(2);
                row.RemoveCell(2);
                cell = row.GetCell(1);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "4";

                // Unit row: the two capacity columns show the capacity symbol, while the power
                // columns show a fixed "kW" because power values are converted with PowerUnitTokW.
                SetTableCellText(table1, 2, 1, unitStr.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table1, 2, 2, unitStr.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table1, 2, 3, "kW", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table1, 2, 4, "kW", iFontSizeNormal, true, AlignType.Center);
                string strOdusName = odus_row.NameCustomer;
                // Adds row 3, the outdoor data row; the loop below gives each of its cells an
                // explicit width in dxa (twentieths of a point) taken from colWidth1.
                NewXWPFTableRow(table1, 426); 
                int iTableRow = 0;
                // iTableRow counts the column index here, from 0 to 4, in step with the width
                // array.
                foreach (int iCellWidth in colWidth1)
                {
                    int cellW = iCellWidth;
                    CT_TcPr ctrPr = table1.GetRow(3).GetCell(iTableRow).GetCTTc().AddNewTcPr();
                    ctrPr.tcW = new CT_TblWidth();
                    ctrPr.tcW.w = cellW.ToString();
                    ctrPr.tcW.type = ST_TblWidth.dxa;
                    iTableRow++;
                }
                SetTableCellText(table1, 3, 0, strOdusName, iFontSizeNormal, false, AlignType.Center);
                // Same first outdoor-unit view as viewODUS above; its actual loads and PI values
                // fill the second half of each data cell.
                View_ODUS odus_view = (floor.ViewODUSList.Count > 0) ? floor.ViewODUSList[0] : null;
                double dOutActualBurthen = odus_view.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                double dOutActualBurthenH = odus_view.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit);
                // Rated power values are converted to kW so they line up with the fixed "kW" unit
                // labels.
                double dOutRatedCoPower = odus_row.RatedCoPower.ToOutputUnit(UnitCode.PowerUnitTokW);
                double dOutRatedHtPower = odus_row.RatedHtPower.ToOutputUnit(UnitCode.PowerUnitTokW);
                double dOutActualBurthenSH = odus_view.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit);

                // Rated capacities are always shown; the actual-load and actual-power parts start
                // as "-" and are filled below only for the modes that apply.
                string odusCoolHtStr = odus_row.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                string odusHeatHtStr = odus_row.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                string odusCoolPiStr = "-";
                string odusHeatPiStr = "-";

                string odusCoPowerStr = dOutRatedCoPower.ToString("F2");
                string odusHtPowerStr = dOutRatedHtPower.ToString("F2");

                string strCalTypeCoolSH = string.Empty;
                string odusCoPiPowerStr = "-";
                string odusHtPiPowerStr = "-";
                string strCalTypeCoolTitle = Localization.GetShonMsg("40019");

                // Cooling mode: only the cooling actual load and cooling actual power are filled,
                // and the heating parts are kept at "-".
                if (floor.HeatingCool == (int)HeatingCool.Cool)
                {
                    if (floor.CoolCalType == (int)VALVAFEN.Forms.CoolCalTypeEnum.不包含新风换气)
                    {
                        strCalTypeCoolTitle = Localization.GetShonMsg("40018");
                        strCalTypeCoolSH = "/" + dOutActualBurthenSH.ToString("F2");
                    }

                    // An actual value of 0 or less prints "-" rather than "0.00". Example:
                    // ActualBurthen 22.4 gives "22.40", and 0 gives "-".
                    odusCoolPiStr = dOutActualBurthen > 0 ? dOutActualBurthen.ToString("F2") : "-";
                    odusCoPiPowerStr = odus_view.ActualPI > 0 ? odus_view.ActualPI.ToOutputUnit(UnitCode.PowerUnitTokW).ToString("F2") : "-";

                    odusHeatPiStr = "-";
                    odusHtPiPowerStr = "-";
                }
                else if (floor.HeatingCool == (int)HeatingCool.Heat)
                {
                    odusHeatPiStr = dOutActualBurthenH > 0 ? dOutActualBurthenH.ToString("F2") : "-";
                    odusHtPiPowerStr = odus_view.ActualPI_H > 0 ? odus_view.ActualPI_H.ToOutputUnit(UnitCode.PowerUnitTokW).ToString("F2") : "-";

                    odusCoolPiStr = "-";
                    odusCoPiPowerStr = "-";
                }
                else
                {
                    if (floor.CoolCalType == (int)VALVAFEN.Forms.CoolCalTypeEnum.不包含新风换气)
                    {
                        strCalTypeCoolTitle = Localization.GetShonMsg("40018");
                        strCalTypeCoolSH = "/" + dOutActualBurthenSH.ToString("F2");
                    }
                    odusCoolPiStr = dOutActualBurthen > 0 ? dOutActualBurthen.ToString("F2") : "-";
                    odusHeatPiStr = dOutActualBurthenH > 0 ? dOutActualBurthenH.ToString("F2") : "-";
                    odusCoPiPowerStr = odus_view.ActualPI > 0 ? odus_view.ActualPI.ToOutputUnit(UnitCode.PowerUnitTokW).ToString("F2") : "-";
                    odusHtPiPowerStr = odus_view.ActualPI_H > 0 ? odus_view.ActualPI_H.ToOutputUnit(UnitCode.PowerUnitTokW).ToString("F2") : "-";
                }
                // Each data cell is "rated/actual". Example: CoolCap 28.00 with actual 22.40 gives
                // "28.00/22.40", and in heating mode the cooling cell becomes "28.00/-".
                SetTableCellText(table1, 3, 1, odusCoolHtStr + "/" + odusCoolPiStr, iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(table1, 3, 2, odusHeatHtStr + "/" + odusHeatPiStr, iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(table1, 3, 3, odusCoPowerStr + "/" + odusCoPiPowerStr, iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(table1, 3, 4, odusHtPowerStr + "/" + odusHtPiPowerStr, iFontSizeNormal, false, AlignType.Center);


                // Row 4 holds a footnote: its text goes into cell 0, the four other cells are
                // removed, and cell 0 gets gridSpan 5 so it covers the full table width.
                SetTableCellText(table1, 4, 0, Localization.GetShonMsg("50047"), iFontSizeNormal, false, AlignType.Left);
                row = table1.GetRow(4);
                row.RemoveCell(1);
                row.RemoveCell(1);
                row.RemoveCell(1);
                row.RemoveCell(1);
                cell = row.GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "5";
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                // Third table, for indoor units: the header is spread over rows 0 to 2 and data
                // starts at row 3.
                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50038"), iFontSizeT, false);
                XWPFTable table2 = NewXWPFTable(m_Docx, 5, colWidth1, ST_Jc.left);
                SetTableCellText(table2, 0, 0, Localization.GetShonMsg("50013"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table2, 0, 1, Localization.GetShonMsg("50034"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table2, 0, 2, Localization.GetShonMsg("50035"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table2, 0, 3, Localization.GetShonMsg("50039"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table2, 0, 4, Localization.GetShonMsg("50014"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table2, 1, 1, Localization.GetShonMsg("40018"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table2, 2, 1, unitStr.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table2, 2, 2, unitStr.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table2, 2, 3, unitStr.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);

                // In row 1 only the last cell is removed and cell 1 is widened to gridSpan 2. Row
                // 1 then has cells 0 to 3, where cell 2 sits over grid column 3 and cell 3 over
                // grid column 4.
                row = table2.GetRow(1);
                row.RemoveCell(4);
                cell = row.GetCell(1);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "2";

                // Column 0 is merged vertically across rows 0 to 2, as in the outdoor table.
                row = table2.GetRow(0);
                cell = row.GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;
                cell = table2.GetRow(1).GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;
                cell = table2.GetRow(2).GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;


                // Grid column 3 is merged over rows 0 and 1 only. Because of the span in row 1,
                // that row's cell index 2 is grid column 3, while row 2 keeps its own cell there
                // for the capacity unit set above.
                cell = table2.GetRow(0).GetCell(3);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;
                cell = table2.GetRow(1).GetCell(2);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;

                // Grid column 4 is merged over rows 0 to 2. Row 1 reaches it through cell index 3,
                // while row 2 still has five cells and uses index 4.
                cell = table2.GetRow(0).GetCell(4);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;
                cell = table2.GetRow(1).GetCell(3);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;

                cell = table2.GetRow(2).GetCell(4);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;
                // Row 3, the first data row, gets explicit cell widths in the same way as the
                // outdoor table's data row.
                NewXWPFTableRow(table2, 426);
                iTableRow = 0;
                foreach (int iCellWidth in colWidth1)
                {
                    int cellW = iCellWidth;
                    CT_TcPr ctrPr = table2.GetRow(3).GetCell(iTableRow).GetCTTc().AddNewTcPr();
                    ctrPr.tcW = new CT_TblWidth();
                    ctrPr.tcW.w = cellW.ToString();
                    ctrPr.tcW.type = ST_TblWidth.dxa;
                    iTableRow++;
                }
                // iCurRow is the next data row to write in this table, and it ends up as the row
                // for the footnote.
                int iCurRow = 3;
                List<View_IDUS> ListNewWind = new List<View_IDUS>();
                List<View_IDUS> ListNewAir = new List<View_IDUS>();
                // Walks every room unit and every indoor view in it. Views with IsNewWind 1 or 2
                // are only collected here for the later tables, and all other views become rows of
                // this table.
                foreach (RoomUnit room_unit in floor.AllRoomUnit)
                {
                    string strUnitFlag = room_unit.UnitFlag;
                    foreach (View_IDUS idus_view in room_unit.ListViewIDUS)
                    {
                        var tempView = idus_view; //IDUS选型结果
                        if (tempView.IsNewWind == 1)//新风机
                        {
                            ListNewWind.Add(tempView);
                        }
                        else if (tempView.IsNewWind == 2)//新排风机
                        {
                            ListNewAir.Add(tempView);
                        }
                        else
                        {
                            // A view is written only when it has a selected model and
                            // GetSelectModelItem returns a row; otherwise it is skipped and takes
                            // up no table row.
                            if (tempView.SelectedModelItem != null)
                            {
                                var selectIDU_row = tempView.GetSelectModelItem(); //IDUS内机
                                if (selectIDU_row != null)
                                {
                                    double dOutIduCap = tempView.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                                    double dOutIduCapH = tempView.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit);
                                    double dOutIduCapSH = tempView.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit);
                                    // Defaults of "-" mean that whatever the floor's mode leaves
                                    // unfilled shows as a dash in the table.
                                    string idusCoolHtStr = "-";
                                    string idusHeatHtStr = "-";
                                    string idusCoolPiStr = "-";
                                    string idusHeatPiStr = "-";
                                    string idusCoolCapStr = tempView.IsNewWind == 1 ? selectIDU_row.WindVol.ToOutputUnit(UnitCode.WindVol).ToString("F2") :
                                        selectIDU_row.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                    string idusHeatCapStr = tempView.IsNewWind == 1 ? selectIDU_row.WindVol.ToOutputUnit(UnitCode.WindVol).ToString("F2") :
                                        selectIDU_row.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");

                                    string strIduCoolSH = string.Empty;
                                    string strIduHeatSH = string.Empty;

                                    // Cooling mode adds the sensible load as a third part of the
                                    // cooling cell. Example: "5.60/4.20/3.10" for rated, actual
                                    // and sensible, while the heating parts stay "-".
                                    if (floor.HeatingCool == (int)HeatingCool.Cool)
                                    {
                                        strIduCoolSH = "/" + dOutIduCapSH.ToString("F2");
                                        if (tempView.IsNewWind == 1)
                                        {
                                            idusCoolHtStr = "-";
                                            idusCoolPiStr = tempView.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                        }
                                        else if (tempView.IsNewWind == 2)
                                        {
                                            idusCoolHtStr = dOutIduCap.ToString("F2");
                                            if (tempView.ResultBurthenC > 0)
                                                idusCoolPiStr = tempView.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                            else
                                                idusCoolPiStr = tempView.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                        }
                                        else
                                        {
                                            idusCoolHtStr = dOutIduCap.ToString("F2");
                                            idusCoolPiStr = tempView.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                        }
                                    }
                                    else if (floor.HeatingCool == (int)HeatingCool.Heat)
                                    {
                                        if (tempView.IsNewWind == 1)
                                        {
                                            idusHeatHtStr = "-";
                                            idusHeatPiStr = tempView.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                        }
                                        else if (tempView.IsNewWind == 2)
                                        {
                                            idusHeatHtStr = dOutIduCapH.ToString("F2");

                                            if (tempView.ResultBurthenH > 0)
                                                idusHeatPiStr = tempView.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                            else
                                                idusHeatPiStr = tempView.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                        }
                                        else
                                        {
                                            idusHeatHtStr = dOutIduCapH.ToString("F2");
                                            idusHeatPiStr = tempView.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                        }
                                    }
                                    else
                                    {
                                        strIduCoolSH = "/" + dOutIduCapSH.ToString("F2");
                                        if (tempView.IsNewWind == 1)
                                        {
                                            idusCoolPiStr = tempView.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                            idusHeatPiStr = tempView.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                        }
                                        else if (tempView.IsNewWind == 2)
                                        {
                                            if (tempView.ResultBurthenH > 0)
                                                idusHeatPiStr = tempView.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                            else
                                                idusHeatPiStr = tempView.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                            if (tempView.ResultBurthenC > 0)
                                                idusCoolPiStr = tempView.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                            else
                                                idusCoolPiStr = tempView.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                        }
                                        else
                                        {
                                            idusCoolPiStr = tempView.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                            idusHeatPiStr = tempView.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                        }
                                        if (dOutIduCap > 0)
                                        {
                                            idusCoolHtStr = tempView.IsNewWind == 1 ? "-" : dOutIduCap.ToString("F2");
                                        }
                                        if (dOutIduCapH > 0)
                                        {
                                            idusHeatHtStr = tempView.IsNewWind == 1 ? "-" : dOutIduCapH.ToString("F2");
                                        }
                                    }
                                    if (selectIDU_row != null)
                                    {
                                        string strName = string.Empty;
                                        strName = selectIDU_row.NameCustomer;

                                        // Column layout: name, "coolcap/actual[/sensible]",
                                        // "heatcap/actual", "ResultBurthenC/ResultBurthenH", then
                                        // the view's strSystemDIYName, which is left-aligned.
                                        SetTableCellText(table2, iCurRow, 0, strName, iFontSizeNormal, false, AlignType.Center);
                                        SetTableCellText(table2, iCurRow, 1, idusCoolCapStr + "/" + idusCoolHtStr + strIduCoolSH, iFontSizeNormal, false, AlignType.Center);
                                        SetTableCellText(table2, iCurRow, 2, idusHeatCapStr + "/" + idusHeatHtStr, iFontSizeNormal, false, AlignType.Center);
                                        SetTableCellText(table2, iCurRow, 3, idusCoolPiStr + "/" + idusHeatPiStr, iFontSizeNormal, false, AlignType.Center);
                                        SetTableCellText(table2, iCurRow, 4, tempView.strSystemDIYName, iFontSizeNormal, false, AlignType.Left);
                                        
                                        // Example: two written units fill rows 3 and 4 and leave
                                        // iCurRow at 5, where the footnote goes.
                                        iCurRow++;
                                    }
                                }
                            }
                        }
                    }
                }
                // The footnote row is merged to span all five columns, using the same
                // remove-four-cells-and-gridSpan-5 steps as the outdoor table.
                SetTableCellText(table2, iCurRow, 0, Localization.GetShonMsg("50048"), iFontSizeNormal, false, AlignType.Left);
                row = table2.GetRow(iCurRow);
                row.RemoveCell(1);
                row.RemoveCell(1);
                row.RemoveCell(1);
                row.RemoveCell(1);
                cell = row.GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "5";

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);

                #region  新风机
                // Fourth table, with four columns and a two-row header, lists the views collected
                // with IsNewWind 1.
                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50043"), iFontSizeT, false);
                int[] colWidth2 = new int[] { 2000, 1500, 1500, 3000 };
                XWPFTable table4 = NewXWPFTable(m_Docx, 4, colWidth2, ST_Jc.left);
                SetTableCellText(table4, 0, 0, Localization.GetShonMsg("50013"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table4, 0, 1, Localization.GetShonMsg("50044"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table4, 0, 2, Localization.GetShonMsg("50045"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table4, 0, 3, Localization.GetShonMsg("50014"), iFontSizeNormal, true, AlignType.Center);

                // Row 1 holds wind-volume unit labels under columns 1 and 2, and columns 0 and 3
                // are merged vertically over rows 0 and 1.
                SetTableCellText(table4, 1, 1, unitStr.WindVolUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table4, 1, 2, unitStr.WindVolUnitStr, iFontSizeNormal, true, AlignType.Center);
                row = table4.GetRow(0);
                cell = row.GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;
                cell = table4.GetRow(1).GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;
                cell = row.GetCell(3);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;

                cell = table4.GetRow(1).GetCell(3);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;
                // Data rows in this table start at row 2, after the two header rows; no footnote
                // row follows them.
                iCurRow = 2;
                if (ListNewWind.Count > 0)
                {
                    foreach (View_IDUS idus_view in ListNewWind)
                    {
                        var tempView = idus_view; //IDUS选型结果
                        if (tempView.SelectedModelItem != null)
                        {
                            var selectIDU_row = tempView.GetSelectModelItem(); //IDUS内机
                            if (selectIDU_row != null)
                            {
                                string idusCoolHtStr = string.Empty;
                                // Column 2 shows the view's ResultBruthenWind, and column 1 shows
                                // the selected model's WindVol.
                                string odusHeatCap = tempView.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                // When the current project's AreaId is "2", WindVol first passes
                                // through ToInputUnit4 and is then converted back for display;
                                // otherwise it is converted directly.
                                if (VALVAFEN.ModelView.View_Common.CurProjectInfo.AreaId == "2")
                                {
                                    double dTemp = selectIDU_row.WindVol.ToInputUnit4(UnitCode.WindVol);
                                    idusCoolHtStr = dTemp.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                }
                                else
                                    idusCoolHtStr = selectIDU_row.WindVol.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                                if (selectIDU_row != null)
                                {
                                    string strName = string.Empty;
                                    strName = selectIDU_row.NameCustomer;

                                    SetTableCellText(table4, iCurRow, 0, strName, iFontSizeNormal, false, AlignType.Center);
                                    SetTableCellText(table4, iCurRow, 1, idusCoolHtStr, iFontSizeNormal, false, AlignType.Center);
                                    SetTableCellText(table4, iCurRow, 2, odusHeatCap, iFontSizeNormal, false, AlignType.Center);
                                    SetTableCellText(table4, iCurRow, 3, tempView.strSystemDIYName, iFontSizeNormal, false, AlignType.Left);
                                    
                                    iCurRow++;
                                }
                            }
                        }

                    }
                }
                #endregion

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50108"), iFontSizeT, false);
                // Fifth table has the same five-column, three-row header layout and the same cell
                // merges as the indoor-unit table; its data rows are written by WriteAHUKIT_Tab1.
                int[] colWidth4 = new int[] { 2000, 1500, 1500, 1500, 1500 };
                XWPFTable table_ahu1 = NewXWPFTable(m_Docx, 5, colWidth4, ST_Jc.left);
                SetTableCellText(table_ahu1, 0, 0, Localization.GetShonMsg("50013"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table_ahu1, 0, 1, Localization.GetShonMsg("50034"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table_ahu1, 0, 2, Localization.GetShonMsg("50035"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table_ahu1, 0, 3, Localization.GetShonMsg("50039"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table_ahu1, 0, 4, Localization.GetShonMsg("50014"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table_ahu1, 1, 1, Localization.GetShonMsg("40018"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table_ahu1, 2, 1, unitStr.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table_ahu1, 2, 2, unitStr.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table_ahu1, 2, 3, unitStr.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                row = table_ahu1.GetRow(1);
                row.RemoveCell(4);
                cell = row.GetCell(1);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "2";

                row = table_ahu1.GetRow(0);
                cell = row.GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;
                cell = table_ahu1.GetRow(1).GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;
                cell = table_ahu1.GetRow(2).GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;


                cell = table_ahu1.GetRow(0).GetCell(3);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;
                cell = table_ahu1.GetRow(1).GetCell(2);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;

                cell = table_ahu1.GetRow(0).GetCell(4);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;
                cell = table_ahu1.GetRow(1).GetCell(3);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;

                cell = table_ahu1.GetRow(2).GetCell(4);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;
                

                // Sixth table: a two-row header where column 0 is merged vertically; data rows
                // start at row 2 and are written by WriteAHUKIT_Tab2.
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                int[] colWidth5 = new int[] { 2000, 1500, 1500, 1500, 1500 };
                XWPFTable table_ahu2 = NewXWPFTable(m_Docx, 5, colWidth5, ST_Jc.left);
                SetTableCellText(table_ahu2, 0, 0, Localization.GetShonMsg("50013"), iFontSizeNormal, true, AlignType.Center);

                // Header titles are built by inserting a unit into a localized format string:
                // "dm³" for the first group and the wind-volume symbol for the second.
                string strTemp = string.Format(Localization.GetShonMsg("50111"), "dm³");
                SetTableCellText(table_ahu2, 0, 1, strTemp, iFontSizeNormal, true, AlignType.Center);
                strTemp = string.Format(Localization.GetShonMsg("50112"), unitStr.WindVolUnitStr);
                SetTableCellText(table_ahu2, 0, 3, strTemp, iFontSizeNormal, true, AlignType.Center);

                SetTableCellText(table_ahu2, 1, 1, Localization.GetShonMsg("50113"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table_ahu2, 1, 2, Localization.GetShonMsg("50114"), iFontSizeNormal, true, AlignType.Center);

                SetTableCellText(table_ahu2, 1, 3, Localization.GetShonMsg("50113"), iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(table_ahu2, 1, 4, Localization.GetShonMsg("50114"), iFontSizeNormal, true, AlignType.Center);
                NewXWPFTableRow(table_ahu2, 426);
                row = table_ahu2.GetRow(0);
                cell = row.GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;
                cell = table_ahu2.GetRow(1).GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;

                // iStartRow1 and iStartRow2 are the first data rows of the two tables. They are
                // passed by ref to the writers, and after those calls each holds the row where the
                // footnotes or merged headers continue.
                int isUnitContainAHUByFloor = VALVAFEN.ModelView.View_Common.GetUnitContainAHUByFloor(floor);
                int iStartRow1 = 3;
                int iStartRow2 = 2;

                // The area id from the plug config and the area flag from local settings together
                // select which KIT model list is searched for each unit's Kit_Line.
                string strAreaId = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(floor);
                bool m_bSafeCode = VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2" ? true : false;

                int iFloorIDUCount = floor.AllViewIDUS.Count;
                // When GetUnitContainAHUByFloor returns 3 and the floor has exactly two indoor
                // views, those two are written as one combined entry instead of going through the
                // per-unit loop.
                if (isUnitContainAHUByFloor == 3 && iFloorIDUCount == 2)
                {
                    var viewFirstKit = floor.AllViewIDUS[0];
                    var viewSecondKit = floor.AllViewIDUS[1];

                    // First() throws when no KIT row has a Line_Cur equal to the unit's Kit_Line;
                    // the exception reaches the catch, is logged and rethrown, so the page is left
                    // unfinished.
                    db5DataSet.KITModelRow row1 = KITModelHelper.GetDataListByClass(strAreaId, m_bSafeCode).First(aa => aa.Line_Cur == viewFirstKit.GetSelectModelItem().Kit_Line);
                    db5DataSet.KITModelRow row2 = KITModelHelper.GetDataListByClass(strAreaId, m_bSafeCode).First(aa => aa.Line_Cur == viewSecondKit.GetSelectModelItem().Kit_Line);
                    string strModel = viewFirstKit.GetSelectModelItem().Name + "+" + viewSecondKit.GetSelectModelItem().Name;
                    string strKitCap = row1.Cap_Switch + "+" + row2.Cap_Switch;
                    string strName = viewFirstKit.GetSelectModelItem().NameCustomer + "+" + viewSecondKit.GetSelectModelItem().NameCustomer;
                    db5DataSet.KITModelRow kitRow = KITModelHelper.GetDataListByClass(strAreaId, m_bSafeCode).First(aa => aa.Line_Cur == viewFirstKit.GetSelectModelItem().Kit_Line);
                    // The combined view sums each load of the two units and joins their names with
                    // "+". Example: ActualBurthen 10.0 + 12.0 gives 22.0, and names "A" and "B"
                    // give "A+B".
                    View_IDUS kit_view = new View_IDUS();
                    kit_view.ActualBurthen = viewFirstKit.ActualBurthen + viewSecondKit.ActualBurthen;
                    kit_view.ActualBurthenH = viewFirstKit.ActualBurthenH + viewSecondKit.ActualBurthenH;
                    kit_view.ActualBurthenSH = viewFirstKit.ActualBurthenSH + viewSecondKit.ActualBurthenSH;
                    kit_view.ResultBurthenC = viewFirstKit.ResultBurthenC + viewSecondKit.ResultBurthenC;
                    kit_view.ResultBurthenH = viewFirstKit.ResultBurthenH + viewSecondKit.ResultBurthenH;
                    kit_view.ResultBruthenWind = viewFirstKit.ResultBruthenWind + viewSecondKit.ResultBruthenWind;
                    kit_view.strSystemDIYName = viewFirstKit.strSystemDIYName + "+" + viewSecondKit.strSystemDIYName;

                    // Both tables receive the KIT row that matches the first unit's Kit_Line,
                    // together with the joined customer name.
                    WriteAHUKIT_Tab1(m_Docx, floor, table_ahu1, kit_view, kitRow, strName, ref iStartRow1);
                    WriteAHUKIT_Tab2(m_Docx, table_ahu2, kitRow, strName, ref iStartRow2);
                }
                else
                {
                    // Otherwise each view with IsNewWind 2 gets its own entry in both tables; a
                    // view with no selected model is skipped by continue.
                    if (ListNewAir.Count > 0)
                    {
                        foreach (View_IDUS idus_view in ListNewAir)
                        {
                            var tempView = idus_view; //IDUS选型结果
                            string strStoreHtStr = string.Empty;
                            string strStorePiStr = string.Empty;
                            string strName = string.Empty;
                            string strDiy = string.Empty;
                            var rowidus = tempView.GetSelectModelItem();
                            if (rowidus == null)
                            {
                                continue;
                            }
                            strName = rowidus.NameCustomer;
                            strStoreHtStr = rowidus.Name;
                            if (strStoreHtStr == "-")
                                strStoreHtStr = tempView.GetSelectModelItem().NameCN;
                            // Each unit looks up its own KIT row by Kit_Line, so a unit with no
                            // match throws from First() here.
                            db5DataSet.KITModelRow kitRow = KITModelHelper.GetDataListByClass(strAreaId, m_bSafeCode).First(aa => aa.Line_Cur == tempView.GetSelectModelItem().Kit_Line);
                            WriteAHUKIT_Tab1(m_Docx, floor, table_ahu1, tempView, kitRow, strName, ref iStartRow1);
                            WriteAHUKIT_Tab2(m_Docx, table_ahu2, kitRow, strName, ref iStartRow2);
                        }
                    }
                }
                // Two footnote rows are written directly below the last data row of the fifth
                // table, at iStartRow1 and iStartRow1 + 1.
                SetTableCellText(table_ahu1, iStartRow1, 0, Localization.GetShonMsg("50109"), iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(table_ahu1, iStartRow1 + 1, 0, Localization.GetShonMsg("50110"), iFontSizeNormal, false, AlignType.Left);

                // Each footnote row keeps only cell 0, which gets gridSpan 5 to cover the full
                // table width.
                row = table_ahu1.GetRow(iStartRow1);
                row.RemoveCell(1);
                row.RemoveCell(1);
                row.RemoveCell(1);
                row.RemoveCell(1);
                cell = row.GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "5";

                row = table_ahu1.GetRow(iStartRow1 + 1);
                row.RemoveCell(1);
                row.RemoveCell(1);
                row.RemoveCell(1);
                row.RemoveCell(1);
                cell = row.GetCell(0);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "5";

                // The sixth table's header merges are done after the titles were placed by their
                // original indices. Removing cell 2 leaves [0,1,3,4] and cell 1 spans 2 columns.
                row = table_ahu2.GetRow(0);
                row.RemoveCell(2);
                cell = row.GetCell(1);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "2";

                // Removing index 3 now drops the original cell 4, so index 2 is the original cell
                // 3 holding the second title, which then spans 2 columns. Row 0 ends up as name |
                // title (2 columns) | title (2 columns).
                row = table_ahu2.GetRow(0);
                row.RemoveCell(3);
                cell = row.GetCell(2);
                ctTc = cell.GetCTTc();
                tcPr = ctTc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "2";
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);

            }
            catch (Exception ex)
            {
                // The exception text is logged in full, and `throw;` rethrows the same exception
                // with its original stack trace, so the caller still sees the failure.
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteSystemPage()." + ex.ToString());
                throw;
            }
        }
    }
}
