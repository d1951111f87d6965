/*
 * Fills rows of two PDF tables that set an indoor unit beside the kit model paired with it.
 * WriteAHUKIT_Tab1 compares the kit's cooling and heating capacity with the unit's actual loads
 * and with its result loads or airflow. WriteAHUKIT_Tab2 lists the kit's minimum and maximum
 * cubage and wind volume. Each call appends five cells in a fixed order, and row alignment relies
 * on every call adding all five. Capacities and wind volumes pass through ToOutputUnit and are
 * formatted to two decimals.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using VALVAFEN;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using iTextSharp.text;
using iTextSharp.text.pdf;
using AlteVan;
using GarsaLin.Common;

namespace GarsaLin.Project
{
    public partial class ExportPdfBiz
    {
        #region 输出pdf
        /// <summary>
        /// 输出室内机风冷点
        /// </summary>
        private static void WriteAHUKIT_Tab1(VALVAFEN.Room.Floor floor, PdfPTable tableAHUKIT, View_IDUS ac, AlteVan.db5DataSet.KITModelRow rowKit, string strIdusModel)
        {
            // A unit with no selected model adds no cells at all to this table.
            if (ac.SelectedModelItem != null)
            {
                // Actual total, heating and sensible loads are converted once here and reused by
                // several branches below.
                double ActualBurthen = ac.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                double ActualBurthenH = ac.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit);
                double ActualBurthenSH = ac.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit);
                // Every value starts as "-", so any column a mode leaves unfilled prints a dash.
                string strCoolAhu = "-", strHeatAhu = "-", strCoolWind = "-", strHeatWind = "-";

                string strKitCoolCapcity = rowKit.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                string strKitHeatCapcity = rowKit.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                // This stays empty in heating-only mode, so a third "/sensible" part appears in
                // the cooling cell only when a cooling mode applies.
                string strPropertySHn15c = string.Empty;
                string strPropertySHn15h = string.Empty;
                // HeatingCool 0 fills only the cooling values, 1 fills only the heating values,
                // and any other value fills both.
                if (floor.HeatingCool == 0)
                {
                    strPropertySHn15c = "/" + ActualBurthenSH.ToString("F2");
                    // IsNewWind 1 prints the wind volume with a dashed AHU capacity. Value 2
                    // prints the result load when it is positive and otherwise the wind volume.
                    // Any other value prints the result load directly.
                    if (ac.IsNewWind == 1)
                    {
                        strCoolAhu = "-";
                        strCoolWind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                    }
                    else if (ac.IsNewWind == 2)
                    {
                        strCoolAhu = ActualBurthen.ToString("F2");
                        // For example, ResultBurthenC of 0 falls back to ResultBruthenWind, so
                        // this column then holds an airflow in the wind volume unit, not a
                        // capacity.
                        if (ac.ResultBurthenC > 0)
                            strCoolWind = ac.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                        else
                            strCoolWind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                    }
                    else
                    {
                        strCoolAhu = ActualBurthen.ToString("F2");
                        strCoolWind = ac.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                    }
                }
                else if (floor.HeatingCool == 1)
                {
                    if (ac.IsNewWind == 1)
                    {
                        strHeatAhu = "-";
                        strHeatWind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                    }
                    else if (ac.IsNewWind == 2)
                    {
                        strHeatAhu = ActualBurthenH.ToString("F2");
                        if (ac.ResultBurthenH > 0)
                            strHeatWind = ac.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                        else
                            strHeatWind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                    }
                    else
                    {
                        strHeatAhu = ActualBurthenH.ToString("F2");
                        strHeatWind = ac.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                    }
                }
                else 
                {
                    // In the combined mode, both wind columns are filled first, and the AHU
                    // capacities are set afterwards.
                    strPropertySHn15c = "/" + ActualBurthenSH.ToString("F2");
                    if (ac.IsNewWind == 1)
                    {
                        strCoolWind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                        strHeatWind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                    }
                    else if (ac.IsNewWind == 2)
                    {
                        if (ac.ResultBurthenH > 0)
                            strHeatWind = ac.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                        else
                            strHeatWind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                        if (ac.ResultBurthenC > 0)
                            strCoolWind = ac.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                        else
                            strCoolWind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2");
                    }
                    else
                    {
                        strCoolWind = ac.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                        strHeatWind = ac.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                    }
                    // Here the AHU capacity is printed only when the load is positive. For
                    // example, ActualBurthenH of 0 keeps the heating value "-" even when IsNewWind
                    // is 2.
                    if (ActualBurthen > 0)
                    {
                        // IsNewWind 1 keeps the dash even when the load is positive, the same as
                        // in the single-mode branches.
                        strCoolAhu = ac.IsNewWind == 1 ? "-" : ActualBurthen.ToString("F2");
                    }
                    if (ActualBurthenH > 0)
                    {
                        strHeatAhu = ac.IsNewWind == 1 ? "-" : ActualBurthenH.ToString("F2");
                    }
                }


                tableAHUKIT.AddCell(NewPdfPCell(strIdusModel, fontText, 1, 5, -1));            //室内机
                // With kit cooling 12.50, actual 10.00 and sensible 8.00, this cell reads
                // "12.50/10.00/8.00". In heating-only mode it reads "12.50/-".
                tableAHUKIT.AddCell(NewPdfPCell(strKitCoolCapcity + "/" + strCoolAhu + strPropertySHn15c, fontText, 1, 5, -1));   //制冷容量
                tableAHUKIT.AddCell(NewPdfPCell(strKitHeatCapcity + "/" + strHeatAhu, fontText, 1, 5, -1));    //制热容量
                // Cooling and heating values share one cell, and either half may be "-" depending
                // on the mode.
                tableAHUKIT.AddCell(NewPdfPCell(strCoolWind + "/" + strHeatWind, fontText, 1, 5, -1));         //送风量
                tableAHUKIT.AddCell(NewPdfPCell(ac.strSystemDIYName, fontText, 1, 5, -1));//系统名称
            }
        }
        /// <summary>
        /// 输出室内机再热点
        /// </summary>
        private static void WriteAHUKIT_Tab2(PdfPTable tableAHUKIT_2, AlteVan.db5DataSet.KITModelRow rowKit, string strIdusModel)
        {
            // Cubage limits are printed as stored, while wind volume limits are converted to the
            // output unit.
            string strCubageMin = rowKit.Cubage_Min.ToString("F2");
            string strCubageMax = rowKit.Cubage_Max.ToString("F2");
            string strFansMin = rowKit.WindVol_Min.ToOutputUnit(UnitCode.WindVol).ToString("F2");
            string strFansMax = rowKit.WindVol_Max.ToOutputUnit(UnitCode.WindVol).ToString("F2");
            tableAHUKIT_2.AddCell(NewPdfPCell(strIdusModel, fontText, 1, 5, -1));            //室内机
            tableAHUKIT_2.AddCell(NewPdfPCell(strCubageMin, fontText, 1, 5, -1));
            tableAHUKIT_2.AddCell(NewPdfPCell(strCubageMax, fontText, 1, 5, -1));
            tableAHUKIT_2.AddCell(NewPdfPCell(strFansMin, fontText, 1, 5, -1));
            tableAHUKIT_2.AddCell(NewPdfPCell(strFansMax, fontText, 1, 5, -1));
        }
        #endregion
    }
}
