/*
 * Checks whether the indoor units in one room cover its cooling load, heating load or both, and
 * when they fall short, changes the room's units and checks again. AutoAdjustIdusDt first sums
 * each unit's capacity after temperature, fall-height and caller-given factors, writing per-unit
 * results onto the views, and compares the sums with the room load. If the load is not met, it
 * walks a cloned list of the units in ascending cooling capacity. For each unit it either swaps in
 * a smaller catalog model or, when none is smaller, adds copies of the unit and links them to the
 * piping node the original hangs from. After each unit it calls itself on the same room, so the
 * check repeats on the changed unit list until a pass succeeds, a branch returns false or the list
 * runs out. It relies on class-level state shared across the partial class: the rooms table, the
 * idusLst model catalog and the project factor mdouProjectModification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using System.Data;
using AlteVan.db5DataSetTableAdapters;
using System.Windows.Forms;
using AlteVan;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// Returns true when the room's units meet the load for the mode chosen by heatingCool: 0
        /// checks cooling, 1 checks heating and 2 checks both. modifyC_C and modifyC_H scale each
        /// unit's cooling and heating capacity. Views and units in the room are changed in place,
        /// and those changes stay even when the method returns false. With a null room nothing is
        /// checked and false is returned.
        /// </summary>
        public static bool AutoAdjustIdusDt(Floor _Floor, ProjectInfo project, RoomUnit room, int heatingCool,
            View_ODUS odus, db5DataSet.odusRow odusRow, double modifyC_C, double modifyC_H)
        {
            // Stays false unless the first check passes or a recursive pass after an adjustment
            // reports success.
            bool bResult = false;

            // The room's data row is matched when its first primary-key value, as text, equals
            // room.Serial. Rows without a primary key are skipped.
            if (room != null)
            {
                //获取房间
                db5DataSet.RoomRow findRow = rooms.Find(o => o.PrimaryKey != null && o.PrimaryKey.Length > 0 && o.PrimaryKey[0].ToString().Equals(room.Serial));
                // -1 marks MaxLoad as unknown. It stays -1 when no row matches or MaxLoad is not
                // numeric. Later code uses it as a cap only when it is above zero, so a MaxLoad of
                // 0 also counts as unknown.
                double iRoomValue = -1;
                if (findRow != null)
                {
                    if (findRow.MaxLoad.IsNumber())
                    {
                        // MaxLoad goes through the capacity-unit conversion because it is later
                        // compared with catalog CoolCap and HeatCap values and used in their
                        // place.
                        iRoomValue = Utiltity.ConvertDouble(findRow.MaxLoad).ToConstConvert(UnitCode.CapacityUnit);
                    }
                }



                // Room loads start at zero and are filled from whichever set of room values
                // applies.
                double dIduC_C_Burthen = 0;
                double dIduC_H_Burthen = 0;
                double dIduC_Wind_Burthen = 0;

                // IsRoomArea picks which set of loads the room carries: the area-based values or
                // the room-based ones.
                if (room.IsRoomArea)
                {
                    dIduC_C_Burthen = room.AreaBurthen_C;
                    dIduC_H_Burthen = room.AreaBurthen_H;
                    dIduC_Wind_Burthen = room.AreaBurthen_Wind;
                }
                else
                {
                    dIduC_C_Burthen = room.RoomBurthen;
                    dIduC_H_Burthen = room.RoomBurthenH;
                    dIduC_Wind_Burthen = room.WindBurthen;
                }


                // Both loads are scaled by the shared project factor before any comparison. A
                // factor of 1.1 turns a cooling load of 20 into 22.
                dIduC_C_Burthen = dIduC_C_Burthen * mdouProjectModification;
                dIduC_H_Burthen = dIduC_H_Burthen * mdouProjectModification;

                double dOutDbT_C = _Floor.OutDBT_C;
                double dInDbt_C = room.InDBT_C;
                double dinWBT_C = room.InWBT_C;
                double dRelativeHumidity_C = room.RelativeHumidity_C;

                double dOutDbT_H = _Floor.OutDBT_H;
                double dOutWBT_H = _Floor.OutWBT_H;
                double dInDbt_H = room.InDBT_H;
                double dRelativeHumidity_H = _Floor.RelativeHumidity_H;



                // Ambient correction factors, one for cooling (true) and one for heating (false).
                // They are computed once per call and shared by every unit in the room.
                double dTemperatureModify_Cool = GetEnvironmentTempModify(_Floor, true, room);
                double dTemperatureModify_Hot = GetEnvironmentTempModify(_Floor, false, room);


                // Running sums of corrected cooling and heating capacity over all the room's
                // units. They are compared with the loads once the loop ends.
                double dIduBurthen = 0;
                double dIduBurthenH = 0;
                // Units are handled from smallest to largest cooling capacity. This order also
                // sets the order of the cloned list walked in the adjustment loop.
                List<View_IDUS> vList = room.ListViewIDUS.OrderBy(o => o.IN_Unit.CoolCap).ToList();
                // vListCopy holds clones of the views, so the adjustment loop walks a fixed list
                // while the room's live list can grow as units are added.
                List<View_IDUS> vListCopy = new List<View_IDUS>();
                foreach (View_IDUS idusCopy in vList)
                {
                    // A unit with IsNewWind 1 or 2 sets both room loads to zero. The zeroing is
                    // not undone for later units, so one such unit makes the load zero for the
                    // whole check. A capacity sum of zero or more then meets it.
                    if (idusCopy.IsNewWind == 1)
                    {
                        dIduC_C_Burthen = 0;
                        dIduC_H_Burthen = 0;
                    }
                    if (idusCopy.IsNewWind == 2)
                    {
                        dIduC_C_Burthen = 0;
                        dIduC_H_Burthen = 0;
                    }

                    // Catalog capacities of the unit's current model, before any correction.
                    double dIduC = idusCopy.IN_Unit.CoolCap;
                    double dIduH = idusCopy.IN_Unit.HeatCap;

                    // Piping length from this unit to the outdoor unit feeds the fall-height
                    // coefficient. Type 1 requests the cooling coefficient and type 2 the heating
                    // one.
                    double dPipingLength = GetIDUToODUPipingLength(_Floor, idusCopy, false);
                    double dIduC_FallHeightModify = GetIDUFallHeightCoefficien(_Floor, 1, idusCopy.FallHeight, dPipingLength, odusRow);
                    double dIduH_FallHeightModify = GetIDUFallHeightCoefficien(_Floor, 2, idusCopy.FallHeight, dPipingLength, odusRow);

                    // ActualBurthen stores the cooling capacity with the caller's cooling factor
                    // modifyC_C. The sum below includes modifyC_C only for types other than 1.
                    double dIduActualBurthen = dIduC * dTemperatureModify_Cool
                        * dIduC_FallHeightModify * modifyC_C;
                    idusCopy.ActualBurthen = dIduActualBurthen;



                    // Heating capacity applies modifyC_H in every case, unlike cooling, whose
                    // factor depends on CoolCalType.
                    double dIduActualBurthenH = dIduH * dTemperatureModify_Hot
                    * dIduH_FallHeightModify * modifyC_H;

                    // ActualBurthenSH is the cooling capacity with the sensible-heat modifier in
                    // place of modifyC_C. It is stored whatever CoolCalType is.
                    double dShowHeatModify_Iu = GetShowHeatModify_In(_Floor, idusCopy, room);
                    idusCopy.ActualBurthenSH = dIduC * dTemperatureModify_Cool * dIduC_FallHeightModify * dShowHeatModify_Iu;

                    idusCopy.ActualBurthenH = dIduActualBurthenH;

                    // With CoolCalType 1 the sensible-heat modifier is used in place of
                    // modifyC_C. With any other type modifyC_C is applied and the sensible-heat
                    // modifier is not used. For example, capacity 10 with temperature factor 0.9,
                    // fall-height factor 0.95 and modifyC_C 1.0 gives 10*0.9*0.95*1.0 = 8.55 for
                    // other types. For type 1 with a sensible-heat modifier of 0.8 it gives
                    // 10*0.9*0.95*0.8 = 6.84. This summed value is what the cooling check
                    // compares against the load.
                    dIduBurthen += dIduC * dTemperatureModify_Cool
                            * dIduC_FallHeightModify
                            * (_Floor.CoolCalType == 1 ? 1.0 : modifyC_C)
                            * (_Floor.CoolCalType == 1 ? dShowHeatModify_Iu : 1.0);
                    // Example: two units of heating capacity 12, with temperature factor 0.8,
                    // fall-height factor 1.0 and modifyC_H 1.0, give 9.6 each, so the heating sum
                    // is 19.2.
                    dIduBurthenH += dIduActualBurthenH;


                    // The clone is taken after the Actual values are written, so it carries them
                    // as well.
                    vListCopy.Add((View_IDUS)idusCopy.Clone());
                }

                //如果满足
                if (heatingCool == 0)
                {
                    // Cooling check. Both sides pass through the same ConvertDouble call with 2
                    // before comparing, and equality counts as met. A sum of 8.55 against a load
                    // of 8.55 passes.
                    if (Utiltity.ConvertDouble(dIduBurthen, 2) >= Utiltity.ConvertDouble(dIduC_C_Burthen, 2))
                    {
                        bResult = true;
                        return bResult;
                    }
                }
                else if (heatingCool == 1)
                {
                    // Heating check, done the same way on the heating sum and the heating load.
                    if (Utiltity.ConvertDouble(dIduBurthenH, 2) >= Utiltity.ConvertDouble(dIduC_H_Burthen, 2))
                    {
                        bResult = true;
                        return bResult;
                    }
                }
                else if (heatingCool == 2)
                {
                    // Both loads must be met at once. Meeting only one falls through to the
                    // adjustment loop.
                    if (Utiltity.ConvertDouble(dIduBurthen, 2) >= Utiltity.ConvertDouble(dIduC_C_Burthen, 2)
                        && Utiltity.ConvertDouble(dIduBurthenH, 2) >= Utiltity.ConvertDouble(dIduC_H_Burthen, 2))
                    {
                        bResult = true;
                        return bResult;
                    }
                }


                //声明一个idus的拷贝
                foreach (View_IDUS idusCopy in vListCopy)
                {
                    // Capacities of the unit being adjusted are read from the clone at the start
                    // of each pass. All catalog searches below are bounded by them.
                    double CoolCap = idusCopy.IN_Unit.CoolCap;
                    double HeatCap = idusCopy.IN_Unit.HeatCap;

                    // Cooling mode: replace this unit with a smaller model or, when none
                    // qualifies, add copies until the count covers the cooling load.
                    if (heatingCool == 0)
                    {
                        // 用副本的容量到原始的idus中找出对应表格
                        View_IDUS idus = room.ListViewIDUS.Find(o => o.IN_Unit.Serial.Equals(idusCopy.IN_Unit.Serial));
                        // The live view was found by serial, and Find returns the first match. The
                        // room's IDACUnit with that serial is then put into the view, so the edits
                        // below change the unit object the room holds.
                        IDACUnit idac = room.IDACUnitList.Find(o => o.Serial.Equals(idusCopy.IN_Unit.Serial));
                        // With no matching IDACUnit the view keeps its current IN_Unit, and that
                        // unit is what gets edited.
                        if (idac != null)
                        {
                            idus.IN_Unit = idac;
                        }

                        List<db5DataSet.idusRow> findIndus;
                        if (iRoomValue > 0)
                        {
                            // Candidate models must be below the current unit in cooling capacity
                            // and may not exceed it in heating capacity. When MaxLoad is known, they
                            // also may not exceed the room's MaxLoad. Sorting by CoolCap makes
                            // First() the smallest qualifying model.
                            findIndus = idusLst.FindAll(o => o.CoolCap < CoolCap
                                && o.HeatCap <= HeatCap
                                && o.CoolCap <= iRoomValue).OrderBy(o => o.CoolCap).ToList();
                        }
                        else
                        {
                            // Without a usable MaxLoad only the two capacity limits apply.
                            findIndus = idusLst.FindAll(o => o.CoolCap < CoolCap
                                && o.HeatCap <= HeatCap).OrderBy(o => o.CoolCap).ToList();
                        }


                        // The smallest qualifying model replaces the current one. Its capacities
                        // and customer name go onto the unit, and its row becomes the only row of
                        // the view's SelectedModelItem table. No units are added in this case; the
                        // recursive call below re-checks the room with the new model.
                        if (findIndus.Count > 0)
                        {
                            idus.IN_Unit.CoolCap = findIndus.First().CoolCap;
                            idus.IN_Unit.HeatCap = findIndus.First().HeatCap;
                            idus.IN_Unit.Model = findIndus.First().NameCustomer;
                            ((DataTable)idus.SelectedModelItem).Rows.Clear();
                            ((DataTable)idus.SelectedModelItem).ImportRow(findIndus.First());
                        }
                        else
                        {
                            // No smaller model exists, so the room gets more units instead. The
                            // sensible-heat modifier is kept only for CoolCalType 1. For any other
                            // type it becomes 1.0 and modifyC_C takes its place.
                            double showHeatModify_Iu = GetShowHeatModify_In(_Floor, idus, room);
                            showHeatModify_Iu = _Floor.CoolCalType == 1 ? showHeatModify_Iu : 1.0;

                            // The cooling fall-height factor is computed again here for this unit,
                            // from the clone's fall height and piping length.
                            double dPipingLength = GetIDUToODUPipingLength(_Floor, idusCopy, false);
                            double dIduC_FallHeightModify = GetIDUFallHeightCoefficien(_Floor, 1, idusCopy.FallHeight, dPipingLength, odusRow);

                            // Per-unit capacity is capped at MaxLoad when MaxLoad is known.
                            // CoolCap 14 with MaxLoad 10 counts as 10.
                            double dIduCB = (iRoomValue > 0 && CoolCap > iRoomValue) ? iRoomValue : CoolCap;
                            double dIduActualBurthen = dIduCB * dTemperatureModify_Cool * dIduC_FallHeightModify
                                * (_Floor.CoolCalType == 1 ? 1.0 : modifyC_C)
                                * showHeatModify_Iu;

                            // iCount is the load divided by one unit's capacity, rounded up. Load
                            // 25 with capacity 8 gives (int)3.125 + 1 = 4. Load 24 gives 4 first,
                            // and the exact-remainder check then sets it to 3. A zero load gives
                            // 0.
                            int iCount = (int)(dIduC_C_Burthen / dIduActualBurthen) + 1;
                            if (dIduC_C_Burthen % dIduActualBurthen == 0)
                            {
                                iCount = (int)(dIduC_C_Burthen / dIduActualBurthen);
                            }
                            // dif is the number of units to add, measured against all IDACUnits in
                            // the room, not just this one model. If the count already matches or is
                            // exceeded, the room cannot be sized up this way and the method gives up.
                            int dif = iCount - room.IDACUnitList.Count;
                            if (dif <= 0)
                            {
                                return false;
                            }

                            // Holds the most recent copy so the copies form a chain: the first
                            // comes from the original, the second from the first copy, and so on.
                            IDACUnit idacUnitOldTmp = null;
                            // Runs dif times and creates one new unit per pass.
                            for (int i = 0; i < dif; i++)
                            {
                                IDACUnit idacUnitOld = null;
                                IDACUnit idacUnitNew = null;
                                View_IDUS idusOld = null;
                                View_IDUS idusNew = null;
                                if (i == 0)
                                {
                                    idacUnitOld = idus.IN_Unit;
                                    idusOld = idus;

                                    idacUnitNew = DrawACUtil.GetIDACUnitCopy(idus.IN_Unit, room, project, _Floor);
                                    idacUnitOldTmp = idacUnitNew;
                                    // The view of the new unit is looked up by its unit id, as
                                    // the copy shares its serial (the series) with its source.
                                    // This assumes GetIDACUnitCopy has already put the copy's
                                    // view into room.ListViewIDUS; if it has not, idusNew is null.
                                    idusNew = room.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idacUnitNew.UnitId);
                                }
                                else
                                {
                                    // Later passes: the previous copy becomes the old unit, and
                                    // its view is looked up by unit id, like the new one.
                                    idacUnitOld = idacUnitOldTmp;

                                    idusOld = room.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idacUnitOldTmp.UnitId);

                                    idacUnitNew = DrawACUtil.GetIDACUnitCopy(idacUnitOldTmp, room, project, _Floor);
                                    idacUnitOldTmp = idacUnitNew;

                                    idusNew = room.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idacUnitNew.UnitId);
                                }


                                // Model for both the old and new unit: the lowest-CoolCap catalog
                                // row whose capacities do not exceed the original's. The bound is
                                // inclusive here, so the current model itself qualifies when
                                // nothing is smaller.
                                List<db5DataSet.idusRow> idusFind = idusLst.FindAll(o => o.CoolCap <= CoolCap
                                    && o.HeatCap <= HeatCap).OrderBy(o => o.CoolCap).ToList();
                                // If no row qualifies, neither view changes and the new unit is
                                // not linked to any piping on this pass.
                                if (idusFind.Count > 0)
                                {
                                    idusOld.IN_Unit.CoolCap = idusFind.First().CoolCap;
                                    idusOld.IN_Unit.HeatCap = idusFind.First().HeatCap;
                                    idusOld.IN_Unit.Model = idusFind.First().NameCustomer;

                                    ((DataTable)idusOld.SelectedModelItem).Rows.Clear();
                                    ((DataTable)idusOld.SelectedModelItem).ImportRow(idusFind.First());



                                    // The new unit gets the same model, plus a display name chosen
                                    // by the project's IsChina flag: NameCN when it is set, Name
                                    // otherwise.
                                    idusNew.IN_Unit.CoolCap = idusFind.First().CoolCap;
                                    idusNew.IN_Unit.HeatCap = idusFind.First().HeatCap;
                                    idusNew.IN_Unit.Model = idusFind.First().NameCustomer;
                                    idusNew.IN_Unit.Name = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? idusFind.First().NameCN : idusFind.First().Name;
                                    ((DataTable)idusNew.SelectedModelItem).Rows.Clear();
                                    ((DataTable)idusNew.SelectedModelItem).ImportRow(idusFind.First());


                                    // The new unit starts with zero branch length and curve count.
                                    idusNew.BranchLength = 0;
                                    idusNew.CurveNum = 0;

                                    // The old unit's first connect point shows which kind of node
                                    // it hangs from, and the new unit is attached to that same
                                    // node. A null tailUnit means the old unit has no link, and no
                                    // attachment is made.
                                    if (idusOld.IN_Unit.connectPointList[0].tailUnit != null)
                                    {
                                        if (idusOld.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branch")
                                        {
                                            // Every branch unit on the floor is searched for a
                                            // non-entrance point whose headPoint is the old unit's
                                            // tail point. Only the first match is used, and bfind
                                            // stops both loops.
                                            foreach (BranchUnit mode in _Floor.BranchUnitList)
                                            {
                                                bool bfind = false;
                                                foreach (ConnectPoint point in mode.connectPointList)
                                                {
                                                    if (point.Position != "entrance" && point.headPoint == idusOld.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        // AddNewBranchForIdacUnit receives both units, both
                                                        // views, the node and the matched point that feeds
                                                        // the old unit.
                                                        AddNewBranchForIdacUnit(_Floor, project, room, idacUnitOld, idacUnitNew, idusOld, idusNew, mode, point);

                                                        bfind = true;
                                                        break;
                                                    }
                                                }

                                                if (bfind == true)
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                        else if (idusOld.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branchT")
                                        {
                                            // A unit on a branchT node ends the adjustment with
                                            // false. Nothing made so far, including the copy made
                                            // on this pass, is undone here.
                                            return false;
                                        }
                                        else if (idusOld.IN_Unit.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                                        {
                                            // Mode-convert units are searched the same way as
                                            // branch units, with entrance points skipped.
                                            foreach (ModeConvertUnit mode in _Floor.ModeConvertUnitList)
                                            {
                                                bool bfind = false;
                                                foreach (ConnectPoint point in mode.connectPointList)
                                                {
                                                    if (point.Position != "entrance" && point.headPoint == idusOld.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(_Floor, project, room, idacUnitOld, idacUnitNew, idusOld, idusNew, mode, point);

                                                        bfind = true;
                                                        break;
                                                    }
                                                }

                                                if (bfind == true)
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                        else if (idusOld.IN_Unit.connectPointList[0].tailUnit.conUnitName == "odac")
                                        {
                                            // For an outdoor unit every connect point is a
                                            // candidate, entrance included.
                                            foreach (ODACUnit mode in _Floor.ODACUnitList)
                                            {
                                                bool bfind = false;
                                                foreach (ConnectPoint point in mode.connectPointList)
                                                {
                                                    if (point.headPoint == idusOld.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(_Floor, project, room, idacUnitOld, idacUnitNew, idusOld, idusNew, mode, point);

                                                        bfind = true;
                                                        break;
                                                    }
                                                }

                                                if (bfind == true)
                                                {
                                                    break;
                                                }
                                            }

                                        }


                                    }

                                }



                            }

                        }

                    }
                    else if (heatingCool == 1)
                    {
                        // Heating mode: the same replace-or-add steps, with the count driven by
                        // the heating load and the heating fall-height factor.
                        double dPipingLength = GetIDUToODUPipingLength(_Floor, idusCopy, false);
                        double dIduH_FallHeightModify = GetIDUFallHeightCoefficien(_Floor, 2, idusCopy.FallHeight, dPipingLength, odusRow);


                        //最初用的是房间里面的idus的表, 但是房间里面的idus需要的maxload 可能会比过来的实际需要的多或少所以要重新计算需要的idus数量（后面的是新的需要的数量）
                        // 用副本的容量到原始的idus中找出对应表格
                        View_IDUS idus = room.ListViewIDUS.Find(o => o.IN_Unit.Serial.Equals(idusCopy.IN_Unit.Serial));
                        // As in cooling mode, the room's IDACUnit with this serial becomes the
                        // view's unit, so edits reach it.
                        IDACUnit idac = room.IDACUnitList.Find(o => o.Serial.Equals(idusCopy.IN_Unit.Serial));
                        if (idac != null)
                        {
                            idus.IN_Unit = idac;
                        }

                        List<db5DataSet.idusRow> findIndus;
                        if (iRoomValue > 0)
                        {
                            // Same candidate filter as cooling mode, but sorting by HeatCap makes
                            // First() the model with the lowest heating capacity.
                            findIndus = idusLst.FindAll(o => o.CoolCap < CoolCap
                                && o.HeatCap <= HeatCap
                                && o.CoolCap <= iRoomValue).OrderBy(o => o.CoolCap).ToList();
                        }
                        else
                        {
                            findIndus = idusLst.FindAll(o => o.CoolCap < CoolCap
                                && o.HeatCap <= HeatCap).OrderBy(o => o.CoolCap).ToList();
                        }


                        if (findIndus.Count > 0)
                        {
                            idus.IN_Unit.CoolCap = findIndus.First().CoolCap;
                            idus.IN_Unit.HeatCap = findIndus.First().HeatCap;
                            idus.IN_Unit.Model = findIndus.First().NameCustomer;
                            // The display name is also set here, chosen by the project's IsChina
                            // flag.
                            idus.IN_Unit.Name = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? findIndus.First().NameCN : findIndus.First().Name;
                            ((DataTable)idus.SelectedModelItem).Rows.Clear();
                            ((DataTable)idus.SelectedModelItem).ImportRow(findIndus.First());
                        }
                        else
                        {
                            // iCount2 is the heating load divided by one unit's heating capacity
                            // after the temperature, fall-height and modifyC_H factors, rounded
                            // up. A load of 30 with capacity 12 and factors 0.8, 1.0 and 1.0 gives
                            // 9.6 per unit, so (int)3.125 + 1 = 4 units.
                            int iCount2 = (int)(dIduC_H_Burthen / (HeatCap * dTemperatureModify_Hot
                                * dIduH_FallHeightModify * modifyC_H)) + 1;
                            if (dIduC_H_Burthen % (HeatCap * dTemperatureModify_Hot
                                * dIduH_FallHeightModify * modifyC_H) == 0)
                            {
                                iCount2 = (int)(dIduC_H_Burthen / (HeatCap * dTemperatureModify_Hot
                                    * dIduH_FallHeightModify * modifyC_H));
                            }

                            // When MaxLoad is known and lower than the unit's heating capacity,
                            // the count is redone with MaxLoad as the per-unit capacity. With
                            // MaxLoad 10 in the example above, each unit counts as 8, and 30 / 8
                            // gives (int)3.75 + 1 = 4.
                            if (iRoomValue > 0)
                            {
                                if (HeatCap > iRoomValue)
                                {
                                    iCount2 = (int)(dIduC_H_Burthen / (iRoomValue * dTemperatureModify_Hot * dIduH_FallHeightModify * modifyC_H)) + 1;
                                    if (dIduC_H_Burthen % (iRoomValue * dTemperatureModify_Hot * dIduH_FallHeightModify * modifyC_H) == 0)
                                    {
                                        iCount2 = (int)(dIduC_H_Burthen / (iRoomValue * dTemperatureModify_Hot * dIduH_FallHeightModify * modifyC_H));
                                    }
                                }
                            }
                            // The shortfall is measured against every IDACUnit in the room. A
                            // value of zero or less ends the method with false.
                            int dif = iCount2 - room.IDACUnitList.Count;


                            if (dif <= 0)
                            {
                                return false;
                            }

                            // Copies chain as in cooling mode, each made from the previous new
                            // unit.
                            IDACUnit idacUnitOldTmp = null;
                            for (int i = 0; i < dif; i++)
                            {
                                IDACUnit idacUnitOld = null;
                                IDACUnit idacUnitNew = null;
                                View_IDUS idusOld = null;
                                View_IDUS idusNew = null;
                                if (i == 0)
                                {
                                    idacUnitOld = idus.IN_Unit;
                                    idusOld = idus;

                                    idacUnitNew = DrawACUtil.GetIDACUnitCopy(idus.IN_Unit, room, project, _Floor);
                                    idacUnitOldTmp = idacUnitNew;
                                    idusNew = room.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idacUnitNew.UnitId);
                                }
                                else
                                {
                                    idacUnitOld = idacUnitOldTmp;

                                    //不是替代 而是找出对应的 idus
                                    idusOld = room.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idacUnitOldTmp.UnitId);

                                    idacUnitNew = DrawACUtil.GetIDACUnitCopy(idacUnitOldTmp, room, project, _Floor);
                                    idacUnitOldTmp = idacUnitNew;

                                    idusNew = room.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idacUnitNew.UnitId);
                                }

                                // Inclusive bounds sorted by HeatCap: the model with the lowest
                                // heating capacity not above the original's, which can be the
                                // current model.
                                List<db5DataSet.idusRow> idusFind = idusLst.FindAll(o => o.CoolCap <= CoolCap
                                    && o.HeatCap <= HeatCap).OrderBy(o => o.HeatCap).ToList();
                                if (idusFind.Count > 0)
                                {
                                    idusOld.IN_Unit.CoolCap = idusFind.First().CoolCap;
                                    idusOld.IN_Unit.HeatCap = idusFind.First().HeatCap;
                                    idusOld.IN_Unit.Model = idusFind.First().NameCustomer;
                                    ((DataTable)idusOld.SelectedModelItem).Rows.Clear();
                                    ((DataTable)idusOld.SelectedModelItem).ImportRow(idusFind.First());



                                    idusNew.IN_Unit.CoolCap = idusFind.First().CoolCap;
                                    idusNew.IN_Unit.HeatCap = idusFind.First().HeatCap;
                                    idusNew.IN_Unit.Model = idusFind.First().NameCustomer;
                                    idusNew.IN_Unit.Name = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? idusFind.First().NameCN : idusFind.First().Name;
                                    ((DataTable)idusNew.SelectedModelItem).Rows.Clear();
                                    ((DataTable)idusNew.SelectedModelItem).ImportRow(idusFind.First());


                                    idusNew.BranchLength = 0;
                                    idusNew.CurveNum = 0;

                                    // Attachment follows the cooling-mode rules for branch,
                                    // mode-convert and outdoor nodes. A branchT node matches none
                                    // of these tests here, so no AddNewBranchForIdacUnit call is
                                    // made for it.
                                    if (idusOld.IN_Unit.connectPointList[0].tailUnit != null)
                                    {
                                        if (idusOld.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branch")
                                        {
                                            foreach (BranchUnit mode in _Floor.BranchUnitList)
                                            {
                                                bool bfind = false;
                                                foreach (ConnectPoint point in mode.connectPointList)
                                                {
                                                    if (point.Position != "entrance" && point.headPoint == idusOld.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(_Floor, project, room, idacUnitOld, idacUnitNew, idusOld, idusNew, mode, point);

                                                        bfind = true;
                                                        break;
                                                    }
                                                }

                                                if (bfind == true)
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                        else if (idusOld.IN_Unit.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                                        {
                                            foreach (ModeConvertUnit mode in _Floor.ModeConvertUnitList)
                                            {
                                                bool bfind = false;
                                                foreach (ConnectPoint point in mode.connectPointList)
                                                {
                                                    if (point.Position != "entrance" && point.headPoint == idusOld.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(_Floor, project, room, idacUnitOld, idacUnitNew, idusOld, idusNew, mode, point);

                                                        bfind = true;
                                                        break;
                                                    }
                                                }

                                                if (bfind == true)
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                        else if (idusOld.IN_Unit.connectPointList[0].tailUnit.conUnitName == "odac")
                                        {
                                            foreach (ODACUnit mode in _Floor.ODACUnitList)
                                            {
                                                bool bfind = false;
                                                foreach (ConnectPoint point in mode.connectPointList)
                                                {
                                                    if (point.headPoint == idusOld.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(_Floor, project, room, idacUnitOld, idacUnitNew, idusOld, idusNew, mode, point);

                                                        bfind = true;
                                                        break;
                                                    }
                                                }

                                                if (bfind == true)
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                    }

                                }



                            }

                        }

                    }
                    else if (heatingCool == 2)
                    {


                        // Both modes: the live view is found by serial before the fall-height
                        // factors, because the heating factor reads its FallHeight.
                        View_IDUS idus = room.ListViewIDUS.Find(o => o.IN_Unit.Serial.Equals(idusCopy.IN_Unit.Serial));



                        double dPipingLength = GetIDUToODUPipingLength(_Floor, idusCopy, false);
                        double dIduC_FallHeightModify = GetIDUFallHeightCoefficien(_Floor, 1, idusCopy.FallHeight, dPipingLength, odusRow);
                        double dIduH_FallHeightModify = GetIDUFallHeightCoefficien(_Floor, 2, idus.FallHeight, dPipingLength, odusRow);




                        //最初用的是房间里面的idus的表, 但是房间里面的idus需要的maxload 可能会比过来的实际需要的多或少所以要重新计算需要的idus数量（后面的是新的需要的数量）
                        // 用副本的容量到原始的idus中找出对应表格

                        IDACUnit idac = room.IDACUnitList.Find(o => o.Serial.Equals(idusCopy.IN_Unit.Serial));
                        // As in the other modes, the room's IDACUnit with this serial becomes the
                        // view's unit.
                        if (idac != null)
                        {
                            idus.IN_Unit = idac;
                        }

                        List<db5DataSet.idusRow> findIndus;
                        if (iRoomValue > 0)
                        {
                            // Sorted by HeatCap, as in heating mode, so First() is the model with
                            // the lowest heating capacity among those smaller in cooling.
                            findIndus = idusLst.FindAll(o => o.CoolCap < CoolCap
                                && o.HeatCap <= HeatCap
                                 && o.CoolCap <= iRoomValue).OrderBy(o => o.HeatCap).ToList();
                        }
                        else
                        {
                            findIndus = idusLst.FindAll(o => o.CoolCap < CoolCap
                                && o.HeatCap <= HeatCap).OrderBy(o => o.HeatCap).ToList();
                        }

                        // The same in-place swap to the smaller model as in heating mode, display
                        // name included.
                        if (findIndus.Count > 0)
                        {
                            idus.IN_Unit.CoolCap = findIndus.First().CoolCap;
                            idus.IN_Unit.HeatCap = findIndus.First().HeatCap;
                            idus.IN_Unit.Model = findIndus.First().NameCustomer;
                            idus.IN_Unit.Name = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? findIndus.First().NameCN : findIndus.First().Name;
                            ((DataTable)idus.SelectedModelItem).Rows.Clear();
                            ((DataTable)idus.SelectedModelItem).ImportRow(findIndus.First());
                        }
                        else
                        {
                            double showHeatModify_Iu = GetShowHeatModify_In(_Floor, idus, room);
                            showHeatModify_Iu = _Floor.CoolCalType == 1 ? showHeatModify_Iu : 1.0;

                            // The per-unit cooling capacity is capped at MaxLoad and, with
                            // CoolCalType other than 1, takes modifyC_C, as in cooling-only mode.
                            double dIduCB = (CoolCap > iRoomValue && iRoomValue > 0) ? iRoomValue : CoolCap;
                            double dIduActualBurthen = dIduCB * dTemperatureModify_Cool * dIduC_FallHeightModify
                                * (_Floor.CoolCalType == 1 ? 1.0 : modifyC_C) * showHeatModify_Iu;

                            // Cooling count, rounded up the same way as in cooling mode.
                            int iCount = (int)(dIduC_C_Burthen / dIduActualBurthen) + 1;
                            if (dIduC_C_Burthen % dIduActualBurthen == 0)
                            {
                                iCount = (int)(dIduC_C_Burthen / dIduActualBurthen);
                            }

                            // Heating count, rounded up. MaxLoad takes HeatCap's place when it is
                            // known and lower, as in heating mode.
                            int iCount2 = (int)(dIduC_H_Burthen / (HeatCap * dTemperatureModify_Hot * dIduH_FallHeightModify * modifyC_H)) + 1;
                            if (dIduC_H_Burthen % (HeatCap * dTemperatureModify_Hot * dIduH_FallHeightModify * modifyC_H) == 0)
                            {
                                iCount2 = (int)(dIduC_H_Burthen / (HeatCap * dTemperatureModify_Hot * dIduH_FallHeightModify * modifyC_H));
                            }

                            if (iRoomValue > 0)
                            {
                                if (HeatCap > iRoomValue)
                                {
                                    iCount2 = (int)(dIduC_H_Burthen / (iRoomValue * dTemperatureModify_Hot * dIduH_FallHeightModify * modifyC_H)) + 1;
                                    if (dIduC_H_Burthen % (iRoomValue * dTemperatureModify_Hot * dIduH_FallHeightModify * modifyC_H) == 0)
                                    {
                                        iCount2 = (int)(dIduC_H_Burthen / (iRoomValue * dTemperatureModify_Hot * dIduH_FallHeightModify * modifyC_H));
                                    }
                                }
                            }

                            // The larger of the two counts sets the target, so both loads are
                            // covered. A cooling count of 3 and a heating count of 4, with two
                            // units in the room, give dif 2.
                            int dif = 0;
                            if (iCount > iCount2)
                            {
                                dif = iCount - room.IDACUnitList.Count;
                            }
                            else
                            {
                                dif = iCount2 - room.IDACUnitList.Count;
                            }


                            // A needed count equal to or below the room's current unit count means
                            // adding copies cannot help, so the method reports failure.
                            if (dif <= 0)
                            {
                                return false;
                            }

                            IDACUnit idacUnitOldTmp = null;
                            // Each pass copies the previous new unit, as in the other modes.
                            for (int i = 0; i < dif; i++)
                            {
                                IDACUnit idacUnitOld = null;
                                IDACUnit idacUnitNew = null;
                                View_IDUS idusOld = null;
                                View_IDUS idusNew = null;
                                if (i == 0)
                                {
                                    idacUnitOld = idus.IN_Unit;
                                    idusOld = idus;

                                    idacUnitNew = DrawACUtil.GetIDACUnitCopy(idus.IN_Unit, room, project, _Floor);
                                    idacUnitOldTmp = idacUnitNew;
                                    idusNew = room.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idacUnitNew.UnitId);
                                }
                                else
                                {
                                    idacUnitOld = idacUnitOldTmp;

                                    //不是替代 而是找出对应的 idus
                                    idusOld = room.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idacUnitOldTmp.UnitId);

                                    idacUnitNew = DrawACUtil.GetIDACUnitCopy(idacUnitOldTmp, room, project, _Floor);
                                    idacUnitOldTmp = idacUnitNew;

                                    idusNew = room.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idacUnitNew.UnitId);
                                }


                                // Old and new units both take the lowest-HeatCap model within the
                                // original's capacities. In this mode the display name is written
                                // to the old unit.
                                List<db5DataSet.idusRow> idusFind = idusLst.FindAll(o => o.CoolCap <= CoolCap
                                    && o.HeatCap <= HeatCap).OrderBy(o => o.HeatCap).ToList();
                                if (idusFind.Count > 0)
                                {
                                    idusOld.IN_Unit.CoolCap = idusFind.First().CoolCap;
                                    idusOld.IN_Unit.HeatCap = idusFind.First().HeatCap;
                                    idusOld.IN_Unit.Model = idusFind.First().NameCustomer;
                                    idusOld.IN_Unit.Name = VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina ? idusFind.First().NameCN : idusFind.First().Name;
                                    ((DataTable)idusOld.SelectedModelItem).Rows.Clear();
                                    ((DataTable)idusOld.SelectedModelItem).ImportRow(idusFind.First());



                                    idusNew.IN_Unit.CoolCap = idusFind.First().CoolCap;
                                    idusNew.IN_Unit.HeatCap = idusFind.First().HeatCap;
                                    idusNew.IN_Unit.Model = idusFind.First().NameCustomer;
                                    ((DataTable)idusNew.SelectedModelItem).Rows.Clear();
                                    ((DataTable)idusNew.SelectedModelItem).ImportRow(idusFind.First());


                                    // The new unit starts with no branch length or curves. It is
                                    // then attached to the old unit's node by the same rules as
                                    // heating mode.
                                    idusNew.BranchLength = 0;
                                    idusNew.CurveNum = 0;

                                    if (idusOld.IN_Unit.connectPointList[0].tailUnit != null)
                                    {
                                        if (idusOld.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branch")
                                        {
                                            foreach (BranchUnit mode in _Floor.BranchUnitList)
                                            {
                                                bool bfind = false;
                                                foreach (ConnectPoint point in mode.connectPointList)
                                                {
                                                    if (point.Position != "entrance" && point.headPoint == idusOld.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(_Floor, project, room, idacUnitOld, idacUnitNew, idusOld, idusNew, mode, point);

                                                        bfind = true;
                                                        break;
                                                    }
                                                }

                                                if (bfind == true)
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                        else if (idusOld.IN_Unit.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                                        {
                                            foreach (ModeConvertUnit mode in _Floor.ModeConvertUnitList)
                                            {
                                                bool bfind = false;
                                                foreach (ConnectPoint point in mode.connectPointList)
                                                {
                                                    if (point.Position != "entrance" && point.headPoint == idusOld.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(_Floor, project, room, idacUnitOld, idacUnitNew, idusOld, idusNew, mode, point);

                                                        bfind = true;
                                                        break;
                                                    }
                                                }

                                                if (bfind == true)
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                        else if (idusOld.IN_Unit.connectPointList[0].tailUnit.conUnitName == "odac")
                                        {
                                            foreach (ODACUnit mode in _Floor.ODACUnitList)
                                            {
                                                bool bfind = false;
                                                foreach (ConnectPoint point in mode.connectPointList)
                                                {
                                                    if (point.headPoint == idusOld.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(_Floor, project, room, idacUnitOld, idacUnitNew, idusOld, idusNew, mode, point);

                                                        bfind = true;
                                                        break;
                                                    }
                                                }

                                                if (bfind == true)
                                                {
                                                    break;
                                                }
                                            }

                                        }


                                    }

                                }
                            }
                        }





                    }

                    // After each unit's adjustment the whole check runs again on the updated room.
                    // A true result ends the walk. A false result moves on to the next unit in the
                    // cloned list, keeping every change made so far. The recursive call builds its
                    // own cloned list, so each level walks the units as they stand when that level
                    // starts.
                    if (AutoAdjustIdusDt(_Floor, project, room, heatingCool, odus, odusRow, modifyC_C, modifyC_H))
                    {
                        bResult = true;
                        break;
                    }


                }
            }

            // False here means the room was null, or no adjustment led to a passing check, as with
            // an empty unit list and a positive load.
            return bResult;
        }

    }
}
