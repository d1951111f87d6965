/*
 * Handles the main form's keyboard shortcuts for the current floor: Ctrl+Z and Ctrl+Y drive the
 * undo manager, Delete removes selected pipe lines or frame-selected units, Ctrl+C fills the copy
 * cache and Ctrl+V pastes from it. Deletion records its work as DeleteCommand or AddCommand
 * entries so it can be undone. Copying writes the form-level cache (mCurrCopyUnit, mlstUnit2Copy,
 * dicCopyFloorACResoulation, mbSingleCopy). AddDownUnit4Copy follows connect points recursively to
 * pull connected units into that cache. Ctrl+V reads the cache, so a copy has to come first; paste
 * is also gated on Copytype being above -1.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using IxdaRa;
using AlteVan;
using VALVAFENServer;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarsaLin.Common;
using System.Data;
using System.Linq;
using System.Drawing.Imaging;

namespace VALVAFEN
{
    public partial class FrmMain : Form, VALVAFEN.UndoSupport.IUndoHandler
    {
        #region 复制粘贴公共方法

        /// <summary>
        /// Every exception raised by a shortcut is logged and swallowed here, so a failed delete or
        /// paste does not escape the key event. This includes exceptions PasteCommon rethrows.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // With no floor selected, every shortcut is ignored, undo and redo included.
                if (currChooseFloor == null)
                    return;
                // Undo and redo are skipped while m_undoManager is null. After either one,
                // UpdateUndoType refreshes the undo state.
                if (e.Control && e.KeyCode == Keys.Z)
                {
                    if (m_undoManager != null)
                    {
                        m_undoManager.Undo();
                        UpdateUndoType();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.Y)
                {
                    if (m_undoManager != null)
                    {
                        m_undoManager.Redo();
                        UpdateUndoType();
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Ends any pending connect-point matching before anything is removed.
                    // isMatching is passed by ref, so the call can reset the form's flag.
                    VALVAFEN.Room.DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                    // When no units are frame-selected, only selected connection lines are
                    // deleted.
                    if (!IsFrameRoomACChoose())
                    {   //未选中搜集的情况

                        // Holds distinct LineType values, so selected segments that share a
                        // LineType are handled as one group. For example, three selected segments
                        // with the same LineType give one entry and one deletion call.
                        List<Guid> _lstDel = new List<Guid>();
                        // 获取继续的连接线
                        foreach (var nConLine in currChooseFloor.conLineList.FindAll(p => p.isSelected && !p.IsWaterTankPipe))
                        {
                            var item = nConLine;
                            var bCanDel = GarsaLin.Common.CommMethod.LineCanDelete(currChooseFloor, item);
                            if (!bCanDel)
                            {
                                continue;
                            }
                            if (!_lstDel.Contains(item.LineType))
                            {
                                _lstDel.Add(item.LineType);
                            }
                        }

                        List<UndoConnectPoint> ucpList = new List<UndoConnectPoint>();
                        foreach (var i in _lstDel)
                        {
                            // Find returns the first line in conLineList with this LineType, which
                            // need not be one of the selected segments.
                            var conTheOne = currChooseFloor.conLineList.Find(p => p.LineType == i);
                            if (conTheOne != null)
                            {
                                // The line is deleted first, then the lines connected between its
                                // prime head and tail points. The undo connect point is read only
                                // after both deletions.
                                VALVAFEN.Room.DrawConnectLines.DeleteConnectLine(conTheOne, currChooseFloor, currProject);
                                VALVAFEN.Room.DrawConnectLines.DeleteConnectedConLine(conTheOne.primeHeadPoint,
                                    conTheOne.primeTailPoint, currChooseFloor, currProject);

                                var ucp =
                                    VALVAFEN.Room.DrawConnectLines.GetUndoConnectPoint(currChooseFloor, conTheOne.primeHeadPoint,
                                        conTheOne.primeTailPoint);
                                if (ucp != null)
                                {
                                    ucpList.Add(ucp);
                                }
                            }
                        }
                        //处理管线的撤销恢复
                        if (ucpList.Count > 0)
                        {
                            DeleteCommand deleteCommand = new DeleteCommand();
                            deleteCommand.SetUndoTarget(null, ucpList, null, null);
                            m_undoManager.AddUndoCommand(deleteCommand, this);
                        }
                        // Notifies the flow chart so it can refresh for the indoor-unit view after
                        // the change.
                        FlowChartCommon.Action(FlowAction.IDUS);
                    }
                    else
                    {
                        // Set to true once the user confirms deletion. The first selected,
                        // deletable unit that is not "odac" triggers the confirmation prompt. If
                        // no such unit exists, for example when only outdoor units are selected,
                        // the method returns before anything is deleted.
                        bool bHasNotDelAC = false;
                        foreach (var item in currChooseFloor.FloorAllUnitList)
                        {
                            if (item.IsFrameChoose && item.CanDelete && item.UnitName != "odac")
                            {
                                // Cancelling the confirmation aborts the whole delete. Confirming
                                // once covers every selected unit.
                                if (!IsEnsureDelete())
                                {
                                    return;
                                }
                                else
                                {
                                    bHasNotDelAC = true;
                                    break;
                                }
                            }
                        }
                        if (!bHasNotDelAC)
                        {
                            return;
                        }



                        List<BaseUnit> lstDelBaseUnit = new List<BaseUnit>();
                        // Candidates for the generic pass exclude "odac", "room" and "idac", which
                        // are handled by the room, IDAC and ODAC passes further down.
                        List<BaseUnit> lstForDelSome =
                            currChooseFloor.FloorAllUnitList.Where(p => p.UnitName != "odac" && p.UnitName != "room" && p.UnitName != "idac").ToList();
                        // Only units that are frame-selected and have CanDelete set are processed.
                        foreach (var item in lstForDelSome)
                        {
                            if (!item.IsFrameChoose || !item.CanDelete)
                            {
                                continue;
                            }
                            //连接点为空 删除连接线
                            DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, item, ref isMatching);
                            //删除相关连接线
                            DrawConnectLines.RemoveConnectLine(item, currChooseFloor, currProject);
                            DrawConnectLines.isGetConLineAgain = true;
                            //处理一部分 lstDelBaseUnnit.add(item); 一部分单独处理

                            lstDelBaseUnit.Add(item);
                            switch (item.UnitName)
                            {
                                case "room":
                                case "idac":
                                    break;
                                case "modeconvert":
                                    currChooseFloor.ModeConvertUnitList.RemoveAll(ModeConvertUnit => ModeConvertUnit == item);
                                    break;
                                case "branch":
                                    currChooseFloor.BranchUnitList.RemoveAll(BranchUnit => BranchUnit == item);
                                    break;
                                case "branchT":
                                    currChooseFloor.BranchTUnitList.RemoveAll(BranchUnit => BranchUnit == item);
                                    break;
                                case "generator":
                                    currChooseFloor.GeneratorUntiList.RemoveAll(GeneratorUnti => GeneratorUnti == item);
                                    break;
                                case "branchG":
                                    currChooseFloor.BranchGUnitList.RemoveAll(GUnit => GUnit == item);
                                    break;
                                // A water tank also has the connect points and lines of its linked
                                // water-pipe unit cleaned up before the tank leaves
                                // WaterTankUnitList.
                                case "watertank":
                                    var wTank = item as WaterTankUnit;
                                    if (wTank.WaterPipeLinkUnit != null)
                                    {
                                        //删除水箱连接线软连接信息
                                        DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, wTank.WaterPipeLinkUnit, ref isMatching);
                                        DrawConnectLines.RemoveConnectLine(wTank.WaterPipeLinkUnit, currChooseFloor, currProject);
                                    }
                                    currChooseFloor.WaterTankUnitList.RemoveAll(wTanItem => wTanItem == item);
                                    break;
                                // A water-pipe link is not removed from any list here. It is
                                // detached from every tank that references it.
                                case "waterPipeLink":
                                    currChooseFloor.WaterTankUnitList.ForEach(WaterTankUnit =>
                                    {
                                        if (WaterTankUnit.WaterPipeLinkUnit == item)
                                        {
                                            WaterTankUnit.WaterPipeLinkUnit = null;
                                        }
                                    });
                                    break;
                                case "radiant":
                                    currChooseFloor.RadiantFloorHeatingUnitList.RemoveAll(RFHUnit => RFHUnit == item);
                                    break;
                                case "translator":
                                    currChooseFloor.TranslatorUnitList.RemoveAll(TranslatorUnit => TranslatorUnit == item);
                                    break;
                                default:
                                    break;
                            }

                        }

                        List<RoomUnit> lstRoomUnit = currChooseFloor.AllRoomUnit;
                        for (int I = 0; I < lstRoomUnit.Count; I++)
                        {
                            RoomUnit theRoomUnit = lstRoomUnit[I];
                            //IDAC 本身删除
                            if (theRoomUnit.IsFrameChoose && theRoomUnit.RoomUnitType == RoomUnitTypeEnum.IDAC)
                            {
                                lstDelBaseUnit.Add(theRoomUnit);
                                lstRoomUnit.Remove(theRoomUnit);
                                I--;
                                //删除相关的连接线
                                bool bHasAC = false;
                                // The line list is flagged for re-collection only when the removed
                                // room contained indoor units, because only those units had their
                                // lines removed.
                                if (theRoomUnit.IDACUnitList.Count > 0)
                                {
                                    //需重新收集连接线
                                    bHasAC = true;
                                }
                                foreach (var acItem in theRoomUnit.IDACUnitList)
                                {
                                    //连接点为空 删除连接线
                                    DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, acItem, ref isMatching);
                                    DrawConnectLines.RemoveConnectLine(acItem, currChooseFloor, currProject);
                                }
                                if (bHasAC)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }

                            }
                        }

                        //处理idac
                        foreach (var RoomUnit2 in currChooseFloor.AllRoomUnit)
                        {
                            // Indoor units selected inside rooms are removed one by one. Each gets
                            // its own DeleteCommand with the room as parent, so each removal is a
                            // separate undo step. The command is built before the unit is removed
                            // and pushed only after cleanup and layout.
                            for (int I = 0; I < RoomUnit2.IDACUnitList.Count; I++)
                            {
                                var theIDAC = RoomUnit2.IDACUnitList[I];
                                //IDAC 本身删除
                                if (theIDAC.IsFrameChoose)
                                {
                                    List<VALVAFEN.ACSystem.BaseUnit> theLstUnit = new List<ACSystem.BaseUnit>();
                                    // The undo target is theIDAC, the unit removed here, so undo
                                    // restores that unit however the selection was made.
                                    theLstUnit.Add(theIDAC);
                                    DeleteCommand deleteCommand = new DeleteCommand();
                                    deleteCommand.SetUndoTarget(null, null, theLstUnit, RoomUnit2);

                                    // The room's view entry whose IN_Unit is this unit is removed
                                    // together with the unit itself.
                                    View_IDUS theView_IDUS = RoomUnit2.ListViewIDUS.Find(p => p.IN_Unit == theIDAC);
                                    RoomUnit2.ListViewIDUS.Remove(theView_IDUS);
                                    RoomUnit2.IDACUnitList.Remove(theIDAC);
                                    I--;
                                    //删除相关的连接线
                                    DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, theIDAC, ref isMatching);
                                    DrawConnectLines.RemoveConnectLine(theIDAC, currChooseFloor, currProject);
                                    DrawConnectLines.isGetConLineAgain = true;
                                    //重新计算布局
                                    LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                    m_undoManager.AddUndoCommand(deleteCommand, this);
                                    UpdateToolStates();
                                    tfNeedPaint = true;
                                }
                            }
                        }


                        // Clears the Checked state of the current floor's view.
                        ModelView.View_Common.CurrentFloor.Checked = false;
                        //ODAC加到整体删除
                        List<ODACUnit> lstODAC = currChooseFloor.ODACUnitList;
                        for (int I = 0; I < lstODAC.Count; I++)
                        {
                            ODACUnit theODAC = lstODAC[I];
                            if (theODAC.IsFrameChoose)
                            {
                                DeleteOdac(currChooseFloor, theODAC);
                            }
                        }


                        //处理多余的连接线
                        List<UndoConnectPoint> ucpList = new List<UndoConnectPoint>();
                        // 获取继续的连接线
                        List<Guid> _lstDel = new List<Guid>();
                        // 获取继续的连接线
                        foreach (var nConLine in currChooseFloor.conLineList.FindAll(p => p.isSelected && !p.IsWaterTankPipe))
                        {
                            var item = nConLine;
                            var bCanDel = GarsaLin.Common.CommMethod.LineCanDelete(currChooseFloor, item);
                            if (!bCanDel)
                            {
                                continue;
                            }
                            if (!_lstDel.Contains(item.LineType))
                            {
                                _lstDel.Add(item.LineType);
                            }
                        }

                        foreach (var i in _lstDel)
                        {
                            var conTheOne = currChooseFloor.conLineList.Find(p => p.LineType == i);
                            if (conTheOne != null)
                            {
                                VALVAFEN.Room.DrawConnectLines.DeleteConnectLine(conTheOne, currChooseFloor, currProject);
                                VALVAFEN.Room.DrawConnectLines.DeleteConnectedConLine(conTheOne.primeHeadPoint,
                                    conTheOne.primeTailPoint, currChooseFloor, currProject);

                                var ucp =
                                    VALVAFEN.Room.DrawConnectLines.GetUndoConnectPoint(currChooseFloor, conTheOne.primeHeadPoint,
                                        conTheOne.primeTailPoint);
                                if (ucp != null)
                                {
                                    ucpList.Add(ucp);
                                }
                            }
                        }

                        //处理管线的撤销恢复
                        if (lstDelBaseUnit.Count > 0 || ucpList.Count>0)
                        {
                            DeleteCommand deleteCommand = new DeleteCommand();
                            deleteCommand.SetUndoTarget(null, ucpList, lstDelBaseUnit, null);
                            m_undoManager.AddUndoCommand(deleteCommand, this);
                        }
                        UpdateUndoType();
                        UpdateToolStates();
                        // Refreshes the floor's piping data source and flags a repaint after the
                        // bulk removal.
                        PipingHelper.RefleshDataSource(currChooseFloor);
                        tfNeedPaint = true;
                        FlowChartCommon.Action(FlowAction.IDUS);
                    }
                }
                else if (e.Control && e.KeyCode == Keys.C)
                {
                    // Single-copy mode is chosen when at most one unit is frame-selected, which
                    // includes zero. The mode is stored in mbSingleCopy so the later paste uses
                    // the same mode.
                    var bOne = IsOneFrame();
                    mbSingleCopy = bOne;
                    CopySelectedUnit(mbSingleCopy);
                }
                else if (e.Control && e.KeyCode == Keys.V && Copytype > -1)
                {
                    DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                    PasteCommon(mbSingleCopy);
                    FlowChartCommon.Action(FlowAction.IDUS);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中键盘按键操作出现问题,FrmMain_KeyDown()." + ex.ToString());
            }
        }



        /// <summary>
        /// 删除室内机中的ODAC 并处理与相关的连接线
        /// </summary>
        private void DeleteOdac(Floor floor, ODACUnit delOdac)
        {
            // Resets an outdoor unit in place rather than removing it from the floor. When
            // IsUndoData is set, XML round-trips take deep snapshots of the view and the unit
            // before anything is cleared. The resulting AddCommand therefore holds copies the
            // clearing below cannot change. It goes to DrawConnectLines' undo manager, with
            // mMainForm as handler.
            View_ODUS view_ods = floor.ViewODUSList.Find(p => p.OUT_Unit == delOdac);
            if (LocalSetting.IsUndoData)
            {
                List<object> lstObj = new List<object>();
                string odusStr = SerializerHelper<VALVAFEN.ModelView.View_ODUS>.XmlSerialize(view_ods);
                VALVAFEN.ModelView.View_ODUS theOdus = SerializerHelper<VALVAFEN.ModelView.View_ODUS>.XmlDeserializeStr(odusStr);
                lstObj.Add(theOdus);

                odusStr = SerializerHelper<ODACUnit>.XmlSerialize(delOdac);
                ODACUnit theODAC = SerializerHelper<ODACUnit>.XmlDeserializeStr(odusStr);
                lstObj.Add(theODAC);

                AddCommand addCommand = new AddCommand();
                addCommand.SetUndoTarget(lstObj, null, null, null, null, null);
                DrawConnectLines.m_undoManager.AddUndoCommand(addCommand, DrawConnectLines.mMainForm);
            }
            // The view's branches, selected models and images are cleared and the unit is reset.
            // Model is set to an empty string and the unit is deselected.
            view_ods.BranchsOfOdus.Clear();
            view_ods.SelectedModelItem.Clear();
            view_ods.ImgItemsList.Clear();
            View_ODUS.ResetOdus(delOdac);
            delOdac.Model = "";
            delOdac.IsFrameChoose = false;
        }

        private List<string> NotAllowCopyUnitName()
        {
            // Unit names that are never copied, whether directly, by frame selection or by
            // following connections. A new list is built on each call.
            var lstNotCopyUnitName = new List<string>() { "odac", "waterPipeLink", "radiant", "translator", "watertank", "generator", "branchG" };
            return lstNotCopyUnitName;
        }

        /// <summary>
        /// 复制选中的图元
        /// </summary>
        /// <param name="bSingleCopy">true 单个图元copy false 框选copy</param>
        private void CopySelectedUnit(bool bSingleCopy, VALVAFEN.ACSystem.BaseUnit rightClickUnit = null)
        {
            // Collects copyable units that are frame-selected or equal to rightClickUnit. In
            // multi-copy mode they go into mlstUnit2Copy. In single-copy mode the unit becomes
            // mCurrCopyUnit and its downstream units are gathered. SetCopyGlobalParm is called
            // with the matching UnitType.
            if (currProject == null || currChooseFloor == null )
            {
                return;
            }

            var lstNotCopyUnitName = NotAllowCopyUnitName();
            List<VALVAFEN.ACSystem.BaseUnit> lstCopyUnit = currChooseFloor.FloorAllUnitList.Where(p => !lstNotCopyUnitName.Contains(p.UnitName)).ToList();//获取所有可复制的图元,排除上面类型的图元
            lstCopyUnit = lstCopyUnit.Where(p => p.IsFrameChoose || p == rightClickUnit).ToList();
            // The cache is reset only when something is copyable. Otherwise the previous copy
            // stays in place and a later paste still uses it.
            if (lstCopyUnit.Count > 0)
            {
                mCurrCopyUnit = null;
                mlstUnit2Copy = new List<ACSystem.BaseUnit>();
                // The resolution dictionary is captured at copy time.
                dicCopyFloorACResoulation = GetACResolution();
            }
            foreach (var item in lstCopyUnit)
            {

                int eType = -1;
                // In frame-selection mode every item is typed MULCOPY. A selected indoor unit is
                // replaced by the room that contains it, and it is skipped when no room is found.
                if (!bSingleCopy)
                {//这里保存多个图元  选中的图元进行保存 1.首先判断选中的图元是否有冷媒管线 电气线  2.拷贝图元
                    eType = (int)UnitType.MULCOPY;
                    if (item.UnitName == "idac")//选中的是IDAC进行拷贝 替换成拷贝Room  2020/5/12
                    {
                        RoomUnit copyRoom = CommMethod.GetRoomByIDAC(currChooseFloor, item as VALVAFEN.ACSystem.IDACUnit);
                        if (copyRoom != null)
                        {
                            mlstUnit2Copy.Add(copyRoom);
                        }
                    }
                    else
                    {
                        mlstUnit2Copy.Add(item);
                    }
                }
                else
                {//这里保存单个图元
                    // Each loop pass overwrites mCurrCopyUnit, so when more than one item
                    // qualifies, the last one decides the copy.
                    mCurrCopyUnit = item;
                        // Maps the unit name to a UnitType. Names with no case leave eType at -1,
                        // and the cached unit is then cleared after the pass.
                        switch (item.UnitName)
                    {
                        case "modeconvert":
                            eType = (int)VALVAFEN.Common.UnitType.MODECONVERTBRANCH;
                            break;
                        case "branch":
                            eType = (int)VALVAFEN.Common.UnitType.BRANCH;
                            break;
                        case "branchT":
                            eType = (int)VALVAFEN.Common.UnitType.BRANCHT;
                            break;
                        case "generator":
                            eType = (int)VALVAFEN.Common.UnitType.GENERATOR;
                            break;
                        case "branchG":
                            eType = (int)VALVAFEN.Common.UnitType.BRANCHG;
                            break;
                        case "watertank":
                            eType = (int)VALVAFEN.Common.UnitType.WATERTANK;
                            break;
                        case "room":
                            eType = (int)VALVAFEN.Common.UnitType.ROOM;
                            break;
                        // An indoor unit is copied as its room. If no room is found, eType stays
                        // -1 and mCurrCopyUnit is cleared at the end of the pass.
                        case "idac":
                            var theRoom = CommMethod.GetRoomByIDAC(currChooseFloor, item as VALVAFEN.ACSystem.IDACUnit);
                            if (theRoom != null)
                            {
                                mCurrCopyUnit = theRoom;
                                eType = (int)VALVAFEN.Common.UnitType.ROOM;
                            }
                            break;
                        case "waterPipeLink":
                            eType = (int)VALVAFEN.Common.UnitType.WATERPIPE;
                            break;
                        case "radiant":
                            eType = (int)VALVAFEN.Common.UnitType.RADIANT;
                            break;
                        case "translator":
                            eType = (int)VALVAFEN.Common.UnitType.TRANSLATOR;
                            break;
                        default:
                            break;
                    }

                    // The cache is cleared only after the unit to copy is known, and before the
                    // downstream units are gathered.
                    ClearCopyCache();//复制之前先清除缓存数据


                    List<BaseUnit> lstToChecked = currChooseFloor.FloorAllUnitList;//设备对象列表

                    // 复制室内机带过来的东西根据室内机找房间找出多个室内机。
                    {
                        if (mCurrCopyUnit != null)
                        {
                            mlstUnit2Copy.Clear();
                            mlstUnit2Copy.Add(mCurrCopyUnit);

                            // The cache is rebuilt as the copied unit plus everything reached
                            // through its non-"entrance" connect points. AddDownUnit4Copy follows
                            // those points recursively.
                            foreach (var connectPoint in mCurrCopyUnit.connectPointList)
                            {
                                if (connectPoint.Position.StartsWith("entrance"))
                                {
                                    continue;
                                }
                                AddDownUnit4Copy(lstToChecked, connectPoint);
                            }
                        }
                    }


                }
                // Only a recognised type updates the copy parameters.
                if (eType > -1)
                {
                    SetCopyGlobalParm((VALVAFEN.Common.UnitType)eType);
                }
                else
                {
                    mCurrCopyUnit = null;
                }
            }

        }

        /// <summary>
        /// Counts frame-selected units on the current floor. It returns true for zero or one, so an
        /// empty selection also counts as single.
        /// </summary>
        private bool IsOneFrame()
        {
            int iCount = 0;
            var lstBaseChooseUnit = currChooseFloor.FloorAllUnitList;
            foreach (var item in lstBaseChooseUnit)
            {
                if (item.IsFrameChoose)
                {
                    iCount++;
                }
            }
            return iCount <= 1;
        }

        /// <summary>
        /// When the third FarPoint's Y plus 400 exceeds the panel height, returns the remainder of
        /// that sum over the height, using integer division. For example, Y = 1000 and height 600
        /// give 1400 - 600 * (1400 / 600) = 1400 - 1200 = 200. Otherwise it returns 0. FarPoint
        /// needs at least three entries.
        /// </summary>
        private int GetOffset(Floor currChooseFloor)
        {
            int offset = 0;
            if (currChooseFloor.FarPoint[2].Y + 400 > panel1.Height)
            {
                offset = currChooseFloor.FarPoint[2].Y + 400 - panel1.Height * ((currChooseFloor.FarPoint[2].Y + 400) / panel1.Height);
            }

            return offset;
        }
        /// <summary>
        /// Pasting with nothing cached returns early. While PasteDetail runs, tfBusy is set and
        /// main-panel refresh is suspended. The finally block restores both and re-enables the
        /// scroll bars, even when pasting fails. Exceptions are logged, then rethrown to
        /// FrmMain_KeyDown, which logs them again.
        /// </summary>
        private void PasteCommon(bool bSingleCopy)
        {
            try
            {
                if (currProject == null || currChooseFloor == null || (mCurrCopyUnit == null && mlstUnit2Copy.Count==0))
                {
                    return;
                }
                tfBusy = true;
                vScrollBar1.Enabled = true;
                hScrollBar1.Enabled = true;
                FloorCalculator.bRefreshForMainPanel = false;
                PasteDetail(bSingleCopy);
            }
            catch (Exception ex)
            {
                Logger.Write("粘贴出现错误 PasteCommon()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
                throw ex;
            }
            finally
            {
                FloorCalculator.bRefreshForMainPanel = true;
                tfBusy = false;
                vScrollBar1.Enabled = true;
                hScrollBar1.Enabled = true;
            }
        }



        /// <summary>
        /// Collects units connected through cpValue. Every copyable unit with a connect point whose
        /// tailUnit matches is considered. Non-indoor units are added once and followed through
        /// their own non-"entrance" points. The Contains check is what ends the recursion on loops
        /// and skips the originating unit. A point with no tail unit, or an empty tail point, is a
        /// dead end.
        /// </summary>
        private void AddDownUnit4Copy(List<VALVAFEN.ACSystem.BaseUnit> lstALL, VALVAFEN.ACSystem.ConnectPoint cpValue)
        {

            if (cpValue.tailUnit == null ||cpValue.tailUnit.tailPoint.IsEmpty)//无unit 或 cp不存在
            {
                return;
            }
            var lstNotCopyUnitName = NotAllowCopyUnitName();
            foreach (var item in lstALL)
            {
                if (lstNotCopyUnitName.Contains(item.UnitName))
                {
                    continue;
                }

                var cpTheOne = item.connectPointList.Find(p => p.tailUnit == cpValue.tailUnit);
                if (cpTheOne == null)
                {
                    continue;
                }
                // An indoor unit is not copied itself. The room holding a unit with the same
                // UnitId, in its indoor or floor-heating list, is added once, the id is recorded
                // in lstACGUID, and the search does not recurse from there.
                if (item.UnitName == "idac")
                {
                    //房间going
                    foreach (var room in currChooseFloor.AllRoomUnit)
                    {
                        foreach (var acItem in room.IDACUnitList)
                        {
                            if (acItem.UnitId != item.UnitId)
                            {
                                continue;
                            }
                            lstACGUID.Add(acItem.UnitId);
                            if (!mlstUnit2Copy.Contains(room))
                            {
                                mlstUnit2Copy.Add(room);
                            }
                        }

                        foreach (var item2 in room.ListFloorHeatUnit)
                        {
                            if (item2.UnitId != item.UnitId)
                            {
                                continue;
                            }
                            lstACGUID.Add(item2.UnitId);
                            if (!mlstUnit2Copy.Contains(room))
                            {
                                mlstUnit2Copy.Add(room);
                            }
                        }
                    }
                }
                else
                {
                    if (mlstUnit2Copy.Contains(item))
                    {
                        continue;
                    }
                    {
                        mlstUnit2Copy.Add(item);

                        foreach (var connectPoint in item.connectPointList)
                        {
                            if (connectPoint.Position.StartsWith("entrance"))
                            {
                                continue;
                            }
                            AddDownUnit4Copy(lstALL, connectPoint);
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Builds a map from series or sort codes to display names for the current floor's
        /// water-heater type, frequency, area and heat-pump setting. A null Frequency is passed as
        /// an empty string. Dictionary.Add throws on a duplicate code, and the caller's handler
        /// then logs the exception.
        /// </summary>
        private Dictionary<string, string> GetACResolution()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string areaID = PlugConfig.GetAreaIDFromPlugConfig(VALVAFEN.ModelView.View_Common.CurrentFloor);
            var resolutionResult =
                ResolutionHelper.GetInstance()
                    .GetResolutions(VALVAFEN.ModelView.View_Common.CurrentFloor.WaterHeaterType,
                        VALVAFEN.ModelView.View_Common.CurrentFloor.Frequency ?? "",
                        Utiltity.ConvertInt(areaID), VALVAFEN.ModelView.View_Common.CurrentFloor.IsHeatPump);
            // The indoor series information is refreshed through Localization before any names are
            // read.
            resolutionResult = Localization.RefreshInfo_IndoorSerial(resolutionResult);
            string theACString = string.Empty;
            foreach (var resolution in resolutionResult)
            {
                if (resolution.IndoorSorts != null)
                {
                    foreach (var ResIndoorSerial in resolution.IndoorSorts)//简装外机对应室内机型号
                    {
                        // The English name is used only when the language setting is "lang-en" and
                        // the English name differs from an empty string. Otherwise the series
                        // falls back to SubSerial and the sorts to SortCN.
                        theACString = (LocalSetting.SettingPar.Language == "lang-en" && ResIndoorSerial.SubSerialEN != string.Empty) ?

                            ResIndoorSerial.SubSerialEN : ResIndoorSerial.SubSerial;//如果语言是英文,同时又存在英文型号,取英文型号

                        dic.Add(ResIndoorSerial.Serial, theACString);//简装外机对应室内机型号
                    }
                }
                if (resolution.BranchYSorts != null)
                {
                    foreach (var branchYSort in resolution.BranchYSorts)
                    {
                        theACString = (LocalSetting.SettingPar.Language == "lang-en" && branchYSort.SortEN != string.Empty) ?

                            branchYSort.SortEN : branchYSort.SortCN;//如果语言是英文,同时又存在英文型号,取英文型号

                        dic.Add(branchYSort.Sort, theACString);
                    }
                }
                if (resolution.BranchGSorts != null)
                {
                    foreach (var branchGSort in resolution.BranchGSorts)
                    {
                        theACString = (LocalSetting.SettingPar.Language == "lang-en" && branchGSort.SortEN != string.Empty) ?

                         branchGSort.SortEN : branchGSort.SortCN;//如果语言是英文,同时又存在英文型号,取英文型号

                        dic.Add(branchGSort.Sort, theACString);
                    }
                }
                if (resolution.BranchTSorts != null)
                {
                    foreach (var branch in resolution.BranchTSorts)
                    {
                        theACString = (LocalSetting.SettingPar.Language == "lang-en" && branch.SortEN != string.Empty) ?

                        branch.SortEN : branch.SortCN;//如果语言是英文,同时又存在英文型号,取英文型号

                        dic.Add(branch.Sort, theACString);
                    }
                }
                if (resolution.ModeConvertSorts != null)
                {
                    foreach (var modeconvertsort in resolution.ModeConvertSorts)
                    {
                        // Mode-convert entries fall back to Sort itself rather than a Chinese
                        // field, so without an English name the code maps to itself.
                        theACString = (LocalSetting.SettingPar.Language == "lang-en" && modeconvertsort.SortEN != string.Empty) ?

                        modeconvertsort.SortEN : modeconvertsort.Sort;//如果语言是英文,同时又存在英文型号,取英文型号

                        dic.Add(modeconvertsort.Sort, theACString);
                    }
                }
            }
            return dic;
        }

        #endregion



    }


}
