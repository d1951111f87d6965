/*
 * Writes one Floor's design data into report worksheets through SetCellValue at fixed
 * ExcelReportvalue rows and columns, converting each number to the current output units with
 * ToOutputUnit. OutputConditionToexcel fills the condition sheet from the Floor's HeatingCool
 * mode, the first ODUS model row and the Floor's frequency and refrigerant. OutputSystemToexcel
 * writes the ODUS summary, then one row per ordinary IDUS entry, then the IsNewWind 1 entries, and
 * finally calls OutputAHUKitToexcel for the IsNewWind 2 entries. Rows inserted in the earlier
 * lists are counted and passed on, so each later section is written at its template rows shifted
 * down by that many rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data.SqlClient;

using VALVAFEN.ModelView;
using VALVAFEN;
using AlteVan;
using VALVAFEN.Room;
using VALVAFEN.Comm;
using VALVAFEN.Project;
using System.Data.OleDb;



using NPOI.XSSF;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Model;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using VALVAFEN.Common;

namespace GarsaLin.Common
{
    public partial class NPOIHelper
    {
        #region 输出系统报告Excel

        /// <summary>
        /// 输出工况表到Excel
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="sheetCondition"></param>
        private static void OutputConditionToexcel(Floor currChooseFloor, ProjectInfo project, ISheet sheetCondition)
        {
            // The unit symbols are fetched once and here only label header cells; the numbers
            // themselves are converted separately by ToOutputUnit.
            LocalUnits localUnits = UnitConversion.GetUnitSymbol();

            // The IndoorUnit and Outdoorunit rows hold the unit headers: the temperature symbol
            // over the DB and WB columns and a literal "%" over RT. They are written before any
            // mode branch, so they appear in every mode.
            SetCellValue(sheetCondition, ExcelReportvalue.IndoorUnit, ExcelReportvalue.DBCol, localUnits.TemperatureUnitStr);

            SetCellValue(sheetCondition, ExcelReportvalue.IndoorUnit, ExcelReportvalue.WBCol, localUnits.TemperatureUnitStr);
            SetCellValue(sheetCondition, ExcelReportvalue.IndoorUnit, ExcelReportvalue.RTCol, "%");

            SetCellValue(sheetCondition, ExcelReportvalue.Outdoorunit, ExcelReportvalue.DBCol, localUnits.TemperatureUnitStr);

            SetCellValue(sheetCondition, ExcelReportvalue.Outdoorunit, ExcelReportvalue.WBCol, localUnits.TemperatureUnitStr);
            SetCellValue(sheetCondition, ExcelReportvalue.Outdoorunit, ExcelReportvalue.RTCol, "%");

            //制冷
            if (currChooseFloor.HeatingCool == 0)
            {
                // HeatingCool 0 fills only the Cool rows from the _C fields and puts a dash in
                // every Heat cell; the outdoor Cool row carries dry bulb alone, so its WB and RT
                // cells are "-" in every mode.
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_IndoorRow, ExcelReportvalue.DBCol, currChooseFloor.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_IndoorRow, ExcelReportvalue.WBCol, currChooseFloor.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                // Relative humidity is written as stored, with no unit conversion, matching the
                // fixed "%" header rather than a converted symbol.
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_IndoorRow, ExcelReportvalue.RTCol, currChooseFloor.RelativeHumidity_C.ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_OutdoorRow, ExcelReportvalue.DBCol, currChooseFloor.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_OutdoorRow, ExcelReportvalue.WBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_OutdoorRow, ExcelReportvalue.RTCol, "-");

                SetCellValue(sheetCondition, ExcelReportvalue.Heat_IndoorRow, ExcelReportvalue.DBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_IndoorRow, ExcelReportvalue.WBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_IndoorRow, ExcelReportvalue.RTCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_OutdoorRow, ExcelReportvalue.DBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_OutdoorRow, ExcelReportvalue.WBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_OutdoorRow, ExcelReportvalue.RTCol, "-");
            }
            //制热
            if (currChooseFloor.HeatingCool == 1)
            {
                // HeatingCool 1 mirrors the branch above: the Cool rows become dashes and only the
                // Heat rows carry values. The indoor Heat row shows dry bulb alone, and the
                // outdoor Heat row shows DB, WB and humidity from the _H fields.
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_IndoorRow, ExcelReportvalue.DBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_IndoorRow, ExcelReportvalue.WBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_IndoorRow, ExcelReportvalue.RTCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_OutdoorRow, ExcelReportvalue.DBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_OutdoorRow, ExcelReportvalue.WBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_OutdoorRow, ExcelReportvalue.RTCol, "-");

                SetCellValue(sheetCondition, ExcelReportvalue.Heat_IndoorRow, ExcelReportvalue.DBCol, currChooseFloor.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_IndoorRow, ExcelReportvalue.WBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_IndoorRow, ExcelReportvalue.RTCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_OutdoorRow, ExcelReportvalue.DBCol, currChooseFloor.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_OutdoorRow, ExcelReportvalue.WBCol, currChooseFloor.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_OutdoorRow, ExcelReportvalue.RTCol, currChooseFloor.RelativeHumidity_H.ToString());
            }
            //混合
            if (currChooseFloor.HeatingCool == 2)
            {
                // HeatingCool 2 writes both blocks exactly as modes 0 and 1 write them. A
                // HeatingCool value outside 0, 1 and 2 matches no branch and leaves all twelve
                // condition cells as the template has them.
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_IndoorRow, ExcelReportvalue.DBCol, currChooseFloor.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_IndoorRow, ExcelReportvalue.WBCol, currChooseFloor.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_IndoorRow, ExcelReportvalue.RTCol, currChooseFloor.RelativeHumidity_C.ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_OutdoorRow, ExcelReportvalue.DBCol, currChooseFloor.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_OutdoorRow, ExcelReportvalue.WBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Cool_OutdoorRow, ExcelReportvalue.RTCol, "-");

                SetCellValue(sheetCondition, ExcelReportvalue.Heat_IndoorRow, ExcelReportvalue.DBCol, currChooseFloor.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_IndoorRow, ExcelReportvalue.WBCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_IndoorRow, ExcelReportvalue.RTCol, "-");
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_OutdoorRow, ExcelReportvalue.DBCol, currChooseFloor.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_OutdoorRow, ExcelReportvalue.WBCol, currChooseFloor.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                SetCellValue(sheetCondition, ExcelReportvalue.Heat_OutdoorRow, ExcelReportvalue.RTCol, currChooseFloor.RelativeHumidity_H.ToString());
            }

            // Only the first ODUS entry is read, so ViewODUSList must hold at least one entry
            // before this call. Its selected model row supplies the voltage.
            View_ODUS odus = currChooseFloor.ViewODUSList[0];
            AlteVan.db5DataSet.odusRow odusRow = odus.GetSelectModelItem();
            //  电源
            if (odusRow != null)
            {
                // Volt is suffixed with "V". When no model row is selected, the cell gets "-"
                // instead.
                SetCellValue(sheetCondition, ExcelReportvalue.VoltageRow, ExcelReportvalue.PowerCol, odusRow.Volt + "V");
            }
            else
            {
                SetCellValue(sheetCondition, ExcelReportvalue.VoltageRow, ExcelReportvalue.PowerCol, "-");
            }
            // Frequency comes from the Floor rather than the model row, so it prints with its "Hz"
            // suffix even when no ODUS model is selected.
            SetCellValue(sheetCondition, ExcelReportvalue.FrequencyRow, ExcelReportvalue.PowerCol, currChooseFloor.Frequency + "Hz");

            //冷媒
            SetCellValue(sheetCondition, ExcelReportvalue.RefrigerantRow, ExcelReportvalue.RefrigerantCol, currChooseFloor.Refrigerant);
        }


        /// <summary>
        /// 输出系统表到Excel
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="sheetSystem"></param>
        private static void OutputSystemToexcel(Floor currChooseFloor, ProjectInfo project, ISheet sheetSystem)
        {
            // CapacityUnitStr and WindVolUnitStr from these symbols label the capacity and volume
            // header cells of this sheet's ODUS, IDUS and IsNewWind sections.
            LocalUnits localUnits = UnitConversion.GetUnitSymbol();

            // The first ODUS entry and its selected model row drive the whole summary block. When
            // no model row is selected, that block is skipped and only the lists below are
            // written.
            View_ODUS odus = currChooseFloor.ViewODUSList[0];
            AlteVan.db5DataSet.odusRow odusRow = odus.GetSelectModelItem();

            // The total IDUS capacity for the Floor's mode is obtained by casting the integer
            // HeatingCool to the HeatingCool enum and converting the sum into output capacity
            // units. It fills the IDU column and is the numerator of the ratio.
            double idusUnitAllLoad = View_Common.GetAllIDUSCap(currChooseFloor, (HeatingCool)currChooseFloor.HeatingCool).ToOutputUnit(UnitCode.CapacityUnit, false);

            // viewOdus is the same first entry as odus. It supplies the actual load and power
            // figures that the model row does not hold.
            View_ODUS viewOdus = currChooseFloor.ViewODUSList.Count > 0 ? currChooseFloor.ViewODUSList[0] : null;
            //系统配置章节
            //外机台数，机型，容量单位
            if (odusRow != null)
            {
                double odusCoolCapacity = odusRow.CoolCap.ToOutputUnit(UnitCode.CapacityUnit, false);

                // Rated ODUS cooling capacity and the IDUS total go into the unit output row with
                // two decimals and the capacity symbol. For example, 28 and 25.2 give "28.00kW"
                // and "25.20kW" when the symbol is kW.
                SetCellValue(sheetSystem, ExcelReportvalue.unitoutputRow, ExcelReportvalue.ODUCol, odusCoolCapacity.ToString("F2") + localUnits.CapacityUnitStr);
                SetCellValue(sheetSystem, ExcelReportvalue.unitoutputRow, ExcelReportvalue.IDUCol, idusUnitAllLoad.ToString("F2") + localUnits.CapacityUnitStr);

                // The ratio is skipped when either figure is zero, because double division by zero
                // would print Infinity or NaN, and the cell then keeps its template content.
                // Otherwise 25.2 / 28 * 100 = 90 is rounded by F0 to "90%".
                if (odusCoolCapacity != 0 && idusUnitAllLoad != 0)
                {
                    SetCellValue(sheetSystem, ExcelReportvalue.unitoutputRow, ExcelReportvalue.RatioCol, (idusUnitAllLoad / odusCoolCapacity * 100).ToString("F0") + "%");
                }
                // The power columns get a fixed "kW" header because the power figures below are
                // converted with PowerUnitTokW. The capacity columns use the current capacity
                // symbol.
                SetCellValue(sheetSystem, ExcelReportvalue.odusunit, ExcelReportvalue.CoolingCapacityCol, localUnits.CapacityUnitStr);
                SetCellValue(sheetSystem, ExcelReportvalue.odusunit, ExcelReportvalue.HeatingCapacityCol, localUnits.CapacityUnitStr);
                SetCellValue(sheetSystem, ExcelReportvalue.odusunit, ExcelReportvalue.CoolingPowerCol, "kW");
                SetCellValue(sheetSystem, ExcelReportvalue.odusunit, ExcelReportvalue.HeatingPowerCol, "kW");

                SetCellValue(sheetSystem, ExcelReportvalue.odusRow, ExcelReportvalue.odusmodelCol, odusRow.NameCustomer);

                // Actual cooling and heating loads come from the ODUS view entry, while rated
                // power input comes from the model row. All of them are converted before
                // formatting.
                double actualBurthen = viewOdus.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit, false);
                double actualBurthenH = viewOdus.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false);
                double coolPowerInput = odusRow.RatedCoPower.ToOutputUnit(UnitCode.PowerUnitTokW, false);
                double heatPowerInput = odusRow.RatedHtPower.ToOutputUnit(UnitCode.PowerUnitTokW, false);

                double burthenSH = viewOdus.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit, false);

                string coolingCapacityCol = odusRow.CoolCap.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                string heatingCapacityCol = odusRow.HeatCap.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");

                // Every actual figure starts as "-" and is replaced only in a mode that produces
                // it, and only when its value is above zero. Zero or negative loads therefore
                // print as a dash.
                string actualCoolingCapacityCol = "-";
                string actualHeatingCapacityCol = "-";

                string coolingPowerCol = coolPowerInput.ToString("F2");
                string heatingPowerCol = heatPowerInput.ToString("F2");

                string odusUnitTitleColText = string.Empty;
                string actualCoolingPowerCol = "-";
                string actualHeatingPowerCol = "-";

                // Both titles start with the same localized message "40019". Every mode except 1
                // switches only the IDUS title to "40018"; the ODUS title never changes.
                string odusUnitTitle = VALVAFEN.Comm.Localization.GetShonMsg("40019");
                string idusUnitTitle = VALVAFEN.Comm.Localization.GetShonMsg("40019");
                //制冷
                if (currChooseFloor.HeatingCool == 0)
                {
                    // Mode 0 fills only the cooling actuals. Actual power is taken from ActualPI
                    // and converted with PowerUnitTokW.
                    idusUnitTitle = VALVAFEN.Comm.Localization.GetShonMsg("40018");
                    actualCoolingCapacityCol = actualBurthen > 0 ? actualBurthen.ToString("F2") : "-";
                    actualCoolingPowerCol = viewOdus.ActualPI > 0 ? viewOdus.ActualPI.ToOutputUnit(UnitCode.PowerUnitTokW, false).ToString("F2") : "-";
                    actualHeatingCapacityCol = "-";
                    actualHeatingPowerCol = "-";
                }
                //制热
                else if (currChooseFloor.HeatingCool == 1)
                {
                    // Mode 1 fills only the heating actuals from ActualBurthenH and ActualPI_H,
                    // and keeps the IDUS title at its starting message.
                    actualHeatingCapacityCol = actualBurthenH > 0 ? actualBurthenH.ToString("F2") : "-";
                    actualHeatingPowerCol = viewOdus.ActualPI_H > 0 ? viewOdus.ActualPI_H.ToOutputUnit(UnitCode.PowerUnitTokW, false).ToString("F2") : "-";
                    actualCoolingCapacityCol = "-";
                    actualCoolingPowerCol = "-";
                }
                else
                {
                    // This branch takes every HeatingCool value other than 0 and 1, not just 2. It
                    // fills cooling and heating actuals independently, and each is dashed when its
                    // own value is not positive.
                    idusUnitTitle = VALVAFEN.Comm.Localization.GetShonMsg("40018");
                    actualCoolingCapacityCol = actualBurthen > 0 ? actualBurthen.ToString("F2") : "-";
                    actualHeatingCapacityCol = actualBurthenH > 0 ? actualBurthenH.ToString("F2") : "-";
                    actualCoolingPowerCol = viewOdus.ActualPI > 0 ? viewOdus.ActualPI.ToOutputUnit(UnitCode.PowerUnitTokW, false).ToString("F2") : "-";
                    actualHeatingPowerCol = viewOdus.ActualPI_H > 0 ? viewOdus.ActualPI_H.ToOutputUnit(UnitCode.PowerUnitTokW, false).ToString("F2") : "-";
                }

                SetCellValue(sheetSystem, ExcelReportvalue.OdusUnitTitleRow, ExcelReportvalue.OdusUnitTitCol, odusUnitTitle);
                SetCellValue(sheetSystem, ExcelReportvalue.IdusUnitTitleRow, ExcelReportvalue.IdusUnitTitleCol, idusUnitTitle);
                // Each ODUS cell joins rated and actual values as "rated/actual". For example,
                // rated 28 with actual 25.2 prints "28.00/25.20", and a mode that skips a side
                // prints "28.00/-".
                SetCellValue(sheetSystem, ExcelReportvalue.odusRow, ExcelReportvalue.CoolingCapacityCol, coolingCapacityCol + "/" + actualCoolingCapacityCol);
                SetCellValue(sheetSystem, ExcelReportvalue.odusRow, ExcelReportvalue.HeatingCapacityCol, heatingCapacityCol + "/" + actualHeatingCapacityCol);
                SetCellValue(sheetSystem, ExcelReportvalue.odusRow, ExcelReportvalue.CoolingPowerCol, coolingPowerCol + "/" + actualCoolingPowerCol);
                SetCellValue(sheetSystem, ExcelReportvalue.odusRow, ExcelReportvalue.HeatingPowerCol, heatingPowerCol + "/" + actualHeatingPowerCol);
            }

            //设备清单章节
            //室内机台数，机型，容量单位，风量单位(新风)
            //  新风ID

            SetCellValue(sheetSystem, ExcelReportvalue.idusunitRow, ExcelReportvalue.idusCoolingCapacityCol, localUnits.CapacityUnitStr);
            // The IDUS header row gets the capacity symbol over the cooling, heating and allocated
            // load columns. These cells are written before any row is inserted, so no offset
            // applies to them.
            SetCellValue(sheetSystem, ExcelReportvalue.idusunitRow, ExcelReportvalue.idusHeatingCapacityCol, localUnits.CapacityUnitStr);
            SetCellValue(sheetSystem, ExcelReportvalue.idusunitRow, ExcelReportvalue.AllocatedLoadCol, localUnits.CapacityUnitStr);
            Dictionary<string, int> dicIDUHigh = new Dictionary<string, int>();    //  室内机高度
            Dictionary<string, int> dicIDUWind = new Dictionary<string, int>();    //  室内机风口数量
            List<AlteVan.db5DataSet.idusRow> lstSelectIDUS = new List<AlteVan.db5DataSet.idusRow>();     //  已选择的室内机列表
            // rowIndex walks down from idusStartRow, one row per written entry. AddRow counts the
            // rows inserted beyond the template's space, and that count later shifts the IsNewWind
            // and kit sections.
            int rowIndex = ExcelReportvalue.idusStartRow;
            List<View_IDUS> lstNewIDUS = new List<View_IDUS>();   //  新风机列表
            int AddRow = 0;

            //  遍历所有的室内机，将选择的室内机列表写入Run
            foreach (RoomUnit ru in currChooseFloor.AllRoomUnit)
            {
                string strUnitFlag = ru.UnitFlag;
                foreach (View_IDUS viewitem in ru.ListViewIDUS)
                {
                    View_IDUS item = viewitem;
                    if (item.IsNewWind == 1)
                    {
                        lstNewIDUS.Add(item);
                        continue;
                    }
                    else if (item.IsNewWind == 2)
                    {
                        continue;
                    }

                    // An entry is written only when it has both a SelectedModelItem and a model
                    // row from GetSelectModelItem. Others are skipped without using up a row.
                    if (item.SelectedModelItem != null)
                    {
                        AlteVan.db5DataSet.idusRow row = item.GetSelectModelItem();
                        if (row != null)
                        {
                            // Actual cooling, heating and SH loads are converted to output
                            // capacity units once per entry and then picked per mode below.
                            double actualBurthen = item.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit, false);
                            double actualBurthenH = item.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false);
                            double burthenSH = item.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit, false);

                            // Dashes are the defaults, so any side a mode does not fill shows "-"
                            // in the joined cells. For example, a mode 0 floor prints "3.20/-" in
                            // the heating capacity cell.
                            string coolingCapacityCol = "-";
                            string heatingCapacityCol = "-";
                            string allocatedLoadCol = "-";
                            string allocatedLoadColH = "-";

                            // Rated capacities come from the model row as two-decimal strings in
                            // output capacity units. They form the first part of each capacity
                            // cell.
                            string idusCoolingCapacityCol = item.IsNewWind == 1 ? row.WindVol.ToOutputUnit(UnitCode.WindVol, false).ToString("F2") : row.CoolCap.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                            string idusHeatingCapacityCol = item.IsNewWind == 1 ? row.WindVol.ToOutputUnit(UnitCode.WindVol, false).ToString("F2") : row.HeatCap.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");

                            string descriptionCol = string.Empty;
                            string odusUnitTitleColText = string.Empty;

                            // In mode 0 and in the final else branch, odusUnitTitleColText becomes
                            // "/" plus the SH load whatever CoolCalType is, which gives the
                            // cooling cell a third part. Mode 1 leaves it empty.
                            if (currChooseFloor.HeatingCool == 0)
                            {
                                //  若为新风机。加上新风
                                if (currChooseFloor.CoolCalType == 1)
                                {
                                    odusUnitTitleColText = "/" + burthenSH.ToString("F2");
                                }
                                //  若为新风机。加上新风
                                odusUnitTitleColText = "/" + burthenSH.ToString("F2");

                                if (item.IsNewWind == 1)
                                {
                                    coolingCapacityCol = "-";
                                    allocatedLoadCol = item.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                }
                                else if (item.IsNewWind == 2)
                                {
                                    coolingCapacityCol = actualBurthen.ToString("F2");
                                    if (item.ResultBurthenC > 0)
                                        allocatedLoadCol = item.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                                    else
                                        allocatedLoadCol = item.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                }
                                else
                                {
                                    // For ordinary entries in mode 0, the cells show the actual
                                    // cooling load and ResultBurthenC as the allocated cooling
                                    // load. The heating parts stay "-".
                                    coolingCapacityCol = actualBurthen.ToString("F2");
                                    allocatedLoadCol = item.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                                }
                            }
                            else if (currChooseFloor.HeatingCool == 1)
                            {
                                if (item.IsNewWind == 1)
                                {
                                    heatingCapacityCol = "-";
                                    allocatedLoadColH = item.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                }
                                else if (item.IsNewWind == 2)
                                {
                                    heatingCapacityCol = actualBurthenH.ToString("F2");
                                    if (item.ResultBurthenH > 0)
                                        allocatedLoadColH = item.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                                    else
                                        allocatedLoadColH = item.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                }
                                else
                                {
                                    // Mode 1 mirrors mode 0 on the heating side, using the actual
                                    // heating load and ResultBurthenH. The cooling parts stay "-"
                                    // and no SH suffix is added.
                                    heatingCapacityCol = actualBurthenH.ToString("F2");
                                    allocatedLoadColH = item.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                                }
                            }
                            else
                            {
                                //  若为混合运行，加上新风
                                if (currChooseFloor.CoolCalType == 1)
                                {
                                    odusUnitTitleColText = "/" + burthenSH.ToString("F2");
                                }
                                //  若为新风机。加上新风
                                odusUnitTitleColText = "/" + burthenSH.ToString("F2");

                                if (item.IsNewWind == 1)
                                {
                                    allocatedLoadCol = item.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                    allocatedLoadColH = item.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                }
                                else if (item.IsNewWind == 2)
                                {
                                    if (item.ResultBurthenH > 0)
                                        allocatedLoadColH = item.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                                    else
                                        allocatedLoadColH = item.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                    if (item.ResultBurthenC > 0)
                                        allocatedLoadCol = item.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                                    else
                                        allocatedLoadCol = item.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                }
                                else
                                {
                                    // In the else branch, both allocated loads are filled for
                                    // ordinary entries, giving a "C/H" pair such as "2.50/2.10".
                                    allocatedLoadCol = item.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                                    allocatedLoadColH = item.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                                }

                                // Here the actual capacities print only when positive. Modes 0 and
                                // 1 print the actual load even when it is zero, for example
                                // "0.00".
                                if (actualBurthen > 0)
                                {
                                    coolingCapacityCol = item.IsNewWind == 1 ? "-" : actualBurthen.ToString("F2");
                                }
                                if (actualBurthenH > 0)
                                {
                                    heatingCapacityCol = item.IsNewWind == 1 ? "-" : actualBurthenH.ToString("F2");
                                }
                            }

                            //写入室内机数据
                            if (row != null)
                            {
                                string ivUnitModel = string.Empty;
                                ivUnitModel = row.NameCustomer;

                                /// 不够新插入一行
                                if (rowIndex > 26)
                                {
                                    IRow oldrow = sheetSystem.GetRow(26);
                                    MyInsertRow(sheetSystem, rowIndex, 1, oldrow);
                                    AddRow++;
                                }

                                //  机型，制冷制热容量，负荷耗电功率
                                SetCellValue(sheetSystem, rowIndex, ExcelReportvalue.idusmodelCol, ivUnitModel);
                                // The cooling cell joins the rated load, the actual load and, in
                                // modes other than 1, the SH load, for example "2.80/2.50/1.90".
                                // The allocated cell joins the cooling and heating allocated
                                // loads.
                                SetCellValue(sheetSystem, rowIndex, ExcelReportvalue.idusCoolingCapacityCol, idusCoolingCapacityCol + "/" + coolingCapacityCol + odusUnitTitleColText);
                                SetCellValue(sheetSystem, rowIndex, ExcelReportvalue.idusHeatingCapacityCol, idusHeatingCapacityCol + "/" + heatingCapacityCol);
                                SetCellValue(sheetSystem, rowIndex, ExcelReportvalue.AllocatedLoadCol, allocatedLoadCol + "/" + allocatedLoadColH);
                                // The description column takes strSystemDIYName as stored.
                                SetCellValue(sheetSystem, rowIndex, ExcelReportvalue.DescriptionCol, item.strSystemDIYName);

                                rowIndex++;
                            }
                        }
                    }
                }
            }

            //  新风的带总表的那行行数
            int iNewWindIdusStartRow = ExcelReportvalue.NewWindStartRow;
            // iNewWindIdusStartRow advances one row per written IsNewWind 1 entry. iNewWindAddRow
            // counts only the rows that had to be inserted.
            int iNewWindAddRow = 0;
            // The IsNewWind header row sits AddRow rows lower than in the template, because every
            // insert in the list above pushed it down. Its three columns are labelled with the air
            // volume symbol.
            SetCellValue(sheetSystem, ExcelReportvalue.NewWindUnitRow + AddRow, ExcelReportvalue.idusCoolingCapacityCol, localUnits.WindVolUnitStr);
            SetCellValue(sheetSystem, ExcelReportvalue.NewWindUnitRow + AddRow, ExcelReportvalue.idusHeatingCapacityCol, localUnits.WindVolUnitStr);
            SetCellValue(sheetSystem, ExcelReportvalue.NewWindUnitRow + AddRow, ExcelReportvalue.AllocatedLoadCol, localUnits.WindVolUnitStr);
            if (lstNewIDUS.Count > 0)
            {
                // Any exception thrown inside the loop is rethrown as a new Exception that carries
                // only the original message.
                try
                {
                    //  遍历所有的室内机，将选择的室内机列表写入Run
                    foreach (View_IDUS viewitem in lstNewIDUS)
                    {
                        View_IDUS item = viewitem;
                        if (item.SelectedModelItem != null)
                        {
                            AlteVan.db5DataSet.idusRow row = item.GetSelectModelItem();
                            if (row != null)
                            {
                                //  将内机的风量由输入单位制转化为外机制单位输出
                                string idusCoolingCapacityCol = string.Empty;
                                // In this list, the heating column holds the allocated air volume
                                // ResultBruthenWind, and the cooling column holds the model row's
                                // WindVol.
                                string idusHeatingCapacityCol = item.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                // When the current project's AreaId is "2", WindVol passes through
                                // ToInputUnit4 before ToOutputUnit. Otherwise it is converted
                                // directly.
                                if (VALVAFEN.ModelView.View_Common.CurProjectInfo.AreaId == "2")
                                {
                                    double newWind = 0;
                                    newWind = row.WindVol.ToInputUnit4(UnitCode.WindVol);
                                    idusCoolingCapacityCol = newWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                }
                                else
                                {
                                    idusCoolingCapacityCol = row.WindVol.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                                }

                                if (row != null)
                                {
                                    string ivUnitModel = string.Empty;
                                    ivUnitModel = row.NameCustomer;

                                    // iRowIndex adds AddRow to the running row. The first entry
                                    // fills the template row; each later one inserts a copy of the
                                    // row above at iRowIndex, merges columns 4 to 5 of the new row
                                    // and increments iNewWindAddRow. For example, with AddRow 2,
                                    // NewWindStartRow N and three entries, rows N+2, N+3 and N+4
                                    // are written and two rows are inserted.
                                    int iRowIndex = iNewWindIdusStartRow + AddRow;
                                    /// 不够新插入一行
                                    if (iNewWindIdusStartRow > ExcelReportvalue.NewWindStartRow)
                                    {
                                        IRow oldrow = sheetSystem.GetRow(iRowIndex - 1);
                                        MyInsertRow(sheetSystem, iRowIndex, 1, oldrow);
                                        sheetSystem.AddMergedRegion(new CellRangeAddress(iRowIndex, iRowIndex, 4, 5));
                                        iNewWindAddRow++;
                                    }

                                    //  机型，制冷制热容量，负荷耗电功率
                                    SetCellValue(sheetSystem, iRowIndex, ExcelReportvalue.idusmodelCol, ivUnitModel);
                                    SetCellValue(sheetSystem, iRowIndex, ExcelReportvalue.idusCoolingCapacityCol, idusCoolingCapacityCol);
                                    SetCellValue(sheetSystem, iRowIndex, ExcelReportvalue.idusHeatingCapacityCol, idusHeatingCapacityCol);
                                    // Descriptions in this list go to NewWindDescCol rather than
                                    // to the IDUS DescriptionCol.
                                    SetCellValue(sheetSystem, iRowIndex, ExcelReportvalue.NewWindDescCol, item.strSystemDIYName);

                                    iNewWindIdusStartRow++;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }


            }

            // Receives the indoor and fresh-air inserts so the kit section below them is written
            // at rows shifted by the same inserts.
            OutputAHUKitToexcel(currChooseFloor, project, sheetSystem, AddRow + iNewWindAddRow);
        }

        #endregion
        /// <summary>
        /// 输出附件表到Excel的AHUKit工作簿中
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="sheetAHUKit"></param>
        private static void OutputAHUKitToexcel(Floor currChooseFloor, ProjectInfo project, ISheet sheetAHUKit, int iAddRow)
        {
            // iAddRow is the combined insert count from both earlier lists, so every kit header
            // row is written that many rows below its template position.
            LocalUnits localUnits = UnitConversion.GetUnitSymbol();
            SetCellValue(sheetAHUKit, ExcelReportvalue.AHUKitUnitRow + iAddRow, ExcelReportvalue.AHUKitCoolCapCol, localUnits.CapacityUnitStr);
            SetCellValue(sheetAHUKit, ExcelReportvalue.AHUKitUnitRow + iAddRow, ExcelReportvalue.AHUKitHeatCapCol, localUnits.CapacityUnitStr);
            SetCellValue(sheetAHUKit, ExcelReportvalue.AHUKitUnitRow + iAddRow, ExcelReportvalue.AHUKitAllocatedLoadCol, localUnits.CapacityUnitStr);

            // The localized message "50112" is used as a format string with the air volume symbol
            // as its first argument. The result labels the volume column of the kit model header.
            string strWind = string.Format(VALVAFEN.Comm.Localization.GetShonMsg("50112"), localUnits.WindVolUnitStr);

            SetCellValue(sheetAHUKit, ExcelReportvalue.AHUKitModelUnitRow + iAddRow, ExcelReportvalue.AHUKitWinUnitCol, strWind);
            
            int iAHUKitStartRow = ExcelReportvalue.AHUKitStartRow;
            int iAHUKitModelStartRow = ExcelReportvalue.AHUKitModelStartRow;


            // iAddRow2 starts at zero. It is passed by ref together with the two start rows, so
            // the handler can carry row positions and its own insert count from one call to the
            // next.
            int iAddRow2 = 0;

            int iAddRow3 = iAddRow;
         

            // newrow is the sheet row at idusStartRow plus the incoming offset. It is handed
            // unchanged to every handler call.
            IRow newrow = sheetAHUKit.GetRow(ExcelReportvalue.idusStartRow + iAddRow3);


            // The paired path runs only when GetUnitContainAHUByFloor returns 3 and the Floor has
            // exactly two IDUS entries. In that case the two entries are reported through one
            // combined handler call instead of one call each.
            if (VALVAFEN.ModelView.View_Common.GetUnitContainAHUByFloor(currChooseFloor) == 3 && currChooseFloor.AllViewIDUS.Count == 2)
            {
                VALVAFEN.ModelView.View_IDUS viewKit = currChooseFloor.AllViewIDUS[0];
                VALVAFEN.ModelView.View_IDUS viewKit2 = currChooseFloor.AllViewIDUS[1];

                string pn = PlugConfig.GetAreaIDFromPlugConfig(currChooseFloor);
                bool b1 = VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2";

                // Each lookup uses First, which throws InvalidOperationException when no KIT row's
                // Name equals the selected model's trimmed Model. Both selections therefore need a
                // matching KIT row.
                AlteVan.db5DataSet.KITModelRow rowkit1 = KITModelHelper.GetDataListByClass(pn, b1).First(a => a.Name == viewKit.GetSelectModelItem().Model.ToString().Trim());
                AlteVan.db5DataSet.KITModelRow rowkit2 = KITModelHelper.GetDataListByClass(pn, b1).First(a => a.Name == viewKit2.GetSelectModelItem().Model.ToString().Trim());

                string strKitModel = viewKit.GetSelectModelItem().Name + "+" + viewKit2.GetSelectModelItem().Name;
                string strKitCap = rowkit1.Cap_Switch + "+" + rowkit2.Cap_Switch;
                var strName = viewKit.GetSelectModelItem().NameCustomer + "+" + viewKit2.GetSelectModelItem().NameCustomer;

                // The KIT row passed to the handler is found through the first kit's CorrOne only.
                var row = KITModelHelper.GetDataListByClass(pn, b1).First(a => a.Name == rowkit1.CorrOne.ToString().Trim());

                // The synthetic View_IDUS carries the sums of both entries' loads, for example
                // actual cooling 3.0 and 2.5 become 5.5. Both names are joined with "+", so the
                // handler writes the pair like a single entry.
                VALVAFEN.ModelView.View_IDUS view = new VALVAFEN.ModelView.View_IDUS();

                view.ActualBurthen = viewKit.ActualBurthen + viewKit2.ActualBurthen;
                view.ActualBurthenH = viewKit.ActualBurthenH + viewKit2.ActualBurthenH;
                view.ActualBurthenSH = viewKit.ActualBurthenSH + viewKit2.ActualBurthenSH;
                view.ResultBurthenC = viewKit.ResultBurthenC + viewKit2.ResultBurthenC;
                view.ResultBurthenH = viewKit.ResultBurthenH + viewKit2.ResultBurthenH;
                view.ResultBruthenWind = viewKit.ResultBruthenWind + viewKit2.ResultBruthenWind;
                view.strSystemDIYName = viewKit.strSystemDIYName + "+" + viewKit2.strSystemDIYName;

                // strName joins both NameCustomer values with "+" for this single call.
                OutputAHUKitHandler(project, currChooseFloor, sheetAHUKit, view, row, strName, newrow, ref iAHUKitStartRow, ref iAHUKitModelStartRow, ref iAddRow2, iAddRow);

            }
            else
            {
                // Otherwise every IsNewWind 2 entry of every room unit gets its own handler call,
                // in room order. Entries without a selected model row are skipped.
                foreach (VALVAFEN.Room.RoomUnit ru in currChooseFloor.AllRoomUnit)
                {
                    foreach (VALVAFEN.ModelView.View_IDUS viewitem in ru.ListViewIDUS)
                    {
                        if (viewitem.IsNewWind == 2)
                        {
                            AlteVan.db5DataSet.idusRow rowIDUS = null;//  室内机模型

                            rowIDUS = viewitem.GetSelectModelItem();
                            if (rowIDUS == null)
                            {
                                continue;
                            }
                            //  名称
                            string strName = rowIDUS.NameCustomer;
                            string ivUnitModel = rowIDUS.Name;
                            if (ivUnitModel == "-")
                            {
                                ivUnitModel = viewitem.GetSelectModelItem().NameCN;
                            }
                            // The plug configuration area ID and the AREA flag choose which KIT
                            // list GetDataListByClass returns. b1 is true only when the local AREA
                            // setting is "2".
                            string pn = PlugConfig.GetAreaIDFromPlugConfig(currChooseFloor);

                            bool b1 = VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2";
                            // The KIT row must match rowIDUS.CorrOne after trimming. First throws
                            // if none matches, and the exception leaves this method.
                            var row = KITModelHelper.GetDataListByClass(pn, b1).First(a => a.Name == rowIDUS.CorrOne.ToString().Trim());

                            OutputAHUKitHandler(project, currChooseFloor, sheetAHUKit, viewitem, row, strName, newrow, ref iAHUKitStartRow, ref iAHUKitModelStartRow, ref iAddRow2, iAddRow);
                        }
                    }
                }
            }
        }
    }
}
