/*
 * Confirms or replaces the outdoor unit model for one floor by comparing its corrected capacity
 * with the floor's corrected indoor-unit and room loads. Loads are summed room by room, then
 * scaled by the floor's capacity percent and the project modification factor. The selected model
 * is checked against a dynamic capacity range and against the cooling, heating or heat-recovery
 * demand of the mode. A model that passes keeps its place, gets its actual capacity and input
 * power written to the view, and may be stepped down to the smallest model that still fits. A
 * model that fails is replaced by the smallest qualifying row from the shared candidate list, and
 * both replacement paths rebuild the selected-model row, the unit fields, the component image rows
 * and the branch list the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using odusRow = AlteVan.db5DataSet.odusRow;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// 自动匹配室外机。
        /// </summary>
        /// <param name="_Floor">楼层对象。</param>
        /// <param name="heatingCool">加热冷却功能是否开启，0-单冷，1-单热，2-热回收。</param>
        /// <param name="dModifyA_C">制冷末端负载补偿系数。</param>
        /// <param name="dModifyB_C">制冷传输管长修正系数。</param>
        /// <param name="dModifyC_C">制冷安装修正系数。</param>
        /// <param name="dModifyA_H">制热末端负载补偿系数。</param>
        /// <param name="dModifyB_H">制热传输管长修正系数。</param>
        /// <param name="dModifyC_H">制热安装修正系数。</param>
        /// <param name="dModifyA_C_PI">制冷末端负载补偿系数PI。</param>
        /// <param name="dModifyA_H_PI">制热末端负载补偿系数PI。</param>
        public static bool AutoAdjustOdusDt(VALVAFEN.Room.Floor _Floor, VALVAFEN.Project.ProjectInfo project, int heatingCool, double dModifyA_C,
            double dModifyB_C, double dModifyC_C, double dModifyA_H, double dModifyB_H, double dModifyC_H, double dModifyA_C_PI, double dModifyA_H_PI)
        {
            // Returns false only when no model is selected, when the mini-pipe connection count
            // check fails, or when the repeated call made for a mode outside 0–2 returns false.
            // Every other exit returns true, including a failed search that only records an error
            // message.
            bool bOK = false;

            // First() throws on an empty list, so the floor must hold at least one outdoor view
            // and, below, at least one ODAC unit. Only the first of each is adjusted.
            var viewODUS = _Floor.ViewODUSList.First();
            // modelOdus starts as the current selection and is overwritten by the step-down
            // searches when a smaller row qualifies.
            var modelOdus = viewODUS.GetSelectModelItem();
            if (modelOdus == null) { return false; }

            var odac = _Floor.ODACUnitList.First();
            // Both message lists are emptied before any check, so the messages left afterwards
            // come from this run only.
            viewODUS.OUT_Unit.ErrorMsg.Clear();
            odac.ErrorMsg.Clear();

            /************************************************************************************/
            var douOdusCoolCap = modelOdus.CoolCap;
            var douOdusHeatCap = modelOdus.HeatCap;
            // The rated powers feed ActualPI and ActualPI_H only when the current model passes its
            // check. The fallback replacement further down leaves those two values untouched.
            var douRatedCoPower = modelOdus.RatedCoPower;
            var douRatedHtPower = modelOdus.RatedHtPower;

            var idusAllCool = 0d;//室内机总制冷量
            var idusAllHeat = 0d;//室内机总制热量
            var curCapacityPercent = viewODUS.CurCapacityPercent;
            var capacityPercent = viewODUS.CapacityPercent;
            var odumax = _Floor.OutDBT_C;//外机制冷模式下设置的室外环境温度
            var odumaxh = _Floor.OutDBT_H;//外机制热模式下设置的室外干球温度
            var odumaxWBT_H = _Floor.OutWBT_H;//外机制热模式下设置的室外湿球温度
            var odumaxRH_H = _Floor.RelativeHumidity_H;

            var fallHeight = _Floor.MaxFallHeight;
            var pipingLength = _Floor.TotalPipeLength;

            var floorCooling = 0d;//单层总制冷负荷。
            var totalFloorBurthenHeating = 0d;//单层总制热负荷。
            var totalFloorBurthenAC = 0d;
            var totalFloorBurthenH = 0d;
            var totalFloorBurthenAreaAC = 0d;
            var totalFloorBurthenAreaH = 0d;

            // Each room contributes two totals. One is built from its indoor units' nominal
            // capacities with correction factors, and the other is the room's own area-based or
            // room-based load. The two are compared only after scaling.
            foreach (var roomObj in _Floor.AllRoomUnit)
            {
                var inroomACT = roomObj.InDBT_C;
                var inroomACWT = roomObj.InWBT_C;
                var roomRH = roomObj.RelativeHumidity_C;
                var indbt_h = roomObj.InDBT_H;

                var ecn_temp = GetEnvironmentTempModify(_Floor, true, roomObj);//获取房间的制冷环境修正系数
                var ecn_temp_h = GetEnvironmentTempModify(_Floor, false, roomObj);//获取房间的制热环境修正系数

                var roomCooling = 0d;//每室总制冷负荷
                var roomHeating = 0d;//每室总制热负荷
                // The sorted copy is only iterated, and the room's own list keeps its order; each
                // unit's ActualBurthen fields are written during this pass.
                var ListViewIDUS = roomObj.ListViewIDUS.OrderBy(o => o.IN_Unit.CoolCap).ToList();
                foreach (var itemIDUS in ListViewIDUS)
                {
                    // The pipe length from this indoor unit to the outdoor unit and the unit's
                    // fall height give one correction used for cooling (code 1) and one used for
                    // heating (code 2). Both are evaluated against the model selected at entry.
                    var tempPipeLength = GetIDUToODUPipingLength(_Floor, itemIDUS, false);
                    var gr_a = GetIDUFallHeightCoefficien(_Floor, 1, itemIDUS.FallHeight, tempPipeLength, modelOdus);
                    var gr_h = GetIDUFallHeightCoefficien(_Floor, 2, itemIDUS.FallHeight, tempPipeLength, modelOdus);

                    var ac_temp_tmp = itemIDUS.IN_Unit.CoolCap;
                    // idusAllCool sums nominal capacities without corrections. It drives the
                    // dynamic range, the ratio stored in CurCapacityPercent, and the ratio used to
                    // look up matching coefficients for candidate rows.
                    idusAllCool += ac_temp_tmp;

                    var inunit_indbt_h = itemIDUS.IN_Unit.HeatCap;
                    idusAllHeat += inunit_indbt_h;

                    // Example: CoolCap 2.8, environment factor 0.95, fall-height factor 0.98 and
                    // installation factor 1.0 give 2.8 × 0.95 × 0.98 = 2.6068 as the unit's
                    // corrected cooling load.
                    var tempBurthen = ac_temp_tmp * ecn_temp * gr_a * dModifyC_C;//系数计算室内机总负荷
                    itemIDUS.ActualBurthen = tempBurthen;
                    var tempBurthen_h = inunit_indbt_h * ecn_temp_h * gr_h * dModifyC_H;//系数计算室内机总负荷
                    itemIDUS.ActualBurthenH = tempBurthen_h;

                    var temp_show_h_modify_in = GetShowHeatModify_In(_Floor, itemIDUS, roomObj);
                    // The displayed load swaps the installation factor for the unit's show-heat
                    // modifier. With the numbers above and a modifier of 0.8, it is 2.6068 × 0.8 =
                    // 2.08544.
                    itemIDUS.ActualBurthenSH = ac_temp_tmp * ecn_temp * gr_a * temp_show_h_modify_in;

                    // With CoolCalType 1, the room total uses the show-heat modifier in place of
                    // dModifyC_C, matching ActualBurthenSH; any other type adds the same value as
                    // ActualBurthen. The outdoor side below picks its cooling figure by the same
                    // switch, so the two sides stay comparable.
                    roomCooling += ac_temp_tmp * ecn_temp * gr_a * (_Floor.CoolCalType == 1 ? 1 : dModifyC_C) * (_Floor.CoolCalType == 1 ? temp_show_h_modify_in : 1);
                    // Heating always applies the installation factor dModifyC_H, whatever
                    // CoolCalType is.
                    roomHeating += tempBurthen_h;
                }

                floorCooling += roomCooling;//计算每层制冷负荷
                totalFloorBurthenHeating += roomHeating;//计算每层制热负荷

                // Rooms sized by area contribute their area loads, and the others their room
                // loads. This second total is later set against the indoor-unit total, and the
                // larger one is used when AdjustType is not 0.
                if (roomObj.IsRoomArea)
                {
                    totalFloorBurthenAreaAC += roomObj.AreaBurthen_C;
                    totalFloorBurthenAreaH += roomObj.AreaBurthen_H;
                }
                else
                {
                    totalFloorBurthenAreaAC += roomObj.RoomBurthen;
                    totalFloorBurthenAreaH += roomObj.RoomBurthenH;
                }
            }

            totalFloorBurthenAC = floorCooling;//这一层前面所有房间总负荷(对应官供制冷)
            totalFloorBurthenH = totalFloorBurthenHeating;//这一层前面所有房间总负荷(对应官供制热)

            // The check runs after the load pass. The indoor units' ActualBurthen values are
            // therefore already updated when this early return reports message 22040 and leaves
            // the outdoor model unchanged.
            if (!CheckMiniConnIDUCount(_Floor, ""))
            {
                var strContent = VALVAFEN.Comm.Localization.GetShonMsg("22040");//微型管连接IDUCount数不匹配
                odac.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg
                {
                    Id = 22040,
                    FloorId = _Floor.FloorId,
                    FloorName = _Floor.FloorName,
                    Content = strContent,
                    UnitType = (int)VALVAFEN.Common.UnitType.odus,
                });
                return false;
            }

            //动态容量最大最小负荷。
            var dMinOduCool = VALVAFEN.Common.Utiltity.ConvertDouble(idusAllCool / capacityPercent * mdouProjectModification, 2);
            var dMaxOduCool = VALVAFEN.Common.Utiltity.ConvertDouble(idusAllCool / viewODUS.CapacityPercentMin, 2);

            // Candidates are limited to the series picked by the adjust type buttons (FrmAdjustType,
            // saved as AdjustType): tag "1" maps to sType 0 and tag "0" to 8. Only rows with
            // TypeFAC 1 qualify.
            var odusLstTmp = odusLst.FindAll(o => o.sType == (project.AdjustType == 1 ? 0 : 8) && o.TypeFAC == 1);

            // Loads are scaled the same way as the lower range limit: divided by capacityPercent,
            // then multiplied by mdouProjectModification. Example: 26 kW with 1.3 and 1.0 becomes
            // 20 kW.
            floorCooling /= capacityPercent;
            totalFloorBurthenHeating /= capacityPercent;
            totalFloorBurthenAreaAC /= capacityPercent;
            totalFloorBurthenAreaH /= capacityPercent;

            floorCooling *= mdouProjectModification;
            totalFloorBurthenHeating *= mdouProjectModification;
            totalFloorBurthenAreaAC *= mdouProjectModification;
            totalFloorBurthenAreaH *= mdouProjectModification;

            // douFloorCooling and douTotalFloorBurthenRoomMaxHeat take the larger of the
            // indoor-unit load and the room load. They are the targets when AdjustType is not 0,
            // while floorCooling and totalFloorBurthenHeating serve AdjustType 0.
            var douFloorCooling = floorCooling > totalFloorBurthenAreaAC ? floorCooling : totalFloorBurthenAreaAC;
            var douTotalFloorBurthenRoomMaxHeat = totalFloorBurthenHeating > totalFloorBurthenAreaH ? totalFloorBurthenHeating : totalFloorBurthenAreaH;

            // On an all-fresh-air floor the loads become zero, so any model inside the dynamic
            // range passes the load comparisons. The area totals keep their values but are not
            // read again.
            if (IsAllNewWind(_Floor))//是否为全新风机楼层
            {
                douFloorCooling = 0d;
                floorCooling = 0d;
                douTotalFloorBurthenRoomMaxHeat = 0d;
                totalFloorBurthenHeating = 0d;
            }

            // With exactly one fresh-air unit, the method returns true before any capacity check.
            // The selected model and the view's actual values stay as they were.
            if (IsOnlyOneNewWind(_Floor))//楼层里只有一个新风机时
            {
                bOK = true;
                return bOK;
            }

            // coefficien is the outdoor counterpart of the indoor show-heat modifier and is
            // evaluated for the model selected at entry.
            var coefficien = GetShowHeatModify_Out(_Floor, modelOdus);//过滤系数

            // Available capacity is nominal capacity times the matching (A), pipe (B) and
            // installation (C) factors. Example: 28 kW × 1.0 × 0.95 × 0.98 = 26.068 kW.
            var douAvailableCooling = douOdusCoolCap * dModifyA_C * dModifyB_C * dModifyC_C;//室外机实际制冷量
            var douAvailableHeating = douOdusHeatCap * dModifyA_H * dModifyB_H * dModifyC_H;//室外机实际制热量
            var douAvailableCoolingShow = douOdusCoolCap * dModifyA_C * dModifyB_C * coefficien;//过滤后制冷值
            // This is the figure compared with the cooling load. With CoolCalType 1 it uses
            // coefficien instead of dModifyC_C, mirroring the room total above, and it is rounded
            // to two places because the loads are rounded before each comparison.
            var douAvailableCoolingShow1 = douOdusCoolCap * dModifyA_C * dModifyB_C * (_Floor.CoolCalType == 1 ? 1 : dModifyC_C) * (_Floor.CoolCalType == 1 ? coefficien : 1);//过滤后制冷值
            douAvailableCoolingShow1 = VALVAFEN.Common.Utiltity.ConvertDouble(douAvailableCoolingShow1, 2);

            var flagCHeat = true;//其它楼层是否满足制热要求

            //判断按层、前端冷、前端热是否满足。
            //先判断室外机是否在动态范围内。
            if (VALVAFEN.Common.Utiltity.ConvertDouble(douOdusCoolCap, 2) >= dMinOduCool && VALVAFEN.Common.Utiltity.ConvertDouble(douOdusCoolCap, 2) <= dMaxOduCool)
            {
                if (heatingCool == 0)//单制冷。
                {
                    // AdjustType 0 compares against the indoor-unit load only; other values use
                    // the larger of the indoor-unit and room loads.
                    if (project.AdjustType == 0)//按前端调整
                    {
                        if (douAvailableCoolingShow1 >= VALVAFEN.Common.Utiltity.ConvertDouble(floorCooling, 2))//满足制冷
                        {
                            // The current model stays, and its corrected cooling, displayed
                            // cooling and input power are written to the view.
                            viewODUS.ActualBurthen = douAvailableCooling;
                            viewODUS.ActualBurthenSH = douAvailableCoolingShow;
                            viewODUS.ActualPI = douRatedCoPower * dModifyA_C_PI;

                            // tfDecreaseOdu is reset before the search. The step-down offer is
                            // therefore made at most once each time the flag is set, whatever the
                            // search finds or the user answers.
                            if (tfDecreaseOdu)
                            {
                                tfDecreaseOdu = false;
                                var find = false;
                                // Step-down candidates exclude MA2 1 and keep IsCN 0 or 2. Sorting
                                // by cooling capacity makes the first qualifying row the smallest,
                                // which may be the current model itself.
                                var odusList2 = odusLstTmp.FindAll(o => o.MA2 != 1 && (o.IsCN == 0 || o.IsCN == 2));
                                var odusAll = odusList2.OrderBy(o => o.CoolCap);
                                double dModifyB_C_1 = 0;
                                double dModifyA_C_1 = 0;
                                foreach (odusRow row in odusAll)
                                {
                                    var rowTemp = row;
                                    // Each row gets its own coefficients from the ratio of indoor
                                    // to outdoor capacity, rounded to one place. Example: 30 kW of
                                    // indoor units on a 28 kW row gives 1.07, rounded to 1.1. Code
                                    // 1 returns the capacity factor, and code 2 the factor later
                                    // applied to rated power.
                                    var temp = VALVAFEN.Common.Utiltity.ConvertDouble(idusAllCool / rowTemp.CoolCap, 1);
                                    dModifyA_C_1 = GetMatchCoefficientCoefficient(_Floor, 1, temp, 1);
                                    dModifyB_C_1 = GetMatchCoefficientCoefficient(_Floor, 1, temp, 2);
                                    // The row's check keeps the caller's pipe factor dModifyB_C.
                                    // With CoolCalType 1, it swaps the installation factor for
                                    // that row's own outdoor show-heat modifier, the same switch
                                    // used for douAvailableCoolingShow1.
                                    if (VALVAFEN.Common.Utiltity.ConvertDouble(rowTemp.CoolCap * dModifyA_C_1 * dModifyB_C * (_Floor.CoolCalType == 1 ? GetShowHeatModify_Out(_Floor, rowTemp) : dModifyC_C), 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(floorCooling, 2))
                                    {
                                        modelOdus = rowTemp;
                                        find = true;
                                        break;
                                    }
                                }

                                if (find)
                                {
                                    // The switch happens only when the user answers Yes. Answering
                                    // No keeps the current model and the values already written
                                    // above.
                                    if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("24028"),
                                        VALVAFEN.Comm.Localization.GetShonMsg("2000"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                    {
                                        // The selected-model table is emptied before the new row
                                        // is imported, so it ends up holding just that row.
                                        viewODUS.SelectedModelItem.Rows.Clear();
                                        viewODUS.SelectedModelItem.ImportRow(modelOdus);
                                        odac.Model = modelOdus.NameCustomer;
                                        odac.ImgFileName = modelOdus.Pic_Name;
                                        odac.CoolCap = modelOdus.CoolCap;
                                        odac.HeatCap = modelOdus.HeatCap;

                                        // The capacity ratio is recomputed for the new row; for
                                        // example, 30 kW of indoor units on 28 kW gives about
                                        // 1.071.
                                        viewODUS.CurCapacityPercent = idusAllCool / modelOdus.CoolCap;

                                        // These overwrite the values written for the old model.
                                        // The power uses the new row's rated cooling power times
                                        // its own power factor rather than dModifyA_C_PI.
                                        viewODUS.ActualBurthen = modelOdus.CoolCap * dModifyA_C_1 * dModifyB_C * dModifyC_C;
                                        viewODUS.ActualBurthenSH = modelOdus.CoolCap * dModifyA_C_1 * dModifyB_C * dModifyC_C * coefficien;
                                        viewODUS.ActualPI = modelOdus.RatedCoPower * dModifyB_C_1;

                                        viewODUS.ImgItemsList.Rows.Clear();
                                        viewODUS.BranchsOfOdus.Clear();
                                        // A Components value of "-" or empty leaves the image rows
                                        // and branch list empty. Otherwise the value lists part
                                        // model names separated by ASCII or full-width commas.
                                        if (modelOdus.Components != "-" && !string.IsNullOrEmpty(modelOdus.Components))
                                        {
                                            List<odusRow> allOdus = VALVAFEN.ModelView.View_Common.GetOdusList(_Floor) as List<odusRow>;
                                            var orderComp = 0;
                                            var strComs = modelOdus.Components.Split(',', '，');
                                            for (var i = 0; i < strComs.Length; i++)
                                            {
                                                var strCom = strComs[i];
                                                // Names are matched on NameCustomer against the
                                                // floor's full outdoor list. A name with no match is
                                                // skipped and gets neither an image row nor a
                                                // branch.
                                                var tempOdu = allOdus.Find(o => o.NameCustomer == strCom);
                                                if (tempOdu != null)
                                                {
                                                    var newItem = viewODUS.ImgItemsList.NewodusRow();
                                                    newItem.ItemArray = tempOdu.ItemArray;
                                                    // ID records the part's position among the matched
                                                    // parts, counting from 0.
                                                    newItem.ID = orderComp;
                                                    viewODUS.ImgItemsList.Rows.Add(newItem);
                                                    orderComp++;

                                                    // One branch is added per matched part, and the last
                                                    // one is removed after the loop, so N matched parts
                                                    // are joined by N − 1 branches. Example: "A,B,C"
                                                    // with all three found gives image IDs 0 to 2 and
                                                    // two branches.
                                                    viewODUS.BranchsOfOdus.Add(new VALVAFEN.ACSystem.BranchUnit());
                                                }
                                            }

                                            if (orderComp > 0)
                                            {
                                                viewODUS.BranchsOfOdus.RemoveAt(orderComp - 1);
                                            }
                                        }

                                        // Each branch gets a heat-recovery complex model when the
                                        // floor is a heat-recovery system, and the other complex
                                        // kind otherwise.
                                        foreach (var branch in viewODUS.BranchsOfOdus)
                                        {
                                            var tempBranch = branch;

                                            if (_Floor.IsHeatPump == (int)VALVAFEN.Common.FunType.HeatRecovery)
                                            {
                                                tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Heat_Recovery_complex_Branch);
                                            }
                                            else
                                            {
                                                tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Abnormal_complex_Branch);
                                            }
                                        }
                                    }
                                }
                            }

                            // Reached whenever the current model meets the cooling load, whether
                            // or not a smaller model was found or accepted.
                            bOK = true;
                            return bOK;
                        }
                    }
                    else
                    {
                        // flagCHeat holds the result of the room-maximum comparison. When it is
                        // false, control falls through to the replacement search.
                        flagCHeat = douAvailableCoolingShow1 >= VALVAFEN.Common.Utiltity.ConvertDouble(douFloorCooling, 2);//满足制冷
                        if (flagCHeat)//满足制冷
                        {
                            viewODUS.ActualBurthen = douAvailableCooling;
                            viewODUS.ActualBurthenSH = douAvailableCoolingShow;
                            viewODUS.ActualPI = douRatedCoPower * dModifyA_C_PI;

                            bOK = true;
                            return bOK;
                        }
                    }
                }
                else if (heatingCool == 1)//单制热。
                {
                    if (project.AdjustType == 0)//按前端负荷
                    {
                        // Heating uses douAvailableHeating, which always applies dModifyC_H;
                        // CoolCalType plays no part in the heating checks.
                        if (VALVAFEN.Common.Utiltity.ConvertDouble(douAvailableHeating, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(totalFloorBurthenHeating, 2))//满足制热
                        {
                            viewODUS.ActualBurthenH = douAvailableHeating;
                            viewODUS.ActualPI_H = douRatedHtPower * dModifyA_H_PI;

                            if (tfDecreaseOdu)
                            {
                                tfDecreaseOdu = false;
                                var find = false;
                                // Heating step-down candidates need IsHeat 1 and exclude MA2 1,
                                // with no IsCN filter, and are tried in ascending heating
                                // capacity.
                                var odusList2 = odusLstTmp.FindAll(o => o.MA2 != 1 && o.IsHeat == 1);
                                var odusAll = odusList2.OrderBy(o => o.HeatCap);
                                double dModifyB_H_1 = 0;
                                double dModifyA_H_1 = 0;
                                foreach (odusRow row in odusAll)
                                {
                                    var rowTemp = row;
                                    // The matching ratio is still indoor over outdoor cooling
                                    // capacity, used here with heating code 2 for both factors.
                                    var temp = VALVAFEN.Common.Utiltity.ConvertDouble(idusAllCool / rowTemp.CoolCap, 1);
                                    dModifyA_H_1 = GetMatchCoefficientCoefficient(_Floor, 2, temp, 1);
                                    dModifyB_H_1 = GetMatchCoefficientCoefficient(_Floor, 2, temp, 2);
                                    // Unlike the cooling check, this comparison is made on
                                    // unrounded values.
                                    if (rowTemp.HeatCap * dModifyA_H_1 * dModifyB_H * dModifyC_H >= totalFloorBurthenHeating)
                                    {
                                        modelOdus = rowTemp;
                                        find = true;
                                        break;
                                    }
                                }

                                if (find)
                                {
                                    if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("24028"),
                                        VALVAFEN.Comm.Localization.GetShonMsg("2000"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                    {
                                        viewODUS.SelectedModelItem.Rows.Clear();
                                        viewODUS.SelectedModelItem.ImportRow(modelOdus);
                                        odac.Model = modelOdus.NameCustomer;
                                        odac.CoolCap = modelOdus.CoolCap;
                                        odac.HeatCap = modelOdus.HeatCap;
                                        odac.ImgFileName = modelOdus.Pic_Name;

                                        viewODUS.CurCapacityPercent = idusAllCool / modelOdus.CoolCap;

                                        // Only the heating values are replaced; the cooling fields
                                        // on the view keep what they held before.
                                        viewODUS.ActualBurthenH = modelOdus.HeatCap * dModifyA_H_1 * dModifyB_H * dModifyC_H;
                                        viewODUS.ActualPI_H = modelOdus.RatedHtPower * dModifyB_H_1;

                                        viewODUS.ImgItemsList.Rows.Clear();
                                        viewODUS.BranchsOfOdus.Clear();
                                        if (modelOdus.Components != "-" && !string.IsNullOrEmpty(modelOdus.Components))
                                        {
                                            List<odusRow> allOdus = VALVAFEN.ModelView.View_Common.GetOdusList(_Floor) as List<odusRow>;
                                            var orderComp = 0;
                                            var strComs = modelOdus.Components.Split(',', '，');
                                            for (var i = 0; i < strComs.Length; i++)
                                            {
                                                var strCom = strComs[i];
                                                var tempOdu = allOdus.Find(o => o.NameCustomer == strCom);
                                                if (tempOdu != null)
                                                {
                                                    var newItem = viewODUS.ImgItemsList.NewodusRow();
                                                    newItem.ItemArray = tempOdu.ItemArray;
                                                    newItem.ID = orderComp;
                                                    viewODUS.ImgItemsList.Rows.Add(newItem);
                                                    orderComp++;

                                                    viewODUS.BranchsOfOdus.Add(new VALVAFEN.ACSystem.BranchUnit());
                                                }
                                            }

                                            if (orderComp > 0)
                                            {
                                                viewODUS.BranchsOfOdus.RemoveAt(orderComp - 1);
                                            }
                                        }

                                        foreach (var branch in viewODUS.BranchsOfOdus)
                                        {
                                            var tempBranch = branch;

                                            if (_Floor.IsHeatPump == (int)VALVAFEN.Common.FunType.HeatRecovery)
                                            {
                                                tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Heat_Recovery_complex_Branch);
                                            }
                                            else
                                            {
                                                tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Abnormal_complex_Branch);
                                            }
                                        }
                                    }
                                }
                            }

                            // Reached whenever the current model meets the heating load, whether
                            // or not a smaller model was found or accepted.
                            bOK = true;
                            return bOK;
                        }
                    }
                    else
                    {
                        // When the rounded heating figure falls short of the room-maximum heating
                        // load, control falls through to the replacement search.
                        flagCHeat = VALVAFEN.Common.Utiltity.ConvertDouble(douAvailableHeating, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(douTotalFloorBurthenRoomMaxHeat, 2);
                        if (flagCHeat)//满足制热
                        {
                            viewODUS.ActualBurthenH = douAvailableHeating;
                            viewODUS.ActualPI_H = douRatedHtPower * dModifyA_H_PI;

                            bOK = true;
                            return bOK;
                        }
                    }
                }
                else if (heatingCool == 2)//热回收。
                {
                    if (project.AdjustType == 0)//按前端调整
                    {
                        // Heat recovery passes only when both the cooling figure and the heating
                        // figure cover their loads. Failing either one leads to the replacement
                        // search.
                        if (douAvailableCoolingShow1 >= VALVAFEN.Common.Utiltity.ConvertDouble(floorCooling, 2) &&
                            VALVAFEN.Common.Utiltity.ConvertDouble(douAvailableHeating, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(totalFloorBurthenHeating, 2))//满足制冷
                        {
                            viewODUS.ActualBurthen = douAvailableCooling;
                            viewODUS.ActualBurthenSH = douAvailableCoolingShow;
                            viewODUS.ActualBurthenH = douAvailableHeating;
                            viewODUS.ActualPI = douRatedCoPower * dModifyA_C_PI;
                            viewODUS.ActualPI_H = douRatedHtPower * dModifyA_H_PI;

                            if (tfDecreaseOdu)
                            {
                                tfDecreaseOdu = false;
                                var find = false;
                                // Heat-recovery step-down candidates must have IsCN 0 and IsHeat 1
                                // and exclude MA2 1. They are ordered by cooling capacity and must
                                // cover both loads with their own matching factors.
                                var odusList2 = odusLstTmp.FindAll(o => o.MA2 != 1 && o.IsCN == 0 && o.IsHeat == 1);
                                var odusAll = odusList2.OrderBy(o => o.CoolCap);
                                double dModifyB_C_1 = 0;
                                double dModifyB_H_1 = 0;
                                double dModifyA_C_1 = 0;
                                double dModifyA_H_1 = 0;
                                foreach (odusRow row in odusAll)
                                {
                                    var rowTemp = row;

                                    var temp = VALVAFEN.Common.Utiltity.ConvertDouble(idusAllCool / rowTemp.CoolCap, 1);
                                    dModifyA_C_1 = GetMatchCoefficientCoefficient(_Floor, 1, temp, 1);
                                    dModifyA_H_1 = GetMatchCoefficientCoefficient(_Floor, 2, temp, 1);
                                    dModifyB_C_1 = GetMatchCoefficientCoefficient(_Floor, 1, temp, 2);
                                    dModifyB_H_1 = GetMatchCoefficientCoefficient(_Floor, 2, temp, 2);
                                    // Here the cooling test always uses dModifyC_C, without the
                                    // CoolCalType switch applied in the cooling-only search.
                                    if (VALVAFEN.Common.Utiltity.ConvertDouble(rowTemp.HeatCap * dModifyA_H_1 * dModifyB_H * dModifyC_H, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(totalFloorBurthenHeating, 2)
                                        && VALVAFEN.Common.Utiltity.ConvertDouble(rowTemp.CoolCap * dModifyA_C_1 * dModifyB_C * dModifyC_C, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(floorCooling, 2))
                                    {
                                        modelOdus = rowTemp;
                                        find = true;
                                        break;
                                    }
                                }
                                if (find)
                                {
                                    if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("24028"),
                                        VALVAFEN.Comm.Localization.GetShonMsg("2000"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                    {
                                        viewODUS.SelectedModelItem.Rows.Clear();
                                        viewODUS.SelectedModelItem.ImportRow(modelOdus);
                                        odac.Model = modelOdus.NameCustomer;
                                        odac.CoolCap = modelOdus.CoolCap;
                                        odac.HeatCap = modelOdus.HeatCap;
                                        odac.ImgFileName = modelOdus.Pic_Name;

                                        viewODUS.CurCapacityPercent = idusAllCool / modelOdus.CoolCap;

                                        // All five view values are replaced, each built from the
                                        // new row's capacities or rated powers and its own
                                        // matching factors.
                                        viewODUS.ActualBurthen = modelOdus.CoolCap * dModifyA_C_1 * dModifyB_C * dModifyC_C;
                                        viewODUS.ActualBurthenSH = modelOdus.CoolCap * dModifyA_C_1 * dModifyB_C * dModifyC_C * coefficien;
                                        viewODUS.ActualBurthenH = modelOdus.HeatCap * dModifyA_H_1 * dModifyB_H * dModifyC_H;
                                        viewODUS.ActualPI = modelOdus.RatedCoPower * dModifyB_C_1;
                                        viewODUS.ActualPI_H = modelOdus.RatedHtPower * dModifyB_H_1;

                                        viewODUS.ImgItemsList.Rows.Clear();
                                        viewODUS.BranchsOfOdus.Clear();
                                        if (modelOdus.Components != "-" && !string.IsNullOrEmpty(modelOdus.Components))
                                        {
                                            List<odusRow> allOdus = VALVAFEN.ModelView.View_Common.GetOdusList(_Floor) as List<odusRow>;
                                            var orderComp = 0;
                                            var strComs = modelOdus.Components.Split(',', '，');
                                            for (var i = 0; i < strComs.Length; i++)
                                            {
                                                var strCom = strComs[i];
                                                var tempOdu = allOdus.Find(o => o.NameCustomer == strCom);
                                                if (tempOdu != null)
                                                {
                                                    var newItem = viewODUS.ImgItemsList.NewodusRow();
                                                    newItem.ItemArray = tempOdu.ItemArray;
                                                    newItem.ID = orderComp;
                                                    viewODUS.ImgItemsList.Rows.Add(newItem);
                                                    orderComp++;

                                                    viewODUS.BranchsOfOdus.Add(new VALVAFEN.ACSystem.BranchUnit());
                                                }
                                            }

                                            if (orderComp > 0)
                                            {
                                                viewODUS.BranchsOfOdus.RemoveAt(orderComp - 1);
                                            }
                                        }

                                        foreach (var branch in viewODUS.BranchsOfOdus)
                                        {
                                            var tempBranch = branch;

                                            if (_Floor.IsHeatPump == (int)VALVAFEN.Common.FunType.HeatRecovery)
                                            {
                                                tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Heat_Recovery_complex_Branch);
                                            }
                                            else
                                            {
                                                tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Abnormal_complex_Branch);
                                            }
                                        }
                                    }
                                }
                            }

                            bOK = true;
                            return bOK;
                        }
                    }
                    else
                    {
                        // Both rounded figures must reach the room-maximum loads; otherwise
                        // control falls through to the replacement search.
                        flagCHeat = douAvailableCoolingShow1 >= VALVAFEN.Common.Utiltity.ConvertDouble(douFloorCooling, 2) &&
                            VALVAFEN.Common.Utiltity.ConvertDouble(douAvailableHeating, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(douTotalFloorBurthenRoomMaxHeat, 2);//满足制冷
                        if (flagCHeat)//满足制冷
                        {
                            viewODUS.ActualBurthen = douAvailableCooling;
                            viewODUS.ActualBurthenSH = douAvailableCoolingShow;
                            viewODUS.ActualBurthenH = douAvailableHeating;
                            viewODUS.ActualPI = douRatedCoPower * dModifyA_C_PI;
                            viewODUS.ActualPI_H = douRatedHtPower * dModifyA_H_PI;

                            bOK = true;
                            return bOK;
                        }
                    }
                }
            }

            //满足要求的机型不存在，找满足制冷或是制热最大的那台机。
            if (heatingCool == 0)//单制冷。
            {
                // Fallback for cooling only. The target is the indoor-unit load for AdjustType 0
                // and the larger room-based load otherwise, and candidates come from the whole
                // series list rather than the step-down subset.
                var odus_live_max = new List<odusRow>();
                var douFloorCooling_final = project.AdjustType == 0 ? floorCooling : douFloorCooling;
                odusLstTmp.ForEach(o =>
                {
                    // A row is dropped when its corrected capacity falls short of the target, when
                    // MA2 is 0, or when its loss CoolCap × (1 − A·B·C) exceeds twice the target.
                    // The factors are the ones passed in, not per-row values. Example: with A·B·C
                    // = 0.9 and a 20 kW target, a 50 kW row loses 5 kW, under 40, and its 45 kW
                    // covers 20, so it stays.
                    if (((o.CoolCap - (double)o.CoolCap * dModifyA_C * dModifyB_C * dModifyC_C) > 2 * VALVAFEN.Common.Utiltity.ConvertDouble(douFloorCooling_final, 2) ||
                        !(VALVAFEN.Common.Utiltity.ConvertDouble(o.CoolCap * dModifyA_C * dModifyB_C * dModifyC_C, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(douFloorCooling_final, 2))) ||
                        o.MA2 == 0)
                    {
                        return;
                    }

                    odus_live_max.Add(o);
                });

                odus_live_max = odus_live_max.OrderBy(o => o.CoolCap).ToList();

                if (odus_live_max.Count > 0)
                {
                    viewODUS.SelectedModelItem.Rows.Clear();
                    // The first kept row is the one with the smallest cooling capacity.
                    var tmpOdu = odus_live_max.First();
                    viewODUS.SelectedModelItem.ImportRow(tmpOdu);
                    odac.Model = tmpOdu.NameCustomer;
                    odac.CoolCap = tmpOdu.CoolCap;
                    odac.HeatCap = tmpOdu.HeatCap;

                    odac.Name = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? tmpOdu.NameCustomer : tmpOdu.NameCustomer;
                    odac.ImgFileName = tmpOdu.Pic_Name;

                    // Only the unit fields and CurCapacityPercent change here. ActualBurthen,
                    // ActualBurthenSH and the PI values keep whatever they held before this call.
                    viewODUS.CurCapacityPercent = idusAllCool / tmpOdu.CoolCap;

                    viewODUS.ImgItemsList.Rows.Clear();
                    viewODUS.BranchsOfOdus.Clear();
                    // Unlike the step-down path, the fallback also rebuilds Components, adding the
                    // NameCustomer of each matched part in list order.
                    viewODUS.Components.Clear();

                    if (tmpOdu.Components != "-" && !string.IsNullOrEmpty(tmpOdu.Components))
                    {
                        List<odusRow> allOdus = VALVAFEN.ModelView.View_Common.GetOdusList(_Floor) as List<odusRow>;
                        var orderComp = 0;
                        var strComs = tmpOdu.Components.Split(',', '，');
                        for (var i = 0; i < strComs.Length; i++)
                        {
                            var strCom = strComs[i];
                            var tempOdu = allOdus.Find(o => o.NameCustomer == strCom);
                            if (tempOdu != null)
                            {
                                viewODUS.Components.Add(tempOdu.NameCustomer);
                                var newItem = viewODUS.ImgItemsList.NewodusRow();
                                newItem.ItemArray = tempOdu.ItemArray;
                                newItem.ID = orderComp;
                                viewODUS.ImgItemsList.Rows.Add(newItem);
                                orderComp++;

                                viewODUS.BranchsOfOdus.Add(new VALVAFEN.ACSystem.BranchUnit());
                            }
                        }

                        if (orderComp > 0)
                        {
                            viewODUS.BranchsOfOdus.RemoveAt(orderComp - 1);
                        }
                    }

                    foreach (var branch in viewODUS.BranchsOfOdus)
                    {
                        var tempBranch = branch;

                        if (_Floor.IsHeatPump == (int)VALVAFEN.Common.FunType.HeatRecovery)
                        {
                            tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Heat_Recovery_complex_Branch);
                        }
                        else
                        {
                            tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Abnormal_complex_Branch);
                        }
                    }
                }
                else
                {
                    // When no row passes the filter, error 24007 is recorded and true is still
                    // returned. The selection and OUT_Unit stay unchanged, so callers must inspect
                    // ErrorMsg to see the failure.
                    var strContent = VALVAFEN.Comm.Localization.GetShonMsg("24007");//当前匹配机型数据错误。
                    odac.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg
                    {
                        Id = 24007,
                        FloorId = _Floor.FloorId,
                        FloorName = _Floor.FloorName,
                        Content = strContent,
                        UnitType = (int)VALVAFEN.Common.UnitType.odus,
                    });
                    return true;
                }

                // OUT_Unit is pointed at the floor's first ODAC unit, which now carries the new
                // model's name, capacities and image.
                viewODUS.OUT_Unit = odac;
                bOK = true;
            }
            else if (heatingCool == 1)//单制热。
            {
                List<odusRow> odus_live_max = new List<odusRow>();
                if (project.AdjustType == 0)
                {
                    odusLstTmp.ForEach(o =>
                    {
                        // Same three rejection tests as the cooling fallback, applied to heating
                        // capacity and the heating factors. When A·B·C is 1 or more, the loss is
                        // zero or negative, so only the coverage and MA2 tests can reject a row.
                        if (((o.HeatCap - (double)o.HeatCap * dModifyA_H * dModifyB_H * dModifyC_H) > 2 * VALVAFEN.Common.Utiltity.ConvertDouble(totalFloorBurthenHeating, 2) ||
                            !(VALVAFEN.Common.Utiltity.ConvertDouble(o.HeatCap * dModifyA_H * dModifyB_H * dModifyC_H, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(totalFloorBurthenHeating, 2))) ||
                            o.MA2 == 0)
                        {
                            return;
                        }

                        odus_live_max.Add(o);
                    });
                    odus_live_max = odus_live_max.OrderBy(o => o.HeatCap).ToList();
                }
                else
                {
                    odusLstTmp.ForEach(o =>
                    {
                        // For AdjustType other than 0, the target is the larger of the indoor-unit
                        // and room heating loads.
                        if (((o.HeatCap - (double)o.HeatCap * dModifyA_H * dModifyB_H * dModifyC_H) > 2 * VALVAFEN.Common.Utiltity.ConvertDouble(douTotalFloorBurthenRoomMaxHeat, 2) ||
                            !(VALVAFEN.Common.Utiltity.ConvertDouble(o.HeatCap * dModifyA_H * dModifyB_H * dModifyC_H, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(douTotalFloorBurthenRoomMaxHeat, 2))) ||
                            o.MA2 == 0)
                        {
                            return;
                        }

                        odus_live_max.Add(o);
                    });
                    odus_live_max = odus_live_max.OrderBy(o => o.HeatCap).ToList();
                }

                if (odus_live_max.Count > 0)
                {
                    viewODUS.SelectedModelItem.Rows.Clear();
                    var tmpOdu = odus_live_max.First();
                    viewODUS.SelectedModelItem.ImportRow(odus_live_max.First());
                    odac.Model = tmpOdu.NameCustomer;
                    odac.CoolCap = tmpOdu.CoolCap;
                    odac.HeatCap = tmpOdu.HeatCap;
                    odac.ImgFileName = odus_live_max.First().Pic_Name;

                    odac.Name = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? tmpOdu.NameCustomer : tmpOdu.NameCustomer;

                    // The stored ratio still uses cooling capacity, even though the row was chosen
                    // by heating.
                    viewODUS.CurCapacityPercent = idusAllCool / tmpOdu.CoolCap;

                    viewODUS.ImgItemsList.Rows.Clear();
                    viewODUS.BranchsOfOdus.Clear();
                    viewODUS.Components.Clear();

                    if (tmpOdu.Components != "-" && !string.IsNullOrEmpty(tmpOdu.Components))
                    {
                        List<odusRow> allOdus = VALVAFEN.ModelView.View_Common.GetOdusList(_Floor) as List<odusRow>;
                        var orderComp = 0;
                        var strComs = tmpOdu.Components.Split(',', '，');
                        for (var i = 0; i < strComs.Length; i++)
                        {
                            var strCom = strComs[i];
                            var tempOdu = allOdus.Find(o => o.NameCustomer == strCom);
                            if (tempOdu != null)
                            {
                                viewODUS.Components.Add(tempOdu.NameCustomer);
                                var newItem = viewODUS.ImgItemsList.NewodusRow();
                                newItem.ItemArray = tempOdu.ItemArray;
                                newItem.ID = orderComp;
                                viewODUS.ImgItemsList.Rows.Add(newItem);
                                orderComp++;

                                viewODUS.BranchsOfOdus.Add(new VALVAFEN.ACSystem.BranchUnit());
                            }
                        }

                        if (orderComp > 0)
                        {
                            viewODUS.BranchsOfOdus.RemoveAt(orderComp - 1);
                        }
                    }

                    foreach (var branch in viewODUS.BranchsOfOdus)
                    {
                        var tempBranch = branch;

                        if (_Floor.IsHeatPump == (int)VALVAFEN.Common.FunType.HeatRecovery)
                        {
                            tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Heat_Recovery_complex_Branch);
                        }
                        else
                        {
                            tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Abnormal_complex_Branch);
                        }
                    }
                }
                else
                {
                    // Error 24008 is recorded, and true is returned as in the cooling fallback.
                    var strContent = VALVAFEN.Comm.Localization.GetShonMsg("24008");//当前匹配机型数据错误。
                    odac.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg
                    {
                        Id = 24008,
                        FloorId = _Floor.FloorId,
                        FloorName = _Floor.FloorName,
                        Content = strContent,
                        UnitType = (int)VALVAFEN.Common.UnitType.odus,
                    });
                    return true;
                }

                viewODUS.OUT_Unit = odac;
                bOK = true;
            }
            else if (heatingCool == 2)//热回收。
            {
                // Heat-recovery fallback: a row must pass both the cooling test and the heating
                // test, using the factors passed in.
                var odus_live_max = new List<odusRow>();
                var douFloorCooling_final = floorCooling;
                var douFloorHeating_final = totalFloorBurthenHeating;
                // Only AdjustType 1 switches to the room-maximum loads, rounded to two places; any
                // other value keeps the indoor-unit loads.
                if (project.AdjustType == 1)
                {
                    douFloorCooling_final = VALVAFEN.Common.Utiltity.ConvertDouble(douFloorCooling, 2);
                    douFloorHeating_final = VALVAFEN.Common.Utiltity.ConvertDouble(douTotalFloorBurthenRoomMaxHeat, 2);
                }

                odusLstTmp.ForEach(o =>
                {
                    if (((o.CoolCap - (double)o.CoolCap * dModifyA_C * dModifyB_C * dModifyC_C) > 2 * VALVAFEN.Common.Utiltity.ConvertDouble(douFloorCooling_final, 2) ||
                    !(VALVAFEN.Common.Utiltity.ConvertDouble(o.CoolCap * dModifyA_C * dModifyB_C * dModifyC_C, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(douFloorCooling_final, 2))) ||
                    o.MA2 == 0)
                    {
                        return;
                    }

                    if (((o.HeatCap - (double)o.HeatCap * dModifyA_H * dModifyB_H * dModifyC_H) > 2 * VALVAFEN.Common.Utiltity.ConvertDouble(douFloorHeating_final, 2) ||
                    !(VALVAFEN.Common.Utiltity.ConvertDouble(o.HeatCap * dModifyA_H * dModifyB_H * dModifyC_H, 2) >= VALVAFEN.Common.Utiltity.ConvertDouble(douFloorHeating_final, 2))) ||
                    o.MA2 == 0)
                    {
                        return;
                    }

                    odus_live_max.Add(o);
                });
                // Rows passing both tests are ordered by heating capacity. The chosen row is the
                // smallest by heating, which need not be the smallest by cooling.
                odus_live_max = odus_live_max.OrderBy(o => o.HeatCap).ToList();

                if (odus_live_max.Count > 0)
                {
                    viewODUS.SelectedModelItem.Rows.Clear();
                    var tmpOdu = odus_live_max.First();
                    viewODUS.SelectedModelItem.ImportRow(odus_live_max.First());
                    // Model comes from Name here, or from NameCN when Name is "-", whereas the
                    // other paths copy NameCustomer into Model.
                    if (odus_live_max.First().Name.Equals("-"))
                    {
                        odac.Model = odus_live_max.First().NameCN;
                    }
                    else
                    {
                        odac.Model = odus_live_max.First().Name;
                    }

                    odac.ImgFileName = odus_live_max.First().Pic_Name;
                    odac.CoolCap = tmpOdu.CoolCap;
                    odac.HeatCap = tmpOdu.HeatCap;

                    odac.Name = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? tmpOdu.NameCustomer : tmpOdu.NameCustomer;

                    viewODUS.CurCapacityPercent = idusAllCool / tmpOdu.CoolCap;

                    viewODUS.ImgItemsList.Rows.Clear();
                    viewODUS.BranchsOfOdus.Clear();
                    viewODUS.Components.Clear();

                    if (tmpOdu.Components != "-" && !string.IsNullOrEmpty(tmpOdu.Components))
                    {
                        List<odusRow> allOdus = VALVAFEN.ModelView.View_Common.GetOdusList(_Floor) as List<odusRow>;
                        var orderComp = 0;
                        var strComs = tmpOdu.Components.Split(',', '，');
                        for (var i = 0; i < strComs.Length; i++)
                        {
                            var strCom = strComs[i];
                            var tempOdu = allOdus.Find(o => o.NameCustomer == strCom);
                            if (tempOdu != null)
                            {
                                viewODUS.Components.Add(tempOdu.NameCustomer);
                                var newItem = viewODUS.ImgItemsList.NewodusRow();
                                newItem.ItemArray = tempOdu.ItemArray;
                                newItem.ID = orderComp;
                                viewODUS.ImgItemsList.Rows.Add(newItem);
                                orderComp++;

                                viewODUS.BranchsOfOdus.Add(new VALVAFEN.ACSystem.BranchUnit());
                            }
                        }

                        if (orderComp > 0)
                        {
                            viewODUS.BranchsOfOdus.RemoveAt(orderComp - 1);
                        }
                    }

                    foreach (var branch in viewODUS.BranchsOfOdus)
                    {
                        var tempBranch = branch;

                        if (_Floor.IsHeatPump == (int)VALVAFEN.Common.FunType.HeatRecovery)
                        {
                            tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Heat_Recovery_complex_Branch);
                        }
                        else
                        {
                            tempBranch.Model = GetBranchModel(_Floor, 0, VALVAFEN.Common.BranchType.Abnormal_complex_Branch);
                        }
                    }
                }
                else
                {
                    // Heat recovery records the same message 24008 used by the heating fallback
                    // and still returns true.
                    var strContent = VALVAFEN.Comm.Localization.GetShonMsg("24008");//当前匹配机型数据错误。
                    odac.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg
                    {
                        Id = 24008,
                        FloorId = _Floor.FloorId,
                        FloorName = _Floor.FloorName,
                        Content = strContent,
                        UnitType = (int)VALVAFEN.Common.UnitType.odus,
                    });
                    return true;
                }

                viewODUS.OUT_Unit = odac;
                bOK = true;
            }
            else
            {
                // For a heatingCool outside 0–2, the matching factors are read again from the
                // view's current capacity ratio, and the method runs again with them and the same
                // mode. This call returns true when that call does.
                dModifyA_C = GetMatchCoefficientCoefficient(_Floor, 1, viewODUS.CurCapacityPercent, 1);
                dModifyA_H = GetMatchCoefficientCoefficient(_Floor, 2, viewODUS.CurCapacityPercent, 1);

                if (AutoAdjustOdusDt(_Floor, project, heatingCool, dModifyA_C, dModifyB_C, dModifyC_C, dModifyA_H, dModifyB_H, dModifyC_H, dModifyA_C_PI, dModifyA_H_PI))
                {
                    bOK = true;
                }
            }

            // For modes 0–2, bOK is true here after a fallback replacement has been applied.
            return bOK;
        }
    }
}
