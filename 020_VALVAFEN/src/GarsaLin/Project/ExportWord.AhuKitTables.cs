/*
 * Fills one row of one of two Word tables describing the air-handling kits chosen for indoor
 * units. WriteAHUKIT_Tab1 decides which cooling and heating figures a unit's row shows from two
 * codes: the floor's HeatingCool mode and the unit's IsNewWind kind. It prints the kit's rated
 * capacity beside the required capacity, plus an air-side value, and puts "-" where a figure does
 * not apply. WriteAHUKIT_Tab2 prints the kit's room-volume and air-volume limits. Both write their
 * cells through the shared SetTableCellText helper and advance the caller's ref row counter, so
 * successive calls fill consecutive rows.
 */
using System;
using VALVAFEN.ModelView;
using GarsaLin.Common;
using AlteVan.db5DataSetTableAdapters;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using System.Windows;

namespace GarsaLin.Project
{
    /// <summary>
    /// 导出Word
    /// </summary>
    public partial class ExportWord
    {
        #region 新风设备选型单
        /// <summary>
        /// 写入ahu_kit Tab1
        /// </summary>
        /// <param name="m_Docx"></param>
        /// <param name="floor"></param>
        /// <param name="tableAHUKIT"></param>
        /// <param name="ac"></param>
        /// <param name="rowKit"></param>
        /// <param name="strIdusModel"></param>
        /// <param name="iCount"></param>
        private static void WriteAHUKIT_Tab1(XWPFDocument m_Docx,
                                                     VALVAFEN.Room.Floor floor,
                                                     XWPFTable tableAHUKIT,
                                                     VALVAFEN.ModelView.View_IDUS ac,
                                                     AlteVan.db5DataSet.KITModelRow rowKit,
                                                     string strIdusModel,
                                                     ref int iCount)
        {
            // A unit without a selected model writes nothing and leaves iCount unchanged, so the
            // next unit is written to the same row index.
            if (ac.SelectedModelItem != null)
            {
                //获取制冷需求
                double dCoolCap_Need = ac.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit, false);
                // The three requirement figures are converted to the display capacity unit; the
                // humidity figure is printed only when HeatingCool is not 1.
                double dHeatCap_Need = ac.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false);
                double dHeatCap_Humi_Need = ac.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit, false);

                // "-" is the placeholder for any figure that does not apply, and it stays in the
                // cell text, for example "12.50/-".
                string strCoolCap_Need = "-";
                string strHeatCap_Need = "-";
                string strCoolCap_Wind = "-";
                string strHeatCap_Wind = "-";

                // The kit's rated capacities are printed in every mode, with two decimals, so 12.5
                // becomes "12.50".
                string strCoolCap_IDU = rowKit.CoolCap.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                string strHeatCap_IDU = rowKit.HeatCap.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");

                // These stay empty when HeatingCool is 1, so cell 1 then has only two
                // slash-separated parts.
                string strCoolCap_IDU_Humi = string.Empty;
                string strHeatCap_IDU_Humi = string.Empty;


                //根据制冷还是制热
                if (floor.HeatingCool == 0)
                {
                    // The leading slash makes this a third part of cell 1, for example kit 12.50,
                    // required 10.00 and humidity 3.20 give "12.50/10.00/3.20".
                    strCoolCap_IDU_Humi = "/" + dHeatCap_Humi_Need.ToString("F2");
                    //{1：新风；0：额外新风；2：全空气}
                    if (ac.IsNewWind == 1)
                    {//{1：新风
                        strCoolCap_Need = "-";
                        strHeatCap_Need = "-";
                        // Fresh-air units show an air volume in the air-volume unit rather than a
                        // capacity, so column 3 can mix units across rows.
                        strCoolCap_Wind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                        strHeatCap_Wind = "-";
                    }
                    else if (ac.IsNewWind == 2)
                    {//{2：全空气}
                        strCoolCap_Need = dCoolCap_Need.ToString("F2");
                        strHeatCap_Need = "-";
                        // Full-air units show the air-side cooling load when it is positive; a
                        // zero or negative load falls back to the air volume.
                        if (ac.ResultBurthenC > 0)
                        {
                            strCoolCap_Wind = ac.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                        }
                        else
                        {
                            strCoolCap_Wind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                        }
                        strHeatCap_Wind = "-";
                    }
                    else
                    {//{0：额外新风}
                        strCoolCap_Need = dCoolCap_Need.ToString("F2");
                        strHeatCap_Need = "-";
                        // Extra-fresh-air units print the cooling load even when it is zero or
                        // negative, because this branch has no fallback.
                        strCoolCap_Wind = ac.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                        strHeatCap_Wind = "-";
                    }
                }
                else if (floor.HeatingCool == 1)
                {
                    if (ac.IsNewWind == 1)
                    {//{1：新风；0：额外新风；2：全空气}
                        strCoolCap_Need = "-";
                        strHeatCap_Need = "-";
                        strCoolCap_Wind = "-";
                        // Heating mode mirrors the cooling branch: only the heating-side figures
                        // are filled, and the cooling side stays "-".
                        strHeatCap_Wind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                    }
                    else if (ac.IsNewWind == 2)
                    {
                        strCoolCap_Need = "-";
                        // In heating mode, full-air units show the required heating capacity,
                        // while the cooling requirement stays "-".
                        strHeatCap_Need = dHeatCap_Need.ToString("F2"); ;
                        strCoolCap_Wind = "-";
                        if (ac.ResultBurthenH > 0)
                        {
                            strHeatCap_Wind = ac.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                        }
                        else
                        {
                            strHeatCap_Wind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                        }
                    }
                    else
                    {
                        strCoolCap_Need = "-";
                        strHeatCap_Need = dHeatCap_Need.ToString("F2"); ;
                        strCoolCap_Wind = "-";
                        strHeatCap_Wind = ac.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                    }
                }
                else
                {
                    // When HeatingCool is neither 0 nor 1, both sides are filled and cell 1
                    // carries the same humidity suffix as in mode 0.
                    strCoolCap_IDU_Humi = "/" + dHeatCap_Humi_Need.ToString("F2");

                    if (ac.IsNewWind == 1)
                    {
                        // Fresh-air units show the same air volume on both sides, for example
                        // "500.00/500.00".
                        strCoolCap_Wind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                        strHeatCap_Wind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                    }
                    else if (ac.IsNewWind == 2)
                    {
                        // Each side independently prefers its positive load and otherwise falls
                        // back to the air volume, so one row can show a load on one side and a
                        // volume on the other.
                        if (ac.ResultBurthenH > 0)
                        {
                            strHeatCap_Wind = ac.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                        }
                        else
                        {
                            strHeatCap_Wind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                        }

                        if (ac.ResultBurthenC > 0)
                        {
                            strCoolCap_Wind = ac.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                        }
                        else
                        {
                            strCoolCap_Wind = ac.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");
                        }
                    }
                    else
                    {
                        strCoolCap_Wind = ac.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                        strHeatCap_Wind = ac.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit, false).ToString("F2");
                    }

