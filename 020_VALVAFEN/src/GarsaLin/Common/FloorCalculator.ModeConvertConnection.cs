/*
 * Finds mode-convert units on a floor that have another mode-convert unit downstream of them, and
 * records or clears error 24061 on each one. CheckModeConvertConnection runs the check over the
 * floor's ModeConvertUnitList. For each unit it follows every outlet (any connect point whose
 * Position is not "entrance") through branch and branchT units until it meets a "modeconvert"
 * connection. A downstream unit is found by matching a connection's tailUnit.tailPoint to the
 * headPoint of a branch entrance in the floor's BranchUnitList or BranchTUnitList.
 * CheckModeConvertOfUnit and CheckModeConvertOfBranch walk the other way, from an entrance back to
 * the branch outlet that feeds it.
 */
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// Checks the mode convert of down stream.
        /// </summary>
        /// <param name="_Floor">The floor.</param>
        /// <param name="branch">The branch.</param>
        public static bool CheckModeConvertOfDownStream(Floor _Floor, BranchUnit branch)
        {
            bool result = false;
            // Only outlets are followed, because skipping the entrance keeps the walk from turning
            // back upstream. A connection with no tail unit, an empty tail point or no unit name
            // leads nowhere and is passed over.
            foreach (ConnectPoint cpValue in branch.connectPointList)
            {
                if (cpValue.Position == "entrance")
                {
                    continue;
                }

                if (cpValue.tailUnit == null)
                {
                    continue;
                }

                if (cpValue.tailUnit.tailPoint.IsEmpty)
                {
                    continue;
                }

                if (cpValue.tailUnit.conUnitName == null)
                {
                    continue;
                }

                if (cpValue.tailUnit.conUnitName == "branch")
                {
                    // Tails of both "branch" and "branchT" go to the three-argument overload with
                    // this branch and the outlet, and a true result ends the scan at once. A
                    // "branch" tail also reaches the next if, but it matches neither name there.
                    if (CheckModeConvertOfDownStream(_Floor, (BaseUnit)branch, cpValue))
                    {
                        return true;
                    }
                }

                if (cpValue.tailUnit.conUnitName == "branchT")
                {
                    if (CheckModeConvertOfDownStream(_Floor, (BaseUnit)branch, cpValue))
                    {
                        return true;
                    }
                }
                else if (cpValue.tailUnit.conUnitName == "modeconvert")
                {
                    return true;
                }
            }
            // result is never set, so returning false here means no outlet led to a mode-convert
            // unit.
            return result;
        }

        /// <summary>
        /// Mirror image of the downstream check: it looks only at the given unit's entrance points
        /// and follows them upstream. It returns true as soon as it finds a "modeconvert"
        /// connection, or a branch or branchT that leads to one. It returns false when the unit has
        /// no usable entrance connection.
        /// </summary>
        public static bool CheckModeConvertOfUnit(Floor _Floor, BaseUnit branch)
        {
            bool result = false;
            foreach (ConnectPoint cpValue in branch.connectPointList)
            {
                if (cpValue.Position != "entrance")
                {
                    continue;
                }

                if (cpValue.tailUnit == null)
                {
                    continue;
                }

                if (cpValue.tailUnit.tailPoint.IsEmpty)
                {
                    continue;
                }

                if (cpValue.tailUnit.conUnitName == null)
                {
                    continue;
                }

                if (cpValue.tailUnit.conUnitName == "branch")
                {
                    // CheckModeConvertOfBranch finds the branch whose outlet feeds this entrance
                    // and repeats this check on it, so the walk climbs one branch at a time.
                    if (CheckModeConvertOfBranch(_Floor, cpValue))
                    {
                        return true;
                    }
                }
                else if (cpValue.tailUnit.conUnitName == "branchT")
                {
                    if (CheckModeConvertOfBranchT(_Floor, cpValue))
                    {
                        return true;
                    }
                }
                else if (cpValue.tailUnit.conUnitName == "modeconvert")
                {
                    return true;
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the other checks, this one does not stop at the first hit. Every outlet of the
        /// mode-convert unit is examined, and result only ever changes from false to true. It
        /// returns true when any outlet leads to another mode-convert unit, either directly or
        /// through branches.
        /// </summary>
        public static bool CheckModeConverterHaveModeConvertOfDownStream(Floor _Floor, ModeConvertUnit mode)
        {
            bool result = false;
            foreach (ConnectPoint cpValue in mode.connectPointList)
            {
                if (cpValue.Position == "entrance")
                {
                    continue;
                }

                if (cpValue.tailUnit == null)
                {
                    continue;
                }

                if (cpValue.tailUnit.tailPoint.IsEmpty)
                {
                    continue;
                }

                if (cpValue.tailUnit.conUnitName == null)
                {
                    continue;
                }

                // A "branch" or "branchT" directly after an outlet is followed, and another
                // "modeconvert" sitting right on an outlet sets the result here.
                if (cpValue.tailUnit.conUnitName == "branch")
                {
                    if (CheckModeConvertOfBranchDownStream(_Floor, cpValue))
                    {
                        result = true;
                    }
                }
                else if (cpValue.tailUnit.conUnitName == "branchT")
                {
                    // The branchT unit is the one whose entrance head point equals the tail point
                    // of the connection leaving this outlet. If no such unit exists, the outlet
                    // counts as having no mode converter behind it.
                    BranchUnit branchT = _Floor.BranchTUnitList.Find(b => b.connectPointList.Exists(p => p.Position == "entrance" && p.headPoint == cpValue.tailUnit.tailPoint));
                    if (branchT != null && CheckModeConvertOfDownStream(_Floor, branchT))
                    {
                        result = true;
                    }
                }
                else if (cpValue.tailUnit.conUnitName == "modeconvert")
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false when at least one mode-convert unit on the floor has another one
        /// downstream, and true for an empty ModeConvertUnitList. Each unit's 24061 entry is kept
        /// in step with the outcome: it is added when the unit is flagged and removed when it is
        /// not.
        /// </summary>
        public static bool CheckModeConvertConnection(Floor _Floor)
        {
            bool result = true;

            // The localized text is fetched once and shared by every entry added in this pass.
            string messge = Localization.GetShonMsg("24061");
            foreach (ModeConvertUnit modeData in _Floor.ModeConvertUnitList)
            {               
                if (CheckModeConverterHaveModeConvertOfDownStream(_Floor, modeData))
                {
                    result = false;
                    // A unit is flagged only when it does not already carry a 24061 entry, so
                    // repeated runs keep a single copy of it.
                    if (!modeData.ErrorMsg.Any(item => item.Id == 24061))
                    {
                        modeData.ErrorMsg.Add(new UnitErrorMsg() { Id = 24061, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = messge, UnitType = (int)VALVAFEN.Common.UnitType.modeConvert });
                    }
                }
                else
                {
                    // A unit that now passes loses its earlier 24061 entry, so a layout that has
                    // been corrected since the last run stops being reported.
                    UnitErrorMsg modeconvert=modeData.ErrorMsg.FirstOrDefault(item => item.Id == 24061);
                    if(modeconvert!=null)
                    {
                        modeData.ErrorMsg.Remove(modeconvert);
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Finds the branch that this outlet connection feeds, by matching its tail point to a
        /// branch entrance head point, and passes that branch to the downstream check. Only the
        /// first matching branch in BranchUnitList is used, and with no match the result is false.
        /// </summary>
        private static bool CheckModeConvertOfBranchDownStream(Floor _Floor, ConnectPoint cpValue)
        {
            bool result = false;
            foreach (BranchUnit branch in _Floor.BranchUnitList)
            {
                bool check = false;
                foreach (ConnectPoint entrance in branch.connectPointList)
                {
                    if (entrance.Position == "entrance")
                    {
                        if (entrance.headPoint == cpValue.tailUnit.tailPoint)
                        {
                            check = true;
                            break;
                        }
                    }
                }

                if (check)
                {
                    return CheckModeConvertOfDownStream(_Floor, branch);
                }
            }
            return result;
        }

        /// <summary>
        /// Upstream counterpart of the method above. It finds the first branch in BranchUnitList
        /// that has an outlet head point equal to the connection's tail point, which is the branch
        /// feeding this entrance. It then checks that branch's own entrances with
        /// CheckModeConvertOfUnit, and returns false when no branch matches.
        /// </summary>
        private static bool CheckModeConvertOfBranch(Floor _Floor, ConnectPoint cpValue)
        {
            bool result = false;
            foreach (BranchUnit branch in _Floor.BranchUnitList)
            {
                bool check = false;
                foreach (ConnectPoint entrance in branch.connectPointList)
                {
                    if (entrance.Position != "entrance")
                    {
                        if (entrance.headPoint == cpValue.tailUnit.tailPoint)
                        {
                            check = true;
                            break;
                        }
                    }
                }

                if (check)
                {
                    return CheckModeConvertOfUnit(_Floor, branch);
                }
            }
            return result;
        }
    }
}
