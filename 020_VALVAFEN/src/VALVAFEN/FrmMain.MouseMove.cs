/*
 * Handles mouse movement over the floor-plan panel: converts the pointer to drawing coordinates,
 * tracks a rubber-band selection, shows a hover tooltip with capacity figures for the equipment
 * under the pointer, and, while the left button is held, moves the chosen item or frame selection.
 * The tooltip path runs only when no drag is under way. The drag path runs only with the left
 * button down and isRoomMove set, and it picks one branch by iCurrMoveType plus a non-null
 * selection field. The handler shares form state with the mouse-down and mouse-up handlers:
 * pOldMouse, the currChoose* fields, and the isRoomMove, isRoomZooming and isFrameChooseRect
 * flags. It reports changes through tfNeedPaint, isNeedUpdate and isFrameMove.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using GarsaLin.Common;
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace VALVAFEN
{
    //主应用框架
    public partial class FrmMain : Form, IUndoHandler
    {
        //鼠标在panel1上移动判断
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // Any exception thrown in the handler is caught at the bottom. It shows a localized
            // message box and writes the exception to the log, so a failure never leaves the
            // event.
            try
            {
                //view_Console最开始显示时Scaling更改变1，后又改为initSclaing,在这之间panel_MouseMove仍在响应，可能会导致异常，现添加一个判断
                if (currChooseFloor == null) { return; }

                //获取鼠标当前位置
                int mousex = Utiltity.ConvertInt(e.Location.X / View_Common.CurProjectInfo.Scaling);
                int mousey = Utiltity.ConvertInt(e.Location.Y / View_Common.CurProjectInfo.Scaling);
                // NewMouse keeps the scaled point so that pOldMouse can be advanced to it at the
                // end of a drag step.
                Point NewMouse = new Point(mousex, mousey);


                // During a rubber-band selection, only the end point changes. The start point was
                // stored when the drag began, and the selection is judged again on every move.
                if (isFrameChooseRect)//框选时
                {
                    //记录终点，

                    endFrameChoosePoint = NewMouse;

                    if (currChooseFloor != null)
                    {
                        // JudgeFrameChoose gets the fixed start corner and the current end corner.
                        // It decides which items on the chosen floor fall inside the box.
                        DrawRoomUnit.JudgeFrameChoose(currChooseFloor, startFrameChoosePoint, endFrameChoosePoint);
                    }
                    // tfNeedPaint is raised here, as in every branch below that changes what is
                    // drawn.
                    tfNeedPaint = true;
                }
                // The hover tooltip is built only when nothing is being dragged. This keeps the
                // tooltip from tracking the pointer while an item moves.
                if (!isRoomMove)//当没有要拖动房间
                {
                    // While a room resize is under way, the tooltip and cursor are left alone.
                    // Connect-point highlighting still runs.
                    if (!isRoomZooming)//要允许被拉伸状态
                    {
                        // The resize flag and the arrow cursor are reset on every move while no
                        // resize is in progress.
                        isRoomCanZoom = false;//设置为false
                        this.Cursor = Cursors.Arrow;//鼠标设置为箭头状态

                        // strOut starts empty. It stays empty when no unit is under the pointer,
                        // and the comparison with oldMsg below relies on that.
                        string strOut = "";
                        // IsHoverAtUnit receives the scaled point and returns the unit under it,
                        // or null. The indoor branch below also reads currHoverRoom after this
                        // call.
                        BaseUnit _label = IsHoverAtUnit(mousex, mousey);
                        if (_label != null)
                        {
                            toolTip1.Active = true;
                            bool IsHeat = false;
                            bool IsCool = false;
                            // Indoor units get a multi-line tooltip: a room line, a unit line,
                            // cooling and heating capacity sections, and an optional max-length
                            // note.
                            if (_label is IDACUnit)
                            {
                                IDACUnit _label1 = _label as IDACUnit;
                                if (currHoverRoom != null && _label1 != null)
                                {
                                    strOut = VALVAFEN.Comm.Localization.GetShonMsg("21065") + "  " + currHoverRoom.strRoomName + "\r\n";

                                    strOut = strOut + VALVAFEN.Comm.Localization.GetShonMsg("21066") + "   " + _label1.UnitFlag + "\r\n";
                                    // The matching view entry is found by reference equality
                                    // between IN_Unit and the hovered unit. That entry supplies
                                    // the actual load figures used below.
                                    View_IDUS view_IDUS = currHoverRoom.ListViewIDUS.Find(p => p.IN_Unit == _label1);

                                    // The floor's HeatingCool value picks the sections. Value 0
                                    // sets cooling only, 1 sets heating only, and 2 sets both. Any
                                    // other value leaves both flags false, which takes the else
                                    // branches.
                                    if (View_Common.CurrentFloor.HeatingCool == 0)
                                    {
                                        IsCool = true;
                                    }
                                    else if (View_Common.CurrentFloor.HeatingCool == 1)
                                    {
                                        IsHeat = true;
                                    }
                                    else if (View_Common.CurrentFloor.HeatingCool == 2)
                                    {
                                        IsCool = true;
                                        IsHeat = true;
                                    }


                                    if (IsCool)
                                    {
                                        // The cooling section appears only if at least one of the
                                        // three cooling view options is on. Otherwise no cooling
                                        // line is added at all.
                                        if (ViewSetting.CoolCap || ViewSetting.ActualCoolCap || ViewSetting.ActualCapSH)
                                        {
                                            string rvalue = string.Empty;
                                            string rvalue2 = string.Empty;
                                            // Two strings are built in parallel. rvalue collects
                                            // the option labels inside parentheses, and rvalue2
                                            // collects the matching values, both separated by
                                            // slashes. With the first two options on and the third
                                            // off, rvalue goes from "X(A/B/" to "X(A/B)" and
                                            // rvalue2 from "10.00/8.50/" to "10.00/8.50".
                                            rvalue += VALVAFEN.Comm.Localization.GetShonMsg("21039") + "(";
                                            if (ViewSetting.CoolCap)
                                            {
                                                rvalue += VALVAFEN.Comm.Localization.GetShonMsg("21072") + "/";
                                                // Capacities are converted to the project's capacity
                                                // unit and printed with two decimals. The unit
                                                // symbol is appended once at the end of the line.
                                                rvalue2 += _label1.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/";
                                            }
                                            if (ViewSetting.ActualCoolCap)
                                            {
                                                rvalue += VALVAFEN.Comm.Localization.GetShonMsg("21073") + "/";
                                                // Only the actual-load values come from the view
                                                // entry. The design capacity is read from the unit
                                                // itself.
                                                rvalue2 += view_IDUS.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/";
                                            }
                                            if (ViewSetting.ActualCapSH)
                                            {
                                                rvalue += VALVAFEN.Comm.Localization.GetShonMsg("21074");
                                                rvalue2 += view_IDUS.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                            }
                                            // The trailing slash is removed before the closing
                                            // parenthesis. This matters when the last enabled
                                            // option is not the final one in the list.
                                            rvalue = rvalue.TrimEnd('/');
                                            rvalue += ")";
                                            strOut = strOut + rvalue.TrimEnd('/') + "  " + rvalue2.TrimEnd('/') + "  " + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "\r\n";
                                        }
                                    }
                                    else
                                    {
                                        // When the floor is not in cooling, only the design
                                        // cooling capacity is shown, with "/-" where an actual
                                        // value would be.
                                        strOut = strOut + VALVAFEN.Comm.Localization.GetShonMsg("21067") + "  " + _label1.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/-" + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "\r\n";
                                    }

                                    if (IsHeat)
                                    {
                                        // The heating section follows the same label/value pairing
                                        // as the cooling one, but with two options.
                                        if (ViewSetting.HeatCap || ViewSetting.ActualHeatCap)
                                        {
                                            string rvalue = string.Empty;
                                            string rvalue2 = string.Empty;
                                            rvalue += VALVAFEN.Comm.Localization.GetShonMsg("21040") + "(";
                                            if (ViewSetting.HeatCap)
                                            {
                                                rvalue += VALVAFEN.Comm.Localization.GetShonMsg("21072") + "/";
                                                // view_IDUS.IN_Unit is the same object as _label1
                                                // because of the Find predicate, so this is the
                                                // hovered unit's own design heating capacity.
                                                rvalue2 += view_IDUS.IN_Unit.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/";
                                            }
                                            if (ViewSetting.ActualHeatCap)
                                            {
                                                rvalue += VALVAFEN.Comm.Localization.GetShonMsg("21073") + "/";
                                                // The actual heating value is appended with no
                                                // trailing slash because it is always the last value
                                                // in the list.
                                                rvalue2 += view_IDUS.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                            }
                                            rvalue = rvalue.TrimEnd('/');
                                            rvalue += ")";
                                            // This line ends with two spaces and no line break.
                                            // Any max-length note that follows therefore continues
                                            // on the same tooltip line.
                                            strOut = strOut + rvalue.TrimEnd('/') + "  " + rvalue2.TrimEnd('/') + "  " + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "  ";
                                        }
                                    }
                                    else
                                    {
                                        // When the floor is not heating, the heating section is
                                        // still shown if an option is on. The design value is
                                        // followed by "/-" and no actual value is added. With both
                                        // options on, the labels read "(A/B)" and the values read
                                        // "h/-". With only the actual option on, the label list
                                        // has one entry and the value list is empty.
                                        if (ViewSetting.HeatCap || ViewSetting.ActualHeatCap)
                                        {
                                            string rvalue = string.Empty;
                                            string rvalue2 = string.Empty;
                                            rvalue += VALVAFEN.Comm.Localization.GetShonMsg("21040") + "(";
                                            if (ViewSetting.HeatCap)
                                            {
                                                rvalue += VALVAFEN.Comm.Localization.GetShonMsg("21072") + "/";
                                                rvalue2 += view_IDUS.IN_Unit.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/-";
                                            }
                                            if (ViewSetting.ActualHeatCap)
                                            {
                                                rvalue += VALVAFEN.Comm.Localization.GetShonMsg("21073") + "/";
                                            }
                                            rvalue = rvalue.TrimEnd('/');
                                            rvalue += ")";
                                            strOut = strOut + rvalue.TrimEnd('/') + "  " + rvalue2.TrimEnd('/') + "  " + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "  ";
                                        }
                                    }


                                    // An extra line is appended for units flagged as max-length
                                    // units.
                                    if (_label1.IsMaxLengthIDUS)
                                    {
                                        strOut = strOut + VALVAFEN.Comm.Localization.GetShonMsg("21070") + "\r\n";
                                    }
                                }
                            }
                            else if (_label is ODACUnit)
                            {
                                // Outdoor units show the system name, then cooling and heating
                                // lines, each written as design capacity followed by actual load.
                                ODACUnit _label2 = _label as ODACUnit;
                                if (_label2 != null)
                                {
                                    // The actual load is taken from the chosen floor's outdoor
                                    // system view (a floor is one system); a floor without one
                                    // shows no tooltip text.
                                    View_ODUS p = currChooseFloor.ViewODUSList.FirstOrDefault();

                                    if (p != null)
                                    {
                                        // The assignment, rather than an append, starts the
                                        // tooltip fresh with the system's custom name.
                                        strOut = VALVAFEN.Comm.Localization.GetShonMsg("22054") + "  " + p.strSystemDIYName + "\r\n";

                                        // Same HeatingCool mapping as for indoor units: 0 is
                                        // cooling, 1 is heating, 2 is both.
                                        if (View_Common.CurrentFloor.HeatingCool == 0)
                                        {
                                            IsCool = true;
                                        }
                                        else if (View_Common.CurrentFloor.HeatingCool == 1)
                                        {
                                            IsHeat = true;
                                        }
                                        else if (View_Common.CurrentFloor.HeatingCool == 2)
                                        {
                                            IsCool = true;
                                            IsHeat = true;
                                        }
                                        if (IsCool)
                                        {
                                            // For example, a design capacity of 28 and an actual
                                            // load of 25.5 give "28.00/25.50" followed directly by
                                            // the unit symbol, with no space.
                                            string value = _label2.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/" + p.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                            string name = VALVAFEN.Comm.Localization.GetShonMsg("21067");
                                            strOut = strOut + name + "  " + value + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "\r\n";
                                        }
                                        else
                                        {
                                            // Outside cooling, the actual part is replaced by
                                            // "/-". The line is still always present.
                                            strOut = strOut + VALVAFEN.Comm.Localization.GetShonMsg("21067") + "  " + _label2.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/-" + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "\r\n";
                                        }

                                        if (IsHeat)
                                        {
                                            // The heating line pairs the unit's design heating
                                            // capacity with the system's ActualBurthenH.
                                            strOut = strOut + VALVAFEN.Comm.Localization.GetShonMsg("21069") + "  " + _label2.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/" + p.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "\r\n";
                                        }
                                        else
                                        {
                                            // Outside heating, only the design heating capacity
                                            // appears, followed by "/-".
                                            strOut = strOut + VALVAFEN.Comm.Localization.GetShonMsg("21069") + "  " + _label2.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/-" + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit) + "\r\n";
                                        }

                                    }

                                }

                            }
                            else
                            {
                                // Any other unit type gets a single line showing its UnitFlag.
                                strOut = VALVAFEN.Comm.Localization.GetShonMsg("22054") + "  " + _label.UnitFlag + "\r\n";
                            }

                        }
                        else
                        {
                            // With no unit under the pointer, the tooltip is deactivated and
                            // strOut stays empty.
                            toolTip1.Active = false;
                        }
                        // The tooltip is shown again only when its text changes. Moving within the
                        // same unit does not call Show on every pixel.
                        if (oldMsg != strOut)
                        {
                            if (_label != null)
                            {
                                // The tooltip is anchored at the unit's right edge and 50 drawing
                                // units below its origin, then scaled back to panel pixels. For
                                // example, Origin (200,100), Width 40 and Scaling 1.5 give
                                // (360,225).
                                int _x = Utiltity.ConvertInt((_label.Origin.X + _label.Width) * View_Common.CurProjectInfo.Scaling);
                                int _y = Utiltity.ConvertInt((_label.Origin.Y + 50) * View_Common.CurProjectInfo.Scaling);
                                toolTip1.Show(strOut, panel1, _x, _y);
                            }
                            else
                            {
                                // This runs when the pointer has just left a unit, so oldMsg is
                                // non-empty and strOut is empty. Show is called with empty text at
                                // the scaled pointer position.
                                toolTip1.Show(strOut, panel1, mousex, mousey);
                            }
                        }

                        // oldMsg is updated every time, including to the empty string. Re-entering
                        // the same unit later therefore counts as a change.
                        oldMsg = strOut;
                    }
                    //高亮显示连接点
                    IsHighlightConnectPoint(mousex, mousey);
                }
                // Every move operation below requires the left button to be held down.
                if (e.Button == MouseButtons.Left)
                {

                    #region connectLine
                    // Type 7 moves the selected connect line by the offset from pOldMouse to the
                    // current point.
                    if (this.iCurrMoveType == 7&& this.currConnectLine !=null)//移动连接线
                    {
                        // The offsets are old minus new, so they have the opposite sign to the
                        // mouse motion. The line moves only when both offsets are non-zero.
                        int x = pOldMouse.X - mousex;
                        int y = pOldMouse.Y - mousey; 
                        if (x != 0 && y != 0)
                        {
                            DrawConnectLines.MoveSpecialConnectLine(x,y,currConnectLine, currChooseFloor.conLineList);
                            tfNeedPaint = true;   
                        }
                    }
                    #endregion

                    // Drag branches are chosen by iCurrMoveType, and each also needs its selection
                    // field to be non-null. If nothing matches, only pOldMouse is advanced.
                    if (isRoomMove)
                    {
                        // Type 15 drags a water pipe link unit, either alone or as part of a frame
                        // selection.
                        if (iCurrMoveType == 15 && currChooseWaterPipeLinkUnit != null)
                        {
                            // An item inside a frame selection moves the whole selection.
                            // UpdateFrameChoose gets the previous and current points, and
                            // isFrameMove marks the drag as a group move.
                            if (currChooseWaterPipeLinkUnit.IsFrameChoose)//如果框选选中的话
                            {
                                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(mousex, mousey));//听过框选选中的进行整体移动
                                isNeedUpdate = true;//这里设置为true是为了进行拖动结束后进行全部重绘
                                isFrameMove = true;
                            }
                            else//没有框选选中，对单个设备拖动
                            {
                                // xmove and ymove are used only for the HandMove threshold below.
                                // The origin is computed from the same offset.
                                int xmove = pOldMouse.X - mousex;
                                int ymove = pOldMouse.Y - mousey;
                                // The new origin equals the origin plus the pointer's change. For
                                // example, origin (100,100), pOldMouse (50,50) and pointer (53,48)
                                // give (103,98).
                                int x = currChooseWaterPipeLinkUnit.Origin.X - (pOldMouse.X - mousex);
                                int y = currChooseWaterPipeLinkUnit.Origin.Y - (pOldMouse.Y - mousey);
                                currChooseWaterPipeLinkUnit.Origin = new Point(x, y);
                                // HandMove is set only when a single event moves more than 5
                                // drawing units on either axis. A drag made of many small steps
                                // does not set it.
                                if (Math.Abs(xmove) > 5 || Math.Abs(ymove) > 5)
                                {
                                    currChooseWaterPipeLinkUnit.HandMove = true;
                                }
                                //实时改变连接线位置                               
                                DrawConnectLines.RemoveConnectLine(currChooseWaterPipeLinkUnit, currChooseFloor, currProject);
                                // The attached connect lines are removed first and the global
                                // rebuild flag is raised. Then the unit's connect points are
                                // placed again at the new origin.
                                DrawConnectLines.isGetConLineAgain = true;//更新连接线
                                DrawConnectLines.RelocationWaterPipeLinkConnectPoints(currChooseWaterPipeLinkUnit, currChooseFloor, currProject);
                            }

                            //draw
                            tfNeedPaint = true;
                        }
                        else if (iCurrMoveType == 1 && currChooseRoom != null && (!currChooseRoom.isLocked || (currChooseRoom.isLocked && currChooseRoom.IsFrameChoose)))//移动房间
                        {
                            // Type 1 moves a room. A locked room passes the check only when it is
                            // part of a frame selection, which then moves as a group.
                            if (currChooseRoom.IsFrameChoose)//如果框选选中的话
                            {
                                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(mousex, mousey));//听过框选选中的进行整体移动
                                isNeedUpdate = true;//这里设置为true是为了进行拖动结束后进行全部重绘
                                isFrameMove = true;
                            }
                            else//没有框选选中，对单个房间进行拖动
                            {
                                // isRoomMoving is set only for a single-room drag, not for a group
                                // move.
                                isRoomMoving = true;
                                int x = currChooseRoom.Origin.X - (pOldMouse.X - mousex);
                                int y = currChooseRoom.Origin.Y - (pOldMouse.Y - mousey);
                                Point newOrigin = new Point(x, y);
                                Point oldOrigin = currChooseRoom.Origin;
                                // xChange and yChange equal the pointer's change since the last
                                // event, for example (3,-2). UpdateDrawBase uses them to shift the
                                // room and what is drawn with it.
                                int xChange = newOrigin.X - oldOrigin.X;
                                int yChange = newOrigin.Y - oldOrigin.Y;
                                // This uses the same more-than-5-units-per-event rule for HandMove
                                // as the equipment branches.
                                if (Math.Abs(xChange) > 5 || Math.Abs(yChange) > 5)
                                {
                                    currChooseRoom.HandMove = true;
                                }
                                //实时改变连接线位置                               
                                DrawRoomUnit.UpdateDrawBase(currProject, currChooseFloor, currChooseRoom, xChange, yChange);
                            }
                                // isNeedUpdate is set for both the group and the single-room path.
                                isNeedUpdate = true;
                                //draw
                                tfNeedPaint = true;
                        }

                        else if (iCurrMoveType == 2 && currChooseODACUnit != null)
                        {
                            // For outdoor units, isNeedUpdate is set before either path is taken.
                            isNeedUpdate = true;
                            if (currChooseODACUnit.IsFrameChoose)//如果框选选中的话
                            {
                                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(mousex, mousey));//听过框选选中的进行整体移动
                                isNeedUpdate = true;//这里设置为true是为了进行拖动结束后进行全部重绘
                                isFrameMove = true;
                            }
                            else
                            {
                                int x = currChooseODACUnit.Origin.X - (pOldMouse.X - mousex);
                                int y = currChooseODACUnit.Origin.Y - (pOldMouse.Y - mousey);
                                // Units marked IsOnTheInside are passed to SetEquipmentMustInRoom
                                // with the chosen room, the old origin, the proposed origin and
                                // the unit's Width/Length size, and it returns the origin to use.
                                // Other units take the proposed origin directly.
                                if (currChooseODACUnit.IsOnTheInside)
                                {
                                    currChooseODACUnit.Origin = DrawACUtil.SetEquipmentMustInRoom(currChooseRoom, currChooseODACUnit.Origin, new Point(x, y), new Size(currChooseODACUnit.Width, currChooseODACUnit.Length));
                                }
                                else
                                {
                                    currChooseODACUnit.Origin = new Point(x, y);
                                }
                                //实时改变连接线位置                               
                                DrawConnectLines.RemoveConnectLine(currChooseODACUnit, currChooseFloor, currProject);
                                DrawConnectLines.isGetConLineAgain = true;//更新连接线
                                DrawConnectLines.RelocationODACConnectPoints(currChooseODACUnit, currChooseFloor, currProject);
                                // After a manual move, both height and length are marked as not
                                // set.
                                currChooseODACUnit.isSetHeight = false;
                                currChooseODACUnit.isSetlength = false;
                            }
                            //draw
                            tfNeedPaint = true;
                        }

                        else if (iCurrMoveType == 3 && currChooseIDACUnit != null)//移动室内机
                        {
                            // Type 3 indoor units have no frame-selection path. Their origin
                            // always goes through SetEquipmentMustInRoom.
                            int x = currChooseIDACUnit.Origin.X - (pOldMouse.X - mousex);
                            int y = currChooseIDACUnit.Origin.Y - (pOldMouse.Y - mousey);
                            currChooseIDACUnit.Origin = DrawACUtil.SetEquipmentMustInRoom(currChooseRoom, currChooseIDACUnit.Origin, new Point(x, y), new Size(currChooseIDACUnit.Width, currChooseIDACUnit.Length));
                            //实时改变连接线位置
                            DrawConnectLines.RemoveConnectLine(currChooseIDACUnit, currChooseFloor, currProject);
                            DrawConnectLines.isGetConLineAgain = true;//更新连接线
                            // After the lines are removed, IsIDACFanDirection is called for the
                            // indoor unit instead of a connect-point relocation method.
                            DrawConnectLines.IsIDACFanDirection(currProject, currChooseFloor, currChooseIDACUnit);
                            //draw
                            tfNeedPaint = true;
                        }
                        else if (iCurrMoveType == 4 && currChooseBranchUnit != null)//移动分歧管
                        {
                            // Type 4 moves a branch unit, using the same group-or-single pattern
                            // as type 15.
                            if (currChooseBranchUnit.IsFrameChoose)//如果框选选中的话
                            {
                                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(mousex, mousey));//听过框选选中的进行整体移动
                                isNeedUpdate = true;//这里设置为true是为了进行拖动结束后进行全部重绘
                                isFrameMove = true;
                            }
                            else//没有框选选中，对单个设备拖动
                            {
                                int xmove = pOldMouse.X - mousex;
                                int ymove = pOldMouse.Y - mousey;
                                int x = currChooseBranchUnit.Origin.X - (pOldMouse.X - mousex);
                                int y = currChooseBranchUnit.Origin.Y - (pOldMouse.Y - mousey);
                                currChooseBranchUnit.Origin = new Point(x, y);
                                if (Math.Abs(xmove) > 5 || Math.Abs(ymove) > 5)
                                {
                                    currChooseBranchUnit.HandMove = true;
                                }
                                //实时改变连接线位置                               
                                DrawConnectLines.RemoveConnectLine(currChooseBranchUnit, currChooseFloor, currProject);
                                DrawConnectLines.isGetConLineAgain = true;//更新连接线
                                // Branch units are relocated with RelocationBranchConnectPoints,
                                // and type 14 uses the same method.
                                DrawConnectLines.RelocationBranchConnectPoints(currChooseBranchUnit, currChooseFloor, currProject);
                            }

                            //draw
                            tfNeedPaint = true;
                        }
                        else if (iCurrMoveType == 8 && currChooseModeConvertUnit != null)
                        {
                            // Type 8 moves a mode-convert unit. It is kept inside the room only
                            // when IsOnTheInside is set.
                            if (currChooseModeConvertUnit.IsFrameChoose)//如果框选选中的话
                            {
                                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(mousex, mousey));//听过框选选中的进行整体移动
                                isNeedUpdate = true;//这里设置为true是为了进行拖动结束后进行全部重绘
                                isFrameMove = true;
                            }
                            else//没有框选选中，对单个设备拖动
                            {
                                int xmove = pOldMouse.X - mousex;
                                int ymove = pOldMouse.Y - mousey;
                                int x = currChooseModeConvertUnit.Origin.X - (pOldMouse.X - mousex);
                                int y = currChooseModeConvertUnit.Origin.Y - (pOldMouse.Y - mousey);
                                if (currChooseModeConvertUnit.IsOnTheInside)
                                {
                                    // The proposed point is passed to SetEquipmentMustInRoom, and
                                    // its return value becomes the origin.
                                    currChooseModeConvertUnit.Origin = DrawACUtil.SetEquipmentMustInRoom(currChooseRoom, currChooseModeConvertUnit.Origin, new Point(x, y), new Size(currChooseModeConvertUnit.Width, currChooseModeConvertUnit.Length));
                                }
                                else
                                {
                                    currChooseModeConvertUnit.Origin = new Point(x, y);
                                }
                                // The HandMove threshold is checked on the raw pointer offset, not
                                // on the origin that SetEquipmentMustInRoom returns.
                                if (Math.Abs(xmove) > 5 || Math.Abs(ymove) > 5)
                                {
                                    currChooseModeConvertUnit.HandMove = true;
                                }
                                //实时改变连接线位置                               
                                DrawConnectLines.RemoveConnectLine(currChooseModeConvertUnit, currChooseFloor, currProject);
                                DrawConnectLines.isGetConLineAgain = true;//更新连接线
                                DrawConnectLines.RelocationModeConvertConnectPoints(currChooseModeConvertUnit, currChooseFloor, currProject);
                            }

                            //draw
                            tfNeedPaint = true;
                        }
                        else if (iCurrMoveType == 9 && currChooseBranchTUnit != null)
                        {
                            // Type 9 moves a BranchT unit, with no room limit, and relocates its
                            // points with its own method.
                            if (currChooseBranchTUnit.IsFrameChoose)//如果框选选中的话
                            {
                                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(mousex, mousey));//听过框选选中的进行整体移动
                                isNeedUpdate = true;//这里设置为true是为了进行拖动结束后进行全部重绘
                                isFrameMove = true;
                            }
                            else//没有框选选中，对单个设备拖动
                            {
                                int xmove = pOldMouse.X - mousex;
                                int ymove = pOldMouse.Y - mousey;
                                int x = currChooseBranchTUnit.Origin.X - (pOldMouse.X - mousex);
                                int y = currChooseBranchTUnit.Origin.Y - (pOldMouse.Y - mousey);
                                currChooseBranchTUnit.Origin = new Point(x, y);
                                if (Math.Abs(xmove) > 5 || Math.Abs(ymove) > 5)
                                {
                                    currChooseBranchTUnit.HandMove = true;
                                }
                                //实时改变连接线位置                               
                                DrawConnectLines.RemoveConnectLine(currChooseBranchTUnit, currChooseFloor, currProject);
                                DrawConnectLines.isGetConLineAgain = true;//更新连接线
                                DrawConnectLines.RelocationBranchTConnectPoints(currChooseBranchTUnit, currChooseFloor, currProject);
                            }

                            //draw
                            tfNeedPaint = true;
                        }
                        else if (iCurrMoveType == 14 && currChooseBranchGUnit != null)
                        {
                            // Type 14 follows the type 4 path and shares its connect-point
                            // relocation.
                            if (currChooseBranchGUnit.IsFrameChoose)//如果框选选中的话
                            {
                                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(mousex, mousey));//听过框选选中的进行整体移动
                                isNeedUpdate = true;//这里设置为true是为了进行拖动结束后进行全部重绘
                                isFrameMove = true;
                            }
                            else//没有框选选中，对单个设备拖动
                            {
                                int xmove = pOldMouse.X - mousex;
                                int ymove = pOldMouse.Y - mousey;
                                int x = currChooseBranchGUnit.Origin.X - (pOldMouse.X - mousex);
                                int y = currChooseBranchGUnit.Origin.Y - (pOldMouse.Y - mousey);
                                currChooseBranchGUnit.Origin = new Point(x, y);
                                if (Math.Abs(xmove) > 5 || Math.Abs(ymove) > 5)
                                {
                                    currChooseBranchGUnit.HandMove = true;
                                }
                                //实时改变连接线位置                               
                                DrawConnectLines.RemoveConnectLine(currChooseBranchGUnit, currChooseFloor, currProject);
                                DrawConnectLines.isGetConLineAgain = true;//更新连接线
                                DrawConnectLines.RelocationBranchConnectPoints(currChooseBranchGUnit, currChooseFloor, currProject);
                            }

                            //draw
                            tfNeedPaint = true;
                        }
                        else if (iCurrMoveType == 10 && currChooseGeneratorUnti != null)
                        {
                            // Type 10 moves the unit in currChooseGeneratorUnti, with the optional
                            // in-room limit.
                            if (currChooseGeneratorUnti.IsFrameChoose)//如果框选选中的话
                            {
                                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(mousex, mousey));//听过框选选中的进行整体移动
                                isNeedUpdate = true;//这里设置为true是为了进行拖动结束后进行全部重绘
                                isFrameMove = true;
                            }
                            else//没有框选选中，对单个设备拖动
                            {
                                int xmove = pOldMouse.X - mousex;
                                int ymove = pOldMouse.Y - mousey;
                                int x = currChooseGeneratorUnti.Origin.X - (pOldMouse.X - mousex);
                                int y = currChooseGeneratorUnti.Origin.Y - (pOldMouse.Y - mousey);
                                if (currChooseGeneratorUnti.IsOnTheInside)
                                {
                                    currChooseGeneratorUnti.Origin = DrawACUtil.SetEquipmentMustInRoom(currChooseRoom, currChooseGeneratorUnti.Origin, new Point(x, y), new Size(currChooseGeneratorUnti.Width, currChooseGeneratorUnti.Length));
                                }
                                else
                                {
                                    currChooseGeneratorUnti.Origin = new Point(x, y);
                                }
                                if (Math.Abs(xmove) > 5 || Math.Abs(ymove) > 5)
                                {
                                    currChooseGeneratorUnti.HandMove = true;
                                }
                                //实时改变连接线位置                               
                                DrawConnectLines.RemoveConnectLine(currChooseGeneratorUnti, currChooseFloor, currProject);
                                DrawConnectLines.isGetConLineAgain = true;//更新连接线
                                DrawConnectLines.RelocationGeneratorConnectPoints(currChooseGeneratorUnti, currChooseFloor, currProject);
                            }

                            //draw
                            tfNeedPaint = true;
                        }
                        else if (iCurrMoveType == 11 && currChooseWaterTankUnit != null)
                        {
                            // Type 11 water tanks have a group path. On a single move, their
                            // origin always goes through SetEquipmentMustInRoom, with no
                            // IsOnTheInside check.
                            if (currChooseWaterTankUnit.IsFrameChoose)//如果框选选中的话
                            {
                                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(mousex, mousey));//听过框选选中的进行整体移动
                                isNeedUpdate = true;//这里设置为true是为了进行拖动结束后进行全部重绘
                                isFrameMove = true;
                            }
                            else//没有框选选中，对单个设备拖动
                            {
                                int xmove = pOldMouse.X - mousex;
                                int ymove = pOldMouse.Y - mousey;
                                int x = currChooseWaterTankUnit.Origin.X - (pOldMouse.X - mousex);
                                int y = currChooseWaterTankUnit.Origin.Y - (pOldMouse.Y - mousey);
                                currChooseWaterTankUnit.Origin = DrawACUtil.SetEquipmentMustInRoom(currChooseRoom, currChooseWaterTankUnit.Origin, new Point(x, y), new Size(currChooseWaterTankUnit.Width, currChooseWaterTankUnit.Length));
                                //实时改变连接线位置                               
                                DrawConnectLines.RemoveConnectLine(currChooseWaterTankUnit, currChooseFloor, currProject);
                                DrawConnectLines.isGetConLineAgain = true;//更新连接线
                                DrawConnectLines.RelocationWaterTankConnectPoints(currChooseWaterTankUnit, currChooseFloor, currProject);
                            }

                            //draw
                            tfNeedPaint = true;
                        }


                        else if (iCurrMoveType == 13 && currChooseTranslatorUnit != null)
                        {
                            // Type 13 moves the unit in currChooseTranslatorUnit, with the
                            // optional in-room limit, a HandMove check and connect-point
                            // relocation.
                            if (currChooseTranslatorUnit.IsFrameChoose)//如果框选选中的话
                            {
                                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, pOldMouse, new Point(mousex, mousey));//听过框选选中的进行整体移动
                                isNeedUpdate = true;//这里设置为true是为了进行拖动结束后进行全部重绘
                                isFrameMove = true;
                            }
                            else//没有框选选中，对单个设备拖动
                            {
                                int xmove = pOldMouse.X - mousex;
                                int ymove = pOldMouse.Y - mousey;
                                int x = currChooseTranslatorUnit.Origin.X - (pOldMouse.X - mousex);
                                int y = currChooseTranslatorUnit.Origin.Y - (pOldMouse.Y - mousey);
                                //机组头只能放置在房间内或者外
                                if (currChooseTranslatorUnit.IsOnTheInside)
                                {
                                    // Here the proposed origin is passed to SetEquipmentMustInRoom
                                    // together with currChooseRoom, and its return value becomes
                                    // the new origin.
                                    currChooseTranslatorUnit.Origin = DrawACUtil.SetEquipmentMustInRoom(currChooseRoom, currChooseTranslatorUnit.Origin, new Point(x, y), new Size(currChooseTranslatorUnit.Width, currChooseTranslatorUnit.Length));
                                }
                                else
                                {
                                    currChooseTranslatorUnit.Origin = new Point(x, y);
                                }
                                if (Math.Abs(xmove) > 5 || Math.Abs(ymove) > 5)
                                {
                                    currChooseTranslatorUnit.HandMove = true;
                                }
                                //实时改变连接线位置                               
                                DrawConnectLines.RemoveConnectLine(currChooseTranslatorUnit, currChooseFloor, currProject);
                                DrawConnectLines.isGetConLineAgain = true;//更新连接线
                                DrawConnectLines.RelocationTranslatorConnectPoints(currChooseTranslatorUnit, currChooseFloor, currProject);
                            }

                            //draw
                            tfNeedPaint = true;
                        }
                        else if (iCurrMoveType == 12 && currChooseRadiantFloorHeatingUnit != null)
                        {
                        }
                        // pOldMouse is advanced only inside the isRoomMove block, so each drag
                        // branch sees just the movement since the previous event. This line also
                        // runs when no branch matched, or for type 12, whose body is empty.
                        pOldMouse = NewMouse;
                    }
                }
            }
            catch (Exception exp)
            {
                // The localized message box comes first, then the full exception text is written
                // to the log with the handler's name.
                System.Windows.Forms.MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23002"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                VALVAFEN.Common.Logger.Write("FrmMain类中移动鼠标时有问题,panel1_MouseMove()." + exp.ToString());
            }
        }
    }
}
