/*
 * Detaches one connection line from the units at its two ends, on every floor of the project. For
 * each floor it walks the unit lists in a fixed order. A unit is searched only when IsChoose
 * accepts the line's head or tail coordinates. In that unit, the first connect point whose
 * headPoint equals that end and which touches the starting floor is reset: its match and selection
 * flags are cleared, both pipe diameters are set to zero, and its tail unit's tailPoint is set
 * back to an empty Point. Several unit kinds also rerun ResetRelatedUnitsSystemNum for the tail
 * unit, and any exception is logged and swallowed.
 */
using System;
using VALVAFEN.Common;
using System.Drawing;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 根据选择的机组,连接管,筛选出要计算的机组
    /// </summary>
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 删除机组头部连接的连接线
        /// </summary>
        public static void DeleteConnectLine(ACSystem.ConnectLine conLine, Floor floor, Project.ProjectInfo project)
        {
            // Everything runs inside one try block, and nothing is rolled back. If a call throws
            // part-way, connect points reset before it stay reset, and the caller only gets a log
            // entry.
            try
            {
                // The floor number is captured before the loop because the floor parameter is
                // reassigned below. Every match test compares against this starting number, not
                // against the floor currently being scanned.
                int preFloorNum = floor.Num;

                // Every floor is scanned, not only the one passed in. A line whose end units sit
                // on other floors is still found, for example a riser between floor 2 and floor 3.
                foreach (Floor fl in project.AllFloor)
                {
                    // Reassigning the parameter only changes the local reference, so the caller's
                    // floor object is untouched. From here on, each ResetRelatedUnitsSystemNum
                    // call receives the floor being scanned.
                    floor = fl;
                    //所有的分歧管,与室外机连接的
                    foreach (ACSystem.BranchUnit branchUnit in floor.BranchUnitList)
                    {
                        // Head end: IsChoose is given the line's head coordinates. Only branch
                        // units that accept them have their connect points searched.
                        if (branchUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in branchUnit.connectPointList)
                            {
                                // A connect point matches when its headPoint equals the line's
                                // head and either the branch unit or the tail unit is on the
                                // starting floor. Example with preFloorNum 2 while scanning floor
                                // 3: a branch on floor 3 whose tail unit is on floor 2 matches,
                                // but one whose tail unit is on floor 3 does not.
                                if (connectPoint.headPoint == conLine.primeHeadPoint && (branchUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    // Clearing both flags returns the connect point to its
                                    // unlinked state. The comparison above still uses headPoint,
                                    // which is left unchanged, so the point stays findable by
                                    // later passes.
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    // Both diameters drop to zero, so no pipe size survives on a
                                    // connect point whose line is gone.
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // Points whose Position is exactly "entrance" skip the
                                    // system-number step. Every other position refreshes related
                                    // units before tailPoint is cleared.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        // The tail unit's current number is saved first, because
                                        // it is nulled for the reset call and written back right
                                        // after.
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        // Nulling before the call means ResetRelatedUnitsSystemNum
                                        // sees the tail unit with no system number. The order
                                        // null, reset, restore has to be kept.
                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The saved value is written back unconditionally, even
                                        // when it is null. The tail unit therefore ends with the
                                        // number it had before this deletion, whatever the reset
                                        // call set on it.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();   
                                    // tailPoint is now (0,0). The break stops at the first
                                    // matching connect point, so at most one point per unit is
                                    // reset for this end.
                                    break;
                                }
                            }
                        }

                        // Tail end: the same unit is tested again with the line's tail
                        // coordinates. A unit holding both ends has one connect point reset for
                        // each end.
                        if (branchUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in branchUnit.connectPointList)
                            {
                                // Here a connect point's headPoint is compared with the line's
                                // primeTailPoint; the floor rule is the same as for the head end.
                                if (connectPoint.headPoint == conLine.primeTailPoint && (branchUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // The same "entrance" test applies on the tail side, so
                                    // entrance points only get their flags, diameters and
                                    // tailPoint reset.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        // The tail unit is nulled only for the duration of the
                                        // reset call, exactly as on the head side.
                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The save-and-restore keeps the tail unit's own number
                                        // stable while related units are recomputed around it.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // This break only leaves the connect-point loop. The outer
                                    // loop then moves on to the next branch unit of the same
                                    // floor.
                                    break;
                                }
                            }
                        }
                    }

                    //所有的T型分歧管,连接的
                    foreach (ACSystem.BranchUnit branchUnit in floor.BranchTUnitList)
                    {
                        // T-shaped branch units get the same head-then-tail treatment as the
                        // branch list above, including the system-number refresh for non-entrance
                        // points.
                        if (branchUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in branchUnit.connectPointList)
                            {
                                // The match needs both an exact headPoint equality and a
                                // starting-floor link. A point that IsChoose accepts but whose
                                // headPoint differs is left alone.
                                if (connectPoint.headPoint == conLine.primeHeadPoint && (branchUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // Non-entrance points on a T branch refresh their related
                                    // units in the same null, reset, restore order.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The restore is unconditional here too, so a null saved
                                        // number is written back as null.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // After the first hit this end is done for this T branch;
                                    // remaining connect points keep their state.
                                    break;
                                }
                            }
                        }

                        // The tail end of the line is tested against the same T branch,
                        // independently of whether the head matched.
                        if (branchUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in branchUnit.connectPointList)
                            {
                                // The tail coordinates are compared to headPoint, not to a tail
                                // field of the connect point, as in every tail pass of this
                                // method.
                                if (connectPoint.headPoint == conLine.primeTailPoint && (branchUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // For the tail end, only non-entrance points reach the
                                    // system-number refresh.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The original number goes back onto the tail unit once
                                        // related units have been reset.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // Only the first matching connect point on this T branch is
                                    // touched for the tail end.
                                    break;
                                }
                            }
                        }
                    }

                    //所有的新风机组
                    foreach (ACSystem.GeneratorUnti generateorUnit in floor.GeneratorUntiList)
                    {
                        // Generator units from GeneratorUntiList are tested next, with the same
                        // head-then-tail pattern and system-number refresh.
                        if (generateorUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in generateorUnit.connectPointList)
                            {
                                // The floor test uses the generator unit's own floorNum or its
                                // connect point's tail unit floorNum against the starting floor.
                                if (connectPoint.headPoint == conLine.primeHeadPoint && (generateorUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;
                                    // Entrance points on a generator skip the refresh; every other
                                    // point recomputes related system numbers.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The saved number is restored as captured, so the tail
                                        // unit's number is unchanged by this step.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // The first hit ends the search on this generator for the head
                                    // end.
                                    break;
                                }
                            }
                        }

                        // The generator is also hit-tested with the tail coordinates, so a line
                        // drawn between two points of one generator clears both.
                        if (generateorUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in generateorUnit.connectPointList)
                            {
                                if (connectPoint.headPoint == conLine.primeTailPoint && (generateorUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;
                                    // Same entrance rule for the tail end of the line on a
                                    // generator.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The tail unit gets its saved number back after the reset
                                        // call, as on the head side.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // Only one connect point per generator is reset for the tail
                                    // end.
                                    break;
                                }
                            }
                        }
                    }

                    //所有的新风机组
                    foreach (ACSystem.BranchGUnit branchUnit in floor.BranchGUnitList)
                    {
                        // BranchGUnitList is processed like the branch lists above: head end
                        // first, then tail end, with the refresh for non-entrance points.
                        if (branchUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in branchUnit.connectPointList)
                            {
                                // A branch unit off the starting floor still matches when its
                                // connect point's tail unit sits on that floor.
                                if (connectPoint.headPoint == conLine.primeHeadPoint && (branchUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // The refresh runs only for positions other than "entrance".
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The captured number is written back after the reset,
                                        // even if it was null.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // The first matching point ends the head-end search on this
                                    // unit.
                                    break;
                                }
                            }
                        }

                        // Tail-end pass over the same unit, independent of the head-end result.
                        if (branchUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in branchUnit.connectPointList)
                            {
                                if (connectPoint.headPoint == conLine.primeTailPoint && (branchUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // The same entrance rule applies on the tail side of these
                                    // units.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The number is restored once related units have been
                                        // processed.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // At most one connect point is reset here for the tail end.
                                    break;
                                }
                            }
                        }
                    }

                    //所有水箱
                    foreach (ACSystem.WaterTankUnit waterTankUnit in floor.WaterTankUnitList)
                    {
                        // Only tanks with a WaterPipeLinkUnit are searched in this loop; a null
                        // link skips the tank here. The next loop still tests the tank itself.
                        if (waterTankUnit.WaterPipeLinkUnit != null)
                        {
                            // The pipe link is hit-tested and searched instead of the tank, so
                            // lines ending on the link object are handled here.
                            ACSystem.WaterPipeLinkUnit branchUnit = waterTankUnit.WaterPipeLinkUnit;
                            // Water-side connect points get no system-number step: only flags,
                            // diameters and tailPoint are reset.
                            if (branchUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                            {
                                foreach (ACSystem.ConnectPoint connectPoint in branchUnit.connectPointList)
                                {
                                    // Matching follows the same headPoint-equality and
                                    // starting-floor rule as the refrigerant units.
                                    if (connectPoint.headPoint == conLine.primeHeadPoint && (branchUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                    {
                                        connectPoint.isMatch = false;//作与机组的匹配置为否
                                        connectPoint.isSelected = false;
                                        connectPoint.LiquidTubeDiameter = 0;
                                        connectPoint.GasTubeDiameter = 0;

                                        connectPoint.tailUnit.tailPoint = new Point();              //删除水系统不用判断是否有联动分歧管关联，都直接设为0
                                        // The first matching link point ends the head-end search
                                        // for this tank's link.
                                        break;
                                    }
                                }
                            }

                            // The link is also tested against the line's tail coordinates.
                            if (branchUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                            {
                                foreach (ACSystem.ConnectPoint connectPoint in branchUnit.connectPointList)
                                {
                                    // On the tail end, headPoint is compared with primeTailPoint.
                                    if (connectPoint.headPoint == conLine.primeTailPoint && (branchUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                    {
                                        connectPoint.isMatch = false;//作与机组的匹配置为否
                                        connectPoint.isSelected = false;
                                        connectPoint.LiquidTubeDiameter = 0;
                                        connectPoint.GasTubeDiameter = 0;

                                        connectPoint.tailUnit.tailPoint = new Point();              //删除水系统不用判断是否有联动分歧管关联，都直接设为0
                                        // Only one connect point on the link is reset for the tail
                                        // end.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    //所有水箱
                    foreach (ACSystem.WaterTankUnit branchUnit in floor.WaterTankUnitList)
                    {
                        // This pass hit-tests the tank unit itself rather than its pipe link. A
                        // line ending on either object is therefore detached.
                        if (branchUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in branchUnit.connectPointList)
                            {
                                // A tank off the starting floor still matches when the connect
                                // point's tail unit is on that floor.
                                if (connectPoint.headPoint == conLine.primeHeadPoint && (branchUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    connectPoint.tailUnit.tailPoint = new Point();              //删除水系统不用判断是否有联动分歧管关联，都直接设为0
                                    // The first matching tank point ends the head-end search.
                                    break;
                                }
                            }
                        }

                        // Tail-end pass over the same tank.
                        if (branchUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in branchUnit.connectPointList)
                            {
                                // The floor rule is the same as on the head end.
                                if (connectPoint.headPoint == conLine.primeTailPoint && (branchUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    connectPoint.tailUnit.tailPoint = new Point();              //删除水系统不用判断是否有联动分歧管关联，都直接设为0
                                    // At most one tank connect point is reset for the tail end.
                                    break;
                                }
                            }
                        }
                    }

                    //所有的转换器
                    foreach (ACSystem.TranslatorUnit translatorUnit in floor.TranslatorUnitList)
                    {
                        // Translator units follow the branch pattern, including the unconditional
                        // restore of the tail unit's number.
                        if (translatorUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in translatorUnit.connectPointList)
                            {
                                // The tail unit's floor can qualify the point even when the
                                // translator itself is on another floor.
                                if (connectPoint.headPoint == conLine.primeHeadPoint && (translatorUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // Entrance points on a translator skip the system-number
                                    // refresh.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The saved number is written back after related units are
                                        // reset, whatever its value.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // Only the first matching translator point is reset for the
                                    // head end.
                                    break;
                                }
                            }
                        }
                        // Tail-end pass on the translator, run whether or not the head end
                        // matched.
                        if (translatorUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in translatorUnit.connectPointList)
                            {
                                if (connectPoint.headPoint == conLine.primeTailPoint && (translatorUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // Same entrance rule for the tail end.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The restore follows the reset call, as on the head side.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // One translator connect point at most is reset for the tail
                                    // end.
                                    break;
                                }
                            }
                        }
                    }

                    //所有的地暖机组
                    foreach (ACSystem.RadiantFloorHeatingUnit radiantFloorHeatingUnit in floor.RadiantFloorHeatingUnitList)
                    {
                        // Floor-heating units have no system-number step. Only flags, diameters
                        // and the tail unit's tailPoint are reset.
                        if (radiantFloorHeatingUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in radiantFloorHeatingUnit.connectPointList)
                            {
                                // A floor-heating unit on another floor qualifies only through its
                                // tail unit's floor number.
                                if (connectPoint.headPoint == conLine.primeHeadPoint && (radiantFloorHeatingUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new System.Drawing.Point();
                                    // The first hit ends the head-end search on this floor-heating
                                    // unit.
                                    break;
                                }
                            }
                        }
                        // Tail-end pass with the same reduced reset.
                        if (radiantFloorHeatingUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in radiantFloorHeatingUnit.connectPointList)
                            {
                                // headPoint is compared with the line's tail coordinate point
                                // here.
                                if (connectPoint.headPoint == conLine.primeTailPoint && (radiantFloorHeatingUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // Only one floor-heating connect point is reset for the tail
                                    // end.
                                    break;
                                }
                            }
                        }
                    }

                    //所有的将冷/热水两联供分歧管
                    foreach (ACSystem.ModeConvertUnit modeConvertUnit in floor.ModeConvertUnitList)
                    {
                        // Mode-convert units use the full pattern, including the refresh for
                        // non-entrance points.
                        if (modeConvertUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in modeConvertUnit.connectPointList)
                            {
                                // The match needs headPoint equality with the line's head and a
                                // starting-floor link through the unit or its tail unit.
                                if (connectPoint.headPoint == conLine.primeHeadPoint && (modeConvertUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    //取消该机组对应的室外机
                                    if (connectPoint.Position != "entrance")
                                    {
                                        // The number is saved so it can be put back after
                                        // ResetRelatedUnitsSystemNum runs with it nulled.
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The restore is unconditional, matching the branch and
                                        // generator cases.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    // tailPoint is cleared after the system-number step, for
                                    // entrance points too.
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    break;
                                }
                            }
                        }
                        // Tail-end pass over the same mode-convert unit.
                        if (modeConvertUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in modeConvertUnit.connectPointList)
                            {
                                if (connectPoint.headPoint == conLine.primeTailPoint && (modeConvertUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // Entrance points skip the refresh on the tail side as well.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // The saved number returns to the tail unit once related
                                        // units are reset.
                                        connectPoint.tailUnit.SystemNum = systemNum;
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // At most one mode-convert point is reset for the tail end.
                                    break;
                                }
                            }
                        }
                    }

                    //所有的外墙体机
                    foreach (ACSystem.ODACUnit odacUnitUnit in floor.ODACUnitList)
                    {
                        // For these units the tail unit's SystemNum is nulled with no saved copy
                        // and no Position check. The tail unit stays without a number unless
                        // ResetRelatedUnitsSystemNum assigns one.
                        if (odacUnitUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in odacUnitUnit.connectPointList)
                            {
                                // Matching uses the same headPoint and starting-floor rule as the
                                // other lists.
                                if (connectPoint.headPoint == conLine.primeHeadPoint && (odacUnitUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // Unlike the branch cases, nothing is written back after the
                                    // reset call.
                                    connectPoint.tailUnit.SystemNum = null;
                                    // The reset runs with the tail unit's number already null and
                                    // keeps whatever it leaves.
                                    ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // The first matching point ends the head-end search on this
                                    // unit.
                                    break;
                                }
                            }
                        }

                        // Tail-end pass with the same no-restore behaviour.
                        if (odacUnitUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in odacUnitUnit.connectPointList)
                            {
                                if (connectPoint.headPoint == conLine.primeTailPoint && (odacUnitUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // The tail unit's number is cleared here for good, regardless
                                    // of Position.
                                    connectPoint.tailUnit.SystemNum = null;
                                    ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // Only one connect point on this unit is reset for the tail
                                    // end.
                                    break;
                                }
                            }
                        }
                    }

                    //所有的转换器
                    foreach (ACSystem.TranslatorUnit translatorUnit in floor.TranslatorUnitList)
                    {
                        // Translator units are tested again in this pass. Their connect points
                        // keep headPoint, so points reset by the earlier translator loop match
                        // again and go through this variant too.
                        if (translatorUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in translatorUnit.connectPointList)
                            {
                                // The floor rule is unchanged: the translator or the point's tail
                                // unit must be on the starting floor.
                                if (connectPoint.headPoint == conLine.primeHeadPoint && (translatorUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // Entrance points skip the refresh, as before.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // Only a non-blank saved number is written back. A saved
                                        // null, empty or whitespace value such as " " is dropped,
                                        // and the tail unit keeps whatever the reset call left on
                                        // it.
                                        if(!string.IsNullOrWhiteSpace(systemNum))
                                        {
                                            connectPoint.tailUnit.SystemNum = systemNum;
                                        }
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // The first hit ends the head-end search on this translator.
                                    break;
                                }
                            }
                        }
                        // Tail-end pass with the conditional restore.
                        if (translatorUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ACSystem.ConnectPoint connectPoint in translatorUnit.connectPointList)
                            {
                                if (connectPoint.headPoint == conLine.primeTailPoint && (translatorUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                {
                                    connectPoint.isMatch = false;//作与机组的匹配置为否
                                    connectPoint.isSelected = false;
                                    connectPoint.LiquidTubeDiameter = 0;
                                    connectPoint.GasTubeDiameter = 0;

                                    // Same entrance rule on the tail end.
                                    if (connectPoint.Position != "entrance")
                                    {
                                        string systemNum = connectPoint.tailUnit.SystemNum;

                                        connectPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, connectPoint.tailUnit);
                                        // Again, only a number that is not null, empty or
                                        // whitespace is restored.
                                        if (!string.IsNullOrWhiteSpace(systemNum))
                                        {
                                            connectPoint.tailUnit.SystemNum = systemNum;
                                        }
                                    }

                                    //取消该机组对应的室外机
                                    connectPoint.tailUnit.tailPoint = new Point();
                                    // At most one translator point is reset for the tail end.
                                    break;
                                }
                            }
                        }
                    }

                    //所有的室内机
                    foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                        foreach (ACSystem.IDACUnit idacUnit in roomUnit.IDACUnitList)
                        {
                            // Indoor units are reached through each room of the floor. Like
                            // floor-heating units, they get no system-number step.
                            if (idacUnit.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                            {
                                foreach (ACSystem.ConnectPoint connectPoint in idacUnit.connectPointList)
                                {
                                    // An indoor unit on another floor qualifies only when its
                                    // connect point's tail unit is on the starting floor.
                                    if (connectPoint.headPoint == conLine.primeHeadPoint && (idacUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                    {
                                        connectPoint.isMatch = false;//作与机组的匹配置为否
                                        connectPoint.isSelected = false;
                                        connectPoint.LiquidTubeDiameter = 0;
                                        connectPoint.GasTubeDiameter = 0;
                                        //取消该机组对应的室外机
                                        connectPoint.tailUnit.tailPoint = new System.Drawing.Point();
                                        // The first match ends the head-end search on this indoor
                                        // unit.
                                        break;
                                    }
                                }
                            }
                            // Tail-end pass over the same indoor unit.
                            if (idacUnit.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                            {
                                foreach (ACSystem.ConnectPoint connectPoint in idacUnit.connectPointList)
                                {
                                    // The tail coordinates are compared with headPoint, as in
                                    // every other tail pass.
                                    if (connectPoint.headPoint == conLine.primeTailPoint && (idacUnit.floorNum == preFloorNum || connectPoint.tailUnit.floorNum == preFloorNum))
                                    {
                                        connectPoint.isMatch = false;//作与机组的匹配置为否
                                        connectPoint.isSelected = false;
                                        connectPoint.LiquidTubeDiameter = 0;
                                        connectPoint.GasTubeDiameter = 0;
                                        //取消该机组对应的室外机
                                        connectPoint.tailUnit.tailPoint = new Point();
                                        // Only one indoor connect point is reset for the tail end.
                                        break;
                                    }
                                }
                            }
                        }
                }
            }
            catch (Exception e)
            {
                // The exception is logged with its full text and is not rethrown, so callers
                // cannot tell that the deletion stopped early.
                Logger.Write("DrawConnectLines类中，判断是否选中连接管有异常;DeleteConnectLine()." + e.ToString());
            }
        }
    }
}
