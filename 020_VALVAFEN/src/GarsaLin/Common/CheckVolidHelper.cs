/*
 * Checks a floor's piping layout for unlinked connection points, units without a chosen model, and
 * limits on the water-heating units. Each point or model check first calls
 * Utiltity.RemoveUnitError to drop its own earlier message id from a unit's ErrorMsg list. It then
 * adds a fresh UnitErrorMsg to that unit and usually to the caller's AllSelectorError list, so
 * running a check again does not pile up copies. The CheckXxxError methods only read the ErrorMsg
 * lists these checks leave behind, so they reflect the latest run. CheckAllUnitError,
 * CheckAllUnitPoint and CheckAllUnitModel take one flag per unit group and run the matching
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.Room;
using VALVAFEN.Comm;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using AlteVan.db5DataSetTableAdapters;
using AlteVan;
using VALVAFEN.ModelView;

namespace GarsaLin.Common
{
    /// <summary>
    /// Holds only static members and no instance state; every result is written into the Floor's
    /// unit objects or into the list the caller passes in.
    /// </summary>
    public class CheckVolidHelper
    {
        /// <summary>
        /// Fewest linked outlet points a mode-convert unit needs, chosen by its MaxSplitCount: 2
        /// needs 1, 4 needs 2, 8 needs 4. A union point counts as two outlets.
        /// </summary>
        public const int iVolidNCHS2B = 1;
        public const int iVolidNCHS4B = 2;
        public const int iVolidNCHS8B = 4;

        /// <summary>
        /// Fewest linked outlet points a T branch unit needs: 2 when it has 5 connect points, 4
        /// when it has 9. Any other point count also falls back to 2.
        /// </summary>
        public const int iVolidBranchT_4 = 2;
        public const int iVolidBranchT_8 = 4;

        /// <summary>
        /// Reads the ErrorMsg lists left by earlier checks and recomputes nothing, so run the point
        /// and model checks first. Groups are tested in a fixed order (outdoor, mode convert,
        /// branch, room), and the first group holding any message returns false at once. With every
        /// flag false the result is true.
        /// </summary>
        public static bool CheckAllUnitError(Floor floor,
            bool tfOdac, bool tfModeConvert, bool tfBranch, bool tfRoom)
        {
            bool bResult = true;

            #region 室外机
            if (tfOdac)
            {
                if (!CheckOdacError(floor))
                {
                    return false;
                }
            }
            #endregion

            #region 模式转换组合管
            if (tfModeConvert)
            {
                if (!CheckModeConvertError(floor))
                {
                    return false;
                }
            }
            #endregion

            #region 分歧管
            if (tfBranch)
            {
                if (!CheckBranchError(floor))
                {
                    return false;
                }
            }
            #endregion

            #region 室内机
            if (tfRoom)
            {
                if (!CheckRoomError(floor))
                {
                    // 直接返回 true / false
                    return false;
                }
            }
            #endregion

            return bResult;
        }

        /// <summary>
        /// 所有的Unit的连接点是否连接
        /// </summary>
        public static bool CheckAllUnitPoint(Floor floor,
            bool tfModeConvert, bool tfBranch, bool tfIdac, List<UnitErrorMsg> AllSelectorError = null, bool bIsWaterHeatUnit = false)
        {
            // A null list is swapped for a local one, so the checks can add to it freely and
            // callers that pass nothing still get the per-unit messages.
            if (AllSelectorError == null) AllSelectorError = new List<UnitErrorMsg>();
            bool bResult = true;

            #region 模式转换组合管
            // Groups run in a fixed order and the first failing group returns false. Later groups
            // are then neither checked nor refreshed in this call, so their ErrorMsg lists keep
            // whatever an earlier run left.
            if (tfModeConvert)
            {
                if (!CheckModeConvertPoint(floor,AllSelectorError))
                {
                    return false;
                }
            }
            #endregion

            #region 分歧管
            if (tfBranch)
            {
                if (!CheckBranchPoint(floor,AllSelectorError))
                {
                    return false;
                }
            }
            #endregion

            #region 室内机
            if (tfIdac)
            {
                if (!CheckIdusPoint(floor,AllSelectorError))
                {
                    // 直接返回 true / false
                    return false;
                }
            }
            #endregion

            // The water-heating check runs last and only when the caller asks for it. It covers
            // water tanks, floor-heating units, generators, translators and fourth-branch units on
            // this floor.
            if (bIsWaterHeatUnit)
            { 
            if (!CheckWaterHeatUnitPoint(floor, AllSelectorError))
            {
                return false;
            }
            }

            return true;
        }

        /// <summary>
        /// 相关机器类管道是否全部连接
        /// </summary>
        private static bool CheckWaterHeatUnitPoint(Floor floor, List<UnitErrorMsg> AllSelectorError)
        {
            // Unlike the grouped checks, this method does not stop at the first bad unit. It
            // visits every unit of every list, so each unlinked unit gets its own message, and
            // returns false if any unit failed.
            bool bResult = true;

            #region 储水箱
            // One message id and one template serve all five unit kinds; only the UnitFlag filled
            // into the template and the UnitType on each message differ.
            int iUnitErrorId = 22042;
            string strErrorMessage = Localization.GetShonMsg(iUnitErrorId.ToString());
            foreach (var waterUnit in floor.WaterTankUnitList)
            {
                string strUnitName1 = string.Format(strErrorMessage, waterUnit.UnitFlag);
                // The old 22042 message is dropped before the check, so a unit that is now fully
                // linked ends up with no 22042 message.
                Utiltity.RemoveUnitError(waterUnit.ErrorMsg, iUnitErrorId, UnitType.watertank);
                if (!CheckConnectPoint(waterUnit.connectPointList))
                {
                    // The same message goes into two places: the unit's own list, which
                    // CheckXxxError and the unit's display read, and the aggregate list the caller
                    // collects for the whole floor.
                    waterUnit.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.watertank
                    });

                    AllSelectorError.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.watertank
                    });
                    bResult = false;
                }
            }
            #endregion
            #region 地暖箱
            // Floor-heating units use the plain rule: every connect point must lead to a linked
            // tail.
            foreach (var ticsUnit in floor.RadiantFloorHeatingUnitList)
            {
                string strUnitName1 = string.Format(strErrorMessage, ticsUnit.UnitFlag);
                Utiltity.RemoveUnitError(ticsUnit.ErrorMsg, iUnitErrorId, UnitType.floorHeating);

                if (!CheckConnectPoint(ticsUnit.connectPointList))
                {
                    ticsUnit.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.floorHeating
                    });
                    AllSelectorError.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.floorHeating
                    });
                    bResult = false;
                }
            }
            #endregion
            #region 发电机
            foreach (var generatorUnit in floor.GeneratorUntiList)
            {

                var strUnitName1 = string.Format(strErrorMessage, generatorUnit.UnitFlag);
                Utiltity.RemoveUnitError(generatorUnit.ErrorMsg, iUnitErrorId, UnitType.generator);
                // The filter depends on how many generators the floor holds. With one generator,
                // every point of it must be linked. With two or more, the point named
                // "entrance_second" is left out and the rest must be linked. Example: two
                // generators, each with points entrance, entrance_second and exit, are each
                // checked on entrance and exit only.
                int Genertorcount = floor.GeneratorUntiList.Count;
                //发电机虽然有三个连接点，但是一台设备的话，默认是entrance，如果是两个设备的话，默认是entrance_second 其他连接点不进行校验，否则无法生成报表
                var cplist = generatorUnit.connectPointList.Where(p => (Genertorcount > 1 && p.Position != "entrance_second") || (Genertorcount == 1)).ToList();
                if (!CheckConnectPoint(cplist))
                {
                    generatorUnit.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.generator
                    });
                    AllSelectorError.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.generator
                    });
                    bResult = false;
                }
            }
            #endregion
            #region 转发器
            foreach (var translatorUnit in floor.TranslatorUnitList)
            {
                var strUnitName1 = string.Format(strErrorMessage, translatorUnit.UnitFlag);
                Utiltity.RemoveUnitError(translatorUnit.ErrorMsg, iUnitErrorId, UnitType.translator);

                if (!CheckConnectPoint(translatorUnit.connectPointList))
                {
                    translatorUnit.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.translator
                    });
                    AllSelectorError.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.translator
                    });
                    bResult = false;
                }
            }
            #endregion

            #region 第四的分歧接口
            // Messages for these units carry UnitType.branchUnit_G, so they are removed and added
            // under that type and not under branchUnit.
            foreach (var branchUnit in floor.BranchGUnitList)
            {
                var strUnitName1 = string.Format(strErrorMessage, branchUnit.UnitFlag);
                Utiltity.RemoveUnitError(branchUnit.ErrorMsg, iUnitErrorId, UnitType.branchUnit_G);

                // The check that lets "entrance_second" stay empty is used here, so every
                // other point of a fourth branch unit must be linked.
                var cplist = branchUnit.connectPointList;
                if (!CheckBranchGConnectPoint(cplist))
                {
                    branchUnit.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.branchUnit_G
                    });
                    AllSelectorError.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.branchUnit_G
                    });
                    bResult = false;
                }
            }
            #endregion

            return bResult;
        }

        /// <summary>
        /// Unlike CheckAllUnitError and CheckAllUnitPoint, every enabled group runs even after one
        /// fails. All missing-model messages are thus collected in one call, and the result is true
        /// only when no enabled group failed.
        /// </summary>
        public static bool CheckAllUnitModel(Floor floor,
            bool tfOdac, bool tfBranch, bool tfidac,bool tfWaterTank,List<UnitErrorMsg> AllSelectorError = null)
        {
            if (AllSelectorError == null) AllSelectorError = new List<UnitErrorMsg>();
            bool bResult = true;

            #region 室外机
            if (tfOdac)
            {
                if (!CheckOdacModel(floor, AllSelectorError))
                {
                    bResult = false;
                }
            }
            #endregion

            #region 分歧管
            if (tfBranch)
            {
                if (!CheckBranchModel(floor, AllSelectorError))
                {
                    bResult = false;
                }
            }
            #endregion
            
            #region 室内机
            if (tfidac)
            {
                if (!CheckIdusModel(floor, AllSelectorError))
                {
                    bResult = false;
                }
            }
            #endregion

            #region 储水箱
            if (tfWaterTank)
            {
                if(!CheckWaterTankModel(floor, AllSelectorError))
                {
                    bResult = false;
                }
            }
            #endregion

            return bResult;
        }

        /// <summary>
        /// Strict comparison: 30 indoor views give false and 31 give true. The count comes from
        /// floor.AllViewIDUS, not from the room units.
        /// </summary>
        public static bool CheckIDUCountOver30(Floor floor)
        {
            return floor.AllViewIDUS.Count > 30;
        }

        /// <summary>
        /// 储水箱机型校验
        /// </summary>
        public static bool CheckWaterTankModel(Floor floor, List<UnitErrorMsg> AllSelectorError)
        {
            // Flags every tank whose Model is null, empty or whitespace with id 24033. The content
            // is built from the tank's trimmed UnitFlag followed by the text for id 24009.
            bool bResult = true;
            string strUnitName1 = "";
            foreach (var unit in floor.WaterTankUnitList)
            {
                strUnitName1 = Localization.GetShonMsg("24009");
                strUnitName1 = unit.UnitFlag.Trim() + strUnitName1;
                if (floor.WaterTankUnitList.Count > 0)
                {
                    // Removes earlier 24009 and 24033 messages before a missing model adds 24033
                    // again.
                    Utiltity.RemoveUnitError(unit.ErrorMsg, 24009, UnitType.watertank);
                    Utiltity.RemoveUnitError(unit.ErrorMsg, 24033, UnitType.watertank);
                    // IsNullOrWhiteSpace rejects a model of only spaces as well as null and empty.
                    if (string.IsNullOrWhiteSpace(unit.Model))
                    {
                        unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24033,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.watertank
                        });

                        AllSelectorError.Add(new UnitErrorMsg()
                        {
                            Id = 24033,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.watertank
                        });
                        bResult = false;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 检查室外机
        /// </summary>
        public static bool CheckOdacError(Floor floor)
        {
            // Stops at the first outdoor unit that holds any message, whatever the message id. An
            // empty ODACUnitList gives true.
            bool bResult = true;
            foreach (var odac in floor.ODACUnitList)
            {
                if (odac.ErrorMsg.Count > 0)
                {
                    bResult = false;
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Walks the outdoor view entries but writes every message onto the first ODACUnitList
        /// entry. It stops at the first view entry whose SelectedModelItem has no rows. With no
        /// outdoor unit on the floor nothing is flagged and the result stays true.
        /// </summary>
        public static bool CheckOdacModel(Floor floor, List<UnitErrorMsg> AllSelectorError)
        {
            bool bResult = true;
            string strUnitName1 = "";
            foreach (View_ODUS odusItem in floor.ViewODUSList)
            {
                strUnitName1 = Localization.GetShonMsg("24009");
                strUnitName1 = odusItem.strSystemDIYName + strUnitName1;
                if (floor.ODACUnitList.Count > 0)
                {
                    // Messages 24009 and 24033 are removed from this unit on each pass, before its
                    // model is tested, so the unit ends up with at most one 24033 message from
                    // this method.
                    ODACUnit odac = floor.ODACUnitList[0];
                    Utiltity.RemoveUnitError(odac.ErrorMsg, 24009, UnitType.odus);
                    Utiltity.RemoveUnitError(odac.ErrorMsg, 24033, UnitType.odus);
                    // A model counts as chosen when SelectedModelItem has at least one row; the
                    // row's content is not examined.
                    if (odusItem.SelectedModelItem.Rows.Count == 0)
                    {
                        odac.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24033,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.odus
                        });

                        AllSelectorError.Add(new UnitErrorMsg()
                        {
                            Id = 24033,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.odus
                        });
                        bResult = false;
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// A point passes only when it has a tailUnit and that tail's tailPoint is not empty. The
        /// first failing point ends the scan. An empty list passes, so a unit with no connect
        /// points is never flagged.
        /// </summary>
        private static bool CheckConnectPoint(List<ConnectPoint> lstCP)
        {
            bool bResult = true;

            foreach (ConnectPoint cp in lstCP)
            {
                if (cp.tailUnit == null)
                {
                    bResult = false;
                    break;
                }

                if (cp.tailUnit.tailPoint.IsEmpty)
                {
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 第四分歧位置主要是entrance_second 这个点可以空着 其他都不可以
        /// </summary>
        private static bool CheckBranchGConnectPoint(List<ConnectPoint> lstCP)
        {
            bool bResult = true;

            // Same test as CheckConnectPoint, except that the point whose Position is
            // "entrance_second" is skipped whether it is linked or not.
            foreach (ConnectPoint cp in lstCP)
            {
                if (cp.Position == "entrance_second")
                {
                    continue;
                }
                else
                {
                    if (cp.tailUnit == null)
                    {
                        bResult = false;
                        break;
                    }

                    if (cp.tailUnit.tailPoint.IsEmpty)
                    {
                        bResult = false;
                        break;
                    } 
                }
            }

            return bResult;
        }


        #region 模式转换组合管
        /// <summary>
        /// Fails on the first mode-convert unit holding any message, including the 28016 message
        /// that the comment in CheckModeConvertPoint calls a warning.
        /// </summary>
        public static bool CheckModeConvertError(Floor floor)
        {
            bool bResult = true;
            foreach (var convert in floor.ModeConvertUnitList)
            {
                if (convert.ErrorMsg.Count > 0)
                {
                    bResult = false;
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// For each mode-convert unit, the entrance must be linked and enough outlets must be
        /// linked. Outlets are counted against a minimum taken from MaxSplitCount. The loop stops
        /// at the first unit that falls short, or returns false at once on a bad entrance, so later
        /// units are left as they were in this call.
        /// </summary>
        public static bool CheckModeConvertPoint(Floor floor,
            List<UnitErrorMsg> AllSelectorError = null)
        {
            if (AllSelectorError == null) AllSelectorError = new List<UnitErrorMsg>();
            bool bResult = true;
            int iMinCount = 0;
            int iCount;

            foreach (var convert in floor.ModeConvertUnitList)
            {
                // All five ids this method can add are removed first, so stale messages disappear
                // once the unit is fixed.
                Utiltity.RemoveUnitError(convert.ErrorMsg, 22042, UnitType.branchUnit);
                Utiltity.RemoveUnitError(convert.ErrorMsg, 28013, UnitType.modeConvert);
                Utiltity.RemoveUnitError(convert.ErrorMsg, 28014, UnitType.modeConvert);
                Utiltity.RemoveUnitError(convert.ErrorMsg, 28016, UnitType.modeConvert);
                Utiltity.RemoveUnitError(convert.ErrorMsg, 28017, UnitType.modeConvert);
                // Starts at the 2-way minimum, so a MaxSplitCount other than 2, 4 or 8 still needs
                // one linked outlet.
                iMinCount = CheckVolidHelper.iVolidNCHS2B;
                if (convert.MaxSplitCount == 4)
                {
                    iMinCount = CheckVolidHelper.iVolidNCHS4B;
                }
                else if (convert.MaxSplitCount == 8)
                {
                    iMinCount = CheckVolidHelper.iVolidNCHS8B;
                }
                else if (convert.MaxSplitCount == 2)
                {
                    iMinCount = CheckVolidHelper.iVolidNCHS2B;
                }

                // The count is reset for each unit. Non-entrance points with no tailUnit, or with
                // an empty tail point, add nothing and are not errors on their own.
                iCount = 0;
                foreach (ConnectPoint cp in convert.connectPointList)
                {
                    if (cp.Position != "entrance")
                    {
                        if (cp.tailUnit != null)
                        {
                            if (!cp.tailUnit.tailPoint.IsEmpty)
                            {
                                // A union point adds two to the count. Example: MaxSplitCount 8
                                // with two plain outlets linked plus one union outlet gives 1 + 1
                                // + 2 = 4, which meets the minimum of 4.
                                if (cp.UnionPoint)
                                {
                                    iCount = iCount + 2;
                                }
                                else
                                {
                                    iCount++;
                                }
                            }
                            else
                            {
                                // 中间连接点 可以不用连接
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // The entrance has to be linked. A linked tail with an empty end adds
                        // 22042 and returns false. A missing tail returns false with no message.
                        if (cp.tailUnit != null)
                        {
                            if (cp.tailUnit.tailPoint.IsEmpty)
                            {
                                string strErrorMessage = Localization.GetShonMsg("22042");
                                string strUnitName1 = string.Format(strErrorMessage, convert.UnitFlag);

                                // Earlier 22042 messages are removed at the start of each unit,
                                // so running the check again keeps only one.
                                convert.ErrorMsg.Add(new UnitErrorMsg()
                                {
                                    Id = 22042,
                                    FloorId = floor.FloorId,
                                    FloorName = floor.FloorName,
                                    Content = strUnitName1,
                                    UnitType = (int)UnitType.branchUnit
                                });
                                AllSelectorError.Add(new UnitErrorMsg()
                                {
                                    Id = 22042,
                                    FloorId = floor.FloorId,
                                    FloorName = floor.FloorName,
                                    Content = strUnitName1,
                                    UnitType = (int)UnitType.branchUnit
                                });
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Example: MaxSplitCount 4 with one plain outlet linked gives iCount 1, below the
                // minimum of 2, so message 28013 is added, filled in with that minimum 2.
                if (iCount < iMinCount)
                {
                    bResult = false;

                    if (convert.MaxSplitCount == 4)
                    {
                        string strErrorMessage = Localization.GetShonMsg("28013");
                        string strUnitName1 = string.Format(strErrorMessage, CheckVolidHelper.iVolidNCHS4B);

                        AllSelectorError.Add(new UnitErrorMsg()
                        {
                            Id = 28013,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.modeConvert
                        });
                        convert.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 28013,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                    else if (convert.MaxSplitCount == 8)
                    {
                        string strErrorMessage = Localization.GetShonMsg("28014");
                        string strUnitName1 = string.Format(strErrorMessage, CheckVolidHelper.iVolidNCHS8B);

                        convert.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 28014,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                    else if (convert.MaxSplitCount == 2)
                    {
                        // 2分别管连接不圆满是警告
                        string strErrorMessage = Localization.GetShonMsg("28016");
                        string strUnitName1 = string.Format(strErrorMessage, CheckVolidHelper.iVolidNCHS2B);

                        convert.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 28016,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.modeConvert
                        });
                        AllSelectorError.Add(new UnitErrorMsg()
                        {
                            Id = 28016,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                    else
                    {
                        string strErrorMessage = Localization.GetShonMsg("28017");
                        string strUnitName1 = string.Format(strErrorMessage, CheckVolidHelper.iVolidNCHS2B);

                        convert.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 28017,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.modeConvert
                        });

                        AllSelectorError.Add(new UnitErrorMsg()
                        {
                            Id = 28017,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.modeConvert
                        });
                    }
                    // Leaves the unit loop after the first unit that falls short. Later units keep
                    // their old messages and get no fresh count in this call.
                    break;
                }
            }

            return bResult;
        }
        #endregion

        #region 分歧管
        /// <summary>
        /// Plain and T branch units are scanned one list after the other. A message in either list
        /// gives false, and an empty floor gives true.
        /// </summary>
        public static bool CheckBranchError(Floor floor)
        {
            bool bResult = true;
            foreach (var branch in floor.BranchUnitList)
            {
                if (branch.ErrorMsg.Count > 0)
                {
                    bResult = false;
                    break;
                }
            }

            foreach (var branch in floor.BranchTUnitList)
            {
                if (branch.ErrorMsg.Count > 0)
                {
                    bResult = false;
                    break;
                }
            }

          
            return bResult;
        }

        /// <summary>
        /// Plain branch units must be linked at every connect point, and the first failure ends
        /// that loop. T branch units are then checked like mode-convert units: the entrance must be
        /// linked and a minimum number of outlets must be linked.
        /// </summary>
        public static bool CheckBranchPoint(Floor floor, List<UnitErrorMsg> AllSelectorError)
        {
            bool bResult = true;
            string strErrorMessage = Localization.GetShonMsg("22042");
            string strUnitName1;
            // Each plain branch unit's old 22042 message is cleared before its test. After the
            // first failing unit, later plain units are not revisited.
            foreach (var branch in floor.BranchUnitList)
            {
                strUnitName1 = string.Format(strErrorMessage, branch.UnitFlag);
                Utiltity.RemoveUnitError(branch.ErrorMsg, 22042, UnitType.branchUnit);
                if (!CheckConnectPoint(branch.connectPointList))
                {
                    branch.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = 22042,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.branchUnit
                    });
                    AllSelectorError.Add(new UnitErrorMsg()
                    {
                        Id = 22042,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.branchUnit
                    });
                    bResult = false;
                    break;
                }
            }

            int iMinCount;
            // The T-unit pass runs even when a plain unit failed above, so bResult may already be
            // false here.
            foreach (var branch in floor.BranchTUnitList)
            {
                strUnitName1 = string.Format(strErrorMessage, branch.UnitFlag);
                Utiltity.RemoveUnitError(branch.ErrorMsg, 22042, UnitType.branchUnit_T);
                // The minimum comes from the number of connect points rather than a split-count
                // field: 5 points need 2 linked outlets and 9 need 4. Any other count keeps 2.
                iMinCount = CheckVolidHelper.iVolidBranchT_4;
                if (branch.connectPointList.Count == 5)
                {
                    iMinCount = CheckVolidHelper.iVolidBranchT_4;
                }
                else if (branch.connectPointList.Count == 9)
                {
                    iMinCount = CheckVolidHelper.iVolidBranchT_8;
                }

                int iCount = 0;
                // Only non-entrance points are counted, and a T outlet counts one even when
                // linked. A bad entrance either adds 22042 and returns false, or returns false
                // with no message when it has no tail.
                foreach (ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.Position != "entrance")
                    {
                        if (cp.tailUnit != null)
                        {
                            if (!cp.tailUnit.tailPoint.IsEmpty)
                            {
                                iCount++;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        if (cp.tailUnit != null)
                        {
                            if (cp.tailUnit.tailPoint.IsEmpty)
                            {
                                branch.ErrorMsg.Add(new UnitErrorMsg()
                                {
                                    Id = 22042,
                                    FloorId = floor.FloorId,
                                    FloorName = floor.FloorName,
                                    Content = strUnitName1,
                                    UnitType = (int)UnitType.branchUnit_T
                                });
                                AllSelectorError.Add(new UnitErrorMsg()
                                {
                                    Id = 22042,
                                    FloorId = floor.FloorId,
                                    FloorName = floor.FloorName,
                                    Content = strUnitName1,
                                    UnitType = (int)UnitType.branchUnit_T
                                });
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Example: a 9-point T unit with three linked outlets gives 3, below 4, so 28018
                // is added, filled in with 4. The loop then stops at this unit.
                if (iCount < iMinCount)
                {
                    bResult = false;

                    if (branch.connectPointList.Count == 5)
                    {
                        strErrorMessage = Localization.GetShonMsg("28018");
                        strUnitName1 = string.Format(strErrorMessage, CheckVolidHelper.iVolidBranchT_4);

                        branch.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 28018,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.branchUnit_T
                        });
                        AllSelectorError.Add(new UnitErrorMsg()
                        {
                            Id = 28018,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.branchUnit_T
                        });
                    }
                    else if (branch.connectPointList.Count == 9)
                    {
                        strErrorMessage = Localization.GetShonMsg("28018");
                        strUnitName1 = string.Format(strErrorMessage, CheckVolidHelper.iVolidBranchT_8);
                        branch.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 28018,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.branchUnit_T
                        });
                        AllSelectorError.Add(new UnitErrorMsg()
                        {
                            Id = 28018,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.branchUnit_T
                        });
                    }
                    break;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Flags plain and T branch units whose Model is null or empty, building the content from
        /// UnitFlag followed by the text for id 24009. Every unit is checked; a failure does not
        /// end the loop.
        /// </summary>
        public static bool CheckBranchModel(Floor floor, List<UnitErrorMsg> AllSelectorError)
        {
            bool bResult = true;
            string strUnitName1 = "";
            foreach (BranchUnit branch in floor.BranchUnitList)
            {
                //增加第四分歧的验证
                if(View_Common.CurrentFloor.IsHeatPump == (int)FunType.HeatPumpWater && FloorCalculator.IsFirstBranchUnit(floor, branch))
                {
                    // The skip reads View_Common.CurrentFloor, not the floor argument. When that
                    // floor is HeatPumpWater, the branch unit that
                    // FloorCalculator.IsFirstBranchUnit picks has no model check, and its old
                    // 24009 message is not cleared here.
                    continue;
                }
                strUnitName1 = Localization.GetShonMsg("24009");
                strUnitName1 = branch.UnitFlag + strUnitName1;
                Utiltity.RemoveUnitError(branch.ErrorMsg, 24009, UnitType.branchUnit);

                if (string.IsNullOrEmpty(branch.Model))
                {
                    branch.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = 24009,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.branchUnit
                    });

                    AllSelectorError.Add(new UnitErrorMsg()
                    {
                        Id = 24009,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.branchUnit
                    });
                    bResult = false;
                }
            }

            // T branch units get the same empty-model test with no skip; their messages carry
            // UnitType.branchUnit_T.
            foreach (BranchUnit branch in floor.BranchTUnitList)
            {
                strUnitName1 = Localization.GetShonMsg("24009");
                strUnitName1 = branch.UnitFlag + strUnitName1;
                Utiltity.RemoveUnitError(branch.ErrorMsg, 24009, UnitType.branchUnit_T);
                if (string.IsNullOrEmpty(branch.Model))
                {
                    branch.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = 24009,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.branchUnit_T
                    });

                    AllSelectorError.Add(new UnitErrorMsg()
                    {
                        Id = 24009,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.branchUnit_T
                    });
                    bResult = false;
                }
            }

            return bResult;
        }
        #endregion

        #region 室内机
        /// <summary>
        /// A room with messages ends the scan. Otherwise its indoor units are checked, and the
        /// inner break plus the outer test end both loops at the first indoor unit with messages.
        /// </summary>
        public static bool CheckRoomError(Floor floor)
        {
            bool bResult = true;
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                if (room.ErrorMsg.Count > 0)
                {
                    bResult = false;
                    break;
                }
                else
                {
                    foreach (IDACUnit idac in room.IDACUnitList)
                    {
                        if (idac.ErrorMsg.Count > 0)
                        {
                            bResult = false;
                            break;
                        }
                    }
                    if (!bResult)
                    {
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Matches each indoor unit to its view entry by UnitId to get its display name. A unit
        /// with no matching view entry is skipped, keeping any earlier 22042 message. All units are
        /// checked with no early stop.
        /// </summary>
        public static bool CheckIdusPoint(Floor floor, List<UnitErrorMsg> AllSelectorError)
        {
            bool bResult = true;
            string strErrorMessage = Localization.GetShonMsg("22042");
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                foreach (IDACUnit idac in room.IDACUnitList)
                {
                    // The view's strSystemDIYName, not the unit's own flag, is filled into the
                    // 22042 template.
                    var idacView = room.ListViewIDUS.Find(p => p.IN_Unit.UnitId == idac.UnitId);
                    if (idacView != null)
                    {
                        string strUnitName1 = string.Format(strErrorMessage, idacView.strSystemDIYName);
                        Utiltity.RemoveUnitError(idac.ErrorMsg, 22042, UnitType.idus);
                        if (!CheckConnectPoint(idac.connectPointList))
                        {
                            idac.ErrorMsg.Add(new UnitErrorMsg()
                            {
                                Id = 22042,
                                FloorId = floor.FloorId,
                                FloorName = floor.FloorName,
                                Content = strUnitName1,
                                UnitType = (int)UnitType.idus
                            });
                            AllSelectorError.Add(new UnitErrorMsg()
                            {
                                Id = 22042,
                                FloorId = floor.FloorId,
                                FloorName = floor.FloorName,
                                Content = strUnitName1,
                                UnitType = (int)UnitType.idus
                            });
                            bResult = false;
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  检查室内机型
        /// </summary>
        public static bool CheckIdusModel(Floor floor, List<UnitErrorMsg> AllSelectorError = null)
        {
            // Two checks per IDAC room: the room must hold at least one indoor view, and each
            // view's unit must have a model row chosen. The room message is 24033; the per-unit
            // message is 24009, built from the view name followed by the text for id 24009.
            if (AllSelectorError == null) AllSelectorError = new List<UnitErrorMsg>();
            bool bResult = true;
            string strUnitName1 = Localization.GetShonMsg("24009");
            string strErrorMessage;
            

            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                // Rooms of any other type are skipped completely, so their messages are left
                // untouched by this method.
                if (room.RoomUnitType != RoomUnitTypeEnum.IDAC) continue;
                //Local个数
                Utiltity.RemoveUnitError(room.ErrorMsg, 24033, UnitType.room);
                // An empty room both fails here and has no views to loop over below, so it yields
                // exactly one room-level message.
                if (room.ListViewIDUS.Count == 0)
                {
                    string strUnitName2 = Localization.GetShonMsg("24033");
                    // The room-level 24033 message is removed above first, so only one stays
                    // while the room stays empty.
                    room.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = 24033,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName2,
                        UnitType = (int)UnitType.room
                    });

                    AllSelectorError.Add(new UnitErrorMsg()
                    {
                        Id = 24033,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName2,
                        UnitType = (int)UnitType.room
                    });
                    bResult = false;
                }

                // 每个Local机型是否匹配
                foreach (var idacView in room.ListViewIDUS)
                {
                    //未匹配
                    IDACUnit idac = room.IDACUnitList.Find(p => p.UnitId == idacView.IN_Unit.UnitId);
                    // The view's strSystemDIYName is put in front of the 24009 text, so the
                    // message names the indoor unit as shown in the view.
                    strErrorMessage = idacView.strSystemDIYName + strUnitName1;

                    if (idac != null)
                    {
                        Utiltity.RemoveUnitError(idac.ErrorMsg, 24009, UnitType.idus);
                        // A null SelectedModelItem and one with zero rows both count as no model
                        // and get the same 24009 message.
                        if (idacView.SelectedModelItem != null)
                        {
                            if (idacView.SelectedModelItem.Rows.Count == 0)
                            {
                                idac.ErrorMsg.Add(new UnitErrorMsg()
                                {
                                    Id = 24009,
                                    FloorId = floor.FloorId,
                                    FloorName = floor.FloorName,
                                    Content = strErrorMessage,
                                    UnitType = (int)UnitType.idus
                                });

                                AllSelectorError.Add(new UnitErrorMsg()
                                {
                                    Id = 24009,
                                    FloorId = floor.FloorId,
                                    FloorName = floor.FloorName,
                                    Content = strErrorMessage,
                                    UnitType = (int)UnitType.idus
                                });
                                bResult = false;
                            }
                        }
                        else
                        {
                            idac.ErrorMsg.Add(new UnitErrorMsg()
                            {
                                Id = 24009,
                                FloorId = floor.FloorId,
                                FloorName = floor.FloorName,
                                Content = strErrorMessage,
                                UnitType = (int)UnitType.idus
                            });

                            AllSelectorError.Add(new UnitErrorMsg()
                            {
                                Id = 24009,
                                FloorId = floor.FloorId,
                                FloorName = floor.FloorName,
                                Content = strErrorMessage,
                                UnitType = (int)UnitType.idus
                            });
                            bResult = false;
                        }
                    }
                    else
                    {
                        // A view whose unit is not in IDACUnitList fails the check but gets no
                        // message, because there is no unit to attach it to.
                        bResult = false;
                    }
                }
            }
            return bResult;
        }
        #endregion

        /// <summary>
        /// CheckWaterRadiantModel 检查供水发电机组以及相关产品是否匹配
        /// </summary>
        public static bool CheckWaterRadiantModel(Floor floor)
        {
            // Checks that each water-heating unit has a model, that a translator's outdoor unit is
            // on the allowed list, and that generators and fourth-branch units feed the first
            // branch unit. Messages go only onto the units, not into an aggregate list, and every
            // section runs even after a failure.
            bool bResult = true;

            var strUnitName1 = "";

            int iUnitErrorId = 24009;
            string strErrorMessage = Localization.GetShonMsg("24009");
            // Tanks with a blank or whitespace Model get 24009, with content built from the
            // trimmed UnitFlag followed by the 24009 text.
            foreach (var waterUnit in floor.WaterTankUnitList)
            {
                strUnitName1 = waterUnit.UnitFlag.Trim() + strErrorMessage;
                Utiltity.RemoveUnitError(waterUnit.ErrorMsg, iUnitErrorId, UnitType.watertank);

                if (string.IsNullOrWhiteSpace(waterUnit.Model))
                {
                    bResult = false;
                    waterUnit.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.watertank
                    });
                }
            }

            #region 地暖箱
            // Floor-heating units without a model get id 33004, and its text is used as is, with
            // no unit flag. Only 33004 is removed beforehand.
            foreach (var ticsUnit in floor.RadiantFloorHeatingUnitList)
            {
                int iTriseDifferenceValueId = 33004;
                Utiltity.RemoveUnitError(ticsUnit.ErrorMsg, iTriseDifferenceValueId, UnitType.floorHeating);

                if (!string.IsNullOrWhiteSpace(ticsUnit.Model))
                { }
                else
                {
                    bResult = false;
                    var strTemp = Localization.GetShonMsg(iTriseDifferenceValueId.ToString());
                    ticsUnit.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = iTriseDifferenceValueId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strTemp,
                        UnitType = (int)UnitType.floorHeating
                    });
                }
            }
            #endregion
            #region 发电机
            //发电机不能选择为空
            foreach (var generatorUnit in floor.GeneratorUntiList)
            {
                // Generators follow the same rule as tanks: a blank model gives 24009 with the
                // generator's trimmed flag in front.
                var genUnit = generatorUnit;
                strUnitName1 = genUnit.UnitFlag.Trim() + strErrorMessage;
                Utiltity.RemoveUnitError(genUnit.ErrorMsg, iUnitErrorId, UnitType.generator);

                if (!string.IsNullOrWhiteSpace(genUnit.Model))
                { }
                else
                {
                    genUnit.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.generator
                    });

                    bResult = false;
                }
            }
            #endregion
            #region 转发器
            // 24009 and 24049 are both cleared first. A translator without a model gets 24009. A
            // translator with a model is checked against the outdoor-unit list below.
            foreach (var translatorUnit in floor.TranslatorUnitList)
            {
                strUnitName1 = translatorUnit.UnitFlag.Trim() + strErrorMessage;

                Utiltity.RemoveUnitError(translatorUnit.ErrorMsg, iUnitErrorId, UnitType.translator);
                // Clearing 24049 here means a translator whose outdoor unit now matches loses any
                // earlier mismatch message.
                Utiltity.RemoveUnitError(translatorUnit.ErrorMsg, 24049, UnitType.translator);

                //转发器有机型的情况下，校验与室外机机型是否兼容
                if (!string.IsNullOrWhiteSpace(translatorUnit.Model))
                {
                    // Uses an empty name when the floor has no outdoor unit yet, so no outdoor
                    // model matches.
                    string OduName = floor.ODACUnitList.Count > 0 ? floor.ODACUnitList[0].Name.Trim() : "";
                    //检查室外机型匹配的转发器型号
                    var waterTankOdusList = HW_WaterTankHelper.GetWaterTankOdus().Where(p => p.IsCollocation == 2).ToList();

                    string strOdusModel = "";
                    // Joins the OdusModel values of every entry with IsCollocation 2 into one
                    // string split by semicolons, with no leading separator.
                    waterTankOdusList.ForEach(p => strOdusModel += (strOdusModel == "" ? "" : ";") + p.OdusModel.Trim());
                    // A model field may itself hold several names split by a full-width semicolon;
                    // turning it into an ASCII one lets a single Split handle both kinds. Example:
                    // entries "A;B" and "C；D" join to "A;B;C；D", then become "A;B;C;D".
                    strOdusModel = strOdusModel.Replace("；", ";");

                    // RemoveEmptyEntries drops the empty pieces left by doubled or trailing
                    // separators, so the list above becomes A, B, C and D.
                    List<string> lstOdusModel = strOdusModel.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    // Exact, case-sensitive match on trimmed names. The translator's own Model
                    // only decides whether this test runs and is not part of the match. An empty
                    // OduName matches nothing, so a floor without an outdoor unit always gets
                    // 24049.
                    var resultOdusModel = lstOdusModel.Find(p => p.Trim() == OduName);
                    //转发器和室外机不匹配情况时
                    if (string.IsNullOrWhiteSpace(resultOdusModel) == true)
                    {
                        var iTranslatorCannotMatchOduErrorId = 24049;
                        var strTemp = string.Format(Localization.GetShonMsg(iTranslatorCannotMatchOduErrorId.ToString()), OduName);
                        // Clears an earlier mismatch message right before adding a new one, so
                        // only one stays. The mismatch message is also removed above when the
                        // models match.
                        Utiltity.RemoveUnitError(translatorUnit.ErrorMsg, iTranslatorCannotMatchOduErrorId, UnitType.translator);

                        translatorUnit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = iTranslatorCannotMatchOduErrorId,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strTemp,
                            UnitType = (int)UnitType.translator
                        });
                        bResult = false;
                    }
                }
                else
                {
                    translatorUnit.ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = iUnitErrorId,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = strUnitName1,
                        UnitType = (int)UnitType.translator
                    });
                    bResult = false;
                }
            }
            #endregion

            #region 部分管接口连接限制

            // 当存在发电机时，发电机端的连接管道，要连接分歧接口，并且分歧接口不能是其他发电机相关管道
            if (floor.GeneratorUntiList.Count > 0)
            {
                // The flag starts true, so if no generator reaches the branch test, this section
                // does not change the result.
                bool bIsNextUnitBranch = true;
                BranchUnit onlyOneBranchUnit = null;//只有第一编号的分歧接口可以连接发电机
                // Takes the first branch unit for which FloorCalculator.IsFirstBranchUnit returns
                // true. If none is found, the generator loop below exits at once, and old 24052
                // messages stay in place.
                foreach (var branchUnit in floor.BranchUnitList)
                {
                    var branch = branchUnit;
                    bool isFirst=FloorCalculator.IsFirstBranchUnit(floor, branch);
                    if (isFirst)
                    {
                        onlyOneBranchUnit = branch;
                        break;
                    }
                }
                foreach (var generatorUnit in floor.GeneratorUntiList)
                {
                    var genUnit = generatorUnit;
                    // A generator whose entrance is unlinked, or linked to anything other than a
                    // "branch" unit, is skipped after its 24052 message is cleared.
                    if (onlyOneBranchUnit == null) break;
                    var iErrorId = 24052;
                    strUnitName1 = genUnit.UnitFlag.Trim() + Localization.GetShonMsg(iErrorId.ToString());
                    Utiltity.RemoveUnitError(genUnit.ErrorMsg, iErrorId, UnitType.generator);
                    //不会发生，防止空值的时候程序报错
                    var entrance = genUnit.connectPointList.Find(p => p.Position== "entrance");
                    if (entrance.tailUnit == null || entrance.tailUnit.tailPoint.IsEmpty || entrance.tailUnit.conUnitName != "branch")
                    {
                        continue;
                    }
                    // The generator passes when one of the first branch unit's connect points has
                    // the ConnectPointID that the entrance's tail names in conUnitGUID.
                    bIsNextUnitBranch = false;
                    foreach (var conPoint in onlyOneBranchUnit.connectPointList)
                    {
                        var point = conPoint;
                        if (point.ConnectPointID == entrance.tailUnit.conUnitGUID)
                        {
                            bIsNextUnitBranch = true;
                            break;
                        }
                    }
                    if (!bIsNextUnitBranch)
                    {
                        genUnit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = iErrorId,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.generator
                        });
                    }
                }

                // bIsNextUnitBranch is rewritten for each generator that reaches the test, so it
                // holds the outcome of the last such generator. Earlier generators that failed
                // still keep their 24052 messages.
                if (bIsNextUnitBranch == false)
                {
                    bResult = false;
                }
            }

            // 当存在第四分歧接口时，其连接管道要连接第一编号的分歧接口
            if (floor.BranchGUnitList.Count > 0)
            {
                // Same rule for fourth-branch units: their entrance, when it leads to a branch,
                // must end on a point of the first branch unit. The failure message carries
                // UnitType.branchUnit_G.
                bool bIsNextUnitBranch = true;
                BranchUnit onlyOneBranchUnit = null;
                foreach (var branchUnit in floor.BranchUnitList)
                {
                    var branch = branchUnit;
                    bool isFirst = FloorCalculator.IsFirstBranchUnit(floor, branch);
                    if (isFirst)
                    {
                        onlyOneBranchUnit = branch;
                        break;
                    }
                }
                // The loop variable is named for generators but walks BranchGUnitList; the 24052
                // removal for these units passes UnitType.generator.
                foreach (var generatorUnit in floor.BranchGUnitList)
                {
                    var genUnit = generatorUnit;
                    if (onlyOneBranchUnit == null) break;
                    var iErrorId = 24052;
                    strUnitName1 = genUnit.UnitFlag.Trim() + Localization.GetShonMsg(iErrorId.ToString());
                    Utiltity.RemoveUnitError(genUnit.ErrorMsg, iErrorId, UnitType.generator);
                    //不会发生，防止空值的时候程序报错
                    var entrance = genUnit.connectPointList.Find(p => p.Position == "entrance");
                    if (entrance.tailUnit == null || entrance.tailUnit.tailPoint.IsEmpty || entrance.tailUnit.conUnitName != "branch")
                    {
                        continue;
                    }
                    bIsNextUnitBranch = false;
                    foreach (var conPoint in onlyOneBranchUnit.connectPointList)
                    {
                        var point = conPoint;
                        if (point.ConnectPointID == entrance.tailUnit.conUnitGUID)
                        {
                            bIsNextUnitBranch = true;
                            break;
                        }
                    }
                    if (!bIsNextUnitBranch)
                    {
                        genUnit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = iErrorId,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strUnitName1,
                            UnitType = (int)UnitType.branchUnit_G
                        });
                    }
                }

                if (bIsNextUnitBranch == false)
                {
                    bResult = false;
                }
            }
            #endregion
            
            return bResult;
        }

        /// <summary>
        /// CheckWaterRadiantLimit 校验供暖系统一些数据的限制
        /// </summary>
        public static bool CheckWaterRadiantLimit(Floor floor)
        {
            // Runs three limit checks in turn, each writing messages onto units. All three always
            // run, so every failing limit is marked even after an earlier one fails.
            bool bResult = true;
            bool tempResult = true;

            // The aggregate list comes from View_Common.CurProjectInfo rather than from a caller
            // argument.
            bResult = CheckWaterTankQty(floor, View_Common.CurProjectInfo.AllSelectorError);
            tempResult = CheckOdusWaterVolLimit(floor, View_Common.CurProjectInfo.AllSelectorError);
            // Keeps the first false. The result is true only when all three checks return true.
            if (bResult)
                bResult = tempResult;
            tempResult = CheckOdusRadiantCapacityLimit(floor, View_Common.CurProjectInfo.AllSelectorError);
            if (bResult)
                bResult = tempResult;

            return bResult;

        }
        /// <summary>
        /// CheckWaterTankQty 检查储水箱个数有限制的时候，是否超过了
        /// </summary>
        private static bool CheckWaterTankQty(Floor floor, List<UnitErrorMsg> AllSelectorError = null)
        {
            // Tests the number of tanks against the limit that HW_WaterTankMaxQtyHelper gives for
            // the first outdoor unit's name. The check only runs when the floor has both an
            // outdoor unit and at least one tank; otherwise it returns true.
            if (floor.ODACUnitList.Count > 0 && floor.WaterTankUnitList.Count > 0)
            { 
                int iCurrentWaterUnitCount = floor.WaterTankUnitList.Count;
                string strOduName = floor.ODACUnitList[0].Name;
                // The limit depends only on the first outdoor unit's name. Old 32003 messages are
                // removed first, so they do not build up across runs.
                foreach (var tank in floor.WaterTankUnitList)
                    Utiltity.RemoveUnitError(tank.ErrorMsg, 32003, UnitType.watertank);
                var iLimitCount = HW_WaterTankMaxQtyHelper.GetWaterTankQty(strOduName);
                // Strictly greater fails. Example: a limit of 2 with 3 tanks puts 32003 on all
                // three tanks and returns false; 2 tanks pass.
                if (iCurrentWaterUnitCount > iLimitCount)
                {
                    int iErrorId = 32003; var strErrorTip = Localization.GetShonMsg("32003");
                    foreach (var single in floor.WaterTankUnitList)
                    {
                        single.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = iErrorId,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strErrorTip,
                            UnitType = (int)UnitType.watertank
                        });

                    }
                    // Returns before the end-of-method true, so callers see false while each tank
                    // keeps the 32003 message added in the loop.
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// CheckOdusWaterVolLimit 检查室外机调水量限制
        /// </summary>
        private static bool CheckOdusWaterVolLimit(Floor floor, List<UnitErrorMsg> AllSelectorError = null)
        {
            bool bResult = true;
            // Adds up WaterBoxVolume over all tanks and converts the total with ToInputUnit2 for
            // the volume unit. Example: tanks of 200 and 150 give 350 before conversion.
            // View_WaterTank.CheckOdusWaterLimit then judges the total and returns the message
            // text and its id.
            if (floor.ODACUnitList.Count > 0 && floor.WaterTankUnitList.Count > 0)
            {
                //取出储水箱容量进行处理
                double totalValue = floor.WaterTankUnitList.Sum(p => p.WaterBoxVolume);
                totalValue = totalValue.ToInputUnit2(UnitCode.VolumeUnit);
                int ErrorId = 0;
                string strErrorTip = VALVAFEN.ModelView.View_WaterTank.CheckOdusWaterLimit(floor, totalValue, out ErrorId);
                // Any non-empty tip means the limit failed. The same text and id are added to
                // every tank, and the id is whatever CheckOdusWaterLimit set.
                if (strErrorTip != "")
                {
                    bResult = false;
                    foreach (var single in floor.WaterTankUnitList)
                    {
                        single.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = ErrorId,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strErrorTip,
                            UnitType = (int)UnitType.watertank
                        });

                    }
                }

            }
            return bResult;
        }

        /// <summary>
        /// 室外机制热量限制、并联台数限制
        /// </summary>
        private static bool CheckOdusRadiantCapacityLimit(Floor floor, List<UnitErrorMsg> AllSelectorError = null)
        {
            bool bResult = true;
            // Runs only when the floor has an outdoor unit and at least one floor-heating unit.
            if (floor.ODACUnitList.Count > 0 && floor.RadiantFloorHeatingUnitList.Count>0)
            {
                // Uses ALLCapacity of the first floor-heating unit alone rather than a sum over
                // all of them. The value is converted with ToInputUnit2 for the capacity unit
                // before being checked.
                double totalValue = floor.RadiantFloorHeatingUnitList[0].ALLCapacity;
                totalValue = totalValue.ToInputUnit2(UnitCode.CapacityUnit);
                int ErrorId = 0;
                string strErrorTip = VALVAFEN.ModelView.View_RadiantFloorHeat.CheckOdusCapacityLimit(floor, totalValue, out ErrorId);
                // Failure is judged by a positive ErrorId, not by the text. A zero id passes even
                // if text came back, and a failure marks every floor-heating unit with that id and
                // text.
                if (ErrorId>0)
                {
                    bResult = false;
                    foreach (var single in floor.RadiantFloorHeatingUnitList)
                    {
                        single.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = ErrorId,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = strErrorTip,
                            UnitType = (int)UnitType.floorHeating
                        });

                    }
                }

            }
            return bResult;
        }

    }
}
