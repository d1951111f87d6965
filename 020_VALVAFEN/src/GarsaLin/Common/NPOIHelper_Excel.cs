/*
 * Writes one AHU kit's figures into two tables on an Excel sheet. The first is a capacity row:
 * name, kit capacity against room load, allocated load and description. The second is a model row
 * with the kit's volume and airflow ranges. Capacities and airflows are converted to the output
 * units. The floor's heating/cooling mode decides which cooling or heating strings are filled, and
 * the rest stay "-". Row cursors come in by ref and are advanced after each write, so callers must
 * reuse the same variables across calls.
 */
using System;
using VALVAFEN;
using GarsaLin.Common;
using AlteVan;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.Windows.Forms;
using VALVAFEN.Common;

namespace GarsaLin.Common
{
    public partial class NPOIHelper
    {
        /// <summary>
        /// iStartAHUKit and iStartAHUKitModel are the next rows of each table. iAddRow2 is an
        /// offset added to both rows, while iAddRow1 is added only to the model table's row.
        /// </summary>
        private static void OutputAHUKitHandler(VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor, ISheet sheetAHUKit, VALVAFEN.ModelView.View_IDUS ac
           , AlteVan.db5DataSet.KITModelRow rowKit, string CustomerName
           , IRow RowStyle, ref int iStartAHUKit, ref int iStartAHUKitModel
           , ref int iAddRow1, int iAddRow2)
        {
            #region 计算室内机组合能力
            double totalCoolBurthen = ac.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit, false);
            double totalHeatBurthen = ac.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false);
            double totalSensibleBurthen = ac.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit, false);
            // "-" stays in any cooling or heating slot the mode branches below do not set.
            string strCoolPowerRuduce = "-";
            string strHeatPowerRuduce = "-";
            string strCoolAllocatedVol = "-";
            string strHeatAllocatedVol = "-";
            string strCoolingCapacityCol = rowKit.CoolCap.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
            string strHeatingCapacityCol = rowKit.HeatCap.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
            // Left empty unless the mode is Cool or neither Cool nor Warm, so in Warm mode the
            // cooling cell gets no "/sensible" suffix.
            string strCoolSHCapacityCol = string.Empty;
            string strHeatSHCapacityCol = string.Empty;
            string strAHUKitModelVolMinCol = rowKit.Cubage_Min.ToString("F2");
            string strAHUKitModelVolMaxCol = rowKit.Cubage_Max.ToString("F2");
            string strAHUKitModelWinMinCol = rowKit.WindVol_Min.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
            string strAHUKitModelWinMaxCol = rowKit.WindVol_Max.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
            // Cool mode fills only the cooling figures, so heating load and allocated heating stay
            // "-".
            if (floor.HeatingCool == (int)HeatingCool.Cool)
            {
                strCoolSHCapacityCol = "/" + totalSensibleBurthen.ToString("F2");
                strCoolPowerRuduce = totalCoolBurthen.ToString("F2");
                // Allocated load shows capacity when it is positive, otherwise airflow in
                // wind-volume units. For example, ResultBurthenC = 0 shows ResultBruthenWind
                // instead.
                if (ac.ResultBurthenC > 0)
                {
                    strCoolAllocatedVol = ac.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                }
                else
                {
                    strCoolAllocatedVol = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                }
            }
            else if (floor.HeatingCool == (int)HeatingCool.Warm)
            {
                strHeatPowerRuduce = totalHeatBurthen.ToString("F2");
                if (ac.ResultBurthenH > 0)
                {
                    strHeatAllocatedVol = ac.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                }
                else
                {
                    strHeatAllocatedVol = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                }
            }
            else
            {
                // Any other mode fills both sides. Cooling and heating loads are shown only when
                // positive, otherwise they keep "-".
                strCoolSHCapacityCol = "/" + totalSensibleBurthen.ToString("F2");
                if (ac.ResultBurthenH > 0)
                {
                    strHeatAllocatedVol = ac.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                }
                else
                {
                    strHeatAllocatedVol = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                }
                if (ac.ResultBurthenC > 0)
                {
                    strCoolAllocatedVol = ac.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                }
                else
                {
                    strCoolAllocatedVol = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                }
                if (totalCoolBurthen > 0)
                {
                    strCoolPowerRuduce = totalCoolBurthen.ToString("F2");
                }
                if (totalHeatBurthen > 0)
                {
                    strHeatPowerRuduce = totalHeatBurthen.ToString("F2");
                }
            }
            #endregion
            // Past row 10, a row is added at the capacity row with MyInsertRow. iAddRow1 is
            // incremented before the model-row insert, so the model row lands one lower to follow
            // that shift. For example, with iStartAHUKit = 11, iAddRow2 = 0 and iAddRow1 = 0, the
            // insert is at row 11 and the model row becomes iStartAHUKitModel + 1.
            if (iStartAHUKit > 10)
            {
                MyInsertRow(sheetAHUKit, iStartAHUKit + iAddRow2, 1, RowStyle);
                iAddRow1 = iAddRow1 + 1;
                MyInsertRow(sheetAHUKit, iStartAHUKitModel + iAddRow1 + iAddRow2, 1, RowStyle);
            }
            SetCellValue(sheetAHUKit, iStartAHUKit + iAddRow2, ExcelReportvalue.idusmodelCol, CustomerName);
            // The cell reads kit capacity/room load, plus /sensible when set. For example, a Cool
            // floor gives "12.50/10.00/8.00" and a Warm floor gives "12.50/-".
            SetCellValue(sheetAHUKit, iStartAHUKit + iAddRow2, ExcelReportvalue.idusCoolingCapacityCol, strCoolingCapacityCol+"/"+strCoolPowerRuduce+ strCoolSHCapacityCol);
            SetCellValue(sheetAHUKit, iStartAHUKit + iAddRow2, ExcelReportvalue.idusHeatingCapacityCol, strHeatingCapacityCol+"/"+strHeatPowerRuduce);
            // This reads cooling/heating allocated value, where each part is a capacity, an
            // airflow, or "-" depending on mode and sign.
            SetCellValue(sheetAHUKit, iStartAHUKit + iAddRow2, ExcelReportvalue.AllocatedLoadCol, strCoolAllocatedVol+"/"+ strHeatAllocatedVol);
            SetCellValue(sheetAHUKit, iStartAHUKit + iAddRow2, ExcelReportvalue.DescriptionCol, ac.strSystemDIYName);
            // The model table repeats the customer name so its row can be matched to the capacity
            // row.
            SetCellValue(sheetAHUKit, iStartAHUKitModel + iAddRow1 + iAddRow2, ExcelReportvalue.idusmodelCol, CustomerName);
            SetCellValue(sheetAHUKit, iStartAHUKitModel + iAddRow1 + iAddRow2, ExcelReportvalue.AHUKitModelVolMinCol, strAHUKitModelVolMinCol);
            SetCellValue(sheetAHUKit, iStartAHUKitModel + iAddRow1 + iAddRow2, ExcelReportvalue.AHUKitModelVolMaxCol, strAHUKitModelVolMaxCol);
            SetCellValue(sheetAHUKit, iStartAHUKitModel + iAddRow1 + iAddRow2, ExcelReportvalue.AHUKitModelWinMinCol, strAHUKitModelWinMinCol);
            SetCellValue(sheetAHUKit, iStartAHUKitModel + iAddRow1 + iAddRow2, ExcelReportvalue.AHUKitModelWinMaxCol, strAHUKitModelWinMaxCol);
            // Both cursors advance by one, and iAddRow1 keeps its value for the next call through
            // ref.
            iStartAHUKit = iStartAHUKit + 1;
            iStartAHUKitModel = iStartAHUKitModel + 1;
        }
    }
}
