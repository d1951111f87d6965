/*
 * Turns a catalog entry picked on the drawing canvas into a placed equipment model and stores it
 * in the right collection of the current floor or room. Each Get*Sort method first searches one
 * catalog list of a Resolution group, by ID or by series name. It then copies that entry's fields
 * into a new unit, may move the drop point into a column, computes connection points through
 * DrawConnectLines, assigns a sequence number and a flag or system name, and appends the unit.
 * Indoor units go into the room's IDACUnitList with a matching View_IDUS in ListViewIDUS, and the
 * copy helpers extend the same collections. True means the request was handled; false means no
 * catalog match or a logged exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using IxdaRa;
using VALVAFEN.Common;
using GarsaLin.Common;
using AlteVan;
using VALVAFEN.Room;
using VALVAFEN.Project;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 此类用于拖动机型放置到面板时，获取机型数据，并赋值给机型模型，包括室内机到room中的集合中，其他设备到floor中的集合中
    /// </summary>
    public class DrawACUtil
    {
        /// <summary>
        /// 获取分支管数据到middleUnit对象中
        /// </summary>
        public static Boolean GetBranchSort(Resolution group, int id, Point e, Floor currChooseFloor, RoomUnit currChooseRoom = null)
        {
            // Any exception while building the unit is logged and the method returns false. The
            // unit is only added to the floor as the last step before returning true, so a failure
            // earlier leaves BranchUnitList unchanged.
            try
            {
                // Y-type branch entries of the catalog group; a null list skips the search and the
                // method returns false.
                List<BranchSort> branchSort = group.BranchYSorts;
                if (branchSort != null)
                {
                    foreach (BranchSort bs in branchSort)
                    {
                        // Only the first entry whose ID equals id is used, because the method
                        // returns from inside the loop once it has built and added the unit.
                        if (bs.ID == id)
                        {
                            // The new unit takes ID, sort name and image name from the catalog
                            // entry, and Generation and Level from the group itself.
                            BranchUnit midUnit = new BranchUnit();
                            midUnit.ID = bs.ID;
                            midUnit.Sort = bs.Sort;
                            midUnit.Generation = group.Generation;
                            midUnit.Level = group.Level;
                            midUnit.ImageName = bs.ImgName;
                            // Drop-point snapping applies only when the floor already has an
                            // outdoor unit and the drop X lies left of the first outdoor unit's
                            // origin. Example: outdoor unit at X=600 and a drop at (300,200). X
                            // becomes the X of the existing branch with the smallest Origin.Y, or
                            // 480 when the floor has no branch yet, and Y stays 200. A drop at
                            // X=650 is kept as is.
                            if (currChooseFloor.ODACUnitList.Count > 0)
                            {
                                if (e.X < currChooseFloor.ODACUnitList[0].Origin.X)
                                {
                                    if (currChooseFloor.BranchUnitList.Count > 0)
                                    {
                                        // OrderBy on Origin.Y ascending followed by First picks
                                        // the topmost existing branch, and its X becomes the
                                        // column for the new branch.
                                        var MaxX = currChooseFloor.BranchUnitList.OrderBy(o => o.Origin.Y).First();
                                        if (MaxX != null)
                                        {
                                            // e is a System.Drawing.Point struct passed by value,
                                            // so this changes only the local copy that becomes the
                                            // new unit's origin, never the caller's point.
                                            e.X = MaxX.Origin.X;
                                        }
                                    }
                                    else
                                    {
                                        e.X = 480;
                                    }
                                }
                            }
                            // Origin is assigned only after snapping, so the connection points
                            // computed below see the final position.
                            midUnit.Origin = e;
                            midUnit.floorNum = currChooseFloor.Num;
                            // Connection points are computed once Origin and floorNum hold their
                            // final values; currChooseRoom defaults to null when no room is
                            // passed.
                            DrawConnectLines.GetBranchConnectPoints(midUnit, currChooseRoom);
                            string name = string.Empty;
                            // The first branch on a floor gets 1. Otherwise the number comes from
                            // CommMethod.GetUnitMaxNumByName, queried with the lower-cased English
                            // sort name, and is stored as returned, with no +1 here as the sibling
                            // methods apply.
                            if (currChooseFloor.BranchUnitList.Count == 0)
                            {
                                midUnit.Num = 1;
                            }
                            else
                            {
                                int num = 0;
                                GarsaLin.Common.CommMethod.GetUnitMaxNumByName(currChooseFloor, bs.SortEN.ToLower(), out name, out num);
                                midUnit.Num = num;
                            }
                            // Flag is "B" followed by the number, e.g. B3 for Num 3.
                            midUnit.UnitFlag = "B" + midUnit.Num.ToString();
                            // The unit is added last, so it is not part of the snapping or
                            // numbering queries above.
                            currChooseFloor.BranchUnitList.Add(midUnit);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取分歧管模型有问题,GetBranchSort()." + ex.ToString());
            }

            // Reached when the list is null, no entry matches id, or an exception was caught and
            // logged.
            return false;
        }

        public static Boolean GetBranchTSort(Resolution group, int id, Point e, Floor currChooseFloor, RoomUnit currChooseRoom = null)
        {
            // Same catch-and-log pattern as GetBranchSort: a failure returns false and nothing is
            // added to BranchTUnitList.
            try
            {
                // T-type branches come from BranchTSorts and live in their own BranchTUnitList, so
                // snapping and numbering below only look at other T-branches.
                List<BranchSort> branchSort = group.BranchTSorts;
                if (branchSort != null)
                {
                    foreach (BranchSort bs in branchSort)
                    {
                        if (bs.ID == id)
                        {
                            BranchUnit midUnit = new BranchUnit();
                            midUnit.ID = bs.ID;
                            midUnit.Sort = bs.Sort;
                            midUnit.Generation = group.Generation;
                            midUnit.Level = group.Level;
                            midUnit.ImageName = bs.ImgName;
                            // Same snapping rule as the Y branch, but the reference is the topmost
                            // entry of BranchTUnitList. With no T-branch on the floor, X falls
                            // back to 480.
                            if (currChooseFloor.ODACUnitList.Count > 0)
                            {
                                if (e.X < currChooseFloor.ODACUnitList[0].Origin.X)
                                {
                                    if (currChooseFloor.BranchTUnitList.Count > 0)
                                    {
                                        BranchUnit MaxX = currChooseFloor.BranchTUnitList.OrderBy(o => o.Origin.Y).First();
                                        if (MaxX != null)
                                        {
                                            e.X = MaxX.Origin.X;
                                        }
                                    }
                                    else
                                    {
                                        e.X = 480;
                                    }
                                }
                            }
                            midUnit.Origin = e;
                            // Drawn length depends on the exact sort name: Branch-T4 gets 90 and
                            // Branch-T8 gets 132. Any other sort keeps the Length the BranchUnit
                            // already has.
                            if (midUnit.Sort == "Branch-T4")
                            {
                                midUnit.Length = 90;
                            }
                            else if (midUnit.Sort == "Branch-T8")
                            {
                                midUnit.Length = 132;
                            }
                            midUnit.floorNum = currChooseFloor.Num;
                            // Passed by ref, so the callee may replace midUnit. The object
                            // numbered and added below is whatever the variable holds after the
                            // call.
                            DrawConnectLines.GetBranchTConnectPoints(ref midUnit, currChooseRoom);
                            if (currChooseFloor.BranchTUnitList.Count == 0)
                            {
                                midUnit.Num = 1;
                            }
                            else
                            {
                                //获取所有分歧管的数量中最大的
                                int num = 0;
                                // Linear scan for the highest existing Num, and the new T-branch
                                // takes max+1. Example: Nums 1, 2 and 5 give 6, so gaps left by
                                // removed units are not reused.
                                foreach (BranchUnit p in currChooseFloor.BranchTUnitList)
                                {
                                    if (num < p.Num)
                                    {
                                        num = p.Num;
                                    }
                                }
                                midUnit.Num = num + 1;
                            }
                            // Flag such as T6; UnitName is fixed to branchT for every T-branch
                            // placed here.
                            midUnit.UnitFlag = "T" + midUnit.Num.ToString();
                            midUnit.UnitName = "branchT";
                            currChooseFloor.BranchTUnitList.Add(midUnit);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取分歧管模型有问题,GetBranchTSort()." + ex.ToString());
            }

            return false;
        }

        public static Boolean GetBranchGSort(Resolution group, int id, Point e, Floor currChooseFloor, RoomUnit currChooseRoom = null)
        {
            try
            {
                // G-type branches follow the same flow but are built as BranchGUnit and stored in
                // BranchGUnitList.
                List<BranchSort> branchSort = group.BranchGSorts;
                if (branchSort != null)
                {
                    foreach (BranchSort bs in branchSort)
                    {
                        if (bs.ID == id)
                        {
                            BranchGUnit midUnit = new BranchGUnit();
                            midUnit.ID = bs.ID;
                            midUnit.Sort = bs.Sort;
                            midUnit.Generation = group.Generation;
                            midUnit.Level = group.Level;
                            midUnit.ImageName = bs.ImgName;
                            if (currChooseFloor.ODACUnitList.Count > 0)
                            {
                                // Snaps to the X of the topmost G-branch, or to 480 when there is
                                // none, under the same outdoor-unit condition as the other
                                // branches.
                                if (e.X < currChooseFloor.ODACUnitList[0].Origin.X)
                                {
                                    if (currChooseFloor.BranchGUnitList.Count > 0)
                                    {
                                        BranchGUnit MaxX = currChooseFloor.BranchGUnitList.OrderBy(o => o.Origin.Y).First();
                                        if (MaxX != null)
                                        {
                                            e.X = MaxX.Origin.X;
                                        }
                                    }
                                    else
                                    {
                                        e.X = 480;
                                    }
                                }
                            }
                            midUnit.Origin = e;
                            midUnit.floorNum = currChooseFloor.Num;
                            DrawConnectLines.GetBranchConnectPoints(midUnit, currChooseRoom);
                            if (currChooseFloor.BranchGUnitList.Count == 0)
                            {
                                midUnit.Num = 1;
                            }
                            else
                            {
                                // LINQ Max over Num followed by ++ gives the same max+1 as the
                                // loops in the sibling methods. The list is non-empty on this
                                // path, so Max is never called on an empty sequence and cannot
                                // throw for that reason.
                                int num = currChooseFloor.BranchGUnitList.Max(p => p.Num);
                                num++;
                                midUnit.Num = num;
                            }
                            // SystemNum and UnitFlag receive the same text, e.g. G4 for Num 4.
                            midUnit.SystemNum = midUnit.UnitFlag = "G" + midUnit.Num.ToString();
                            currChooseFloor.BranchGUnitList.Add(midUnit);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取分歧管模型有问题,GetBranchGSort()." + ex.ToString());
            }

            return false;
        }

        public static Boolean GetGeneratorSort(Resolution group, int id, Point e, Floor currChooseFloor, RoomUnit currChooseRoom = null)
        {
            try
            {
                // Generators come from group.Generators and are kept in GeneratorUntiList. Each
                // placed generator has CanDelete set to true.
                List<GeneratorSort> generatorSort = group.Generators;
                if (generatorSort != null)
                {
                    foreach (GeneratorSort bs in generatorSort)
                    {
                        if (bs.ID == id)
                        {
                            GeneratorUnti GUnti = new GeneratorUnti();
                            GUnti.ID = bs.ID;
                            GUnti.Sort = bs.Sort;
                            GUnti.Generation = group.Generation;
                            GUnti.Level = group.Level;
                            GUnti.ImageName = bs.ImgName;
                            GUnti.CanDelete = true;
                            if (currChooseFloor.ODACUnitList.Count > 0)
                            {
                                // Same snapping rule, measured against the topmost generator on
                                // the floor, with 480 as the default column.
                                if (e.X < currChooseFloor.ODACUnitList[0].Origin.X)
                                {
                                    if (currChooseFloor.GeneratorUntiList.Count > 0)
                                    {
                                        GeneratorUnti MaxX = currChooseFloor.GeneratorUntiList.OrderBy(o => o.Origin.Y).First();
                                        if (MaxX != null)
                                        {
                                            e.X = MaxX.Origin.X;
                                        }
                                    }
                                    else
                                    {
                                        e.X = 480;
                                    }
                                }
                            }
                            GUnti.Origin = e;
                            GUnti.floorNum = currChooseFloor.Num;
                            // Computed by ref like the T-branch. IsOnTheInside is then cleared on
                            // the next line, whether or not a room was passed.
                            DrawConnectLines.GetGeneratorConnectPoints(ref GUnti, currChooseRoom);
                            GUnti.IsOnTheInside = false;
                            if (currChooseFloor.GeneratorUntiList.Count == 0)
                            {
                                GUnti.Num = 1;
                            }
                            else
                            {
                                int num = 0;
                                // Highest existing Num plus one, e.g. existing 1 and 4 give 5.
                                foreach (GeneratorUnti p in currChooseFloor.GeneratorUntiList)
                                {
                                    if (num < p.Num)
                                    {
                                        num = p.Num;
                                    }
                                }
                                GUnti.Num = num + 1;
                            }
                            // Unlike branch flags, the generator flag carries the floor name:
                            // floor name F1 and Num 2 give F1_Generator2.
                            GUnti.UnitFlag = currChooseFloor.FloorName + "_Generator" + GUnti.Num.ToString();
                            currChooseFloor.GeneratorUntiList.Add(GUnti);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取分歧管模型有问题,GetGeneratorSort()." + ex.ToString());
            }

            return false;
        }

        public static Boolean GetWaterTankSort(Resolution group, int id, Point e, Floor currChooseFloor, RoomUnit currChooseRoom = null)
        {
            try
            {
                // Water tanks are matched in WaterTankSorts and described by series fields
                // (Serial, SubSerial, SubSerialEN) rather than a Sort name.
                List<WaterTankSort> WaterTank = group.WaterTankSorts;
                if (WaterTank != null)
                {
                    foreach (WaterTankSort bs in WaterTank)
                    {
                        if (bs.ID == id)
                        {
                            WaterTankUnit WUnit = new WaterTankUnit();
                            WUnit.ID = bs.ID;
                            WUnit.Serial = bs.Serial;
                            WUnit.SubSerial = bs.SubSerial;
                            WUnit.SubSerialEN = bs.SubSerialEN;
                            WUnit.ImageName = bs.ImgName;
                            // Generation is taken from the catalog entry itself here, while Level
                            // still comes from the group.
                            WUnit.Generation = bs.Generation;
                            WUnit.Level = group.Level;
                            WUnit.CanDelete = true;
                            if (currChooseFloor.ODACUnitList.Count > 0)
                            {
                                // Same snapping rule against the topmost water tank, with 480 as
                                // the default column.
                                if (e.X < currChooseFloor.ODACUnitList[0].Origin.X)
                                {
                                    if (currChooseFloor.WaterTankUnitList.Count > 0)
                                    {
                                        WaterTankUnit MaxX = currChooseFloor.WaterTankUnitList.OrderBy(o => o.Origin.Y).First();
                                        if (MaxX != null)
                                        {
                                            e.X = MaxX.Origin.X;
                                        }
                                    }
                                    else
                                    {
                                        e.X = 480;
                                    }
                                }
                            }
                            WUnit.Origin = e;
                            WUnit.floorNum = currChooseFloor.Num;
                            DrawConnectLines.GetWaterTankConnectPoints(ref WUnit, currChooseRoom);
                            if (currChooseFloor.WaterTankUnitList.Count == 0)
                            {
                                WUnit.Num = 1;
                            }
                            else
                            {
                                int num = 0;
                                // Highest existing Num plus one, as for the other floor devices.
                                foreach (WaterTankUnit p in currChooseFloor.WaterTankUnitList)
                                {
                                    if (num < p.Num)
                                    {
                                        num = p.Num;
                                    }
                                }
                                WUnit.Num = num + 1;
                            }
                            // The floor-qualified name goes into SystemNum, e.g. F1_WaterTank3.
                            // UnitFlag is not assigned in this method.
                            WUnit.SystemNum = currChooseFloor.FloorName + "_WaterTank" + WUnit.Num;
                            currChooseFloor.WaterTankUnitList.Add(WUnit);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取分歧管模型有问题,GetGeneratorSort()." + ex.ToString());
            }

            return false;
        }

        public static Boolean GetTranslatorSort(Resolution group, int id, Point e, Floor currChooseFloor, RoomUnit currChooseRoom = null)
        {
            try
            {
                // Translators follow the branch pattern: Sort name, group Generation, and
                // TranslatorUnitList for both snapping and numbering.
                List<TranslatorSort> translatorSort = group.TranslatorSorts;
                if (translatorSort != null)
                {
                    foreach (TranslatorSort bs in translatorSort)
                    {
                        if (bs.ID == id)
                        {
                            TranslatorUnit midUnit = new TranslatorUnit();
                            midUnit.ID = bs.ID;
                            midUnit.Sort = bs.Sort;
                            midUnit.Generation = group.Generation;
                            midUnit.Level = group.Level;
                            midUnit.ImageName = bs.ImgName;
                            if (currChooseFloor.ODACUnitList.Count > 0)
                            {
                                // Snaps to the topmost translator's X, or to 480 when the floor
                                // has none, only while the drop lies left of the first outdoor
                                // unit.
                                if (e.X < currChooseFloor.ODACUnitList[0].Origin.X)
                                {
                                    if (currChooseFloor.TranslatorUnitList.Count > 0)
                                    {
                                        TranslatorUnit MaxX = currChooseFloor.TranslatorUnitList.OrderBy(o => o.Origin.Y).First();
                                        if (MaxX != null)
                                        {
                                            e.X = MaxX.Origin.X;
                                        }
                                    }
                                    else
                                    {
                                        e.X = 480;
                                    }
                                }
                            }
                            midUnit.Origin = e;
                            midUnit.floorNum = currChooseFloor.Num;
                            DrawConnectLines.GetTranslatorConnectPoints(ref midUnit, currChooseRoom);
                            // Cleared after the connection points are computed, as for generators.
                            midUnit.IsOnTheInside = false;
                            if (currChooseFloor.TranslatorUnitList.Count == 0)
                            {
                                midUnit.Num = 1;
                            }
                            else
                            {
                                int num = 0;
                                // Highest existing Num plus one; a floor whose translators are
                                // numbered 1 and 2 gets 3.
                                foreach (TranslatorUnit p in currChooseFloor.TranslatorUnitList)
                                {
                                    if (num < p.Num)
                                    {
                                        num = p.Num;
                                    }
                                }
                                midUnit.Num = num + 1;
                            }
                            // Flag without a floor prefix, e.g. Translator2.
                            midUnit.UnitFlag = string.Format("Translator{0}", midUnit.Num);

                            currChooseFloor.TranslatorUnitList.Add(midUnit);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取分歧管模型有问题,GetBranchSort()." + ex.ToString());
            }

            return false;
        }

        public static Boolean GetRadiantFloorHeatingSort(Resolution group, int id, Point e, Floor currChooseFloor, RoomUnit currChooseRoom = null)
        {
            try
            {
                // Radiant floor-heating entries carry series fields and their own Generation, like
                // water tanks. The image goes into ImgName rather than ImageName.
                List<IxdaRa.machine.RadiantFloorHeatingSort> RadiantFloor = group.RadiantFloorHeatingSorts;
                if (RadiantFloor != null)
                {
                    foreach (IxdaRa.machine.RadiantFloorHeatingSort bs in RadiantFloor)
                    {
                        if (bs.ID == id)
                        {
                            RadiantFloorHeatingUnit RUnit = new RadiantFloorHeatingUnit();
                            RUnit.ID = bs.ID;
                            RUnit.Serial = bs.Serial;
                            RUnit.SubSerial = bs.SubSerial;
                            RUnit.SubSerialEN = bs.SubSerialEN;
                            RUnit.ImgName = bs.ImgName;
                            RUnit.Generation = bs.Generation;
                            RUnit.Level = group.Level;
                            RUnit.CanDelete = true;
                            if (currChooseFloor.ODACUnitList.Count > 0)
                            {
                                // Same snapping rule against the topmost floor-heating unit, with
                                // 480 as the default column.
                                if (e.X < currChooseFloor.ODACUnitList[0].Origin.X)
                                {
                                    if (currChooseFloor.RadiantFloorHeatingUnitList.Count > 0)
                                    {
                                        RadiantFloorHeatingUnit MaxX = currChooseFloor.RadiantFloorHeatingUnitList.OrderBy(o => o.Origin.Y).First();
                                        if (MaxX != null)
                                        {
                                            e.X = MaxX.Origin.X;
                                        }
                                    }
                                    else
                                    {
                                        e.X = 480;
                                    }
                                }
                            }
                            RUnit.Origin = e;
                            RUnit.floorNum = currChooseFloor.Num;
                            DrawConnectLines.GetRadiantFloorHeatingConnectPoints(ref RUnit, currChooseRoom);
                            if (currChooseFloor.RadiantFloorHeatingUnitList.Count == 0)
                            {
                                RUnit.Num = 1;
                            }
                            else
                            {
                                int num = 0;
                                // Highest existing Num plus one.
                                foreach (RadiantFloorHeatingUnit p in currChooseFloor.RadiantFloorHeatingUnitList)
                                {
                                    if (num < p.Num)
                                    {
                                        num = p.Num;
                                    }
                                }
                                RUnit.Num = num + 1;
                            }
                            // SystemNum such as F1_FloorHeat2 for floor F1 and Num 2.
                            RUnit.SystemNum = currChooseFloor.FloorName + "_FloorHeat" + RUnit.Num;
                            currChooseFloor.RadiantFloorHeatingUnitList.Add(RUnit);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取分歧管模型有问题,GetGeneratorSort()." + ex.ToString());
            }

            return false;
        }


        /// <summary>
        /// 获取室外机数据到odacUnitList集合中
        /// </summary>
        public static Boolean GetOutdoorSort(Resolution group, string name, Point e, ProjectInfo project, Floor currChooseFloor, RoomUnit balcony = null)
        {
            try
            {
                // Collects the Num of every outdoor unit already on the floor so the new unit can
                // fill a gap in the numbering.
                List<int> index = new List<int>();
                foreach (ODACUnit odac in currChooseFloor.ODACUnitList)
                {
                    index.Add(odac.Num);
                }

                int num = 1;
                // The candidate number is count+1, kept unless an existing unit already uses it.
                // Example: Nums 1 and 3 give count 2, candidate 3 is taken, and the loop picks 2.
                // Nums 2 and 3 give candidate 3, also taken, and the loop picks 1.
                num = currChooseFloor.ODACUnitList.Count + 1;
                if (index.Count > 0 && index.Contains(num))
                {
                    // Searches from 1 up to, but not including, the largest existing Num for the
                    // first value not in use.
                    for (int i = 1; i < index.Max(); i++)
                    {
                        if (!index.Contains(i))
                        {
                            num = i;
                            break;
                        }
                    }
                }
                // The number is chosen before the series lookup. If no entry's SubSerial equals
                // name, nothing is added and false is returned.
                List<OutdoorSerial> outdoorSort = group.OutdoorSorts;
                if (outdoorSort != null)
                {
                    foreach (OutdoorSerial bs in outdoorSort)
                    {
                        // Outdoor units are matched by SubSerial text, not by ID as the branch and
                        // device methods are.
                        if (bs.SubSerial == name)
                        {
                            ODACUnit ouac = new ODACUnit();
                            ouac.ID = bs.ID;
                            ouac.Serial = bs.Serial;
                            ouac.SubSerial = bs.SubSerial;
                            ouac.SubSerialEN = bs.SubSerialEN;
                            ouac.ImgName = bs.ImgName;
                            ouac.Generation = bs.Generation;
                            ouac.Level = group.Level;
                            // The drop point is used unchanged here. Outdoor units are not
                            // snapped, and the first of them is the reference the other methods
                            // snap against.
                            ouac.Origin = e;
                            ouac.Num = num;
                            // SystemNum is the floor name, an underscore and the number, e.g.
                            // F1_2.
                            ouac.SystemNum = currChooseFloor.FloorName + "_" + ouac.Num.ToString();
                            ouac.floorNum = currChooseFloor.Num;
                            // Outdoor connection points are computed without any room argument.
                            DrawConnectLines.GetODACConnectPoints(ref  ouac);
                            currChooseFloor.ODACUnitList.Add(ouac);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取室外机模型有问题,GetOutdoorSort()." + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 增加室内机到指定房间里面
        /// </summary>
        public static Boolean GetIndoorSort(ProjectInfo project, Floor floor, Resolution group, int id, Point e, RoomUnit currChooseRoom)
        {
            try
            {
                // Top margin inside the room in drawing units. Each indoor unit then takes its
                // Length plus a 12-unit gap below it.
                int length = 12;
                List<IndoorSerial> indoorSort = group.IndoorSorts;
                if (indoorSort != null)
                {
                    foreach (IndoorSerial bs in indoorSort)
                    {
                        if (bs.ID == id)
                        {
                            // A room holds one indoor model only. If the first existing unit has a
                            // different ID, a localized message is shown and true is returned
                            // without adding anything.
                            if (currChooseRoom.IDACUnitList.Count > 0)
                            {
                                if (currChooseRoom.IDACUnitList[0].ID != bs.ID)
                                {
                                    System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("2016"), Comm.Localization.GetShonMsg("2000"));
                                    return true;
                                }
                            }

                            // BurthenCalc decides how many units of this model the room needs,
                            // given the project and the room.
                            int ACCount = BurthenCalc.GetACCount(project, currChooseRoom, bs);
                            // When no unit is needed, only the room's lengthA is set to 32 and
                            // nothing is added; true is still returned and the room is not
                            // redrawn.
                            if (ACCount == 0)
                            {
                                currChooseRoom.lengthA = 32;
                                return true;
                            }
                            // When more units are needed than the room holds, the whole shortfall
                            // is added in one go; otherwise exactly one more unit is added.
                            // Example: ACCount 3 with 1 existing adds 2, while ACCount 2 with 2
                            // existing adds 1.
                            if (ACCount > currChooseRoom.IDACUnitList.Count)
                            {
                                int i = ACCount - currChooseRoom.IDACUnitList.Count;
                                for (int j = 0; j < i; j++)
                                {
                                    IDACUnit idacUnit = new IDACUnit();
                                    idacUnit.UnitId = Guid.NewGuid();
                                    idacUnit.ID = bs.ID;
                                    idacUnit.Serial = bs.Serial;
                                    idacUnit.SubSerial = bs.SubSerial;
                                    idacUnit.SubSerialEN = bs.SubSerialEN;
                                    idacUnit.ImgName = bs.ImgName;
                                    idacUnit.Generation = bs.Generation;
                                    idacUnit.Level = group.Level;
                                    // Units are stacked at X+7 inside the room. The Y offset is 12
                                    // + (Length+12)*j, with j counting from 0 within this batch;
                                    // with a Length of 30, j=0 gives 12 and j=1 gives 54.
                                    idacUnit.Origin = new Point(currChooseRoom.Origin.X + 7, currChooseRoom.Origin.Y + (length) + (idacUnit.Length + 12) * j);
                                    // lengthA ends as the height of the batch just stacked. After
                                    // the second of two units with Length 30 it is 12 + 42*2 = 96.
                                    currChooseRoom.lengthA = (length) + (idacUnit.Length + 12) * (j + 1);
                                    // IsWindIDUS encodes the series: 1 for NewWind, 2 for AHUKIT,
                                    // 0 for every other series.
                                    if (bs.Serial == "NewWind")
                                    {
                                        idacUnit.IsWindIDUS = 1;
                                    }
                                    else if (bs.Serial == "AHUKIT")
                                    {
                                        idacUnit.IsWindIDUS = 2;
                                    }
                                    else
                                    {
                                        idacUnit.IsWindIDUS = 0;
                                    }
                                    idacUnit.floorNum = currChooseRoom.floorNum;
                                    DrawConnectLines.GetIDACConnectPoints(ref  idacUnit, currChooseRoom);
                                    // Num is the position after the existing units, so it must be
                                    // read before Add. SystemNum builds on the room's UnitFlag,
                                    // e.g. R1_IDU_2.
                                    idacUnit.Num = currChooseRoom.IDACUnitList.Count + 1;
                                    idacUnit.SystemNum = currChooseRoom.UnitFlag + "_IDU_" + idacUnit.Num;
                                    currChooseRoom.IDACUnitList.Add(idacUnit);
                                    // Every IDACUnit is paired with a View_IDUS appended right
                                    // after it, so the two room lists grow together in the same
                                    // order.
                                    ModelView.View_IDUS idus = new ModelView.View_IDUS(idacUnit, project, floor, currChooseRoom);
                                    currChooseRoom.ListViewIDUS.Add(idus);
                                }
                            }
                            else
                            {
                                IDACUnit idacUnit = new IDACUnit();
                                idacUnit.UnitId = Guid.NewGuid();
                                idacUnit.ID = bs.ID;
                                idacUnit.Serial = bs.Serial;
                                idacUnit.SubSerialEN = bs.SubSerialEN;
                                idacUnit.SubSerial = bs.SubSerial;
                                idacUnit.ImgName = bs.ImgName;
                                idacUnit.Generation = bs.Generation;
                                idacUnit.Level = group.Level;
                                // Single-unit case: the slot index is the current unit count, so
                                // the new unit sits below those already in the room.
                                idacUnit.Origin = new Point(currChooseRoom.Origin.X + 7, currChooseRoom.Origin.Y + (length) + (idacUnit.Length + 12) * currChooseRoom.IDACUnitList.Count);
                                currChooseRoom.lengthA = (length) + (idacUnit.Length + 12) * (currChooseRoom.IDACUnitList.Count + 1);
                                if (bs.Serial == "NewWind")
                                {
                                    idacUnit.IsWindIDUS = 1;
                                }
                                else if (bs.Serial == "AHUKIT")
                                {
                                    idacUnit.IsWindIDUS = 2;
                                }
                                else
                                {
                                    idacUnit.IsWindIDUS = 0;
                                }
                                idacUnit.floorNum = currChooseRoom.floorNum;
                                DrawConnectLines.GetIDACConnectPoints(ref  idacUnit, currChooseRoom);
                                idacUnit.Num = currChooseRoom.IDACUnitList.Count + 1;
                                idacUnit.SystemNum = currChooseRoom.UnitFlag + "_IDU_" + idacUnit.Num;
                                currChooseRoom.IDACUnitList.Add(idacUnit);
                                ModelView.View_IDUS idus = new ModelView.View_IDUS(idacUnit, project, floor, currChooseRoom);
                                currChooseRoom.ListViewIDUS.Add(idus);
                            }
                            // Resets PointOffSet for every unit in the room to 5*i+1, giving 1, 6,
                            // 11 and so on in list order.
                            for (int i = 0; i < currChooseRoom.IDACUnitList.Count; i++)
                            {
                                currChooseRoom.IDACUnitList[i].PointOffSet = 5 * i + 1;
                            }
                            // The room is redrawn and the floor layout refreshed only on this
                            // path; the early returns above skip both steps.
                            DrawRoomUnit.NewDrawRoom(currChooseRoom, "");
                            LocationHelper.RefleshLayout(project, floor);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取室内机模型有问题,GetIndoorSort()." + ex.ToString());
            }

            return false;
        }

        public static Boolean GetIndoorSortVirtual(ProjectInfo project, Floor floor, Resolution group, string name, Point e, RoomUnit currChooseRoom)
        {
            try
            {
                // Same placement and count logic as GetIndoorSort, but the model is matched by
                // SubSerial name and no message box is shown. The room is not redrawn, and new
                // units inherit settings from units already in the room.
                int length = 12;
                List<IndoorSerial> indoorSort = group.IndoorSorts;
                double staticPressure0 = 0.0;//之前存在于添加的已有数据，宁外拖动室内机静压无法修改问题-20170426
                double branchLength = 0.0;
                int curveNum = 0;
                double fallHeight = 0.0;
                if (indoorSort != null)
                {
                    foreach (IndoorSerial bs in indoorSort)
                    {
                        if (bs.SubSerial == name)
                        {
                            // The first existing unit's static pressure is copied into every new
                            // unit. A different model ID in the room returns true silently without
                            // adding.
                            if (currChooseRoom.IDACUnitList.Count > 0)
                            {
                                staticPressure0 = currChooseRoom.IDACUnitList[0].StaticPressure;
                                if (currChooseRoom.IDACUnitList[0].ID != bs.ID)
                                {
                                    return true;
                                }
                            }

                            // Branch length, bend count and fall height are inherited from the
                            // first existing view entry, or stay zero when the room has none.
                            if (currChooseRoom.ListViewIDUS.Count > 0)
                            {
                                branchLength = currChooseRoom.ListViewIDUS[0].BranchLength;
                                curveNum = currChooseRoom.ListViewIDUS[0].CurveNum;
                                fallHeight = currChooseRoom.ListViewIDUS[0].FallHeight;

                                // A branch length above 40, converted to the user's length unit,
                                // is not carried over; it becomes zero converted to the input
                                // unit.
                                if (branchLength > 40.ToInputUnit4(UnitCode.LengthUnit))
                                    branchLength = 0.0.ToInputUnit(UnitCode.LengthUnit);
                            }

                            int ACCount = BurthenCalc.GetACCount(project, currChooseRoom, bs);
                            if (ACCount == 0)
                            {
                                currChooseRoom.lengthA = 32;
                                return true;
                            }
                            // Shortfall handling as in GetIndoorSort: add ACCount minus the
                            // current count, or a single unit when the room already has enough.
                            if (ACCount > currChooseRoom.IDACUnitList.Count)
                            {
                                int i = ACCount - currChooseRoom.IDACUnitList.Count;
                                for (int j = 0; j < i; j++)
                                {
                                    IDACUnit idacUnit = new IDACUnit();
                                    idacUnit.StaticPressure = staticPressure0;
                                    idacUnit.UnitId = Guid.NewGuid();
                                    idacUnit.ID = bs.ID;
                                    idacUnit.Serial = bs.Serial;
                                    idacUnit.SubSerial = bs.SubSerial;
                                    idacUnit.SubSerialEN = bs.SubSerialEN;
                                    idacUnit.ImgName = bs.ImgName;
                                    idacUnit.Generation = bs.Generation;
                                    idacUnit.Level = group.Level;
                                    idacUnit.Origin = new Point(currChooseRoom.Origin.X + 7, currChooseRoom.Origin.Y + (length) + (idacUnit.Length + 12) * j);
                                    currChooseRoom.lengthA = (length) + (idacUnit.Length + 12) * (j + 1);
                                    if (bs.Serial == "NewWind")
                                    {
                                        idacUnit.IsWindIDUS = 1;
                                    }
                                    else if (bs.Serial == "AHUKIT")
                                    {
                                        idacUnit.IsWindIDUS = 2;
                                    }
                                    else
                                    {
                                        idacUnit.IsWindIDUS = 0;
                                    }
                                    idacUnit.floorNum = currChooseRoom.floorNum;
                                    DrawConnectLines.GetIDACConnectPoints(ref  idacUnit, currChooseRoom);
                                    // Finds a system name not yet used as a strSystemDIYName in
                                    // the room. Starting at count+1, it steps up until isSumName
                                    // reports no clash; count 1 with an existing R1_IDU_2 yields
                                    // R1_IDU_3.
                                    int num1 = currChooseRoom.IDACUnitList.Count + 1;
                                    string sysNameEle1 = currChooseRoom.UnitFlag + "_IDU_" + num1;
                                    while (isSumName(sysNameEle1, currChooseRoom))
                                    {
                                        num1 = (num1 + 1);
                                        sysNameEle1 = currChooseRoom.UnitFlag + "_IDU_" + num1;
                                    }

                                    // Num stays count+1 even when the name loop moved on, so Num
                                    // and the number inside SystemNum can differ.
                                    idacUnit.Num = currChooseRoom.IDACUnitList.Count + 1;
                                    idacUnit.SystemNum = sysNameEle1;
                                    currChooseRoom.IDACUnitList.Add(idacUnit);
                                    ModelView.View_IDUS idus = new ModelView.View_IDUS(idacUnit, project, floor, currChooseRoom);
                                    idus.BranchLength = branchLength;
                                    idus.CurveNum = curveNum;
                                    idus.FallHeight = fallHeight;
                                    // strSystemDIYName is seeded with the chosen name, which is
                                    // the field later isSumName checks compare against.
                                    idus.strSystemDIYName = idacUnit.SystemNum;
                                    currChooseRoom.ListViewIDUS.Add(idus);
                                }
                            }
                            else
                            {
                                IDACUnit idacUnit = new IDACUnit();
                                idacUnit.StaticPressure = staticPressure0;
                                idacUnit.UnitId = Guid.NewGuid();
                                idacUnit.ID = bs.ID;
                                idacUnit.Serial = bs.Serial;
                                idacUnit.SubSerial = bs.SubSerial;
                                idacUnit.SubSerialEN = bs.SubSerialEN;
                                idacUnit.ImgName = bs.ImgName;
                                idacUnit.Generation = bs.Generation;
                                idacUnit.Level = group.Level;
                                idacUnit.Origin = new Point(currChooseRoom.Origin.X + 7, currChooseRoom.Origin.Y + (length) + (idacUnit.Length + 12) * currChooseRoom.IDACUnitList.Count);
                                currChooseRoom.lengthA = (length) + (idacUnit.Length + 12) * (currChooseRoom.IDACUnitList.Count + 1);
                                if (bs.Serial == "NewWind")
                                {
                                    idacUnit.IsWindIDUS = 1;
                                }
                                else if (bs.Serial == "AHUKIT")
                                {
                                    idacUnit.IsWindIDUS = 2;
                                }
                                else
                                {
                                    idacUnit.IsWindIDUS = 0;
                                }
                                idacUnit.floorNum = currChooseRoom.floorNum;
                                DrawConnectLines.GetIDACConnectPoints(ref  idacUnit, currChooseRoom);
                                idacUnit.Num = currChooseRoom.IDACUnitList.Count + 1;
                                // Same free-name search for the single-unit case, starting from
                                // count+1.
                                int num1 = currChooseRoom.IDACUnitList.Count + 1;
                                string sysNameEle1 = currChooseRoom.UnitFlag + "_IDU_" + num1;
                                while (isSumName(sysNameEle1, currChooseRoom))
                                {
                                    num1 = (num1 + 1);
                                    sysNameEle1 = currChooseRoom.UnitFlag + "_IDU_" + num1;
                                }

                                idacUnit.SystemNum = sysNameEle1;
                                currChooseRoom.IDACUnitList.Add(idacUnit);
                                ModelView.View_IDUS idus = new ModelView.View_IDUS(idacUnit, project, floor, currChooseRoom);
                                idus.BranchLength = branchLength;
                                idus.CurveNum = curveNum;
                                idus.FallHeight = fallHeight;
                                idus.strSystemDIYName = idacUnit.SystemNum;
                                currChooseRoom.ListViewIDUS.Add(idus);
                            }
                            // PointOffSet is not recomputed on this path.
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取室内机模型有问题,GetIndoorSort()." + ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// 获取一个分支管对象的副本，用于复制、粘贴
        /// </summary>
        /// <param name="unit">分支管原对象</param>
        public static BranchUnit GetBranchUnitCopy(Floor floor, BranchUnit unit, Point p)
        {
            // Paste support: copies catalog fields from the source branch and places the copy at p
            // without snapping. floorNum comes from the source, while numbering and the target
            // list come from the floor argument.
            BranchUnit midUnit = new BranchUnit();
            midUnit.ID = unit.ID;
            midUnit.Sort = unit.Sort;
            midUnit.Generation = unit.Generation;
            midUnit.Level = unit.Level;
            midUnit.Origin = p;
            midUnit.ImageName = unit.ImageName;
            midUnit.floorNum = unit.floorNum;
            // Connection points are computed with no room.
            DrawConnectLines.GetBranchConnectPoints(midUnit, null);
            if (floor.BranchUnitList.Count == 0)
            {
                midUnit.Num = 1;
            }
            else
            {
                // Highest existing Num on the target floor plus one.
                int num = 0;
                foreach (BranchUnit b in floor.BranchUnitList)
                {
                    if (num < b.Num)
                    {
                        num = b.Num;
                    }
                }
                midUnit.Num = num + 1;
            }
            // Both branches reset PipingLength to zero, converted by ToOutputUnitDialog, and
            // ElbowPipe to 0, so the copy starts with no piping data whatever its number.
            if (midUnit.Num == 1)
            {
                midUnit.PipingLength = 0.0.ToOutputUnitDialog(UnitCode.LengthUnit);
                midUnit.ElbowPipe = 0;
            }
            else
            {
                midUnit.PipingLength = 0.0.ToOutputUnitDialog(UnitCode.LengthUnit);
                midUnit.ElbowPipe = 0;
            }
            // The copy is added to the floor and is also returned to the caller.
            midUnit.UnitFlag = "B" + midUnit.Num.ToString();
            floor.BranchUnitList.Add(midUnit);
            return midUnit;
        }

        /// <summary>
        /// 获取一个idu机型对象的副本，用于复制、粘贴
        /// </summary>
        /// <param name="idacUnit">idu机型原对象</param>
        /// <param name="roomUnit">房间对象</param>
        public static IDACUnit GetIDACUnitCopy(IDACUnit idacUnit, RoomUnit roomUnit, ProjectInfo project, Floor floor)
        {
            double branchLength = 0.0;
            int curveNum = 0;
            double fallHeight = 0.0;
            // Looks up the source unit's view entry by UnitId to copy its branch length, bend
            // count and fall height. If none matches, those values stay zero.
            ModelView.View_IDUS idusFather = roomUnit.ListViewIDUS.Find(p => p.IN_Unit.UnitId == idacUnit.UnitId);
            if (idusFather != null)
            {
                branchLength = idusFather.BranchLength;
                curveNum = idusFather.CurveNum;
                fallHeight = idusFather.FallHeight;
            }
            IDACUnit subUnit = new IDACUnit();
            // A fresh UnitId keeps the copy distinct from its source in both room lists.
            subUnit.UnitId = Guid.NewGuid();
            subUnit.ID = idacUnit.ID;
            subUnit.Serial = idacUnit.Serial;
            subUnit.SubSerial = idacUnit.SubSerial;
            subUnit.SubSerialEN = idacUnit.SubSerialEN;
            subUnit.ImgName = idacUnit.ImgName;
            subUnit.Generation = idacUnit.Generation;
            subUnit.Level = idacUnit.Level;
            // Placed one unit below the source's origin.
            subUnit.Origin = new Point(idacUnit.Origin.X, idacUnit.Origin.Y + 1);
            // Room height here is 6 + (Length+6)*(count+1), a tighter spacing than the 12-based
            // formula of GetIndoorSort. With Length 30 and one existing unit it gives 6 + 36*2 =
            // 78.
            roomUnit.lengthA = 6 + (subUnit.Length + 6) * (roomUnit.IDACUnitList.Count + 1);
            subUnit.IsWindIDUS = idacUnit.IsWindIDUS;
            subUnit.floorNum = idacUnit.floorNum;
            DrawConnectLines.GetIDACConnectPoints(ref  subUnit, roomUnit);
            // Num and SystemNum use count+1 directly, without the name-clash loop of
            // GetIndoorSortVirtual.
            subUnit.Num = roomUnit.IDACUnitList.Count + 1;
            subUnit.SystemNum = roomUnit.UnitFlag + "_IDU_" + subUnit.Num;
            subUnit.StaticPressure = idacUnit.StaticPressure;
            roomUnit.IDACUnitList.Add(subUnit);
            ModelView.View_IDUS idusSon = new ModelView.View_IDUS(subUnit, project, floor, roomUnit);
            idusSon.BranchLength = branchLength;
            idusSon.CurveNum = curveNum;
            idusSon.FallHeight = fallHeight;
            idusSon.strSystemDIYName = subUnit.SystemNum;
            roomUnit.ListViewIDUS.Add(idusSon);
            // The floor layout is refreshed, but the room itself is not redrawn here.
            LocationHelper.RefleshLayout(project, floor);
            return subUnit;
        }

        /// <summary>
        /// 控制墙壁设备统一放在室内.
        /// </summary>
        public static Point SetEquipmentMustInRoom(RoomUnit room, Point point, Point pEqui, Size sEqui)
        {
            // The candidate origin pEqui is kept only if all four corners of a rectangle of size
            // sEqui lie in the room; otherwise the fallback point is returned. Example: origin
            // (100,50) with size 20x10 tests (100,50), (120,50), (100,60) and (120,60).
            Point oldPoint = pEqui;
            try
            {
                // isInRoom starts true and each IsInRoom call can only turn it false, so after the
                // four calls it holds the AND of all corner tests.
                bool isInRoom = true;
                IsInRoom(room, oldPoint, ref isInRoom);
                IsInRoom(room, new Point(oldPoint.X + sEqui.Width, oldPoint.Y), ref isInRoom);
                IsInRoom(room, new Point(oldPoint.X, oldPoint.Y + sEqui.Height), ref isInRoom);
                IsInRoom(room, new Point(oldPoint.X + sEqui.Width, oldPoint.Y + sEqui.Height), ref isInRoom);
                if (!isInRoom)
                {
                    oldPoint = point;
                }
            }
            catch (Exception ex)
            {
                // If the check throws, pEqui is returned as is rather than the fallback point.
                Logger.Write("图形化选型DrawACUtil中,房间内的设备不能出房间，修正原点（需考虑设备的尺寸）,SetEquipmentMustInRoom()." + ex.ToString());
            }
            return oldPoint;
        }

        /// <summary>
        /// 判断某个点是不是在房间里面
        /// </summary>
        private static void IsInRoom(RoomUnit room, Point point, ref bool isInRoom)
        {
            try
            {
                // Short-circuit: once an earlier corner has failed, later calls skip the hit test.
                if (!isInRoom)
                {
                    return;
                }
                bool isInRoomEle = false;
                // A point counts as inside when any drawing element of the room reports a hit
                // there through IsChoose. A room with no elements makes every point outside.
                foreach (Draw.DrawBase db in room.AllDrawBase)
                {
                    if (db.IsChoose(point.X, point.Y))
                    {
                        isInRoomEle = true;
                        break;
                    }
                }
                isInRoom = isInRoomEle;
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,判断设备是否在房间内,IsInRoom()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获取转换模块推荐机型
        /// </summary>
        public static string GetModelConvertModel(int iSplitCount, string AreaID)
        {
            // Returns the Model of the first converter row for the area and split count.
            string RetModel = string.Empty;
            //先查找和室外机同一地区的，如果没有找到中国的
            List<db5DataSet.ModeConverterModelRow> mlist = ModeConverterHelper.GetModeConverterModelByAreaId(Utiltity.ConvertInt(AreaID), iSplitCount);

            // First row for the floor's area wins. With none, area ID 1 is tried with the same
            // split count, and UNKNOW is returned when both lookups are empty.
            if (mlist.Count > 0) RetModel = mlist.First().Model;
            else
            {
                mlist = ModeConverterHelper.GetModeConverterModelByAreaId(1, iSplitCount);
                if (mlist.Count > 0) RetModel = mlist.First().Model;
            }
            if (RetModel == string.Empty) RetModel = "UNKNOW";
            return RetModel;
        }

        public static Boolean GetModeConvertSort(Resolution group, int id, Point e, Floor currChooseFloor, RoomUnit currChooseRoom = null)
        {
            // Mode converters come from group.ModeConvertSorts; a null list, or no entry with a
            // matching ID, returns false.
            List<ModeConvertSort> mode = group.ModeConvertSorts;

            //点击放置模式转换接头时，先查询接室外机
            Boolean bHasConntectODAC = true;
            // Takes ODACUnitList[0] when the floor holds an outdoor unit; with none MaxX is null.
            // Unlike the other Get*Sort methods there is no try/catch here.
            ODACUnit MaxX = currChooseFloor.ODACUnitList.Count > 0 ? currChooseFloor.ODACUnitList[0] : null;
            // A missing outdoor unit, or one whose Model is an empty string, is treated as not yet
            // connected or selected; only then is a converter model looked up by area and split count below.
            if (MaxX == null || MaxX.Model == string.Empty)
            {
                bHasConntectODAC = false;
            }

            if (mode != null)
            {
                foreach (ModeConvertSort bs in mode)
                {
                    if (bs.ID == id)
                    {
                        ModeConvertUnit midUnit = new ModeConvertUnit();
                        // SplitCount and MaxSplitCount both start at the catalog value.
                        midUnit.SplitCount = bs.SplitCount;
                        midUnit.MaxSplitCount = bs.SplitCount;

                        //添加模式转换器后，根据分歧管数量，与室外机的地区进行匹配出对应的型号。
                        string AreaID = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(currChooseFloor);
                        // The area ID is read for every matching entry, even when the model lookup
                        // below is skipped and Model keeps its default.
                        if (!bHasConntectODAC)
                        {
                            midUnit.Model = GetModelConvertModel(midUnit.SplitCount, AreaID);
                        }

                        // Drawn length by split count: 1 gives 44, 2 gives 60 and 8 gives 120. Any
                        // other count keeps the default Length.
                        if (midUnit.SplitCount == 1)
                        {
                            midUnit.Length = 44;
                        }
                        else if (midUnit.SplitCount == 2)
                        {
                            midUnit.Length = 60;
                        }
                        else if (midUnit.SplitCount == 8)
                        {
                            midUnit.Length = 120;
                        }
                        midUnit.ID = bs.ID;
                        midUnit.Sort = bs.Sort;
                        midUnit.SortEN = bs.SortEN;
                        midUnit.Generation = group.Generation;
                        midUnit.Level = group.Level;
                        // Snapping follows the other methods but measures against the topmost
                        // converter, and uses 350 instead of 480 as the default column.
                        if (currChooseFloor.ODACUnitList.Count > 0)
                        {
                            if (e.X < currChooseFloor.ODACUnitList[0].Origin.X)
                            {
                                if (currChooseFloor.ModeConvertUnitList.Count > 0)
                                {
                                    ModeConvertUnit last = currChooseFloor.ModeConvertUnitList.OrderBy(o => o.Origin.Y).First();
                                    if (last != null)
                                    {
                                        e.X = last.Origin.X;
                                    }
                                }
                                else
                                {
                                    e.X = 350;
                                }
                            }
                        }
                        midUnit.Origin = e;
                        midUnit.floorNum = currChooseFloor.Num;
                        DrawConnectLines.GetModeConvertPoints(ref midUnit, currChooseRoom);
                        // Cleared after the connection points are computed, as for generators and
                        // translators.
                        midUnit.IsOnTheInside = false;
                        if (currChooseFloor.ModeConvertUnitList.Count == 0)
                        {
                            midUnit.Num = 1;
                        }
                        else
                        {
                            int num = 0;
                            // Highest existing converter Num plus one.
                            foreach (ModeConvertUnit p in currChooseFloor.ModeConvertUnitList)
                            {
                                if (num < p.Num)
                                {
                                    num = p.Num;
                                }
                            }
                            midUnit.Num = num + 1;
                        }
                        midUnit.ImageName = bs.ImgName;
                        // Flag such as M2. ImageName is set after numbering here, rather than with
                        // the other catalog fields.
                        midUnit.UnitFlag = "M" + midUnit.Num.ToString();
                        currChooseFloor.ModeConvertUnitList.Add(midUnit);
                        return true;
                    }
                }
            }


            return false;
        }

        /// <summary>
        /// True when any view entry in the room already uses idusName as its strSystemDIYName. The
        /// comparison is exact string equality, and an empty ListViewIDUS gives false.
        /// </summary>
        private static bool isSumName(string idusName, RoomUnit currChooseRoom)
        {
            if (currChooseRoom.ListViewIDUS.Exists(idus => idus.strSystemDIYName == idusName))
                return true;
            return false;
        }
    }
}
