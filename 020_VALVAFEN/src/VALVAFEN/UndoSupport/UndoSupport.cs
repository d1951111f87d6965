/*
 * Applies and reverts edits on a Floor for undo: re-adding or removing units, deleting or
 * redrawing connection lines, and writing saved property values back onto live objects. AddUnit
 * puts each unit into the floor's list for its type and re-lays its connect points, then sets
 * correspondences and water-tank links in later passes. DeleteUnit finds the live instances by
 * UnitId, removes them with their lines, and rewrites the caller's list to hold exactly those
 * instances. RestoreData copies snapshot values onto live objects and leaves the overwritten
 * values in the same list, so the list then describes the opposite change. Every add or delete
 * sets the shared DrawConnectLines.isGetConLineAgain flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using GarsaLin.Common;
using VALVAFEN.Common;
using System.Windows.Forms;


namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// Holds no state; every method takes the project and floor explicitly and changes the floor's
    /// unit lists in place.
    /// </summary>
    class UndoCommonHelper
    {
        /// <summary>
        /// Works in three passes: insert every unit, then set correspondences once the whole list
        /// is on the floor, then hook water pipes to their tanks. A null or empty list does
        /// nothing, and null entries are skipped in the first two passes.
        /// </summary>
        public static void AddUnit(ProjectInfo proj, Floor floor, List<BaseUnit> lstUnitAdd, RoomUnit fatherRoom, ref bool isMatching)
        {
            if ((lstUnitAdd == null) || lstUnitAdd.Count == 0)
            {
                return;
            }

            foreach (var unit in lstUnitAdd)
            {
                if (unit == null)
                {
                    continue;
                }

                // Only idac units get a view, taken from fatherRoom by matching UnitId; every
                // other unit passes null. This is where DeleteUnitOne parks the view when it
                // removes an idac.
                View_IDUS viewidac = null;
                if (unit.UnitName == "idac")
                {
                    if ((viewidac == null) && (fatherRoom != null))
                    {
                        viewidac = fatherRoom.ListViewIDUS.Find(p => p.IN_Unit.UnitId == unit.UnitId);
                    }
                }
                
                AddUnitOne(unit, proj, floor, viewidac, ref isMatching);
            }

            foreach (var unit in lstUnitAdd)
            {
                if (unit == null)
                {
                    continue;
                }

                if (unit.UnitName == "room")
                {
                    // A room's correspondences are set for each of its idac units, not for the
                    // room itself.
                    foreach (var idac in (unit as RoomUnit).IDACUnitList)
                    {
                        DrawConnectLines.SetCorresp(idac, floor);
                    }
                }
                else
                {
                    DrawConnectLines.SetCorresp(unit, floor);
                } 
            }

            // AddUnitOne stores pipe links in no list; each pipe is instead attached to the tank
            // whose UnitId equals its WaterUnitID. A pipe with no matching tank is left
            // unattached.
            List<BaseUnit> lstWaterPipe = lstUnitAdd.Where(p => p.UnitName == "waterPipeLink").ToList();
            foreach (var unit in lstWaterPipe)
            {
                WaterPipeLinkUnit waterPipe = unit as WaterPipeLinkUnit;
                WaterTankUnit waterTank = floor.WaterTankUnitList.Find(p => p.UnitId == waterPipe.WaterUnitID);
                if (waterTank != null)
                {
                    waterTank.WaterPipeLinkUnit = waterPipe;
                }
            }            
        }

        /// <summary>
        /// Lines at the unit and at the tail points of its connect points are removed first, so the
        /// reinserted unit keeps no old lines. The unit then goes into the floor list for its
        /// UnitName and its connect points are moved. An unknown UnitName only loses its lines. A
        /// null floor does nothing.
        /// </summary>
        private static void AddUnitOne(BaseUnit unit, ProjectInfo mproj, Floor floor, View_IDUS viewIdac, ref bool isMatching)
        {
            if (floor == null)
            {
                return;
            }

            DrawConnectLines.RemoveConnectLine(unit, floor, mproj);

            foreach (ConnectPoint point in unit.connectPointList)
            {
                // An empty tail point means (0,0); it is treated as having no line to remove.
                if ((point.tailUnit != null) && (!point.tailUnit.tailPoint.IsEmpty))
                {
                    DrawConnectLines.RemoveConnectLine(point.tailUnit.tailPoint, floor, mproj);
                }
            }

            DrawConnectLines.isGetConLineAgain = true;

            switch (unit.UnitName)
            {
                case "room":
                    RoomUnit theroom = unit as RoomUnit;
                    floor.AllRoomUnit.Add(theroom);
                    DrawConnectLines.ClearACBranchConLine(theroom, floor, mproj, ref isMatching);
                    break;

                case "modeconvert":
                    floor.ModeConvertUnitList.Add(unit as ModeConvertUnit);
                    DrawConnectLines.RelocationModeConvertConnectPoints(unit as ModeConvertUnit, floor, mproj);
                    break;

                case "branch":
                    floor.BranchUnitList.Add(unit as BranchUnit);
                    DrawConnectLines.RelocationBranchConnectPoints(unit as BranchUnit, floor, mproj);
                    break;

                case "branchT":
                    floor.BranchTUnitList.Add(unit as BranchUnit);
                    DrawConnectLines.RelocationBranchTConnectPoints(unit as BranchUnit, floor, mproj);
                    break;

                case "generator":
                    floor.GeneratorUntiList.Add(unit as GeneratorUnti);
                    DrawConnectLines.RelocationGeneratorConnectPoints(unit as GeneratorUnti, floor, mproj);
                    break;

                case "branchG":
                    floor.BranchGUnitList.Add(unit as BranchGUnit);
                    DrawConnectLines.RelocationBranchConnectPoints(unit as BranchGUnit, floor, mproj);
                    break;

                case "watertank":
                    floor.WaterTankUnitList.Add(unit as WaterTankUnit);
                    DrawConnectLines.RelocationWaterTankConnectPoints(unit as WaterTankUnit, floor, mproj);
                    break;

                case "idac":
                    // An idac joins its owning room, found on the floor by RoomUnitId, rather than
                    // a floor-level list. That room must already be on the floor, so in one list a
                    // room must come before its idac units. The parked view is rebound to this
                    // instance before it rejoins the room.
                    RoomUnit theidroom = floor.AllRoomUnit.Find(p => p.UnitId == (unit as IDACUnit).RoomUnitId);
                    theidroom.IDACUnitList.Add(unit as IDACUnit);
                    viewIdac.IN_Unit = unit as IDACUnit;
                    theidroom.ListViewIDUS.Add(viewIdac);
                    DrawConnectLines.IsIDACFanDirection(mproj, floor, unit as IDACUnit);
                    break;

                case "waterPipeLink":
                    // Pipe links only get their connect points moved here; AddUnit's last pass
                    // attaches them to tanks.
                    DrawConnectLines.RelocationWaterPipeLinkConnectPoints(unit as WaterPipeLinkUnit, floor, mproj);
                    break;

                case "radiant":
                    floor.RadiantFloorHeatingUnitList.Add(unit as RadiantFloorHeatingUnit);
                    DrawConnectLines.RelocationRadiantFloorHeatingConnectPoints(unit as RadiantFloorHeatingUnit, floor, mproj);
                    break;

                case "translator":
                    floor.TranslatorUnitList.Add(unit as TranslatorUnit);
                    DrawConnectLines.RelocationTranslatorConnectPoints(unit as TranslatorUnit, floor, mproj);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Listed units may be copies, so each one is matched by UnitId against a snapshot of all
        /// floor units taken before any removal. Ids that are not found are logged and skipped.
        /// Afterwards lstUnitDel holds only the live instances removed, in order. For example,
        /// three entries with one unknown id leave two.
        /// </summary>
        public static void DeleteUnit(ProjectInfo proj, Floor floor, List<BaseUnit> lstUnitDel, RoomUnit fatherRoom, ref bool isMatching)
        {
            List<BaseUnit> lstRealDelUnit = new List<BaseUnit>();
            List<BaseUnit> DataLstUnit = floor.GetFloorAllUnitList();
            BaseUnit oldunit;
            foreach (var unit in lstUnitDel)
            {
                if (unit == null)
                {
                    continue;
                }

                oldunit = DataLstUnit.Find(p => p.UnitId == unit.UnitId);
                if (oldunit == null)
                {
                    Logger.WriteSystemlog("撤销DeleteUnit.找不到原始单元" + unit.UnitFlag);
                    continue;
                }
                lstRealDelUnit.Add(oldunit);
                DeleteUnitOne(oldunit, proj, floor, fatherRoom, ref isMatching);
            }

            /// 保证配对的都被删除了，否则影响steplist数量
            lstUnitDel.Clear();
            lstUnitDel.AddRange(lstRealDelUnit);
        }

        /// <summary>
        /// Removes the unit from its type's floor list by UnitId; RemoveAll drops every entry with
        /// that id. Then, for all types, it deletes the unit's related connect points and lines and
        /// sets the redraw flag.
        /// </summary>
        private static void DeleteUnitOne(BaseUnit theUnit, ProjectInfo mproj, Floor floor, RoomUnit fatherRoom, ref bool isMatching)
        {
            switch (theUnit.UnitName)
            {
                case "room":
                    RoomUnit theuroom = theUnit as RoomUnit;
                    // A failed cast skips the room steps, but the shared steps at the end still
                    // run for the unit.
                    if (theuroom == null) break;
                    floor.AllRoomUnit.Remove(theuroom);
                    /// 解除管路
                    foreach (var idac in theuroom.IDACUnitList)
                    {
                        DrawConnectLines.DeleteRelatedConnectPoint(mproj, floor, idac, ref isMatching);
                        DrawConnectLines.RemoveConnectLine(idac, floor, mproj);
                    }
                    foreach (var ihuacunit in theuroom.ListFloorHeatUnit)
                    {
                        DrawConnectLines.DeleteRelatedConnectPoint(mproj, floor, ihuacunit, ref isMatching);
                        DrawConnectLines.RemoveConnectLine(ihuacunit, floor, mproj);
                    }
                    break;

                case "modeconvert":
                    floor.ModeConvertUnitList.RemoveAll(p => p.UnitId == theUnit.UnitId);
                    break;

                case "branch":
                    floor.BranchUnitList.RemoveAll(p => p.UnitId == theUnit.UnitId);
                    break;

                case "branchT":
                    floor.BranchTUnitList.RemoveAll(p => p.UnitId == theUnit.UnitId);
                    break;

                case "generator":
                    floor.GeneratorUntiList.RemoveAll(p => p.UnitId == theUnit.UnitId);
                    break;

                case "branchG":
                    floor.BranchGUnitList.RemoveAll(p => p.UnitId == theUnit.UnitId);
                    break;

                case "watertank":
                    floor.WaterTankUnitList.RemoveAll(p => p.UnitId == theUnit.UnitId);
                    break;

                case "idac":
                    // Only runs when fatherRoom is given. The live room is found by fatherRoom's
                    // id, and nothing is removed unless both the idac and its view are found
                    // there.
                    if (fatherRoom != null)
                    {
                        RoomUnit theroom = floor.AllRoomUnit.Find(p => p.UnitId == fatherRoom.UnitId);
                        IDACUnit theidac = theroom.IDACUnitList.Find(o => o.UnitId == theUnit.UnitId);
                        View_IDUS theviewidac = theroom.ListViewIDUS.Find(o => o.IN_Unit.UnitId == theUnit.UnitId);
                        if (theidac != null && theviewidac != null)
                        {
                            theroom.ListViewIDUS.Remove(theviewidac);
                            theroom.IDACUnitList.Remove(theidac);
                            // RemoveAll followed by Add keeps a single view per unit id in
                            // fatherRoom, which is where AddUnit looks it up later. If fatherRoom
                            // is the same object as the live room, the view ends up back in that
                            // list.
                            fatherRoom.ListViewIDUS.RemoveAll(p => p.IN_Unit.UnitId == theviewidac.IN_Unit.UnitId);
                            fatherRoom.ListViewIDUS.Add(theviewidac);
                        }
                    }
                    break;

                case "waterPipeLink":
                    // Pipe links live only on tanks, so every tank pointing at this pipe's UnitId
                    // is detached.
                    floor.WaterTankUnitList.ForEach(p =>
                        {
                            if (p.WaterPipeLinkUnit!=null && p.WaterPipeLinkUnit.UnitId==theUnit.UnitId)
                            {
                                p.WaterPipeLinkUnit = null;
                            }
                        });
                    break;

                case "radiant":
                    floor.RadiantFloorHeatingUnitList.RemoveAll(p => p.UnitId == theUnit.UnitId);
                    break;

                case "translator":
                    floor.TranslatorUnitList.RemoveAll(p => p.UnitId == theUnit.UnitId);
                    break;

                default:
                    break;
            }

            // Runs for every type, including unknown names.
            DrawConnectLines.DeleteRelatedConnectPoint(mproj, floor, theUnit, ref isMatching);
            DrawConnectLines.RemoveConnectLine(theUnit, floor, mproj);
            DrawConnectLines.isGetConLineAgain = true;
        }

        /// <summary>
        /// 删除连接点之间的线
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="proj"></param>
        /// <param name="floor"></param>
        internal static void DeleteLines(List<UndoConnectPoint> lst, ProjectInfo proj, Floor floor)
        {
            // Each pair is resolved by connect point id to that point's current headPoint, and
            // lines are removed at that position. Ids with no match give an empty Point and are
            // skipped.
            if (lst == null)
            {
                return;
            }

            Point point;
            foreach (var one in lst)
            {
                if (one == null)
                {
                    continue;
                }

                point = GetPoint(one.pointHead.ConnectPointID, floor);
                if (!point.IsEmpty)
                {
                    DrawConnectLines.RemoveConnectLine(point, floor, proj);
                }

                point = GetPoint(one.pointTail.ConnectPointID, floor);
                if (!point.IsEmpty)
                {
                    DrawConnectLines.RemoveConnectLine(point, floor, proj);
                }
            }
        }

        /// <summary>
        /// Scans every unit's connect points and returns the headPoint of the first one whose id
        /// matches. With no match it returns the default Point (0,0), which callers read as not
        /// found, so a real point at the origin is also skipped.
        /// </summary>
        private static Point GetPoint(Guid connectPointID, Floor floor)
        {
            var unitlist = floor.FloorAllUnitList;
            ConnectPoint p;
            foreach (var unit in unitlist)
            {
                p = unit.connectPointList.Find(po => po.ConnectPointID == connectPointID);
                if (p != null)
                {
                    return p.headPoint;
                }
            }

            return new Point();
        }

        /// <summary>
        /// Unlike DeleteLines, this reconnects using the stored ConnectPoint objects directly,
        /// without looking them up by id.
        /// </summary>
        internal static void AddLines(List<UndoConnectPoint> lst, ProjectInfo proj, Floor floor)
        {
            foreach (var one in lst)
            {
                if (one == null)
                {
                    continue;
                }
                DrawConnectLines.ConnectTwoUnit(floor, one.pointHead, one.pointTail);
            }
        }

        /// <summary>
        /// Each snapshot is matched to its live object. View_IDUS is matched by IN_Unit id and
        /// View_ODUS by OUT_Unit id; any other type is matched by a UnitId property against all
        /// floor units. A clone of the live object is kept before the snapshot's properties are
        /// copied onto it. Matching uses the exact class name, so subclasses fall to the default
        /// branch. Snapshots with no live match are dropped.
        /// </summary>
        internal static void RestoreData(List<Object> lstBeforeData, ProjectInfo proj, Floor floor)
        {
            List<Object> lstReal = new List<Object>();

            List<BaseUnit> DataLstUnit = floor.FloorAllUnitList;
            // Carries the IDACUnit cloned from a View_IDUS over to later entries. A later IDACUnit
            // with the same id then records this clone, taken before the view update at 367, which
            // may already have changed the unit.
            IDACUnit idac = null;

            Type classtype;
            View_IDUS origidacus;
            View_ODUS origodacus;
            System.Reflection.PropertyInfo theproinfo;
            Guid theid;
            BaseUnit origBaseUnit;
            foreach (var objClass in lstBeforeData)
            {
                classtype = objClass.GetType();
                switch (classtype.Name)
                {
                    case "View_IDUS":
                        origidacus = floor.AllViewIDUS.Find(p => p.IN_Unit.UnitId == (objClass as View_IDUS).IN_Unit.UnitId);
                        if (origidacus == null)
                        {
                            break;
                        }

                        idac = origidacus.IN_Unit.Clone() as IDACUnit;
                        lstReal.Add(origidacus.Clone());

                        CommMethod.ClassObjectUpdateProperty(objClass, origidacus);
                        break;

                    case "View_ODUS":
                        origodacus = floor.ViewODUSList.Find(p => p.OUT_Unit.UnitId == (objClass as View_ODUS).OUT_Unit.UnitId);
                        if (origodacus == null)
                        {
                            break;
                        }
                        lstReal.Add(origodacus.Clone());

                        CommMethod.ClassObjectUpdateProperty(objClass, origodacus);
                        break;

                    default:
                        theproinfo = classtype.GetProperty("UnitId");
                        if (theproinfo == null)
                        {
                            break;
                        }
                        // UnitId must be a Guid here; any other type makes the unboxing cast
                        // throw.
                        theid = (Guid)theproinfo.GetValue(objClass, null);

                        origBaseUnit = DataLstUnit.Find(p => p.UnitId == theid);
                        if (origBaseUnit == null)
                        {
                            break;
                        }
                        if ((idac != null) && (classtype.Name == "IDACUnit") && origBaseUnit.UnitId == idac.UnitId)
                        {
                            lstReal.Add(idac);
                        }
                        else
                        {
                            lstReal.Add(origBaseUnit.Clone());
                        }

                        CommMethod.ClassObjectUpdateProperty(objClass, origBaseUnit);
                        break;
                }
            }

            // The list now holds the overwritten values. Passing it to this method again restores
            // them.
            lstBeforeData.Clear();
            lstBeforeData.AddRange(lstReal);
        }
    }

    /// <summary>
    /// An immutable head/tail pair describing one line. DeleteLines uses only the pair's ids, while
    /// AddLines uses the objects themselves.
    /// </summary>
    public class UndoConnectPoint
    {
        private ConnectPoint _pointHead;
        private ConnectPoint _pointTail;

        public ConnectPoint pointHead
        {
            get { return _pointHead; }
        }

        public ConnectPoint pointTail
        {
            get { return _pointTail; }
        }

        public UndoConnectPoint(ConnectPoint head, ConnectPoint tail)
        {
            _pointHead = head;
            _pointTail = tail;
        }
    }

    /// <summary>
    /// Pairs an undo command with its handler; both stay null until set.
    /// </summary>
    public class UndoInfo
    {
        public UndoCommand m_undoCommand; 
        public IUndoHandler m_undoHandler;

        public UndoInfo()
        {
            m_undoCommand   = null;
            m_undoHandler   = null;
        }
    }
}
