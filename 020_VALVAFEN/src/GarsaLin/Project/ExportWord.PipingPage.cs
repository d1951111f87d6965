/*
 * Writes the piping section of a Word report for one floor through NPOI: a heading, a per-branch
 * pipe size table, a length and height table, a per-caliber totals table and a branch model count
 * table, appended to the document in that order. The branch loop fills the first table and also
 * sums length and elbows per caliber into a local DataTable that the totals table reads later, so
 * that loop must finish first. The length and height table has three layouts. The choice depends
 * on heat type, on whether translator units exist and on the first outdoor unit's model name.
 * Errors are logged and rethrown.
 */
using System;
using System.Linq;
using System.Data;
using ReserveInfo;
using NPOI.XWPF.UserModel;
using NPOI.OpenXmlFormats.Wordprocessing;

namespace GarsaLin.Project
{
    public partial class ExportWord
    {


        /// <summary>
        /// Appends paragraphs and tables to m_Docx and returns nothing. Every figure printed comes
        /// from floor, the shared unit settings and the helper calculators. Rows and columns are
        /// addressed by fixed indexes throughout. Adding or moving a row in any layout means
        /// shifting every later index together with the merge and span steps tied to those rows.
        /// </summary>
        private static void WritePipingPage(XWPFDocument m_Docx, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            // One try block covers the whole page, so a failure in any helper, unit conversion or
            // table step reaches the single log-and-rethrow handler at the end. Paragraphs and
            // tables appended before the failure stay in the document.
            try
            {
                // The unit symbols are fetched once and label the unit rows of all three numeric
                // tables. DimensionUnitStr goes above pipe sizes and LengthUnitStr above lengths,
                // so every table on the page uses the same snapshot of unit labels.
                GarsaLin.Common.LocalUnits objectLocalUnits = GarsaLin.Common.UnitConversion.GetUnitSymbol();//当前公用单位
                // The page heading is the floor name plus a fixed suffix, at size 32. The empty
                // paragraph that follows only adds vertical space before the section title.
                NewXWPFParagraph(m_Docx, floor.FloorName + "-Piping", 32, false, "");
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                // The section title for the branch table uses the title size iFontSizeT in bold.
                // Body text and table cells use iFontSizeNormal.
                NewXWPFParagraph(m_Docx, VALVAFEN.Comm.Localization.GetShonMsg("50049"), iFontSizeT, true, "");
                // Six entries, one for each column of the six-column table created next. If the
                // column count changes, this array must change to the same length.
                int[] iPipingBranch = new int[] { 2000, 1100, 1200, 1200, 1300, 1200 };
                // NewXWPFTable appends the table to m_Docx. ST_Jc.left is the OOXML value for left
                // table justification and is passed through unchanged.
                XWPFTable project_sizeTable = NewXWPFTable(m_Docx, 6, iPipingBranch, ST_Jc.left);
                // Row 0 holds the six localized column headings. Row 1 holds only unit labels, so
                // each value column shows its unit directly under its heading.
                SetTableCellText(project_sizeTable, 0, 0, VALVAFEN.Comm.Localization.GetShonMsg("50050"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_sizeTable, 0, 1, VALVAFEN.Comm.Localization.GetShonMsg("50051"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_sizeTable, 0, 2, VALVAFEN.Comm.Localization.GetShonMsg("50052"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_sizeTable, 0, 3, VALVAFEN.Comm.Localization.GetShonMsg("50053"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_sizeTable, 0, 4, VALVAFEN.Comm.Localization.GetShonMsg("50054"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_sizeTable, 0, 5, VALVAFEN.Comm.Localization.GetShonMsg("50055"), iFontSizeNormal, true, AlignType.Center, "");
                // Columns 1 to 3 are pipe sizes and get the dimension unit. Column 4 is a length
                // and gets the length unit. Columns 0 and 5 stay empty in row 1 because they are
                // merged into the row 0 heading below.
                SetTableCellText(project_sizeTable, 1, 1, objectLocalUnits.DimensionUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_sizeTable, 1, 2, objectLocalUnits.DimensionUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_sizeTable, 1, 3, objectLocalUnits.DimensionUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_sizeTable, 1, 4, objectLocalUnits.LengthUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                // The headings in column 0 and column 5 span both header rows. The cell in row 0
                // gets a vertical merge restart and centred vertical alignment, and the cell in
                // row 1 gets continue, which Word draws as one cell. Both halves are needed: a
                // restart without a continue underneath leaves two separate cells.
                XWPFTableRow row = project_sizeTable.GetRow(0);
                XWPFTableCell cell = row.GetCell(0);
                NPOI.OpenXmlFormats.Wordprocessing.CT_Tc cttc = cell.GetCTTc();
                NPOI.OpenXmlFormats.Wordprocessing.CT_TcPr pr = cttc.AddNewTcPr();
                pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                // The continue mark on row 1, column 0 joins the blank unit-row cell to the
                // heading above it.
                cell = project_sizeTable.GetRow(1).GetCell(0);
                cttc = cell.GetCTTc();
                pr = cttc.AddNewTcPr();
                pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;

                // row still points at row 0, so reusing it here reaches the column 5 heading
                // without another GetRow call.
                cell = row.GetCell(5);
                cttc = cell.GetCTTc();
                pr = cttc.AddNewTcPr();
                pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                // Same pairing for column 5: the blank unit-row cell under its heading is joined
                // to it.
                cell = project_sizeTable.GetRow(1).GetCell(5);
                cttc = cell.GetCTTc();
                pr = cttc.AddNewTcPr();
                pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;


                // Branch data starts at row 2, after the heading row and the unit row. i is reused
                // later for the totals table (again from row 2) and for the model table (from row
                // 1).
                int i = 2;
                // Accumulator keyed by CALIBER, with one row per pipe size found, holding summed
                // LENGTH and ELBOWS across all shown branches. Values stay in the unconverted
                // units of the source rows. Conversion happens only when the totals table is
                // written, so the sums add raw values.
                DataTable dtCaliberLength = new DataTable();
                dtCaliberLength.Columns.Add("CALIBER", typeof(double));
                dtCaliberLength.Columns.Add("LENGTH", typeof(double));
                dtCaliberLength.Columns.Add("ELBOWS", typeof(double));
                // One row per piping segment of the floor. The code below reads these columns from
                // it: LOCATION, TYPE, GASHIGH, LIQUID, GASLOW, TOTALLENGTH and NELBOWS.
                DataTable pipingBranch = GarsaLin.Common.PipingHelper.GetPipingSizeAndLength(floor);
                // Sorting by LOCATION fixes the order in which branches appear in the table. The
                // true flag is passed straight to the helper.
                DataTable dt = GarsaLin.Common.NPOIHelper.LinqSortDataTable(pipingBranch, "LOCATION", true);
                // Only rows whose TYPE is 0 are shown or summed. Rows with any other TYPE value
                // are left out of both the branch table and the caliber totals.
                DataRow[] rows = dt.Select("TYPE =0");
                foreach (DataRow row1 in rows)
                {
                    DataRow dr = row1;
                    // E, G and L hold the display text for GASHIGH, LIQUID and GASLOW. Each one
                    // falls back to "-" when its source value is blank or "0".
                    string E = "";
                    string G = "";
                    string L = "";
                    string LL = "-";
                    // A size of "0" is treated like a blank value, so a branch without that pipe
                    // shows "-" rather than a converted zero. Example: GASHIGH "0" gives E = "-",
                    // while GASHIGH "15.88" gives the text of its ToDimensionOutputUnit result.
                    if (!string.IsNullOrWhiteSpace(dr["GASHIGH"].ToString()) && dr["GASHIGH"].ToString() != "0")
                    {
                        E = dr["GASHIGH"].ToDimensionOutputUnit(GarsaLin.Common.UnitCode.DimensionUnit).ToString();
                    }
                    else
                    {
                        E = "-";
                    }
                    if (!string.IsNullOrWhiteSpace(dr["LIQUID"].ToString()) && dr["LIQUID"].ToString() != "0")
                    {
                        G = dr["LIQUID"].ToDimensionOutputUnit(GarsaLin.Common.UnitCode.DimensionUnit).ToString();
                    }
                    else
                    {
                        G = "-";
                    }
                    if (!string.IsNullOrWhiteSpace(dr["GASLOW"].ToString()) && dr["GASLOW"].ToString() != "0")
                    {
                        L = dr["GASLOW"].ToDimensionOutputUnit(GarsaLin.Common.UnitCode.DimensionUnit).ToString();
                    }
                    else
                    {
                        L = "-";
                    }
                    // Lengths follow a different rule from sizes: only a blank TOTALLENGTH shows
                    // "-". A value of "0" is converted and printed.
                    if (!string.IsNullOrWhiteSpace(dr["TOTALLENGTH"].ToString()))
                    {
                        LL = dr["TOTALLENGTH"].ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                    }
                    else
                    {
                        LL = "-";
                    }
                    // The column order differs from the order of the variables: G (liquid) goes to
                    // column 1, L (low gas) to column 2 and E (high gas) to column 3. NELBOWS is
                    // written as its raw text with no conversion.
                    SetTableCellText(project_sizeTable, i, 0, dr["LOCATION"].ToString(), iFontSizeNormal, false, AlignType.Left, "");
                    SetTableCellText(project_sizeTable, i, 1, G, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(project_sizeTable, i, 2, L, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(project_sizeTable, i, 3, E, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(project_sizeTable, i, 4, LL, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(project_sizeTable, i, 5, dr["NELBOWS"].ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    // i advances once per shown branch, so row i is always the next table row to
                    // fill.
                    i++;
                    // Each of the three pipe sizes of a branch is summed separately, so one branch
                    // can add its TOTALLENGTH and NELBOWS to up to three caliber rows. Example:
                    // branch A has LIQUID 9.52, GASLOW 15.88, length 10 and 2 elbows, and branch B
                    // has LIQUID 9.52, length 5 and 1 elbow. Afterwards caliber 9.52 holds length
                    // 15 and 3 elbows, and caliber 15.88 holds length 10 and 2 elbows.
                    if (!string.IsNullOrWhiteSpace(dr["LIQUID"].ToString()))
                    {
                        // Matching rows are found through a DataTable filter expression on the
                        // numeric CALIBER column. Only the first match, caliber[0], is updated.
                        DataRow[] caliber = dtCaliberLength.Select(string.Format("CALIBER={0}", VALVAFEN.Common.Utiltity.DTConvertNumberString(dr["LIQUID"].ToString())));
                        if (caliber.Length > 0)
                        {
                            // The existing total is read back as text and parsed again, and the
                            // sum is stored as text into the double-typed column. DataTable
                            // converts the text back to double when it is assigned.
                            caliber[0]["LENGTH"] = (VALVAFEN.Common.Utiltity.ConvertDouble(caliber[0]["LENGTH"].ToString()) + VALVAFEN.Common.Utiltity.ConvertDouble(dr["TOTALLENGTH"].ToString())).ToString();
                            caliber[0]["ELBOWS"] = (VALVAFEN.Common.Utiltity.ConvertInt(caliber[0]["Elbows"].ToString()) + VALVAFEN.Common.Utiltity.ConvertInt(dr["NELBOWS"].ToString())).ToString();
                        }
                        else
                        {
                            if (dr["LIQUID"].ToString() != "")
                            {
                                // First occurrence of this caliber: a new row starts the totals at
                                // this branch's own length and elbow count.
                                DataRow drNow = dtCaliberLength.NewRow();
                                drNow["CALIBER"] = VALVAFEN.Common.Utiltity.ConvertDouble(dr["LIQUID"]);
                                drNow["LENGTH"] = VALVAFEN.Common.Utiltity.ConvertDouble(dr["TOTALLENGTH"]);
                                drNow["ELBOWS"] = VALVAFEN.Common.Utiltity.ConvertDouble(dr["NELBOWS"]);
                                dtCaliberLength.Rows.Add(drNow);
                            }
                        }
                    }

                    // Low-pressure gas is summed under the same rule as liquid. If a branch's
                    // liquid and low-gas sizes are equal, its length and elbows are added to that
                    // caliber twice, once for each pipe.
                    if (!string.IsNullOrWhiteSpace(dr["GASLOW"].ToString()))
                    {
                        DataRow[] caliber = dtCaliberLength.Select(string.Format("CALIBER={0}", VALVAFEN.Common.Utiltity.DTConvertNumberString(dr["GASLOW"].ToString())));
                        if (caliber.Length > 0)
                        {
                            caliber[0]["LENGTH"] = (VALVAFEN.Common.Utiltity.ConvertDouble(caliber[0]["LENGTH"].ToString()) + VALVAFEN.Common.Utiltity.ConvertDouble(dr["TOTALLENGTH"].ToString())).ToString();
                            caliber[0]["ELBOWS"] = (VALVAFEN.Common.Utiltity.ConvertInt(caliber[0]["ELBOWS"].ToString()) + VALVAFEN.Common.Utiltity.ConvertInt(dr["NELBOWS"].ToString())).ToString();
                        }
                        else
                        {
                            if (dr["GASLOW"].ToString() != "")
                            {
                                DataRow drNow = dtCaliberLength.NewRow();
                                drNow["CALIBER"] = VALVAFEN.Common.Utiltity.ConvertDouble(dr["GASLOW"]);
                                drNow["LENGTH"] = VALVAFEN.Common.Utiltity.ConvertDouble(dr["TOTALLENGTH"]);
                                drNow["ELBOWS"] = VALVAFEN.Common.Utiltity.ConvertDouble(dr["NELBOWS"]);
                                dtCaliberLength.Rows.Add(drNow);
                            }
                        }
                    }

                    // High-pressure gas is filtered on an empty value, "-" or "0", not on whitespace
                    // as above. A "0" value means the branch has no such pipe.
                    if (dr["GASHIGH"].ToString() != "" && dr["GASHIGH"].ToString() != "-" && dr["GASHIGH"].ToString() != "0")
                    {
                        DataRow[] caliber = dtCaliberLength.Select(string.Format("CALIBER={0}", VALVAFEN.Common.Utiltity.DTConvertNumberString(dr["GASHIGH"].ToString())));
                        if (caliber.Length > 0)
                        {
                            caliber[0]["LENGTH"] = (VALVAFEN.Common.Utiltity.ConvertDouble(caliber[0]["LENGTH"].ToString()) + VALVAFEN.Common.Utiltity.ConvertDouble(dr["TOTALLENGTH"].ToString())).ToString();
                            caliber[0]["ELBOWS"] = (VALVAFEN.Common.Utiltity.ConvertInt(caliber[0]["ELBOWS"].ToString()) + VALVAFEN.Common.Utiltity.ConvertInt(dr["NELBOWS"].ToString())).ToString();
                        }
                        else
                        {
                            if (dr["GASHIGH"].ToString() != "")
                            {
                                DataRow drNow = dtCaliberLength.NewRow();
                                drNow["CALIBER"] = VALVAFEN.Common.Utiltity.ConvertDouble(dr["GASHIGH"]);
                                drNow["LENGTH"] = VALVAFEN.Common.Utiltity.ConvertDouble(dr["TOTALLENGTH"]);
                                drNow["ELBOWS"] = VALVAFEN.Common.Utiltity.ConvertDouble(dr["NELBOWS"]);
                                dtCaliberLength.Rows.Add(drNow);
                            }
                        }
                    }
                }

                // A localized note paragraph follows the branch table, then an empty spacer
                // paragraph before the length table.
                NewXWPFParagraph(m_Docx, VALVAFEN.Comm.Localization.GetShonMsg("50101"), iFontSizeNormal, false, "");
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                // Four entries for the four columns of the length table. The first column is the
                // widest because the merged labels sit there.
                int[] iPipingLength = new int[] { 4000, 2000, 1000, 1000 };

                // Created with four columns and the same left justification as the branch table.
                XWPFTable floor_projectInfoTable = NewXWPFTable(m_Docx, 4, iPipingLength, ST_Jc.left);

                // Adds 11 rows with the same height argument before any text is written, so the
                // fixed row indexes used by the layouts below refer to existing rows.
                for (int k = 0; k < 11; k++)
                {
                    NewXWPFTableRow(floor_projectInfoTable, 426);
                }

                // Header text: heading 50102 in column 0, 50056 in column 1 and 50057 in column 2,
                // with length unit labels under columns 1 and 2 in row 1.
                SetTableCellText(floor_projectInfoTable, 0, 0, VALVAFEN.Comm.Localization.GetShonMsg("50102"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(floor_projectInfoTable, 0, 1, VALVAFEN.Comm.Localization.GetShonMsg("50056"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(floor_projectInfoTable, 0, 2, VALVAFEN.Comm.Localization.GetShonMsg("50057"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(floor_projectInfoTable, 1, 1, objectLocalUnits.LengthUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(floor_projectInfoTable, 1, 2, objectLocalUnits.LengthUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                // Cell 0 of both header rows is merged vertically and widened. gridSpan 2 makes it
                // cover two grid columns, and removing cell 3 keeps the row at four grid columns
                // (2 + 1 + 1). Without the removal the row would cover five grid columns against
                // the table's four.
                row = floor_projectInfoTable.GetRow(0);
                cell = row.GetCell(0);
                cttc = cell.GetCTTc();
                pr = cttc.AddNewTcPr();
                pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;
                pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                pr.gridSpan.val = "2";
                row.RemoveCell(3);

                // Row 1 gets the matching continue mark plus the same span and cell removal,
                // because the merged cell must have the same width in every row it covers.
                cell = floor_projectInfoTable.GetRow(1).GetCell(0);
                cttc = cell.GetCTTc();
                pr = cttc.AddNewTcPr();
                pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;
                pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                pr.gridSpan.val = "2";
                floor_projectInfoTable.GetRow(1).RemoveCell(3);
                // Floors whose heat type is not HEAT_WATER_RECLAIM use the first layout: rows 2 to
                // 11 plus an optional note in row 12. HEAT_WATER_RECLAIM floors use one of the
                // water layouts further down.
                if (floor.IsHeatPump != VALVAFEN.ACSystem.HeatType.HEAT_WATER_RECLAIM)
                {
                    // iTotalLen is left in source units here and converted only where it enters
                    // iActualFromOdus. The values after it are converted as they are read.
                    double iTotalLen = GarsaLin.Common.FloorCalculator.GetMinTotalPipingLength(floor, true);
                    // TotalPipeActualLength, PipingMaxActualLength and PipingMaxLength are floor
                    // properties converted once. The subtractions below use the converted values.
                    double iTotalActureLen = floor.TotalPipeActualLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMaxActureLen = floor.PipingMaxActualLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMaxEqualLen = floor.PipingMaxLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMaxPipingFromOdus = GarsaLin.Common.FloorCalculator.GetFirstLength(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    // The branch length is the longest actual run minus the run from the outdoor
                    // units, both already converted. Example: a longest actual run of 120 and a
                    // first length of 40 give 80.
                    double iMaxPipingBranch = floor.PipingMaxActualLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false) - iMaxPipingFromOdus;
                    // The same subtraction uses the minimum total piping length instead. Example:
                    // a longest actual run of 120 and a minimum total of 35 give 85.
                    double iActualFromOdus = floor.PipingMaxActualLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false) - iTotalLen.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMaxLengthBtIDU = GarsaLin.Common.FloorCalculator.GetMaxLengthBtIDUAndNBranch(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMaxFallHeight = GarsaLin.Common.FloorCalculator.GetMaxFallHeight(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMinFallHeight = GarsaLin.Common.FloorCalculator.GetMinFallHeight(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);

                    // The up and down heights start as the raw maximum and minimum fall heights
                    // and are then adjusted by sign below.
                    double iMaxFallHeightIdu = 0;
                    double iMaxUpHeightIdu = iMaxFallHeight;
                    double iMaxDownHeightIdu = iMinFallHeight;

                    // When the maximum is positive and the minimum is zero or negative, the
                    // overall spread is their difference: a maximum of 8 and a minimum of -3 give
                    // 11. Every other sign combination uses the difference of the two
                    // GetIdusFallHeight results instead. That includes both positive, both
                    // negative, and a maximum of exactly 0.
                    if (iMaxFallHeight > 0 && iMinFallHeight <= 0)
                    {
                        iMaxFallHeightIdu = Math.Abs(iMaxFallHeight - iMinFallHeight);
                    }
                    else
                    {
                        iMaxFallHeightIdu = ((Math.Abs(GarsaLin.Common.FloorCalculator.GetIdusFallHeight(floor, true) - GarsaLin.Common.FloorCalculator.GetIdusFallHeight(floor, false)).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false)));
                    }

                    // When both values have the same sign, the side that does not apply is
                    // cleared. Maximum 8 and minimum 2 give up 8 and down 0. Maximum -1 and
                    // minimum -6 give up 0 and down -6, which prints later as 6. Mixed signs keep
                    // up = maximum and down = minimum.
                    if (iMaxFallHeight > 0 && iMinFallHeight > 0)
                    {
                        iMaxUpHeightIdu = iMaxFallHeight;
                        iMaxDownHeightIdu = 0;
                    }
                    else if (iMaxFallHeight < 0 && iMinFallHeight < 0)
                    {
                        iMaxUpHeightIdu = 0;
                        iMaxDownHeightIdu = iMinFallHeight;
                    }


                    // Each limit text comes from NPOIHelper.Maxvalue with a numeric selector. A
                    // result of "-" is kept as it is, and any other text is converted to the
                    // length unit and back to text. The same guard repeats for every Maxvalue call
                    // in all layouts.
                    string sMaxODUOrIDULen = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 1, true);
                    if (sMaxODUOrIDULen != "-")
                    {
                        sMaxODUOrIDULen = sMaxODUOrIDULen.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                    }
                    string sMaxTotalPipingLength = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 2, true);
                    if (sMaxTotalPipingLength != "-")
                    {
                        sMaxTotalPipingLength = sMaxTotalPipingLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                    }

                    string sMaxEquPipingLength = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 3, true);
                    if (sMaxEquPipingLength != "-")
                    {
                        sMaxEquPipingLength = sMaxEquPipingLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                    }
                    string sActualFromOdus = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 4, true);
                    if (sActualFromOdus != "-")
                    {
                        sActualFromOdus = sActualFromOdus.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                    }

                    string sMaxHeightBtIDUAndODU = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 6, true);
                    if (sMaxHeightBtIDUAndODU != "-")
                    {
                        sMaxHeightBtIDUAndODU = sMaxHeightBtIDUAndODU.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                    }

                    string sMaxFallHeight = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 7, true);
                    if (sMaxFallHeight != "-")
                    {
                        sMaxFallHeight = sMaxFallHeight.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                    }
                    string sMaxUpHeightIDU = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 8, true);
                    if (sMaxUpHeightIDU != "-")
                    {
                        sMaxUpHeightIDU = sMaxUpHeightIDU.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                    }
                    // IsSatisfiedODU receives the first length that was already converted, and its
                    // result is converted again only when it is not "-". A "-" result here is one
                    // of the two conditions for the note row at the end of this layout.
                    string strFirstLength = GarsaLin.Common.FloorCalculator.IsSatisfiedODU(floor, iMaxPipingFromOdus).ToString();
                    if (strFirstLength != "-")
                    {
                        strFirstLength = strFirstLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                    }
                    string strMaxFarthestIdu = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 10, true);
                    if (strMaxFarthestIdu != "-")
                    {
                        strMaxFarthestIdu = strMaxFarthestIdu.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                    }
                    // The row 2 pattern repeats for rows 5, 6, 9, 10 and 11. The label goes in
                    // cell 0, which is widened, the Maxvalue text in column 1 and the computed
                    // figure with two decimals in column 2. Cell 0 then gets gridSpan 2 and the
                    // unused fourth cell is removed.
                    SetTableCellText(floor_projectInfoTable, 2, 0, VALVAFEN.Comm.Localization.GetShonMsg("50058"), iFontSizeNormal, true, AlignType.Left, "");
                    SetTableCellText(floor_projectInfoTable, 2, 1, sMaxODUOrIDULen, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(floor_projectInfoTable, 2, 2, iTotalActureLen.ToString("F2"), iFontSizeNormal, false, AlignType.Center, "");
                    // row is reassigned before each span step, because reusing the previous row
                    // would apply the span and removal to the wrong row.
                    row = floor_projectInfoTable.GetRow(2);

                    cell = row.GetCell(0);
                    cttc = cell.GetCTTc();
                    pr = cttc.AddNewTcPr();
                    pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                    pr.gridSpan.val = "2";
                    row.RemoveCell(3);


                    // Rows 3 and 4 keep all four cells. Column 0 holds a group label shared by
                    // both rows, column 1 a sub-label, column 2 the Maxvalue text and column 3 the
                    // computed figure.
                    SetTableCellText(floor_projectInfoTable, 3, 0, VALVAFEN.Comm.Localization.GetShonMsg("50059"), iFontSizeNormal, true, AlignType.Left, "");
                    SetTableCellText(floor_projectInfoTable, 3, 1, VALVAFEN.Comm.Localization.GetShonMsg("50060"), iFontSizeNormal, true, AlignType.Left, "");
                    SetTableCellText(floor_projectInfoTable, 3, 2, sMaxTotalPipingLength, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(floor_projectInfoTable, 3, 3, iMaxActureLen.ToString("F2"), iFontSizeNormal, false, AlignType.Center, "");

                    SetTableCellText(floor_projectInfoTable, 4, 1, VALVAFEN.Comm.Localization.GetShonMsg("50061"), iFontSizeNormal, true, AlignType.Left, "");
                    SetTableCellText(floor_projectInfoTable, 4, 2, sMaxEquPipingLength, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(floor_projectInfoTable, 4, 3, iMaxEqualLen.ToString("F2"), iFontSizeNormal, false, AlignType.Center, "");

                    // Group label merge: row 3 cell 0 restarts a vertical merge and row 4 cell 0
                    // continues it, so the label written only in row 3 covers both rows.
                    row = floor_projectInfoTable.GetRow(3);
                    cell = row.GetCell(0);
                    cttc = cell.GetCTTc();
                    pr = cttc.AddNewTcPr();
                    pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                    pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                    cell = floor_projectInfoTable.GetRow(4).GetCell(0);
                    cttc = cell.GetCTTc();
                    pr = cttc.AddNewTcPr();
                    pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;

                    // Row 5 shows iActualFromOdus, the longest actual run minus the minimum total
                    // length.
                    SetTableCellText(floor_projectInfoTable, 5, 0, VALVAFEN.Comm.Localization.GetShonMsg("50062"), iFontSizeNormal, true, AlignType.Left, "");
                    SetTableCellText(floor_projectInfoTable, 5, 1, sActualFromOdus, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(floor_projectInfoTable, 5, 2, iActualFromOdus.ToString("F2"), iFontSizeNormal, false, AlignType.Center, "");
                    row = floor_projectInfoTable.GetRow(5);
                    cell = row.GetCell(0);
                    cttc = cell.GetCTTc();
                    pr = cttc.AddNewTcPr();
                    pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                    pr.gridSpan.val = "2";
                    row.RemoveCell(3);

                    SetTableCellText(floor_projectInfoTable, 6, 0, VALVAFEN.Comm.Localization.GetShonMsg("50063"), iFontSizeNormal, true, AlignType.Left, "");
                    // Row 6 prints the converted IsSatisfied result next to iMaxPipingBranch, the
                    // longest actual run minus the first length.
                    SetTableCellText(floor_projectInfoTable, 6, 1, GarsaLin.Common.FloorCalculator.IsSatisfied(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(floor_projectInfoTable, 6, 2, iMaxPipingBranch.ToString("F2"), iFontSizeNormal, false, AlignType.Center, "");
                    row = floor_projectInfoTable.GetRow(6);
                    cell = row.GetCell(0);
                    cttc = cell.GetCTTc();
                    pr = cttc.AddNewTcPr();
                    pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                    pr.gridSpan.val = "2";
                    row.RemoveCell(3);

                    // Rows 7 and 8 repeat the two-row group pattern for heights. Row 7 holds the
                    // up height and row 8 the down height.
                    SetTableCellText(floor_projectInfoTable, 7, 0, VALVAFEN.Comm.Localization.GetShonMsg("50064"), iFontSizeNormal, true, AlignType.Left, "");
                    SetTableCellText(floor_projectInfoTable, 7, 1, VALVAFEN.Comm.Localization.GetShonMsg("50065"), iFontSizeNormal, true, AlignType.Left, "");
                    SetTableCellText(floor_projectInfoTable, 7, 2, sMaxHeightBtIDUAndODU, iFontSizeNormal, false, AlignType.Center, "");
                    // Both heights are printed with Math.Abs, so a down height of -6 shows as
                    // 6.00.
                    SetTableCellText(floor_projectInfoTable, 7, 3, Math.Abs(iMaxUpHeightIdu).ToString("F2"), iFontSizeNormal, false, AlignType.Center, "");

                    SetTableCellText(floor_projectInfoTable, 8, 1, VALVAFEN.Comm.Localization.GetShonMsg("50066"), iFontSizeNormal, true, AlignType.Left, "");
                    SetTableCellText(floor_projectInfoTable, 8, 2, sMaxFallHeight, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(floor_projectInfoTable, 8, 3, Math.Abs(iMaxDownHeightIdu).ToString("F2"), iFontSizeNormal, false, AlignType.Center, "");
                    row = floor_projectInfoTable.GetRow(7);
                    cell = row.GetCell(0);
                    cttc = cell.GetCTTc();
                    pr = cttc.AddNewTcPr();
                    pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                    pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                    cell = floor_projectInfoTable.GetRow(8).GetCell(0);
                    cttc = cell.GetCTTc();
                    pr = cttc.AddNewTcPr();
                    pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;

                    // Row 9 shows the overall spread computed by the sign cases above.
                    SetTableCellText(floor_projectInfoTable, 9, 0, VALVAFEN.Comm.Localization.GetShonMsg("50067"), iFontSizeNormal, true, AlignType.Left, "");
                    SetTableCellText(floor_projectInfoTable, 9, 1, sMaxUpHeightIDU, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(floor_projectInfoTable, 9, 2, iMaxFallHeightIdu.ToString("F2"), iFontSizeNormal, false, AlignType.Center, "");
                    row = floor_projectInfoTable.GetRow(9);
                    cell = row.GetCell(0);
                    cttc = cell.GetCTTc();
                    pr = cttc.AddNewTcPr();
                    pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                    pr.gridSpan.val = "2";
                    row.RemoveCell(3);

                    SetTableCellText(floor_projectInfoTable, 10, 0, VALVAFEN.Comm.Localization.GetShonMsg("50068"), iFontSizeNormal, true, AlignType.Left, "");
                    // Row 10 holds the IsSatisfiedODU text next to the converted first length.
                    // When that text is "-", the note row below is considered.
                    SetTableCellText(floor_projectInfoTable, 10, 1, strFirstLength, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(floor_projectInfoTable, 10, 2, iMaxPipingFromOdus.ToString("F2"), iFontSizeNormal, false, AlignType.Center, "");
                    row = floor_projectInfoTable.GetRow(10);
                    cell = row.GetCell(0);
                    cttc = cell.GetCTTc();
                    pr = cttc.AddNewTcPr();
                    pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                    pr.gridSpan.val = "2";
                    row.RemoveCell(3);

                    // Row 11 is the last fixed row of this layout. It holds the longest
                    // indoor-unit-to-branch length from GetMaxLengthBtIDUAndNBranch.
                    SetTableCellText(floor_projectInfoTable, 11, 0, VALVAFEN.Comm.Localization.GetShonMsg("50069"), iFontSizeNormal, true, AlignType.Left, "");
                    SetTableCellText(floor_projectInfoTable, 11, 1, strMaxFarthestIdu, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(floor_projectInfoTable, 11, 2, iMaxLengthBtIDU.ToString("F2"), iFontSizeNormal, false, AlignType.Center, "");
                    row = floor_projectInfoTable.GetRow(11);
                    cell = row.GetCell(0);
                    cttc = cell.GetCTTc();
                    pr = cttc.AddNewTcPr();
                    pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                    pr.gridSpan.val = "2";
                    row.RemoveCell(3);

                    // A full-width note is added as row 12 only when IsSatisfiedODU returned "-"
                    // and TypeOfModel returns 1. Otherwise the table ends after row 11.
                    if (strFirstLength == "-")
                    {
                        int typeOfModel = GarsaLin.Common.FloorCalculator.TypeOfModel(floor);
                        if (typeOfModel == 1)
                        {
                            // Message 40024 is a format string. Its placeholder receives the
                            // constant "90", put through ToConstConvert and then ToOutputUnit,
                            // followed by the length unit symbol.
                            string s1 = string.Format(VALVAFEN.Comm.Localization.GetShonMsg("40024"), ObjectExtensions.ToConstConvert("90", GarsaLin.Common.UnitCode.LengthUnit).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false) + objectLocalUnits.LengthUnitStr);
                            SetTableCellText(floor_projectInfoTable, 12, 0, s1, iFontSizeNormal, true, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(12);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            // gridSpan 4 makes cell 0 cover the full table width.
                            pr.gridSpan.val = "4";
                            // RemoveCell(1) is called twice because after the first call the next
                            // cell shifts down into index 1.
                            row.RemoveCell(1);
                            row.RemoveCell(1);
                        }
                    }
                }
                else
                {
                    // Water-reclaim layouts take their figures from the _HWater calculators and
                    // convert them to the length unit as they are read. iTotalActureLen and
                    // iMaxActureLen both come from GetMaxPipingLength_HWater, called with true and
                    // with false.
                    double iTotalLen = GarsaLin.Common.FloorCalculator.GetTotalPipeLen_HWater(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iTotalActureLen = GarsaLin.Common.FloorCalculator.GetMaxPipingLength_HWater(floor, true).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMaxActureLen = GarsaLin.Common.FloorCalculator.GetMaxPipingLength_HWater(floor, false).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);

                    // m_FirstLenToIdus is printed in row 5 of the translator layout and in row 11
                    // of the first generator layout. The second generator layout does not print
                    // it.
                    double m_FirstLenToIdus = GarsaLin.Common.FloorCalculator.GetFirstPipingLen_HWater(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    // Longest water tank run in output units. It starts at 0, so a floor with no
                    // tanks, or only null entries, prints 0.00.
                    double m_WtankMaxPipeLen = 0;
                    if (floor.WaterTankUnitList != null && floor.WaterTankUnitList.Count > 0)
                    {
                        if (floor.WaterTankUnitList != null && floor.WaterTankUnitList.Count > 0)
                        {
                            foreach (VALVAFEN.ACSystem.WaterTankUnit wtUnit in floor.WaterTankUnitList)
                            {
                                if (wtUnit != null)
                                {
                                    // A tank's run is its own PipingLength plus the PipingLength
                                    // of its linked unit, counted only when the floor also has
                                    // generator units. Example: tank A has 20 with a link of 15
                                    // and generators exist, giving 35; tank B has 30, giving 30.
                                    // m_WtankMaxPipeLen ends at the converted 35.
                                    double m_PipeLength = wtUnit.PipingLength;
                                    if (wtUnit.WaterPipeLinkUnit != null && floor.GeneratorUntiList != null && floor.GeneratorUntiList.Count > 0)
                                    {
                                        m_PipeLength = m_PipeLength + wtUnit.WaterPipeLinkUnit.PipingLength;
                                    }

                                    if (m_PipeLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false) > m_WtankMaxPipeLen)
                                    {
                                        // The converted value is both compared and stored.
                                        m_WtankMaxPipeLen = m_PipeLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                                    }
                                }
                            }
                        }
                    }

                    // Several of these figures are printed by only one sub-layout. iMaxODU_2_Gen
                    // and m_PipLenFromGatorToFirstBrnch appear only in the second generator
                    // layout, and iMaxPipingBranch and iMaxLengthBtIDU only in the first.
                    double iMaxPipingFromOdus = GarsaLin.Common.FloorCalculator.GetLenFmFirstBrchToIdus_HWater(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMaxODU_2_Gen = GarsaLin.Common.FloorCalculator.GetLenFmOdusToGenor_HWater(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double m_PipLenFromGatorToFirstBrnch = GarsaLin.Common.FloorCalculator.GetLenFrmGatorToFstBrnch_HWater(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMaxPipingBranch = GarsaLin.Common.FloorCalculator.GetIdusLengthGap_HWater(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMaxLengthBtIDU = GarsaLin.Common.FloorCalculator.GetMaxLengthBtIDUAndNBranch(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMaxFallHeight = GarsaLin.Common.FloorCalculator.GetMaxFallHeight(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double iMinFallHeight = GarsaLin.Common.FloorCalculator.GetMinFallHeight(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);

                    // The sign rules match the first layout, but here the up and down heights are
                    // made absolute before printing, so the later cells write them directly.
                    double iMaxFallHeightIdu = 0;
                    double iMaxUpHeightIdu = iMaxFallHeight;
                    double iMaxDownHeightIdu = iMinFallHeight;
                    if (iMaxFallHeight > 0 && iMinFallHeight <= 0)
                    {
                        iMaxFallHeightIdu = Math.Abs(iMaxFallHeight - iMinFallHeight);
                    }
                    else
                    {
                        iMaxFallHeightIdu = ((Math.Abs(GarsaLin.Common.FloorCalculator.GetIdusFallHeight(floor, true) - GarsaLin.Common.FloorCalculator.GetIdusFallHeight(floor, false)).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false)));
                    }
                    if (iMaxFallHeight > 0 && iMinFallHeight > 0)
                    {
                        iMaxUpHeightIdu = Math.Abs(iMaxFallHeight);
                        iMaxDownHeightIdu = 0;
                    }
                    else if (iMaxFallHeight < 0 && iMinFallHeight < 0)
                    {
                        iMaxUpHeightIdu = 0;
                        iMaxDownHeightIdu = Math.Abs(iMinFallHeight);
                    }

                    iMaxUpHeightIdu = Math.Abs(iMaxUpHeightIdu);
                    iMaxDownHeightIdu = Math.Abs(iMaxDownHeightIdu);

                    // Fall heights from the outdoor units to the translator or generator and on to
                    // the tank, plus the longest outdoor-to-generator length. Both generator
                    // layouts use these, and the translator layout uses the two fall heights.
                    double m_OduToTranOrGen_Highlow = GarsaLin.Common.FloorCalculator.GetFallHOdusToTranOrGen_HWater(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double m_TranOrGenToWtank_Highlow = GarsaLin.Common.FloorCalculator.GetFallHTranOrGenToWtank_HWater(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);
                    double m_MaxLenOdusToGen = GarsaLin.Common.FloorCalculator.GetMaxLenOdusToGen_HWater(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);


                    // Floors with at least one translator unit use the translator layout, rows 2
                    // to 12. All other water-reclaim floors go to one of the generator layouts.
                    if (floor.TranslatorUnitList != null && floor.TranslatorUnitList.Count() > 0)
                    {
                        // Maxvalue_HWaterGenerator takes a numeric selector, a fixed text argument
                        // and a flag. As with Maxvalue, each result is converted unless it is "-".
                        string m_odu_Tran_MaxPipeLen = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 1, "接转接器", true);
                        if (m_odu_Tran_MaxPipeLen != "-")
                        {
                            m_odu_Tran_MaxPipeLen = m_odu_Tran_MaxPipeLen.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }
                        string m_tran_WaterTank_Highlow = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 11, "接转接器", true);
                        if (m_tran_WaterTank_Highlow != "-")
                        {
                            m_tran_WaterTank_Highlow = m_tran_WaterTank_Highlow.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }

                        string m_tran_WaterTank_Len = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 12, "接转接器", true);
                        if (m_tran_WaterTank_Len != "-")
                        {
                            m_tran_WaterTank_Len = m_tran_WaterTank_Len.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }

                        string m_Odu_Tran_len = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 13, "接转接器", false);
                        if (m_Odu_Tran_len != "-")
                        {
                            m_Odu_Tran_len = m_Odu_Tran_len.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }
                        string m_Odu_Tran_max_Highlow = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 14, "接转接器", true);
                        if (m_Odu_Tran_max_Highlow != "-")
                        {
                            m_Odu_Tran_max_Highlow = m_Odu_Tran_max_Highlow.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }
                        string m_Odu_Tran_max_Len = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 15, "接转接器", true);
                        if (m_Odu_Tran_max_Len != "-")
                        {
                            m_Odu_Tran_max_Len = m_Odu_Tran_max_Len.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }
                        string m_OduToTran_MaxFallHeight = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 16, "接转接器", true);
                        if (m_OduToTran_MaxFallHeight != "-")
                        {
                            m_OduToTran_MaxFallHeight = m_OduToTran_MaxFallHeight.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }
                        string m_TranToOdu_MaxFallHeight = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 17, "接转接器", false);
                        if (m_TranToOdu_MaxFallHeight != "-")
                        {
                            m_TranToOdu_MaxFallHeight = m_TranToOdu_MaxFallHeight.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }
                        string m_MaxHeightBtIDUAndODU = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 18, "接转接器", true);
                        if (m_MaxHeightBtIDUAndODU != "-")
                        {
                            m_MaxHeightBtIDUAndODU = m_MaxHeightBtIDUAndODU.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }
                        string m_MaxFallHeight = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 19, "接转接器", true);
                        if (m_MaxFallHeight != "-")
                        {
                            m_MaxFallHeight = m_MaxFallHeight.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }
                        string m_MaxUpHeightIDU = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, iFontSizeNormal, "接转接器", true);
                        if (m_MaxUpHeightIDU != "-")
                        {
                            m_MaxUpHeightIDU = m_MaxUpHeightIDU.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                        }

                        // Translator layout: row 2 is single, rows 3 and 4 form a merged group,
                        // rows 5 to 9 are single, rows 10 and 11 form a merged height group, and
                        // row 12 is single. Single rows get gridSpan 2 on cell 0 and lose cell 3,
                        // while group rows keep four cells. All cells here are left-aligned.
                        SetTableCellText(floor_projectInfoTable, 2, 0, VALVAFEN.Comm.Localization.GetShonMsg("50058"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 2, 1, m_odu_Tran_MaxPipeLen, iFontSizeNormal, false, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 2, 2, iTotalLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                        row = floor_projectInfoTable.GetRow(2);
                        cell = row.GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                        pr.gridSpan.val = "2";
                        row.RemoveCell(3);

                        SetTableCellText(floor_projectInfoTable, 3, 0, VALVAFEN.Comm.Localization.GetShonMsg("50059"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 3, 1, VALVAFEN.Comm.Localization.GetShonMsg("50060"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 3, 2, m_tran_WaterTank_Highlow, iFontSizeNormal, false, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 3, 3, iTotalActureLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");

                        SetTableCellText(floor_projectInfoTable, 4, 1, VALVAFEN.Comm.Localization.GetShonMsg("50061"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 4, 2, m_tran_WaterTank_Len, iFontSizeNormal, false, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 4, 3, iMaxActureLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");

                        // The label written in row 3 is merged down over row 4 with the restart
                        // and continue pair.
                        row = floor_projectInfoTable.GetRow(3);
                        cell = row.GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                        pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                        cell = floor_projectInfoTable.GetRow(4).GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;

                        // Row 5 here uses label 50073 with the first length to the indoor units.
                        SetTableCellText(floor_projectInfoTable, 5, 0, VALVAFEN.Comm.Localization.GetShonMsg("50073"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 5, 1, m_Odu_Tran_len, iFontSizeNormal, false, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 5, 2, m_FirstLenToIdus.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                        row = floor_projectInfoTable.GetRow(5);
                        cell = row.GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                        pr.gridSpan.val = "2";
                        row.RemoveCell(3);

                        // Rows 6 to 9 are single widened rows. They hold the outdoor-to-translator
                        // fall height, the longest tank run, the translator-to-tank fall height
                        // and the branch-to-indoor length.
                        SetTableCellText(floor_projectInfoTable, 6, 0, VALVAFEN.Comm.Localization.GetShonMsg("50074"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 6, 1, m_Odu_Tran_max_Highlow, iFontSizeNormal, false, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 6, 2, m_OduToTranOrGen_Highlow.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                        row = floor_projectInfoTable.GetRow(6);
                        cell = row.GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                        pr.gridSpan.val = "2";
                        row.RemoveCell(3);

                        SetTableCellText(floor_projectInfoTable, 7, 0, VALVAFEN.Comm.Localization.GetShonMsg("50075"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 7, 1, m_Odu_Tran_max_Len, iFontSizeNormal, false, AlignType.Left, "");
                        // Row 7 prints the longest tank run computed by the tank loop above.
                        SetTableCellText(floor_projectInfoTable, 7, 2, m_WtankMaxPipeLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                        row = floor_projectInfoTable.GetRow(7);
                        cell = row.GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                        pr.gridSpan.val = "2";
                        row.RemoveCell(3);

                        SetTableCellText(floor_projectInfoTable, 8, 0, VALVAFEN.Comm.Localization.GetShonMsg("50076"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 8, 1, m_OduToTran_MaxFallHeight, iFontSizeNormal, false, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 8, 2, m_TranOrGenToWtank_Highlow.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                        row = floor_projectInfoTable.GetRow(8);
                        cell = row.GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                        pr.gridSpan.val = "2";
                        row.RemoveCell(3);

                        SetTableCellText(floor_projectInfoTable, 9, 0, VALVAFEN.Comm.Localization.GetShonMsg("50077"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 9, 1, m_TranToOdu_MaxFallHeight, iFontSizeNormal, false, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 9, 2, iMaxPipingFromOdus.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                        row = floor_projectInfoTable.GetRow(9);
                        cell = row.GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                        pr.gridSpan.val = "2";
                        row.RemoveCell(3);

                        // Height group: row 10 holds the up height and row 11 the down height,
                        // both already absolute.
                        SetTableCellText(floor_projectInfoTable, 10, 0, VALVAFEN.Comm.Localization.GetShonMsg("50064"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 10, 1, VALVAFEN.Comm.Localization.GetShonMsg("50065"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 10, 2, m_MaxHeightBtIDUAndODU, iFontSizeNormal, false, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 10, 3, iMaxUpHeightIdu.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");

                        SetTableCellText(floor_projectInfoTable, 11, 1, VALVAFEN.Comm.Localization.GetShonMsg("50066"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 11, 2, m_MaxFallHeight, iFontSizeNormal, false, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 11, 3, iMaxDownHeightIdu.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                        row = floor_projectInfoTable.GetRow(10);
                        cell = row.GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                        pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                        cell = floor_projectInfoTable.GetRow(11).GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;

                        // Row 12 closes the translator layout with the overall spread from the
                        // water sign rules.
                        SetTableCellText(floor_projectInfoTable, 12, 0, VALVAFEN.Comm.Localization.GetShonMsg("50078"), iFontSizeNormal, true, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 12, 1, m_MaxUpHeightIDU, iFontSizeNormal, false, AlignType.Left, "");
                        SetTableCellText(floor_projectInfoTable, 12, 2, iMaxFallHeightIdu.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                        row = floor_projectInfoTable.GetRow(12);
                        cell = row.GetCell(0);
                        cttc = cell.GetCTTc();
                        pr = cttc.AddNewTcPr();
                        pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                        pr.gridSpan.val = "2";
                        row.RemoveCell(3);
                    }
                    else
                    {
                        // ODACUnitList needs at least one entry here, because the first entry's
                        // Name selects the layout. A name found in odusModels_B selects the longer
                        // layout with rows 2 to 15, and any other name selects rows 2 to 13.
                        string[] mode = GarsaLin.Common.NPOIHelper.odusModels_B;
                        // sTextLen is the text argument passed to every Maxvalue_HWaterGenerator
                        // call in the second generator layout.
                        string sTextLen = "接发生器";
                        if (mode.Contains(floor.ODACUnitList[0].Name))
                        {
                            // Sum of all generator lengths, printed in row 14 of this layout.
                            double m_genCount = GarsaLin.Common.FloorCalculator.GetAllGeneratorLen(floor).ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false);

                            //同高差数值为正表示室外机高，室内机低，为负则为室外机低，室内机高
                            string m_odu_Gen_MaxLength = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 1, true);
                            if (m_odu_Gen_MaxLength != "-")
                            {
                                m_odu_Gen_MaxLength = m_odu_Gen_MaxLength.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_odu_Gen_MaxHigHigh = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 11, true);
                            if (m_odu_Gen_MaxHigHigh != "-")
                            {
                                m_odu_Gen_MaxHigHigh = m_odu_Gen_MaxHigHigh.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_odu_Gen_MaxHigHlow = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 12, true);
                            if (m_odu_Gen_MaxHigHlow != "-")
                            {
                                m_odu_Gen_MaxHigHlow = m_odu_Gen_MaxHigHlow.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_odu_Gen_MaxLenLen = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 4, false);
                            if (m_odu_Gen_MaxLenLen != "-")
                            {
                                m_odu_Gen_MaxLenLen = m_odu_Gen_MaxLenLen.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            // IsSatisfied gives the allowed value, which goes through ToOutputUnit
                            // once when it is not "-".
                            string m_odu_Gen_Satisfied = GarsaLin.Common.FloorCalculator.IsSatisfied(floor).ToString();
                            if (m_odu_Gen_Satisfied != "-")
                            {
                                m_odu_Gen_Satisfied = m_odu_Gen_Satisfied.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_IDUMaxHeightIghHigh = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 18, true);
                            if (m_IDUMaxHeightIghHigh != "-")
                            {
                                m_IDUMaxHeightIghHigh = m_IDUMaxHeightIghHigh.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_IDUMaxHeighHigHlow = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 19, true); ;
                            if (m_IDUMaxHeighHigHlow != "-")
                            {
                                m_IDUMaxHeighHigHlow = m_IDUMaxHeighHigHlow.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_IduMaxHeighGlobal = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 21, true);
                            if (m_IduMaxHeighGlobal != "-")
                            {
                                m_IduMaxHeighGlobal = m_IduMaxHeighGlobal.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_IDUMaxHeighLow = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 8, true);
                            if (m_IDUMaxHeighLow != "-")
                            {
                                m_IDUMaxHeighLow = m_IDUMaxHeighLow.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_IduMaxHeight = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 9, false);
                            if (m_IduMaxHeight != "-")
                            {
                                m_IduMaxHeight = m_IduMaxHeight.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_IduLenHigHigh = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 10, false);
                            if (m_IduLenHigHigh != "-")
                            {
                                m_IduLenHigHigh = m_IduLenHigHigh.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_IduLenHigLow = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 26, false);
                            if (m_IduLenHigLow != "-")
                            {
                                m_IduLenHigLow = m_IduLenHigLow.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_IduLenHigLen = GarsaLin.Common.NPOIHelper.Maxvalue(floor, 27, false);
                            if (m_IduLenHigLen != "-")
                            {
                                m_IduLenHigLen = m_IduLenHigLen.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            string m_GenIduGapHigLen = GarsaLin.Common.NPOIHelper.Maxvalue(floor, iFontSizeT, false);
                            if (m_GenIduGapHigLen != "-")
                            {
                                m_GenIduGapHigLen = m_GenIduGapHigLen.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            // Rows 2 to 15 of this layout. Rows 3 and 4 form one merged group and
                            // rows 7 and 8 another. Every other row is a single widened label with
                            // two value cells.
                            SetTableCellText(floor_projectInfoTable, 2, 0, VALVAFEN.Comm.Localization.GetShonMsg("50058"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 2, 1, m_odu_Gen_MaxLength, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 2, 2, iTotalLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(2);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            SetTableCellText(floor_projectInfoTable, 3, 0, VALVAFEN.Comm.Localization.GetShonMsg("50059"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 3, 1, VALVAFEN.Comm.Localization.GetShonMsg("50060"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 3, 2, m_odu_Gen_MaxHigHigh, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 3, 3, iTotalActureLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");

                            SetTableCellText(floor_projectInfoTable, 4, 1, VALVAFEN.Comm.Localization.GetShonMsg("50061"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 4, 2, m_odu_Gen_MaxHigHlow, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 4, 3, iMaxActureLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");

                            // The row 3 label is merged down over row 4, the same as in the other
                            // layouts.
                            row = floor_projectInfoTable.GetRow(3);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                            pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                            cell = floor_projectInfoTable.GetRow(4).GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;

                            // Row 5 of this layout carries iMaxPipingBranch, the gap figure from
                            // GetIdusLengthGap_HWater.
                            SetTableCellText(floor_projectInfoTable, 5, 0, VALVAFEN.Comm.Localization.GetShonMsg("50062"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 5, 1, m_odu_Gen_MaxLenLen, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 5, 2, iMaxPipingBranch.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(5);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            // Row 6 shows the converted IsSatisfied text next to the longest
                            // branch-to-indoor length.
                            SetTableCellText(floor_projectInfoTable, 6, 0, VALVAFEN.Comm.Localization.GetShonMsg("50063"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 6, 1, m_odu_Gen_Satisfied, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 6, 2, iMaxPipingFromOdus.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(6);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            SetTableCellText(floor_projectInfoTable, 7, 0, VALVAFEN.Comm.Localization.GetShonMsg("50064"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 7, 1, VALVAFEN.Comm.Localization.GetShonMsg("50065"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 7, 2, m_IDUMaxHeightIghHigh, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 7, 3, iMaxUpHeightIdu.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");

                            SetTableCellText(floor_projectInfoTable, 8, 1, VALVAFEN.Comm.Localization.GetShonMsg("50066"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 8, 2, m_IDUMaxHeighHigHlow, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 8, 3, iMaxDownHeightIdu.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            // The up and down heights written in rows 7 and 8 share the label
                            // merged here.
                            row = floor_projectInfoTable.GetRow(7);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                            pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                            cell = floor_projectInfoTable.GetRow(8).GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;

                            // Row 9 holds the outdoor-to-translator-or-generator fall height under
                            // label 50085.
                            SetTableCellText(floor_projectInfoTable, 9, 0, VALVAFEN.Comm.Localization.GetShonMsg("50085"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 9, 1, m_IduMaxHeighGlobal, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 9, 2, m_OduToTranOrGen_Highlow.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(9);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            // Row 10 prints the overall spread. Rows 11 and 12 print the first
                            // length to the indoor units and the longest indoor-to-branch length.
                            SetTableCellText(floor_projectInfoTable, 10, 0, VALVAFEN.Comm.Localization.GetShonMsg("50086"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 10, 1, m_IDUMaxHeighLow, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 10, 2, iMaxFallHeightIdu.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(10);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            SetTableCellText(floor_projectInfoTable, 11, 0, VALVAFEN.Comm.Localization.GetShonMsg("50068"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 11, 1, m_IduMaxHeight, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 11, 2, m_FirstLenToIdus.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(11);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            SetTableCellText(floor_projectInfoTable, 12, 0, VALVAFEN.Comm.Localization.GetShonMsg("50069"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 12, 1, m_IduLenHigHigh, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 12, 2, iMaxLengthBtIDU.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(12);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            // Rows 13 to 15 exist only in this layout. They hold the longest
                            // outdoor-to-generator length, the summed generator length and the
                            // longest tank run.
                            SetTableCellText(floor_projectInfoTable, 13, 0, VALVAFEN.Comm.Localization.GetShonMsg("50087"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 13, 1, m_IduLenHigLow, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 13, 2, m_MaxLenOdusToGen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(13);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            SetTableCellText(floor_projectInfoTable, 14, 0, VALVAFEN.Comm.Localization.GetShonMsg("50105"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 14, 1, m_IduLenHigLen, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 14, 2, m_genCount.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(14);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);


                            SetTableCellText(floor_projectInfoTable, 15, 0, VALVAFEN.Comm.Localization.GetShonMsg("50082"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 15, 1, m_GenIduGapHigLen, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 15, 2, m_WtankMaxPipeLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(15);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);
                        }
                        else
                        {

                            // Second generator layout: every limit text comes from
                            // Maxvalue_HWaterGenerator with sTextLen. All twelve are fetched first
                            // and converted afterwards in the same order, and the results fill
                            // rows 2 to 13.
                            string m_IDUMaxHeightIghHigh = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 1, sTextLen, true);
                            string m_IDUMaxHeighHigHlow = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 11, sTextLen, true);
                            string m_IDUMaxHeighLow = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 12, sTextLen, true);
                            string m_GenMaxHeigHlow = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 5, sTextLen, false);
                            string m_IDUMaxHeightIghHigh_global = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 18, sTextLen, true);
                            string m_IDUMaxHeighHigHlow_global = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 19, sTextLen, true);
                            string m_IDUMaxHeighLow_global = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, iFontSizeNormal, sTextLen, true);
                            string m_IduMaxHeighGlobal = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 21, sTextLen, true);
                            string m_IduLenHigHigh = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 22, sTextLen, true);
                            string m_IduLenHigLow = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 23, sTextLen, false);
                            string m_IduLenHigLen = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, iFontSizeT, sTextLen, false);
                            string m_GenIduGapHigLen = GarsaLin.Common.NPOIHelper.Maxvalue_HWaterGenerator(floor, 25, sTextLen, false);

                            if (m_IDUMaxHeightIghHigh != "-")
                            {
                                m_IDUMaxHeightIghHigh = m_IDUMaxHeightIghHigh.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_IDUMaxHeighHigHlow != "-")
                            {
                                m_IDUMaxHeighHigHlow = m_IDUMaxHeighHigHlow.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_IDUMaxHeighLow != "-")
                            {
                                m_IDUMaxHeighLow = m_IDUMaxHeighLow.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_GenMaxHeigHlow != "-")
                            {
                                m_GenMaxHeigHlow = m_GenMaxHeigHlow.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_IDUMaxHeightIghHigh_global != "-")
                            {
                                m_IDUMaxHeightIghHigh_global = m_IDUMaxHeightIghHigh_global.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_IDUMaxHeighHigHlow_global != "-")
                            {
                                m_IDUMaxHeighHigHlow_global = m_IDUMaxHeighHigHlow_global.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_IDUMaxHeighLow_global != "-")
                            {
                                m_IDUMaxHeighLow_global = m_IDUMaxHeighLow_global.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_IduMaxHeighGlobal != "-")
                            {
                                m_IduMaxHeighGlobal = m_IduMaxHeighGlobal.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_IduLenHigHigh != "-")
                            {
                                m_IduLenHigHigh = m_IduLenHigHigh.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_IduLenHigLow != "-")
                            {
                                m_IduLenHigLow = m_IduLenHigLow.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_IduLenHigLen != "-")
                            {
                                m_IduLenHigLen = m_IduLenHigLen.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }
                            if (m_GenIduGapHigLen != "-")
                            {
                                m_GenIduGapHigLen = m_GenIduGapHigLen.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString();
                            }

                            // Row groups here: rows 3 and 4 are merged, rows 6 and 7 are merged,
                            // and all other rows are single, with gridSpan 2 and cell 3 removed.
                            SetTableCellText(floor_projectInfoTable, 2, 0, VALVAFEN.Comm.Localization.GetShonMsg("50058"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 2, 1, m_IDUMaxHeightIghHigh, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 2, 2, iTotalLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(2);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            SetTableCellText(floor_projectInfoTable, 3, 0, VALVAFEN.Comm.Localization.GetShonMsg("50059"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 3, 1, VALVAFEN.Comm.Localization.GetShonMsg("50060"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 3, 2, m_IDUMaxHeighHigHlow, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 3, 3, iTotalActureLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");

                            SetTableCellText(floor_projectInfoTable, 4, 1, VALVAFEN.Comm.Localization.GetShonMsg("50061"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 4, 2, m_IDUMaxHeighLow, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 4, 3, iMaxActureLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");

                            row = floor_projectInfoTable.GetRow(3);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                            pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                            cell = floor_projectInfoTable.GetRow(4).GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;

                            // Row 5 sits between the two groups and carries the longest
                            // branch-to-indoor run from GetLenFmFirstBrchToIdus_HWater.
                            SetTableCellText(floor_projectInfoTable, 5, 0, VALVAFEN.Comm.Localization.GetShonMsg("50079"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 5, 1, m_GenMaxHeigHlow, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 5, 2, iMaxPipingFromOdus.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(5);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);
                            // In this layout the height group starts at row 6, one row earlier
                            // than in the other generator layout.
                            SetTableCellText(floor_projectInfoTable, 6, 0, VALVAFEN.Comm.Localization.GetShonMsg("50064"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 6, 1, VALVAFEN.Comm.Localization.GetShonMsg("50065"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 6, 2, m_IDUMaxHeightIghHigh_global, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 6, 3, iMaxUpHeightIdu.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");

                            SetTableCellText(floor_projectInfoTable, 7, 1, VALVAFEN.Comm.Localization.GetShonMsg("50066"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 7, 2, m_IDUMaxHeighHigHlow_global, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 7, 3, iMaxDownHeightIdu.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(6);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                            pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                            cell = floor_projectInfoTable.GetRow(7).GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;

                            // Row 8 prints the overall spread from the water sign rules.
                            SetTableCellText(floor_projectInfoTable, 8, 0, VALVAFEN.Comm.Localization.GetShonMsg("50067"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 8, 1, m_IDUMaxHeighLow_global, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 8, 2, iMaxFallHeightIdu.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(8);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            // Rows 9 to 13 hold the fall height to the translator or generator,
                            // the fall height on to the tank, the outdoor-to-generator length, the
                            // longest tank run and the generator-to-first-branch length.
                            SetTableCellText(floor_projectInfoTable, 9, 0, VALVAFEN.Comm.Localization.GetShonMsg("50098"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 9, 1, m_IduMaxHeighGlobal, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 9, 2, m_OduToTranOrGen_Highlow.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(9);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            SetTableCellText(floor_projectInfoTable, 10, 0, VALVAFEN.Comm.Localization.GetShonMsg("50080"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 10, 1, m_IduLenHigHigh, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 10, 2, m_TranOrGenToWtank_Highlow.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(10);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            SetTableCellText(floor_projectInfoTable, 11, 0, VALVAFEN.Comm.Localization.GetShonMsg("50081"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 11, 1, m_IduLenHigLow, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 11, 2, iMaxODU_2_Gen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(11);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            SetTableCellText(floor_projectInfoTable, 12, 0, VALVAFEN.Comm.Localization.GetShonMsg("50082"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 12, 1, m_IduLenHigLen, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 12, 2, m_WtankMaxPipeLen.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(12);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);

                            SetTableCellText(floor_projectInfoTable, 13, 0, VALVAFEN.Comm.Localization.GetShonMsg("50083"), iFontSizeNormal, true, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 13, 1, m_GenIduGapHigLen, iFontSizeNormal, false, AlignType.Left, "");
                            SetTableCellText(floor_projectInfoTable, 13, 2, m_PipLenFromGatorToFirstBrnch.ToString("F2"), iFontSizeNormal, false, AlignType.Left, "");
                            row = floor_projectInfoTable.GetRow(13);
                            cell = row.GetCell(0);
                            cttc = cell.GetCTTc();
                            pr = cttc.AddNewTcPr();
                            pr.gridSpan = new NPOI.OpenXmlFormats.Wordprocessing.CT_DecimalNumber();
                            pr.gridSpan.val = "2";
                            row.RemoveCell(3);
                        }
                    }
                }

                // Totals table columns: caliber in column 0, summed length in column 1, elbows in
                // column 2, and two columns filled from the thickness lookup. Row 1 holds units
                // only for columns 0, 1 and 3.
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                // Five columns and five width entries. The first column, which holds the caliber,
                // is the widest.
                XWPFTable project_dateTable = NewXWPFTable(m_Docx, 5, new int[] { 2000, 1000, 1000, 1000, 1000 }, ST_Jc.left);
                SetTableCellText(project_dateTable, 0, 0, VALVAFEN.Comm.Localization.GetShonMsg("50070"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_dateTable, 0, 1, VALVAFEN.Comm.Localization.GetShonMsg("50071"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_dateTable, 0, 2, VALVAFEN.Comm.Localization.GetShonMsg("50055"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_dateTable, 0, 3, VALVAFEN.Comm.Localization.GetShonMsg("50117"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_dateTable, 0, 4, VALVAFEN.Comm.Localization.GetShonMsg("50118"), iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_dateTable, 1, 0, objectLocalUnits.DimensionUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_dateTable, 1, 1, objectLocalUnits.LengthUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                SetTableCellText(project_dateTable, 1, 3, objectLocalUnits.DimensionUnitStr, iFontSizeNormal, true, AlignType.Center, "");
                // The headings in columns 2 and 4 are merged down across both header rows with the
                // same restart and continue pairing as the first table. row is reused to point at
                // row 0 of this table.
                row = project_dateTable.GetRow(0);
                cell = row.GetCell(2);
                cttc = cell.GetCTTc();
                pr = cttc.AddNewTcPr();
                pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                cell = project_dateTable.GetRow(1).GetCell(2);
                cttc = cell.GetCTTc();
                pr = cttc.AddNewTcPr();
                pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;

                // row still refers to row 0, so GetCell(4) reaches the column 4 heading.
                cell = row.GetCell(4);
                cttc = cell.GetCTTc();
                pr = cttc.AddNewTcPr();
                pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.restart;
                pr.AddNewVAlign().val = NPOI.OpenXmlFormats.Wordprocessing.ST_VerticalJc.center;

                cell = project_dateTable.GetRow(1).GetCell(4);
                cttc = cell.GetCTTc();
                pr = cttc.AddNewTcPr();
                pr.AddNewVMerge().val = NPOI.OpenXmlFormats.Wordprocessing.ST_Merge.@continue;


                // Caliber rows start again at row 2, below the heading and unit rows.
                i = 2;
                // The sort runs on a copy, so dtCaliberLength itself is not reordered. The flag
                // passed here is false, where the branch sort passed true.
                DataTable copyDt = dtCaliberLength.Copy();
                copyDt = GarsaLin.Common.NPOIHelper.LinqSortDataTable(copyDt, "CALIBER", false);
                foreach (DataRow drCaliber in copyDt.Rows)
                {
                    // The totals are read back from the accumulator in source units and converted
                    // only when written below.
                    double m_length = VALVAFEN.Common.Utiltity.ConvertDouble(drCaliber["LENGTH"].ToString());
                    double m_elbows = VALVAFEN.Common.Utiltity.ConvertDouble(drCaliber["ELBOWS"].ToString());
                    string m_wied = string.Empty;
                    string m_PipingType = string.Empty;

                    string caliber = drCaliber["CALIBER"].ToString();
                    // Wall thickness and piping type are looked up by the caliber text. A null or
                    // empty result prints "N/A" in both columns.
                    AlteVan.db5DataSet.PipingThicknessDataTable dtPiping = AlteVan.PipingThicknessHelper.getPipingThickness(caliber);
                    if (dtPiping == null || dtPiping.Rows.Count == 0)
                    {
                        m_wied = "N/A";
                        m_PipingType = "N/A";
                    }
                    else
                    {
                        // m_bDimensionsMm chooses between the metric and the imperial thickness
                        // column. Only the first returned row is used.
                        if (GarsaLin.Common.UnitConversion.m_bDimensionsMm)
                        {
                            m_wied = dtPiping.Rows[0]["Thickness_metric"].ToString();
                        }
                        else
                        {
                            m_wied = dtPiping.Rows[0]["Thickness_im"].ToString();
                        }
                        // PipingType is read from the same first row whichever unit is chosen.
                        m_PipingType = dtPiping.Rows[0]["PipingType"].ToString();
                    }

                    // The caliber and the summed length are converted to output units here, after
                    // summing, so the totals add raw source values.
                    SetTableCellText(project_dateTable, i, 0, drCaliber["CALIBER"].ToDimensionOutputUnit(GarsaLin.Common.UnitCode.DimensionUnit).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(project_dateTable, i, 1, m_length.ToOutputUnit(GarsaLin.Common.UnitCode.LengthUnit, false).ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    // Elbow totals were stored as doubles, so whole counts print without decimals,
                    // for example 3.
                    SetTableCellText(project_dateTable, i, 2, m_elbows.ToString(), iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(project_dateTable, i, 3, m_wied, iFontSizeNormal, false, AlignType.Center, "");
                    SetTableCellText(project_dateTable, i, 4, m_PipingType, iFontSizeNormal, false, AlignType.Center, "");
                    i++;
                }

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                // Branch model section: a title paragraph, then a two-column table with a model
                // column and a count column.
                NewXWPFParagraph(m_Docx, VALVAFEN.Comm.Localization.GetShonMsg("50072"), iFontSizeT, true, "");
                // Two columns with width entries 2000 and 1000. Row 0 holds the two localized
                // headings.
                XWPFTable model_table = NewXWPFTable(m_Docx, 2, new int[] { 2000, 1000 }, ST_Jc.left);
                SetTableCellText(model_table, 0, 0, VALVAFEN.Comm.Localization.GetShonMsg("50013"), iFontSizeNormal, true, AlignType.Left, "");
                SetTableCellText(model_table, 0, 1, VALVAFEN.Comm.Localization.GetShonMsg("50012"), iFontSizeNormal, true, AlignType.Left, "");

                // One table row is written per GetBranchModel row, starting at row 1 under the
                // heading row. An empty result leaves only the heading.
                DataTable dt_model = GarsaLin.Common.NPOIHelper.GetBranchModel(floor);
                i = 1;
                foreach (DataRow drModel in dt_model.Rows)
                {
                    DataRow dr = drModel;
                    // Model and Count values are written as their raw text, with no unit
                    // conversion.
                    SetTableCellText(model_table, i, 0, dr["Model"].ToString(), iFontSizeNormal, false, AlignType.Left, "");
                    SetTableCellText(model_table, i, 1, dr["Count"].ToString(), iFontSizeNormal, false, AlignType.Left, "");
                    i++;
                }
                // A trailing empty paragraph separates this page from whatever the caller writes
                // next.
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
            }
            catch (Exception er)
            {
                // The log entry includes er.ToString(), which carries the exception type, message
                // and stack trace.
                VALVAFEN.Common.Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WritePipingPage()." + er.ToString());
                // throw; rethrows the same exception with its stack trace intact, so the caller
                // still sees the failure after it has been logged.
                throw;
            }
        }
    }
}
