/*
 * Checks one floor's piping design in two ways: whether the selected outdoor unit can carry the
 * indoor units' corrected loads, and whether each mode converter's branches stay within capacity
 * and unit-count limits. AdjustOdusDt adds up a corrected cooling and heating load for every
 * indoor unit in every room and scales the totals. It then compares them with the outdoor unit's
 * corrected rated capacity for the requested mode and writes the rated values to the outdoor view
 * only when the check passes. The mode converter checks sum branch kW per port and against a total
 * limit chosen by MaxSplitCount. They record problems as UnitErrorMsg entries on the units and
 * mark the offending connection lines through DrawConnectLines. The upstream and downstream
 * helpers find the branch unit whose port meets a given connection point and pass it on to a
 * further check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaRa;
using VALVAFEN.Common;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using AlteVan;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using VALVAFEN.Comm;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// Parameter heatingCool selects the check: 0 cooling, 1 heating, 2 all-year (both must
        /// pass); any other value runs the load sums but compares nothing. The _C and _H modifiers
        /// scale the outdoor rated capacities, and dModifyC_C and dModifyC_H are also applied to
        /// each indoor unit's load so both sides of the comparison carry the same factor.
        /// </summary>
        public static void AdjustOdusDt(Floor _Floor, ProjectInfo project, int heatingCool, double dModifyA_C, double dModifyB_C, double dModifyC_C, double dModifyA_H, double dModifyB_H, double dModifyC_H, double dModifyA_C_PI, double dModifyA_H_PI)
        {
            // First() throws InvalidOperationException on an empty list, so the floor must already
            // hold at least one outdoor view and one outdoor unit before this is called; only the
            // first of each is checked.
            View_ODUS viewODUS = _Floor.ViewODUSList.First();
            ODACUnit odacUnit = _Floor.ODACUnitList.First();
            // Messages are cleared before anything else, so each call reports only its own
            // findings; the early return below leaves both lists empty.
            viewODUS.OUT_Unit.ErrorMsg.Clear();
            odacUnit.ErrorMsg.Clear();
            // With no selected model there is no rated capacity to compare against, so nothing is
            // computed and the outdoor view's burden values are left as they were.
            if (viewODUS.SelectedModelItem == null || viewODUS.SelectedModelItem.Rows.Count == 0) return;
            db5DataSet.odusRow firstSelectedOdu = viewODUS.GetSelectModelItem();
            double dblRatedCoolCap = firstSelectedOdu.CoolCap;
            double dblRatedHtCap = firstSelectedOdu.HeatCap;
            double dblRatedCoPower = firstSelectedOdu.RatedCoPower;
            double dblRatedHtPower = firstSelectedOdu.RatedHtPower;
            double dblCurCapPercent = viewODUS.CurCapacityPercent;
            // Used below as the divisor of both summed loads; a zero value would make the double
            // division produce infinity or NaN rather than throw.
            double dblUnitCapPercent = viewODUS.CapacityPercent;
            double dblDBTD_C = _Floor.OutDBT_C;
            double dblDBTD_H = _Floor.OutDBT_H;
            double dblWBTD_H = _Floor.OutWBT_H;
            double dblRelativeHumidity_H = _Floor.RelativeHumidity_H;
            double dblMaxFallHeight = _Floor.MaxFallHeight;
            double dblTotalPipeLength = _Floor.TotalPipeLength;
            double dblOdusAirCoolActualBurthen = 0;
            double dblOdusAirCoolActualBurthenSH = 0;
            double dblOdusHeatActualBurthen = 0;
            // Sum of room or area loads, used only by the extra cooling condition when
            // project.AdjustType is 1.
            double dblAreaRoomBurthen = 0;
            // Each room adds its indoor units' corrected loads to the floor totals; a floor with
            // no rooms leaves the totals at zero.
            foreach (RoomUnit roomUnit in _Floor.AllRoomUnit)
            {
                double dblIDUDBTD_C = roomUnit.InDBT_C; ;
                double dblIDUWBTD_C = roomUnit.InWBT_C;
                double dblRelativeHumidity_C = roomUnit.RelativeHumidity_C;
                double dblIDUDBTD_H = roomUnit.InDBT_H;
                // The environment temperature correction is fetched once per room, with true for
                // cooling and false for heating, and shared by all indoor units in that room.
                double dblIDUC_C = GetEnvironmentTempModify(_Floor, true, roomUnit);
                double dblIDUC_H = GetEnvironmentTempModify(_Floor, false, roomUnit);
                // A room flagged IsRoomArea contributes its area-based cooling load, otherwise its
                // room load.
                dblAreaRoomBurthen += roomUnit.IsRoomArea ? roomUnit.AreaBurthen_C : roomUnit.RoomBurthen;
                double dblRoomActualBurthen = 0;

                double dblRoomActualBurthenH = 0;
                // Units are taken in ascending order of rated cooling capacity; the sums built in
                // this loop give the same totals in any order.
                List<View_IDUS> listViewIDUS = roomUnit.ListViewIDUS.OrderBy(o => o.IN_Unit.CoolCap).ToList();
                foreach (View_IDUS childView in listViewIDUS)
                {
                    // Piping length from this indoor unit to the outdoor unit feeds the
                    // fall-height coefficient; the mode argument 1 asks for the cooling
                    // coefficient and 2 for the heating one.
                    double iduToOduLength = GetIDUToODUPipingLength(_Floor, childView, false);
                    double airCoolFallH_Cofficien = GetIDUFallHeightCoefficien(_Floor, 1, childView.FallHeight, iduToOduLength, firstSelectedOdu);
                    double airHeatFallH_Cofficien = GetIDUFallHeightCoefficien(_Floor, 2, childView.FallHeight, iduToOduLength, firstSelectedOdu);
                    double dblRatedCoolCapIDU = childView.IN_Unit.CoolCap;
                    double dblRatedHtCapIDU = childView.IN_Unit.HeatCap;
                    // Corrected cooling load is rated capacity times the room temperature factor,
                    // the fall-height coefficient and the outdoor correction C, e.g. 2.8 × 0.95 ×
                    // 0.98 × 1.0 = 2.6068.
                    double dblIDUAirActualCoolBurthen = dblRatedCoolCapIDU * dblIDUC_C * airCoolFallH_Cofficien * dModifyC_C;
                    childView.ActualBurthen = dblIDUAirActualCoolBurthen;
                    double dblIDUAirActualHeatBurthen = dblRatedHtCapIDU * dblIDUC_H * airHeatFallH_Cofficien * dModifyC_H;
                    childView.ActualBurthenH = dblIDUAirActualHeatBurthen;
                    //根据热湿特性的修正值
                    double dblShowHeatA_D = GetShowHeatModify_In(_Floor, childView, roomUnit);
                    // The sensible share uses the heat-humidity factor in place of dModifyC_C, so
                    // it is stored separately from the total load.
                    childView.ActualBurthenSH = dblRatedCoolCapIDU * dblIDUC_C * airCoolFallH_Cofficien * dblShowHeatA_D;//显热

                    // When CoolCalType is 1 the room sum uses the sensible factor and drops
                    // dModifyC_C; otherwise it adds the same value as the unit's total cooling
                    // load. E.g. 2.8 × 0.95 × 0.98 × 0.8 = 2.08544 in the first case.
                    dblRoomActualBurthen += dblRatedCoolCapIDU * dblIDUC_C * airCoolFallH_Cofficien * (_Floor.CoolCalType == 1 ? 1 : dModifyC_C) * (_Floor.CoolCalType == 1 ? dblShowHeatA_D : 1);
                    dblRoomActualBurthenH += dblIDUAirActualHeatBurthen;

                }
                dblOdusAirCoolActualBurthen += dblRoomActualBurthen;
                dblOdusHeatActualBurthen += dblRoomActualBurthenH;
            }
            // A failed minimum-connection check adds message 22040 but does not stop the capacity
            // comparison that follows.
            bool isOk = CheckMiniConnIDUCount(_Floor, "");
            if (!isOk) 
            {
                string msgStr = VALVAFEN.Comm.Localization.GetShonMsg("22040");
                odacUnit.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg()
                {
                    Id = 22040,
                    FloorId = _Floor.FloorId,
                    FloorName = _Floor.FloorName,
                    Content = msgStr,
                    UnitType = (int)UnitType.odus
                });
            }

            // Both totals are divided by the unit's capacity percent and then multiplied by the
            // shared project modification factor, e.g. a 20 kW sum with a percent of 1.25 and
            // factor 1.0 gives 16 kW.
            dblOdusAirCoolActualBurthen = dblOdusAirCoolActualBurthen / dblUnitCapPercent;
            dblOdusHeatActualBurthen = dblOdusHeatActualBurthen / dblUnitCapPercent;
            dblOdusAirCoolActualBurthen *= mdouProjectModification;
            dblOdusHeatActualBurthen *= mdouProjectModification;

            // Outdoor-side sensible correction, the counterpart of the per-unit factor used at the
            // indoor side.
            double dblA_C_Modify = GetShowHeatModify_Out(_Floor, firstSelectedOdu);

            // Rated outdoor capacities carry the same A, B and C factors; the sensible form swaps
            // C for the outdoor sensible correction.
            double dblCoolAirRatedBurthen = dblRatedCoolCap * dModifyA_C * dModifyB_C * dModifyC_C;
            double dblHeatAirRatedBurthen = dblRatedHtCap * dModifyA_H * dModifyB_H * dModifyC_H;
            double dblCoolAirRatedShowBurthen = dblRatedCoolCap * dModifyA_C * dModifyB_C * dblA_C_Modify;
            // This value mirrors the CoolCalType rule of the room sum, so the cooling check
            // compares like with like: sensible against sensible when CoolCalType is 1, total
            // against total otherwise.
            double dblCoolAirRatedShowBurthenH = dblRatedCoolCap * dModifyA_C * dModifyB_C * (_Floor.CoolCalType == 1 ? 1 : dModifyC_C) * (_Floor.CoolCalType == 1 ? dblA_C_Modify : 1);
            // All compared values go through ConvertDouble with precision 2 before the checks, so
            // both sides of each comparison get the same treatment.
            dblCoolAirRatedShowBurthenH = VALVAFEN.Common.Utiltity.ConvertDouble(dblCoolAirRatedShowBurthenH, 2);
            dblOdusAirCoolActualBurthen = VALVAFEN.Common.Utiltity.ConvertDouble(dblOdusAirCoolActualBurthen, 2);
            dblCoolAirRatedShowBurthenH = VALVAFEN.Common.Utiltity.ConvertDouble(dblCoolAirRatedShowBurthenH, 2);
            dblAreaRoomBurthen = VALVAFEN.Common.Utiltity.ConvertDouble(dblAreaRoomBurthen, 2);

            dblHeatAirRatedBurthen = VALVAFEN.Common.Utiltity.ConvertDouble(dblHeatAirRatedBurthen, 2);
            dblOdusHeatActualBurthen = VALVAFEN.Common.Utiltity.ConvertDouble(dblOdusHeatActualBurthen, 2);

            //选型新风机组,选型必然通过选型
            if (IsAllNewWind(_Floor))
            {
                dblOdusAirCoolActualBurthen = 0;
                dblAreaRoomBurthen = 0;
                dblOdusHeatActualBurthen = 0;
            }

            bool checkResult = true;
            // When the floor holds exactly one indoor unit and its series is NewWind, no
            // comparison is made and no burden is written to the outdoor view.
            if (IsOnlyOneNewWind(_Floor))
            { }
            else
            {
                checkResult = true;
                if (heatingCool == 0)
                {
                    // Cooling passes when the corrected rated value is at least the actual load,
                    // e.g. 15.2 against 16.0 fails.
                    checkResult = dblCoolAirRatedShowBurthenH >= dblOdusAirCoolActualBurthen;
                    if (_Floor.CoolCalType == 1)
                    {
                        // With AdjustType 1 the rated value must also cover the summed room or
                        // area loads, not only the indoor units' corrected loads.
                        if (project.AdjustType == 1)
                        {
                            //产品负载小于房间负荷或者面积负荷时选型异常
                            checkResult = dblCoolAirRatedShowBurthenH >= dblOdusAirCoolActualBurthen && dblCoolAirRatedShowBurthenH >= dblAreaRoomBurthen;
                        }
                    }
                    // On failure message 24036 goes to the first outdoor unit and the view keeps
                    // its previous burden values; only a pass writes the rated cooling and
                    // sensible values.
                    if (checkResult == false)
                    {
                        _Floor.ODACUnitList.First().ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg()
                        {
                            Id = 24036,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = VALVAFEN.Comm.Localization.GetShonMsg("24036"),
                            UnitType = (int)UnitType.odus
                        });
                    }
                    else
                    {
                        viewODUS.ActualBurthen = dblCoolAirRatedBurthen;
                        viewODUS.ActualBurthenSH = dblCoolAirRatedShowBurthen;
                    }
                }
                else if (heatingCool == 1)
                {
                    // Heating fails when the corrected rated heating capacity is below the summed
                    // heating load; equality passes.
                    if (dblHeatAirRatedBurthen < dblOdusHeatActualBurthen)
                    {
                        _Floor.ODACUnitList.First().ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg()
                        {
                            Id = 24036,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = VALVAFEN.Comm.Localization.GetShonMsg("24036"),
                            UnitType = (int)UnitType.odus
                        });
                    }
                    else
                    {
                        viewODUS.ActualBurthenH = dblHeatAirRatedBurthen;
                    }
                }
                else if (heatingCool == 2) //全年模式
                {
                    // All-year mode needs both the cooling and the heating condition; a failure in
                    // either adds a single 24036 message and writes none of the three values.
                    checkResult = dblCoolAirRatedShowBurthenH >= dblOdusAirCoolActualBurthen && dblHeatAirRatedBurthen >= dblOdusHeatActualBurthen;
                    if (_Floor.CoolCalType == 1)
                    {
                        if (project.AdjustType == 1)
                        {
                            checkResult = dblCoolAirRatedShowBurthenH >= dblOdusAirCoolActualBurthen && dblCoolAirRatedShowBurthenH >= dblAreaRoomBurthen && dblHeatAirRatedBurthen >= dblOdusHeatActualBurthen;
                        }
                    }
                    if (checkResult)
                    {
                        viewODUS.ActualBurthen = dblCoolAirRatedBurthen;
                        viewODUS.ActualBurthenSH = dblCoolAirRatedShowBurthen;
                        viewODUS.ActualBurthenH = dblHeatAirRatedBurthen;
                    }
                    else
                    {
                        _Floor.ODACUnitList.First().ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg()
                        {
                            Id = 24036,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = VALVAFEN.Comm.Localization.GetShonMsg("24036"),
                            UnitType = (int)UnitType.odus
                        });
                    }
                }
            }
        }

        //判断是不是选型只有新风
        public static bool IsAllNewWind(Floor CurrentFloor)
        {
            // True only when the floor's unit mix is reported as OnlyFreshAir; every other mix
            // returns false.
            EUnitContainType containType = View_Common.GetUnitContainTypeByFloor(CurrentFloor);
            if (containType ==  EUnitContainType.OnlyFreshAir)
            {
                return true;
            }
            return false;
        }
        public static bool IsOnlyOneNewWind(Floor CurrentFloor)
        {
            // True only when the floor has exactly one indoor view and its series is the string
            // NewWind; an empty floor returns false.
            int count = CurrentFloor.AllViewIDUS.Count;
            int newCount = CurrentFloor.AllViewIDUS.Count(item =>
                item.IN_Unit.Serial == "NewWind") ;
            if (count == 1 && newCount == 1)
            {
                return true;
            }
            else 
            {
                return false;
            }
        }

        /// <summary>
        /// 自动检查该子结点是否满足型号选配要求
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="unit"></param>
        /// <returns>true完全符合,false与集分歧器的型号选配要求,弹出窗口提示并显示集分歧器的建议型号</returns>
        public static bool AutoCheckModeConvert(Floor _Floor, ProjectInfo currProject, ModeConvertUnit unit)
        {
            // Checks each non-entrance port of one mode converter and the converter's total kW,
            // and returns false if any limit is broken. Unlike CheckModeConvert, it removes
            // messages whose condition no longer holds and avoids some duplicates, so it can be
            // re-run after each edit. It also collects ports to pass to RetSetModeConvertPoints.
            bool result = true;
            List<ConnectPoint> listModeConvert = new List<ConnectPoint>();
            List<ConnectPoint> listNoModeConvert = new List<ConnectPoint>();
            // Every connection line on the floor loses its error mark first, so only lines marked
            // during this call stay highlighted.
            foreach (var item in _Floor.conLineList.FindAll(l=>l.isError))
            {
                item.isError = false;
            }
            LocalUnits localUnitSymbol = UnitConversion.GetUnitSymbol();
            double dblTotalKw = 0;
            // Four ascending kW limits: A is the per-port limit, B the limit for a single-unit
            // port on a multi-split converter, and A to D the total limits for MaxSplitCount 1, 2,
            // 4 and 8.
            double dblModeA = 14.2;
            double dblModeB = 28.0;
            double dblModeC = 45;
            double dblModeD = 68;
            // The AREA setting and the plug configuration replace the default limits with other
            // sets; the checks below use whichever set applies.
            if (LocalSetting.SettingPar.AREA == "2")
            {
                dblModeA = 48.5;
                dblModeB = 96;
                dblModeC = 154;
                dblModeD = 232;
            }
            if (PlugConfig.IsActive(_Floor) && LocalSetting.SettingPar.AREA == "3")
            {
                dblModeA = 14.214536928487691;
                dblModeB = 28.13599062133646;
                dblModeC = 45.1348182883939;
                dblModeD = 67.99531066822978;
            }
            //考虑连接配管长度
            foreach (ConnectPoint item in unit.connectPointList)
            {
                // The entrance is the converter's inlet, not a branch, so it counts toward neither
                // the per-port nor the total kW.
                if (item.Position != "entrance")
                {
                    // More than 8 indoor units behind one port always fails; this message is
                    // appended on every call without a duplicate check, and the kW checks still
                    // run for the port.
                    int idusCount = GetQuantityOfIndoorUnitForModeConvertorSelf(_Floor, item);
                    if (idusCount > 8)//true 表示超8台室内机
                    {
                        // The port label is the part of Position after the first underscore, so
                        // every non-entrance Position must contain an underscore or this indexing
                        // throws IndexOutOfRangeException.
                        string strTemp = item.Position.Split('_')[1];

                        if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                        {
                            // With the lang-zh language setting, the label goes through
                            // GetNumbCNByEn before it is placed in the message.
                            strTemp = DrawConnectLines.GetNumbCNByEn(strTemp);
                        }
                        string errorMsg = unit.UnitFlag + strTemp + VALVAFEN.Comm.Localization.GetShonMsg("24015");
                        result = false;
                        unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24015,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = errorMsg,
                            UnitType = (int)UnitType.modeConvert
                        });
                        DrawConnectLines.ErrorConnectLineByConnectPoint(_Floor, currProject, item);
                    }
                    // Port kW comes from GetEachBranchOfModeConvertKw with both flags true;
                    // CheckModeConvert passes false as the last flag.
                    double dblKw = GetEachBranchOfModeConvertKw(_Floor, item, true, true);
                    dblTotalKw += dblKw;
                    //kw与功能模块容量不匹配
                    if (idusCount == 1)//只有一个连接口，对象为下游室内机
                    {
                        // A single-split converter allows only limit A on its one connected unit.
                        if (unit.MaxSplitCount == 1)
                        {
                            if (dblKw > dblModeA)
                            {
                                string strTemp = item.Position.Split('_')[1];
                                if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                                {
                                    strTemp = DrawConnectLines.GetNumbCNByEn(strTemp);
                                }
                                string errorMsg = unit.UnitFlag + strTemp + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("24016"), ObjectExtensions.ToOutputUnit(dblModeA, UnitCode.CapacityUnit, false) + localUnitSymbol.CapacityUnitStr);
                                result = false;
                                // Find returns the first 24016 entry; a new entry is added only
                                // when that entry's text does not already contain this port's
                                // message, so repeated calls for the same port do not stack.
                                UnitErrorMsg errorInfo = unit.ErrorMsg.Find(p => p.Id == 24016);
                                if (errorInfo != null)
                                {
                                    if (!errorInfo.Content.Contains(errorMsg))
                                    {
                                        unit.ErrorMsg.Add(new UnitErrorMsg()
                                        {
                                            Id = 24016,
                                            FloorId = _Floor.FloorId,
                                            FloorName = _Floor.FloorName,
                                            Content = errorMsg,
                                            UnitType = (int)UnitType.modeConvert
                                        });
                                    }
                                }
                                else
                                {
                                    unit.ErrorMsg.Add(new UnitErrorMsg()
                                    {
                                        Id = 24016,
                                        FloorId = _Floor.FloorId,
                                        FloorName = _Floor.FloorName,
                                        Content = errorMsg,
                                        UnitType = (int)UnitType.modeConvert
                                    });
                                }
                                //选定的管道标识
                                DrawConnectLines.ErrorConnectLineByConnectPoint(_Floor, currProject, item);
                            }
                            else
                            {
                                // When the port is within limit, the first 24016 entry is removed,
                                // whichever port it was raised for.
                                UnitErrorMsg errorInfo = unit.ErrorMsg.Find(p => p.Id == 24016);
                                if (errorInfo != null)
                                {
                                    //剔除已满足要求的错误项
                                    unit.ErrorMsg.Remove(errorInfo);
                                }
                            }
                        }
                        else 
                        {
                            // On a multi-split converter, a port with one unit falls into one of
                            // three bands. E.g. with A = 14.2 and B = 28: 10 kW on a union point
                            // is queued for reassignment, 20 kW to an idac tail that is not a
                            // union point is queued the other way, and 30 kW raises 24017.
                            if (dblKw <= dblModeA)
                            {
                                if (item.UnionPoint)
                                {
                                    listModeConvert.Add(item);
                                }
                            }
                            else if (dblKw <= dblModeB)
                            {
                                // Only ports whose tail unit is named idac and is not a union
                                // point are queued with the true flag.
                                if (item.tailUnit.conUnitName == "idac")
                                {
                                    if (!item.UnionPoint)
                                        listNoModeConvert.Add(item);
                                }
                            }
                            else if (dblKw > dblModeB)
                            {
                                string strTemp = item.Position.Split('_')[1];
                                if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                                {
                                    strTemp = DrawConnectLines.GetNumbCNByEn(strTemp);
                                }
                                // Message 24017 names limit B converted to the display capacity
                                // unit; it is appended without a duplicate check.
                                string errorMsg = unit.UnitFlag + strTemp + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("24017"),
                                    ObjectExtensions.ToOutputUnit(dblModeB, UnitCode.CapacityUnit, false) + localUnitSymbol.CapacityUnitStr);
                                result = false;
                                unit.ErrorMsg.Add(new UnitErrorMsg()
                                {
                                    Id = 24017,
                                    FloorId = _Floor.FloorId,
                                    FloorName = _Floor.FloorName,
                                    Content = errorMsg,
                                    UnitType = (int)UnitType.modeConvert,
                                });
                                DrawConnectLines.ErrorConnectLineByConnectPoint(_Floor, currProject, item);
                            }
                            else
                            {
                                UnitErrorMsg errorInfo = unit.ErrorMsg.Find(p => p.Id == 24017);
                                if (errorInfo != null)
                                {
                                    //剔除已满足要求的错误项
                                    unit.ErrorMsg.Remove(errorInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Ports with zero or several indoor units are held to limit A regardless
                        // of MaxSplitCount.
                        if (dblKw > dblModeA)
                        {
                            string strTemp = item.Position.Split('_')[1];
                            if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                            {
                                strTemp = DrawConnectLines.GetNumbCNByEn(strTemp);
                            }
                            string errorMsg = unit.UnitFlag + strTemp + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("24016"),
                                ObjectExtensions.ToOutputUnit(dblModeA, UnitCode.CapacityUnit, false) + localUnitSymbol.CapacityUnitStr);
                            result = false;
                            UnitErrorMsg errorInfo = unit.ErrorMsg.Find(p => p.Id == 24016);
                            if (errorInfo != null)
                            {
                                if (!errorInfo.Content.Contains(errorMsg))
                                {
                                    unit.ErrorMsg.Add(new UnitErrorMsg()
                                    {
                                        Id = 24016,
                                        FloorId = _Floor.FloorId,
                                        FloorName = _Floor.FloorName,
                                        Content = errorMsg,
                                        UnitType = (int)UnitType.modeConvert
                                    });
                                }
                            }
                            else
                            {
                                unit.ErrorMsg.Add(new UnitErrorMsg()
                                {
                                    Id = 24016,
                                    FloorId = _Floor.FloorId,
                                    FloorName = _Floor.FloorName,
                                    Content = errorMsg,
                                    UnitType = (int)UnitType.modeConvert
                                });
                            }
                            DrawConnectLines.ErrorConnectLineByConnectPoint(_Floor, currProject, item);
                        }
                        else
                        {
                            // A passing union point is queued for reassignment with the false flag
                            // before the stale message is cleared.
                            if (item.UnionPoint)
                            {
                                listModeConvert.Add(item);
                            }
                            UnitErrorMsg errorInfo = unit.ErrorMsg.Find(p => p.Id == 24016);
                            string strTemp = item.Position.Split('_')[1];
                            if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                            {
                                strTemp = DrawConnectLines.GetNumbCNByEn(strTemp);
                            }
                            // The same text a failure would produce is rebuilt so that the first
                            // 24016 entry is removed only when it belongs to this port.
                            string errorMsg = unit.UnitFlag + strTemp + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("24016"),
                                ObjectExtensions.ToOutputUnit(dblModeA, UnitCode.CapacityUnit, false) + localUnitSymbol.CapacityUnitStr);
                            if (errorInfo != null)
                            {
                                if (errorInfo.Content.Contains(errorMsg))
                                    unit.ErrorMsg.Remove(errorInfo);
                            }
                        }
                    }
                }
            }
            // The total over all ports is checked against the limit for MaxSplitCount 1, 2, 4 or
            // 8, e.g. 12 + 15 + 20 = 47 kW on a 4-way unit exceeds 45 and raises 24031. Any other
            // MaxSplitCount skips the total check.
            if (unit.MaxSplitCount == 1)
            {
                //总kw与功能模块容量不匹配
                if (dblTotalKw > dblModeA)
                {
                    string errorMsg = unit.UnitFlag + string
                        .Format(VALVAFEN.Comm.Localization.GetShonMsg("24031"), ObjectExtensions.ToOutputUnit(dblModeA, UnitCode.CapacityUnit, false) + localUnitSymbol.CapacityUnitStr);
                    result = false;
                    // Only one 24031 entry is kept; a later failure does not replace the text of
                    // an existing one.
                    if (!unit.ErrorMsg.Any(p => p.Id == 24031))
                    {
                        unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24031,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = errorMsg,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                }
                else
                {
                    UnitErrorMsg errorInfo = unit.ErrorMsg.Find(p => p.Id == 24031);
                    if (errorInfo != null)
                    {
                        unit.ErrorMsg.Remove(errorInfo);
                    }
                }
            }
            else if (unit.MaxSplitCount == 2)
            {
                if (dblTotalKw > dblModeB)
                {
                    string errorMsg = unit.UnitFlag + string
                        .Format(VALVAFEN.Comm.Localization.GetShonMsg("24031"), ObjectExtensions.ToOutputUnit(dblModeB, UnitCode.CapacityUnit, false) + localUnitSymbol.CapacityUnitStr);
                    result = false;
                    if (!unit.ErrorMsg.Any(p => p.Id == 24031))
                    {
                        unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24031,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = errorMsg,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                }
                else
                {
                    UnitErrorMsg errorInfo = unit.ErrorMsg.Find(p => p.Id == 24031);
                    if (errorInfo != null)
                    {
                        unit.ErrorMsg.Remove(errorInfo);
                    }
                }
            }
            else if (unit.MaxSplitCount == 4)
            {
                if (dblTotalKw > dblModeC)
                {
                    string errorMsg = unit.UnitFlag + string
                        .Format(VALVAFEN.Comm.Localization.GetShonMsg("24031"), ObjectExtensions.ToOutputUnit(dblModeC, UnitCode.CapacityUnit, false) + localUnitSymbol.CapacityUnitStr);
                    result = false;
                    if (!unit.ErrorMsg.Any(p => p.Id == 24031))
                    {
                        unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24031,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = errorMsg,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                }
                else
                {
                    UnitErrorMsg errorInfo = unit.ErrorMsg.Find(p => p.Id == 24031);
                    if (errorInfo != null)
                    {
                        unit.ErrorMsg.Remove(errorInfo);
                    }
                }
            }
            else if (unit.MaxSplitCount == 8)
            {
                if (dblTotalKw > dblModeD)
                {
                    string errorMsg = unit.UnitFlag + string
                        .Format(VALVAFEN.Comm.Localization.GetShonMsg("24031"), ObjectExtensions.ToOutputUnit(dblModeD, UnitCode.CapacityUnit, false) + localUnitSymbol.CapacityUnitStr);
                    result = false;
                    if (!unit.ErrorMsg.Any(p => p.Id == 24031))
                    {
                        unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24031,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = errorMsg,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                }
                else
                {
                    UnitErrorMsg errorInfo = unit.ErrorMsg.Find(p => p.Id == 24031);
                    if (errorInfo != null)
                    {
                        unit.ErrorMsg.Remove(errorInfo);
                    }
                }
            }
            // Queued points are handed back by ref to RetSetModeConvertPoints, first the non-union
            // idac ports with true and then the union ports with false, after all messages are
            // settled.
            foreach (ConnectPoint item in listNoModeConvert)
            {
                //不排序
                DrawConnectLines.RetSetModeConvertPoints(_Floor, currProject, ref unit, item, true);
            }
            foreach (ConnectPoint item in listModeConvert)
            {
                //不排序
                DrawConnectLines.RetSetModeConvertPoints(_Floor, currProject, ref unit, item, false);
            }
            // False if any port or total limit failed in this call, even when an equal message was
            // already present and not added again.
            return result;
        }

        /// <summary>
        /// 室内机与主干管其间只能有集分歧器存在时验证集分歧器
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="project"></param>
        public static void CheckModeConvertWhenConnect(Floor _Floor, ProjectInfo project)
        {
            // Mode converters are validated only on heat-recovery floors (each unit cools or heats
            // freely), and only when a project is given.
            if (project != null && _Floor.IsHeatPump == (int)VALVAFEN.Common.FunType.HeatRecovery)
            {
                // Each converter is checked in turn and the boolean results are ignored; callers
                // read the outcome from each unit's ErrorMsg and the marked lines.
                foreach (var unit in _Floor.ModeConvertUnitList)
                {
                    AutoCheckModeConvert(_Floor, project, unit);
                }
            }
        }

        /// <summary>
        /// Checks every mode converter on the floor against fixed limits converted with
        /// ToOutputUnit. It only appends messages: nothing is cleared or de-duplicated, so repeated
        /// calls without clearing ErrorMsg stack entries. It applies no AREA or plug configuration
        /// override to the limits.
        /// </summary>
        public static void CheckModeConvert(Floor _Floor, ProjectInfo currProject)
        {
            double dblModeA = ObjectExtensions.ToOutputUnit(14.2, UnitCode.CapacityUnit, true);
            double dblModeB = ObjectExtensions.ToOutputUnit(28.0, UnitCode.CapacityUnit, true);
            double dblModeC = ObjectExtensions.ToOutputUnit(45, UnitCode.CapacityUnit, true);
            double dblModeD = ObjectExtensions.ToOutputUnit(68, UnitCode.CapacityUnit, true);
            LocalUnits localUnitSymbol = UnitConversion.GetUnitSymbol();
            foreach (ModeConvertUnit unit in _Floor.ModeConvertUnitList)
            {
                // The total restarts for each converter, so one converter's ports never count
                // toward another's limit.
                double dblTotalKw = 0;
                //考虑连接配管长度
                foreach (ConnectPoint item in unit.connectPointList)
                {
                    if (item.Position != "entrance")
                    {
                        int idusCount = GetQuantityOfIndoorUnitForModeConvertorSelf(_Floor, item);
                        // As in AutoCheckModeConvert, more than 8 indoor units behind one port
                        // raises 24015, here without the UnitFlag prefix.
                        if (idusCount > 8)//true 表示超8台室内机
                        {
                            string strTemp = item.Position.Split('_')[1];
                            if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                            {
                                strTemp = DrawConnectLines.GetNumbCNByEn(strTemp);
                            }
                            string errorMsg = strTemp + VALVAFEN.Comm.Localization.GetShonMsg("24015");
                            unit.ErrorMsg.Add(new UnitErrorMsg()
                            {
                                Id = 24015,
                                FloorId = _Floor.FloorId,
                                FloorName = _Floor.FloorName,
                                Content = errorMsg,
                                UnitType = (int)UnitType.modeConvert
                            });
                            DrawConnectLines.ErrorConnectLineByConnectPoint(_Floor, currProject, item);
                        }
                        // Branch kW is requested with false as the last flag, unlike the true used
                        // by AutoCheckModeConvert.
                        double dblKw = GetEachBranchOfModeConvertKw(_Floor, item, true, false);
                        dblTotalKw += dblKw;
                        //kw与功能模块容量不匹配
                        if (item.UnionPoint)
                        {
                            if (dblKw > dblModeB)
                            {
                                string strTemp = item.Position.Split('_')[1];
                                if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                                {
                                    strTemp = DrawConnectLines.GetNumbCNByEn(strTemp);
                                }
                                string errorMsg = strTemp + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("24017"),
                                    ObjectExtensions.ToOutputUnit(dblModeB, UnitCode.CapacityUnit, false) + localUnitSymbol.CapacityUnitStr);
                                unit.ErrorMsg.Add(new UnitErrorMsg()
                                {
                                    Id = 24017,
                                    FloorId = _Floor.FloorId,
                                    FloorName = _Floor.FloorName,
                                    Content = errorMsg,
                                    UnitType = (int)UnitType.modeConvert
                                });
                                DrawConnectLines.ErrorConnectLineByConnectPoint(_Floor, currProject, item);
                            }
                        }
                        else
                        {
                            if (dblKw > dblModeA)
                            {
                                string strTemp = item.Position.Split('_')[1];
                                if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                                {
                                    strTemp = DrawConnectLines.GetNumbCNByEn(strTemp);
                                }
                                string errorMsg = strTemp + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("24016"),
                                    ObjectExtensions.ToOutputUnit(dblModeA, UnitCode.CapacityUnit, false) + localUnitSymbol.CapacityUnitStr);
                                unit.ErrorMsg.Add(new UnitErrorMsg()
                                {
                                    Id = 24016,
                                    FloorId = _Floor.FloorId,
                                    FloorName = _Floor.FloorName,
                                    Content = errorMsg,
                                    UnitType = (int)UnitType.modeConvert
                                });
                                DrawConnectLines.ErrorConnectLineByConnectPoint(_Floor, currProject, item);
                            }
                        }
                    }
                }
                // Total limits follow MaxSplitCount 1, 2, 4 and 8 as in AutoCheckModeConvert;
                // unlike the port messages, the 24031 text here carries no capacity unit symbol.
                if (unit.MaxSplitCount == 1)
                {
                    //总kw与功能模块容量不匹配
                    if (dblTotalKw > dblModeA)
                    {
                        string errorMsg = unit.UnitFlag + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("24031"), ObjectExtensions.ToOutputUnit(dblModeA, UnitCode.CapacityUnit, false));
                        unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24031,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = errorMsg,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                }
                else if (unit.MaxSplitCount == 2)
                {
                    if (dblTotalKw > dblModeB)
                    {
                        string errorMsg = unit.UnitFlag + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("24031"), ObjectExtensions.ToOutputUnit(dblModeB, UnitCode.CapacityUnit, false));
                        unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24031,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = errorMsg,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                }
                else if (unit.MaxSplitCount == 4)
                {
                    if (dblTotalKw > dblModeC)
                    {
                        string errorMsg = unit.UnitFlag + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("24031"), ObjectExtensions.ToOutputUnit(dblModeC, UnitCode.CapacityUnit, false));
                        unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24031,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = errorMsg,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                }
                else if (unit.MaxSplitCount == 8)
                {
                    if (dblTotalKw > dblModeD)
                    {
                        string errorMsg = unit.UnitFlag + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("24031"), ObjectExtensions.ToOutputUnit(dblModeD, UnitCode.CapacityUnit, false));
                        unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24031,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = errorMsg,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                }
            }
        }
        /// <summary>
        /// For each indoor unit on a heat-recovery floor, any earlier 24018 message is removed and
        /// then re-raised if CheckModeConvertOfUnit fails. Failures are also logged to the
        /// project-wide selector error list.
        /// </summary>
        public static bool ValidIdusModeConvert(Floor _Floor, ProjectInfo currProject)
        {
            bool result = true;
            // Only heat-recovery floors are checked. Other floors always return true.
            if (_Floor.IsHeatPump == (int)VALVAFEN.Common.FunType.HeatRecovery)
            {
                foreach (var room in _Floor.AllRoomUnit)
                {
                    foreach (var idu in room.IDACUnitList)
                    {
                        // The message is prefixed with the unit's SystemNum and a colon so the
                        // project-wide list shows which unit failed.
                        string errorMsg = idu.SystemNum + ":" + VALVAFEN.Comm.Localization.GetShonMsg("24018");
                        // Removing the old 24018 first lets a unit that now passes lose its
                        // message, and keeps a failing one from getting two.
                        VALVAFEN.Common.Utiltity.RemoveUnitError(idu.ErrorMsg, 24018, VALVAFEN.Common.UnitType.idus);
                        if (!CheckModeConvertOfUnit(_Floor, idu))
                        {
                            idu.ErrorMsg.Add(new UnitErrorMsg()
                            {
                                Id = 24018,
                                FloorId = _Floor.FloorId,
                                FloorName = _Floor.FloorName,
                                Content = errorMsg,
                                UnitType = (int)UnitType.idus
                            });
                            // The project-wide list is not cleared here, so each failing call adds
                            // another entry with UnitType 7.
                            View_Common.CurProjectInfo.AllSelectorError.Add(new UnitErrorMsg()
                            {
                                Id = 24018,
                                FloorId = _Floor.FloorId,
                                FloorName = _Floor.FloorName,
                                Content = errorMsg,
                                UnitType = 7
                            });
                            // A single failing indoor unit makes the result false, but the loop
                            // goes on so every unit gets its message.
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        //检查上游是否符合分歧器型号要求
        private static bool CheckModeConvertOfBranchT(Floor _Floor, ConnectPoint cpValue)
        {
            // Finds the first branchT unit with a non-entrance port whose headPoint equals the
            // tail point of cpValue's tail unit and returns that unit's check. It returns false
            // when no such unit exists.
            bool result = false;
            bool findHeadPoint;
            foreach (BranchUnit branch in _Floor.BranchTUnitList)
            {
                findHeadPoint = false;
                foreach (ConnectPoint item in branch.connectPointList)
                {
                    if (item.Position != "entrance")
                    {
                        if (item.headPoint == cpValue.tailUnit.tailPoint)
                        {
                            findHeadPoint = true;
                            // The first matching port is enough; the remaining ports of this
                            // branch are not examined.
                            break;
                        }
                    }
                }
                if (findHeadPoint)
                {
                    return CheckModeConvertOfUnit(_Floor, branch);
                }
            }
            return result;
        }

        //检查下游是否符合分歧器型号要求
        public static bool CheckModeConvertOfDownStream(Floor _Floor, BaseUnit unit, ConnectPoint cpValue)
        {
            // Looks downstream of cpValue for a unit of the kind named by unit.UnitName, matching
            // an entrance port's headPoint to cpValue's tail point, and returns the two-argument
            // check for the first match. Names other than branch and branchT, or no match, return
            // false.
            bool result = false;
            bool findHeadPoint;
            if (unit.UnitName == "branch")
            {
                // Plain branches are searched in BranchUnitList; the branchT case below searches
                // BranchTUnitList.
                foreach (BranchUnit branch in _Floor.BranchUnitList)
                {
                    findHeadPoint = false;
                    foreach (ConnectPoint item in branch.connectPointList)
                    {
                        if (item.Position == "entrance")
                        {
                            if (item.headPoint == cpValue.tailUnit.tailPoint)
                            {
                                findHeadPoint = true;
                                break;
                            }
                        }
                    }
                    if (findHeadPoint)
                    {
                        // The first matching branch decides the result; later branches in the list
                        // are not examined.
                        return CheckModeConvertOfDownStream(_Floor, branch);
                    }
                }
            }
            if (unit.UnitName == "branchT")
            {
                foreach (BranchUnit branch in _Floor.BranchTUnitList)
                {
                    findHeadPoint = false;
                    foreach (ConnectPoint item in branch.connectPointList)
                    {
                        if (item.Position == "entrance")
                        {
                            if (item.headPoint == cpValue.tailUnit.tailPoint)
                            {
                                findHeadPoint = true;
                                break;
                            }
                        }
                    }
                    if  (findHeadPoint)
                    {
                        // As for plain branches, the first branchT with a matching entrance
                        // returns the two-argument check for that unit.
                        return CheckModeConvertOfDownStream(_Floor, branch);
                    }
                }
            }
            return result;
        }
    }
}
