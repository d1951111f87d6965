/*
 * Builds a floor's piping worksheet in an Excel report, using NPOI, from the floor's pipe data and
 * its calculated limits. First it writes unit labels over the header. Then it writes one sheet row
 * per pipe segment whose TYPE is 0, in LOCATION order, and tallies each caliber's total length and
 * elbow count as it goes. Next comes a block of limit values beside actual values, and its layout
 * depends on whether the floor is a refrigerant layout or a hot-water layout with adapter or
 * generator units. Row insertions push later sections down, so addColmW, inrowC, pipestartRow and
 * StartBranchRow carry those offsets into the caliber summary and the branch-model list written
 * last.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;

using VALVAFEN.Comm;
using VALVAFEN.Room;

using System.Data.OleDb;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using AlteVan;
using VALVAFEN.Common;
using VALVAFEN.ACSystem;
using NPOI.HSSF.Util;
using VALVAFEN.Project;

namespace GarsaLin.Common
{
    public partial class NPOIHelper
    {
        /// <summary>
        /// Edits sheetPiping in place by inserting rows, adding merged regions and setting cell
        /// values. currChooseFloor must not be null. In the generator layout, ODACUnitList must
        /// hold at least one unit because element 0 is read.
        /// </summary>
        private static void OutputPipingToexcel(VALVAFEN.Room.Floor currChooseFloor, ProjectInfo project, ISheet sheetPiping)
        {

            // localUt supplies only the unit label strings. The numbers themselves are converted
            // separately through ToOutputUnit and ToDimensionOutputUnit, so a label and its value
            // must use the same unit setting.
            LocalUnits localUt = UnitConversion.GetUnitSymbol();        //当前单位
            // Each row describes one pipe segment. This method reads the TYPE, LOCATION, LIQUID,
            // GASHIGH, GASLOW, TOTALLENGTH and NELBOWS columns from it.
            DataTable tableConn = PipingHelper.GetPipingSizeAndLength(currChooseFloor);   // 配管长度的数据
            // Sorting by LOCATION sets the order of the report rows. The filter on the next line
            // keeps that order, so segments appear grouped by location.
            DataTable sortTable = LinqSortDataTable(tableConn, "LOCATION", true);
            //配管需求(除去分歧管的配管)
            DataRow[] rows = sortTable.Select("TYPE =0");


            // iStartPipingRow is the running write row. It starts at the template's first pipe row
            // and goes up by one for each segment written. After the loop it points one row past
            // the list, and the limits block is placed at fixed offsets (+3 to +17) from that
            // value.
            int iStartPipingRow = ExcelReportvalue.iStartPipingRow;//起始位置
            // Counts rows inserted into the pipe list. Every section below that list (the caliber
            // summary and the branch list) adds this count to its row index. The limits block does
            // not need it because it is already positioned from iStartPipingRow.
            int addColmW = 0;       //配管小计
            // pipestartRow is the template row where the caliber summary starts. The limits-block
            // branches below move it down when their layout uses more rows.
            int pipestartRow = ExcelReportvalue.pipestartRow;
            // StartBranchRow is the template row where the branch-model list starts. It is moved
            // in step with pipestartRow so the two sections stay in the same relative position.
            int StartBranchRow = ExcelReportvalue.StartBranchRow;
            #region 头部
            // The header row sits directly above the first pipe row. The diameter columns get the
            // dimension unit label and the total-length column gets the length unit label.
            SetCellValue(sheetPiping, iStartPipingRow - 1, ExcelReportvalue.LiquidCol, localUt.DimensionUnitStr);
            SetCellValue(sheetPiping, iStartPipingRow - 1, ExcelReportvalue.gas_HighpressCol, localUt.DimensionUnitStr);
            SetCellValue(sheetPiping, iStartPipingRow - 1, ExcelReportvalue.gas_LowpressCol, localUt.DimensionUnitStr);
            SetCellValue(sheetPiping, iStartPipingRow - 1, ExcelReportvalue.BypassCol, localUt.DimensionUnitStr);
            SetCellValue(sheetPiping, iStartPipingRow - 1, ExcelReportvalue.TotalLength, localUt.LengthUnitStr);
            #endregion
            #region 管尺寸列表
            // Holds one row per distinct caliber found on any side of a segment. CALIBER is a
            // Double column, so the Select filters below compare numbers rather than text.
            DataTable dtPipeDiaBranch = new DataTable();
            dtPipeDiaBranch.Columns.Add("CALIBER", typeof(Double));
            dtPipeDiaBranch.Columns.Add("LENGTH", typeof(Double));
            dtPipeDiaBranch.Columns.Add("ELBOWS", typeof(Double));
            #endregion
            // The increment happens only when the source table has no rows at all. The limits
            // block then starts one row lower, as if one blank pipe row had been written. A table
            // that holds only branch rows (TYPE other than 0) gets no increment.
            if (sortTable.Rows.Count == 0)
            {
                iStartPipingRow++;
            }
            //配管需求(除去分歧管的配管)
            #region 配管需求(除去分歧管的配管)
            foreach (DataRow row in rows)
            {
                // testRow is the current segment. Every column read below comes from this one row.
                DataRow testRow = row;

                //插入报表行
                if (iStartPipingRow > ExcelReportvalue.iStartPipingRow)
                {
                    // The first segment goes into the template row that already exists. Each later
                    // segment gets a newly inserted row, with row 7 passed to MyInsertRow as the
                    // source row so the new row looks like the list's rows. Example: three
                    // segments lead to two insertions and addColmW ends at 2.
                    IRow testRowpipe = sheetPiping.GetRow(7);
                    MyInsertRow(sheetPiping, iStartPipingRow, 1, testRowpipe);

                    // The new row merges columns 4 and 5 so its layout matches the template row.
                    sheetPiping.AddMergedRegion(new CellRangeAddress(iStartPipingRow, iStartPipingRow, 4, 5));

                    // Counted here because these insertions move every later section down by one
                    // row.
                    addColmW++;
                }

                // 输出：气体高压侧口径(Ø),#.###", 液体侧口径(Ø),#.###", 气体低压侧口径(Ø),#.###"  
                // 输出：全长
                // 气体、液体和低压侧口径显示口径为： 1/4 3/8 5/8 7/8  等这种形式
                string gashigh = "";
                // A blank, whitespace-only or "0" value is shown as "-". Any other value is
                // converted to the dimension output unit before it is written.
                if (!string.IsNullOrWhiteSpace(testRow["GASHIGH"].ToString()) && testRow["GASHIGH"].ToString() != "0")
                {
                    gashigh = testRow["GASHIGH"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString();
                }
                else
                {
                    gashigh = "-";
                }

                string liquid = "";
                // Same rule as for GASHIGH: blank or "0" is shown as "-", otherwise the size is
                // converted.
                if (!string.IsNullOrWhiteSpace(testRow["LIQUID"].ToString()) && testRow["LIQUID"].ToString() != "0")
                {
                    liquid = testRow["LIQUID"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString();
                }
                else
                {
                    liquid = "-";
                }

                string gaslow = "";
                // Same rule again for the gas low-pressure side.
                if (!string.IsNullOrWhiteSpace(testRow["GASLOW"].ToString()) && testRow["GASLOW"].ToString() != "0")
                {
                    gaslow = testRow["GASLOW"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString();
                }
                else
                {
                    gaslow = "-";
                }

                string ToltalLength = "";
                // ToltalLength 不支持 DimensionOutputUnit 所以使用输出单位的LengthOutputUnit
                if (!string.IsNullOrWhiteSpace(testRow["TOTALLENGTH"].ToString()))
                {
                    // Only a blank length becomes "-". A length of "0" is still converted and
                    // written as a number, unlike the diameters above.
                    ToltalLength = testRow["TOTALLENGTH"].ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                }
                else
                {
                    ToltalLength = "-";
                }

                // LOCATION is written as raw text, not converted. NELBOWS, a few lines below, is
                // also written as its raw text.
                SetCellValue(sheetPiping, iStartPipingRow, ExcelReportvalue.LocationCol, testRow["LOCATION"].ToString());
                SetCellValue(sheetPiping, iStartPipingRow, ExcelReportvalue.LiquidCol, liquid);
                SetCellValue(sheetPiping, iStartPipingRow, ExcelReportvalue.gas_LowpressCol, gaslow);
                SetCellValue(sheetPiping, iStartPipingRow, ExcelReportvalue.gas_HighpressCol, gashigh);
                SetCellValue(sheetPiping, iStartPipingRow, ExcelReportvalue.TotalLength, ToltalLength);
                SetCellValue(sheetPiping, iStartPipingRow, ExcelReportvalue.ElbowsNums, testRow["NELBOWS"].ToString());

                // Advances to the next write row. The value left after the loop anchors the limits
                // block.
                iStartPipingRow++;

                #region 管开发集合
                // 口径列表
                // 尺寸只要在液体\高压气体、低压气体侧出现
                if (!string.IsNullOrWhiteSpace(testRow["LIQUID"].ToString()))
                {
                    // Finds the existing tally row for this liquid size. DTConvertNumberString
                    // formats the value for the filter expression. Example: two segments with
                    // liquid 9.52 and lengths 5 and 3, with 1 and 2 elbows, end as a single row
                    // with caliber 9.52, LENGTH 8 and ELBOWS 3.
                    DataRow[] drPipeDiaBranch = dtPipeDiaBranch.Select(string.Format("CALIBER={0}", testRow["LIQUID"].ToString().DTConvertNumberString()));
                    if (drPipeDiaBranch.Length > 0)
                    {
                        //有了就替换数据 长度和弯头个数
                        drPipeDiaBranch[0]["LENGTH"] = (drPipeDiaBranch[0]["LENGTH"].ToString().ConvertDouble() + testRow["TOTALLENGTH"].ToString().ConvertDouble()).ToString();
                        drPipeDiaBranch[0]["ELBOWS"] = (drPipeDiaBranch[0]["ELBOWS"].ToString().ConvertInt() + testRow["NELBOWS"].ToString().ConvertInt()).ToString();
                    }
                    else
                    {
                        if (testRow["LIQUID"].ToString() != "")
                        {
                            //口径列表添加数据
                            DataRow newRow = dtPipeDiaBranch.NewRow();
                            // The raw caliber and length are stored without unit conversion. The
                            // conversion is applied only when the summary is written further down.
                            newRow["CALIBER"] = testRow["LIQUID"].ConvertDouble();
                            newRow["LENGTH"] = testRow["TOTALLENGTH"].ConvertDouble();
                            newRow["ELBOWS"] = testRow["NELBOWS"].ConvertDouble();
                            dtPipeDiaBranch.Rows.Add(newRow);
                        }
                    }
                }
                // The gas low-pressure size is tallied the same way as the liquid size. It may add
                // to the same row as the liquid size when both sizes are equal.
                if (!string.IsNullOrWhiteSpace(testRow["GASLOW"].ToString()))
                {
                    // Looks up the tally row for this gas low-pressure size. DTConvertNumberString
                    // formats the value for the filter expression.
                    DataRow[] drPipeDiaBranch = dtPipeDiaBranch.Select(string.Format("CALIBER={0}", testRow["GASLOW"].ToString().DTConvertNumberString()));
                    if (drPipeDiaBranch.Length > 0)
                    {
                        //有了就替换数据 长度和弯头个数
                        drPipeDiaBranch[0]["LENGTH"] = (drPipeDiaBranch[0]["LENGTH"].ToString().ConvertDouble() + testRow["TOTALLENGTH"].ToString().ConvertDouble()).ToString();
                        // The elbow totals are added as integers, while LENGTH is added as a
                        // double.
                        drPipeDiaBranch[0]["ELBOWS"] = (drPipeDiaBranch[0]["ELBOWS"].ToString().ConvertInt() + testRow["NELBOWS"].ToString().ConvertInt()).ToString();
                    }
                    else
                    {
                        if (testRow["GASLOW"].ToString() != "")
                        {
                            //口径列表添加数据
                            DataRow newRow = dtPipeDiaBranch.NewRow();
                            // Adds a new caliber to the tally, starting from this segment's raw
                            // length and elbow count.
                            newRow["CALIBER"] = testRow["GASLOW"].ConvertDouble();
                            newRow["LENGTH"] = testRow["TOTALLENGTH"].ConvertDouble();
                            newRow["ELBOWS"] = testRow["NELBOWS"].ConvertDouble();
                            dtPipeDiaBranch.Rows.Add(newRow);
                        }
                    }
                }

                // The gas-high side is skipped when it is "-", empty or "0" (no such pipe),
                // unlike the liquid and gas-low sides, which test only for whitespace.
                if (testRow["GASHIGH"].ToString() != "" && testRow["GASHIGH"].ToString() != "-" && testRow["GASHIGH"].ToString() != "0")
                {
                    // Looks up or creates the tally row for the gas high-pressure size, following
                    // the same add-or-create steps as the two sides above.
                    DataRow[] drPipeDiaBranch = dtPipeDiaBranch.Select(string.Format("CALIBER={0}", testRow["GASHIGH"].ToString().DTConvertNumberString()));
                    if (drPipeDiaBranch.Length > 0)
                    {
                        //有了就替换数据 长度和弯头个数
                        drPipeDiaBranch[0]["LENGTH"] = (drPipeDiaBranch[0]["LENGTH"].ToString().ConvertDouble() + testRow["TOTALLENGTH"].ToString().ConvertDouble()).ToString();
                        // Updates the existing gas high-pressure caliber row with this segment's
                        // length and elbow count.
                        drPipeDiaBranch[0]["ELBOWS"] = (drPipeDiaBranch[0]["ELBOWS"].ToString().ConvertInt() + testRow["NELBOWS"].ToString().ConvertInt()).ToString();
                    }
                    else
                    {
                        if (testRow["GASHIGH"].ToString() != "")
                        {
                            DataRow newRow = dtPipeDiaBranch.NewRow();
                            // Stores a new gas high-pressure caliber with this segment's raw
                            // values.
                            newRow["CALIBER"] = testRow["GASHIGH"].ConvertDouble();
                            newRow["LENGTH"] = testRow["TOTALLENGTH"].ConvertDouble();
                            newRow["ELBOWS"] = testRow["NELBOWS"].ConvertDouble();
                            dtPipeDiaBranch.Rows.Add(newRow);
                        }
                    }
                }

                #endregion
            }
            #endregion

            //接收单位
            //单位转换，报表直接输出单位为m或者m没有转换
            SetCellValue(sheetPiping, iStartPipingRow + 3, ExcelReportvalue.LimitedLengthCol, localUt.LengthUnitStr);
            // Puts the length unit label on the limits block's header row (iStartPipingRow + 3) in
            // both the limited-value and actual-value columns.
            SetCellValue(sheetPiping, iStartPipingRow + 3, ExcelReportvalue.ActualLengthCol, localUt.LengthUnitStr);




            //计算配管需求表的值
            #region 计算配管需求表的值
            //氟H总
            if (currChooseFloor.IsHeatPump != (int)FunType.HeatPumpWater)
            {
                // This branch runs for floors whose IsHeatPump is not HeatPumpWater.
                // Limit_TotalLen is returned as is, and only the values after it are converted to
                // the output unit on assignment.
                double Limit_TotalLen = FloorCalculator.GetMinTotalPipingLength(currChooseFloor, true);
                // The actual values are converted to the output length unit as soon as they are
                // read. That way the F2 strings written later are already in report units.
                double Actual_TotalLen = currChooseFloor.TotalPipeActualLength.ToOutputUnit(UnitCode.LengthUnit, false);
                double Actual_LongestLen = currChooseFloor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit, false);
                double Limit_LongestLen = currChooseFloor.PipingMaxLength.ToOutputUnit(UnitCode.LengthUnit, false);
                double ActualFirstBrBtFarthestIDU = FloorCalculator.GetFirstLength(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                // The longest actual run minus the run from the first branch to the farthest
                // indoor unit. Example: 80 - 30 gives a remaining length of 50.
                double Actual_RemainingLen = Actual_LongestLen - ActualFirstBrBtFarthestIDU;
                // The longest actual length minus Limit_TotalLen, after converting both to the
                // output unit.
                double Actual_AdjustLen_RemainingLen = currChooseFloor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit, false)
                        - Limit_TotalLen.ToOutputUnit(UnitCode.LengthUnit, false);
                //限制值 => f 最远分歧管最远管 
                double Limit_LongestLenBtIDUAndNBranch = FloorCalculator.GetMaxLengthBtIDUAndNBranch(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                //限制值 => MaxIDUFallHeight
                double calc_MaxFallHeight = FloorCalculator.GetMaxFallHeight(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                //限制值 => MinIDUFallHeight
                double calc_MinFallHeight = FloorCalculator.GetMinFallHeight(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                // These default to the raw maximum and minimum fall heights. The sign checks below
                // may replace them.
                double Actual_IDULevel = 0;
                double Actual_FallHeight = calc_MaxFallHeight;      //许容落差--室外机、双向分支之上   
                double Actual_RiseHeight = calc_MinFallHeight;      //许容落差--双向分歧管及其之下     


                // When the maximum fall is above zero and the minimum is at or below zero, the
                // level spread is the gap between them. Example: max 10 and min -5 give 15. In
                // every other case the spread comes from the absolute difference of
                // GetIdusFallHeight(true) and GetIdusFallHeight(false).
                if (calc_MaxFallHeight > 0 && calc_MinFallHeight <= 0)
                {
                    Actual_IDULevel = Math.Abs(calc_MaxFallHeight - calc_MinFallHeight);
                }
                else
                {
                    Actual_IDULevel = Math.Abs(FloorCalculator.GetIdusFallHeight(currChooseFloor, true)
                    - FloorCalculator.GetIdusFallHeight(currChooseFloor, false)).ToOutputUnit(UnitCode.LengthUnit, false);
                }
                // When both falls are positive, only the fall is reported. When both are negative,
                // only the rise is reported. Mixed signs keep both defaults. Example: max -2 and
                // min -6 give a fall of 0 and a rise of -6, which is written as 6.00 because of
                // Math.Abs.
                if (calc_MaxFallHeight > 0 && calc_MinFallHeight > 0)
                {
                    Actual_FallHeight = calc_MaxFallHeight;
                    Actual_RiseHeight = 0;
                }
                else if (calc_MaxFallHeight < 0 && calc_MinFallHeight < 0)
                {
                    Actual_FallHeight = 0;
                    Actual_RiseHeight = calc_MinFallHeight;
                }

                //结果
                string CalcMinTotalPipingLength = Maxvalue(currChooseFloor, 1, true);      //等长（过长液管、双向分歧长落差）
                // Each Maxvalue result is either "-" or a number. Numbers are converted to the
                // output length unit, and "-" is written to the sheet unchanged. Every limit
                // string in this method follows this same rule.
                if (CalcMinTotalPipingLength != "-")
                {
                    CalcMinTotalPipingLength = CalcMinTotalPipingLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                }
                string CalcLongestPipingLength = Maxvalue(currChooseFloor, 2, true);      //最长配管长度
                if (CalcLongestPipingLength != "-")
                {
                    CalcLongestPipingLength = CalcLongestPipingLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                }
                string FarthestOutdoorUnitLength = Maxvalue(currChooseFloor, 3, true);    //最远分歧管最远管长度
                if (FarthestOutdoorUnitLength != "-")
                {
                    FarthestOutdoorUnitLength = FarthestOutdoorUnitLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                }
                string FurthestPipeLength = Maxvalue(currChooseFloor, 4, true);           //最远配管长度
                if (FurthestPipeLength != "-")
                {
                    FurthestPipeLength = FurthestPipeLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                }
                string MaxIDUFallHeight = Maxvalue(currChooseFloor, 6, true);             //最大室内机落差
                if (MaxIDUFallHeight != "-")
                {
                    MaxIDUFallHeight = MaxIDUFallHeight.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                }
                string MinIDUFallHeight = Maxvalue(currChooseFloor, 7, true);             //最小室内机落差
                if (MinIDUFallHeight != "-")
                {
                    MinIDUFallHeight = MinIDUFallHeight.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                }
                string MaxIDUBtRefPipe = Maxvalue(currChooseFloor, 8, true);              //最长距离
                if (MaxIDUBtRefPipe != "-")
                {
                    MaxIDUBtRefPipe = MaxIDUBtRefPipe.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                }
                // The actual first-branch length is passed in. When the resulting text is "-", it
                // is written unchanged and also triggers the extra remark row further down.
                string IsSatisfiedODU = FloorCalculator.IsSatisfiedODU(currChooseFloor, ActualFirstBrBtFarthestIDU).ToString();
                if (IsSatisfiedODU != "-")
                {
                    IsSatisfiedODU = IsSatisfiedODU.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                }
                string MaxPipeBtBranch = Maxvalue(currChooseFloor, 10, true);              //分歧管距离
                if (MaxPipeBtBranch != "-")
                {
                    MaxPipeBtBranch = MaxPipeBtBranch.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                }

                // The limited-value column fills rows +4 through +13, ten rows in all. Each row
                // pairs with the actual value written at the same offset below.
                SetCellValue(sheetPiping, iStartPipingRow + 4, ExcelReportvalue.LimitedLengthCol, CalcMinTotalPipingLength);
                SetCellValue(sheetPiping, iStartPipingRow + 5, ExcelReportvalue.LimitedLengthCol, CalcLongestPipingLength);
                SetCellValue(sheetPiping, iStartPipingRow + 6, ExcelReportvalue.LimitedLengthCol, FarthestOutdoorUnitLength);
                SetCellValue(sheetPiping, iStartPipingRow + 7, ExcelReportvalue.LimitedLengthCol, FurthestPipeLength);
                // IsSatisfied is converted inline rather than through the "-" check used for the
                // other limits.
                SetCellValue(sheetPiping, iStartPipingRow + 8, ExcelReportvalue.LimitedLengthCol, FloorCalculator.IsSatisfied(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false).ToString());
                SetCellValue(sheetPiping, iStartPipingRow + 9, ExcelReportvalue.LimitedLengthCol, MaxIDUFallHeight);             //最大落差
                SetCellValue(sheetPiping, iStartPipingRow + 10, ExcelReportvalue.LimitedLengthCol, MinIDUFallHeight);                       //最小落差
                SetCellValue(sheetPiping, iStartPipingRow + 11, ExcelReportvalue.LimitedLengthCol, MaxIDUBtRefPipe);              //落差
                SetCellValue(sheetPiping, iStartPipingRow + 12, ExcelReportvalue.LimitedLengthCol, IsSatisfiedODU);
                SetCellValue(sheetPiping, iStartPipingRow + 13, ExcelReportvalue.LimitedLengthCol, MaxPipeBtBranch);



                // Actual values are written with two decimals. Example: 123.456 becomes "123.46".
                SetCellValue(sheetPiping, iStartPipingRow + 4, ExcelReportvalue.ActualLengthCol, Actual_TotalLen.ToString("F2"));
                SetCellValue(sheetPiping, iStartPipingRow + 5, ExcelReportvalue.ActualLengthCol, Actual_LongestLen.ToString("F2"));
                SetCellValue(sheetPiping, iStartPipingRow + 6, ExcelReportvalue.ActualLengthCol, Limit_LongestLen.ToString("F2"));
                SetCellValue(sheetPiping, iStartPipingRow + 7, ExcelReportvalue.ActualLengthCol, Actual_AdjustLen_RemainingLen.ToString("F2"));
                SetCellValue(sheetPiping, iStartPipingRow + 8, ExcelReportvalue.ActualLengthCol, Actual_RemainingLen.ToString("F2"));
                // Math.Abs is applied at write time here, so a negative fall or rise still shows
                // as a positive number.
                SetCellValue(sheetPiping, iStartPipingRow + 9, ExcelReportvalue.ActualLengthCol, Math.Abs(Actual_FallHeight).ToString("F2"));
                SetCellValue(sheetPiping, iStartPipingRow + 10, ExcelReportvalue.ActualLengthCol, Math.Abs(Actual_RiseHeight).ToString("F2"));
                SetCellValue(sheetPiping, iStartPipingRow + 11, ExcelReportvalue.ActualLengthCol, Actual_IDULevel.ToString("F2"));
                SetCellValue(sheetPiping, iStartPipingRow + 12, ExcelReportvalue.ActualLengthCol, ActualFirstBrBtFarthestIDU.ToString("F2"));
                SetCellValue(sheetPiping, iStartPipingRow + 13, ExcelReportvalue.ActualLengthCol, Limit_LongestLenBtIDUAndNBranch.ToString("F2"));
                // The remark row is added only when IsSatisfiedODU is "-" and TypeOfModel returns
                // 1.
                if (IsSatisfiedODU == "-")
                {
                    #region 95%
                    int numType = FloorCalculator.TypeOfModel(currChooseFloor);
                    if (numType == 1)
                    {
                        // The source row is template row 8 shifted by the pipe rows inserted
                        // earlier. Without the addColmW shift, the wrong row would be used as the
                        // model.
                        IRow testRowpipe = sheetPiping.GetRow(8 + addColmW);
                        MyInsertRow(sheetPiping, iStartPipingRow + 14, 1, testRowpipe);
                        // The remark row sits at offset +14, directly below the ten limit rows,
                        // and is merged across columns 1 to 7 so one message can span them.
                        sheetPiping.AddMergedRegion(new CellRangeAddress(iStartPipingRow + 14, iStartPipingRow + 14, 1, 7));
                        // 输出 : 90m
                        string excelstr = string.Format(VALVAFEN.Comm.Localization.GetShonMsg("40024"), "90".ToConstConvert(UnitCode.LengthUnit).ToOutputUnit(UnitCode.LengthUnit, false) + localUt.LengthUnitStr);
                        SetCellValue(sheetPiping, iStartPipingRow + 14, ExcelReportvalue.pipeRemark, excelstr);
                        // The inserted remark row pushes the caliber summary and the branch list
                        // down by one, so both start rows are incremented.
                        pipestartRow++;
                        StartBranchRow++;
                    }
                    #endregion
                }
            }
            else
            {
                // Hot-water branch. All actual values are computed here up front, although each
                // layout below writes only some of them.
                double FtTotalLen = FloorCalculator.GetTotalPipeLen_HWater(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                double LongestLen_BtrefAndIdu = FloorCalculator.GetMaxPipingLength_HWater(currChooseFloor, true).ToOutputUnit(UnitCode.LengthUnit, false);
                double LongestLen_BtOduAndIdu = FloorCalculator.GetMaxPipingLength_HWater(currChooseFloor, false).ToOutputUnit(UnitCode.LengthUnit, false);
                double LongestLen_BtOduAndfirstbrch = FloorCalculator.GetFirstPipingLen_HWater(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                // LongestLen_WTank is the longest piping run of any water tank unit, in output
                // units. It stays 0 when the floor has no tank units.
                double LongestLen_WTank = 0;
                if (currChooseFloor.WaterTankUnitList != null && currChooseFloor.WaterTankUnitList.Count > 0)
                {
                    foreach (WaterTankUnit unit in currChooseFloor.WaterTankUnitList)
                    {
                        if (unit != null)
                        {
                            double piplen = unit.PipingLength;
                            // A tank's linked unit length is added only when the link exists and
                            // the floor has at least one generator. Example: tank 12 and link 8
                            // give 20 with generators present, or 12 without.
                            if (unit.WaterPipeLinkUnit != null && currChooseFloor.GeneratorUntiList != null
                                && currChooseFloor.GeneratorUntiList.Count > 0)
                            {
                                piplen += unit.WaterPipeLinkUnit.PipingLength;
                            }
                            // The comparison and the stored value both use the output unit.
                            if (piplen.ToOutputUnit(UnitCode.LengthUnit, false) > LongestLen_WTank)
                            {
                                LongestLen_WTank = piplen.ToOutputUnit(UnitCode.LengthUnit, false);
                            }
                        }
                    }
                }
                double LongestLen_FristBrtoIdus = FloorCalculator.GetLenFmFirstBrchToIdus_HWater(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                double LongestLen_Odustogenor = FloorCalculator.GetLenFmOdusToGenor_HWater(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                double LongestLen_GatortoFstBrnch = FloorCalculator.GetLenFrmGatorToFstBrnch_HWater(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                double IdusLengthGap = FloorCalculator.GetIdusLengthGap_HWater(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                double MaxIDUBtRefPipe_HWater = FloorCalculator.GetMaxLengthBtIDUAndNBranch(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                double calc_MaxFallHeight = FloorCalculator.GetMaxFallHeight(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                double calc_MinFallHeight = FloorCalculator.GetMinFallHeight(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                double Actual_IDULevel = 0;
                double Actual_FallHeight = calc_MaxFallHeight;      //许容落差--室外机、双向分支之上   
                double Actual_RiseHeight = calc_MinFallHeight;      //许容落差--双向分歧管及其之下     
                // The level spread follows the same rule as in the refrigerant branch.
                if (calc_MaxFallHeight > 0 && calc_MinFallHeight <= 0)
                {
                    Actual_IDULevel = Math.Abs(calc_MaxFallHeight - calc_MinFallHeight);
                }
                else
                {
                    Actual_IDULevel = Math.Abs(FloorCalculator.GetIdusFallHeight(currChooseFloor, true)
                        - FloorCalculator.GetIdusFallHeight(currChooseFloor, false)).ToOutputUnit(UnitCode.LengthUnit, false);
                }
                // The sign handling matches the refrigerant branch. Here the absolute values are
                // taken when the values are assigned, not when they are written.
                if (calc_MaxFallHeight > 0 && calc_MinFallHeight > 0)
                {
                    Actual_FallHeight = Math.Abs(calc_MaxFallHeight);
                    Actual_RiseHeight = 0;
                }
                else if (calc_MaxFallHeight < 0 && calc_MinFallHeight < 0)
                {
                    Actual_FallHeight = 0;
                    Actual_RiseHeight = Math.Abs(calc_MinFallHeight);
                }
                // Makes both values non-negative before any layout writes them, which covers the
                // mixed-sign case too.
                Actual_FallHeight = Math.Abs(Actual_FallHeight);
                Actual_RiseHeight = Math.Abs(Actual_RiseHeight);
                // Fall heights and a length specific to hot-water layouts. Only some of the
                // layouts below write them.
                double Actual_FallHeight_OdusToTrasOrGen = FloorCalculator.GetFallHOdusToTranOrGen_HWater(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                double Actual_FallHeight_Trasorgentowaterank = FloorCalculator.GetFallHTranOrGenToWtank_HWater(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);
                double Len_Odustogenor = FloorCalculator.GetMaxLenOdusToGen_HWater(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);

                // Chooses the layout. Adapter units take precedence, generator units come next,
                // and a floor with neither gets no limits block and no change to the later section
                // offsets.
                if (currChooseFloor.TranslatorUnitList != null && currChooseFloor.TranslatorUnitList.Count() > 0)
                {
                    // In this layout every limit call passes the same label string together with a
                    // selector number. The bool argument varies from call to call.
                    string CalcMinTotalPipingLength_1 = Maxvalue_HWaterGenerator(currChooseFloor, 1, "接转接器", true);      //等长（过长液管、双向分歧长落差）
                    if (CalcMinTotalPipingLength_1 != "-")
                    {
                        CalcMinTotalPipingLength_1 = CalcMinTotalPipingLength_1.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }
                    string CalcLongestPipingLength_11 = Maxvalue_HWaterGenerator(currChooseFloor, 11, "接转接器", true);      //最长配管长度
                    if (CalcLongestPipingLength_11 != "-")
                    {
                        CalcLongestPipingLength_11 = CalcLongestPipingLength_11.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }
                    string FarthestOutdoorUnitLength_12 = Maxvalue_HWaterGenerator(currChooseFloor, 12, "接转接器", true);    //最远分歧管最远管长度
                    if (FarthestOutdoorUnitLength_12 != "-")
                    {
                        FarthestOutdoorUnitLength_12 = FarthestOutdoorUnitLength_12.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }
                    string calcLenTranstoWater_13 = Maxvalue_HWaterGenerator(currChooseFloor, 13, "接转接器", false);           //转接器启动最远管长
                    if (calcLenTranstoWater_13 != "-")
                    {
                        calcLenTranstoWater_13 = calcLenTranstoWater_13.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }
                    string FurthestPipeLength_14 = Maxvalue_HWaterGenerator(currChooseFloor, 14, "接转接器", true);            //发生器到IDU最长管长
                    if (FurthestPipeLength_14 != "-")
                    {
                        FurthestPipeLength_14 = FurthestPipeLength_14.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }
                    string CalcMinTotalPipingLength_15 = Maxvalue_HWaterGenerator(currChooseFloor, 15, "接转接器", true);      //ODU和发生器之间长管长
                    if (CalcMinTotalPipingLength_15 != "-")
                    {
                        CalcMinTotalPipingLength_15 = CalcMinTotalPipingLength_15.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }
                    string CalcMinTotalPipingLength_16 = Maxvalue_HWaterGenerator(currChooseFloor, 16, "接转接器", true);      //双向分歧管和发生器之间最长管长
                    if (CalcMinTotalPipingLength_16 != "-")
                    {
                        CalcMinTotalPipingLength_16 = CalcMinTotalPipingLength_16.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }
                    string LimtFallHeight_17 = Maxvalue_HWaterGenerator(currChooseFloor, 17, "接转接器", false);           //室外机与发生器最大高低落差
                    if (LimtFallHeight_17 != "-")
                    {
                        LimtFallHeight_17 = LimtFallHeight_17.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }
                    string LimtFallHeight_18 = Maxvalue_HWaterGenerator(currChooseFloor, 18, "接转接器", true);                 //双向分歧和发生器之间容许落差
                    if (LimtFallHeight_18 != "-")
                    {
                        LimtFallHeight_18 = LimtFallHeight_18.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }
                    string MaxFallHeight_19 = Maxvalue_HWaterGenerator(currChooseFloor, 19, "接转接器", true);                   //发生器与IDU最大高低落差
                    if (MaxFallHeight_19 != "-")
                    {
                        MaxFallHeight_19 = MaxFallHeight_19.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }
                    string MinFallHeight_20 = Maxvalue_HWaterGenerator(currChooseFloor, 20, "接转接器", true);                   //发生器与IDU最小高低落差
                    if (MinFallHeight_20 != "-")
                    {
                        MinFallHeight_20 = MinFallHeight_20.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                    }

                    //转接器版制热

                    SetCellValue(sheetPiping, iStartPipingRow + 4, ExcelReportvalue.LimitedLengthCol, CalcMinTotalPipingLength_1);
                    // The adapter layout uses rows +4 through +14, eleven limit rows, one more
                    // than the refrigerant block.
                    SetCellValue(sheetPiping, iStartPipingRow + 5, ExcelReportvalue.LimitedLengthCol, CalcLongestPipingLength_11);
                    SetCellValue(sheetPiping, iStartPipingRow + 6, ExcelReportvalue.LimitedLengthCol, FarthestOutdoorUnitLength_12);
                    SetCellValue(sheetPiping, iStartPipingRow + 7, ExcelReportvalue.LimitedLengthCol, calcLenTranstoWater_13);
                    SetCellValue(sheetPiping, iStartPipingRow + 8, ExcelReportvalue.LimitedLengthCol, FurthestPipeLength_14);
                    SetCellValue(sheetPiping, iStartPipingRow + 9, ExcelReportvalue.LimitedLengthCol, CalcMinTotalPipingLength_15);
                    SetCellValue(sheetPiping, iStartPipingRow + 10, ExcelReportvalue.LimitedLengthCol, CalcMinTotalPipingLength_16);
                    SetCellValue(sheetPiping, iStartPipingRow + 11, ExcelReportvalue.LimitedLengthCol, LimtFallHeight_17);
                    SetCellValue(sheetPiping, iStartPipingRow + 12, ExcelReportvalue.LimitedLengthCol, LimtFallHeight_18);
                    SetCellValue(sheetPiping, iStartPipingRow + 13, ExcelReportvalue.LimitedLengthCol, MaxFallHeight_19);
                    SetCellValue(sheetPiping, iStartPipingRow + 14, ExcelReportvalue.LimitedLengthCol, MinFallHeight_20);

                    // The actual values use the same offsets as the limit rows above, so each row
                    // pairs a limit with its actual value.
                    SetCellValue(sheetPiping, iStartPipingRow + 4, ExcelReportvalue.ActualLengthCol, FtTotalLen.ToString("F2"));
                    SetCellValue(sheetPiping, iStartPipingRow + 5, ExcelReportvalue.ActualLengthCol, LongestLen_BtrefAndIdu.ToString("F2"));
                    SetCellValue(sheetPiping, iStartPipingRow + 6, ExcelReportvalue.ActualLengthCol, LongestLen_BtOduAndIdu.ToString("F2"));
                    SetCellValue(sheetPiping, iStartPipingRow + 7, ExcelReportvalue.ActualLengthCol, LongestLen_BtOduAndfirstbrch.ToString("F2"));
                    SetCellValue(sheetPiping, iStartPipingRow + 8, ExcelReportvalue.ActualLengthCol, Actual_FallHeight_OdusToTrasOrGen.ToString("F2"));
                    SetCellValue(sheetPiping, iStartPipingRow + 9, ExcelReportvalue.ActualLengthCol, LongestLen_WTank.ToString("F2"));
                    SetCellValue(sheetPiping, iStartPipingRow + 10, ExcelReportvalue.ActualLengthCol, Actual_FallHeight_Trasorgentowaterank.ToString("F2"));
                    SetCellValue(sheetPiping, iStartPipingRow + 11, ExcelReportvalue.ActualLengthCol, LongestLen_FristBrtoIdus.ToString("F2"));
                    SetCellValue(sheetPiping, iStartPipingRow + 12, ExcelReportvalue.ActualLengthCol, Actual_FallHeight.ToString("F2"));
                    SetCellValue(sheetPiping, iStartPipingRow + 13, ExcelReportvalue.ActualLengthCol, Actual_RiseHeight.ToString("F2"));
                    SetCellValue(sheetPiping, iStartPipingRow + 14, ExcelReportvalue.ActualLengthCol, Actual_IDULevel.ToString("F2"));

                    #region 95%
                    // In this layout the caliber summary and the branch list each start one row
                    // lower.
                    pipestartRow++;
                    #endregion
                    StartBranchRow++;
                }
                else if (currChooseFloor.GeneratorUntiList != null && currChooseFloor.GeneratorUntiList.Count() > 0)
                {
                    #region 发生器版 制热
                    // Reads the name of the first outdoor unit, which requires ODACUnitList to be
                    // non-empty. If the name is in odusModels_B, the first layout is used;
                    // otherwise the else layout is used.
                    if (odusModels_B.Contains(currChooseFloor.ODACUnitList[0].Name))
                    {
                        #region 仅适用于B型机种

                        // The total generator length, used only by this layout's actual row +16.
                        double LimtLenAllGeneratorLen = FloorCalculator.GetAllGeneratorLen(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit, false);

                        // This layout calls Maxvalue with its own selector numbers instead of
                        // calling Maxvalue_HWaterGenerator.
                        string CalcMinTotalPipingLength_1 = Maxvalue(currChooseFloor, 1, true);      //等长（过长液管、双向分歧长落差）
                        if (CalcMinTotalPipingLength_1 != "-")
                        {
                            CalcMinTotalPipingLength_1 = CalcMinTotalPipingLength_1.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        string CalcLongestPipingLength_11 = Maxvalue(currChooseFloor, 11, true);      //最长配管长度
                        if (CalcLongestPipingLength_11 != "-")
                        {
                            CalcLongestPipingLength_11 = CalcLongestPipingLength_11.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        string FarthestOutdoorUnitLength_12 = Maxvalue(currChooseFloor, 12, true);    //最远分歧管最远管长度
                        if (FarthestOutdoorUnitLength_12 != "-")
                        {
                            FarthestOutdoorUnitLength_12 = FarthestOutdoorUnitLength_12.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        // Selector 4 with false. The result follows the same "-" rule as the
                        // others.
                        string MinFallHeight_13 = Maxvalue(currChooseFloor, 4, false);                 //室外机和发生器之间长管长
                        if (MinFallHeight_13 != "-")
                        {
                            MinFallHeight_13 = MinFallHeight_13.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        // IsSatisfied returns a number, so its string is never "-". The check then
                        // converts the value to the output unit once.
                        string LimtFallHeight_14 = FloorCalculator.IsSatisfied(currChooseFloor)                // 发生器及其以下管的合计~~~发生器及其以下管的容许合计长度
                            .ToString();   //LimitIDUlen

                        if (LimtFallHeight_14 != "-")
                        {
                            LimtFallHeight_14 = LimtFallHeight_14.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }

                        string MaxFallHeight_17 = Maxvalue(currChooseFloor, 18, true);             //室外机与发生器最大高低落差
                        if (MaxFallHeight_17 != "-")
                        {
                            MaxFallHeight_17 = MaxFallHeight_17.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        string MinFallHeight_18 = Maxvalue(currChooseFloor, 19, true);       //双向分歧和发生器之间容许落差
                        if (MinFallHeight_18 != "-")
                        {
                            MinFallHeight_18 = MinFallHeight_18.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        string CalcMinTotalPipingLength_20 = Maxvalue(currChooseFloor, 21, true);       //限制值： 最长配管长
                        if (CalcMinTotalPipingLength_20 != "-")
                        {
                            CalcMinTotalPipingLength_20 = CalcMinTotalPipingLength_20.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        string calcLenTranstoWater_22 = Maxvalue(currChooseFloor, 8, true);                    //发生器与IDU最小高低落差
                        if (calcLenTranstoWater_22 != "-")
                        {
                            calcLenTranstoWater_22 = calcLenTranstoWater_22.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        string LimtFallHeight_17_1 = Maxvalue(currChooseFloor, 9, false);          //双向分歧和发生器之间容许落差
                        if (LimtFallHeight_17_1 != "-")
                        {
                            LimtFallHeight_17_1 = LimtFallHeight_17_1.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        string FurthestPipeLength_17_2 = Maxvalue(currChooseFloor, 10, false);            //发生器总长
                        if (FurthestPipeLength_17_2 != "-")
                        {
                            FurthestPipeLength_17_2 = FurthestPipeLength_17_2.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        string LenFrmOdusToHotWater_24 = Maxvalue(currChooseFloor, 26, false);       
                        if (LenFrmOdusToHotWater_24 != "-")
                        {
                            LenFrmOdusToHotWater_24 = LenFrmOdusToHotWater_24.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }

                        string lenTransToHotWater_25 = Maxvalue(currChooseFloor, 27, false);       
                        if (lenTransToHotWater_25 != "-")
                        {
                            lenTransToHotWater_25 = lenTransToHotWater_25.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        string limitLenTranstoWater_26 = Maxvalue(currChooseFloor, 24, false);       
                        if (limitLenTranstoWater_26 != "-")
                        {
                            limitLenTranstoWater_26 = limitLenTranstoWater_26.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        // This layout uses rows +4 through +17, fourteen pairs of limit and actual
                        // values.
                        SetCellValue(sheetPiping, iStartPipingRow + 4, ExcelReportvalue.LimitedLengthCol, CalcMinTotalPipingLength_1);
                        SetCellValue(sheetPiping, iStartPipingRow + 5, ExcelReportvalue.LimitedLengthCol, CalcLongestPipingLength_11);
                        SetCellValue(sheetPiping, iStartPipingRow + 6, ExcelReportvalue.LimitedLengthCol, FarthestOutdoorUnitLength_12);
                        SetCellValue(sheetPiping, iStartPipingRow + 7, ExcelReportvalue.LimitedLengthCol, MinFallHeight_13);
                        SetCellValue(sheetPiping, iStartPipingRow + 8, ExcelReportvalue.LimitedLengthCol, LimtFallHeight_14);
                        SetCellValue(sheetPiping, iStartPipingRow + 9, ExcelReportvalue.LimitedLengthCol, MaxFallHeight_17);
                        SetCellValue(sheetPiping, iStartPipingRow + 10, ExcelReportvalue.LimitedLengthCol, MinFallHeight_18);
                        SetCellValue(sheetPiping, iStartPipingRow + 11, ExcelReportvalue.LimitedLengthCol, CalcMinTotalPipingLength_20);
                        SetCellValue(sheetPiping, iStartPipingRow + 12, ExcelReportvalue.LimitedLengthCol, calcLenTranstoWater_22);
                        SetCellValue(sheetPiping, iStartPipingRow + 13, ExcelReportvalue.LimitedLengthCol, LimtFallHeight_17_1);
                        SetCellValue(sheetPiping, iStartPipingRow + 14, ExcelReportvalue.LimitedLengthCol, FurthestPipeLength_17_2);
                        SetCellValue(sheetPiping, iStartPipingRow + 15, ExcelReportvalue.LimitedLengthCol, LenFrmOdusToHotWater_24);
                        SetCellValue(sheetPiping, iStartPipingRow + 16, ExcelReportvalue.LimitedLengthCol, lenTransToHotWater_25);
                        SetCellValue(sheetPiping, iStartPipingRow + 17, ExcelReportvalue.LimitedLengthCol, limitLenTranstoWater_26);
                        // Each actual row is written at the same offset as its limit above.
                        SetCellValue(sheetPiping, iStartPipingRow + 4, ExcelReportvalue.ActualLengthCol, FtTotalLen.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 5, ExcelReportvalue.ActualLengthCol, LongestLen_BtrefAndIdu.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 6, ExcelReportvalue.ActualLengthCol, LongestLen_BtOduAndIdu.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 7, ExcelReportvalue.ActualLengthCol, IdusLengthGap.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 8, ExcelReportvalue.ActualLengthCol, LongestLen_FristBrtoIdus.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 9, ExcelReportvalue.ActualLengthCol, Actual_FallHeight.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 10, ExcelReportvalue.ActualLengthCol, Actual_RiseHeight.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 11, ExcelReportvalue.ActualLengthCol, Actual_FallHeight_OdusToTrasOrGen.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 12, ExcelReportvalue.ActualLengthCol, Actual_IDULevel.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 13, ExcelReportvalue.ActualLengthCol, LongestLen_BtOduAndfirstbrch.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 14, ExcelReportvalue.ActualLengthCol, MaxIDUBtRefPipe_HWater.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 15, ExcelReportvalue.ActualLengthCol, Len_Odustogenor.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 16, ExcelReportvalue.ActualLengthCol, LimtLenAllGeneratorLen.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 17, ExcelReportvalue.ActualLengthCol, LongestLen_WTank.ToString("F2"));
                        #region 95%
                        // The longer block moves both later sections down by four rows.
                        pipestartRow = pipestartRow + 4;
                        #endregion
                        StartBranchRow = StartBranchRow + 4;
                        #endregion
                    }
                    else
                    {
                        #region 仅适用于C型机种
                        // The other layout fetches all of its limit strings first and then
                        // converts the non-"-" ones together in the region below.
                        string CalcMinTotalPipingLength_1 = Maxvalue_HWaterGenerator(currChooseFloor, 1, "接发生器", true);      //等长（过长液管、双向分歧长落差）
                        string CalcLongestPipingLength_11 = Maxvalue_HWaterGenerator(currChooseFloor, 11, "接发生器", true);      //最长配管长度
                        string FarthestOutdoorUnitLength_12 = Maxvalue_HWaterGenerator(currChooseFloor, 12, "接发生器", true);    //最远分歧管最远管长度
                        string MinFallHeight_13 = Maxvalue_HWaterGenerator(currChooseFloor, 5, "接发生器", false);           //户外机与发生器最大高低落差
                        string LimtFallHeight_14 = Maxvalue_HWaterGenerator(currChooseFloor, 18, "接发生器", true);                 //双向分歧和发生器之间容许落差
                        string MaxFallHeight_17 = Maxvalue_HWaterGenerator(currChooseFloor, 19, "接发生器", true);                   //发生器与IDU最大高低落差
                        string MinFallHeight_18 = Maxvalue_HWaterGenerator(currChooseFloor, 20, "接发生器", true);                   //发生器与IDU最小高低落差
                        string LimtFallHeight_19 = Maxvalue_HWaterGenerator(currChooseFloor, 21, "接发生器", true);                 //发生器与IDU最大高低落差
                        string CalcMinTotalPipingLength_20 = Maxvalue_HWaterGenerator(currChooseFloor, 22, "接发生器", true);       //限制值： 最长配管长
                        string LenFrmOdusToHotWater_22 = Maxvalue_HWaterGenerator(currChooseFloor, 23, "接发生器", false);       //室外机和发生器之间长管长
                        string limitLenTranstoWater_24 = Maxvalue_HWaterGenerator(currChooseFloor, 24, "接发生器", false);                 //双向分歧和发生器之间容许落差度
                        string FurthestPipeLength_17_2 = Maxvalue_HWaterGenerator(currChooseFloor, 25, "接发生器", false);            //发生器总长
                        //机H实际值

                        #region 输出实际计算值赋值变量
                        if (CalcMinTotalPipingLength_1 != "-")
                        {
                            CalcMinTotalPipingLength_1 = CalcMinTotalPipingLength_1.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (CalcLongestPipingLength_11 != "-")
                        {
                            CalcLongestPipingLength_11 = CalcLongestPipingLength_11.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (FarthestOutdoorUnitLength_12 != "-")
                        {
                            FarthestOutdoorUnitLength_12 = FarthestOutdoorUnitLength_12.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (MinFallHeight_13 != "-")
                        {
                            MinFallHeight_13 = MinFallHeight_13.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (LimtFallHeight_14 != "-")
                        {
                            LimtFallHeight_14 = LimtFallHeight_14.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (MaxFallHeight_17 != "-")
                        {
                            MaxFallHeight_17 = MaxFallHeight_17.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (MinFallHeight_18 != "-")
                        {
                            MinFallHeight_18 = MinFallHeight_18.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (LimtFallHeight_19 != "-")
                        {
                            LimtFallHeight_19 = LimtFallHeight_19.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (CalcMinTotalPipingLength_20 != "-")
                        {
                            CalcMinTotalPipingLength_20 = CalcMinTotalPipingLength_20.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (LenFrmOdusToHotWater_22 != "-")
                        {
                            LenFrmOdusToHotWater_22 = LenFrmOdusToHotWater_22.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (limitLenTranstoWater_24 != "-")
                        {
                            limitLenTranstoWater_24 = limitLenTranstoWater_24.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        if (FurthestPipeLength_17_2 != "-")
                        {
                            FurthestPipeLength_17_2 = FurthestPipeLength_17_2.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                        }
                        #endregion

                        // This layout writes twelve limit rows, +4 through +15.
                        SetCellValue(sheetPiping, iStartPipingRow + 4, ExcelReportvalue.LimitedLengthCol, CalcMinTotalPipingLength_1);
                        SetCellValue(sheetPiping, iStartPipingRow + 5, ExcelReportvalue.LimitedLengthCol, CalcLongestPipingLength_11);
                        SetCellValue(sheetPiping, iStartPipingRow + 6, ExcelReportvalue.LimitedLengthCol, FarthestOutdoorUnitLength_12);
                        SetCellValue(sheetPiping, iStartPipingRow + 7, ExcelReportvalue.LimitedLengthCol, MinFallHeight_13);
                        SetCellValue(sheetPiping, iStartPipingRow + 8, ExcelReportvalue.LimitedLengthCol, LimtFallHeight_14);
                        SetCellValue(sheetPiping, iStartPipingRow + 9, ExcelReportvalue.LimitedLengthCol, MaxFallHeight_17);
                        SetCellValue(sheetPiping, iStartPipingRow + 10, ExcelReportvalue.LimitedLengthCol, MinFallHeight_18);
                        SetCellValue(sheetPiping, iStartPipingRow + 11, ExcelReportvalue.LimitedLengthCol, LimtFallHeight_19);
                        SetCellValue(sheetPiping, iStartPipingRow + 12, ExcelReportvalue.LimitedLengthCol, CalcMinTotalPipingLength_20);
                        SetCellValue(sheetPiping, iStartPipingRow + 13, ExcelReportvalue.LimitedLengthCol, LenFrmOdusToHotWater_22);
                        SetCellValue(sheetPiping, iStartPipingRow + 14, ExcelReportvalue.LimitedLengthCol, limitLenTranstoWater_24);
                        SetCellValue(sheetPiping, iStartPipingRow + 15, ExcelReportvalue.LimitedLengthCol, FurthestPipeLength_17_2);

                        // The actual values share the same offsets. Row +15 holds the
                        // generator-to-first-branch length.
                        SetCellValue(sheetPiping, iStartPipingRow + 4, ExcelReportvalue.ActualLengthCol, FtTotalLen.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 5, ExcelReportvalue.ActualLengthCol, LongestLen_BtrefAndIdu.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 6, ExcelReportvalue.ActualLengthCol, LongestLen_BtOduAndIdu.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 7, ExcelReportvalue.ActualLengthCol, LongestLen_FristBrtoIdus.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 8, ExcelReportvalue.ActualLengthCol, Actual_FallHeight.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 9, ExcelReportvalue.ActualLengthCol, Actual_RiseHeight.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 10, ExcelReportvalue.ActualLengthCol, Actual_IDULevel.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 11, ExcelReportvalue.ActualLengthCol, Actual_FallHeight_OdusToTrasOrGen.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 12, ExcelReportvalue.ActualLengthCol, Actual_FallHeight_Trasorgentowaterank.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 13, ExcelReportvalue.ActualLengthCol, LongestLen_Odustogenor.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 14, ExcelReportvalue.ActualLengthCol, LongestLen_WTank.ToString("F2"));
                        SetCellValue(sheetPiping, iStartPipingRow + 15, ExcelReportvalue.ActualLengthCol, LongestLen_GatortoFstBrnch.ToString("F2"));


                        #region 95%
                        // This layout moves both later sections down by two rows.
                        pipestartRow = pipestartRow + 2;
                        #endregion
                        StartBranchRow = StartBranchRow + 2;
                        #endregion
                    }
                    #endregion
                }
            }
            #endregion

            #region 管尺寸一览


            // Caliber-summary header labels go one row above the first summary row, using
            // pipestartRow after any layout shift plus addColmW.
            SetCellValue(sheetPiping, pipestartRow + addColmW - 1, 1, localUt.DimensionUnitStr);
            SetCellValue(sheetPiping, pipestartRow + addColmW - 1, 2, localUt.LengthUnitStr);
            SetCellValue(sheetPiping, pipestartRow + addColmW - 1, 4, localUt.DimensionUnitStr);

            // pipeRowC is a template-relative row, and the sheet row is pipeRowC + addColmW.
            // inrowC counts the rows inserted here so the branch list can move down by the same
            // amount.
            int pipeRowC = pipestartRow;
            int inrowC = 0;//用于行追加
            // The summary is written from a copy of the tally, sorted by CALIBER.
            DataTable tableBranch = dtPipeDiaBranch.Copy();
            tableBranch = LinqSortDataTable(tableBranch, "CALIBER", false);

            foreach (DataRow row in tableBranch.Rows)
            {
                // The totals are read back as numbers. Their columns were also updated with string
                // values during the tally.
                Double length = row["LENGTH"].ToString().ConvertDouble();
                Double elbows = row["ELBOWS"].ToString().ConvertDouble();

                string strPipeType = string.Empty;
                string glassTubeThickness = string.Empty;
                string PipingTypestr = row["CALIBER"].ToString();
                // Looks up thickness data using the caliber text. When nothing is found, both
                // thickness and type are written as "N/A".
                db5DataSet.PipingThicknessDataTable dt = AlteVan.PipingThicknessHelper.getPipingThickness(PipingTypestr);
                if (dt == null || dt.Rows.Count == 0)
                {
                    strPipeType = "N/A";
                    glassTubeThickness = "N/A";
                }
                else
                {
                    // m_bDimensionsMm chooses between the metric and imperial thickness columns.
                    // glassTubeThickness takes the PipingType column.
                    if (UnitConversion.m_bDimensionsMm)
                    {
                        strPipeType = dt.Rows[0]["Thickness_metric"].ToString();
                    }
                    else
                    {
                        strPipeType = dt.Rows[0]["Thickness_im"].ToString();
                    }
                    glassTubeThickness = dt.Rows[0]["PipingType"].ToString();
                }
                // Rows with a template-relative index up to 25 are filled in place. Each row past
                // 25 inserts a new row, using the row above as its source. Example: pipestartRow
                // 24 with four calibers fills rows 24 and 25 in place and inserts for 26 and 27,
                // so inrowC ends at 2.
                if (pipeRowC > 25) //是否添加行
                {
                    IRow testRowpipe = sheetPiping.GetRow(pipeRowC + addColmW - 1);
                    MyInsertRow(sheetPiping, pipeRowC + addColmW, 1, testRowpipe);
                    inrowC++;
                }

                // The caliber and length are converted only here, because the tally stored raw
                // values. The elbow count is written as a plain number.
                SetCellValue(sheetPiping, pipeRowC + addColmW, ExcelReportvalue.pipediaCol, row["CALIBER"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString());
                SetCellValue(sheetPiping, pipeRowC + addColmW, ExcelReportvalue.totalLenthCol, length.ToOutputUnit(UnitCode.LengthUnit, false).ToString());
                SetCellValue(sheetPiping, pipeRowC + addColmW, ExcelReportvalue.NumbersCol, elbows.ToString());
                SetCellValue(sheetPiping, pipeRowC + addColmW, ExcelReportvalue.ThicknessCol, strPipeType.ToString());
                SetCellValue(sheetPiping, pipeRowC + addColmW, ExcelReportvalue.PipingType, glassTubeThickness.ToString());


                pipeRowC++;
            }


            // GetBranchModel gives rows with Model and Count, which are written as the branch
            // list.
            DataTable summaryBranch = GetBranchModel(currChooseFloor);//汇总分歧管
            // The first branch row uses the existing template row, and each later one inserts a
            // copy of the row above it. The sheet row adds every earlier offset. Example:
            // StartBranchRow 30, addColmW 2 and inrowC 1 place the first branch row at 33.
            int iStartBranchRow = StartBranchRow;
            foreach (DataRow rowB in summaryBranch.Rows)
            {
                if (iStartBranchRow > StartBranchRow)
                {
                    IRow testRowpipe = sheetPiping.GetRow(iStartBranchRow + addColmW + inrowC - 1);
                    MyInsertRow(sheetPiping, iStartBranchRow + addColmW + inrowC, 1, testRowpipe);
                }
                SetCellValue(sheetPiping, iStartBranchRow + addColmW + inrowC, ExcelReportvalue.branchDiaCol, rowB["Model"].ToString());
                SetCellValue(sheetPiping, iStartBranchRow + addColmW + inrowC, ExcelReportvalue.branchNumbersCol, rowB["Count"].ToString());

                iStartBranchRow++;
            }
            #endregion
        }

    }
}
