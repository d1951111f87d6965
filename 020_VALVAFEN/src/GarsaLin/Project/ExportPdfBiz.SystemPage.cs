/*
 * Writes one floor's system section of the PDF. It adds a named anchor, then a capacity-ratio
 * table comparing the first outdoor unit's rated cooling capacity with the floor's total indoor
 * capacity, an outdoor unit table and an indoor unit table. After those come a fresh-air unit
 * table and a pair of AHU/KIT tables. While walking rooms for the indoor table, the code sorts
 * fresh-air and AHU units into two lists that the later sections read, so that loop must run
 * before those sections. Numbers pass through ObjectExtensions.ToOutputUnit with a UnitCode and
 * are formatted with "F2", and most value cells show "nominal/actual" pairs in which "-" marks a
 * value the floor's heating/cooling mode does not produce. Any exception is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using GarsaLin.Common;
using VALVAFEN.Comm;
using VALVAFEN.Common;

namespace GarsaLin.Project
{
    /// <summary>
    /// 导出到PDF的业务逻辑类
    /// </summary>
    public partial class ExportPdfBiz
    {
        /// <summary>
        /// 系统方案书页
        /// </summary>
        /// <param name="document"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <returns></returns>
        private static void WriteSystemPage(iTextSharp.text.Document document, ProjectInfo project, Floor floor)
        {
            // Everything runs inside this try, so any failure (including an empty ViewODUSList or
            // a KIT lookup that finds nothing) is logged with the full exception text and then
            // rethrown unchanged by the bare throw at the end.
            try
            {
                // The anchor name is built only from FloorName, so it is the link target for this
                // floor's system section; floors that share a name share the same target name.
                Anchor aSystem = new Anchor(floor.FloorName + "-System", fontLink);
                aSystem.Name = floor.FloorName + "-System";
                document.Add(aSystem);

                // Base width unit for every table on this page; each table's column widths are
                // multiples of it, e.g. the first table gets 6, 5 and 3 units, which is 192, 160
                // and 96.
                int colstart = 32;
                //#.系统信息{楼层}
                document.Add(NewParagraph(Localization.GetShonMsg("50028"), 0, fontT));
                document.Add(NewParagraph(Localization.GetShonMsg("50029"), 0, fontText));

                //新建一个3列的表格
                int tablesize1 = 3;
                // The first table has one header row of three cells, then one data row: outdoor
                // capacity, total indoor capacity, and indoor-to-outdoor ratio.
                PdfPTable oTab = NewPdfPTable(tablesize1, new float[] { colstart * 6, colstart * 5, colstart * 3 }, 0);

                oTab.AddCell(NewPdfPCell(Localization.GetShonMsg("50030"), fontTextB, 1, 1, -1));
                oTab.AddCell(NewPdfPCell(Localization.GetShonMsg("50031"), fontTextB, 1, 1, -1));
                oTab.AddCell(NewPdfPCell(Localization.GetShonMsg("50032"), fontTextB, 1, 1, -1));

                // Holds the first outdoor unit's rated cooling capacity in output units; it is
                // both the first data cell and the divisor of the ratio below.
                double calc_ai = 0;


                // Unit labels such as CapacityUnitStr and WindVolUnitStr come from this object and
                // are appended to the numbers or used as header text throughout the page.
                GarsaLin.Common.LocalUnits mysymbol = GarsaLin.Common.UnitConversion.GetUnitSymbol();

                // Total indoor capacity for the floor, computed by View_Common.GetAllIDUSCap for
                // the floor's own heating/cooling mode and then converted to the output unit.
                double terminalcap = ObjectExtensions.ToOutputUnit(View_Common.GetAllIDUSCap(floor, (HeatingCool)floor.HeatingCool), UnitCode.CapacityUnit);

                // Only the first outdoor unit is read; an empty list throws here and ends the page
                // through the outer catch.
                View_ODUS viewODUS = floor.ViewODUSList[0];
                // The selected outdoor model row supplies CoolCap, HeatCap, RatedCoPower,
                // RatedHtPower and NameCustomer for both this table and the outdoor unit table.
                AlteVan.db5DataSet.odusRow rowODUS = viewODUS.GetSelectModelItem();
                calc_ai = ObjectExtensions.ToOutputUnit(rowODUS.CoolCap, UnitCode.CapacityUnit);
                oTab.AddCell(NewPdfPCell(calc_ai.ToString("F2") + mysymbol.CapacityUnitStr, fontText, 1, 1, -1));
                oTab.AddCell(NewPdfPCell(terminalcap.ToString("F2") + mysymbol.CapacityUnitStr, fontText, 1, 1, -1));

                // The ratio is printed only when both values are nonzero, which also keeps the
                // division away from zero. For example, indoor 28.00 over outdoor 25.00 gives 28 /
                // 25 * 100 = 112, printed with "F0" as "112%".
                if (calc_ai != 0 && terminalcap != 0)
                {
                    oTab.AddCell(NewPdfPCell((terminalcap / calc_ai * 100).ToString("F0") + "%", fontText, 1, 1, -1));
                }
                else
                {
                    // An empty cell is still added so that the data row keeps its three cells.
                    oTab.AddCell(NewPdfPCell("", fontText, 1, 1, -1));
                }
                document.Add(oTab);
                // A newline paragraph serves as vertical spacing between tables.
                document.Add(NewParagraph("\n", 1, fontText));//添加段落


                document.Add(NewParagraph(Localization.GetShonMsg("50033"), 0, fontText));

                //新建一个5列的表格
                int MyCount = 5;
                // Five columns of 128, 64, 64, 96 and 96 points: model name, two capacity columns
                // and two power columns.
                PdfPTable oTab2 = NewPdfPTable(MyCount, new float[] { colstart * 4, colstart * 2, colstart * 2, colstart * 3, colstart * 3 }, 0);
                PdfPCell oc2 = NewPdfPCell(Localization.GetShonMsg("50013"), fontTextB, 1, MyCount, -1);
                // The first header cell spans three rows. Row one therefore holds it plus four
                // headers. Row two holds one cell spanning the other four columns. Row three holds
                // four unit labels.
                oc2.Rowspan = 3;
                oTab2.AddCell(oc2);//合并单元格
                oTab2.AddCell(NewPdfPCell(Localization.GetShonMsg("50034"), fontTextB, 1, 1, -1));
                oTab2.AddCell(NewPdfPCell(Localization.GetShonMsg("50035"), fontTextB, 1, 1, -1));
                oTab2.AddCell(NewPdfPCell(Localization.GetShonMsg("50036"), fontTextB, 1, 1, -1));
                oTab2.AddCell(NewPdfPCell(Localization.GetShonMsg("50037"), fontTextB, 1, 1, -1));

                // The colspan of 4 fills row two next to the row-spanning model header.
                oc2 = NewPdfPCell(Localization.GetShonMsg("40019"), fontTextB, 1, 1, -1);//40019 制热量
                oc2.Colspan = 4;
                oTab2.AddCell(oc2);//跨4列//合并单元格

                //#.名义能力{kW}
                oc2 = NewPdfPCell(mysymbol.CapacityUnitStr, fontTextB, 1, 1, -1);
                // The same capacity-unit cell is added twice for the two capacity columns, and the
                // two power columns are labelled with a fixed "kW" because power values are
                // converted with PowerUnitTokW.
                oTab2.AddCell(oc2);
                oTab2.AddCell(oc2);
                oTab2.AddCell(NewPdfPCell("kW", fontTextB, 1, 1, -1));
                oTab2.AddCell(NewPdfPCell("kW", fontTextB, 1, 1, -1));

                // The outdoor data row starts with the customer-facing model name, left aligned.
                string strSysName = rowODUS.NameCustomer;//型号
                oTab2.AddCell(NewPdfPCell(strSysName, fontText, 0, 1, -1));//左对齐  

                //##实际配管能力
                View_ODUS viewOdus = floor.ViewODUSList.Count > 0 ? floor.ViewODUSList[0] : null;
                double _ActurBurth = ObjectExtensions.ToOutputUnit(viewOdus.ActualBurthen, UnitCode.CapacityUnit);//实际制冷配管能力

                double _ActurBurthH = ObjectExtensions.ToOutputUnit(viewOdus.ActualBurthenH, UnitCode.CapacityUnit);//实际制热配管能力

                // Rated cooling and heating power inputs of the model, converted to kW to match
                // the fixed "kW" headers.
                double co_p = ObjectExtensions.ToOutputUnit(rowODUS.RatedCoPower, UnitCode.PowerUnitTokW);//单元额定制冷功耗

                double ht_p = ObjectExtensions.ToOutputUnit(rowODUS.RatedHtPower, UnitCode.PowerUnitTokW);//单元额定制热功耗

                double _ActurBurthSH = ObjectExtensions.ToOutputUnit(viewOdus.ActualBurthenSH, UnitCode.CapacityUnit);

                // The nominal cooling and heating capacities from the model row are the first half
                // of each capacity pair.
                string gnl_cool = ObjectExtensions.ToOutputUnit(rowODUS.CoolCap, UnitCode.CapacityUnit).ToString("F2");//制冷量
                string gnl_heat = ObjectExtensions.ToOutputUnit(rowODUS.HeatCap, UnitCode.CapacityUnit).ToString("F2");//制热量

                // Actual capacity and actual power default to "-". Each mode branch below replaces
                // only the values that mode produces.
                string act_cool = "-";
                string act_heat = "-";

                string agl_cool = co_p.ToString("F2");
                string agl_heat = ht_p.ToString("F2");

                //工况自适应
                string gkzsy_cool = "";
                string pi_cool = "-";
                string pi_heat = "-";
                string gkStr = VALVAFEN.Comm.Localization.GetShonMsg("40019");//40019 制热量

                // Cooling mode fills only the cooling actual capacity and cooling PI. Heating mode
                // fills only the heating ones. Any other mode value fills all four. Each value is
                // shown only when it is positive, so a 0 load prints "-" instead of "0.00".
                if (floor.HeatingCool == (int)HeatingCool.COOLING)
                {
                    if (floor.CoolCalType == 1)
                    {
                        gkStr = VALVAFEN.Comm.Localization.GetShonMsg("40018");

                        gkzsy_cool = "/" + _ActurBurthSH.ToString("F2");
                    }

                    gkStr = VALVAFEN.Comm.Localization.GetShonMsg("40018");

                    act_cool = _ActurBurth > 0 ? _ActurBurth.ToString("F2") : "-";
                    // ActualPI is converted with PowerUnitTokW so that it matches the rated power
                    // it is paired with.
                    pi_cool = viewODUS.ActualPI > 0 ? ObjectExtensions.ToOutputUnit(viewODUS.ActualPI, UnitCode.PowerUnitTokW).ToString("F2") : "-";

                    act_heat = "-";
                    pi_heat = "-";
                }
                else if (floor.HeatingCool == (int)HeatingCool.HEATING)
                {
                    // In heating mode the cooling side is explicitly reset to "-", so a
                    // heating-only floor shows, for example, "25.20/-" in the cooling column.
                    act_heat = _ActurBurthH > 0 ? _ActurBurthH.ToString("F2") : "-";
                    pi_heat = viewODUS.ActualPI_H > 0 ? ObjectExtensions.ToOutputUnit(viewODUS.ActualPI_H, UnitCode.PowerUnitTokW).ToString("F2") : "-";

                    act_cool = "-";
                    pi_cool = "-";
                }
                else
                {
                    if (floor.CoolCalType == 1)
                    {
                        gkStr = VALVAFEN.Comm.Localization.GetShonMsg("40018");

                        gkzsy_cool = "/" + _ActurBurthSH.ToString("F2");
                    }

                    // In the combined mode each side is checked on its own, so one side can show a
                    // number while the other shows "-".
                    act_cool = _ActurBurth > 0 ? _ActurBurth.ToString("F2") : "-";
                    act_heat = _ActurBurthH > 0 ? _ActurBurthH.ToString("F2") : "-";
                    pi_cool = viewODUS.ActualPI > 0 ? ObjectExtensions.ToOutputUnit(viewODUS.ActualPI, UnitCode.PowerUnitTokW).ToString("F2") : "-";
                    pi_heat = viewODUS.ActualPI_H > 0 ? ObjectExtensions.ToOutputUnit(viewODUS.ActualPI_H, UnitCode.PowerUnitTokW).ToString("F2") : "-";

                }



                // The four value cells are written as nominal/actual. For example, a nominal
                // cooling of 25.20 with an actual load of 22.40 prints "25.20/22.40", and the
                // power cells pair rated power with actual PI in the same way.
                oTab2.AddCell(NewPdfPCell(gnl_cool + "/" + act_cool, fontText, 0, 1, -1));//左对齐
                oTab2.AddCell(NewPdfPCell(gnl_heat + "/" + act_heat, fontText, 0, 1, -1));//左对齐
                oTab2.AddCell(NewPdfPCell(agl_cool + "/" + pi_cool, fontText, 0, 1, -1));//左对齐
                oTab2.AddCell(NewPdfPCell(agl_heat + "/" + pi_heat, fontText, 0, 1, -1));//左对齐

                // A note row spans all five columns under the outdoor data.
                oc2 = NewPdfPCell(Localization.GetShonMsg("50047"), fontText, 0, 1, -1);
                oc2.Colspan = 5;
                oTab2.AddCell(oc2);//合并单元格                

                document.Add(oTab2);
                //室内机
                List<View_IDUS> listWindUS = new List<View_IDUS>();//新风机列表
                List<View_IDUS> listAHU = new List<View_IDUS>();//AHU列表

                document.Add(NewParagraph("\n", 1, fontText));//添加段落

                document.Add(NewParagraph(Localization.GetShonMsg("50038"), 0, fontText));

                //新建一个5列的表格
                MyCount = 5;
                // The indoor table uses the same five widths as the outdoor table, with a
                // different header layout.
                PdfPTable oTab3 = NewPdfPTable(MyCount, new float[] { colstart * 4, colstart * 2, colstart * 2, colstart * 3, colstart * 3 }, 0);
                oc2 = NewPdfPCell(Localization.GetShonMsg("50013"), fontTextB, 1, MyCount, -1);
                // Header layout: the model header (column 1) and the 50014 header (column 5) each
                // span three rows, and the 50039 header spans two rows in column 4. Row two then
                // has room only for the cooling-capacity cell spanning columns 2–3, and row three
                // has room for exactly three unit labels in columns 2–4.
                oc2.Rowspan = 3;
                oTab3.AddCell(oc2);//合并单元格  
                oTab3.AddCell(NewPdfPCell(Localization.GetShonMsg("50034"), fontTextB, 1, 1, -1));
                oTab3.AddCell(NewPdfPCell(Localization.GetShonMsg("50035"), fontTextB, 1, 1, -1));
                oc2 = NewPdfPCell(Localization.GetShonMsg("50039"), fontTextB, 1, 1, -1);
                oc2.Rowspan = 2;
                oTab3.AddCell(oc2);

                oc2 = NewPdfPCell(Localization.GetShonMsg("50014"), fontTextB, 1, MyCount, -1);
                oc2.Rowspan = 3;
                oTab3.AddCell(oc2);//合并单元格              
                oc2 = NewPdfPCell(Localization.GetShonMsg("40018"), fontTextB, 1, 1, -1);//40018 制冷量
                oc2.Colspan = 2;
                oTab3.AddCell(oc2);//跨2列//合并单元格             
                //#.名义能力{kW}
                oc2 = NewPdfPCell(mysymbol.CapacityUnitStr, fontTextB, 0, 1, -1);//左对齐/中对齐 
                // The cell is created left aligned and then switched to centered; the same cell
                // object is reused for three unit labels.
                oc2.HorizontalAlignment = 1;
                oTab3.AddCell(oc2);
                oTab3.AddCell(oc2);
                oTab3.AddCell(oc2);

                // Every indoor unit of every room is sorted by IsNewWind. Fresh-air and AHU units
                // only go into their lists here, and rows in this table are written only for units
                // of any other type.
                foreach (VALVAFEN.Room.RoomUnit room in floor.AllRoomUnit)
                {
                    string roomUnitFlag = room.UnitFlag;
                    foreach (View_IDUS viewIDUS in room.ListViewIDUS)
                    {
                        View_IDUS viewidus = viewIDUS;

                        if (viewidus.IsNewWind == (int)NewWindType.NEW_WIND)
                        {   
                            listWindUS.Add(viewidus);
                        }
                        else if (viewidus.IsNewWind == (int)NewWindType.AHU)
                        {                            
                            listAHU.Add(viewidus);
                        }
                        else
                        {
                            // A unit without a selected model, or whose model row comes back null,
                            // is skipped and gets no row.
                            if (viewidus.SelectedModelItem != null)
                            {
                                AlteVan.db5DataSet.idusRow rowidus = viewidus.GetSelectModelItem();

                                if (rowidus != null)
                                {

                                    // Three actual loads (cooling, heating and the combined
                                    // figure) are converted once and then picked from according to
                                    // the floor mode.
                                    double _t_ResultBurth_Cal_Cool = ObjectExtensions.ToOutputUnit(viewidus.ActualBurthen, UnitCode.CapacityUnit); //实际制冷配管能力
                                    double _t_ResultBurth_Cal_Heat = ObjectExtensions.ToOutputUnit(viewidus.ActualBurthenH, UnitCode.CapacityUnit); //实际制热配管能力
                                    double _t_ResultBurth_Cal_COOLHEAT = ObjectExtensions.ToOutputUnit(viewidus.ActualBurthenSH, UnitCode.CapacityUnit); //冷热实际配管能力     


                                    string i_act_cool = "-";
                                    string i_act_heat = "-";
                                    string i_agl_cool = "-";
                                    string i_agl_heat = "-";

                                    // The nominal values come from the model row. Wind volume is
                                    // used instead of capacity when the unit is flagged as
                                    // NEW_WIND.
                                    string i_gnl_cool = viewidus.IsNewWind == (int)NewWindType.NEW_WIND ? ObjectExtensions.ToOutputUnit(rowidus.WindVol, UnitCode.WindVol).ToString("F2") : ObjectExtensions.ToOutputUnit(rowidus.CoolCap, UnitCode.CapacityUnit).ToString("F2");//制冷量
                                    string i_gnl_heat = viewidus.IsNewWind == (int)NewWindType.NEW_WIND ? ObjectExtensions.ToOutputUnit(rowidus.WindVol, UnitCode.WindVol).ToString("F2") : ObjectExtensions.ToOutputUnit(rowidus.HeatCap, UnitCode.CapacityUnit).ToString("F2");//制热量

                                    string i_gkzsy_cool = string.Empty;

                                    string canShu = string.Empty;

                                    // In cooling mode the cooling cell gets a third part from the
                                    // combined actual load, e.g. "5.60/4.80/5.20", while the
                                    // heating actual and result stay "-".
                                    if (floor.HeatingCool == (int)HeatingCool.COOLING)//制冷
                                    {
                                        i_gkzsy_cool = "/" + ( _t_ResultBurth_Cal_COOLHEAT).ToString("F2");

                                        if (viewidus.IsNewWind == (int)NewWindType.NEW_WIND)
                                        {
                                            i_act_cool = "-";
                                            i_agl_cool = ObjectExtensions.ToOutputUnit(viewidus.ResultBruthenWind, UnitCode.WindVol).ToString("F2");
                                        }
                                        else if (viewidus.IsNewWind == (int)NewWindType.AHU)
                                        {
                                            i_act_cool = _t_ResultBurth_Cal_Cool.ToString("F2");

                                            // For AHU units the result column falls back from
                                            // ResultBurthenC to the result wind volume when the
                                            // capacity is not positive, so that column can hold
                                            // either a capacity or an air volume.
                                            if (viewidus.ResultBurthenC > 0)
                                                i_agl_cool = ObjectExtensions.ToOutputUnit(viewidus.ResultBurthenC, UnitCode.CapacityUnit).ToString("F2");
                                            else
                                                i_agl_cool = ObjectExtensions.ToOutputUnit(viewidus.ResultBruthenWind, UnitCode.WindVol).ToString("F2");

                                        }
                                        else
                                        {
                                            i_act_cool = _t_ResultBurth_Cal_Cool.ToString("F2");
                                            i_agl_cool = ObjectExtensions.ToOutputUnit(viewidus.ResultBurthenC, UnitCode.CapacityUnit).ToString("F2");
                                        }


                                    }
                                    else if (floor.HeatingCool == (int)HeatingCool.HEATING)//制热
                                    {
                                        // In heating mode i_gkzsy_cool stays empty, so the cooling
                                        // cell has only two parts and its actual part stays "-".
                                        if (viewidus.IsNewWind == (int)NewWindType.NEW_WIND)
                                        {
                                            i_act_heat = "-";
                                            i_agl_heat = ObjectExtensions.ToOutputUnit(viewidus.ResultBruthenWind, UnitCode.WindVol).ToString("F2");
                                        }
                                        else if (viewidus.IsNewWind == (int)NewWindType.AHU)
                                        {
                                            i_act_heat = _t_ResultBurth_Cal_Heat.ToString("F2");

                                            if (viewidus.ResultBurthenH > 0)
                                                i_agl_heat = ObjectExtensions.ToOutputUnit(viewidus.ResultBurthenH, UnitCode.CapacityUnit).ToString("F2");
                                            else
                                                i_agl_heat = ObjectExtensions.ToOutputUnit(viewidus.ResultBruthenWind, UnitCode.WindVol).ToString("F2");

                                        }
                                        else
                                        {

                                            i_act_heat = _t_ResultBurth_Cal_Heat.ToString("F2");
                                            i_agl_heat = ObjectExtensions.ToOutputUnit(viewidus.ResultBurthenH, UnitCode.CapacityUnit).ToString("F2");
                                        }


                                    }
                                    else  //冷热
                                    {
                                        // The combined mode also appends the combined actual load
                                        // to the cooling cell.
                                        i_gkzsy_cool = "/" +  _t_ResultBurth_Cal_COOLHEAT.ToString("F2");

                                        if (viewidus.IsNewWind == (int)NewWindType.NEW_WIND)
                                        {
                                            i_agl_cool = ObjectExtensions.ToOutputUnit(viewidus.ResultBruthenWind, UnitCode.WindVol).ToString("F2");
                                            i_agl_heat = ObjectExtensions.ToOutputUnit(viewidus.ResultBruthenWind, UnitCode.WindVol).ToString("F2");
                                        }
                                        else if (viewidus.IsNewWind == (int)NewWindType.AHU)
                                        {
                                            if (viewidus.ResultBurthenH > 0)
                                                i_agl_heat = ObjectExtensions.ToOutputUnit(viewidus.ResultBurthenH, UnitCode.CapacityUnit).ToString("F2");
                                            else
                                                i_agl_heat = ObjectExtensions.ToOutputUnit(viewidus.ResultBruthenWind, UnitCode.WindVol).ToString("F2");

                                            if (viewidus.ResultBurthenC > 0)
                                                i_agl_cool = ObjectExtensions.ToOutputUnit(viewidus.ResultBurthenC, UnitCode.CapacityUnit).ToString("F2");
                                            else
                                                i_agl_cool = ObjectExtensions.ToOutputUnit(viewidus.ResultBruthenWind, UnitCode.WindVol).ToString("F2");
                                        }
                                        else
                                        {
                                            i_agl_cool = ObjectExtensions.ToOutputUnit(viewidus.ResultBurthenC, UnitCode.CapacityUnit).ToString("F2");
                                            i_agl_heat = ObjectExtensions.ToOutputUnit(viewidus.ResultBurthenH, UnitCode.CapacityUnit).ToString("F2");
                                        }


                                        // In the combined mode the actual values stay "-" unless
                                        // they are positive, and NEW_WIND units keep "-" even
                                        // then.
                                        if (_t_ResultBurth_Cal_Cool > 0)
                                        {
                                            i_act_cool = viewidus.IsNewWind == (int)NewWindType.NEW_WIND? "-" : _t_ResultBurth_Cal_Cool.ToString("F2");
                                        }
                                        if (_t_ResultBurth_Cal_Heat > 0)
                                        {
                                            i_act_heat =     viewidus.IsNewWind == (int)NewWindType.NEW_WIND? "-" : _t_ResultBurth_Cal_Heat.ToString("F2");
                                        }



                                    }

                                    if (rowidus != null)
                                    {
                                        string strIduName = string.Empty;//型号

                                        strIduName = rowidus.NameCustomer;
                                        oTab3.AddCell(NewPdfPCell(strIduName, fontText, 0, 1, -1));//左对齐

                                        // The row has five cells: model name, cooling
                                        // nominal/actual (plus the optional third part), heating
                                        // nominal/actual, result cooling/heating, and the unit's
                                        // system name.
                                        oTab3.AddCell(NewPdfPCell(i_gnl_cool + "/" + i_act_cool + i_gkzsy_cool, fontText, 0, 1, -1));//左对齐
                                        oTab3.AddCell(NewPdfPCell(i_gnl_heat + "/" + i_act_heat, fontText, 0, 1, -1));//左对齐
                                        oTab3.AddCell(NewPdfPCell(i_agl_cool + "/" + i_agl_heat, fontText, 0, 1, -1));//左对齐
                                        oTab3.AddCell(NewPdfPCell(viewidus.strSystemDIYName, fontText, 0, 1, -1));//左对齐                                   
                                    }

                                }
                            }


                        }

                    }

                }


                // A note row spans all five columns under the last indoor unit and closes the
                // table.
                oc2 = NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50048"), fontText, 0, 1, -1);
                oc2.Colspan = 5;
                oTab3.AddCell(oc2);//合并单元格   

                document.Add(oTab3);



                #region 新风

                // In this inner try, a failure is replaced by a plain Exception that carries only
                // the message. The outer catch then logs that new exception, not the original type
                // and stack.
                try
                {
                    document.Add(NewParagraph("\n", 1, fontText));//添加段落
                    document.Add(NewParagraph(Localization.GetShonMsg("50043"), 0, fontText));

                    //新建一个4列的表格
                    int MyCount4 = 4;
                    // Four columns of 128, 64, 64 and 192 points. The model header and the 50014
                    // header each span two rows, leaving two wind-unit label cells for the second
                    // header row.
                    PdfPTable oTab4 = NewPdfPTable(MyCount4, new float[] { colstart * 4, colstart * 2, colstart * 2, colstart * 6 }, 0);
                    PdfPCell oc4 = NewPdfPCell(Localization.GetShonMsg("50013"), fontTextB, 1, 5, -1);
                    oc4.Rowspan = 2;
                    oTab4.AddCell(oc4);//合并单元格

                    oTab4.AddCell(NewPdfPCell(Localization.GetShonMsg("50044"), fontTextB, 1, 1, -1));
                    oTab4.AddCell(NewPdfPCell(Localization.GetShonMsg("50045"), fontTextB, 1, 1, -1));

                    oc4 = NewPdfPCell(Localization.GetShonMsg("50014"), fontTextB, 1, 5, -1);
                    oc4.Rowspan = 2;
                    oTab4.AddCell(oc4);//合并单元格

                    // The label is kept only if it contains "cfm", which is case sensitive; any
                    // other unit text is replaced by "m^3/h".
                    string winName = mysymbol.WindVolUnitStr;
                    if (!winName.Contains("cfm"))
                    {
                        winName = "m^3/h";
                    }


                    oc4 = NewPdfPCell(winName, fontTextB, 1, 1, -1);
                    oTab4.AddCell(oc4);
                    oTab4.AddCell(oc4);

                    //新风机#
                    if (listWindUS.Count > 0)
                    {
                        foreach (View_IDUS viewidus in listWindUS)
                        {
                            if (viewidus.SelectedModelItem != null)
                            {
                                AlteVan.db5DataSet.idusRow rowidus = viewidus.GetSelectModelItem();

                                if (rowidus != null)
                                {
                                    string wind_in = string.Empty;
                                    // The output volume is the unit's result wind volume,
                                    // converted to the output unit.
                                    string wind_out = ObjectExtensions.ToOutputUnit(viewidus.ResultBruthenWind, UnitCode.WindVol).ToString("F2");
                                    // When the current project's AreaId is "2", the model's wind
                                    // volume first goes through ToInputUnit4 and then
                                    // ToOutputUnit; other areas convert the catalog value
                                    // directly.
                                    if (View_Common.CurProjectInfo.AreaId == "2")
                                    {
                                        double dInNum = ObjectExtensions.ToInputUnit4(rowidus.WindVol, UnitCode.WindVol);
                                        wind_in = ObjectExtensions.ToOutputUnit(dInNum, UnitCode.WindVol).ToString("F2");
                                    }
                                    else
                                    {
                                        wind_in = ObjectExtensions.ToOutputUnit(rowidus.WindVol, UnitCode.WindVol).ToString("F2");
                                    }


                                    // The row has four cells: customer model name, model wind
                                    // volume, result wind volume and the unit's system name.
                                    if (rowidus != null)
                                    {
                                        string strIduName = string.Empty;

                                        strIduName = rowidus.NameCustomer;
                                        oTab4.AddCell(NewPdfPCell(strIduName, fontText, 0, 1, -1));//左对齐

                                        oTab4.AddCell(NewPdfPCell(wind_in, fontText, 0, 1, -1));//左对齐
                                        oTab4.AddCell(NewPdfPCell(wind_out, fontText, 0, 1, -1));//左对齐
                                        oTab4.AddCell(NewPdfPCell(viewidus.strSystemDIYName, fontText, 0, 1, -1));//左对齐
                                    }

                                }
                            }
                        }

                    }

                    // The fresh-air table is added to the document inside the inner try, so a
                    // failure while adding it is also rewrapped.
                    document.Add(oTab4);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                #endregion

                // The AHU/KIT section builds two five-column tables. The first uses the same
                // capacity header layout as the indoor table, and the second has size and
                // wind-volume headers.
                document.Add(NewParagraph(Localization.GetShonMsg("50108"), 0, fontText));
                //新建一个5列的表格

                int MyCount2 = 5;
                PdfPTable oTabNb_First = NewPdfPTable(MyCount2, new float[] { colstart * 4, colstart * 2, colstart * 2, colstart * 3, colstart * 3 }, 0);

                PdfPCell oc = NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50013"), fontTextB, 1, MyCount2, -1);
                oc.Rowspan = 3;
                // The model header spans three rows, and the 50039 and 50014 headers span two and
                // three rows. This gives the same grid as the indoor table: a two-column cooling
                // cell on row two and three unit labels on row three.
                oTabNb_First.AddCell(oc);

                oTabNb_First.AddCell(NewPdfPCell(Localization.GetShonMsg("50034"), fontTextB, 1, 1, -1));
                oTabNb_First.AddCell(NewPdfPCell(Localization.GetShonMsg("50035"), fontTextB, 1, 1, -1));
                oc = NewPdfPCell(Localization.GetShonMsg("50039"), fontTextB, 1, 1, -1);
                oc.Rowspan = 2;
                oTabNb_First.AddCell(oc);

                oc = NewPdfPCell(Localization.GetShonMsg("50014"), fontTextB, 1, MyCount2, -1);
                oc.Rowspan = 3;
                oTabNb_First.AddCell(oc);//合并单元格

                oc = NewPdfPCell(Localization.GetShonMsg("40018"), fontTextB, 1, 1, -1);//40018 制冷量
                oc.Colspan = 2;
                oTabNb_First.AddCell(oc);//跨2列//合并单元格                
                //#.名义能力{kW}
                oc = NewPdfPCell(mysymbol.CapacityUnitStr, fontTextB, 0, 1, -1);//左对齐/中对齐 
                oc.HorizontalAlignment = 1;
                oTabNb_First.AddCell(oc);
                oTabNb_First.AddCell(oc);
                oTabNb_First.AddCell(oc);



                //新建一个5列的表格

                int MyCount3 = 5;

                PdfPTable oTabNb_Second = NewPdfPTable(MyCount3, new float[] { colstart * 4, colstart * 2, colstart * 2, colstart * 3, colstart * 3 }, 0);

                oc = NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50013"), fontTextB, 1, MyCount3, -1);
                oc.Rowspan = 2;
                // In the second table the model header spans two rows. Row one holds two cells
                // spanning two columns each (size and wind volume), and row two holds the four
                // sub-headers 50113/50114 twice.
                oTabNb_Second.AddCell(oc);

                // The message template receives the unit text as its format argument, "dm^3" for
                // size; the wind header below receives the cfm-or-"m^3/h" label.
                string second_strSize = string.Format(Localization.GetShonMsg("50111"), "dm^3");
                oc = NewPdfPCell(second_strSize, fontTextB, 1, 1, -1);
                oc.Colspan = 2;
                oTabNb_Second.AddCell(oc);//

                string windUnit = mysymbol.WindVolUnitStr;
                if (!windUnit.Contains("cfm"))
                {
                    windUnit = "m^3/h";
                }
                
                second_strSize = string.Format(Localization.GetShonMsg("50112"), windUnit);
                oc = NewPdfPCell(second_strSize, fontTextB, 1, 1, -1);
                oc.Colspan = 2;
                oTabNb_Second.AddCell(oc);

                oTabNb_Second.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50113"), fontTextB, 1, 1, -1));
                oTabNb_Second.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50114"), fontTextB, 1, 1, -1));


                oTabNb_Second.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50113"), fontTextB, 1, 1, -1));
                oTabNb_Second.AddCell(NewPdfPCell(VALVAFEN.Comm.Localization.GetShonMsg("50114"), fontTextB, 1, 1, -1));

                // The unit count includes AHU units and the indoor count comes from AllViewIDUS;
                // together they decide between the two-unit kit path and the per-AHU path.
                int iUnitCountAll = VALVAFEN.ModelView.View_Common.GetUnitContainAHUByFloor(floor);//指定楼层内，包括AHU的单元数量
                int iIduCountAll = floor.AllViewIDUS.Count;//指定楼层内（包括AHU的室内机数量
                // The plug-config area id and the local AREA setting (true when it is "2") are
                // passed unchanged to every KIT catalog query, so all three lookups below search
                // the same list.
                string valvafenPlugCfgAreaIDSecond = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(floor);
                bool isInFlag = VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2";

                // The test uses only the two counts: 3 units and 2 indoor units take the
                // one-to-two kit path, and any other combination writes one row per AHU unit.
                if (iUnitCountAll == 3 && iIduCountAll == 2)//一拖2kit
                {
                    // The first two entries of AllViewIDUS are treated as the two halves of the
                    // kit, in list order.
                    View_IDUS viewFirstKit = floor.AllViewIDUS[0];
                    View_IDUS viewSecondKit = floor.AllViewIDUS[1];
                    // Each kit is matched by an exact floating-point equality between Cap_Switch
                    // (text, read as a number) and ActualBurthenSH. First throws
                    // InvalidOperationException when nothing matches, which aborts the whole page
                    // through the outer catch.
                    AlteVan.db5DataSet.KITModelRow rowKit = AlteVan.KITModelHelper.GetDataListByClass(valvafenPlugCfgAreaIDSecond, isInFlag).First(x => Utiltity.ConvertDouble(x.Cap_Switch) == viewFirstKit.ActualBurthenSH);
                    AlteVan.db5DataSet.KITModelRow rowKit2 = AlteVan.KITModelHelper.GetDataListByClass(valvafenPlugCfgAreaIDSecond, isInFlag).First(x => Utiltity.ConvertDouble(x.Cap_Switch) == viewSecondKit.ActualBurthenSH);
                    
                    // Names and capacities are joined in the same first+second order, e.g. "A+B"
                    // and "5.6+7.1". The combined KIT row must match both strings exactly, and
                    // First throws if no such row exists.
                    string strKitModel = viewFirstKit.GetSelectModelItem().Name + "+" + viewSecondKit.GetSelectModelItem().Name;
                    string strKitCap = rowKit.Cap_Switch + "+" + rowKit2.Cap_Switch;
                    string strKitModelCustom = viewFirstKit.GetSelectModelItem().NameCustomer + "+" + viewSecondKit.GetSelectModelItem().NameCustomer;

                    AlteVan.db5DataSet.KITModelRow rowKIT = AlteVan.KITModelHelper.GetDataListByClass(valvafenPlugCfgAreaIDSecond, isInFlag).First(x => x.Name == strKitModel && x.Cap_Switch.ToString() == strKitCap);
                    // A new View_IDUS is filled with the sums of both halves' actual loads, result
                    // loads and result wind volume. The system names are joined with "+", so the
                    // kit prints as one unit.
                    View_IDUS viewKit = new View_IDUS();
                    viewKit.ActualBurthen = viewFirstKit.ActualBurthen + viewSecondKit.ActualBurthen;
                    viewKit.ActualBurthenH = viewFirstKit.ActualBurthenH + viewSecondKit.ActualBurthenH;
                    viewKit.ActualBurthenSH = viewFirstKit.ActualBurthenSH + viewSecondKit.ActualBurthenSH;
                    viewKit.ResultBurthenC = viewFirstKit.ResultBurthenC + viewSecondKit.ResultBurthenC;
                    viewKit.ResultBurthenH = viewFirstKit.ResultBurthenH + viewSecondKit.ResultBurthenH;
                    viewKit.ResultBruthenWind = viewFirstKit.ResultBruthenWind + viewSecondKit.ResultBruthenWind;
                    viewKit.strSystemDIYName = viewFirstKit.strSystemDIYName + "+" + viewSecondKit.strSystemDIYName; 

                    // Both writers add cells for the kit to the two tables, using the customer
                    // names joined with "+" as the display name.
                    WriteAHUKIT_Tab1(floor, oTabNb_First, viewKit, rowKIT, strKitModelCustom);
                    WriteAHUKIT_Tab2(oTabNb_Second, rowKIT, strKitModelCustom);

                    // The first table, a spacer and then the second table are added, in the same
                    // order as in the per-AHU path.
                    document.Add(oTabNb_First);
                    document.Add(NewParagraph("\n", 1, fontText));//添加段落
                    document.Add(oTabNb_Second);                    
                    
                }
                else
                { 
                    //自动组合
                    if (listAHU.Count > 0)
                    {
                        // Each AHU unit gets one row in each of the two tables, matched to its own
                        // KIT catalog entry.
                        foreach (View_IDUS viewAHU in listAHU)
                        {
                            View_IDUS viewIDUS = viewAHU;

                            AlteVan.db5DataSet.idusRow rowidus = viewIDUS.GetSelectModelItem();
                            // An AHU unit without a selected model row is skipped and gets no row
                            // in either table.
                            if (rowidus == null)
                            {
                                continue;
                            }

                            string strSysModelDisplay = rowidus.NameCustomer;//显示名

                            string strName = rowidus.Name;
                            // When the model name is "-", the model's NameCN is used for the
                            // lookup. The query accepts either that name or the original Name, and
                            // both are equal whenever Name is not "-".
                            if (strName == "-")
                            {
                                strName = viewIDUS.GetSelectModelItem().NameCN;//显示名
                            }
                            // First throws when no KIT entry matches either name, which aborts the
                            // page through the outer catch.
                            AlteVan.db5DataSet.KITModelRow rowKIT = AlteVan.KITModelHelper.GetDataListByClass(valvafenPlugCfgAreaIDSecond, isInFlag).First(x => x.Name == strName || x.Name == rowidus.Name);

                            WriteAHUKIT_Tab1(floor, oTabNb_First, viewIDUS, rowKIT, strSysModelDisplay);
                            WriteAHUKIT_Tab2(oTabNb_Second, rowKIT, strSysModelDisplay);
                        }

                    }

                    // The tables are added even when listAHU is empty, leaving them with headers
                    // only.
                    document.Add(oTabNb_First);
                    document.Add(NewParagraph("\n", 1, fontText));//添加段落
                    document.Add(oTabNb_Second);                                     

                }
            }
            catch (Exception ex)
            {
                // The log entry keeps the full exception text, and the bare throw rethrows the
                // caught exception with its original stack.
                Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteSystemPage()." + ex.ToString());
                throw;
            }
        }
    }
}
