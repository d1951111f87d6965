/*
 * Handles mouse release and double-click on the floor-plan panel, plus the hit tests those
 * handlers and the hover highlighting depend on. A double-click divides the mouse position by the
 * project scaling to get plan coordinates, then tries a fixed chain of IsChoose* tests. The first
 * test that matches opens the settings dialog for the element it stored in a currChoose* field,
 * and an OK result sets tfNeedPaint. Most tests scan one list on currChooseFloor, keep the first
 * hit in their field and reset it to null on a miss. When isLeftClick is set they also pass the
 * point to DrawConnectLines.IsSelectConnectPoint to advance pipe connection matching, then refresh
 * the piping data source. The tests overwrite shared fields such as currChooseRoom, so their call
 * order decides which element each dialog receives.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarsaLin.Forms;
using GarsaLin.Common;
using VALVAFEN.Common;
using VALVAFEN.Room;
using VALVAFEN.Comm;

namespace VALVAFEN
{
    public partial class FrmMain : Form, VALVAFEN.UndoSupport.IUndoHandler
    {
        #region 顶层系统菜单
        /// <summary>
        /// 鼠标放开
        /// </summary>
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                //恢复鼠标样式
                Cursor = Cursors.Arrow;
                // Every interaction flag is cleared together, so a room move, zoom, frame
                // rubber-band or frame move is ended whichever of them was active, and
                // iCurrMoveType returns to 0 for the next drag.
                isRoomMove = false;
                isRoomZooming = false;
                isRoomMoving = false;
                isFrameChooseRect = false;
                iCurrMoveType = 0;
                isFrameMove = false;

                // currChooseRoom may be null when the press did not land on a room; only an
                // existing room has its mouse-choose mark removed.
                if (currChooseRoom != null)
                {
                    currChooseRoom.IsMouseChoose = false;
                }
                // Requests a repaint and then relays out the current floor, so rooms moved or
                // resized during the drag are committed before the scroll bars are recalculated
                // from the new layout.
                tfNeedPaint = true;
                LocationHelper.RefleshLayout(currProject, currChooseFloor);
                UpdateTwoScroll();
            }
            catch (Exception exc)
            {
                // A failure shows a localized error and writes the full exception text to the log.
                // The interaction flags set before the failing call stay cleared.
                MessageBox.Show(Localization.GetShonMsg("23002"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中释放鼠标有问题,panel1_MouseUp()." + exc.ToString());
            }
        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        private void panel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Without a current floor none of the hit tests below can match, so the
                // double-click is ignored.
                if (currChooseFloor == null)
                    return;
                //x坐标
                int intX = Common.Utiltity.ConvertInt(e.Location.X / VALVAFEN.ModelView.View_Common.CurProjectInfo.Scaling);
                //y坐标
                int intY = Common.Utiltity.ConvertInt(e.Location.Y / VALVAFEN.ModelView.View_Common.CurProjectInfo.Scaling);

                // intX and intY are the mouse position divided by the project Scaling. For
                // example, a click at 300 pixels with Scaling 1.5 gives 200, so every hit test
                // below works in unscaled plan coordinates rather than screen pixels.
                Point clickpt = new Point(intX, intY);
                // Only a left double-click is handled. Any other button skips the whole chain,
                // including the UpdateTwoScroll call at the end.
                if (e.Button == MouseButtons.Left)
                {
                    // The chain is an else-if sequence, so the first element type that contains
                    // the point wins, and later tests are not run at all. IsChooseIDAC goes first
                    // and calls IsChooseRoom internally, so currChooseRoom is already set for the
                    // room under the point by the time any later branch, including the final
                    // fallback, reads it.
                    if (IsChooseIDAC(intX, intY))
                    {
                        // The indoor-unit dialog opens for each group in acGroupList whose Level
                        // equals strCurrChooseACGroup. If no group matches, nothing opens. If
                        // several match, one dialog opens per match in turn.
                        foreach (IxdaRa.Resolution acgroup in acGroupList)
                        {
                            IxdaRa.Resolution resol = acgroup;
                            if (resol.Level == strCurrChooseACGroup && currChooseRoom != null)
                            {
                                //将匹配的连接点还原
                                DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                                // FrmIDAC receives the room found by IsChooseRoom and the unscaled
                                // click point, together with the matched group.
                                VALVAFEN.Forms.FrmIDAC frm = new VALVAFEN.Forms.FrmIDAC(currChooseFloor, currChooseRoom, new Point(intX, intY), resol, currProject);
                                if (DialogResult.OK == frm.ShowDialog())
                                {
                                    tfNeedPaint = true;
                                }
                                // Frame selection on the floor is cleared whether the dialog
                                // returned OK or not, and the flow chart is refreshed afterwards.
                                Room.DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                //刷新流程图
                                FlowChartCommon.Action(FlowAction.IDUS);
                            }
                        }
                    }
                    else if (IsChooseBranch(intX, intY))
                    {
                        // currChooseBranchUnit was stored by IsChooseBranch just above. The same
                        // FrmBRANCH dialog serves both branch lists, with only the unit passed in
                        // differing.
                        VALVAFEN.Forms.FrmBRANCH frm = new VALVAFEN.Forms.FrmBRANCH(currChooseBranchUnit, currChooseFloor, currProject);
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseBranchT(intX, intY))
                    {
                        // The T-branch unit comes from IsChooseBranchT and is edited with the same
                        // form as the Y-branch.
                        VALVAFEN.Forms.FrmBRANCH frm = new VALVAFEN.Forms.FrmBRANCH(currChooseBranchTUnit, currChooseFloor, currProject);
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseBranchG(intX, intY))
                    {

                        // FrmBranchGAndST takes either a G-branch unit or a water pipe link unit
                        // in its last two arguments; the other one is passed as null.
                        FrmBranchGAndST frm = new FrmBranchGAndST(currProject, currChooseFloor, currChooseBranchGUnit, null);
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseGenerator(intX, intY))
                    {
                        // FrmGenerator likewise takes either a generator unit or a translator
                        // unit, with the other argument null.
                        FrmGenerator frm = new FrmGenerator(currProject, currChooseFloor, currChooseGeneratorUnti, null);
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseTranslator(intX, intY))
                    {
                        // Translator units reuse the generator form, with the generator argument
                        // left null.
                        FrmGenerator frm = new FrmGenerator(currProject, currChooseFloor, null, currChooseTranslatorUnit);
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseWaterPipeLinkUnit(intX, intY))
                    {
                        // The water pipe link unit is passed in the fourth position, with the
                        // G-branch argument null.
                        FrmBranchGAndST frm = new FrmBranchGAndST(currProject, currChooseFloor, null, currChooseWaterPipeLinkUnit);
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseWaterTank(intX, intY))
                    {
                        //需要弹出是否替换IDUS模型组台话框的选项
                        bool isOpen = true;
                        // When the floor is flagged to prompt, the user is asked Yes/No before the
                        // water tank dialog opens. Answering No leaves the flag set, so the
                        // question comes back on the next double-click.
                        if (currChooseFloor.NeedPromptIDACSelected)
                        {
                            if (MessageBox.Show(Localization.GetShonMsg("23043"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                isOpen = false;
                            }
                        }
                        // The prompt flag is cleared only when the dialog is actually opened.
                        if (isOpen)
                        {
                            //重新弹出IDUS能力组合FORM的话，弹出替换IDUS选中模组合提示窗口
                            currChooseFloor.NeedPromptIDACSelected = false;
                            //点击热水箱后，打开热水箱设置界面
                            FrmWaterTank frm = new FrmWaterTank(currProject, currChooseFloor, currChooseWaterTankUnit);

                            if (DialogResult.OK == frm.ShowDialog())
                            {
                                tfNeedPaint = true;
                            }
                        }
                    }
                    else if (IsChooseRadiantFloorHeating(intX, intY))
                    {

                        //需要弹出是否替换IDUS模型组台话框的选项
                        bool isOpen = true;
                        // Same prompt as the water tank branch; declining keeps
                        // NeedPromptIDACSelected true and opens nothing.
                        if (currChooseFloor.NeedPromptIDACSelected)
                        {
                            if (MessageBox.Show(Localization.GetShonMsg("23043"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                isOpen = false;
                            }
                        }

                        // Only after the user agrees, or if no prompt was needed, is the flag
                        // cleared and the floor heating form opened for the unit found by
                        // IsChooseRadiantFloorHeating.
                        if (isOpen)
                        {
                            //重新弹出IDUS能力组合FORM的话，弹出替换IDUS选中模组合提示窗口
                            currChooseFloor.NeedPromptIDACSelected = false;
                            //点击地暖后，打开地暖设置界面
                            FrmFloorHeatingNew frm = new FrmFloorHeatingNew(currProject, currChooseFloor, currChooseRadiantFloorHeatingUnit);
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                tfNeedPaint = true;
                            }
                        }
                    }
                    else if (IsChooseODAC(intX, intY))
                    {

                        // The outdoor dialog always uses the first entry of ViewODUSList and
                        // ODACUnitList, not the unit stored by IsChooseODAC. An empty list would
                        // throw here and end up in the catch below.
                        VALVAFEN.ModelView.View_ODUS view_OD = currChooseFloor.ViewODUSList[0];
                        VALVAFEN.ACSystem.ODACUnit ou = currChooseFloor.ODACUnitList[0];
                        // If isMatch rejects the first outdoor unit, message 22021 is shown and
                        // the handler returns early, skipping the flow chart refresh and
                        // UpdateTwoScroll.
                        if (!isMatch(ou))
                        {
                            System.Windows.Forms.MessageBox.Show(Localization.GetShonMsg("22021"));
                            return;
                        }
                        // The main form itself is passed in, along with the floor and the outdoor
                        // view.
                        VALVAFEN.Forms.FrmODAC frm = new VALVAFEN.Forms.FrmODAC(this, currChooseFloor, view_OD);
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            tfNeedPaint = true;
                            //如果是插件启动需要更新模式转换器，否则将不更新
                            if (PlugConfig.IsActive(currChooseFloor))
                            {
                                //如果是插件启动将根据室外机型号更新室内机，同时更新模式转换器
                                LoadACResolutions();
                                // Groups are reloaded first so that the lookup sees the groups
                                // after the outdoor change. Find returns null when no group has
                                // the current Level, and that null is what AutoReplaceIDUS then
                                // receives.
                                IxdaRa.Resolution rl = acGroupList.Find(p => p.Level == this.strCurrChooseACGroup);
                                // The mode converter model is updated before the indoor units are
                                // replaced; both calls run only when the plug-in configuration is
                                // active for this floor.
                                PlugConfig.AutoModifyModeConvertModel(currChooseFloor);
                                PlugConfig.AutoReplaceIDUS(currChooseFloor, rl);
                            }
                        }
                        //刷新流程图
                        FlowChartCommon.Action(FlowAction.IDUS);
                    }
                    else if (IsChooseModeConvert(intX, intY))
                    {
                        // The dialog edits currChooseModeConvertUnit as stored by the preceding
                        // IsChooseModeConvert test.
                        FrmModeConvert frm = new FrmModeConvert(this.currChooseModeConvertUnit, currChooseFloor, currProject);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else if (IsChooseLine(intX, intY))
                    {
                        // The line picked by IsChooseLine is edited; the third argument is false
                        // in this call.
                        FrmLine frm = new FrmLine(currChooseline, currChooseFloor, false);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            tfNeedPaint = true;
                        }
                    }
                    else
                    {

                        // A hit on a child outdoor-unit line deliberately does nothing. Its only
                        // effect is to stop the room fallback below from running.
                        if (IsChooseChildOdusLine(intX, intY))
                        {
                        }
                        else
                        {
                            // Reaching this point means the click hit a room area but none of the
                            // elements inside it. currChooseRoom still holds the room found by
                            // IsChooseIDAC at the top of the chain, or null when the click was
                            // outside every room, in which case nothing happens.
                            if (currChooseRoom != null)
                            {
                                // A floor-heating room with at least one heating unit opens the
                                // heating form for that room instead of the indoor-unit form.
                                if (currChooseRoom.RoomUnitType == VALVAFEN.Room.RoomUnitTypeEnum.FloorHeat && currChooseRoom.ListFloorHeatUnit.Count > 0)
                                {

                                    //需要弹出是否替换IDUS模型组台话框的选项
                                    bool isOpen = true;
                                    // Same prompt as above, but in this branch the flag is cleared
                                    // on the next step whether the user answered Yes or No.
                                    if (currChooseFloor.NeedPromptIDACSelected)
                                    {
                                        if (MessageBox.Show(Localization.GetShonMsg("23043"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo) == DialogResult.No)
                                        {
                                            isOpen = false;
                                        }
                                    }

                                    currChooseFloor.NeedPromptIDACSelected = false;

                                    if (isOpen)
                                    {
                                        //将匹配的连接点还原
                                        DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);

                                        //在显示地暖模块和地暖一体机时需要用到房间中的地暖数据，现在做处理
                                        currChooseRadiantFloorHeatingUnit = currChooseRoom.ListFloorHeatUnit[0];

                                        FrmFloorHeatingNew frm = new FrmFloorHeatingNew(currProject, currChooseFloor, currChooseRadiantFloorHeatingUnit);
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            tfNeedPaint = true;
                                        }
                                    }
                                }
                                else if (currChooseRoom.IDACUnitList.Count > 0)
                                {
                                    foreach (IxdaRa.Resolution acgroup in acGroupList)
                                    {
                                        IxdaRa.Resolution resol = acgroup;
                                        if (resol.Level == strCurrChooseACGroup)
                                        {
                                            //将匹配的连接点还原
                                            DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                                            VALVAFEN.Forms.FrmIDAC frm = new VALVAFEN.Forms.FrmIDAC(currChooseFloor, currChooseRoom, new Point(intX, intY), resol, currProject);
                                            if (DialogResult.OK == frm.ShowDialog())
                                            {
                                                tfNeedPaint = true;
                                            }
                                            //刷新流程图
                                            FlowChartCommon.Action(FlowAction.IDUS);
                                        }
                                    }
                                }
                                
                                else
                                {
                                    // A room with neither floor heating units nor indoor units
                                    // gets message 24033.
                                    MessageBox.Show(Localization.GetShonMsg("24033"), Localization.GetShonMsg("2000"));
                                }
                            }
                        }
                    }

                    // Runs after every left double-click that did not return early, including when
                    // no dialog was opened.
                    UpdateTwoScroll();
                }
            }
            catch (Exception ex)
            {
                // Exceptions with a blank message are swallowed silently. Any other message is
                // appended to the dialog title and the full exception is logged.
                if (ex.Message.ToString().Trim() != "")
                {
                    MessageBox.Show(Localization.GetShonMsg("23003"), Localization.GetShonMsg("2000") + ex.Message);
                    Logger.Write("FrmMain类中使用刻度尺标有问题,panel1_MouseDoubleClick()." + ex.ToString());
                }
            }
        }

        #endregion

        #region 判断是否在房间等内

        /// <summary>
        /// 判断选中房间
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseRoom(int X, int Y)
        {
            try
            {
                // Without a floor the result is false, and currChooseRoom and currChooseDrawBase
                // keep their previous values.
                if (currChooseFloor == null)
                {
                    return false;
                }

                // Rooms are scanned in AllRoomUnit order and each room's drawing parts in
                // AllDrawBase order. Where rooms overlap, the earlier room in the list is the one
                // selected.
                List<VALVAFEN.Room.RoomUnit> listRoom = currChooseFloor.AllRoomUnit;

                foreach (VALVAFEN.Room.RoomUnit room in listRoom)
                {
                    foreach (VALVAFEN.Draw.DrawBase drawbase in room.AllDrawBase)
                    {
                        if (drawbase.IsChoose(X, Y))
                        {
                            // Both the room and the exact drawing part that contains the point are
                            // kept, for later handlers that act on that part.
                            currChooseRoom = room;
                            currChooseDrawBase = drawbase;
                            return true;
                        }
                    }
                }

                // On a miss both fields are cleared, so callers can rely on currChooseRoom being
                // null after a false result.
                currChooseRoom = null;
                currChooseDrawBase = null;

                return false;

            }
            catch (Exception ex)
            {
                // An exception is logged and reported as no hit; the fields are left as they were
                // at the moment of failure.
                Logger.Write("FrmMain类中选中房间操作中出现有问题,IsChooseRoom()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断选中IDUS
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseIDAC(int X, int Y)
        {
            try
            {
                // Indoor units are searched only inside the room under the point. As a side
                // effect, this call also sets or clears currChooseRoom and currChooseDrawBase.
                if (IsChooseRoom(X, Y))
                {
                    foreach (VALVAFEN.ACSystem.IDACUnit unit in this.currChooseRoom.IDACUnitList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            // Connection-point selection runs only while isLeftClick is set;
                            // otherwise the test just records the unit.
                            if (isLeftClick)
                            {
                                // isHaveMatch captures whether matching was in progress before
                                // this click, because the next call can change isMatching through
                                // ref.
                                bool isHaveMatch = false;

                                if (isMatching)
                                {
                                    isHaveMatch = true;
                                }

                                // IsSelectConnectPoint receives the room and unit and may start or
                                // finish a match by updating isMatching. The piping data source is
                                // refreshed right after so it reflects any new connection.
                                DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, currChooseRoom, unit, ref isMatching);
                                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);

                                //viewidus更换内机
                                VALVAFEN.ModelView.View_IDUS vi = currChooseRoom.ListViewIDUS.Find(brv => brv.IN_Unit.UnitId == unit.UnitId);
                                if (vi != null)
                                    vi.IN_Unit = unit;

                                // Matching was on before the call and is off after it, meaning
                                // this click completed a connection. Setting isGetConLineAgain
                                // asks DrawConnectLines to rebuild its connection lines.
                                if (!isMatching && isHaveMatch)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            // The first unit containing the point is kept. If units overlap, the
                            // earlier one in IDACUnitList wins.
                            currChooseIDACUnit = unit;
                            return true;

                        }
                    }
                }

                // Reached on a miss, including when the point is outside every room, so
                // currChooseIDACUnit is null after a false result.
                currChooseIDACUnit = null;
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中选中室内机操作中出现有问题,IsChooseIDAC()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 选中热水箱
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseWaterTank(int X, int Y)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // Water tanks are listed on the floor rather than in a room, so null is passed
                    // as the room to IsSelectConnectPoint.
                    foreach (VALVAFEN.ACSystem.WaterTankUnit unit in currChooseFloor.WaterTankUnitList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool isHaveMatch = false;

                                if (isMatching)
                                {
                                    isHaveMatch = true;
                                }

                                DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, null, unit, ref isMatching);
                                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);

                                // Same completed-match check as for indoor units: the connection
                                // lines are rebuilt when this click ended an active match.
                                if (!isMatching && isHaveMatch)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            // Kept for the water tank dialog in the double-click handler; the
                            // field is cleared to null below on a miss.
                            currChooseWaterTankUnit = unit;
                            return true;

                        }
                    }
                }

                currChooseWaterTankUnit = null;
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中选中室内机操作中出现有问题,IsChooseIDAC()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 选中地暖
        /// </summary>
        private bool IsChooseRadiantFloorHeating(int X, int Y)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // Radiant floor heating units are scanned at floor level, following the same
                    // select, refresh and match-completion steps as the water tanks.
                    foreach (VALVAFEN.ACSystem.RadiantFloorHeatingUnit unit in currChooseFloor.RadiantFloorHeatingUnitList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool isHaveMatch = false;

                                if (isMatching)
                                {
                                    isHaveMatch = true;
                                }

                                DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, null, unit, ref isMatching);
                                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);

                                if (!isMatching && isHaveMatch)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            // currChooseRadiantFloorHeatingUnit is what the floor-heating dialog
                            // receives. The room fallback in the double-click handler overwrites
                            // it with the room's first heating unit.
                            currChooseRadiantFloorHeatingUnit = unit;
                            return true;

                        }
                    }
                }

                currChooseRadiantFloorHeatingUnit = null;
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中选中室内机操作中出现有问题,IsChooseIDAC()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断选中ODUS
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseODAC(int X, int Y)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // Outdoor units follow the same pattern. The double-click handler opens its
                    // dialog from the floor's first outdoor entries rather than from
                    // currChooseODACUnit.
                    foreach (VALVAFEN.ACSystem.ODACUnit unit in currChooseFloor.ODACUnitList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool isHaveMatch = false;

                                if (isMatching)
                                {
                                    isHaveMatch = true;
                                }

                                DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, null, unit, ref isMatching);
                                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);

                                if (!isMatching && isHaveMatch)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            currChooseODACUnit = unit;
                            return true;
                        }
                    }
                }

                currChooseODACUnit = null;
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中选中室外机操作中出现有问题,IsChooseODAC()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断选中IDUS连接线
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseLine(int X, int Y)
        {
            try
            {
                // With no floor the result is false, and currChooseline is left unchanged.
                if (currChooseFloor == null)
                {
                    return false;
                }

                //常规配管连接线
                List<VALVAFEN.ACSystem.ConnectLine> listLines = currChooseFloor.conLineList;
                // X and Y are not used. The first line whose isSelected flag is already set counts
                // as the hit, so this test depends on line selection having been updated elsewhere
                // before the double-click.
                foreach (VALVAFEN.ACSystem.ConnectLine line in listLines)
                {
                    if (line.isSelected)
                    {
                        currChooseline = line;
                        return true;
                    }
                }

                // On a miss currChooseline keeps its previous value; it is not cleared like the
                // other fields.
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中选中房间操作中出现有问题,IsChooseLine()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断选中BRANCH_Y
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseBranch(int X, int Y)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // Y-branch units: same select and refresh steps as the other floor-level
                    // tests.
                    foreach (VALVAFEN.ACSystem.BranchUnit unit in currChooseFloor.BranchUnitList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool isHaveMatch = false;

                                if (isMatching)
                                {
                                    isHaveMatch = true;
                                }
                                DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, null, unit, ref isMatching);
                                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);
                                // Only the Y-branch test recomputes the floor's loop type, and it
                                // does so after the piping refresh, so the loop check sees the
                                // updated connections.
                                GarsaLin.Common.FloorCalculator.HaveLoop(currChooseFloor);//20240624_设置环路类型

                                if (!isMatching && isHaveMatch)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            // Stored for FrmBRANCH in the double-click handler and cleared to null
                            // on a miss.
                            currChooseBranchUnit = unit;
                            return true;

                        }
                    }
                }

                currChooseBranchUnit = null;
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中选中分歧管操作中出现有问题,IsChooseBranch()." + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 判断选中Translator
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseTranslator(int X, int Y)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // Translator units follow the same select, refresh and match-completion steps;
                    // the result is stored in currChooseTranslatorUnit for FrmGenerator.
                    foreach (VALVAFEN.ACSystem.TranslatorUnit unit in currChooseFloor.TranslatorUnitList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool isHaveMatch = false;

                                if (isMatching)
                                {
                                    isHaveMatch = true;
                                }
                                DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, null, unit, ref isMatching);
                                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);

                                if (!isMatching && isHaveMatch)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            currChooseTranslatorUnit = unit;
                            return true;

                        }
                    }
                }

                currChooseTranslatorUnit = null;
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中选中分歧管操作中出现有问题,IsChooseBranch()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断选中BRANCH_T
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseBranchT(int X, int Y)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // T-branch units share the BranchUnit type with the Y-branch list but are kept
                    // in a separate list, and no loop recomputation is done for them.
                    foreach (VALVAFEN.ACSystem.BranchUnit unit in currChooseFloor.BranchTUnitList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool isHaveMatch = false;

                                if (isMatching)
                                {
                                    isHaveMatch = true;
                                }
                                DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, null, unit, ref isMatching);
                                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);

                                if (!isMatching && isHaveMatch)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            currChooseBranchTUnit = unit;
                            return true;

                        }
                    }
                }

                currChooseBranchTUnit = null;
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中选中分歧管操作中出现有问题,IsChooseBranch()." + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 判断选中BRANCH_G
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseBranchG(int X, int Y)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // G-branch units follow the same pattern; the hit is later passed to
                    // FrmBranchGAndST.
                    foreach (VALVAFEN.ACSystem.BranchGUnit unit in currChooseFloor.BranchGUnitList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool isHaveMatch = false;

                                if (isMatching)
                                {
                                    isHaveMatch = true;
                                }
                                DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, null, unit, ref isMatching);
                                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);

                                if (!isMatching && isHaveMatch)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            currChooseBranchGUnit = unit;
                            return true;

                        }
                    }
                }

                currChooseBranchGUnit = null;
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中选中分歧管操作中出现有问题,IsChooseBranch()." + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 判断选中GENERATOR
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseGenerator(int X, int Y)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // Generator units follow the same pattern; the hit is later passed to
                    // FrmGenerator.
                    foreach (VALVAFEN.ACSystem.GeneratorUnti unit in currChooseFloor.GeneratorUntiList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            if (isLeftClick)
                            {
                                bool isHaveMatch = false;

                                if (isMatching)
                                {
                                    isHaveMatch = true;
                                }
                                DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, null, unit, ref isMatching);
                                GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);

                                if (!isMatching && isHaveMatch)
                                {
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                            }
                            currChooseGeneratorUnti = unit;
                            return true;

                        }
                    }
                }

                currChooseGeneratorUnti = null;
                return false;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中选中分歧管操作中出现有问题,IsChooseBranch()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 作用：匹配期间进行高亮显示匹配的连接点
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private void IsHighlightConnectPoint(int X, int Y)
        {
            try
            {
                // Used for hover highlighting during matching. Calling IsChooseRoom here also
                // overwrites currChooseRoom and currChooseDrawBase on every call.
                if (IsChooseRoom(X, Y))
                {
                    // An indoor unit under the point only switches the cursor to a hand; its
                    // connection points are not highlighted here.
                    foreach (VALVAFEN.ACSystem.IDACUnit unit in currChooseRoom.IDACUnitList)
                    {
                        if (unit.IsChoose(X, Y))
                        {
                            Cursor = Cursors.Hand;
                        }
                    }
                }
                // For each element list, all connection points are first reset and then only the
                // unit under the point is highlighted again. As a result, at most the elements
                // under the cursor keep highlighted points after each call.
                if (currChooseFloor != null)
                {
                    foreach (VALVAFEN.ACSystem.BranchUnit unit in currChooseFloor.BranchUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                        {
                            c.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            // The cursor is only ever set to a hand in this method and never back
                            // to the arrow.
                            Cursor = Cursors.Hand;
                            VALVAFEN.Room.DrawConnectLines.IsHighlightConnectPoint(X, Y, unit);
                            tfNeedPaint = true;
                        }
                    }
                    foreach (VALVAFEN.ACSystem.BranchUnit unit in currChooseFloor.BranchTUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                        {
                            c.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            Cursor = Cursors.Hand;
                            VALVAFEN.Room.DrawConnectLines.IsHighlightConnectPoint(X, Y, unit);
                            tfNeedPaint = true;
                        }
                    }

                    foreach (VALVAFEN.ACSystem.GeneratorUnti unit in currChooseFloor.GeneratorUntiList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                        {
                            c.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            Cursor = Cursors.Hand;
                            VALVAFEN.Room.DrawConnectLines.IsHighlightConnectPoint(X, Y, unit);
                            tfNeedPaint = true;
                        }
                    }

                    foreach (VALVAFEN.ACSystem.BranchGUnit unit in currChooseFloor.BranchGUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                        {
                            c.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            Cursor = Cursors.Hand;
                            VALVAFEN.Room.DrawConnectLines.IsHighlightConnectPoint(X, Y, unit);
                            tfNeedPaint = true;
                        }
                    }


                    foreach (VALVAFEN.ACSystem.TranslatorUnit unit in currChooseFloor.TranslatorUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                        {
                            c.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            Cursor = Cursors.Hand;
                            VALVAFEN.Room.DrawConnectLines.IsHighlightConnectPoint(X, Y, unit);
                            tfNeedPaint = true;
                        }
                    }


                    foreach (VALVAFEN.ACSystem.WaterTankUnit unit in currChooseFloor.WaterTankUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                        {
                            c.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            Cursor = Cursors.Hand;
                            VALVAFEN.Room.DrawConnectLines.IsHighlightConnectPoint(X, Y, unit);
                            tfNeedPaint = true;
                        }
                        // A water tank's attached pipe link unit is handled in the same pass as
                        // its tank: it is reset, then highlighted if the point is on it.
                        if (unit.WaterPipeLinkUnit != null)
                        {
                            foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.WaterPipeLinkUnit.connectPointList)
                            {
                                c.isHighlight = false;
                            }
                            if (unit.WaterPipeLinkUnit.IsChoose(X, Y))
                            {
                                Cursor = Cursors.Hand;
                                VALVAFEN.Room.DrawConnectLines.IsHighlightConnectPoint(X, Y, unit.WaterPipeLinkUnit);
                                tfNeedPaint = true;
                            }
                        }
                    }

                    foreach (VALVAFEN.ACSystem.RadiantFloorHeatingUnit unit in currChooseFloor.RadiantFloorHeatingUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                        {
                            c.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            Cursor = Cursors.Hand;
                            VALVAFEN.Room.DrawConnectLines.IsHighlightConnectPoint(X, Y, unit);
                            tfNeedPaint = true;
                        }
                    }

                    foreach (VALVAFEN.ACSystem.ModeConvertUnit unit in currChooseFloor.ModeConvertUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                        {
                            c.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            Cursor = Cursors.Hand;
                            VALVAFEN.Room.DrawConnectLines.IsHighlightConnectPoint(X, Y, unit);
                            tfNeedPaint = true;
                        }
                    }


                    // Outdoor units are reset and highlighted like the others. A hit here changes
                    // the cursor but does not set tfNeedPaint itself.
                    foreach (VALVAFEN.ACSystem.ODACUnit unit in currChooseFloor.ODACUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                        {
                            c.isHighlight = false;
                        }
                        if (unit.IsChoose(X, Y))
                        {
                            Cursor = Cursors.Hand;
                            VALVAFEN.Room.DrawConnectLines.IsHighlightConnectPoint(X, Y, unit);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中高亮显示连接点时出现有问题,IsHighlightConnectPoint()." + ex.ToString());
            }
        }


        /// <summary>
        /// 判断选中模式转换器
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        bool IsChooseModeConvertUnit(int X, int Y)
        {
            // tfResult holds the result of the last unit checked. The loop stops at the first hit,
            // so true means currChooseModeConvertUnit is that unit.
            bool tfResult = false;
            try
            {
                if (currChooseFloor == null)
                {
                    // No floor, or an empty list, gives false without touching
                    // currChooseModeConvertUnit. A miss also leaves the field unchanged.
                    return false;
                }
                foreach (VALVAFEN.ACSystem.ModeConvertUnit unit in currChooseFloor.ModeConvertUnitList)
                {
                    tfResult = unit.IsChoose(X, Y);
                    if (tfResult)
                    {
                        this.currChooseModeConvertUnit = unit;
                        // A hit both records the unit and switches the cursor to a hand.
                        Cursor = Cursors.Hand;
                        break;
                    }
                }
                return tfResult;

            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain显示选中模式转换器有问题,IsChooseModeConvertUnit()." + ex.ToString());
                return false;
            }
        }

        #endregion

        #region 樣板間視圖
        /// <summary>
        /// 窗体上左键点击列表
        /// </summary>
        private void lvSelect_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                //鼠标右键
                if (e.Button == MouseButtons.Right)
                {
                    // Only a right click is handled. The text of the focused list item becomes
                    // currChooseTemplet, or it is reset to an empty string when no item has focus.
                    if (((ListView)sender).FocusedItem != null)
                    {
                        this.currChooseTemplet = ((ListView)sender).FocusedItem.Text.ToString();
                    }
                    else
                    {
                        this.currChooseTemplet = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure shows two messages in a row, first the localized one and then a fixed
                // Chinese one, before logging the exception.
                MessageBox.Show(Localization.GetShonMsg("23004"), Localization.GetShonMsg("2000"));
                MessageBox.Show("样板间视图单击鼠标右键有问题.", "提示");
                Logger.Write("FrmMain类中样板间视图,单击鼠标右键出现有问题,lvSelect_MouseDown()." + ex.ToString());
            }
        }

        #endregion
    }
}
