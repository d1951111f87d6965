/*
 * Handles pointer hit tests and right-click menu actions for the main drawing form, working on the
 * floor in currChooseFloor and the units recorded in the form's currChoose… fields. Hit tests run
 * against pointer coordinates. They reset or set selection state, store the hit object in a form
 * field, and return whether something lies under the point. Most delete handlers follow one
 * sequence: confirm with IsEnsureDelete, remove the unit from its floor list, record undo, clear a
 * matching pending copy source, detach connection points and lines through DrawConnectLines, then
 * refresh tool states, request a repaint and run the FlowAction.IDUS step. Tick-mark editing is
 * two-step: IsChooseTickMark loads tbTickMark and remembers the target, and pressing Enter in that
 * box makes SetNewTickMark write the value back. Template handlers manage local .ghst files with
 * .jpg thumbnails and exchange them with a remote service once IsTempletServerReady passes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Draw;
using VALVAFEN.Forms;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using VALVAFEN.Project;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;
using GarsaLin.Common;

namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        #region 鼠标划过选中类型

        /// <summary>
        /// 选中连接管
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        bool IsChooseConnectLine(int X, int Y)
        {
            // With no chosen floor there is nothing to test, so the method reports no hit and
            // leaves currConnectLine and the cursor untouched.
            try
            {
                if (currChooseFloor == null)
                {
                    return false;
                }

                // Every line's isSelected is reset before the hit test, so a selection from an
                // earlier pointer position does not carry over into this pass.
                foreach (ConnectLine cl in currChooseFloor.conLineList)
                {
                    cl.isSelected = false;
                }
                bool flag = false;

                // The hit result comes back through two ref arguments: flag reports whether a line
                // was hit, and currConnectLine may be rewritten by the helper during the call.
                DrawConnectLines.IsChooseConnectLine(currChooseFloor.conLineList, X, Y, ref flag, ref currConnectLine);

                if (flag)
                {
                    // The cursor changes only on a hit; on a miss this method leaves it as it was.
                    this.Cursor = Cursors.Hand;
                }
                return flag;
            }
            catch (Exception err)
            {
                // Any exception is logged and turned into "no hit", so callers cannot tell a
                // failure from an empty spot.
                Logger.Write("FrmMain类中显示选中连接管时出现有问题,IsChooseConnectLine()." + err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 选中水管连接件
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        bool IsChooseWaterPipeLinkUnit(int X, int Y)
        {
            // Scans every water tank unit of the floor, skipping those without a pipe link unit,
            // and stops at the first link unit whose IsChoose accepts the point; that unit is
            // stored in currChooseWaterPipeLinkUnit.
            try
            {
                if (currChooseFloor != null)
                {
                    bool isold;

                    foreach (WaterTankUnit tmpWTU in currChooseFloor.WaterTankUnitList)
                    {
                        if (tmpWTU.WaterPipeLinkUnit != null)
                        {
                            if (tmpWTU.WaterPipeLinkUnit.IsChoose(X, Y))
                            {
                                // Only a left click feeds the hit into connection-point matching;
                                // a plain hover just records the selection.
                                if (isLeftClick)
                                {
                                    // isold remembers whether a match was pending before this
                                    // click. Example: isMatching is true on entry and
                                    // IsSelectConnectPoint sets it false, so isold is true and
                                    // isMatching false; isGetConLineAgain is then raised so
                                    // connection lines are gathered again.
                                    isold = false;
                                    if (isMatching)
                                    {
                                        isold = true;
                                    }
                                    // The room argument is null and the link unit goes in the
                                    // fifth position; isMatching is updated by reference.
                                    DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, null, tmpWTU.WaterPipeLinkUnit, ref isMatching);
                                    // The floor's piping data source is refreshed right after
                                    // matching, so it reflects any connection the click made or
                                    // broke.
                                    PipingHelper.RefleshDataSource(currChooseFloor);
                                    if ((isMatching == false) && (isold))
                                    {
                                        DrawConnectLines.isGetConLineAgain = true;
                                    }
                                }
                                currChooseWaterPipeLinkUnit = tmpWTU.WaterPipeLinkUnit;
                                return true;
                            }
                        }
                    }
                }

                // A miss, or a missing floor, clears the stored link unit, so it never keeps
                // pointing at a unit from an earlier hit.
                currChooseWaterPipeLinkUnit = null;
                return false;
            }
            catch (Exception err)
            {
                // On an exception the failure is logged and no hit is reported; the stored link
                // unit keeps whatever value it had.
                Logger.Write("FrmMain类中选中分歧管操作中出现有问题,IsChooseBranch()." + err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 选中子模块的连管
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        bool IsChooseChildOdusLine(int X, int Y)
        {
            try
            {
                if (currChooseFloor == null)
                {
                    return false;
                }

                bool isSuccess = false;

                return isSuccess;
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中显示选中子模块的连管时出现有问题,IsChooseConnectLine()." + err.ToString());
                return false;
            }
        }
        #endregion

        #region 刻度尺标
        /// <summary>
        /// 判断选中房间的刻度提示
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        bool IsChooseTickMark(int X, int Y)
        {
            try
            {
                // Clearing dbTickMark first means that a miss, a lock or an error leaves no
                // pending edit, and Enter in the box then does nothing.
                dbTickMark = null;

                if (currChooseFloor == null)
                {
                    return false;
                }
                // The wall mark type is read once and decides which offset is added to the size
                // shown for editing.
                DrawWallMarkEnum wt = WallMarkType.GetWallLineType();

                // Every drawing base of every room is tested, and the first width or depth label
                // that contains the point ends the scan.
                foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
                {
                    // Each wall has two label hit boxes, both measured from its Origin. Example:
                    // Origin (100,200), Width 60, Length 80 gives a width box of X 115..145, Y
                    // 165..180 (above the wall, centred on its width), and a depth box of X
                    // 65..80, Y 225..255 (left of the wall, centred on its length).
                    foreach (DrawBase db in room.AllDrawBase)
                    {
                        //判断鼠标点击宽度刻度处
                        if (X >= (db.Origin.X + db.Width / 2 - 15) && X <= (db.Origin.X + db.Width / 2 + 15) && Y >= (db.Origin.Y - 35) && Y <= (db.Origin.Y - 20))
                        {
                            // A locked room ends the whole scan with false at once, even when a
                            // label of another room also covers the point.
                            if (room.isLocked)
                            {
                                return false;
                            }

                            // These three fields are the whole state SetNewTickMark needs: the
                            // drawing base, its room, and which dimension is being edited.
                            dbTickMark = db;
                            roomTickMark = room;
                            isWidthTickMark = true;
                            // Middle shows WidthForSize unchanged, Outside adds 8 and Inside
                            // subtracts 8. Example: WidthForSize 3000 appears as 3008 or 2992. Any
                            // other mark type leaves whatever text the box already held.
                            if (wt == DrawWallMarkEnum.Middle)
                            {
                                this.tbTickMark.Text = db.WidthForSize.ToString();
                            }
                            else if (wt == DrawWallMarkEnum.Outside)
                            {
                                this.tbTickMark.Text = (db.WidthForSize + 8).ToString();
                            }
                            else if (wt == DrawWallMarkEnum.Inside)
                            {
                                this.tbTickMark.Text = (db.WidthForSize - 8).ToString();
                            }
                            return true;
                        }
                        else if (X >= (db.Origin.X - 35) && X <= (db.Origin.X - 20) && Y >= (db.Origin.Y + db.Length / 2 - 15) && Y <= (db.Origin.Y + db.Length / 2 + 15))//判断鼠标点击深度刻度处
                        {
                            // The depth label follows the same lock rule as the width label.
                            if (room.isLocked)
                            {
                                return false;
                            }

                            dbTickMark = db;
                            roomTickMark = room;
                            isWidthTickMark = false;

                            // Same display rule as the width case, applied to LengthForSize.
                            if (wt == DrawWallMarkEnum.Middle)
                            {
                                this.tbTickMark.Text = db.LengthForSize.ToString();
                            }
                            else if (wt == DrawWallMarkEnum.Outside)
                            {
                                this.tbTickMark.Text = (db.LengthForSize + 8).ToString();
                            }
                            else if (wt == DrawWallMarkEnum.Inside)
                            {
                                this.tbTickMark.Text = (db.LengthForSize - 8).ToString();
                            }
                            return true;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The error is shown and logged, and the method falls through to the final return
                // false.
                MessageBox.Show("打开刻度编辑框有问题.", "提示");
                Logger.Write("FrmMain类中打开刻度编辑框时出现有问题,IsChooseTickMark()." + err.ToString());
            }
            return false;
        }

        private void SetNewTickMark()
        {
            try
            {
                // SetNewTickMark acts only while a target from IsChooseTickMark is pending.
                if (dbTickMark != null)
                {
                    // The edit box is taken off panel1 before the new value is applied.
                    panel1.Controls.Remove(this.tbTickMark);

                    int offsetWidth = 0;
                    int offsetLength = 0;
                    DrawWallMarkEnum wt = WallMarkType.GetWallLineType();
                    // markAdjust is the same offset IsChooseTickMark added for display, so
                    // subtracting it turns the typed figure back into the stored size. Example:
                    // with Outside, typing 3108 stores 3100.
                    int markAdjust = wt == DrawWallMarkEnum.Outside ? 8 : (wt == DrawWallMarkEnum.Inside ? -8 : 0);
                    if (!isWidthTickMark)//修改深度
                    {
                        // An empty box is refilled with the value that would have been shown, so
                        // the conversion gets a number and the size stays unchanged.
                        if (this.tbTickMark.Text == "")
                        {
                            this.tbTickMark.Text = (dbTickMark.LengthForSize + markAdjust).ToString();//防止为空抛异常
                        }
                        dbTickMark.LengthForSize = Utiltity.ConvertInt(this.tbTickMark.Text) - markAdjust;
                        // offsetLength is the current drawing length minus the new size converted
                        // from millimetres to drawing units. Subtracting it later makes Length
                        // equal the converted value. Example: Length 300 and a converted size of
                        // 320 give offset -20, and Length becomes 320.
                        offsetLength = dbTickMark.Length - CalcUtil.ConversionMMToPlain(dbTickMark.LengthForSize);
                    }
                    else//修改宽度
                    {
                        if (this.tbTickMark.Text == "")
                        {
                            this.tbTickMark.Text = (dbTickMark.WidthForSize + markAdjust).ToString();//防止为空抛异常
                        }
                        dbTickMark.WidthForSize = Utiltity.ConvertInt(this.tbTickMark.Text) - markAdjust;
                        offsetWidth = dbTickMark.Width - CalcUtil.ConversionMMToPlain(dbTickMark.WidthForSize);
                    }
                    // Only the offset for the edited dimension is non-zero; the other stays 0, so
                    // subtracting both changes just one side.
                    dbTickMark.Length -= offsetLength;
                    dbTickMark.Width -= offsetWidth;
                    // Drawing bases from index dbTickMark.Num to the end of the room's list move
                    // left by offsetWidth. A depth edit leaves offsetWidth at 0 and moves nothing.
                    for (int i = dbTickMark.Num; i < roomTickMark.AllDrawBase.Count; i++)
                    {
                        roomTickMark.AllDrawBase[i].Origin = new Point(roomTickMark.AllDrawBase[i].Origin.X - offsetWidth, roomTickMark.AllDrawBase[i].Origin.Y);
                    }
                    // The room is re-initialised after its geometry changes. Clearing dbTickMark
                    // makes a second Enter a no-op until a new label is hit. Scroll ranges are
                    // then updated for the changed size.
                    roomTickMark.Init();
                    dbTickMark = null;
                    UpdateTwoScroll();
                }
            }
            catch (Exception err)
            {
                // Errors are only logged. By then the edit box may already be off the panel while
                // dbTickMark is still set.
                Logger.Write("FrmMain类中设置刻度编辑框时出现有问题,SetNewTickMark()." + err.ToString());
            }
        }

        private void tbTickMark_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter commits the edit; other keys reach the text box unchanged.
                if (e.KeyCode == Keys.Return)
                {
                    if (dbTickMark != null)
                    {
                        SetNewTickMark();
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中使用刻度尺标有问题,tbTickMark_KeyDown()." + err.ToString());
            }
        }

        #endregion


        #region 右键菜单里面的事件
        //删除房间
        private void deleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // With no chosen room nothing is deleted, but tool states and the flow chart step
                // below still run.
                if (currChooseRoom != null)
                {
                    if (IsEnsureDelete())
                    {
                        // If the chosen room is part of a frame selection, every frame-chosen room
                        // on the floor is deleted; otherwise only the chosen room is.
                        if (currChooseRoom.IsFrameChoose)
                        {
                            // tmpRoomUnit refers to the floor's own list, so removals change the
                            // floor directly. The i-- keeps the index on the element that slides
                            // into the freed slot. Example: [A,B,C] with A and B chosen: A is
                            // removed at i=0, B moves to index 0 and is checked next, then C.
                            List<RoomUnit> tmpRoomUnit = currChooseFloor.AllRoomUnit;

                            for (int i = 0; i < tmpRoomUnit.Count; i++)
                            {
                                RoomUnit room = tmpRoomUnit[i];
                                if (room.IsFrameChoose)
                                {
                                    // If the room being deleted is the pending copy source, copy
                                    // mode is cleared so a later paste cannot use a removed room.
                                    if (isNeedRoomForCopy)
                                    {
                                        if (currNeedCopyRoom != null)
                                        {
                                            if (currNeedCopyRoom.UnitId == room.UnitId)
                                            {
                                                currNeedCopyRoom = null;
                                                isNeedRoomForCopy = false;
                                            }
                                        }
                                    }
                                    ///加入撤销队列
                                    DeleteUnit_Undo(m_undoManager, room);

                                    tmpRoomUnit.Remove(room);
                                    i--;

                                    // isold records whether the room had indoor units. Each unit's
                                    // connection points and lines are removed, and connection
                                    // lines are flagged for regathering only when at least one
                                    // unit was detached.
                                    bool isold = false;
                                    if (room.IDACUnitList.Count > 0)
                                    {
                                        isold = true;
                                    }
                                    foreach (IDACUnit tmpUnit in room.IDACUnitList)
                                    {
                                        IDACUnit idu = tmpUnit;
                                        //删除连接管和子模块
                                        DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, idu, ref isMatching);
                                        DrawConnectLines.RemoveConnectLine(idu, currChooseFloor, currProject);
                                    }
                                    if (isold)
                                    {
                                        DrawConnectLines.isGetConLineAgain = true;
                                    }
                                }
                            }
                            // After the frame loop the undo state and tool states are refreshed
                            // once for the whole batch.
                            UpdateUndoType();
                            UpdateToolStates();
                        }
                        else
                        {
                            // The single-room branch applies the same copy-source and connection
                            // cleanup to currChooseRoom alone.
                            currChooseFloor.AllRoomUnit.Remove(currChooseRoom);
                            ///加入撤销队列
                            DeleteUnit_Undo(m_undoManager, currChooseRoom);
                            if (isNeedRoomForCopy)
                            {
                                if (currNeedCopyRoom != null)
                                {
                                    if (currNeedCopyRoom.UnitId == currChooseRoom.UnitId)
                                    {
                                        currNeedCopyRoom = null;
                                        isNeedRoomForCopy = false;
                                    }
                                }
                            }
                            bool isold = false;
                            if (currChooseRoom.IDACUnitList.Count > 0)
                            {
                                isold = true;
                            }
                            foreach (IDACUnit tmpUnit in currChooseRoom.IDACUnitList)
                            {
                                IDACUnit idu = tmpUnit;
                                //删除连接管和子模块
                                DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, idu, ref isMatching);
                                DrawConnectLines.RemoveConnectLine(idu, currChooseFloor, currProject);
                            }
                            if (isold)
                            {
                                DrawConnectLines.isGetConLineAgain = true;
                            }
                            // The floor's piping data source is refreshed after the room's units
                            // have been detached.
                            PipingHelper.RefleshDataSource(currChooseFloor);
                        }

                        // tfNeedPaint requests a repaint, and the current floor view entry is
                        // unchecked after a confirmed delete.
                        tfNeedPaint = true;
                        View_Common.CurrentFloor.Checked = false;
                    }
                }
                //删除房间后，菜单设置为不可用
                UpdateToolStates();

                // The FlowAction.IDUS step runs whether or not anything was deleted.
                FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中删除房间时有问题,deleteMenu_Click()." + err.ToString());
            }
        }



        //房间详情
        private void detailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // The form and the undo manager are handed to DrawConnectLines's static fields
                // before any dialog opens.
                DrawConnectLines.mMainForm = this;
                DrawConnectLines.m_undoManager = m_undoManager;
                if (currChooseRoom != null)
                {
                    //判断是那种机型,写相对应的编辑窗体
                    if (currChooseRoom.IDACUnitList.Count > 0)
                    {
                        // The dialog edits the room's first indoor unit, and only when the room
                        // has at least one. It opens once for each resolution whose Level equals
                        // strCurrChooseACGroup, so no match means no dialog.
                        foreach (IxdaRa.Resolution tmpRe in acGroupList)
                        {
                            if (tmpRe.Level == strCurrChooseACGroup)
                            {
                                FrmIDAC fidac = new FrmIDAC(currChooseFloor, currChooseRoom, currChooseRoom.IDACUnitList[0], tmpRe, currProject);
                                if (DialogResult.OK == fidac.ShowDialog())
                                {
                                    // Only OK requests a repaint; the flow chart step runs after
                                    // every dialog, whatever it returned.
                                    tfNeedPaint = true;
                                }
                                FlowChartCommon.Action(FlowAction.IDUS);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中编辑房间时有问题,detailMenu_Click()." + err.ToString());
            }
        }

        //复制菜单
        private void copyMenu_Click(object sender, EventArgs e)
        {
            // Copy mode is set to room and currChooseRoom becomes the copy source; the delete
            // handlers clear this source when that room is removed.
            SetCopyGlobalParm(UnitType.room);
            currNeedCopyRoom = currChooseRoom;
            CopySelectedUnit(true, currNeedCopyRoom);
        }


        //粘贴菜单
        private void pasteMenu_Click(object sender, EventArgs e)
        {
            PasteCommon(true);
        }
        //内机详情
        private void ACDetailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a chosen indoor unit the handler returns before touching
                // DrawConnectLines.
                if (currChooseIDACUnit == null)
                {
                    return;
                }

                DrawConnectLines.mMainForm = this;
                DrawConnectLines.m_undoManager = m_undoManager;

                // The dialog opens for each resolution whose Level matches the current group, and
                // only while a room is chosen; it edits currChooseIDACUnit rather than the room's
                // first unit.
                foreach (IxdaRa.Resolution tmpR in acGroupList)
                {
                    if (tmpR.Level == strCurrChooseACGroup && currChooseRoom != null)
                    {
                        View_IDUS view_idus = View_Common.GetIdusViewByIDACUnit(currChooseRoom, currChooseIDACUnit);
                        FrmIDAC fidac = new FrmIDAC(currChooseFloor, currChooseRoom, currChooseIDACUnit, tmpR, currProject);
                        if (DialogResult.OK == fidac.ShowDialog())
                        {
                        }
                        // The flow chart step runs after each dialog, whatever it returned.
                        FlowChartCommon.Action(FlowAction.IDUS);
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中显示内机详情时出现问题,ACDetailMenu_Click()." + err.ToString());
            }
        }


        //内机删除
        private void ACDeleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // An indoor unit can only be deleted together with the room that holds it.
                if (currChooseRoom == null || currChooseIDACUnit == null)
                {
                    return;
                }

                if (IsEnsureDelete())
                {
                    // The undo command is built from the unit and its room before anything is
                    // removed, but it is added to the undo manager only after removal and relayout
                    // succeed; an exception in between leaves no undo entry.
                    List<BaseUnit> tmpListUnit = new List<BaseUnit>();
                    tmpListUnit.Add(currChooseIDACUnit);

                    //加入撤销队列
                    DeleteCommand deleteCommand = new DeleteCommand();
                    deleteCommand.SetUndoTarget(null, null, tmpListUnit, currChooseRoom);

                    // The unit's view is found by UnitId. If none matches, Find returns null and
                    // Remove finds nothing to take out.
                    View_IDUS view_idus = currChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.UnitId == currChooseIDACUnit.UnitId);
                    currChooseRoom.ListViewIDUS.Remove(view_idus);
                    currChooseRoom.IDACUnitList.Remove(currChooseIDACUnit);

                    //删除连接管和子模块
                    DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, currChooseIDACUnit, ref isMatching);
                    DrawConnectLines.RemoveConnectLine(currChooseIDACUnit, currChooseFloor, currProject);

                    DrawConnectLines.isGetConLineAgain = true;

                    // The floor layout is recalculated once the unit is gone.
                    LocationHelper.RefleshLayout(currProject, currChooseFloor);

                    m_undoManager.AddUndoCommand(deleteCommand, this);
                    UpdateToolStates();
                }

                // The repaint request, the floor uncheck and the flow chart step also run when the
                // user cancels the confirmation.
                tfNeedPaint = true;
                View_Common.CurrentFloor.Checked = false;

                FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中删除内机时出现问题,ACDeleteMenu_Click()." + err.ToString());
            }
        }

        //外机删除
        private void ODACDeleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing without a chosen outdoor unit. DeleteOdac runs only when a floor is
                // chosen; the connection cleanup follows it.
                if (currChooseODACUnit == null)
                {
                    return;
                }
                if (IsEnsureDelete())
                {
                    if (currChooseFloor != null)
                    {
                        DeleteOdac(currChooseFloor, currChooseODACUnit);
                    }

                    //删除连接管和子模块
                    DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, currChooseODACUnit, ref isMatching);
                    DrawConnectLines.RemoveConnectLine(currChooseODACUnit, currChooseFloor, currProject);
                    DrawConnectLines.isGetConLineAgain = true;
                    UpdateToolStates();
                }

                View_Common.CurrentFloor.Checked = false;

                FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中删除外机时出现问题,ODACDeleteMenu_Click()." + err.ToString());
            }
        }

        bool isMatch(ODACUnit oUnit)
        {
            // Returns true as soon as any connection point of the outdoor unit has isMatch set; a
            // null unit or an empty list gives false.
            if (oUnit == null) return false;
            for (int i = 0; i < oUnit.connectPointList.Count; i++)
            {
                if (oUnit.connectPointList[i].isMatch) return true;
            }
            return false;
        }


        //外机详情
        private void ODACDetailMenu_Click(object sender, EventArgs e)
        {
            View_ODUS tmpODUS;
            FrmODAC feodac;
            try
            {
                // currChooseODACUnit only gates entry. The dialog works on the floor's first
                // outdoor view, and an empty ViewODUSList throws an exception that the catch logs.
                if (currChooseODACUnit == null)
                {
                    return;
                }
                tmpODUS = currChooseFloor.ViewODUSList[0];

                // If none of that unit's connection points is matched, a localized message is
                // shown and the dialog does not open.
                if (!isMatch(tmpODUS.OUT_Unit))
                {
                    MessageBox.Show(Localization.GetShonMsg("22021"));
                    return;
                }
                feodac = new FrmODAC(this, currChooseFloor, tmpODUS);
                if (DialogResult.OK == feodac.ShowDialog())
                {
                    // After OK, and only when PlugConfig is active for the floor, resolutions are
                    // reloaded and the one for the current group is looked up. res is null when no
                    // Level matches and is passed on as it is. Mode-convert models are adjusted
                    // before indoor units are replaced.
                    if (PlugConfig.IsActive(currChooseFloor))
                    {
                        LoadACResolutions();
                        IxdaRa.Resolution res = acGroupList.Find(p => p.Level == strCurrChooseACGroup);

                        PlugConfig.AutoModifyModeConvertModel(currChooseFloor);
                        PlugConfig.AutoReplaceIDUS(currChooseFloor, res);
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中显示外机详情时出现问题,ODACDetailMenu_Click()." + err.ToString());
            }
        }
        //分歧管详情
        private void branchDetailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the branch dialog for the chosen branch; its result has no effect here.
                if (currChooseBranchUnit == null)
                {
                    return;
                }
                FrmBRANCH bf = new FrmBRANCH(currChooseBranchUnit, currChooseFloor, currProject);
                if (DialogResult.OK == bf.ShowDialog())
                {

                }
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中显示分歧管详情时出现问题,branchDetailMenu_Click()." + err.ToString());
            }
        }
        //分歧管T详情
        private void branchTDetailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // FrmBRANCH also takes the T-branch; as with the plain branch, the dialog result
                // is not used.
                if (currChooseBranchTUnit == null)
                {
                    return;
                }

                FrmBRANCH bf = new FrmBRANCH(currChooseBranchTUnit, currChooseFloor, currProject);
                if (DialogResult.OK == bf.ShowDialog())
                {

                }
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中显示分歧管详情时出现问题,branchDetailMenu_Click()." + err.ToString());
            }
        }

        //分歧管删除
        private void branchDeleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires both a chosen branch and a floor. The branch leaves BranchUnitList
                // before undo is recorded, and a matching pending copy source is cleared.
                if (currChooseBranchUnit == null || currChooseFloor == null)
                {
                    return;
                }
                if (!IsEnsureDelete())
                {
                    return;
                }
                currChooseFloor.BranchUnitList.Remove(currChooseBranchUnit);

                //加入撤销队列
                DeleteUnit_Undo(m_undoManager, currChooseBranchUnit);

                if ((isNeedBranchForCopy) && (currNeedCopyBranch != null))
                {
                    if (currNeedCopyBranch.UnitId == currChooseBranchUnit.UnitId)
                    {
                        currNeedCopyBranch = null;
                        isNeedBranchForCopy = false;
                    }
                }

                //删除连接管和子模块
                DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, currChooseBranchUnit, ref isMatching);
                DrawConnectLines.RemoveConnectLine(currChooseBranchUnit, currChooseFloor, currProject);
                DrawConnectLines.isGetConLineAgain = true;

                // Undo and tool states are refreshed, then a repaint is requested and the flow
                // chart step runs.
                UpdateUndoType();

                //删除后，菜单设置为不可用
                UpdateToolStates();


                tfNeedPaint = true;
                View_Common.CurrentFloor.Checked = false;

                FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中删除分歧管时出现问题,branchDeleteMenu_Click()." + err.ToString());
            }
        }


        //分歧管删除
        private void branchTDeleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // T-branches follow the branch deletion sequence on BranchTUnitList with their own
                // copy source fields.
                if (currChooseBranchTUnit == null)
                {
                    return;
                }
                if (!IsEnsureDelete())
                {
                    return;
                }
                currChooseFloor.BranchTUnitList.Remove(currChooseBranchTUnit);

                //加入撤销队列
                DeleteUnit_Undo(m_undoManager, currChooseBranchTUnit);

                if ((isNeedBranchTForCopy) && (currNeedCopyBranchT != null))
                {
                    if (currNeedCopyBranchT.UnitId == currChooseBranchTUnit.UnitId)
                    {
                        currNeedCopyBranchT = null;
                        isNeedBranchTForCopy = false;
                    }
                }

                //删除连接管和子模块
                DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, currChooseBranchTUnit, ref isMatching);
                DrawConnectLines.RemoveConnectLine(currChooseBranchTUnit, currChooseFloor, currProject);
                DrawConnectLines.isGetConLineAgain = true;

                UpdateUndoType();

                //删除后，菜单设置为不可用
                UpdateToolStates();


                tfNeedPaint = true;
                // Unlike the plain branch handler, this one also refreshes the floor's piping data
                // source after the cleanup.
                PipingHelper.RefleshDataSource(currChooseFloor);
                View_Common.CurrentFloor.Checked = false;

                FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中删除分歧管时出现问题,branchDeleteMenu_Click()." + err.ToString());
            }
        }




        //模式转换器删除
        private void deleteModeConverter(object sender, EventArgs e)
        {
            try
            {
                // Mode converters follow the same deletion sequence on ModeConvertUnitList,
                // clearing a matching pending copy source and detaching connection points and
                // lines.
                if (currChooseModeConvertUnit == null || currChooseFloor == null)
                {
                    return;
                }

                if (!IsEnsureDelete())
                {
                    return;
                }

                currChooseFloor.ModeConvertUnitList.Remove(currChooseModeConvertUnit);

                //加入撤销队列
                DeleteUnit_Undo(m_undoManager, currChooseModeConvertUnit);

                if ((isNeedModeConvertForCopy) && (currNeedCopyModeConvert != null))
                {
                    if (currNeedCopyModeConvert.UnitId == currChooseModeConvertUnit.UnitId)
                    {
                        currNeedCopyModeConvert = null;
                        isNeedModeConvertForCopy = false;
                    }
                }

                //删除连接管和子模块
                DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, currChooseModeConvertUnit, ref isMatching);
                DrawConnectLines.RemoveConnectLine(currChooseModeConvertUnit, currChooseFloor, currProject);
                DrawConnectLines.isGetConLineAgain = true;

                UpdateUndoType();

                //删除后，菜单设置为不可用
                UpdateToolStates();


                tfNeedPaint = true;
                View_Common.CurrentFloor.Checked = false;

                FlowChartCommon.Action(FlowAction.IDUS);
            }
            catch (Exception err)
            {
                Logger.Write("FrmMain类中删除模式转换器有问题,deleteModeConverter()." + err.ToString());
            }
        }

        //删除样板间
        private void deleteTempletMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank template name ends the handler silently. After Yes, the template file is
                // deleted through FileMag and the toolbox list is reloaded so the removed template
                // disappears.
                if (String.IsNullOrWhiteSpace(currChooseTemplet))
                {
                    return;
                }
                if (MessageBox.Show("是否确认删除" + currChooseTemplet + "?【是】:删除,【否】:取消.", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    FileMag.DeleteTempletFile(currChooseTemplet);
                    ToolBox_LoadRoom();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("删除样板间有问题.", "提示");
                Logger.Write("FrmMain类中删除样板间时出现问题,deleteTempletMenu_Click()." + err.ToString());
            }
        }

        //保存样板间至本地
        private void savaTempletMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currProject == null || currChooseFloor == null)
                {
                    return;
                }
                // The template name is the project name followed by the floor name, compared with
                // the existing files including the .ghst extension. Example: project "P1" and
                // floor "F2" give "P1F2", which clashes with an existing "P1F2.ghst".
                bool isSuccess = true;
                List<string> strFiles = FileMag.GetTempletFiles();
                //查到所有模板文件后，进行判断有无重复
                string oldName = currChooseFloor.FloorName;
                string newName = currProject.ProjectName + currChooseFloor.FloorName;
                foreach (string name in strFiles)
                {
                    if ((newName + ".ghst") == name)
                    {
                        isSuccess = false;
                        break;
                    }
                }
                // FloorName is switched to the combined name so that SaveTemplet and the thumbnail
                // path use it, and oldName is put back afterwards whether the save happened or
                // not.
                currChooseFloor.FloorName = newName;
                if (!isSuccess)
                {
                    MessageBox.Show("当前名称的样板间已存在,请重新命名!", "提示");
                }
                if (isSuccess)
                {
                    FileMag.SaveTemplet(currChooseFloor);

                    // The thumbnail is panel1 drawn into a bitmap of its own size and then reduced
                    // to a tenth of each dimension. Example: 1200×800 becomes 120×80, saved as a
                    // .jpg with the template's name in the template folder.
                    Bitmap bp = new Bitmap(panel1.Width, panel1.Height);
                    panel1.DrawToBitmap(bp, new System.Drawing.Rectangle(0, 0, panel1.Width, panel1.Height));
                    Image imgTmp = ImgUtil.ReduceImage(bp, (int)(panel1.Width * 0.1), (int)(panel1.Height * 0.1));
                    //保存图片
                    imgTmp.Save(FileMag.GetTempletPath() + currChooseFloor.FloorName + ".jpg");
                    imgTmp.Dispose();
                    imgTmp = null;
                    ToolBox_LoadRoom();
                }
                currChooseFloor.FloorName = oldName;
                strFiles.Clear();
            }
            catch (Exception err)
            {
                MessageBox.Show("保存样板间有问题.", "提示");
                Logger.Write("FrmMain类中保存样板间时出现问题,savaTempletMenu_Click()." + err.ToString());
            }
        }

        //重命名样板间
        private void RenameTempletMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(currChooseTemplet))
                {
                    return;
                }
                // The template is opened only to check that it loads; if it does not, the handler
                // returns before the rename dialog appears, and the loaded floor is then dropped.
                VALVAFEN.Room.Floor tmpFloor = FileMag.OpenTemplet(currChooseTemplet + ".ghst");
                if (tmpFloor == null)
                {
                    return;
                }
                string oldFloorName = currChooseTemplet;
                tmpFloor = null;
                List<string> strFiles = FileMag.GetTempletFiles();
                // 新名称不能与已有样板间重复；样板间文件与缩略图一同改名
                GarsaLin.Forms.FrmRenameSystem frm = new GarsaLin.Forms.FrmRenameSystem(oldFloorName);
                // A name that already exists as a .ghst file is refused. Otherwise the .ghst file
                // is moved to the new name and the thumbnail follows only if it exists. File.Move
                // throws if the target exists, and the catch below reports that.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (strFiles.Contains(frm.SystemName + ".ghst"))
                    {
                        MessageBox.Show("当前名称的样板间已存在,请重新命名!", "提示");
                    }
                    else
                    {
                        string path = FileMag.GetTempletPath();
                        System.IO.File.Move(path + oldFloorName + ".ghst", path + frm.SystemName + ".ghst");
                        if (System.IO.File.Exists(path + oldFloorName + ".jpg"))
                        {
                            System.IO.File.Move(path + oldFloorName + ".jpg", path + frm.SystemName + ".jpg");
                        }
                        ToolBox_LoadRoom();
                    }
                }
                strFiles.Clear();
            }
            catch (Exception err)
            {
                MessageBox.Show("重新命名样板间有问题.", "提示");
                Logger.Write("FrmMain中重新命名样板间时出现问题,RenameTempletMenu_Click()." + err.ToString());
            }
        }

        //上传样板间至服务器
        private void sentTempletMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // IsTempletServerReady needs both a chosen template and a network check that
                // passed; it shows its own message when offline.
                if (!IsTempletServerReady())
                {
                    return;
                }
                // 样板间文件以其名称存于服务器的 TempletFiles 下,样板间记录与缩略图随后登记
                string path = FileMag.GetTempletPath() + currChooseTemplet;
                // The .ghst file is opened read-only and handed to the upload as a stream. The
                // using block closes it once UploadFile returns, so the upload has to read it
                // within that call.
                string userName = DranoRen.ServiceFacade.UserBase.User.UserName;
                DranoRen.ServiceEntity.UploadFileData uploadRecord = new DranoRen.ServiceEntity.UploadFileData();
                uploadRecord.FileFolder = "TempletFiles";
                uploadRecord.FileFullName = currChooseTemplet + ".ghst";
                uploadRecord.Extension = ".ghst";
                using (System.IO.FileStream file = new System.IO.FileStream(path + ".ghst", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    uploadRecord.FileData = file;
                    DranoRen.ServiceFacade.ServiceBase.Face.UploadFile(uploadRecord);
                }
                // The template record takes its created time from the .ghst file's last write time
                // and its upload time from now. Missing thumbnails are sent as an empty byte
                // array.
                DranoRen.ServiceEntity.TempletRoom templetRoom = new DranoRen.ServiceEntity.TempletRoom();
                templetRoom.UserName = userName;
                templetRoom.TempletRoomName = currChooseTemplet;
                templetRoom.ImageName = currChooseTemplet + ".jpg";
                templetRoom.CreatedTime = System.IO.File.GetLastWriteTime(path + ".ghst");
                templetRoom.UploadTime = DateTime.Now;
                byte[] imageBytes = System.IO.File.Exists(path + ".jpg") ? System.IO.File.ReadAllBytes(path + ".jpg") : new byte[0];
                DranoRen.ServiceFacade.ServiceBase.Face.UploadTempletRoom(userName, templetRoom, imageBytes, 0, 0);
                // Success is reported only after both service calls return; any exception shows
                // the failure box and is logged.
                MessageBox.Show("上传样板间成功.", "提示");
            }
            catch (Exception err)
            {
                MessageBox.Show("上传样板间至服务器有问题.", "提示");
                Logger.Write("FrmMain中上传样板间至服务器时出现问题,sentTempletMenu_Click()." + err.ToString());
            }
        }

        //下载样板间至本地电脑
        private void LoadTempletMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsTempletServerReady())
                {
                    return;
                }
                byte[] imageData;
                // The template record is fetched first, with its thumbnail bytes through the out
                // parameter. A null record ends the download before any local file is touched.
                DranoRen.ServiceEntity.TempletRoom templetRoom = DranoRen.ServiceFacade.ServiceBase.Face.DownloadTempletRoom(DranoRen.ServiceFacade.UserBase.User.UserName, currChooseTemplet, out imageData);
                if (templetRoom == null)
                {
                    MessageBox.Show("服务器上没有此样板间.", "提示");
                    return;
                }
                // 服务器上的样板间文件取代本地的同名样板间
                string path = FileMag.GetTempletPath() + currChooseTemplet;
                // The file request names the template through FileGUID and supplies an empty
                // MemoryStream. The file data in the answer is copied into a .ghst created by
                // File.Create, which replaces any local file of that name, and the answer's stream
                // is disposed afterwards.
                DranoRen.ServiceEntity.DownloadFileData request = new DranoRen.ServiceEntity.DownloadFileData();
                request.FileGUID = currChooseTemplet;
                request.Extension = ".ghst";
                request.FileData = new System.IO.MemoryStream();
                DranoRen.ServiceEntity.DownloadFileData answer = DranoRen.ServiceFacade.ServiceBase.Face.DownloadFile(request);
                using (System.IO.FileStream file = System.IO.File.Create(path + ".ghst"))
                {
                    answer.FileData.CopyTo(file);
                }
                answer.FileData.Dispose();
                // The thumbnail is written only when the server returned bytes; otherwise an
                // existing local .jpg stays as it was.
                if (imageData != null && imageData.Length > 0)
                {
                    System.IO.File.WriteAllBytes(path + ".jpg", imageData);
                }
                ToolBox_LoadRoom();
                MessageBox.Show("下载样板间成功.", "提示");
            }

            catch (Exception err)
            {
                MessageBox.Show("下载样板间至本地电脑有问题.", "提示");
                Logger.Write("FrmMain中下载样板间至本地电脑时出现问题,LoadTempletMenu_Click()." + err.ToString());
            }
        }
        //审核样板间通过
        private void CheckTempleOkMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // EndpointNotFoundException is caught before the general Exception, so an
                // unreachable server gets its own network message while other errors get the
                // generic one.
                CheckTempletRoom(true, "审核样板间通过已提交.");
            }
            catch (System.ServiceModel.EndpointNotFoundException err)
            {
                MessageBox.Show("提交结果至服务器失败,请检查网络连接.", "提示");
                Logger.Write("FrmMain类审核样板间通过连接服务器异常:" + err.ToString());
            }
            catch (Exception err)
            {
                MessageBox.Show("审核样板间通过有问题.", "提示");
                Logger.Write("FrmMain中审核样板间通过时出现问题,LoadTempletMenu_Click()." + err.ToString());
            }
        }
        //审核样板间不通过
        private void CheckTempleNoMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Same handling as approval, with checkUsable false.
                CheckTempletRoom(false, "审核样板间不通过已提交.");
            }
            catch (System.ServiceModel.EndpointNotFoundException err)
            {
                MessageBox.Show("提交结果至服务器失败,请检查网络连接.", "提示");
                Logger.Write("FrmMain类审核样板间不通过连接服务器异常:" + err.ToString());
            }
            catch (Exception err)
            {
                MessageBox.Show("审核样板间不通过有问题.", "提示");
                Logger.Write("FrmMain中审核样板间不通过时出现问题,CheckTempleNoMenu_Click()." + err.ToString());
            }
        }

        /// <summary>
        /// 已选中样板间且在线登录时为真;离线登录时与上传方案一样提示网络未连接
        /// </summary>
        private bool IsTempletServerReady()
        {
            // A blank selection returns false without any message; only the offline case tells the
            // user.
            if (String.IsNullOrWhiteSpace(currChooseTemplet))
            {
                return false;
            }
            if (!NetworkManager.isCheckOK)
            {
                MessageBox.Show(Localization.GetShonMsg("23037"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 在服务器上将选中的样板间设为可用或不可用
        /// </summary>
        private void CheckTempletRoom(bool checkUsable, string checkedMessage)
        {
            // Readiness is checked here as well, so both review handlers rely on this method for
            // the selection and network checks.
            if (!IsTempletServerReady())
            {
                return;
            }
            bool isExist;
            // The service sets the template usable or unusable, stamped with the current time, and
            // reports through isExist whether the template was on the server; that flag picks the
            // message shown.
            DranoRen.ServiceFacade.ServiceBase.Face.CheckOneTempletRoom(DranoRen.ServiceFacade.UserBase.User.UserName, currChooseTemplet, checkUsable, DateTime.Now, out isExist);
            MessageBox.Show(isExist ? checkedMessage : "服务器上没有此样板间.", "提示");
        }
        #endregion
    }
}