                    // In this mode a requirement that is not positive stays "-". In modes 0 and 1,
                    // by contrast, full-air and extra-fresh-air rows print the requirement even
                    // when it is zero.
                    if (dCoolCap_Need > 0)
                    {
                        // Fresh-air rows keep "-" even when the requirement is positive.
                        strCoolCap_Need = ac.IsNewWind == 1 ? "-" : dCoolCap_Need.ToString("F2");
                    }

                    if (dHeatCap_Need > 0)
                    {
                        strHeatCap_Need = ac.IsNewWind == 1 ? "-" : dHeatCap_Need.ToString("F2");
                    }
                }

                // Column order: 0 model name, 1 kit/required cooling (plus humidity), 2
                // kit/required heating, 3 air-side cooling/heating, 4 the system's custom name,
                // which is left-aligned.
                SetTableCellText(tableAHUKIT, iCount, 0, strIdusModel, iFontSizeNormal, false, AlignType.Center, "");
                SetTableCellText(tableAHUKIT, iCount, 1, strCoolCap_IDU+ "/" + strCoolCap_Need+strCoolCap_IDU_Humi, iFontSizeNormal, false, AlignType.Center, "");
                SetTableCellText(tableAHUKIT, iCount, 2, strHeatCap_IDU + "/" + strHeatCap_Need, iFontSizeNormal, false, AlignType.Center, "");
                SetTableCellText(tableAHUKIT, iCount, 3, strCoolCap_Wind + "/" + strHeatCap_Wind, iFontSizeNormal, false, AlignType.Center, "");
                SetTableCellText(tableAHUKIT, iCount, 4, ac.strSystemDIYName, iFontSizeNormal, false, AlignType.Left, "");
                // The shared counter advances only after a row has actually been written.
                iCount = iCount + 1;
            }
        }

        /// <summary>
        /// 写入ahu_kit Tab2
        /// </summary>
        /// <param name="m_Docx"></param>
        /// <param name="tableAHUKIT_2"></param>
        /// <param name="rowKit"></param>
        /// <param name="strIdusModel"></param>
        /// <param name="iCount"></param>
        private static void WriteAHUKIT_Tab2(XWPFDocument m_Docx,
                                                     XWPFTable tableAHUKIT_2,
                                                     AlteVan.db5DataSet.KITModelRow rowKit,
                                                     string strIdusModel,
                                                     ref int iCount)
        {
            // The room volumes are printed as stored, with no unit conversion, unlike the air
            // volumes below.
            string strCubage_Min = rowKit.Cubage_Min.ToString("F2");//输出最少室内体积
            string strCubage_Max = rowKit.Cubage_Max.ToString("F2");//输出最多室内体积

            // The air volumes are converted to the display air-volume unit before formatting.
            string strWindMin = rowKit.WindVol_Min.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");//输出最少风量
            string strWindMax = rowKit.WindVol_Max.ToOutputUnit(UnitCode.WindVol, false).ToString("F2");//输出最大风量

            // Column order: 0 model name, 1 and 2 minimum and maximum room volume, 3 and 4 minimum
            // and maximum air volume.
            SetTableCellText(tableAHUKIT_2, iCount, 0, strIdusModel, iFontSizeNormal, false, AlignType.Center, "");
            SetTableCellText(tableAHUKIT_2, iCount, 1, strCubage_Min, iFontSizeNormal, false, AlignType.Center, "");
            SetTableCellText(tableAHUKIT_2, iCount, 2, strCubage_Max, iFontSizeNormal, false, AlignType.Center, "");
            SetTableCellText(tableAHUKIT_2, iCount, 3, strWindMin, iFontSizeNormal, false, AlignType.Center, "");
            SetTableCellText(tableAHUKIT_2, iCount, 4, strWindMax, iFontSizeNormal, false, AlignType.Center, "");
            // Unlike Tab1, this method has no guard, so every call writes exactly one row and
            // advances the counter by one.
            iCount = iCount + 1;
        }
        #endregion
    }
}
