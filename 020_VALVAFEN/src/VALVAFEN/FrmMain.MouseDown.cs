/*
 * Handles mouse presses on the drawing panel. The press position is converted into drawing
 * coordinates. A left press hit-tests the floor's elements in a fixed order and prepares a drag of
 * the first element hit by setting pOldMouse, startMove, iCurrMoveType and isRoomMove; if nothing
 * is hit, it starts a rubber-band frame selection. A right press picks the context menu for the
 * element under the pointer and rewires shared menu items to the matching handlers. The helpers
 * clear error messages that no longer apply, run the mode-converter checks, and hit-test mode
 * converters and hovered units, all through the form's shared currChoose* fields.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Draw;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.Common;
using VALVAFEN.Forms;
using VALVAFEN.Comm;
using VALVAFEN.UndoSupport;
using VALVAFEN.ModelView;
namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        #region 鼠标事件

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Any exception in the handler shows the localized message 23002 with caption 2000 and
            // is logged. Flags and selections set before the failure stay as they were.
            try
            {
                // A pending tick mark is committed on every press of any button, before the floor
                // check below.
                if (dbTickMark != null)
                {
                    SetNewTickMark();
                }

                // With no floor chosen nothing else happens: no selection change, no context menu
                // switch and no repaint request.
                if (currChooseFloor == null) return;


                // Dividing by the project scaling maps screen pixels to drawing coordinates, which
                // every hit test below uses. For example, a click at X = 300 with Scaling 1.5
                // gives about 200.
                int iPressXPos = Common.Utiltity.ConvertInt(e.Location.X / ModelView.View_Common.CurProjectInfo.Scaling); //获取鼠标点击的X值
                int iPressYPos = Common.Utiltity.ConvertInt(e.Location.Y / ModelView.View_Common.CurProjectInfo.Scaling);
                // The same point becomes the drag anchor (pOldMouse) or the start of the frame
                // rectangle, so both are kept in drawing coordinates, not pixels.
                Point currPointAtEdit = new Point(iPressXPos, iPressYPos);
                //左键点击
                if (e.Button == MouseButtons.Left)
                {
                    // Any previously selected connect line is deselected and dropped on every left
                    // press. A press elsewhere therefore leaves no line highlighted, and
                    // IsChooseConnectLine starts from an empty selection.
                    if (currConnectLine != null)
                    {
                        currConnectLine.isSelected = false;
                        currConnectLine = null;
                    }
                    // Connect lines are tested before any unit, so where a line overlaps a unit
                    // the line wins.
                    if (IsChooseConnectLine(iPressXPos, iPressYPos))
                    {//选择连接线
                        // Unlike the unit cases, a line grab sets no startMove and calls
                        // ClearFrameChoose with false rather than true.
                        Cursor = System.Windows.Forms.Cursors.Hand;
                        pOldMouse = currPointAtEdit;
                        isRoomMove = true;
                        // Move type 7 marks a connect-line drag. Each kind of element below gets
                        // its own code in iCurrMoveType.
                        iCurrMoveType = 7;
                        DrawRoomUnit.ClearFrameChoose(currChooseFloor, false);

                    }
                    else
                    {
                        // isRoomCanZoom is set outside this handler. When it is true, the press
                        // only starts zooming, and no hit test or frame selection happens.
                        if (isRoomCanZoom)
                        {
                            isRoomZooming = true;
                        }
                        else
                        {
                            // isLeftClick must be set before the hit tests, because
                            // IsChooseModeConvert does connect-point matching only while it is
                            // true. A right press clears it again.
                            isLeftClick = true;
                            bool canZoom = true;
                            // Runs the mode-converter checks on the current floor, which may show
                            // the error dialog, before any element is hit-tested.
                            VolidKeepGoingOn();//是否将错误纠正
                            if (canZoom)
                            {
                                //是否选中水管连接单元
                                if (IsChooseWaterPipeLinkUnit(iPressXPos, iPressYPos))
                                {
                                    // Every unit branch follows the same pattern: hand cursor,
                                    // drag anchor, isRoomMove and a move code. The first test that
                                    // hits wins, in this order: water pipe link, outdoor unit,
                                    // indoor unit, branch, branchT, branchG, generator,
                                    // translator, water tank, radiant floor heating, room, mode
                                    // converter.
                                    Cursor = System.Windows.Forms.Cursors.Hand;
                                    pOldMouse = currPointAtEdit;
                                    isRoomMove = true;
                                    // Move type 15 is the water pipe link. startMove keeps the
                                    // unit's origin as it was at the moment of the press.
                                    iCurrMoveType = 15;
                                    startMove = currChooseWaterPipeLinkUnit.Origin;
                                    if (currChooseWaterPipeLinkUnit != null)
                                    {
                                        // The frame selection is cleared and replaced only when
                                        // the unit is not already part of it. Pressing a unit that
                                        // is already frame-chosen keeps the whole multi-selection
                                        // intact.
                                        if (!currChooseWaterPipeLinkUnit.IsFrameChoose)
                                        {
                                            DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                            currChooseWaterPipeLinkUnit.IsFrameChoose = true;
                                        }
                                    }
                                }
                                else
                                    //是否选中室外机
                                    if (IsChooseODAC(iPressXPos, iPressYPos))
                                    {
                                        Cursor = System.Windows.Forms.Cursors.Hand;
                                        pOldMouse = currPointAtEdit;
                                        isRoomMove = true;
                                        // Move type 2 marks an outdoor unit.
                                        iCurrMoveType = 2;
                                        startMove = currChooseODACUnit.Origin;
                                        if (currChooseODACUnit != null)
                                        {
                                            if (!currChooseODACUnit.IsFrameChoose)
                                            {
                                                DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                currChooseODACUnit.IsFrameChoose = true;
                                            }
                                        }
                                    }
                                    else
                                        //是否选中室内机
                                        if (IsChooseIDAC(iPressXPos, iPressYPos))
                                        {
                                            Cursor = System.Windows.Forms.Cursors.Hand;
                                            pOldMouse = currPointAtEdit;
                                            isRoomMove = true;
                                            // Move type 1 is shared by indoor units, radiant floor
                                            // heating and rooms.
                                            iCurrMoveType = 1;
                                            startMove = currChooseIDACUnit.Origin;
                                            // The indoor unit becomes frame-chosen only when the
                                            // point also lies in a room that is not itself
                                            // frame-chosen. If the room is frame-chosen, or no
                                            // room is hit, the current selection is left as it is.
                                            if (IsChooseRoom(iPressXPos, iPressYPos))
                                            {
                                                if (currChooseRoom != null)
                                                {
                                                    if (currChooseRoom.IsFrameChoose)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        if (currChooseIDACUnit != null)
                                                        {
                                                            if (!currChooseIDACUnit.IsFrameChoose)
                                                            {
                                                                DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                                currChooseIDACUnit.IsFrameChoose = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                            //是否选中分歧管
                                            if (IsChooseBranch(iPressXPos, iPressYPos))
                                            {
                                                Cursor = System.Windows.Forms.Cursors.Hand;
                                                pOldMouse = currPointAtEdit;
                                                isRoomMove = true;
                                                // Move type 4 marks a branch.
                                                iCurrMoveType = 4;
                                                startMove = currChooseBranchUnit.Origin;
                                                if (currChooseBranchUnit != null)
                                                {
                                                    if (!currChooseBranchUnit.IsFrameChoose)
                                                    {
                                                        DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                        currChooseBranchUnit.IsFrameChoose = true;
                                                    }
                                                }
                                            }
                                            else
                                                //是否选中分歧管
                                                if (IsChooseBranchT(iPressXPos, iPressYPos))
                                                {
                                                    Cursor = System.Windows.Forms.Cursors.Hand;
                                                    pOldMouse = currPointAtEdit;
                                                    isRoomMove = true;
                                                    // Move type 9 marks a branchT unit.
                                                    iCurrMoveType = 9;
                                                    startMove = currChooseBranchTUnit.Origin;
                                                    if (currChooseBranchTUnit != null)
                                                    {
                                                        if (!currChooseBranchTUnit.IsFrameChoose)
                                                        {
                                                            DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                            currChooseBranchTUnit.IsFrameChoose = true;
                                                        }
                                                    }
                                                }
                                                else
                                                    //是否选中分歧管 branchg
                                                    if (IsChooseBranchG(iPressXPos, iPressYPos))
                                                    {
                                                        Cursor = System.Windows.Forms.Cursors.Hand;
                                                        pOldMouse = currPointAtEdit;
                                                        isRoomMove = true;
                                                        // Move type 14 marks a branchG unit.
                                                        iCurrMoveType = 14;
                                                        startMove = currChooseBranchGUnit.Origin;
                                                        if (currChooseBranchGUnit != null)
                                                        {
                                                            if (!currChooseBranchGUnit.IsFrameChoose)
                                                            {
                                                                DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                                currChooseBranchGUnit.IsFrameChoose = true;
                                                            }
                                                        }
                                                    }

                                                    else
                                                        //是否选中发电机
                                                        if (IsChooseGenerator(iPressXPos, iPressYPos))
                                                        {
                                                            Cursor = System.Windows.Forms.Cursors.Hand;
                                                            pOldMouse = currPointAtEdit;
                                                            isRoomMove = true;
                                                            // Move type 10 marks a generator.
                                                            iCurrMoveType = 10;
                                                            startMove = currChooseGeneratorUnti.Origin;
                                                            if (currChooseGeneratorUnti != null)
                                                            {
                                                                if (!currChooseGeneratorUnti.IsFrameChoose)
                                                                {
                                                                    DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                                    currChooseGeneratorUnti.IsFrameChoose = true;
                                                                }
                                                            }
                                                        }
                                                        else
                                                            //是否选中Translator
                                                            if (IsChooseTranslator(iPressXPos, iPressYPos))
                                                            {
                                                                Cursor = System.Windows.Forms.Cursors.Hand;
                                                                pOldMouse = currPointAtEdit;
                                                                isRoomMove = true;
                                                                // Move type 13 marks a translator.
                                                                iCurrMoveType = 13;
                                                                startMove = currChooseTranslatorUnit.Origin;
                                                                if (currChooseTranslatorUnit != null)
                                                                {
                                                                    if (!currChooseTranslatorUnit.IsFrameChoose)
                                                                    {
                                                                        DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                                        currChooseTranslatorUnit.IsFrameChoose = true;
                                                                    }
                                                                }
                                                            }

                                            else
                                                //是否选中给水罐
                                                if (IsChooseWaterTank(iPressXPos, iPressYPos))
                                                {
                                                    Cursor = System.Windows.Forms.Cursors.Hand;
                                                    pOldMouse = currPointAtEdit;
                                                    isRoomMove = true;
                                                    // Move type 11 marks a water tank.
                                                    iCurrMoveType = 11;
                                                    startMove = currChooseWaterTankUnit.Origin;
                                                    if (currChooseWaterTankUnit != null)
                                                    {
                                                        if (!currChooseWaterTankUnit.IsFrameChoose)
                                                        {
                                                            DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                            currChooseWaterTankUnit.IsFrameChoose = true;
                                                        }
                                                    }
                                                }
                                                else
                                                    if (IsChooseRadiantFloorHeating(iPressXPos, iPressYPos))
                                                    {
                                                        Cursor = System.Windows.Forms.Cursors.Hand;
                                                        pOldMouse = currPointAtEdit;
                                                        isRoomMove = true;
                                                        // Radiant floor heating reuses move type 1 and the
                                                        // same room condition as the indoor unit case, so it
                                                        // is only frame-chosen inside a room that is not
                                                        // frame-chosen.
                                                        iCurrMoveType = 1;
                                                        startMove = currChooseRadiantFloorHeatingUnit.Origin;

                                                        if (IsChooseRoom(iPressXPos, iPressYPos))
                                                        {
                                                            if (currChooseRoom != null)
                                                            {
                                                                if (currChooseRoom.IsFrameChoose)
                                                                {
                                                                }
                                                                else
                                                                {
                                                                    if (currChooseRadiantFloorHeatingUnit != null)
                                                                    {
                                                                        if (!currChooseRadiantFloorHeatingUnit.IsFrameChoose)
                                                                        {
                                                                            DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                                            currChooseRadiantFloorHeatingUnit.IsFrameChoose = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                        //是否选中房间
                                                        if (IsChooseRoom(iPressXPos, iPressYPos))
                                                        {
                                                            Cursor = System.Windows.Forms.Cursors.Hand;
                                                            pOldMouse = currPointAtEdit;
                                                            isRoomMove = true;
                                                            iCurrMoveType = 1;
                                                            // Rooms are the only case that also sets
                                                            // IsMouseChoose, on top of the frame-choose flag.
                                                            currChooseRoom.IsMouseChoose = true;
                                                            startMove = currChooseRoom.Origin;
                                                            if (currChooseRoom != null)
                                                            {
                                                                if (!currChooseRoom.IsFrameChoose)
                                                                {
                                                                    DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                                    currChooseRoom.IsFrameChoose = true;
                                                                }
                                                            }
                                                        }
                                                        else
                                                            if (IsChooseModeConvert(iPressXPos, iPressYPos))
                                                            {
                                                                Cursor = System.Windows.Forms.Cursors.Hand;
                                                                pOldMouse = currPointAtEdit;
                                                                isRoomMove = true;
                                                                // Move type 8 marks a mode converter.
                                                                iCurrMoveType = 8;
                                                                startMove = currChooseModeConvertUnit.Origin;
                                                                if (currChooseModeConvertUnit != null)
                                                                {
                                                                    if (!currChooseModeConvertUnit.IsFrameChoose)
                                                                    {
                                                                        DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                                        currChooseModeConvertUnit.IsFrameChoose = true;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {  //否则清除选中状态 并 开始绘制镜框

                                                                // Nothing was hit, so the selection is cleared and a
                                                                // frame selection begins. Start and end both equal
                                                                // the press point, which gives an empty rectangle
                                                                // until the end point changes.
                                                                DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                                                isFrameChooseRect = true;
                                                                startFrameChoosePoint = endFrameChoosePoint = currPointAtEdit;
                                                            }
                                }
                                else
                                {  //否则清除选中状态 并 开始绘制镜框
                                    // Same frame-selection start as the nothing-hit case, taken
                                    // when canZoom is false.
                                    DrawRoomUnit.ClearFrameChoose(currChooseFloor, true);
                                    isFrameChooseRect = true;
                                    startFrameChoosePoint = endFrameChoosePoint = currPointAtEdit;
                                }
                            }
                        }

                        // Runs after every left press, including a zoom start. It drops error
                        // messages that are now resolved, reports the IDUS flow action and
                        // requests a repaint.
                        ClearErrLineWithoutConnMsg();
                        GarsaLin.Common.FlowChartCommon.Action(GarsaLin.Common.FlowAction.IDUS);
                    tfNeedPaint = true;
                }

                //右键点击
                if (e.Button == MouseButtons.Right)
                {
                    // A right press ends left-click mode, so mode-converter hit tests skip
                    // connect-point matching. It also cancels any pending zoom.
                    isLeftClick = false;
                    isRoomCanZoom = false;


                    //判断是否选中室外机
                    if (IsChooseODAC(iPressXPos, iPressYPos))
                    {
                        //设置该模块右键菜单栏
                        panel1.ContextMenuStrip = cmODACOp;
                    }
                    else
                        //判断是否选中分歧管
                        if (IsChooseBranch(iPressXPos, iPressYPos))
                        {
                            // The Detail, Delete and Copy items are shared by branch and branchT
                            // menus. Removing both possible handlers and then adding one leaves
                            // exactly one subscription. Removing a handler that is not attached
                            // does nothing, so repeated right-clicks never stack handlers.
                            branchDetailMenu.Click -= new EventHandler(branchDetailMenu_Click);
                            branchDetailMenu.Click -= new EventHandler(branchTDetailMenu_Click);
                            branchDetailMenu.Click += new EventHandler(branchDetailMenu_Click);

                            branchDeleteMenu.Click -= new EventHandler(branchDeleteMenu_Click);
                            branchDeleteMenu.Click -= new EventHandler(branchTDeleteMenu_Click);
                            branchDeleteMenu.Click += new EventHandler(branchDeleteMenu_Click);

                            branchCopyMenu.Click -= new EventHandler(branchCopyMenu_Click);
                            branchCopyMenu.Click -= new EventHandler(branchTCopyMenu_Click);
                            branchCopyMenu.Click += new EventHandler(branchCopyMenu_Click);
                            //设置该模块右键菜单栏
                            panel1.ContextMenuStrip = cmBranchOp;
                        }
                        else
                            //判断是否选中分歧管
                            if (IsChooseBranchT(iPressXPos, iPressYPos))
                            {
                                // Same rewiring as for a branch, but the shared items end up bound
                                // to the branchT handlers.
                                branchDetailMenu.Click -= new EventHandler(branchDetailMenu_Click);
                                branchDetailMenu.Click -= new EventHandler(branchTDetailMenu_Click);
                                branchDetailMenu.Click += new EventHandler(branchTDetailMenu_Click);

                                branchDeleteMenu.Click -= new EventHandler(branchDeleteMenu_Click);
                                branchDeleteMenu.Click -= new EventHandler(branchTDeleteMenu_Click);
                                branchDeleteMenu.Click += new EventHandler(branchTDeleteMenu_Click);

                                branchCopyMenu.Click -= new EventHandler(branchCopyMenu_Click);
                                branchCopyMenu.Click -= new EventHandler(branchTCopyMenu_Click);
                                branchCopyMenu.Click += new EventHandler(branchTCopyMenu_Click);
                                //设置该模块右键菜单栏
                                panel1.ContextMenuStrip = cmBranchOp;
                            }
                            else
                                //判断是否选中发电机
                                if (IsChooseGenerator(iPressXPos, iPressYPos))
                                {
                                    // Removing before adding keeps a single subscription per item,
                                    // however many times a generator is right-clicked.
                                    generatorDetailMenu.Click -= new EventHandler(generatorDetailMenu_Click);
                                    generatorDetailMenu.Click += new EventHandler(generatorDetailMenu_Click);

                                    generatorDeleteMenu.Click -= new EventHandler(generatorDeleteMenu_Click);
                                    generatorDeleteMenu.Click += new EventHandler(generatorDeleteMenu_Click);

                                    generatorCopyMenu.Click -= new EventHandler(generatorCopyMenu_Click);
                                    generatorCopyMenu.Click += new EventHandler(generatorCopyMenu_Click);

                                    //设置该模块右键菜单栏
                                    panel1.ContextMenuStrip = cmGeneratorOp;
                                    // The Delete item follows the generator's CanDelete. When no
                                    // generator is recorded, the item keeps whatever visibility it
                                    // last had.
                                    if (currChooseGeneratorUnti != null)
                                    {
                                        generatorDeleteMenu.Visible = currChooseGeneratorUnti.CanDelete;
                                    }
                                }
                                else

                                    //判断是否选中给水罐
                                    if (IsChooseWaterTank(iPressXPos, iPressYPos))
                                    {
                                        // Same single-subscription rewiring for the water tank
                                        // menu items.
                                        WaterTankDetailMenu.Click -= new EventHandler(WaterTankDetailMenu_Click);
                                        WaterTankDetailMenu.Click += new EventHandler(WaterTankDetailMenu_Click);

                                        WaterTankDeletemenu.Click -= new EventHandler(WaterTankDeletemenu_Click);
                                        WaterTankDeletemenu.Click += new EventHandler(WaterTankDeletemenu_Click);

                                        WaterTankCopyMenu.Click -= new EventHandler(WaterTankCopyMenu_Click);
                                        WaterTankCopyMenu.Click += new EventHandler(WaterTankCopyMenu_Click);

                                        //设置该模块右键菜单栏
                                        panel1.ContextMenuStrip = cmWaterTankOp;
                                        // Delete visibility follows the tank's CanDelete. It is
                                        // left unchanged when no tank is recorded.
                                        if (currChooseWaterTankUnit != null)
                                        {
                                            WaterTankDeletemenu.Visible = currChooseWaterTankUnit.CanDelete;
                                        }
                                    }
                                    else
                                        if (IsChooseBranchG(iPressXPos, iPressYPos))
                                        {
                                            // Same single-subscription rewiring for the branchG
                                            // menu items.
                                            BranchGDetail.Click -= new EventHandler(BranchGDetail_Click);
                                            BranchGDetail.Click += new EventHandler(BranchGDetail_Click);

                                            BranchGDelete.Click -= new EventHandler(BranchGDelete_Click);
                                            BranchGDelete.Click += new EventHandler(BranchGDelete_Click);

                                            BranchGCopy.Click -= new EventHandler(BranchGCopy_Click);
                                            BranchGCopy.Click += new EventHandler(BranchGCopy_Click);

                                            //设置该模块右键菜单栏
                                            panel1.ContextMenuStrip = cmBranchGOp;
                                            // Delete visibility follows the branchG unit's
                                            // CanDelete. It is left unchanged when no unit is
                                            // recorded.
                                            if (currChooseBranchGUnit != null)
                                            {
                                                BranchGDelete.Visible = currChooseBranchGUnit.CanDelete;
                                            }
                                        }
                                        else
                                            //判断是否选中连接线
                                            if (IsChooseConnectLine(iPressXPos, iPressYPos))
                                            {
                                                // The menu is switched only when a line was actually
                                                // recorded. Otherwise the panel keeps its previous
                                                // context menu.
                                                if (currConnectLine != null)
                                                {
                                                    // When the line carries a water tank or cannot be
                                                    // deleted, the line menu is shown without Delete. In
                                                    // the other branch the line menu is shown with
                                                    // Delete.
                                                    if (currConnectLine.IsWaterTankPipe || (!GarsaLin.Common.CommMethod.LineCanDelete(currChooseFloor, currConnectLine)))//连接线被占用则隐藏删除按钮
                                                    {//当前连接线上存在给水罐时直接显示不带删除的右键菜单 
                                                        panel1.ContextMenuStrip = cmConLineOp;
                                                        connectLineDeleteMenu.Visible = false;
                                                    }
                                                    else
                                                    {
                                                        panel1.ContextMenuStrip = cmConLineOp;
                                                        connectLineDeleteMenu.Visible = true;
                                                    }
                                                }
                                            }
                                            else
                                                //判断是否选中modeconvert
                                                if (IsChooseModeConvertUnit(iPressXPos, iPressYPos))
                                                {
                                                    //设置该模块右键菜单栏
                                                    panel1.ContextMenuStrip = cmModeConvertUnit;

                                                }
                                                else
                                                    //判断是否选中室内机
                                                    if (IsChooseRoom(iPressXPos, iPressYPos))
                                                    {
                                                        // Only rooms of type IDAC get a menu. A hit on the
                                                        // indoor unit image gives the unit's copy/delete
                                                        // menu, and any other point in the room gives the
                                                        // room menu.
                                                        if (currChooseRoom != null && currChooseRoom.RoomUnitType == RoomUnitTypeEnum.IDAC)
                                                        {
                                                            //设置该模块右键菜单栏
                                                            if (IsChooseIDAC(iPressXPos, iPressYPos))
                                                            {
                                                                //     选中室内机图片弹出复制删除菜单
                                                                panel1.ContextMenuStrip = cmIDACOp;
                                                            }
                                                            else
                                                            {
                                                                //     选中名称文字弹出房间菜单
                                                                panel1.ContextMenuStrip = cmRoomOp;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Any other room type gets a fresh empty strip, so
                                                            // the right-click shows no items.
                                                            panel1.ContextMenuStrip = new ContextMenuStrip();
                                                        }
                                                    }

                                                    else    //右键点击空白处 
                                                    {
                                                        // On a blank area, every paste item is first hidden
                                                        // or reset, then shown according to the copy flags.
                                                        // branchPaste serves both branch and branchT copies.
                                                        // For example, isNeedBranchTForCopy true with the
                                                        // rest false shows only branchPaste, plus the tank
                                                        // and branchG items as their flags say.
                                                        modeConvertPaste.Visible = false;
                                                        branchPaste.Visible = false;
                                                        pasteMenu.Visible = false;
                                                        generatorPaste.Visible = false;
                                                        waterTankPaste.Visible = isNeedWaterTankForCopy;
                                                        branchGPaste.Visible = isNeedBranchGForCopy;
                                                        if (isNeedRoomForCopy)
                                                        {
                                                            pasteMenu.Visible = true;
                                                        }
                                                        if (isNeedBranchForCopy || isNeedBranchTForCopy)
                                                        {
                                                            branchPaste.Visible = true;
                                                        }
                                                        if (isNeedModeConvertForCopy)
                                                        {
                                                            modeConvertPaste.Visible = true;
                                                        }
                                                        if (isNeedGeneratorForCopy)
                                                        {
                                                            generatorPaste.Visible = true;
                                                        }
                                                        // The blank-area menu is the undo/redo strip that
                                                        // holds these paste items.
                                                        panel1.ContextMenuStrip = cmUndoRedo;
                                                    }
                    // Repaints and re-applies the localized texts, so the menu just attached shows
                    // current-language captions.
                    tfNeedPaint = true;
                    Localization.RefreshLanguage(this);
                }

                //选择后不在匹配状态
                if (isMatching && currChooseIDACUnit == null && currChooseODACUnit == null && currChooseBranchUnit == null && currChooseModeConvertUnit == null && currChooseBranchTUnit == null && currChooseBranchGUnit == null && currChooseGeneratorUnti == null && currChooseRadiantFloorHeatingUnit == null && currChooseWaterTankUnit == null && currChooseTranslatorUnit == null && currChooseWaterPipeLinkUnit == null)
                {
                    // Runs after either button. When matching is active and none of the
                    // currChoose* unit fields is set, the pending connect-point match is released
                    // and isMatching is updated through the ref argument.
                    DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);  //释放连接点匹配
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("23002"), Localization.GetShonMsg("2000"));
                Logger.Write("FrmMain类中点击鼠标时有问题,panel1_MouseDown()." + ex.ToString());
            }
        }

        /// <summary>
        /// Drops error messages 22042 and 24018 from units of the current floor whose connections
        /// now satisfy them. It assumes currChooseFloor is set, which the mouse handler guarantees
        /// by returning early otherwise.
        /// </summary>
        private void ClearErrLineWithoutConnMsg()
        {

            // Picks only the units that carry message 22042. The query is evaluated lazily, unit
            // by unit, as the loop runs.
            var mainMsgs = from item in currChooseFloor.FloorAllUnitList where (
                                item.ErrorMsg.Any(msg => msg.Id == 22042)) select item;
            foreach (var unitItem in mainMsgs)
            {
                var item = unitItem;
                // For an indoor unit only the first connect point is checked. A match there
                // removes every 22042 message on the unit.
                if (item.UnitName == "idac")
                {
                    if (item.connectPointList[0].isMatch)
                    {
                        item.ErrorMsg.RemoveAll(msg => msg.Id == 22042);
                    }
                }

                // For branch, branchT and modeconvert, every connect point must be matched. A unit
                // with no connect points keeps hasIDu true, so its 22042 messages are removed.
                if (item.UnitName == "branch" || item.UnitName == "branchT" || item.UnitName == "modeconvert")
                {
                    bool hasIDu = true;
                    foreach (var connctPoint in item.connectPointList)
                    {
                        if (connctPoint.isMatch == false) hasIDu = false;
                    }
                    if (hasIDu)
                    {
                        item.ErrorMsg.RemoveAll(msg => msg.Id == 22042);
                    }
                }
            }
            // The 24018 pass runs only on floors whose IsHeatPump equals the HeatRecovery value.
            if (currChooseFloor.IsHeatPump == (int)FunType.HeatRecovery)
            {
                var mainMsgs2 = from item in currChooseFloor.FloorAllUnitList where (
                                item.ErrorMsg.Any(msg => msg.Id == 24018)) select item;
                foreach (var unitItem in mainMsgs2)
                {
                    var item = unitItem;
                    // Each unit carrying 24018 loses all such messages once CheckModeConvertOfUnit
                    // returns true for it on this floor.
                    if (GarsaLin.Common.FloorCalculator.CheckModeConvertOfUnit(currChooseFloor, item))
                    {
                        item.ErrorMsg.RemoveAll(msg => msg.Id == 24018);
                    }

                }
            }

        }

        #region  检查纠正校验模式转换器

        /// <summary>
        /// Runs the mode-converter connection checks on the current floor. It returns false when
        /// CheckModeConvertError returns false, and true otherwise, including when no floor is
        /// chosen.
        /// </summary>
        private bool VolidKeepGoingOn()
        {
            bool canGoOn = true;
            if (currChooseFloor != null)
            {
                // The converter state is rebuilt for the floor first, then the connections are
                // checked, so CheckModeConvertError sees up-to-date results.
                GarsaLin.Common.FloorCalculator.CheckModeConvertWhenConnect(currChooseFloor, currProject);
                GarsaLin.Common.FloorCalculator.CheckModeConvertConnection(currChooseFloor);
                bool havaError = GarsaLin.Common.CheckVolidHelper.CheckModeConvertError(currChooseFloor);

                if (!havaError)
                {
                    // KeepGoOn works as a one-shot latch. The error dialog opens once, the latch
                    // is cleared, and it is set again only when a later check returns true.
                    if (KeepGoOn)
                    {
                        KeepGoOn = false;
                        // The dialog is modal and blocks the mouse handler until it is closed. Its
                        // result leads to no action.
                        GarsaLin.Forms.FrmError frm =
                            new GarsaLin.Forms.FrmError(currChooseFloor);
                        if (DialogResult.OK == frm.ShowDialog())
                        {

                        }

                    }
                    // Returns false whenever CheckModeConvertError returns false, whether or not
                    // the dialog was shown.
                    return false;
                }
                else
                {
                    // Re-arms the latch, so the next false result opens the dialog again.
                    KeepGoOn = true;
                }

            }
            return canGoOn;
        }
        #endregion
        /// <summary>
        /// 检查模块是否在模式转换器上
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        private bool IsChooseModeConvert(int X, int Y)
        {
            // Without a floor the selection is cleared and the result is false.
            if (currChooseFloor != null)
            {
                // Converters are scanned in list order, and the first one containing the point is
                // taken.
                foreach (ModeConvertUnit u in currChooseFloor.ModeConvertUnitList)
                {
                    if (u.IsChoose(X, Y))
                    {
                        // Connect-point matching happens only during a left press. Right presses
                        // just record the converter.
                        if (isLeftClick)
                        {
                            // hasisMatching keeps the matching state from before the call, because
                            // IsSelectConnectPoint may change isMatching through its ref argument.
                            bool hasisMatching = false;
                            if (isMatching)
                            {
                                hasisMatching = true;
                            }
                            // Passes the converter in the argument slot after the null, as the
                            // unit whose connect point is tested at the point.
                            DrawConnectLines.IsSelectConnectPoint(X, Y, currProject, currChooseFloor, null, u, ref isMatching);
                            // 重新整理当前楼层的配管系统信息
                            GarsaLin.Common.PipingHelper.RefleshDataSource(currChooseFloor);
                            // After a possible new connection, the floor's piping data is
                            // refreshed and checked for loops.
                            GarsaLin.Common.FloorCalculator.HaveLoop(currChooseFloor);
                            // When this press ended a match (matching before, not after), connect
                            // lines are flagged to be gathered again.
                            if (!isMatching && hasisMatching) DrawConnectLines.isGetConLineAgain = true;
                        }
                        // The hit converter is recorded for the move, menu and matching logic in
                        // the mouse handler.
                        currChooseModeConvertUnit = u;
                        return true;
                    }
                }
                // No converter contains the point, so the previous choice is cleared.
                currChooseModeConvertUnit = null;
                return false;
            }
            else
            {
                currChooseModeConvertUnit = null;
                return false;
            }
        }

        /// <summary>
        /// Returns the first unit of the current floor under the point, or null. For an indoor unit
        /// it also records in currHoverRoom the room whose drawn shapes contain the point.
        /// </summary>
        private BaseUnit IsHoverAtUnit(int X, int Y)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // FloorAllUnitList order decides which unit wins when units overlap.
                    foreach (BaseUnit u in currChooseFloor.FloorAllUnitList)
                    {
                        if (u.IsChoose(X, Y))
                        {
                            // Only indoor units look for a room. The search runs across every
                            // room's drawn shapes, and the first shape containing the point sets
                            // currHoverRoom.
                            if (u is IDACUnit)
                            {
                                foreach (RoomUnit r in currChooseFloor.AllRoomUnit)
                                {
                                    foreach (DrawBase d in r.AllDrawBase)
                                    {
                                        if (d.IsChoose(X, Y))
                                        {
                                            currHoverRoom = r;
                                            return u;
                                        }
                                    }
                                }
                            }
                            // Reached for non-indoor units, and for indoor units with no room
                            // under the point. In both cases currHoverRoom keeps its previous
                            // value.
                            return u;
                        }
                    }
                }
                // currHoverRoom is reset only when no unit is under the point, or no floor is
                // chosen.
                currHoverRoom = null;
                return null;
            }
            catch (Exception ex)
            {
                // A failure is logged and treated as no hover. currHoverRoom is left as it was.
                Logger.Write("FrmMain类中选中室内机操作中出现有问题,IsChooseIDAC()." + ex.ToString());
                return null;
            }
        }
        #endregion
    }
}
