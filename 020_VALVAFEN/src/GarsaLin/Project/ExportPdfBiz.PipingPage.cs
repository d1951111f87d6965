/*
 * Writes the piping section for one floor into an iTextSharp PDF document, as one part of the
 * partial ExportPdfBiz class. WritePipingPage adds a named anchor and a title, then a table of
 * pipes per location, and its loop also builds a local DataTable of totals per caliber. A
 * four-column length table comes next. Its rows take one of four layouts, picked by whether
 * IsHeatPump equals FunType.HeatPumpWater, whether translators exist, and the name of the first
 * ODACUnitList entry. The caliber totals then feed a thickness table, and a table of branch models
 * and counts ends the section. Any exception is logged and rethrown.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Imaging;
using IxdaRa;
using Microsoft.Win32;
using iTextSharp.text;
using iTextSharp.text.pdf;
using VALVAFEN;
using VALVAFEN.Comm;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using System.Reflection;
using VALVAFEN.Project;

using VALVAFENServer;
using AlteVan;

using NPOI;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF;
using GarsaLin.Common;
using rac = VALVAFEN.Common;

namespace GarsaLin.Project
{
    public partial class ExportPdfBiz
    {
        /// <summary>
        /// Appends content to the caller's document in a fixed order: anchor, title, pipe table,
        /// note, length table, thickness table, branch title and branch table. The order matters
        /// because the caliber totals used by the thickness table are only filled while the pipe
        /// table rows are written. Fonts such as fontLink, fontT, fontText and fontTextB are static
        /// members of this class that are used here without being set. The method never opens or
        /// closes the document.
        /// </summary>
        static void WritePipingPage(Document document, ProjectInfo project, Floor floor)
        {
            // One try block covers the whole page. A failure in any helper lookup or table build,
            // or an index error on an empty list, leaves this method through the catch at the end.
            try
            {
                // The anchor's visible text and its Name are both the floor name followed by
                // "-Piping". Setting Name on an iTextSharp Anchor makes it a named destination in
                // the PDF, so each floor's piping section gets its own target, provided floor
                // names differ.
                iTextSharp.text.Anchor anchor = new iTextSharp.text.Anchor(floor.FloorName + "-Piping", fontLink);
                anchor.Name = floor.FloorName + "-Piping";
                document.Add(anchor);

                // Base unit for every column width in this method. The pipe table gets 112, 61,
                // 71, 71, 66 and 66. The length table gets 168, 112, 84 and 84, the thickness
                // table 112 and four times 56, and the branch table 112 and 56.
                int colWidth = 56;

                // Read once and reused. Its DimensionUnitStr labels the caliber columns and its
                // LengthUnitStr labels the length columns in the header rows of the pipe, length
                // and thickness tables.
                LocalUnits pipingUnit = UnitConversion.GetUnitSymbol();

                // Section title from message 50049, in the title font fontT, placed right after
                // the anchor and before any table.
                document.Add(NewParagraph(Localization.GetShonMsg("50049"), 0, fontT));

                //==== Piping Table Head
                int pipingColumns = 6;
                // Create Piping table
                PdfPTable pipingTable = NewPdfPTable(pipingColumns, new float[] { colWidth * 2, colWidth + 5, colWidth + 15, colWidth + 15, colWidth + 10, colWidth + 10 }, 0);
                // cell of piping table :line for idus of pipe
                iTextSharp.text.pdf.PdfPCell pasFullCell = NewPdfPCell(Localization.GetShonMsg("50050"), fontTextB, 1, 1, -1);
                // The pipe table header spans two rows. Row one holds this two-row label in column
                // one, labels 50051 to 50054 in columns two to five, and label 50055 in column
                // six, also spanning two rows. Row two then has room for only four cells, columns
                // two to five, which the unit cells below fill.
                pasFullCell.Rowspan = 2;
                pipingTable.AddCell(pasFullCell);
                // cell of piping table :column for part of piping
                pipingTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50051"), fontTextB, 1, 1, -1));
                // In row one, labels 50051, 50052 and 50053 sit above the LIQUID, GASLOW and
                // GASHIGH values of each data row, and 50054 sits above TOTALLENGTH. The cell
                // order in the data loop must stay in step with this header order.
                pipingTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50052"), fontTextB, 1, 1, -1));
                pipingTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50053"), fontTextB, 1, 1, -1));
                // cell of piping table :line for actual length of pipe
                pipingTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50054"), fontTextB, 1, 1, -1));

                // The second line
                pasFullCell = NewPdfPCell(Localization.GetShonMsg("50055"), fontTextB, 1, 5, -1);
                // This second two-row label fills column six of both header rows. In every data
                // row it sits above the NELBOWS count, and the same message heads the elbow column
                // of the thickness table further down.
                pasFullCell.Rowspan = 2;
                pipingTable.AddCell(pasFullCell);
                // cell of piping table :column  of caliber value
                pasFullCell = NewPdfPCell(pipingUnit.DimensionUnitStr, fontTextB, 0, 1, -1);
                // A value of 1 is iTextSharp's centre alignment. It is set after NewPdfPCell
                // builds the cell, so it takes the place of any alignment that helper chose.
                pasFullCell.HorizontalAlignment = 1;
                // The same cell object is added three times in a row. This fills columns two,
                // three and four of header row two with the dimension unit symbol, one under each
                // of the three caliber columns.
                pipingTable.AddCell(pasFullCell);
                pipingTable.AddCell(pasFullCell); // cell of piping table :column of idus value
                pipingTable.AddCell(pasFullCell); // cell of piping table :column of branch value
                // cell of piping table :column of piping actual length
                pasFullCell = NewPdfPCell(pipingUnit.LengthUnitStr, fontTextB, 0, 1, -1);
                // The length unit symbol fills column five of row two, under the total length
                // label. Column six stays covered by the two-row elbow label, which completes the
                // header.
                pasFullCell.HorizontalAlignment = 1;
                pipingTable.AddCell(pasFullCell);
                // ==== Piping list,cell value.===
                DataTable dt = new DataTable();
                // Local totals table: one row per distinct caliber, holding the summed pipe length
                // and elbow count of every primary pipe that uses that caliber. The loop below
                // fills it and the thickness table reads it. Nothing else in the method writes to
                // it.
                dt.Columns.Add("CALIBER", typeof(double));
                dt.Columns.Add("LENGTH", typeof(double));
                dt.Columns.Add("ELBOWS", typeof(double));

                // Returns the floor's pipe rows. This method reads LOCATION, TYPE, LIQUID, GASLOW,
                // GASHIGH, TOTALLENGTH and NELBOWS from each row, so all of these columns must
                // exist, or the indexers below throw and the catch rethrows.
                DataTable dtPipingSize = PipingHelper.GetPipingSizeAndLength(floor);
                // Sorting by LOCATION before filtering sets the order in which rows come out. The
                // helper decides which way the true flag sorts. The thickness table later uses the
                // same helper with false on CALIBER.
                DataTable temp = NPOIHelper.LinqSortDataTable(dtPipingSize, "LOCATION", true);
                // DataTable.Select keeps only the rows whose TYPE equals 0. Rows of any other type
                // get neither a line in the pipe table nor a share of the caliber totals. If no
                // row matches, the table shows its header only.
                DataRow[] drs = temp.Select("TYPE =0"); //Primary piping
                foreach (DataRow dr in drs)
                {
                    // hh, liqquid and ll hold the display text of GASHIGH, LIQUID and GASLOW.
                    // totallength holds the converted length. Each of the four is set to a value
                    // or to "-" below.
                    DataRow drr = dr;
                    string hh = "";
                    string liqquid = "";
                    string ll = "";
                    string totallength = "-";
                    // For display, a blank or exactly "0" GASHIGH means there is no such pipe and
                    // shows "-". Any other value goes through ToDimensionOutputUnit, so for
                    // example "0" shows as "-" while a real caliber shows in the current dimension
                    // unit.
                    if (!string.IsNullOrWhiteSpace(drr["GASHIGH"].ToString()) && drr["GASHIGH"].ToString() != "0")
                    {
                        hh = drr["GASHIGH"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString();
                    }
                    else
                    {
                        hh = "-";
                    }
                    // Same display rule for LIQUID: blank or "0" gives "-", and anything else is
                    // converted to the dimension output unit.
                    if (!string.IsNullOrWhiteSpace(drr["LIQUID"].ToString()) && drr["LIQUID"].ToString() != "0")
                    {
                        liqquid = drr["LIQUID"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString();
                    }
                    else
                    {
                        liqquid = "-";
                    }
                    // Same display rule for GASLOW. The three caliber columns treat blank and zero
                    // the same way, unlike the totals code further down.
                    if (!string.IsNullOrWhiteSpace(drr["GASLOW"].ToString()) && drr["GASLOW"].ToString() != "0")
                    {
                        ll = drr["GASLOW"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString();
                    }
                    else
                    {
                        ll = "-";
                    }
                    // TOTALLENGTH is only tested for blank text, so a length of "0" is not turned
                    // into "-". It is converted and shown as a zero in the current length unit.
                    if (!string.IsNullOrWhiteSpace(drr["TOTALLENGTH"].ToString()))
                    {
                        totallength = drr["TOTALLENGTH"].ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    else
                    {
                        totallength = "-";
                    }
                    // Six cells per data row, in header order: LOCATION, LIQUID, GASLOW, GASHIGH,
                    // total length and then NELBOWS. hh holds GASHIGH and is added after ll, so
                    // the fourth column shows high gas.
                    pipingTable.AddCell(NewPdfPCell(drr["LOCATION"].ToString(), fontText, 1, 4, -1)); // Line for idus of pipe
                    pipingTable.AddCell(NewPdfPCell(liqquid, fontText, 1, 1, -1)); // Column of caliber value
                    pipingTable.AddCell(NewPdfPCell(ll, fontText, 1, 1, -1)); // column of idus value
                    pipingTable.AddCell(NewPdfPCell(hh, fontText, 1, 1, -1)); //  column of branch value
                    pipingTable.AddCell(NewPdfPCell(totallength, fontText, 1, 1, -1)); // column of actual length of pipe
                    //搜集管子的长度，以及口径值
                    pipingTable.AddCell(NewPdfPCell(drr["NELBOWS"].ToString(), fontText, 1, 1, -1)); // 弯头数量
                    // Adds this pipe to the caliber totals. Each non-blank caliber of the row gets
                    // the row's full length and elbow count. For example, a row with LIQUID 9.52,
                    // GASLOW 15.88, length 10 and 2 elbows adds 10 and 2 to both the 9.52 entry
                    // and the 15.88 entry.
                    if (!string.IsNullOrWhiteSpace(drr["LIQUID"].ToString()))
                    {
                        // The filter text is CALIBER= followed by the value formatted by
                        // DTConvertNumberString, and it is matched against the double CALIBER
                        // column. A new row is only added when no match exists, so at most one row
                        // per caliber value is expected and the first match is the one updated.
                        var temp1 = dt.Select(string.Format("CALIBER={0}", drr["LIQUID"].ToString().DTConvertNumberString()));
                        if (temp1.Length > 0)
                        {
                            // Adds to the running sums. For example, an entry already at length
                            // 12.5 with 3 elbows, plus a row with length 4 and 1 elbow, becomes
                            // 16.5 and 4. Length is summed as a double and elbows through
                            // ConvertInt.
                            temp1[0]["LENGTH"] = (temp1[0]["LENGTH"].ToString().ConvertDouble() + drr["TOTALLENGTH"].ToString().ConvertDouble()).ToString();
                            temp1[0]["ELBOWS"] = (temp1[0]["ELBOWS"].ToString().ConvertInt() + drr["NELBOWS"].ToString().ConvertInt()).ToString();
                        }
                        else
                        {
                            // First use of this caliber: a new row is seeded with the caliber,
                            // this pipe's length and its elbow count, all converted with
                            // ConvertDouble so they fit the double columns.
                            if (drr["LIQUID"].ToString() != "")
                            {
                                DataRow newrow = dt.NewRow();
                                newrow["CALIBER"] = drr["LIQUID"].ConvertDouble();
                                newrow["LENGTH"] = drr["TOTALLENGTH"].ConvertDouble();
                                newrow["ELBOWS"] = drr["NELBOWS"].ConvertDouble();
                                dt.Rows.Add(newrow);
                            }
                        }
                    }
                    // Low gas follows the same group-or-insert rule as liquid, and only blank text
                    // is skipped here, not "0". If LIQUID and GASLOW hold the same caliber, this
                    // second Select finds the row just updated, and that pipe's length and elbows
                    // are counted twice under that caliber.
                    if (!string.IsNullOrWhiteSpace(drr["GASLOW"].ToString()))
                    {
                        var temp1 = dt.Select(string.Format("CALIBER={0}", drr["GASLOW"].ToString().DTConvertNumberString()));
                        if (temp1.Length > 0)
                        {
                            temp1[0]["LENGTH"] = (temp1[0]["LENGTH"].ToString().ConvertDouble() + drr["TOTALLENGTH"].ToString().ConvertDouble()).ToString();
                            temp1[0]["ELBOWS"] = (temp1[0]["ELBOWS"].ToString().ConvertInt() + drr["NELBOWS"].ToString().ConvertInt()).ToString();
                        }
                        else
                        {
                            if (drr["GASLOW"].ToString() != "")
                            {
                                DataRow newrow = dt.NewRow();
                                newrow["CALIBER"] = drr["GASLOW"].ConvertDouble();
                                newrow["LENGTH"] = drr["TOTALLENGTH"].ConvertDouble();
                                newrow["ELBOWS"] = drr["NELBOWS"].ConvertDouble();
                                dt.Rows.Add(newrow);
                            }
                        }
                    }
                    // The high-gas check differs from the two above. It skips "", "-" and "0" (no
                    // such pipe) but does not skip whitespace, so it relies on the inner check and
                    // on ConvertDouble coping with blank text.
                    if (drr["GASHIGH"].ToString() != "" && drr["GASHIGH"].ToString() != "-" && drr["GASHIGH"].ToString() != "0")
                    {
                        // High gas then joins the caliber totals in the same way, matching an
                        // existing caliber row or adding a new one.
                        var temp1 = dt.Select(string.Format("CALIBER={0}", drr["GASHIGH"].ToString().DTConvertNumberString()));
                        if (temp1.Length > 0)
                        {
                            temp1[0]["LENGTH"] = (temp1[0]["LENGTH"].ToString().ConvertDouble() + drr["TOTALLENGTH"].ToString().ConvertDouble()).ToString();
                            temp1[0]["ELBOWS"] = (temp1[0]["ELBOWS"].ToString().ConvertInt() + drr["NELBOWS"].ToString().ConvertInt()).ToString();
                        }
                        else
                        {
                            if (drr["GASHIGH"].ToString() != "") //确保不会因为为空格时报错
                            {
                                DataRow newrow = dt.NewRow();
                                newrow["CALIBER"] = drr["GASHIGH"].ConvertDouble();
                                newrow["LENGTH"] = drr["TOTALLENGTH"].ConvertDouble();
                                newrow["ELBOWS"] = drr["NELBOWS"].ConvertDouble();
                                dt.Rows.Add(newrow);
                            }
                        }
                    }
                }
                // The table is added only after the loop, so all data rows are already in it. Its
                // caliber totals now sit in dt, ready for the thickness table.
                document.Add(pipingTable);

                // A note from message 50101 follows the pipe table, then a paragraph holding just
                // a line break that acts as spacing before the length table.
                document.Add(NewParagraph(Localization.GetShonMsg("50101"), 0, fontText));
                document.Add(NewParagraph("\n", 1, fontText));

                //=======配管限值 Piping length table======
                int pipingLenCols = 4;
                // create piping length table
                PdfPTable pipingLenTable = NewPdfPTable(pipingLenCols, new float[] { colWidth * 3, colWidth * 2, colWidth + 28, colWidth + 28 }, 0);
                // cell of piping length table
                iTextSharp.text.pdf.PdfPCell pipingLenCell = NewPdfPCell(Localization.GetShonMsg("50102"), fontTextB, 1, 5, -1);
                // The length table header is a two-by-two label block in columns one and two.
                // Labels 50056 and 50057 sit over columns three and four, and the length unit
                // appears twice in row two. Every later row puts a label in columns one and two, a
                // value in column three, and a value formatted to two decimals in column four.
                pipingLenCell.Rowspan = 2;
                pipingLenCell.Colspan = 2;
                pipingLenTable.AddCell(pipingLenCell);
                // cell of piping length table
                pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50056"), fontTextB, 1, 1, -1));
                pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50057"), fontTextB, 1, 1, -1));
                // cell of piping length table
                pipingLenCell = NewPdfPCell(pipingUnit.LengthUnitStr, fontTextB, 0, 1, -1);
                pipingLenCell.HorizontalAlignment = 1;
                pipingLenTable.AddCell(pipingLenCell);
                pipingLenTable.AddCell(pipingLenCell);
                // Chooses the layout of the length table. When IsHeatPump differs from
                // FunType.HeatPumpWater, a single layout built from FloorCalculator and Maxvalue
                // lookups is used. Otherwise the else branch picks one of three water layouts.
                if (floor.IsHeatPump != (int)rac.FunType.HeatPumpWater)//不是水冷机组时
                {
                    // tplLen is left in internal units here. It is converted to output units only
                    // inside the gapActPipeLen expression below, while the other lengths in this
                    // block are converted as soon as they are read.
                    double tplLen = FloorCalculator.GetMinTotalPipingLength(floor, true);
                    double actualTotalLen = floor.TotalPipeActualLength.ToOutputUnit(UnitCode.LengthUnit);
                    double maxActLen = floor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit);
                    double maxLen = floor.PipingMaxLength.ToOutputUnit(UnitCode.LengthUnit);
                    double frsPipeLen = FloorCalculator.GetFirstLength(floor).ToOutputUnit(UnitCode.LengthUnit);
                    // Both operands are already in output units. For example, a maximum actual
                    // length of 120 and a first length of 40 give 80, shown in column four of the
                    // 50063 row.
                    double gapPipeLen = maxActLen - frsPipeLen;
                    // Each side is converted before the subtraction, so the result is in output
                    // units. For example, 150 and 90 give 60, shown in column four of the 50062
                    // row.
                    double gapActPipeLen = floor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit) - tplLen.ToOutputUnit(UnitCode.LengthUnit);
                    double maxLenBtIDUAndodu = FloorCalculator.GetMaxLengthBtIDUAndNBranch(floor).ToOutputUnit(UnitCode.LengthUnit);
                    double dMaxFallHeight = FloorCalculator.GetMaxFallHeight(floor).ToOutputUnit(UnitCode.LengthUnit);
                    double dMinFallHeight = FloorCalculator.GetMinFallHeight(floor).ToOutputUnit(UnitCode.LengthUnit);
                    double dDeltaHeight = 0;
                    double dMaxHeight = dMaxFallHeight;
                    double dMinHeight = dMinFallHeight;
                    // When the highest fall height is positive and the lowest is zero or below,
                    // the height spread is their distance. For example, 30 and -10 give 40. In
                    // every other case the spread comes from the gap between GetIdusFallHeight
                    // with true and with false, converted to output units.
                    if (dMaxFallHeight > 0 && dMinFallHeight <= 0)
                    {
                        dDeltaHeight = Math.Abs(dMaxFallHeight - dMinFallHeight);
                    }
                    else
                    {
                        dDeltaHeight = (Math.Abs(FloorCalculator.GetIdusFallHeight(floor, true) - FloorCalculator.GetIdusFallHeight(floor, false))).ToOutputUnit(UnitCode.LengthUnit);
                    }
                    // Splits the fall heights into the two height rows. If both are positive, for
                    // example 5 and 2, the rows show 5 and 0. If both are negative, for example -3
                    // and -8, they show 0 and 8. A mixed pair keeps both raw values, and Math.Abs
                    // at print time drops the signs.
                    if (dMaxFallHeight > 0 && dMinFallHeight > 0)
                    {
                        dMaxHeight = dMaxFallHeight;
                        dMinHeight = 0;
                    }
                    else if (dMaxFallHeight < 0 && dMinFallHeight < 0)
                    {
                        dMaxHeight = 0;
                        dMinHeight = dMinFallHeight;
                    }
                    // Each Maxvalue lookup returns text, and the index picks which value is
                    // returned. "-" is passed through unchanged so the cell stays "-", and any
                    // other text is converted to the output length unit. The same pattern repeats
                    // for indices 2, 3, 4, 6, 7, 8 and 10.
                    string maxPassed = NPOIHelper.Maxvalue(floor, 1);
                    if (maxPassed != "-")
                    {
                        maxPassed = maxPassed.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    string maxActual = NPOIHelper.Maxvalue(floor, 2);
                    if (maxActual != "-")
                    {
                        maxActual = maxActual.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    string maxODUIDU = NPOIHelper.Maxvalue(floor, 3);
                    if (maxODUIDU != "-")
                    {
                        maxODUIDU = maxODUIDU.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    string maxIDUODU = NPOIHelper.Maxvalue(floor, 4);
                    if (maxIDUODU != "-")
                    {
                        maxIDUODU = maxIDUODU.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    string maxPassed1 = NPOIHelper.Maxvalue(floor, 6);
                    if (maxPassed1 != "-")
                    {
                        maxPassed1 = maxPassed1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    string maxActual1 = NPOIHelper.Maxvalue(floor, 7);
                    if (maxActual1 != "-")
                    {
                        maxActual1 = maxActual1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    string sumLen = NPOIHelper.Maxvalue(floor, 8);
                    if (sumLen != "-")
                    {
                        sumLen = sumLen.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    // frsPipeLen is passed in already converted to output units. The text result
                    // is converted only when it is not "-", and the raw "-" check at the end of
                    // this branch decides whether the extra note row is added.
                    string act2 = FloorCalculator.IsSatisfiedODU(floor, frsPipeLen).ToString();
                    if (act2 != "-")
                    {
                        act2 = act2.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    string minIDUODU = NPOIHelper.Maxvalue(floor, 10);
                    if (minIDUODU != "-")
                    {
                        minIDUODU = minIDUODU.ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    // Rows now follow in a fixed order. Each row is a label, a value looked up
                    // from Maxvalue or FloorCalculator in column three, and a value computed from
                    // the floor, formatted with F2, in column four. The cell count per row must
                    // stay at four, or later cells shift into the wrong columns.
                    pasFullCell = NewPdfPCell(Localization.GetShonMsg("50058"), fontTextB, 0, 1, -1);
                    pasFullCell.Colspan = 2;
                    pipingLenTable.AddCell(pasFullCell);
                    pipingLenTable.AddCell(NewPdfPCell(maxPassed, fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(actualTotalLen.ToString("F2"), fontText, 1, 1, -1));
                    // Label 50059 spans two rows in column one. The next two rows each start with
                    // their own sub-label in column two, 50060 and then 50061, followed by their
                    // two values.
                    pasFullCell = NewPdfPCell(Localization.GetShonMsg("50059"), fontTextB, 0, 5, -1);
                    pasFullCell.Rowspan = 2;
                    pipingLenTable.AddCell(pasFullCell);
                    pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50060"), fontTextB, 0, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(maxActual, fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(maxActLen.ToString("F2"), fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50061"), fontTextB, 0, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(maxODUIDU, fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(maxLen.ToString("F2"), fontText, 1, 1, -1));
                    pasFullCell = NewPdfPCell(Localization.GetShonMsg("50062"), fontTextB, 0, 1, -1);
                    pasFullCell.Colspan = 2;
                    pipingLenTable.AddCell(pasFullCell);
                    pipingLenTable.AddCell(NewPdfPCell(maxIDUODU, fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(gapActPipeLen.ToString("F2"), fontText, 1, 1, -1));
                    pasFullCell = NewPdfPCell(Localization.GetShonMsg("50063"), fontTextB, 0, 1, -1);
                    pasFullCell.Colspan = 2;
                    pipingLenTable.AddCell(pasFullCell);
                    // The IsSatisfied result is converted and printed inline, with no "-" check,
                    // unlike the string values built above.
                    pipingLenTable.AddCell(NewPdfPCell(FloorCalculator.IsSatisfied(floor).ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(gapPipeLen.ToString("F2"), fontText, 1, 1, -1));
                    // Label 50064 groups the two height rows. Their column four shows the absolute
                    // values of dMaxHeight and dMinHeight, set by the sign rules above.
                    pasFullCell = NewPdfPCell(Localization.GetShonMsg("50064"), fontTextB, 0, 5, -1);
                    pasFullCell.Rowspan = 2;
                    pipingLenTable.AddCell(pasFullCell);
                    pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50065"), fontTextB, 0, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(maxPassed1, fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(Math.Abs(dMaxHeight).ToString("F2"), fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50066"), fontTextB, 0, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(maxActual1, fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(Math.Abs(dMinHeight).ToString("F2"), fontText, 1, 1, -1));
                    pasFullCell = NewPdfPCell(Localization.GetShonMsg("50067"), fontTextB, 0, 1, -1);
                    pasFullCell.Colspan = 2;
                    pipingLenTable.AddCell(pasFullCell);
                    pipingLenTable.AddCell(NewPdfPCell(sumLen, fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(dDeltaHeight.ToString("F2"), fontText, 1, 1, -1));
                    pasFullCell = NewPdfPCell(Localization.GetShonMsg("50068"), fontTextB, 0, 1, -1);
                    pasFullCell.Colspan = 2;
                    pipingLenTable.AddCell(pasFullCell);
                    pipingLenTable.AddCell(NewPdfPCell(act2, fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(frsPipeLen.ToString("F2"), fontText, 1, 1, -1));
                    pasFullCell = NewPdfPCell(Localization.GetShonMsg("50069"), fontTextB, 0, 1, -1);
                    pasFullCell.Colspan = 2;
                    pipingLenTable.AddCell(pasFullCell);
                    pipingLenTable.AddCell(NewPdfPCell(minIDUODU, fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(maxLenBtIDUAndodu.ToString("F2"), fontText, 1, 1, -1));
                    // An extra row is added only when act2 stayed "-" and TypeOfModel returns 1.
                    // In that case a note row spanning the whole table is appended after the last
                    // value row.
                    if (act2 == "-")
                    {
                        int hnType = FloorCalculator.TypeOfModel(floor);
                        if (hnType == 1)
                        {
                            // The constant "90" goes through ToConstConvert and then ToOutputUnit.
                            // The unit symbol is appended, and the text is placed into message
                            // template 40024. The number itself is not taken from the floor.
                            string str_3EquValue = String.Format(Localization.GetShonMsg("40024"), Convert.ToString(Convert.ToDouble(("90").ToConstConvert(UnitCode.LengthUnit)).ToOutputUnit(UnitCode.LengthUnit)) + pipingUnit.LengthUnitStr);
                            pasFullCell = NewPdfPCell(str_3EquValue, fontTextB, 0, 1, -1);
                            // A column span of 4 makes the note fill a full row, so it does not
                            // leave a partial row in the table.
                            pasFullCell.Colspan = 4;
                            pipingLenTable.AddCell(pasFullCell);
                        }
                    }
                }
                else//水冷机组时
                {

                    // Water layouts work on values from the _HWater FloorCalculator helpers. All
                    // of them are converted to output units as they are read, so the F2 cells
                    // below need no further conversion.
                    double tplLen = FloorCalculator.GetTotalPipeLen_HWater(floor).ToOutputUnit(UnitCode.LengthUnit);
                    double maxPassed = FloorCalculator.GetMaxPipingLength_HWater(floor, true).ToOutputUnit(UnitCode.LengthUnit);
                    double maxActual = FloorCalculator.GetMaxPipingLength_HWater(floor, false).ToOutputUnit(UnitCode.LengthUnit);
                    double opMPassedLen = FloorCalculator.GetFirstPipingLen_HWater(floor).ToOutputUnit(UnitCode.LengthUnit);            //第一分歧管后配管长度
                    // Starts at 0 and keeps the largest per-tank length, so a floor with a null or
                    // empty WaterTankUnitList shows 0.00 in its row.
                    double opMActualLen = 0;                                                                       //水槽机配管实际长度
                    if (floor.WaterTankUnitList != null && floor.WaterTankUnitList.Count > 0)
                    {
                        if (floor.WaterTankUnitList != null && floor.WaterTankUnitList.Count > 0)
                        {
                            foreach (WaterTankUnit waterTank in floor.WaterTankUnitList)
                            {
                                if (waterTank != null)
                                {
                                    var actlen1 = waterTank.PipingLength;
                                    // The linked unit's PipingLength is added only when that link
                                    // exists and the floor has at least one generator. Otherwise
                                    // only the tank's own PipingLength counts.
                                    if (waterTank.WaterPipeLinkUnit != null && floor.GeneratorUntiList != null && floor.GeneratorUntiList.Count > 0)
                                    {
                                        actlen1 = actlen1 + waterTank.WaterPipeLinkUnit.PipingLength;
                                    }
                                    // The length is converted to output units before it is compared
                                    // with the running maximum, which is kept in output units.
                                    if (actlen1.ToOutputUnit(UnitCode.LengthUnit) > opMActualLen)
                                    {
                                        opMActualLen = actlen1.ToOutputUnit(UnitCode.LengthUnit);
                                    }
                                }
                            }
                        }
                    }
                    // Lengths between units, converted once here. Each of the three water layouts
                    // uses its own subset of these values.
                    double maxLenOduToIdu = FloorCalculator.GetLenFmFirstBrchToIdus_HWater(floor).ToOutputUnit(UnitCode.LengthUnit);
                    double maxLenOduToGen = FloorCalculator.GetLenFmOdusToGenor_HWater(floor).ToOutputUnit(UnitCode.LengthUnit);
                    double maxLenGenToIdu = FloorCalculator.GetLenFrmGatorToFstBrnch_HWater(floor).ToOutputUnit(UnitCode.LengthUnit);
                    double gapIduLen = FloorCalculator.GetIdusLengthGap_HWater(floor).ToOutputUnit(UnitCode.LengthUnit);
                    double maxLenBtIDUAndodu = FloorCalculator.GetMaxLengthBtIDUAndNBranch(floor).ToOutputUnit(UnitCode.LengthUnit);        //最远室内机至第n分歧管长：
                    double dMaxFallHeight = FloorCalculator.GetMaxFallHeight(floor).ToOutputUnit(UnitCode.LengthUnit);                      //户外机与室内机最大高度差
                    double dMinFallHeight = FloorCalculator.GetMinFallHeight(floor).ToOutputUnit(UnitCode.LengthUnit);
                    double dDeltaHeight = 0;
                    double dMaxHeight = dMaxFallHeight;                                                                                    //IDU/ODU间高低
                    double dMinHeight = dMinFallHeight;                                                                                    //IDU/ODU间高低
                    // Same height-spread rule as in the non-water branch: a distance when the
                    // maximum is positive and the minimum is not, otherwise the GetIdusFallHeight
                    // gap.
                    if (dMaxFallHeight > 0 && dMinFallHeight <= 0)
                    {
                        dDeltaHeight = Math.Abs(dMaxFallHeight - dMinFallHeight);
                    }
                    else
                    {
                        dDeltaHeight = (Math.Abs(FloorCalculator.GetIdusFallHeight(floor, true) - FloorCalculator.GetIdusFallHeight(floor, false))).ToOutputUnit(UnitCode.LengthUnit);
                    }
                    if (dMaxFallHeight > 0 && dMinFallHeight > 0)
                    {
                        dMaxHeight = dMaxFallHeight;
                        dMinHeight = 0;
                    }
                    else if (dMaxFallHeight < 0 && dMinFallHeight < 0)
                    {
                        dMaxHeight = 0;
                        dMinHeight = dMinFallHeight;
                    }
                    // Absolute values are taken here already. Math.Abs in the print calls below
                    // then leaves the numbers unchanged, because taking the absolute value twice
                    // gives the same result.
                    dMaxHeight = Math.Abs(dMaxHeight);
                    dMinHeight = Math.Abs(dMinHeight);
                    // Fall heights between units, used in column four of the height rows, which
                    // differ from one water layout to another.
                    double fHeightOduToGenOrTran = FloorCalculator.GetFallHOdusToTranOrGen_HWater(floor).ToOutputUnit(UnitCode.LengthUnit);  //发生器/转接器至室外机高低差：
                    double fHeightTrOrGenToTank = FloorCalculator.GetFallHTranOrGenToWtank_HWater(floor).ToOutputUnit(UnitCode.LengthUnit); //转接器/发生器至水槽机高低差：
                    double maxLenOduToGen1 = FloorCalculator.GetMaxLenOdusToGen_HWater(floor).ToOutputUnit(UnitCode.LengthUnit);
                    // A non-null, non-empty TranslatorUnitList picks the translator layout, which
                    // has eleven value rows. Without translators, the generator layouts below are
                    // used.
                    if (floor.TranslatorUnitList != null && floor.TranslatorUnitList.Count() > 0)//接转接器
                    {
                        // Maxvalue_HWaterGenerator takes an index, a fixed label string and, for
                        // some indices, a false flag (13 and 17 here). As with Maxvalue, "-" is
                        // left as is and other text is converted to the output length unit.
                        string maxPassed1 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 1, "接转接器");
                        if (maxPassed1 != "-")
                        {
                            maxPassed1 = maxPassed1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        string maxActual1 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 11, "接转接器");
                        if (maxActual1 != "-")
                        {
                            maxActual1 = maxActual1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        string maxActualP1 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 12, "接转接器");
                        if (maxActualP1 != "-")
                        {
                            maxActualP1 = maxActualP1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        string maxPassed2 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 13, "接转接器", false);
                        if (maxPassed2 != "-")
                        {
                            maxPassed2 = maxPassed2.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        string maxActual2 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 14, "接转接器");
                        if (maxActual2 != "-")
                        {
                            maxActual2 = maxActual2.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        string maxActualP2 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 15, "接转接器");
                        if (maxActualP2 != "-")
                        {
                            maxActualP2 = maxActualP2.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        string maxGenOdu = NPOIHelper.Maxvalue_HWaterGenerator(floor, 16, "接转接器");
                        if (maxGenOdu != "-")
                        {
                            maxGenOdu = maxGenOdu.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        string maxPassed3 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 17, "接转接器", false);
                        if (maxPassed3 != "-")
                        {
                            maxPassed3 = maxPassed3.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        string maxActual3 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 18, "接转接器");
                        if (maxActual3 != "-")
                        {
                            maxActual3 = maxActual3.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        string maxActualP3 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 19, "接转接器");
                        if (maxActualP3 != "-")
                        {
                            maxActualP3 = maxActualP3.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        string maxActual4 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 20, "接转接器");
                        if (maxActual4 != "-")
                        {
                            maxActual4 = maxActual4.ToOutputUnit(UnitCode.LengthUnit).ToString();
                        }
                        // Translator rows in order: 50058, the 50059 group, 50073, 50074, 50075,
                        // 50076, 50077, the 50064 height group and 50078. Each row keeps the same
                        // four-column shape.
                        pasFullCell = NewPdfPCell(Localization.GetShonMsg("50058"), fontTextB, 0, 1, -1);
                        pasFullCell.Colspan = 2;
                        pipingLenTable.AddCell(pasFullCell);
                        pipingLenTable.AddCell(NewPdfPCell(maxPassed1, fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(tplLen.ToString("F2"), fontText, 1, 1, -1));
                        pasFullCell = NewPdfPCell(Localization.GetShonMsg("50059"), fontTextB, 0, 5, -1);
                        pasFullCell.Rowspan = 2;
                        pipingLenTable.AddCell(pasFullCell);
                        pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50060"), fontTextB, 0, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(maxActual1, fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(maxPassed.ToString("F2"), fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50061"), fontTextB, 0, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(maxActualP1, fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(maxActual.ToString("F2"), fontText, 1, 1, -1));
                        pasFullCell = NewPdfPCell(Localization.GetShonMsg("50073"), fontTextB, 0, 1, -1);
                        pasFullCell.Colspan = 2;
                        pipingLenTable.AddCell(pasFullCell);
                        pipingLenTable.AddCell(NewPdfPCell(maxPassed2, fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(opMPassedLen.ToString("F2"), fontText, 1, 1, -1));
                        pasFullCell = NewPdfPCell(Localization.GetShonMsg("50074"), fontTextB, 0, 1, -1);
                        pasFullCell.Colspan = 2;
                        pipingLenTable.AddCell(pasFullCell);
                        pipingLenTable.AddCell(NewPdfPCell(maxActual2, fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(fHeightOduToGenOrTran.ToString("F2"), fontText, 1, 1, -1));
                        pasFullCell = NewPdfPCell(Localization.GetShonMsg("50075"), fontTextB, 0, 1, -1);
                        pasFullCell.Colspan = 2;
                        pipingLenTable.AddCell(pasFullCell);
                        pipingLenTable.AddCell(NewPdfPCell(maxActualP2, fontText, 1, 1, -1));
                        // Shows the largest tank length found in the loop above, or 0.00 when
                        // there are no tanks.
                        pipingLenTable.AddCell(NewPdfPCell(opMActualLen.ToString("F2"), fontText, 1, 1, -1));//水槽机
                        pasFullCell = NewPdfPCell(Localization.GetShonMsg("50076"), fontTextB, 0, 1, -1);
                        pasFullCell.Colspan = 2;
                        pipingLenTable.AddCell(pasFullCell);
                        pipingLenTable.AddCell(NewPdfPCell(maxGenOdu, fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(fHeightTrOrGenToTank.ToString("F2"), fontText, 1, 1, -1));//水槽机
                        pasFullCell = NewPdfPCell(Localization.GetShonMsg("50077"), fontTextB, 0, 1, -1);
                        pasFullCell.Colspan = 2;
                        pipingLenTable.AddCell(pasFullCell);
                        pipingLenTable.AddCell(NewPdfPCell(maxPassed3, fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(maxLenOduToIdu.ToString("F2"), fontText, 1, 1, -1));
                        pasFullCell = NewPdfPCell(Localization.GetShonMsg("50064"), fontTextB, 0, 5, -1);
                        pasFullCell.Rowspan = 2;
                        pipingLenTable.AddCell(pasFullCell);
                        pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50065"), fontTextB, 0, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(maxActual3, fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(Math.Abs(dMaxHeight).ToString("F2"), fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50066"), fontTextB, 0, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(maxActualP3, fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(Math.Abs(dMinHeight).ToString("F2"), fontText, 1, 1, -1));
                        pasFullCell = NewPdfPCell(Localization.GetShonMsg("50078"), fontTextB, 0, 1, -1);
                        pasFullCell.Colspan = 2;
                        pipingLenTable.AddCell(pasFullCell);
                        pipingLenTable.AddCell(NewPdfPCell(maxActual4, fontText, 1, 1, -1));
                        pipingLenTable.AddCell(NewPdfPCell(dDeltaHeight.ToString("F2"), fontText, 1, 1, -1));
                    }
                    else
                    {
                        // The model list from NPOIHelper and the fixed label string are set up
                        // here. The label is passed to every Maxvalue_HWaterGenerator call in the
                        // last layout.
                        string[] odusModelsMulti = NPOIHelper.odusModels_B;
                        string GeThe = "接发生器";//接发生器
                        // Reads the first entry of ODACUnitList by index, so the list must hold at
                        // least one entry. An empty or null list throws, and the error reaches the
                        // catch block. A name found in odusModels_B selects the layout built with
                        // Maxvalue.
                        if (odusModelsMulti.Contains(floor.ODACUnitList[0].Name))
                        {
                            // The total length to all generators is computed only for this layout,
                            // where it fills column four of the 50105 row.
                            double maxLenOduToAllGen = FloorCalculator.GetAllGeneratorLen(floor).ToOutputUnit(UnitCode.LengthUnit);        //至发生器总长度
                            // This layout uses plain Maxvalue with its own indices, some with a
                            // false third argument. Each result goes through the same rule: keep
                            // "-", otherwise convert to the output length unit.
                            string maxPassed1 = NPOIHelper.Maxvalue(floor, 1);
                            if (maxPassed1 != "-")
                            {
                                maxPassed1 = maxPassed1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string maxActual1 = NPOIHelper.Maxvalue(floor, 11);
                            if (maxActual1 != "-")
                            {
                                maxActual1 = maxActual1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string maxActualP1 = NPOIHelper.Maxvalue(floor, 12);
                            if (maxActualP1 != "-")
                            {
                                maxActualP1 = maxActualP1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string maxLenOduToGenStr = NPOIHelper.Maxvalue(floor, 4, false);
                            if (maxLenOduToGenStr != "-")
                            {
                                maxLenOduToGenStr = maxLenOduToGenStr.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            // IsSatisfied gives the allowed value, which goes through ToOutputUnit
                            // once when it is not "-".
                            string act2 = FloorCalculator.IsSatisfied(floor).ToString();
                            if (act2 != "-")
                            {
                                act2 = act2.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string maxPassed2 = NPOIHelper.Maxvalue(floor, 18);
                            if (maxPassed2 != "-")
                            {
                                maxPassed2 = maxPassed2.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string maxActual2 = NPOIHelper.Maxvalue(floor, 19);
                            if (maxActual2 != "-")
                            {
                                maxActual2 = maxActual2.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string maxODUIDU = NPOIHelper.Maxvalue(floor, 21);
                            if (maxODUIDU != "-")
                            {
                                maxODUIDU = maxODUIDU.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string minIDUODU = NPOIHelper.Maxvalue(floor, 8);
                            if (minIDUODU != "-")
                            {
                                minIDUODU = minIDUODU.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string maxIDUOMGL = NPOIHelper.Maxvalue(floor, 9, false);
                            if (maxIDUOMGL != "-")
                            {
                                maxIDUOMGL = maxIDUOMGL.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string maxIDUOMGLP = NPOIHelper.Maxvalue(floor, 10, false);
                            if (maxIDUOMGLP != "-")
                            {
                                maxIDUOMGLP = maxIDUOMGLP.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string minHghDiff = NPOIHelper.Maxvalue(floor, 26, false);
                            if (minHghDiff != "-")
                            {
                                minHghDiff = minHghDiff.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string maxHghDiff = NPOIHelper.Maxvalue(floor, 27, false);
                            if (maxHghDiff != "-")
                            {
                                maxHghDiff = maxHghDiff.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            string actlen1 = NPOIHelper.Maxvalue(floor, 24, false);
                            if (actlen1 != "-")
                            {
                                actlen1 = actlen1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            // Rows in this layout: 50058, the 50059 group, 50062, 50063, the 50064
                            // height group, 50085, 50086, 50068, 50069, 50087, 50105 and 50082.
                            // Each has four cells.
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50058"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxPassed1, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(tplLen.ToString("F2"), fontText, 1, 1, -1));

                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50059"), fontTextB, 0, 5, -1);
                            pasFullCell.Rowspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50060"), fontTextB, 0, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxActual1, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxPassed.ToString("F2"), fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50061"), fontTextB, 0, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxActualP1, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxActual.ToString("F2"), fontText, 1, 1, -1));


                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50062"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxLenOduToGenStr, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(gapIduLen.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50063"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            // As in the non-water branch, IsSatisfied is converted and printed
                            // inline without a "-" check.
                            pipingLenTable.AddCell(NewPdfPCell(FloorCalculator.IsSatisfied(floor).ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxLenOduToIdu.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50064"), fontTextB, 0, 5, -1);
                            pasFullCell.Rowspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50065"), fontTextB, 0, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxPassed2, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(Math.Abs(dMaxHeight).ToString("F2"), fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50066"), fontTextB, 0, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxActual2, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(Math.Abs(dMinHeight).ToString("F2"), fontText, 1, 1, -1));


                            // Height-related rows follow: 50085 pairs a lookup with
                            // fHeightOduToGenOrTran, and 50086 pairs another with the height
                            // spread.
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50085"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxODUIDU, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(fHeightOduToGenOrTran.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50086"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(minIDUODU, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(dDeltaHeight.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50068"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxIDUOMGL, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(opMPassedLen.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50069"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxIDUOMGLP, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxLenBtIDUAndodu.ToString("F2"), fontText, 1, 1, -1));


                            // The last rows pair lookups 26, 27 and 24 with the length values
                            // maxLenOduToGen1, maxLenOduToAllGen and the largest tank length.
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50087"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(minHghDiff, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxLenOduToGen1.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50105"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxHghDiff, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxLenOduToAllGen.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50082"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(actlen1, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(opMActualLen.ToString("F2"), fontText, 1, 1, -1));//水槽机
                        }
                        else
                        {
                            // Generator layout for model names not found in odusModels_B. All
                            // twelve lookups are fetched first and converted afterwards. Calls
                            // with false pass that flag to the helper for indices 5, 23, 24 and
                            // 25.
                            string maxPassed1 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 1, GeThe, true);
                            string maxActual1 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 11, GeThe, true);
                            string maxActualP1 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 12, GeThe, true);
                            string maxLenOduToGenStr = NPOIHelper.Maxvalue_HWaterGenerator(floor, 5, GeThe, false);
                            string maxPassed2 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 18, GeThe, true);
                            string maxActual2 = NPOIHelper.Maxvalue_HWaterGenerator(floor, 19, GeThe, true);
                            string maxODUIDU = NPOIHelper.Maxvalue_HWaterGenerator(floor, 20, GeThe, true);
                            string minIDUODU = NPOIHelper.Maxvalue_HWaterGenerator(floor, 21, GeThe, true);
                            string maxIDUOMGL = NPOIHelper.Maxvalue_HWaterGenerator(floor, 22, GeThe, true);
                            string maxIDUOMGLP = NPOIHelper.Maxvalue_HWaterGenerator(floor, 23, GeThe, false);
                            string minHghDiff = NPOIHelper.Maxvalue_HWaterGenerator(floor, 24, GeThe, false);
                            string maxHghDiff = NPOIHelper.Maxvalue_HWaterGenerator(floor, 25, GeThe, false);
                            // Each converted value is kept as text, and "-" is left unchanged so
                            // that the cell shows "-".
                            if (maxPassed1 != "-")
                            {
                                maxPassed1 = maxPassed1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            if (maxActual1 != "-")
                            {
                                maxActual1 = maxActual1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }

                            if (maxActualP1 != "-")
                            {
                                maxActualP1 = maxActualP1.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }

                            if (maxLenOduToGenStr != "-")
                            {
                                maxLenOduToGenStr = maxLenOduToGenStr.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }

                            if (maxPassed2 != "-")
                            {
                                maxPassed2 = maxPassed2.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            if (maxActual2 != "-")
                            {
                                maxActual2 = maxActual2.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }

                            if (maxODUIDU != "-")
                            {
                                maxODUIDU = maxODUIDU.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            if (minIDUODU != "-")
                            {
                                minIDUODU = minIDUODU.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            if (maxIDUOMGL != "-")
                            {
                                maxIDUOMGL = maxIDUOMGL.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            if (maxIDUOMGLP != "-")
                            {
                                maxIDUOMGLP = maxIDUOMGLP.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            if (minHghDiff != "-")
                            {
                                minHghDiff = minHghDiff.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            if (maxHghDiff != "-")
                            {
                                maxHghDiff = maxHghDiff.ToOutputUnit(UnitCode.LengthUnit).ToString();
                            }
                            // Rows in this layout: 50058, the 50059 group, 50063, the 50064 height
                            // group, 50086, 50098, 50080, 50081, 50082 and 50083.
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50058"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxPassed1, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(tplLen.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50059"), fontTextB, 0, 5, -1);
                            pasFullCell.Rowspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50060"), fontTextB, 0, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxActual1, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxPassed.ToString("F2"), fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50061"), fontTextB, 0, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxActualP1, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxActual.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50063"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxLenOduToGenStr, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxLenOduToIdu.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50064"), fontTextB, 0, 5, -1);
                            pasFullCell.Rowspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50065"), fontTextB, 0, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxPassed2, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(Math.Abs(dMaxHeight).ToString("F2"), fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50066"), fontTextB, 0, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxActual2, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(Math.Abs(dMinHeight).ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50086"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxODUIDU, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(dDeltaHeight.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50098"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(minIDUODU, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(fHeightOduToGenOrTran.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50080"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxIDUOMGL, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(fHeightTrOrGenToTank.ToString("F2"), fontText, 1, 1, -1));//水槽机
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50081"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxIDUOMGLP, fontText, 1, 1, -1));
                            // Column four of the 50081 row shows the length from
                            // GetLenFmOdusToGenor_HWater, converted when it was read.
                            pipingLenTable.AddCell(NewPdfPCell(maxLenOduToGen.ToString("F2"), fontText, 1, 1, -1));
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50082"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(minHghDiff, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(opMActualLen.ToString("F2"), fontText, 1, 1, -1));//水槽机
                            pasFullCell = NewPdfPCell(Localization.GetShonMsg("50083"), fontTextB, 0, 1, -1);
                            pasFullCell.Colspan = 2;
                            pipingLenTable.AddCell(pasFullCell);
                            pipingLenTable.AddCell(NewPdfPCell(maxHghDiff, fontText, 1, 1, -1));
                            pipingLenTable.AddCell(NewPdfPCell(maxLenGenToIdu.ToString("F2"), fontText, 1, 1, -1));
                        }
                    }
                }
                // Whichever branch ran, the length table is added once here. The non-water layout
                // may also end with the full-width note row.
                document.Add(pipingLenTable);

                document.Add(NewParagraph("\n", 1, fontText));


                // The pipingLenTable variable is reused for a new five-column thickness table. The
                // length table was already added to the document above, so replacing the reference
                // does not change it.
                int pipingThckLen = 5;
                // create piping thickness table
                pipingLenTable = NewPdfPTable(pipingThckLen, new float[] { colWidth * 2, colWidth, colWidth, colWidth, colWidth }, 0);
                // cell of piping thickness table and line
                pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50070"), fontTextB, 1, 1, -1));
                pipingLenTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50071"), fontTextB, 1, 1, -1));
                // The thickness header spans two rows. Row one holds 50070, 50071, 50055 (two
                // rows), 50117 and 50118 (two rows). Row two holds only the three unit cells in
                // columns one, two and four.
                pipingLenCell = NewPdfPCell(Localization.GetShonMsg("50055"), fontTextB, 1, 5, -1);
                pipingLenCell.Rowspan = 2;
                pipingLenTable.AddCell(pipingLenCell);
                // cell of piping thickness table and column
                pipingLenCell = NewPdfPCell(Localization.GetShonMsg("50117"), fontTextB, 1, 1, -1);
                pipingLenTable.AddCell(pipingLenCell);
                pipingLenCell = NewPdfPCell(Localization.GetShonMsg("50118"), fontTextB, 1, 5, -1);
                pipingLenCell.Rowspan = 2;
                pipingLenTable.AddCell(pipingLenCell);
                // cell of piping thickness table and column
                pipingLenCell = NewPdfPCell(pipingUnit.DimensionUnitStr, fontTextB, 1, 1, -1);
                pipingLenTable.AddCell(pipingLenCell);
                pipingLenCell = NewPdfPCell(pipingUnit.LengthUnitStr, fontTextB, 1, 1, -1);
                pipingLenTable.AddCell(pipingLenCell);
                pipingLenCell = NewPdfPCell(pipingUnit.DimensionUnitStr, fontTextB, 1, 1, -1);
                pipingLenTable.AddCell(pipingLenCell);
                // The totals are copied before sorting, so dt itself stays as built. The helper's
                // false flag sets the direction of the sort by caliber.
                DataTable dtSorted = dt.Copy();
                dtSorted = NPOIHelper.LinqSortDataTable(dtSorted, "CALIBER", false);
                foreach (DataRow newrow in dtSorted.Rows)
                {
                    // Each total row becomes one table row. The summed length and elbow count are
                    // read back through Utiltity.ConvertDouble.
                    double pipeLength = rac.Utiltity.ConvertDouble(newrow["LENGTH"].ToString());
                    double elbows = rac.Utiltity.ConvertDouble(newrow["ELBOWS"].ToString());
                    String thickness_metric = string.Empty;
                    string pTypr = string.Empty;
                    String CaliberValue = newrow["CALIBER"].ToString();
                    // The lookup uses the caliber text before any unit conversion. A null result
                    // fills both the thickness and type cells with "N/A". Otherwise only the first
                    // row of the result is read.
                    db5DataSet.PipingThicknessDataTable dv = PipingThicknessHelper.getPipingThickness(CaliberValue);
                    if (dv == null)
                    {
                        thickness_metric = "N/A";
                        pTypr = "N/A";
                    }
                    else
                    {
                        // When m_bDimensionsMm is true the Thickness_metric column is used.
                        // Otherwise Thickness_im is used, matching the unit system of the other
                        // dimension cells.
                        if (UnitConversion.m_bDimensionsMm == true)
                        {
                            thickness_metric = dv.Rows[0]["Thickness_metric"].ToString();
                        }
                        else
                        {
                            thickness_metric = dv.Rows[0]["Thickness_im"].ToString();
                        }
                        pTypr = dv.Rows[0]["PipingType"].ToString();
                    }
                    // Row cells in header order: caliber converted to the dimension unit, summed
                    // length converted to the length unit, elbow count as a double (for example 6
                    // prints as "6"), then thickness and piping type.
                    pipingLenTable.AddCell(NewPdfPCell(newrow["CALIBER"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString(), fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(pipeLength.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(elbows.ToString(), fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(thickness_metric, fontText, 1, 1, -1));
                    pipingLenTable.AddCell(NewPdfPCell(pTypr, fontText, 1, 1, -1));
                }

                // With no primary pipes, dt is empty and this table shows only its header.
                document.Add(pipingLenTable);

                document.Add(NewParagraph("\n", 1, fontText));

                // A second title from message 50072, in the title font fontT, introduces the
                // branch table.
                document.Add(NewParagraph(Localization.GetShonMsg("50072"), 0, fontT));

                //======模块数量：Module quantity=====
                // branch pipe type,number
                int PipingType = 2;
                // create branch pipe table
                PdfPTable pipingTypeTable = NewPdfPTable(PipingType, new float[] { colWidth * 2, colWidth }, 0);
                // cell of branch pipe table header
                pipingTypeTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50013"), fontTextB, 0, 1, -1));
                // The branch table has two header cells, 50013 and 50012, above model and count.
                pipingTypeTable.AddCell(NewPdfPCell(Localization.GetShonMsg("50012"), fontTextB, 0, 1, -1));
                // cell of branch pipe table
                DataTable dtOrder = NPOIHelper.GetBranchModel(floor);

                // Each row from GetBranchModel adds its Model and Count cells. An empty result
                // leaves only the header.
                foreach (DataRow typedr in dtOrder.Rows)
                {
                    pipingTypeTable.AddCell(NewPdfPCell(typedr["Model"].ToString(), fontText, 0, 1, -1));
                    pipingTypeTable.AddCell(NewPdfPCell(typedr["Count"].ToString(), fontText, 0, 1, -1));
                }
                document.Add(pipingTypeTable);

            }
            catch (Exception ex)
            {
                // The log entry includes the full exception text. The bare throw then rethrows the
                // same exception with its stack trace unchanged, so the caller still sees the
                // failure after it has been logged.
                rac.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WritePipingPage()." + ex.ToString());
                throw;
            }
        }
    }
}
