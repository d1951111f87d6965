/*
 * Inserts a Y branch into a floor's AC piping diagram, corrects the capacities of a room's IDAC
 * units, and checks those capacities against the room's load. AddNewBranchForIdacUnit cuts the
 * line at an upstream connect point and places a branch there. It links that branch to the
 * upstream unit, to the existing IDAC unit and to the new IDAC unit. It then redraws every
 * affected connection and shifts units below the room down. AdjustIdusDt works out per-unit
 * cooling and heating capacities, using GetEnvironmentTempModify for the temperature and humidity
 * factor. It sums those capacities, returns the totals through out parameters, and records an
 * error on the room when they fall short. Lookup tables and the project modification factor live
 * in static members of the partial class and are shared by all calls.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.Room;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// Wires a second IDAC unit into the piping by placing a Y branch between the upstream unit
        /// and both IDAC units. objBranchOrModeConvert is the upstream unit, which is a BranchUnit,
        /// a ModeConvertUnit or an ODACUnit. cpValue is the connect point on that unit whose line
        /// is being replaced. After the call, branch connect point 0 faces the upstream unit, point
        /// 1 faces idacUnitOldTmp and point 2 faces idacUnitNewTmp. Each link is stored on both
        /// ends as a CorrespondUnit.
        /// </summary>
        public static void AddNewBranchForIdacUnit(Floor _Floor, ProjectInfo project, RoomUnit room, VALVAFEN.ACSystem.IDACUnit idacUnitOldTmp, VALVAFEN.ACSystem.IDACUnit idacUnitNewTmp, VALVAFEN.ModelView.View_IDUS idacViewOldTmp, VALVAFEN.ModelView.View_IDUS idacViewNewTmp, object objBranchOrModeConvert, ConnectPoint cpValue)
        {
            BranchUnit branch1OldTmp = null;
            ModeConvertUnit modeCovertOldTmp = null;
            BranchUnit branch2NewtTmp = null;
            ODACUnit odacTmp = null; 
            // Records which kind of upstream unit was passed in, so the later wiring and
            // relocation steps can pick the matching object: 0 for a BranchUnit, 1 for a
            // ModeConvertUnit, 2 for an ODACUnit.
            int isBranchOrModeConvertOrODAC = 0;
            // The kind of upstream unit is found by exact comparison with the full type name
            // string. Any other object reaches the final else and returns before anything is
            // changed.
            if (objBranchOrModeConvert.ToString() == "VALVAFEN.ACSystem.BranchUnit")
            {
                branch1OldTmp = (BranchUnit)objBranchOrModeConvert;
                // The new branch goes 100 to the right of the old branch and 2 above the old IDAC
                // unit's origin; for example, a branch at X 300 with the IDAC unit at Y 400 gives
                // the point (400, 398).
                System.Drawing.Point bran2Position = new System.Drawing.Point(branch1OldTmp.Origin.X + 100, idacViewOldTmp.IN_Unit.Origin.Y - 2);
                branch2NewtTmp = DrawACUtil.GetBranchUnitCopy(_Floor, branch1OldTmp, bran2Position);
                isBranchOrModeConvertOrODAC = 0;
            }
            else if (objBranchOrModeConvert.ToString() == "VALVAFEN.ACSystem.ModeConvertUnit")
            {
                modeCovertOldTmp = (ModeConvertUnit)objBranchOrModeConvert;
                System.Drawing.Point bran2Position = new System.Drawing.Point(modeCovertOldTmp.Origin.X + 100, idacViewOldTmp.IN_Unit.Origin.Y - 2);
                
                // With no branch on the floor to copy from, a Y branch is built field by field,
                // taking its ID, generation, level and floor from the mode convert unit. Otherwise
                // the first branch in the floor list serves as the template for the copy.
                if (_Floor.BranchUnitList.Count == 0)
                {
                    BranchUnit branch2 = new BranchUnit();
                    branch2.ID = modeCovertOldTmp.ID;
                    branch2.Sort = "Branch-Y";
                    branch2.Generation = modeCovertOldTmp.Generation;
                    branch2.Level = modeCovertOldTmp.Level;
                    branch2.Origin = bran2Position;
                    branch2.HandMove = true;
                    branch2.ImageName = "Branch-Y";
                    branch2.floorNum = modeCovertOldTmp.floorNum;
                    // Connect points are generated before any wiring, because later steps index
                    // connectPointList[0], [1] and [2] on the new branch and need all three to
                    // exist.
                    DrawConnectLines.GetBranchConnectPoints(branch2, null);
                    
                    // Numbering takes the largest Num already on the floor plus one, or 1 when the
                    // list is empty; for example, existing Nums 1, 3 and 2 give 4.
                    if (_Floor.BranchUnitList.Count == 0)
                    {
                        branch2.Num = 1;
                    }
                    else
                    {
                        int i = 0;
                        foreach (BranchUnit u in _Floor.BranchUnitList)
                        {
                            BranchUnit unit = u;
                            if (i < unit.Num)
                            {
                                i = unit.Num;
                            }
                        }
                        branch2.Num = i + 1;
                    }
                    // Both arms start the branch with a zero piping length, converted to the
                    // output length unit, and with no elbows.
                    if (branch2.Num == 1)
                    {
                        branch2.PipingLength = (0d).ToOutputUnitDialog(UnitCode.LengthUnit);
                        branch2.ElbowPipe = 0;
                    }
                    else
                    {
                        branch2.PipingLength = (0d).ToOutputUnitDialog(UnitCode.LengthUnit);
                        branch2.ElbowPipe = 0;
                    }

                    // The flag is "B" followed by the number, so branch 4 is shown as B4.
                    branch2.UnitFlag = "B" + branch2.Num.ToString();
                    _Floor.BranchUnitList.Add(branch2);
                    branch2NewtTmp = branch2;
                }
                else
                    branch2NewtTmp = DrawACUtil.GetBranchUnitCopy(_Floor, _Floor.BranchUnitList[0], bran2Position);

                isBranchOrModeConvertOrODAC = 1;
            }
            else if (objBranchOrModeConvert.ToString() == "VALVAFEN.ACSystem.ODACUnit")
            {
                odacTmp = (ODACUnit)objBranchOrModeConvert;
                // For an ODAC unit the branch is placed 100 past its right edge; for example, X
                // 200 with Width 80 puts it at X 380.
                System.Drawing.Point bran2Position = new System.Drawing.Point(odacTmp.Origin.X + odacTmp.Width + 100, idacViewOldTmp.IN_Unit.Origin.Y - 2);
                // Same construction as the mode convert case, except that ID, generation, level
                // and floor come from the ODAC unit.
                if (_Floor.BranchUnitList.Count == 0)
                {
                    BranchUnit branch2 = new BranchUnit();
                    branch2.ID = odacTmp.ID;
                    branch2.Sort = "Branch-Y";
                    branch2.Generation = odacTmp.Generation;
                    branch2.Level = odacTmp.Level;
                    branch2.Origin = bran2Position;
                    branch2.HandMove = true;
                    branch2.ImageName = "Branch-Y";
                    branch2.floorNum = odacTmp.floorNum;
                    DrawConnectLines.GetBranchConnectPoints(branch2, null);

                    if (_Floor.BranchUnitList.Count == 0)
                    {
                        branch2.Num = 1;
                    }
                    else
                    {
                        int i = 0;
                        foreach (BranchUnit u in _Floor.BranchUnitList)
                        {
                            BranchUnit unit = u;
                            if (i < unit.Num)
                            {
                                i = unit.Num;
                            }
                        }
                        branch2.Num = i + 1;
                    }
                    if (branch2.Num == 1)
                    {
                        branch2.PipingLength = (0d).ToOutputUnitDialog(UnitCode.LengthUnit);
                        branch2.ElbowPipe = 0;
                    }
                    else
                    {
                        branch2.PipingLength = (0d).ToOutputUnitDialog(UnitCode.LengthUnit);
                        branch2.ElbowPipe = 0;
                    }

                    branch2.UnitFlag = "B" + branch2.Num.ToString();
                    _Floor.BranchUnitList.Add(branch2);
                    branch2NewtTmp = branch2;
                }
                else
                    branch2NewtTmp = DrawACUtil.GetBranchUnitCopy(_Floor, _Floor.BranchUnitList[0], bran2Position);

                isBranchOrModeConvertOrODAC = 2;
            }
            else
                return;
            // The existing line at cpValue is deleted before rewiring, because that point will now
            // lead to the new branch instead of the old IDAC unit.
            DrawConnectLines.DeleteConnectLineByConnectPoint(_Floor, project, cpValue);

            branch2NewtTmp.HandMove = true;

            // Describes the new branch's inlet (connect point 0) as the far end seen from cpValue.
            // It takes the branch identity, the room number and the inlet's position, direction
            // and ID.
            CorrespondUnit tailUnit = new CorrespondUnit();
            tailUnit.Num = branch2NewtTmp.Num;
            tailUnit.subSerial = branch2NewtTmp.Sort;
            tailUnit.floorNum = _Floor.Num;
            tailUnit.Generation = branch2NewtTmp.Generation;
            tailUnit.Level = branch2NewtTmp.Level;
            tailUnit.subSeriesID = branch2NewtTmp.ID;
            tailUnit.roomNum = room.Num;
            tailUnit.Position = branch2NewtTmp.connectPointList[0].Position;
            tailUnit.conUnitName = branch2NewtTmp.connectPointList[0].conUnitName;
            tailUnit.conUnitTowards = branch2NewtTmp.connectPointList[0].conUnitTowards;
            tailUnit.tailPoint = branch2NewtTmp.connectPointList[0].headPoint;
            // SystemNum is copied only when it is set, so a null leaves the CorrespondUnit's own
            // value in place; the same rule is used for every link built below.
            if (branch2NewtTmp.SystemNum != null)
                tailUnit.SystemNum = branch2NewtTmp.SystemNum;
            tailUnit.conUnitGUID = branch2NewtTmp.connectPointList[0].ConnectPointID;

            // cpValue now points at the new branch, is marked matched and is cleared from
            // selection.
            cpValue.isMatch = true;
            cpValue.isSelected = false;
            cpValue.roomNum = tailUnit.roomNum;
            cpValue.tailUnit = tailUnit;

            // Describes the upstream side as seen from the branch inlet, combining cpValue's
            // position, direction and ID with the identity of whichever upstream unit was passed
            // in.
            CorrespondUnit headUnit = new CorrespondUnit();//head
            if (isBranchOrModeConvertOrODAC == 0)
            {
                headUnit.subSerial = branch1OldTmp.Sort;
                headUnit.floorNum = _Floor.Num;
                headUnit.isDrawConLine = false;
                headUnit.Position = cpValue.Position;
                headUnit.conUnitName = cpValue.conUnitName;
                headUnit.conUnitTowards = cpValue.conUnitTowards;
                headUnit.tailPoint = cpValue.headPoint;
                headUnit.Generation = branch1OldTmp.Generation;
                headUnit.Level = branch1OldTmp.Level;
                headUnit.subSeriesID = branch1OldTmp.ID;
                headUnit.roomNum = room.Num;
                if (branch1OldTmp.SystemNum != null)
                    headUnit.SystemNum = branch1OldTmp.SystemNum;
                headUnit.conUnitGUID = cpValue.ConnectPointID;
            }
            else if (isBranchOrModeConvertOrODAC == 1)
            {
                 headUnit.subSerial = modeCovertOldTmp.Sort;
                 headUnit.floorNum = _Floor.Num;
                 headUnit.isDrawConLine = false;
                 headUnit.Position = cpValue.Position;
                 headUnit.conUnitName = cpValue.conUnitName;
                 headUnit.conUnitTowards = cpValue.conUnitTowards;
                 headUnit.tailPoint = cpValue.headPoint;
                 headUnit.Generation = modeCovertOldTmp.Generation;
                 headUnit.Level = modeCovertOldTmp.Level;
                 headUnit.subSeriesID = modeCovertOldTmp.ID;
                 headUnit.roomNum = room.Num;
                 if (modeCovertOldTmp.SystemNum != null)
                     headUnit.SystemNum = modeCovertOldTmp.SystemNum;
                 headUnit.conUnitGUID = cpValue.ConnectPointID;
            }
            else if (isBranchOrModeConvertOrODAC == 2)
            {
                 // An ODAC upstream unit supplies its Serial here, where the branch and mode
                 // convert cases use Sort.
                 headUnit.subSerial = odacTmp.Serial;
                 headUnit.floorNum = _Floor.Num;
                 headUnit.isDrawConLine = false;
                 headUnit.Position = cpValue.Position;
                 headUnit.conUnitName = cpValue.conUnitName;
                 headUnit.conUnitTowards = cpValue.conUnitTowards;
                 headUnit.tailPoint = cpValue.headPoint;
                 headUnit.Generation = odacTmp.Generation;
                 headUnit.Level = odacTmp.Level;
                 headUnit.subSeriesID = odacTmp.ID;
                 headUnit.roomNum = room.Num;
                 if (odacTmp.SystemNum != null)
                     headUnit.SystemNum = odacTmp.SystemNum;
                 headUnit.conUnitGUID = cpValue.ConnectPointID;
            }
            // Closes the link from the branch side, so both ends of the inlet connection refer to
            // each other.
            branch2NewtTmp.connectPointList[0].tailUnit = headUnit;
            branch2NewtTmp.connectPointList[0].isMatch = true;
            branch2NewtTmp.connectPointList[0].isSelected = false;
 
            // Describes the existing IDAC unit's connect point 0 as the far end of branch outlet
            // 1.
            CorrespondUnit idacUnitBranch2OldTmp = new CorrespondUnit();
            idacUnitBranch2OldTmp.Num = idacUnitOldTmp.Num;
            idacUnitBranch2OldTmp.subSerial = idacUnitOldTmp.SubSerial;
            idacUnitBranch2OldTmp.floorNum = _Floor.Num;
            idacUnitBranch2OldTmp.Generation = idacUnitOldTmp.Generation;
            idacUnitBranch2OldTmp.Level = idacUnitOldTmp.Level;
            idacUnitBranch2OldTmp.subSeriesID = idacUnitOldTmp.ID;
            idacUnitBranch2OldTmp.roomNum = room.Num;
            idacUnitBranch2OldTmp.Position = idacUnitOldTmp.connectPointList[0].Position;
            idacUnitBranch2OldTmp.conUnitName = idacUnitOldTmp.connectPointList[0].conUnitName;
            idacUnitBranch2OldTmp.conUnitTowards = idacUnitOldTmp.connectPointList[0].conUnitTowards;
            idacUnitBranch2OldTmp.tailPoint = idacUnitOldTmp.connectPointList[0].headPoint;
            if (idacUnitOldTmp.SystemNum != null)
                idacUnitBranch2OldTmp.SystemNum = idacUnitOldTmp.SystemNum;
            idacUnitBranch2OldTmp.conUnitGUID = idacUnitOldTmp.connectPointList[0].ConnectPointID;

            branch2NewtTmp.connectPointList[1].isMatch = true;
            branch2NewtTmp.connectPointList[1].isSelected = false;
            branch2NewtTmp.connectPointList[1].roomNum = idacUnitBranch2OldTmp.roomNum;
            branch2NewtTmp.connectPointList[1].tailUnit = idacUnitBranch2OldTmp;
             
            // The reverse view: branch outlet 1 as seen from the existing IDAC unit, named
            // "branch" with the branch's identity.
            CorrespondUnit idacUnitOldTmp1 = new CorrespondUnit();
            idacUnitOldTmp1.subSerial = branch2NewtTmp.Sort;
            idacUnitOldTmp1.floorNum = _Floor.Num;
            idacUnitOldTmp1.isDrawConLine = false;
            idacUnitOldTmp1.Position = branch2NewtTmp.connectPointList[1].Position;
            idacUnitOldTmp1.conUnitName = "branch";
            idacUnitOldTmp1.conUnitTowards = branch2NewtTmp.connectPointList[1].conUnitTowards;
            idacUnitOldTmp1.tailPoint = branch2NewtTmp.connectPointList[1].headPoint;
            idacUnitOldTmp1.Generation = branch2NewtTmp.Generation;
            idacUnitOldTmp1.Level = branch2NewtTmp.Level;
            idacUnitOldTmp1.subSeriesID = branch2NewtTmp.ID;
            idacUnitOldTmp1.roomNum = room.Num;
            if (branch2NewtTmp.SystemNum != null)
                idacUnitOldTmp1.SystemNum = branch2NewtTmp.SystemNum;
            idacUnitOldTmp1.conUnitGUID = branch2NewtTmp.connectPointList[1].ConnectPointID;

            // The existing IDAC unit's inlet now points at the branch instead of the upstream
            // unit, and the unit is reassigned to its view so the view holds the rewired object.
            idacUnitOldTmp.connectPointList[0].tailUnit = idacUnitOldTmp1;
            idacUnitOldTmp.connectPointList[0].isMatch = true;
            idacUnitOldTmp.connectPointList[0].isSelected = false;
            idacViewOldTmp.IN_Unit = idacUnitOldTmp;
            
            // The same two-sided link is built for the new IDAC unit, using branch outlet 2.
            CorrespondUnit idacUnitBranch2NewtTmp = new CorrespondUnit();
            idacUnitBranch2NewtTmp.Num = idacUnitNewTmp.Num;
            idacUnitBranch2NewtTmp.subSerial = idacUnitNewTmp.SubSerial;
            idacUnitBranch2NewtTmp.floorNum = _Floor.Num;
            idacUnitBranch2NewtTmp.Generation = idacUnitNewTmp.Generation;
            idacUnitBranch2NewtTmp.Level = idacUnitNewTmp.Level;
            idacUnitBranch2NewtTmp.subSeriesID = idacUnitNewTmp.ID;
            idacUnitBranch2NewtTmp.roomNum = room.Num;
            idacUnitBranch2NewtTmp.Position = idacUnitNewTmp.connectPointList[0].Position;
            idacUnitBranch2NewtTmp.conUnitName = idacUnitNewTmp.connectPointList[0].conUnitName;
            idacUnitBranch2NewtTmp.conUnitTowards = idacUnitNewTmp.connectPointList[0].conUnitTowards;
            idacUnitBranch2NewtTmp.tailPoint = idacUnitNewTmp.connectPointList[0].headPoint;
            if (idacUnitNewTmp.SystemNum != null)
                idacUnitBranch2NewtTmp.SystemNum = idacUnitNewTmp.SystemNum;
            idacUnitBranch2NewtTmp.conUnitGUID = idacUnitNewTmp.connectPointList[0].ConnectPointID;

            branch2NewtTmp.connectPointList[2].isMatch = true;
            branch2NewtTmp.connectPointList[2].isSelected = false;
            branch2NewtTmp.connectPointList[2].roomNum = idacUnitBranch2NewtTmp.roomNum;
            branch2NewtTmp.connectPointList[2].tailUnit = idacUnitBranch2NewtTmp;

            CorrespondUnit idacUnitNewTmp1 = new CorrespondUnit();
            idacUnitNewTmp1.subSerial = branch2NewtTmp.Sort;
            idacUnitNewTmp1.floorNum = _Floor.Num;
            idacUnitNewTmp1.isDrawConLine = false;
            idacUnitNewTmp1.Position = branch2NewtTmp.connectPointList[2].Position;
            idacUnitNewTmp1.conUnitName = "branch";
            idacUnitNewTmp1.conUnitTowards = branch2NewtTmp.connectPointList[2].conUnitTowards;
            idacUnitNewTmp1.tailPoint = branch2NewtTmp.connectPointList[2].headPoint;
            idacUnitNewTmp1.Generation = branch2NewtTmp.Generation;
            idacUnitNewTmp1.Level = branch2NewtTmp.Level;
            idacUnitNewTmp1.subSeriesID = branch2NewtTmp.ID;
            idacUnitNewTmp1.roomNum = room.Num;
            if (branch2NewtTmp.SystemNum != null)
                idacUnitNewTmp1.SystemNum = branch2NewtTmp.SystemNum;
            idacUnitNewTmp1.conUnitGUID = branch2NewtTmp.connectPointList[2].ConnectPointID;

            idacUnitNewTmp.connectPointList[0].tailUnit = idacUnitNewTmp1;
            idacUnitNewTmp.connectPointList[0].isMatch = true;
            idacUnitNewTmp.connectPointList[0].isSelected = false;
            idacViewNewTmp.IN_Unit = idacUnitNewTmp;
            // The updated cpValue is written back into the upstream unit's list by replacing the
            // first entry with the same headPoint. If no entry matches, the list is left as it
            // was.
            if (isBranchOrModeConvertOrODAC == 0)
            {
                for (int i = 0; i < branch1OldTmp.connectPointList.Count; i++)
                {
                    if (branch1OldTmp.connectPointList[i].headPoint == cpValue.headPoint)
                    {
                        branch1OldTmp.connectPointList[i] = cpValue;
                        break;
                    }
                }
                
                // For each unit the order is the same: remove its lines, set isGetConLineAgain,
                // then relocate its connect points so the lines are rebuilt from the new links.
                DrawConnectLines.RemoveConnectLine(branch1OldTmp, _Floor, project);
                DrawConnectLines.isGetConLineAgain = true;
                DrawConnectLines.RelocationBranchConnectPoints(branch1OldTmp, _Floor, project);
            }
            else if (isBranchOrModeConvertOrODAC == 1)
            {
                for (int i = 0; i < modeCovertOldTmp.connectPointList.Count; i++)
                {
                    if (modeCovertOldTmp.connectPointList[i].headPoint == cpValue.headPoint)
                    {
                        modeCovertOldTmp.connectPointList[i] = cpValue;
                        break;
                    }
                }
                
                DrawConnectLines.RemoveConnectLine(modeCovertOldTmp, _Floor, project);
                DrawConnectLines.isGetConLineAgain = true;
                DrawConnectLines.RelocationModeConvertConnectPoints(modeCovertOldTmp, _Floor, project);
            }
            else if (isBranchOrModeConvertOrODAC == 2)
            {
                for (int i = 0; i < odacTmp.connectPointList.Count; i++)
                {
                    if (odacTmp.connectPointList[i].headPoint == cpValue.headPoint)
                    {
                        odacTmp.connectPointList[i] = cpValue;
                        break;
                    }
                }
                
                DrawConnectLines.RemoveConnectLine(odacTmp, _Floor, project);
                DrawConnectLines.isGetConLineAgain = true;
                DrawConnectLines.RelocationODACConnectPoints(odacTmp, _Floor, project);
            }
           
            // The new branch and both IDAC units get the same remove, flag and redraw sequence;
            // the IDAC units are redrawn through IsIDACFanDirection.
            DrawConnectLines.RemoveConnectLine(branch2NewtTmp, _Floor, project);
            DrawConnectLines.isGetConLineAgain = true;
            DrawConnectLines.RelocationBranchConnectPoints(branch2NewtTmp, _Floor, project);
            DrawConnectLines.RemoveConnectLine(idacUnitOldTmp, _Floor, project);
            DrawConnectLines.isGetConLineAgain = true;
            DrawConnectLines.IsIDACFanDirection(project, _Floor, idacUnitOldTmp);
            DrawConnectLines.RemoveConnectLine(idacUnitNewTmp, _Floor, project);
            DrawConnectLines.isGetConLineAgain = true;
            DrawConnectLines.IsIDACFanDirection(project, _Floor, idacUnitNewTmp);


            #region 2013/11/20
            // Moves every mode convert unit whose Y is at or below the room's bottom edge
            // (Origin.Y + lengthA) down by 36, leaving the upstream unit in place. With a room at
            // Y 100 and lengthA 300, a unit at Y 420 moves to 456, while one at Y 380 stays.
            foreach (ModeConvertUnit item in _Floor.ModeConvertUnitList)
            {
                if (item.Origin.Y < (room.Origin.Y + room.lengthA))
                    continue;
                if (modeCovertOldTmp != null)
                {
                    if (modeCovertOldTmp.UnitId == item.UnitId)
                        continue;
                }
                item.Origin = new Point(item.Origin.X, item.Origin.Y + 36);

                DrawConnectLines.RemoveConnectLine(item, _Floor, project);
                DrawConnectLines.isGetConLineAgain = true;
                DrawConnectLines.RelocationModeConvertConnectPoints(item, _Floor, project);
            }
            // Same shift for Y branches, skipping both the upstream branch and the one just
            // inserted.
            foreach (BranchUnit item in _Floor.BranchUnitList)
            {
                if (item.Origin.Y < (room.Origin.Y + room.lengthA))
                    continue;
                if (branch1OldTmp != null)
                {
                    if (branch1OldTmp.UnitId == item.UnitId)
                        continue;
                }
                if (branch2NewtTmp.UnitId == item.UnitId)
                    continue;
                item.Origin = new Point(item.Origin.X, item.Origin.Y + 36);

                DrawConnectLines.RemoveConnectLine(item, _Floor, project);
                DrawConnectLines.isGetConLineAgain = true;
                DrawConnectLines.RelocationBranchConnectPoints(item, _Floor, project);
            }
            // Same shift for T branches, which are redrawn with their own relocation call.
            foreach (BranchUnit item in _Floor.BranchTUnitList)
            {
                if (item.Origin.Y < (room.Origin.Y + room.lengthA))
                    continue;
                if (branch1OldTmp != null)
                {
                    if (branch1OldTmp.UnitId == item.UnitId)
                        continue;
                }
                if (branch2NewtTmp.UnitId == item.UnitId)
                    continue;
                 item.Origin = new Point(item.Origin.X, item.Origin.Y + 36);

                DrawConnectLines.RemoveConnectLine(item, _Floor, project);
                DrawConnectLines.isGetConLineAgain = true;
                DrawConnectLines.RelocationBranchTConnectPoints(item, _Floor, project);
            }

            // Horizontal room left to the right of the new branch.
            int iduSpacing = 152;

            #region 2014/3/18
            
            // Distance from the room's left edge to 152 past the new branch's right edge; for
            // example, a branch at X 400 with Width 40 in a room at X 100 gives 492.
            int tempNewWidthIdu=branch2NewtTmp.Origin.X+branch2NewtTmp.Width+iduSpacing-room.Origin.X;
            // All three kinds make the same call, and only when the value is positive, passing it
            // as the first size argument and 0 as the second.
            if (isBranchOrModeConvertOrODAC == 0)
            {
                if (tempNewWidthIdu > 0)
                    DrawRoomUnit.UpdateDrawBase(project, _Floor, room, tempNewWidthIdu, 0);
            }
            else if (isBranchOrModeConvertOrODAC == 1)
            {
                if (tempNewWidthIdu > 0)
                    DrawRoomUnit.UpdateDrawBase(project, _Floor, room, tempNewWidthIdu, 0);
            }
            else if (isBranchOrModeConvertOrODAC == 2)
            {
                if (tempNewWidthIdu > 0)
                    DrawRoomUnit.UpdateDrawBase(project, _Floor, room, tempNewWidthIdu, 0);
            }

            #endregion
            #endregion
        }


        /// <summary>
        /// Returns the temperature and humidity factor for cooling (tfCool true) or heating. Room
        /// and floor temperatures are converted with ToInputUnit2 and looked up in tables. The
        /// results pick a row and column in the cooling or heating coefficient helper.
        /// </summary>
        public static double GetEnvironmentTempModify(Floor _Floor,bool tfCool ,RoomUnit _Room)
        {

            double insideDryBulbTemp_DS = _Room.InDBT_C.ToInputUnit2(UnitCode.TemperatureUnit);
            double outDoorDryBulbTemp1_DS = _Floor.OutDBT_C.ToInputUnit2(UnitCode.TemperatureUnit);
            // Cooling humidity comes from the room, while heating humidity below comes from the
            // floor.
            double relativeHumidity_DS = _Room.RelativeHumidity_C;

            //制热
            double insideDryBulbTemp_ZJ = _Room.InDBT_H.ToInputUnit2(UnitCode.TemperatureUnit);
            double outDoorDryBulbTemp1_ZJ = _Floor.OutDBT_H.ToInputUnit2(UnitCode.TemperatureUnit);
            double relativeHumidity_ZJ = _Floor.RelativeHumidity_H;

            // Both branches overwrite this starting value.
            double result = 1;

           

            // Each lookup table is parsed from the "IDU" XML settings on first use and kept in a
            // static member, so later calls skip the parsing.
            if (RelativeHumidity == null)
            {
                RelativeHumidity = Utiltity.ArrayConvertToDatatable(GetXML("IDU", "RelativeHumidity").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }
            if (tfCool)
            {
                if (InDBT_C == null)
                {
                    InDBT_C = Utiltity.ArrayConvertToDatatable(GetXML("IDU", "InDBT_C").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
                }
                if (Odoor_DBT_C == null)
                {
                    Odoor_DBT_C = Utiltity.ArrayConvertToDatatable(GetXML("IDU", "Odoor_DBT_C").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
                }

                // The table value is divided by 100, so 60 becomes 0.6.
                double modulus3 = Utiltity.GetValue(RelativeHumidity, relativeHumidity_DS, 1, false) / 100;

                // Indoor and outdoor temperatures are looked up with different third arguments, 2
                // and 1 here; the heating branch swaps them.
                double insideTempS = Utiltity.GetValue(InDBT_C, insideDryBulbTemp_DS, 2, false);

                double dryTempS = Utiltity.GetValue(Odoor_DBT_C, outDoorDryBulbTemp1_DS, 1, false);


                // The looked-up indoor value forms the column name, so 27 gives "InDBT_27".
                string tempSNameS = "InDBT_" + insideTempS;

                result = AlteVan.CoolingCoefficientHelper.GetCoolingCoefficient(modulus3, dryTempS, tempSNameS);
            }
            else
            {
                if (InDBT_H == null)
                {
                    InDBT_H = Utiltity.ArrayConvertToDatatable(GetXML("IDU", "InDBT_H").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
                }
                if (Odoor_DBT_H == null)
                {
                    Odoor_DBT_H = Utiltity.ArrayConvertToDatatable(GetXML("IDU", "Odoor_DBT_H").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
                }
                // Heating uses the same shared humidity table as cooling, but is fed the floor's
                // heating humidity.
                double modulus3 = Utiltity.GetValue(RelativeHumidity, relativeHumidity_ZJ, 1, false) / 100;

                double insideTempZ = Utiltity.GetValue(InDBT_H, insideDryBulbTemp_ZJ, 1, false);

                double dryTempZ = Utiltity.GetValue(Odoor_DBT_H, outDoorDryBulbTemp1_ZJ, 2, false);


                string tempSNameZ = "InDBT_" + insideTempZ;

                result = AlteVan.HeatingCoefficientHelper.GetHeatingCoefficent(modulus3, dryTempZ, tempSNameZ);
            }

            return result;



        }


        /// <summary>
        /// Works out corrected cooling and heating capacities for each View_IDUS in the room and
        /// stores them on the view. It sums them into RoomC and RoomH, returns the sums through the
        /// out parameters, and adds error 24036 to the room when the sums fall below its load.
        /// </summary>
        public static void AdjustIdusDt(Floor _Floor, ProjectInfo project, RoomUnit room, int heatingCool, VALVAFEN.ModelView.View_ODUS odus, AlteVan.db5DataSet.odusRow odusRow, double modifyB_C, double modifyB_H, double modifyC_C, double modifyC_H,out double oRoomBurthenCooling, out double oRoomBurthenHeating)
        {
            // With a null room both outputs stay 0 and nothing is checked.
            oRoomBurthenCooling = 0;
            oRoomBurthenHeating = 0;
            if (room != null)
            {
                // The outdoor unit's current capacity percent feeds the match coefficients below.
                double curPercent = odus.CurCapacityPercent;
                double roomBurthen_C=0,roomBurthen_H = 0,burthendPerson=0;

                #region 2014/9/18
                // The room's load comes from its area-based figures or from its calculated
                // figures, depending on IsRoomArea.
                if (room.IsRoomArea)
                {
                    roomBurthen_C = room.AreaBurthen_C;
                    roomBurthen_H = room.AreaBurthen_H;
                    burthendPerson = room.AreaBurthen_Wind;
                }
                else
                {
                    roomBurthen_C = room.RoomBurthen;
                    roomBurthen_H = room.RoomBurthenH;
                    burthendPerson = room.WindBurthen;
                }

                // Only the cooling and heating loads are scaled by the shared project factor.
                roomBurthen_C = roomBurthen_C * mdouProjectModification;
                roomBurthen_H =  roomBurthen_H * mdouProjectModification;
                
                #endregion
                double outDoorDryBulbTemp1 = _Floor.OutDBT_C;
                double insideDryBulbTemp = room.InDBT_C;
                double insideWetBulbTemp = room.InWBT_C;
                double relativeHumidity = room.RelativeHumidity_C;
                 
                double outDoorDryBulbTemp1_Z = _Floor.OutDBT_H;
                double outDoorWetBulbTemp_Z = _Floor.OutWBT_H;
                double insideDryBulbTemp_Z = room.InDBT_H;
                double relativeHumidity_Z = _Floor.RelativeHumidity_H;

                // Both coefficients are computed once per room and reused for every unit in it.
                double tempRatioC = GetEnvironmentTempModify(_Floor, true, room);
                double tempRatioH = GetEnvironmentTempModify(_Floor, false, room);

                double matchCoefficientC = GetMatchCoefficientCoefficient(_Floor, 1, curPercent, 2);
                double matchCoefficientH = GetMatchCoefficientCoefficient(_Floor, 2, curPercent, 2);

                double RoomC = 0, RoomH = 0;

                // Units are visited in ascending order of cooling capacity, for example 2.8, 3.6
                // and then 5.6.
                List<VALVAFEN.ModelView.View_IDUS> sortRoomUnit = room.ListViewIDUS.OrderBy(t => t.IN_Unit.CoolCap).ToList();

                #region 2014/3/22
                foreach (VALVAFEN.ModelView.View_IDUS item in sortRoomUnit)
                {
                    // If any unit has IsNewWind 1 or 2, both loads become 0 for the rest of the
                    // call, so the shortfall checks below compare against 0 and add no message
                    // while the sums are not negative.
                    if (item.IsNewWind==1)
                    {
                        roomBurthen_C = 0;
                        roomBurthen_H = 0;
                    }
                    if (item.IsNewWind==2)
                    {
                        roomBurthen_C = 0;
                        roomBurthen_H = 0;
                    }
                    // When no model row is found, the unit's ActualPI and ActualPI_H keep their
                    // earlier values.
                    AlteVan.db5DataSet.idusRow idusTmp = item.GetSelectModelItem();
                    if (idusTmp != null)
                    {
                        // Fan power from the model row is scaled by the cooling or heating match
                        // coefficient.
                        double actualPi = Utiltity.ConvertDouble(idusTmp.Fan_Power) * matchCoefficientC;
                        item.ActualPI = actualPi;

                        double actualPiH = Utiltity.ConvertDouble(idusTmp.Fan_Power) * matchCoefficientH;
                        item.ActualPI_H = actualPiH;
                    }

                    double idupICoolCap = item.IN_Unit.CoolCap;
                    double idupIHeatCap = item.IN_Unit.HeatCap;

                    // The piping length to the outdoor unit feeds the fall height coefficient,
                    // together with the unit's FallHeight and the outdoor model row.
                    double fpTmp = GetIDUToODUPipingLength(_Floor, item, false);

                    double idupIGetIDUFallHeightCoefficien = GetIDUFallHeightCoefficien(_Floor, 1, item.FallHeight, fpTmp, odusRow);
                    double idupIGetIDUFallHeightCoefficienH = GetIDUFallHeightCoefficien(_Floor, 2, item.FallHeight, fpTmp, odusRow);

                    // Corrected cooling is CoolCap × temperature factor × fall coefficient ×
                    // modifyC_C; for example, 5.6 × 0.95 × 0.98 × 1.0 gives about 5.21.
                    double actualBurthen = idupICoolCap * tempRatioC * idupIGetIDUFallHeightCoefficien *modifyC_C;
                    item.ActualBurthen = actualBurthen;

                    double actualBurthenH = idupIHeatCap * tempRatioH * idupIGetIDUFallHeightCoefficienH * modifyC_H;
                    item.ActualBurthenH = actualBurthenH;

                    #region 2013/11/27
                    // ActualBurthenSH follows the same formula as ActualBurthen, with the unit's
                    // GetShowHeatModify_In factor in place of modifyC_C.
                    double showHeatModifyIn = GetShowHeatModify_In(_Floor, item, room);
                    item.ActualBurthenSH = idupICoolCap * tempRatioC * idupIGetIDUFallHeightCoefficien * showHeatModifyIn;
                    #endregion

                    // When CoolCalType is 1 the room total adds ActualBurthenSH; otherwise it adds
                    // ActualBurthen. The heating total always adds ActualBurthenH.
                    RoomC += idupICoolCap * tempRatioC * idupIGetIDUFallHeightCoefficien * (_Floor.CoolCalType == 1 ? 1 : modifyC_C) * (_Floor.CoolCalType == 1 ? showHeatModifyIn : 1);
                    RoomH += actualBurthenH;

                }
                #endregion

                // Both sums go through Utiltity.ConvertDouble with 2 before being returned and
                // compared.
                RoomC = Utiltity.ConvertDouble(RoomC, 2);
                RoomH = Utiltity.ConvertDouble(RoomH, 2);

                oRoomBurthenCooling = RoomC;
                oRoomBurthenHeating = RoomH;

                // heatingCool picks the check: 0 tests cooling, 1 tests heating, 2 fails if either
                // falls short, and any other value skips the check. Each call that finds a
                // shortfall appends another 24036 entry to room.ErrorMsg.
                string str = "";
                if (heatingCool == 0)
                {
                    if (RoomC < roomBurthen_C)
                    {

                        str = Localization.GetShonMsg("24036");

                        room.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg() { Id = 24036, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = str ,UnitType=5});
                    }
                }
                else if (heatingCool == 1)
                {
                    if (RoomH < roomBurthen_H)
                    {
                        str = Localization.GetShonMsg("24036");

                          room.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg() { Id = 24036, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = str, UnitType = 5 });
                    }
                }
                else if (heatingCool == 2)
                {
                    if (RoomC < roomBurthen_C || RoomH < roomBurthen_H)
                    {
                        str = Localization.GetShonMsg("24036");

                        room.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg() { Id = 24036, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = str, UnitType = 5 });
                    }
                }
            }
        }


    }
}
