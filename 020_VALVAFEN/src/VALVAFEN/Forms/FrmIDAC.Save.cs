/*
 * Commits the edits made in the indoor-unit dialog to the current floor and its piping, and checks
 * the indoor design temperatures. kbOK_Click is the entry point: in room-only mode it copies a few
 * room fields straight into CurrChooseRoom, otherwise it validates, decides whether the floor flow
 * and unit recommendations must be reset, and then calls Save. Save snapshots the committed room,
 * updates connect lines after rotation or resize, applies the edited view room
 * (View_CurrChooseRoom) as a fresh deep copy in CurrChooseRoom, chains newly added units into the
 * piping, and records one undo command. lstGUIDOfIdus holds the unit ids that already existed; any
 * id not in it is treated as new. The two CheckTemperature overloads test the entered indoor
 * temperatures against design-condition ranges for the floor's cooling and heating mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static AlteVan.db5DataSet;
using GarsaLin.Common;
using AlteVan;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using VALVAFEN.ACSystem;
using VALVAFEN.UIUtil;
using VALVAFEN.ControlEx;
using VALVAFEN.Common;
using VALVAFEN.Comm;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 内机选型界面
    /// </summary>
    public partial class FrmIDAC : MyForm
    {
        #region 保存内机到Floor
        /// <summary>
        /// 要保存的东西太多,分出来
        /// </summary>
        private bool Save(bool bFlowHasSet)
        {
            // The method returns false when the room name is a duplicate. An exception is
            // logged and also returns false, so the dialog stays open.
            bool bResult = true;
            // Every step below runs inside this try, so an exception from any call, including the
            // int cast of the room-type combo value, is caught, logged and turned into a false
            // result.
            try
            {
                //保存Undo信息
                // 编辑前的信息----------------------------------------------------
                RoomUnit room_OldRoom = CurrentFloor.AllRoomUnit.Find(p => p.UnitId == CurrChooseRoom.UnitId);
                // 以下是深拷贝的过程 ，得到一个与当前房间和内机信息相同的对象
                string strXml_OldRoom = SerializerHelper<RoomUnit>.XmlSerialize(room_OldRoom);
                // After this round trip, room_OldRoom is a separate object graph, so the edits and
                // the floor replacement further down cannot change the snapshot.
                room_OldRoom = SerializerHelper<RoomUnit>.XmlDeserializeStr(strXml_OldRoom);


                SaveIdacControllerList();
                //存储原方向
                if (corner != view_IDUS.IN_Unit.Corner)
                {
                    //编辑之前需要移除潜在连接
                    DrawConnectLines.RemoveConnectLine(view_IDUS.IN_Unit, CurrentFloor, View_Common.CurProjectInfo);
                    // The flag is raised after the old lines are removed and before the points are
                    // relocated, in the same order in both branches.
                    DrawConnectLines.isGetConLineAgain = true;
                    //重置旋转角后重新计算潜在连接
                    DrawConnectLines.RelocationIDACConnectPoints(view_IDUS.IN_Unit, CurrentFloor, View_Common.CurProjectInfo);
                    // Storing the new corner here means a second save in the same session compares
                    // against the new orientation and does not remove and relocate the lines
                    // again.
                    corner = view_IDUS.IN_Unit.Corner;
                    // fanDirection is passed by ref and recomputed from the image name and the new
                    // corner, then copied onto the unit so the unit and the form hold the same
                    // value.
                    DrawConnectLines.ResetFanDirection(view_IDUS.IN_Unit.ImgName, corner, ref fanDirection);
                    view_IDUS.IN_Unit.fanDirection = fanDirection;
                }
                //修改宽长
                else if (oldWidthX != view_IDUS.IN_Unit.WidthX || oldLengthY != view_IDUS.IN_Unit.LengthY)
                {
                    // A pure size change keeps the corner and the fan direction as they are and
                    // only rebuilds the unit's connect points.
                    DrawConnectLines.RemoveConnectLine(view_IDUS.IN_Unit, CurrentFloor, View_Common.CurProjectInfo);
                    DrawConnectLines.isGetConLineAgain = true;
                    //重置旋转角后重新计算潜在连接
                    DrawConnectLines.RelocationIDACConnectPoints(view_IDUS.IN_Unit, CurrentFloor, View_Common.CurProjectInfo);
                }

                #region 房间名称修改为内机名称

                // Both values are always copied to the edited view entry, even when the room name
                // stays the same; the renaming below may then overwrite strSystemDIYName.
                view_IDUS.IsRoomcheck = RoomcheckBox.Checked;

                view_IDUS.strSystemDIYName = txtLocalMark.Text;

                // CurrChooseRoom still holds the committed room at this point, so UnitFlag here is
                // the old room name and the comparison detects a rename.
                if (CurrChooseRoom.UnitFlag != txtRoomName.Text)
                {
                    // System names follow a rename only when the room checkbox is ticked;
                    // otherwise the local mark is kept exactly as typed.
                    if (RoomcheckBox.Checked)
                    {
                        // 本地编号没有改变
                        if (!txtLocalMark.Text.Contains(txtRoomName.Text))
                        {
                            // Example: room name "System1Room2" and local mark "A_IDU3" give the
                            // suffix "_IDU3" and the result "System1Room2_IDU3". The Contains
                            // check on "_IDU" keeps IndexOf from returning -1 and making Substring
                            // throw.
                            if (txtRoomName.Text.Contains("System") && txtRoomName.Text.Contains("Room") && txtLocalMark.Text.Contains("_IDU"))
                            {
                                string str = txtLocalMark.Text.Substring(txtLocalMark.Text.IndexOf("_IDU"));
                                view_IDUS.strSystemDIYName = txtRoomName.Text + str;
                            }
                            else
                            {
                                // Example: old room name "A", local mark "A-01", new name "B": "A"
                                // is removed from the mark, leaving "-01", and the result is
                                // "B-01".
                                view_IDUS.strSystemDIYName = txtRoomName.Text + txtLocalMark.Text.Replace(CurrChooseRoom.UnitFlag, "");
                            }
                        }

                        // The other units in the room get the same "_IDU" suffix rewrite. The
                        // edited unit is skipped by reference comparison of IN_Unit because its
                        // name was already set above.
                        foreach (var idusItem in View_CurrChooseRoom.ListViewIDUS)
                        {
                            if (idusItem.IN_Unit == view_IDUS.IN_Unit)
                            { continue; }

                            if (txtRoomName.Text.Contains("System") && txtRoomName.Text.Contains("Room") && idusItem.strSystemDIYName.Contains("_IDU"))
                            {
                                string str = idusItem.strSystemDIYName.Substring(idusItem.strSystemDIYName.IndexOf("_IDU"));
                                idusItem.strSystemDIYName = txtRoomName.Text + str;
                            }
                            else
                            {
                                idusItem.strSystemDIYName = idusItem.strSystemDIYName;
                            }
                        }
                    }
                }

                #endregion

                // The form values go into the edited view room. The duplicate check below still
                // reads the old name from CurrChooseRoom because CurrChooseRoom has not been
                // replaced yet.
                View_CurrChooseRoom.UnitFlag = txtRoomName.Text;
                View_CurrChooseRoom.FloorNumber = txtFloorNumber.Text;
                View_CurrChooseRoom.RoomNameID = (int)cmbRoomType.SelectedValue;
                View_CurrChooseRoom.strRoomName = cmbRoomType.Text.Trim();
                // A clash is any room on the floor whose name equals the new name, other than a
                // room that still carries this room's old name. The first clash shows message
                // 23051 and returns false before any floor data is replaced.
                if (CurrChooseRoom.UnitFlag != txtRoomName.Text)
                {
                    foreach (var item in CurrentFloor.AllRoomUnit)
                    {
                        if (item.UnitFlag == txtRoomName.Text && item.UnitFlag != CurrChooseRoom.UnitFlag)
                        {
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23051"));
                            return false;
                        }
                    }
                }

                // These flags are only ever set to true here and never cleared, so a condition
                // that once differed stays marked. They are set on the view room, so the deep copy
                // below carries them.
                if (CurrChooseRoom.RelativeHumidity_C != View_CurrChooseRoom.RelativeHumidity_C)
                {
                    View_CurrChooseRoom.ChangedRelativeHumidity_C = true;
                }
                if (CurrChooseRoom.InDBT_C != View_CurrChooseRoom.InDBT_C)
                {
                    View_CurrChooseRoom.ChangedInDBT_C = true;
                }
                if (CurrChooseRoom.InWBT_C != View_CurrChooseRoom.InWBT_C)
                {
                    View_CurrChooseRoom.ChangedInWBT_C = true;
                }
                if (CurrChooseRoom.InDBT_H != View_CurrChooseRoom.InDBT_H)
                {
                    View_CurrChooseRoom.ChangedInDBT_H = true;
                }

                // Only units present in both copies are compared. Units added in this dialog have
                // no committed counterpart and are skipped.
                foreach (var viewIdac in View_CurrChooseRoom.ListViewIDUS)
                {
                    ModelView.View_IDUS IdacB = CurrChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.UnitId == viewIdac.IN_Unit.UnitId);
                    if (IdacB == null)
                    {
                        continue;
                    }
                    else
                    {

                        if (viewIdac.IN_Unit.StaticPressure != IdacB.IN_Unit.StaticPressure)
                        {
                            // The flag is set on the view entry's unit and also on the room's
                            // IDACUnitList entry with the same id, so both lists carry the change
                            // into the serialized copy.
                            viewIdac.IN_Unit.ChangedStaticPressure = true;
                            IDACUnit idac = View_CurrChooseRoom.IDACUnitList.Find(p => p.UnitId == viewIdac.IN_Unit.UnitId);
                            if (idac != null)
                            {
                                idac.ChangedStaticPressure = true;
                            }
                        }
                    }

                }


                // addList collects new units and new branches for undo. changeConnectPointList
                // holds at most one entry, because each place that adds to it checks that it is
                // still empty.
                List<BaseUnit> addList = new List<BaseUnit>();
                List<UndoConnectPoint> changeConnectPointList = new List<UndoConnectPoint>();
                //编辑后的数据信息------------------------------
                //以下是深拷贝的过程 ，得到一个与当前房间和内机信息相同的对象
                string strXml_NewRoom = SerializerHelper<RoomUnit>.XmlSerialize(View_CurrChooseRoom);
                // From here on CurrChooseRoom is a new deep copy of the edited view room and
                // shares no objects with View_CurrChooseRoom.
                CurrChooseRoom = SerializerHelper<RoomUnit>.XmlDeserializeStr(strXml_NewRoom);



                // Each view entry's IN_Unit is pointed at the IDACUnitList object with the same
                // UnitId, so that later changes made through either list reach the same instance
                // in the copy.
                foreach (var unit in CurrChooseRoom.IDACUnitList)
                {
                    ModelView.View_IDUS idusUnit = CurrChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.UnitId == unit.UnitId);
                    if (idusUnit != null)
                    {
                        idusUnit.IN_Unit = unit;
                    }
                }
                foreach (var item in CurrChooseRoom.IDACUnitList)
                {
                    IDACUnit idac = item;
                    // A unit whose id was not present before editing is recorded as added, so that
                    // undoing the save removes it.
                    if (!lstGUIDOfIdus.Contains(idac.UnitId))
                    {
                        addList.Add(idac);
                    }
                }

                bool hasSetChangeFlag = false;
                List<object> changeObjectList = new List<object>();
                bool isPropertyChange = false;
                // When the values differ, the result is false and the pre-edit snapshot is queued
                // for undo. The isPropertyChange out value is not read afterwards.
                bool tfIdac = CommMethod.ClassPropertyValueIsSame(room_OldRoom, CurrChooseRoom, out isPropertyChange);
                if (!tfIdac)
                {
                    hasSetChangeFlag = true;
                    changeObjectList.Add(room_OldRoom);
                }

                // Each unit present in both versions is compared twice, once for its view entry
                // and once for its unit object; in each case the pre-edit object is what gets
                // recorded.
                foreach (var idacB in room_OldRoom.ListViewIDUS)
                {
                    ModelView.View_IDUS idacA = CurrChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.UnitId == idacB.IN_Unit.UnitId);
                    if (idacA == null)
                    {
                        continue;
                    }
                    else
                    {
                        bool temp = CommMethod.ClassPropertyValueIsSame(idacB, idacA, out isPropertyChange);
                        if (!temp)
                        {
                            hasSetChangeFlag = true;
                            changeObjectList.Add(idacB);
                        }
                        temp = CommMethod.ClassPropertyValueIsSame(idacB.IN_Unit, idacA.IN_Unit, out isPropertyChange);
                        if (!temp)
                        {
                            hasSetChangeFlag = true;
                            changeObjectList.Add(idacB.IN_Unit);
                        }
                    }
                }

                // With undo data switched off, property changes are not recorded, but added units
                // and connect-point changes can still produce an undo command below.
                if (!LocalSetting.IsUndoData)
                {
                    changeObjectList.Clear();
                }

                // kbOK_Click sets bFlowHasSet when it has already reset the flow, so the reset
                // here runs only when it has not, something actually changed, and the floor's flow
                // had finished.
                if (!bFlowHasSet && hasSetChangeFlag && CurrentFloor.FlowFinishYet)
                {
                    CurrentFloor.SetFloorAction(false);
                    CurrentFloor.SetUnitNeedRecommend("", false, true);
                }

                //删除当前房间再添加
                CurrentFloor.AllRoomUnit.RemoveAll(p => p.UnitId == CurrChooseRoom.UnitId);
                CurrentFloor.AllRoomUnit.Add(CurrChooseRoom);

                //一台新加多内机到管网
                //一拖多时的新设备
                int newIdusCount = 0;
                foreach (var item in CurrChooseRoom.ListViewIDUS)
                {
                    Guid unitId = item.IN_Unit.UnitId;
                    if (!lstGUIDOfIdus.Contains(unitId))
                    {
                        newIdusCount++;
                    }
                }
                // Chaining new units into the piping is done only when at most 20 units are new;
                // with 21 or more, the units are still saved but are not connected here.
                if (newIdusCount <= 20)
                {
                    // index counts the entries passed so far and selects the predecessor. Example:
                    // entries [E1, N1, N2] with E1 existing: E1 raises index to 1; N1 is chained
                    // after entry 0 (E1) and index becomes 2; N2 is then chained after entry 1
                    // (N1).
                    int index = 0;
                    foreach (var idusItem in CurrChooseRoom.ListViewIDUS)
                    {
                        Guid gUnitId = idusItem.IN_Unit.UnitId;
                        if (lstGUIDOfIdus.Contains(gUnitId))
                        {
                            index++;
                            continue;
                        }
                        // A new unit met while index is still 0 has no predecessor, so it is left
                        // unconnected.
                        if (index <= 0)
                        {
                            continue;
                        }
                        // The predecessor and the new unit are both fetched from IDACUnitList by
                        // id and set as IN_Unit again before their branch data is adjusted.
                        Guid gOldUnitId = CurrChooseRoom.ListViewIDUS[index - 1].IN_Unit.UnitId;
                        IDACUnit oldIdac = CurrChooseRoom.IDACUnitList.Find(p => p.UnitId == gOldUnitId);
                        IDACUnit newIdac = CurrChooseRoom.IDACUnitList.Find(p => p.UnitId == gUnitId);
                        ModelView.View_IDUS idacA = CurrChooseRoom.ListViewIDUS[index - 1];
                        idacA.IN_Unit = oldIdac;
                        idusItem.IN_Unit = newIdac;
                        if (idacA.BranchLength == 0d)
                        {
                            idacA.BranchLength = 0d.ToInputUnit(UnitCode.LengthUnit, false, 2);
                        }
                        if (idacA.CurveNum == 0)
                        {
                            idacA.CurveNum = 0;
                        }
                        if (idusItem.BranchLength == 0d)
                        {
                            idusItem.BranchLength = 0d.ToInputUnit(UnitCode.LengthUnit, false, 2);
                        }
                        if (idusItem.CurveNum == 0)
                        {
                            idusItem.CurveNum = 0;
                        }
                        // index is raised before the connection attempt, so the continue
                        // statements inside the block below still leave the next new unit pointing
                        // at this one.
                        index++;

                        #region 添加
                        {
                            IDACUnit idac = idacA.IN_Unit;
                            // If the predecessor's first connect point has no tail unit, the
                            // predecessor is not connected to anything, and the new unit is left
                            // unconnected.
                            if (idac.connectPointList[0].tailUnit == null)
                                continue;
                            // The type of the tail unit decides which floor list is searched for
                            // the point that feeds the predecessor: branches, mode converters or
                            // outdoor units.
                            if (idac.connectPointList[0].tailUnit.conUnitName == "branch")
                            {
                                foreach (var branch in CurrentFloor.BranchUnitList)
                                {
                                    bool isFind = false;
                                    foreach (var point in branch.connectPointList)
                                    {
                                        ConnectPoint cp = point;
                                        // Entrance points of a branch are skipped; only its outlet
                                        // points can feed an indoor unit.
                                        if (cp.Position != "entrance")
                                        {
                                            //添加从未来支点中引出的内机
                                            if (cp.headPoint == idac.connectPointList[0].tailUnit.tailPoint)
                                            {
                                                //增加备份UndoConnectPoint操作
                                                branch.HandMove = true;
                                                // The match is an outlet whose headPoint equals the
                                                // tail unit's tailPoint. Its existing line is
                                                // deleted, and the first such point pair is kept for
                                                // undo before AddNewBranchForIdacUnit builds the
                                                // branches to both units.
                                                CurrentFloor.conLineList.Clear();
                                                DrawConnectLines.DeleteConnectLineByConnectPoint(CurrentFloor, View_Common.CurProjectInfo, cp);
                                                if (changeConnectPointList.Count == 0)
                                                {
                                                    UndoConnectPoint undoCP = new UndoConnectPoint(cp, idac.connectPointList[0]);
                                                    changeConnectPointList.Add(undoCP);
                                                }
                                                //创建两个新支管分别连接到IDU上去, 
                                                FloorCalculator.AddNewBranchForIdacUnit(CurrentFloor, View_Common.CurProjectInfo, CurrChooseRoom, idacA.IN_Unit, idusItem.IN_Unit, idacA, idusItem, branch, cp);
                                                // The isFind flag below stops the outer search as
                                                // soon as one matching point has been handled, so
                                                // each new unit adds at most one branch.
                                                addList.Add(CurrentFloor.BranchUnitList[CurrentFloor.BranchUnitList.Count - 1]);//这个一定是新加的
                                                isFind = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (isFind)
                                    {
                                        break;
                                    }
                                }
                            }
                            else if (idac.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                            {
                                // This works the same way as the branch search, but over the mode
                                // converters and their outlet points.
                                foreach (var modeConvert in CurrentFloor.ModeConvertUnitList)
                                {
                                    bool isFind = false;
                                    foreach (var point in modeConvert.connectPointList)
                                    {
                                        ConnectPoint cp = point;
                                        if (cp.Position != "entrance")
                                        {
                                            //添加从未来支点中引出的内机
                                            if (cp.headPoint == idac.connectPointList[0].tailUnit.tailPoint)
                                            {
                                                //增加备份UndoConnectPoint操作
                                                modeConvert.HandMove = true;
                                                CurrentFloor.conLineList.Clear();
                                                DrawConnectLines.DeleteConnectLineByConnectPoint(CurrentFloor, View_Common.CurProjectInfo, cp);
                                                if (changeConnectPointList.Count == 0)
                                                {
                                                    UndoConnectPoint undoCP = new UndoConnectPoint(cp, idac.connectPointList[0]);
                                                    changeConnectPointList.Add(undoCP);
                                                }
                                                //创建两个新支管分别连接到IDU上去, 
                                                FloorCalculator.AddNewBranchForIdacUnit(CurrentFloor, View_Common.CurProjectInfo, CurrChooseRoom, idacA.IN_Unit, idusItem.IN_Unit, idacA, idusItem, modeConvert, cp);
                                                addList.Add(CurrentFloor.BranchUnitList[CurrentFloor.BranchUnitList.Count - 1]);
                                                isFind = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (isFind)
                                    {
                                        break;
                                    }
                                }
                            }
                            else if (idac.connectPointList[0].tailUnit.conUnitName == "odac")
                            {
                                // Unlike the branch and mode-converter searches, outdoor units are
                                // searched on every connect point, with no entrance filter, and
                                // HandMove is not set on the outdoor unit.
                                foreach (var odac in CurrentFloor.ODACUnitList)
                                {
                                    bool isFind = false;
                                    foreach (var point in odac.connectPointList)
                                    {
                                        ConnectPoint cp = point;
                                        //添加从未来支点中引出的内机
                                        if (cp.headPoint == idac.connectPointList[0].tailUnit.tailPoint)
                                        {
                                            //增加备份UndoConnectPoint操作
                                            CurrentFloor.conLineList.Clear();
                                            DrawConnectLines.DeleteConnectLineByConnectPoint(CurrentFloor, View_Common.CurProjectInfo, cp);
                                            if (changeConnectPointList.Count == 0)
                                            {
                                                UndoConnectPoint undoCP = new UndoConnectPoint(cp, idac.connectPointList[0]);
                                                changeConnectPointList.Add(undoCP);
                                            }
                                            //创建两个新支管分别连接到IDU上去, 
                                            FloorCalculator.AddNewBranchForIdacUnit(CurrentFloor, View_Common.CurProjectInfo, CurrChooseRoom, idacA.IN_Unit, idusItem.IN_Unit, idacA, idusItem, odac, cp);
                                            addList.Add(CurrentFloor.BranchUnitList[CurrentFloor.BranchUnitList.Count - 1]);//这个一定是新加的
                                            isFind = true;
                                            break;
                                        }
                                    }
                                    if (isFind)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    // The flag is set whenever the chaining step ran, even if no new unit was
                    // connected.
                    DrawConnectLines.isGetConLineAgain = true;
                }


                // An undo command is pushed only when there is something to undo: changed objects,
                // added units or branches, or a replaced connect point. Otherwise the save leaves
                // the undo history unchanged.
                if (changeObjectList.Count > 0 || addList.Count > 0 || changeConnectPointList.Count > 0)
                {
                    AddCommand addComm = new AddCommand();
                    // The lists are passed to SetUndoTarget together with the committed room; the
                    // slots left null are not used by this save.
                    addComm.SetUndoTarget(changeObjectList, null, changeConnectPointList, addList, null, CurrChooseRoom);

                    DrawConnectLines.m_undoManager.AddUndoCommand(addComm, DrawConnectLines.mMainForm);
                }

                //柜机未选时需要重新推荐
                CurrentFloor.ListUnitNeedRecommend.RemoveAll(p => p == "idac");

                //刷新某些位置属性
                LocationHelper.RefleshLayout(View_Common.CurProjectInfo, CurrentFloor);
                //配管角度参照，重新判断 和主机连接的多出来 一个三通

                PipingHelper.RefleshDataSource(CurrentFloor);
                FloorCalculator.CheckModeConvertWhenConnect(CurrentFloor, View_Common.CurProjectInfo);
            }
            catch (Exception ex)
            {
                // The logged text names kbOK_Click because Save is only called from there;
                // returning false keeps the dialog open.
                Logger.Write("FrmIDAC,确定内机界面信息时出现问题,kbOK_Click()." + ex.ToString());
                bResult = false;
            }

            return bResult;
        }
        #endregion

        #region 保存按钮事件
        /// <summary>
        /// 保存按钮事件
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            // In room-only mode only the room fields shown are copied into the committed room. No
            // validation, duplicate-name check, Save or undo record runs; Area is parsed from the
            // load text box.
            if (tfRoomOnly)
            {
                CurrChooseRoom.UnitFlag = txtRoomName.Text;
                CurrChooseRoom.FloorNumber = txtFloorNumber.Text;
                CurrChooseRoom.Area = Utiltity.ConvertFloat(txtCalBurthen.Text);
                CurrChooseRoom.RoomNameID = (int)cmbRoomType.SelectedValue;
                CurrChooseRoom.strRoomName = cmbRoomType.Text.Trim();
                CurrChooseRoom.RoomBurthen = View_CurrChooseRoom.RoomBurthen;
                CurrChooseRoom.RoomBurthenH = View_CurrChooseRoom.RoomBurthenH;
                CurrChooseRoom.AreaBurthen_C = View_CurrChooseRoom.AreaBurthen_C;
                CurrChooseRoom.AreaBurthen_H = View_CurrChooseRoom.AreaBurthen_H;
                CurrChooseRoom.AreaBurthen_Wind = View_CurrChooseRoom.AreaBurthen_Wind;
            }
            else
            {
                // Check must pass before anything is compared or changed; when it fails, the
                // dialog stays open and no data is touched.
                if (!Check()) return;
                bool bFlowHasSet = false;
                // idacB is the committed entry for the unit being edited. When the unit is new and
                // has no committed entry, the load and capacity checks below are skipped.
                ModelView.View_IDUS idacB = CurrChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.UnitId == view_IDUS.IN_Unit.UnitId);
                if (idacB != null)
                {
                    // Any change that affects the load, including a load box of exactly "0", is
                    // allowed only when tfSetModel is set; otherwise message 21037 is shown and
                    // the save is abandoned.
                    if (CurrChooseRoom.RoomBurthen != View_CurrChooseRoom.RoomBurthen ||
                        CurrChooseRoom.RoomBurthenH != View_CurrChooseRoom.RoomBurthenH ||
                        CurrChooseRoom.WindBurthen != View_CurrChooseRoom.WindBurthen ||
                        idacB.IN_Unit.StaticPressure != view_IDUS.IN_Unit.StaticPressure ||
                        CurrChooseRoom.InDBT_C != View_CurrChooseRoom.InDBT_C ||//修改室内温度冷、热、湿球是需要重算负荷
                        CurrChooseRoom.InWBT_C != View_CurrChooseRoom.InWBT_C ||
                        CurrChooseRoom.InDBT_H != View_CurrChooseRoom.InDBT_H ||
                        CurrChooseRoom.RoomNameID != View_CurrChooseRoom.RoomNameID ||
                         CurrChooseRoom.IsRoomArea != View_CurrChooseRoom.IsRoomArea ||
                        txtCalBurthen.Text == "0")
                    {
                        if (!tfSetModel)
                        {
                            MessageBox.Show(Localization.GetShonMsg("21037"));
                            return;
                        }
                    }
                    // Capacities are filled into the edited room before the comparison below, so a
                    // capacity change shows up in CoolCap.
                    View_Common.FillIdusCap(View_CurrChooseRoom);
                    // A change in model, capacity, branch length, fall height or unit count sets
                    // the floor action. If the flow had finished, recommendations are reset: a
                    // model change clears the list and marks just this unit, and any other change
                    // marks everything.
                    if (idacB.IN_Unit.Model != view_IDUS.IN_Unit.Model ||
                        idacB.IN_Unit.CoolCap != view_IDUS.IN_Unit.CoolCap ||
                        idacB.BranchLength != view_IDUS.BranchLength ||
                        idacB.FallHeight != view_IDUS.FallHeight ||
                        CurrChooseRoom.IDACUnitList.Count != View_CurrChooseRoom.IDACUnitList.Count)
                    {
                        CurrentFloor.SetFloorAction(true);
                        if (CurrentFloor.FlowFinishYet)
                        {
                            if (idacB.IN_Unit.Model != view_IDUS.IN_Unit.Model)
                            {
                                CurrentFloor.ListUnitNeedRecommend.Clear();
                                CurrentFloor.SetUnitNeedRecommend(view_IDUS.IN_Unit.UnitName, false, false);
                            }
                            else
                            {
                                CurrentFloor.SetUnitNeedRecommend("", true, false);
                            }
                            // bFlowHasSet tells Save that the flow has already been reset, so Save
                            // does not reset it a second time.
                            bFlowHasSet = true;
                        }
                    }
                }

                // When NotHasSame reports false for the edited units, message 21071 is shown and
                // nothing is saved.
                if (!NotHasSame(View_CurrChooseRoom.ListViewIDUS))
                {
                    MessageBox.Show(string.Format(Localization.GetShonMsg("21071")));
                    return;
                }

                // The unit pictures are refreshed on the edited room before Save serializes it
                // into CurrChooseRoom.
                FloorCalculator.RefreshIdusPic(View_CurrChooseRoom);
                // When Save fails, because of a duplicate room name or an exception, the dialog
                // stays open and ReSetWindOrLoad is not called.
                if (!Save(bFlowHasSet))
                {
                    return;
                }
                //修改柜式风速和换热量
                ReSetWindOrLoad();
            }

            #region 把选中的内机的信息填到房间内机信息中
            // FillCap runs in both the room-only and the full path, after the committed room is in
            // place.
            FillCap();
            #endregion
            CheckVolidHelper.CheckIdusModel(CurrentFloor, null);//检查内机

            // Setting DialogResult to OK closes the dialog when it was shown modally; every
            // earlier return leaves it open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// IsCool selects the mode: 0 checks the cooling inputs, 1 checks the heating inputs, and
        /// any other value returns an empty string. It returns the messages built so far, and an
        /// empty string means the inputs passed.
        /// </summary>
        private string CheckTemperature(int IsHeatPump, int IsCool)
        {
            try
            {
                int tipsCount = 0;
                string tipsMessage = string.Empty;
                // The design-condition ranges are stored as "min,max" or "min;max"; splitting on
                // both separators with empty entries removed gives the two limits. Example:
                // "16;30" gives 16 and 30.
                char[] charArray = new char[] { ',', ';' };

                string temperatureRange_C = Localization.GetShonMsg("6036");//"输入的室内设定温度(库)范围在：{0}~{1}";
                string relativeHumidity_C = Localization.GetShonMsg("6037");// "输入的室内设定相对湿度(制冷)范围在：{0}~{1}%";
                string relativeHumidity_H = Localization.GetShonMsg("6038");// "输入的室内设定相对湿度(制热)范围在：{0}~{1}%";
                string temperatureRange_H = Localization.GetShonMsg("6039");// "输入的室内设定温度(热)范围在：{0}~{1}";       
                string wetTemperatureRange_C = Localization.GetShonMsg("6040");// "输入的室内设定温度(湿球)范围在：{0}~{1}";
                string maxMinTemperatureRange_C = Localization.GetShonMsg("6041");// "室内温度(钝)大于温度(湿球)";


                // Both lookups run whatever the mode, and the first row of each is indexed, so an
                // empty result for the mode being checked, or a range with fewer than two parts,
                // throws to the caller.
                List<DesignConditionRow> SearchItem_C = DesignConditionHelper.Getdata(IsHeatPump, 0);
                List<DesignConditionRow> SearchItem_H = DesignConditionHelper.Getdata(IsHeatPump, 1);
                double min_Relative_C, max_Relative_C, min_tC, max_tC, min_tH, max_tH;
                if (IsCool == 0)
                {
                    // An empty dry-bulb value, or a dry-bulb not above the wet-bulb, returns at
                    // once with a single message and skips the range checks.
                    if (string.IsNullOrEmpty(txtInDBT_Cool.Text))
                    {
                        tipsMessage += Localization.GetShonMsg("6004") + "\r\n";
                        return tipsMessage;
                    }
                    if (txtInDBT_Cool.Value <= txtInWBT_Cool.Value)
                    {
                        tipsMessage += Localization.GetShonMsg("6027") + "\r\n";
                        return tipsMessage;
                    }

                    min_Relative_C = VALVAFEN.Common.Utiltity.ConvertDouble(SearchItem_C[0].InRelativeHumidity.Split(charArray, StringSplitOptions.RemoveEmptyEntries)[0]);
                    max_Relative_C = VALVAFEN.Common.Utiltity.ConvertDouble(SearchItem_C[0].InRelativeHumidity.Split(charArray, StringSplitOptions.RemoveEmptyEntries)[1]);
                    // The temperature limits are converted to the output unit, and the entered
                    // value is converted with ToInputUnit3 before it is compared with them.
                    min_tC = Utiltity.ConvertDouble(SearchItem_C[0].InDBT.Split(charArray, StringSplitOptions.RemoveEmptyEntries)[0]).ToOutputUnit(UnitCode.TemperatureUnit, false);
                    max_tC = Utiltity.ConvertDouble(SearchItem_C[0].InDBT.Split(charArray, StringSplitOptions.RemoveEmptyEntries)[1]).ToOutputUnit(UnitCode.TemperatureUnit, false);

                    double thatValue = Utiltity.ConvertDouble(txtInDBT_Cool.Text).ToInputUnit3(UnitCode.TemperatureUnit);
                    if (!string.IsNullOrEmpty(txtInDBT_Cool.Text))
                    {
                        if (thatValue > max_tC || thatValue < min_tC)
                        {
                            // An out-of-range dry-bulb clears its text box, so the user must enter
                            // it again; the message shows the limits that were used.
                            txtInDBT_Cool.Text = "";
                            tipsCount++;
                            tipsMessage += string.Format(temperatureRange_C + "\n", min_tC, max_tC);
                        }
                    }

                    if (!string.IsNullOrEmpty(txtInRelativeHumidity.Text))
                    {
                        // Relative humidity is compared as entered, with no unit conversion, and
                        // an out-of-range humidity does not clear the box.
                        double thatValues = Utiltity.ConvertDouble(txtInRelativeHumidity.Text);
                        if (thatValues > max_Relative_C || thatValues < min_Relative_C)
                        {
                            tipsCount++;
                            tipsMessage += string.Format(relativeHumidity_C + "\n", min_Relative_C, max_Relative_C);
                        }
                    }

                }
                else if (IsCool == 1)
                {
                    if (string.IsNullOrEmpty(txtInDBT_Heat.Text))
                    {
                        tipsMessage += Localization.GetShonMsg("6004") + "\r\n";
                        return tipsMessage;
                    }            

                    // The heating check covers only the dry-bulb range; it has no wet-bulb or
                    // humidity test.
                    min_tH = Utiltity.ConvertDouble(SearchItem_H[0].InDBT.Split(charArray, StringSplitOptions.RemoveEmptyEntries)[0]).ToOutputUnit(UnitCode.TemperatureUnit, false);
                    max_tH = Utiltity.ConvertDouble(SearchItem_H[0].InDBT.Split(charArray, StringSplitOptions.RemoveEmptyEntries)[1]).ToOutputUnit(UnitCode.TemperatureUnit, false);

                    double thatValue = Utiltity.ConvertDouble(txtInDBT_Heat.Text).ToInputUnit3(UnitCode.TemperatureUnit);
                    if (!string.IsNullOrEmpty(txtInDBT_Heat.Text))
                    {
                        if (thatValue > max_tH || thatValue < min_tH)
                        {
                            txtInDBT_Heat.Text = "";
                            tipsCount++;
                            tipsMessage += string.Format(temperatureRange_H + "\n", min_tH, max_tH);
                        }
                    }
                }

                return tipsMessage.ToString();
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// HeatingCool 0 checks cooling only, 1 checks heating only, 2 checks both, and any other
        /// value passes. All messages are shown together in one box, and false is returned if there
        /// is at least one.
        /// </summary>
        private bool CheckTemperature()
        {
            int IsHeatPump = CurrentFloor.IsHeatPump;
            StringBuilder stb = new StringBuilder();

            string OutputStr;
            if (CurrentFloor.HeatingCool == 0)
            {
                OutputStr
                    = CheckTemperature(IsHeatPump, 0);
                if (OutputStr != string.Empty)
                    stb.Append(OutputStr);
            }
            else if (CurrentFloor.HeatingCool == 1)
            {
                OutputStr = CheckTemperature(IsHeatPump, 1);
                if (OutputStr != string.Empty)
                    stb.Append(OutputStr);
            }
            else if (CurrentFloor.HeatingCool == 2)
            {
                string OutputStr1 = CheckTemperature(IsHeatPump, 0);
                if (OutputStr1 != string.Empty)
                    stb.Append(OutputStr1);
                string OutputStr2 = CheckTemperature(IsHeatPump, 1);
                if (OutputStr2 != string.Empty)
                    stb.Append(OutputStr2);
            }
            if (stb.ToString() != string.Empty)
            {
                MessageBox.Show(stb.ToString());
                return false;
            }
            return true;
        }
        #endregion
    }
}
