/*
 * Handles clicks on a unit's connection points in the floor drawing. The first click on a free
 * point stores it in the class-level correspUnit as the pending source and sets isMatching. The
 * next click, on another unit's point, tries to join that point to the pending source.
 * IsUnitLinkingTo rules on each pair using the two unit type names and the two point positions. A
 * refused pair makes the clicked point the new source, while an accepted one marks the point
 * matched, spreads system numbers, fills default pipe lengths and records an undo command.
 * ResetRelatedUnitsSystemNum then carries a system number downstream through branch, branchT and
 * generator units on every floor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VALVAFEN.ACSystem;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using VALVAFEN.UndoSupport;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using GarsaLin.Common;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 连接线绘制相关操作【연결선 그리기 관련 작업】
    /// </summary>
    public partial class DrawConnectLines
    {
        #region "_Functions"

        #region "1 选中管道连接点并画线至可连接部件【튜빙 연결부를 선택하고 연결 가능한 부품에 선을 그림】"

        #region "IsSelectConnectPoint(),判断是否选中连接点"

        /// <summary>
        /// 判断是否选中连接点【접속점 선택 판단】
        /// </summary>
        /// <param name="X">X轴点值(相对于整个底图)【X축점값(전체-베이스맵에 대해)】</param>
        /// <param name="Y">Y轴点值(相对于整个底图)【y축점값(전체-베이스맵에 대해)】</param>
        public static void IsSelectConnectPoint(int X, int Y, ProjectInfo project, Floor currChooseFloor, RoomUnit currChooseRoom, BaseUnit unit, ref bool isMatching)
        {
            // Any exception is written to the log and swallowed. The steps after the failing one
            // are skipped for this click, and the caller sees no error, with isMatching left at
            // whatever value it had reached.
            try
            {
                bool isSameUnitLinked = false;

                ConnectPoint connectPoint;

                // Compared only once a source has been picked, since conUnitName is null before
                // that. The flag is set when the pending source has the same type name as this
                // unit and one of this unit's points sits at the source's recorded position, so
                // the source is a point on this very unit. Example: the source is a branch exit at
                // (120,40) and the clicked branch has a point with headPoint (120,40), so the flag
                // becomes true and the link is refused below.
                if (correspUnit.conUnitName != null && correspUnit.conUnitName == unit.UnitName)
                {
                    foreach (ConnectPoint tempPoint in unit.connectPointList)
                    {
                        connectPoint = tempPoint;
                        // Points are matched by exact coordinates, so any two points drawn at the
                        // same spot count as the same point.
                        if (connectPoint.headPoint == correspUnit.tailPoint)
                        {
                            isSameUnitLinked = true;
                            break;
                        }
                    }
                }

                //判断是否选中连接点:1.n个点位于指定区域内，选择最终出来的为最后一个且点不处于匹配连接点;2.指定的第一个点不匹配则直接选择[접속점이 선택될지 판단:1.n개의 점이 지정 영역 내부에 위치하고 최후에 나온 것을 선택하고 점이 매칭 접속점에 위치하지 않음;2.지정된 첫번째 점이 매칭되지 않으면 직접 선택]
                bool isSelectCP = false;

                #region "1.1.第一轮(判断是否选中连接点，点是否匹配)[첫번째 라운드(접속점이 선택되었는지 판단, 점이 매칭되는지 여부)]"
                // Round one only records whether the click hits any still-unmatched point. It
                // scans the whole list without stopping, and its result decides whether the
                // fallback choice in round two is used.
                foreach (ConnectPoint tempPoint in unit.connectPointList)
                {
                    connectPoint = tempPoint;
                    // Hit test at (X, Y) for a single point through the four-argument overload. A
                    // matched point never counts, even when the click lands on it.
                    if (IsSelectConnectPoint(X, Y, unit, connectPoint) && !connectPoint.isMatch)
                    {
                        isSelectCP = true;
                    }
                }
                #endregion "1.1.第一轮(判断是否选中连接点，点是否匹配).[첫번째 라운드(접속점이 선택되었는지 판단, 점이 매칭되는지 여부)]"

                #region "1.2.第二轮(判断这个点是否为端点,尾端点是(0,0)就默认设置为选中)[두번째 라운드(이 점이 끝점인지 판단, 꼬리 끝점이 (0,0)이면 선택됨으로 기본 설정]"
                // Round two acts on the first point that ends up chosen and then leaves through
                // break or return. At most one point changes state per click, even when several
                // overlap the click position.
                foreach (ConnectPoint tempPoint in unit.connectPointList)
                {
                    connectPoint = tempPoint;

                    //判断这个点是否为端点,尾端点是(0,0)就默认设置为选中 [이 점이 끝점인지 판단, 꼬리 끝점이 (0,0)이면 선택됨으로 기본 설정]
                    bool isChosen = IsSelectConnectPoint(X, Y, unit, connectPoint) && !connectPoint.isMatch;

                    //主要用于选中的不是分歧管时的处理 [주로 선택항목이 분배관이 아닐때의 처리에 사용됨]
                    if (!isSelectCP)
                    {
                        // Fallback when nothing was hit: a point whose partner descriptor still
                        // has tailPoint (0,0) is taken, because no partner position was recorded
                        // for it. With no source pending, or with an outdoor unit or branch as
                        // source, any such point qualifies, entrances included.
                        if (correspUnit.conUnitName == null || correspUnit.conUnitName == "odac" || correspUnit.conUnitName == "branch")
                        {
                            if (connectPoint.tailUnit.tailPoint == new Point(0, 0))
                            {
                                isChosen = true;
                            }
                        }
                        else
                        {
                            // For every other source type, the fallback skips entrance points. The
                            // first free non-entrance point in list order is therefore the one
                            // picked.
                            if (connectPoint.tailUnit.tailPoint == new Point(0, 0) && connectPoint.Position != "entrance")
                            {
                                isChosen = true;
                            }
                        }
                    }

                    // isChosen is set either by a real hit on an unmatched point or by the
                    // fallback above.
                    if (isChosen)
                    {
                        // Only the fallback can reach a matched point here, because points picked
                        // by a hit are unmatched by definition. Meeting one ends the scan with no
                        // change at all.
                        if (connectPoint.isMatch)
                        {
                            break;
                        }

                        // An unselected point either starts a link or completes one, depending on
                        // isMatching. A point that is already selected goes to the else branch at
                        // the end, which cancels the selection.
                        if (!connectPoint.isSelected)
                        {
                            // No source is pending, so this point becomes the source. correspUnit
                            // is replaced with a new object rather than edited, so descriptors
                            // stored earlier as other points' tailUnit keep their own values.
                            if (!isMatching)
                            {
                                correspUnit = new CorrespondUnit();
                                // The descriptor takes its identity (number, kind, generation,
                                // level, ID) from the unit and its floor and room from the current
                                // choice. From the point it takes the position, the type and
                                // orientation of its partner, and the point's own head position as
                                // tailPoint. tailPoint is how later steps find the owning unit
                                // again by coordinates.
                                correspUnit.Num = unit.Num;
                                //子设备类型编号(UnitU9或UnitU10)
                                correspUnit.subSerial = unit.Sort;
                                correspUnit.floorNum = currChooseFloor.Num;
                                correspUnit.Generation = unit.Generation;
                                correspUnit.Level = unit.Level;
                                correspUnit.subSeriesID = unit.ID;
                                // A unit placed outside any room, where the current room is null,
                                // records room number 0.
                                correspUnit.roomNum = currChooseRoom == null ? 0 : currChooseRoom.Num;
                                correspUnit.Position = connectPoint.Position;
                                correspUnit.conUnitName = connectPoint.conUnitName;
                                correspUnit.conUnitTowards = connectPoint.conUnitTowards;
                                correspUnit.tailPoint = connectPoint.headPoint;
                                // A blank or whitespace system number is not copied, so the
                                // descriptor keeps the default of a fresh object.
                                if (!string.IsNullOrWhiteSpace(unit.SystemNum))
                                {
                                    correspUnit.SystemNum = unit.SystemNum;
                                }

                                //冷媒管GUID【냉매관 GUID】
                                correspUnit.conUnitGUID = connectPoint.ConnectPointID;
                            }
                            else
                            {
                                #region "1.2.1连线有效性检测【연결 유효성 검사】"

                                // Always true at this point, because a matched chosen point has
                                // already ended the loop above.
                                if (!connectPoint.isMatch)
                                {
                                    // The clicked point is the target and the pending source is
                                    // the origin. The check may show its own message box before
                                    // returning false, and the caller then adds its invalid-link
                                    // notice as well.
                                    bool canLink = IsUnitLinkingTo(currChooseFloor, unit, connectPoint, correspUnit);

                                    if (canLink)
                                    {
                                        #region "系统A和系统B不能通过调节箱连接【시스템A와 시스템B는 컨버터박스를 통해 연결 할 수 없음】"
                                        if (correspUnit.conUnitName == "modeconvert")
                                        {
                                            if (connectPoint.Position != "entrance")
                                            {
                                                if (FloorCalculator.CheckModeConvertOfUnit(currChooseFloor, unit))
                                                {
                                                }
                                            }
                                            else
                                            {
                                                if (FloorCalculator.CheckModeConvertOfDownStream(currChooseFloor, unit, connectPoint))
                                                {
                                                }
                                            }
                                        }
                                        #endregion
                                    }

                                    // A refused pair, or a source on this same unit, drops the
                                    // pending link. Matching state is released through
                                    // ReleaseMactchingConnectPoint, and the clicked point becomes
                                    // the new source in its place. isMatching is left true, so the
                                    // next click tries to link to this point instead.
                                    if (!canLink || isSameUnitLinked)
                                    {
                                        DrawConnectLines.ShowInvalidLink();

                                        //释放这个改变所有的连接点
                                        bool isReleased = false;
                                        DrawConnectLines.ReleaseMactchingConnectPoint(project, ref isReleased);

                                        //释放匹配【매칭 해제】
                                        correspUnit = new CorrespondUnit();
                                        // These are the same fields filled when a source is first
                                        // picked, now taken from the clicked unit and point.
                                        correspUnit.Num = unit.Num;
                                        //子设备类型编号(UnitU9或UnitU10)
                                        correspUnit.subSerial = unit.Sort;
                                        correspUnit.floorNum = currChooseFloor.Num;
                                        correspUnit.Generation = unit.Generation;
                                        correspUnit.Level = unit.Level;
                                        correspUnit.subSeriesID = unit.ID;
                                        correspUnit.roomNum = currChooseRoom == null ? 0 : currChooseRoom.Num;
                                        correspUnit.Position = connectPoint.Position;
                                        correspUnit.conUnitName = connectPoint.conUnitName;
                                        correspUnit.conUnitTowards = connectPoint.conUnitTowards;
                                        correspUnit.tailPoint = connectPoint.headPoint;
                                        if (!string.IsNullOrWhiteSpace(unit.SystemNum))
                                        {
                                            correspUnit.SystemNum = unit.SystemNum;
                                        }

                                        //冷媒管GUID【냉매관 GUID】
                                        correspUnit.conUnitGUID = connectPoint.ConnectPointID;

                                        // The point is marked as the selected source, and its
                                        // partner descriptor is replaced by an empty one whose
                                        // tailPoint is (0,0). Returning here skips the toggle at
                                        // the end of the loop, which would otherwise unselect the
                                        // point again.
                                        connectPoint.isSelected = true;
                                        connectPoint.tailUnit = new CorrespondUnit();
                                        return;
                                    }
                                    else
                                    {
                                        #region 开始连接设备-连线【연결장비-연결 라인 시작】
                                        // Accepted link. The target point records the source
                                        // descriptor as its partner and counts as matched, so hit
                                        // tests and the fallback skip it from now on. Its room
                                        // number is taken from the source, not from the target.
                                        connectPoint.isMatch = true;
                                        connectPoint.roomNum = correspUnit.roomNum;
                                        connectPoint.tailUnit = correspUnit;

                                        // When the source carries a system number, numbers flow
                                        // toward the target. Otherwise the target's number flows
                                        // back to the source. If neither side has one, nothing is
                                        // renumbered.
                                        if (correspUnit.SystemNum != null)
                                        {
                                            if (!string.IsNullOrWhiteSpace(correspUnit.SystemNum))
                                            {
                                                // Outdoor and indoor units keep their own number,
                                                // while every other unit adopts the source's. A
                                                // blank source number is not adopted, but the spread
                                                // below still runs with the unit's current number.
                                                if (unit.UnitName != "odac" && unit.UnitName != "idac")
                                                {
                                                    unit.SystemNum = correspUnit.SystemNum;
                                                }
                                            }

                                            // Once the unit's number is settled, it is copied into
                                            // every partner descriptor the unit holds. Each
                                            // partner that then has a number is renumbered through
                                            // ResetRelatedUnitsSystemNum. Entrance and exit sides
                                            // are both covered here, unlike the outlet-only walk
                                            // inside that method.
                                            DrawConnectLines.ResetUnitConnectPointCorrespondUnitSystemNum(unit);

                                            foreach (ConnectPoint cp in unit.connectPointList)
                                            {
                                                if (cp.tailUnit == null || cp.tailUnit.SystemNum == null)
                                                { }
                                                else
                                                    DrawConnectLines.ResetRelatedUnitsSystemNum(project, currChooseFloor, cp.tailUnit);
                                            }
                                        }
                                        else if (unit.SystemNum != null)
                                        {
                                            //如果和外机相连 上游设备重设系统号
                                            correspUnit.SystemNum = unit.SystemNum;
                                            // The walk starts from the unit found at the source
                                            // position. Only branch, branchT and generator units
                                            // are looked up there, so any other source type gets
                                            // just the descriptor change made above.
                                            DrawConnectLines.ResetRelatedUnitsSystemNum(project, currChooseFloor, correspUnit);
                                        }

                                        // conUnit describes the target point as seen from the
                                        // source's side. It leaves isDrawConLine false and, unlike
                                        // correspUnit, sets no Num.
                                        CorrespondUnit conUnit = new CorrespondUnit();
                                        //子设备类型编号(UnitU9或UnitU10)
                                        conUnit.subSerial = unit.Sort;
                                        conUnit.floorNum = currChooseFloor.Num;
                                        conUnit.isDrawConLine = false;
                                        conUnit.Position = connectPoint.Position;
                                        conUnit.conUnitName = connectPoint.conUnitName;
                                        conUnit.conUnitTowards = connectPoint.conUnitTowards;
                                        conUnit.tailPoint = connectPoint.headPoint;
                                        conUnit.Generation = unit.Generation;
                                        conUnit.Level = unit.Level;
                                        conUnit.subSeriesID = unit.ID;
                                        conUnit.roomNum = currChooseRoom == null ? 0 : currChooseRoom.Num;
                                        if (!string.IsNullOrWhiteSpace(unit.SystemNum))
                                        {
                                            conUnit.SystemNum = unit.SystemNum;
                                        }

                                        //冷媒管GUID【냉매관 GUID】
                                        conUnit.conUnitGUID = connectPoint.ConnectPointID;

                                        ConnectPoint cp1 = new ConnectPoint();
                                        // The source's head position is passed together with the
                                        // target descriptor. cp1 is filled by reference and is
                                        // stored with connectPoint in the undo record built below.
                                        DrawConnectLines.ReverseSetRelatedUnitConnectPoint(project, currChooseFloor, correspUnit.tailPoint, conUnit, ref cp1);

                                        //连接设备至内机【연결장비를 내측 장비로 연결】
                                        if (correspUnit.conUnitName == "idac")
                                        {
                                            // With no room chosen, every room on the floor is
                                            // searched for the indoor unit whose first point sits
                                            // at the source position. The search ends at the first
                                            // room holding exactly one such unit, and a room with
                                            // two or more matches is passed over.
                                            if (currChooseRoom == null)
                                            {
                                                foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
                                                {
                                                    List<IDACUnit> idac = room.IDACUnitList.FindAll(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);
                                                    if (idac.Count == 1)
                                                    {
                                                        View_IDUS viewIDUS = room.ListViewIDUS.Find(p => p.IN_Unit == idac[0]);
                                                        if (viewIDUS != null)
                                                        {
                                                            // A zero branch length is replaced by zero passed
                                                            // through ToOutputUnitDialog for the current length
                                                            // unit. A length the user already entered is left
                                                            // untouched.
                                                            if (viewIDUS.BranchLength == 0)
                                                            {
                                                                viewIDUS.BranchLength = (0d).ToOutputUnitDialog(GarsaLin.Common.UnitCode.LengthUnit);
                                                            }

                                                            if (viewIDUS.CurveNum == 0)
                                                            {
                                                                viewIDUS.CurveNum = 0;
                                                            }

                                                            // The indoor unit's first point records the target
                                                            // unit's type name as its partner type, so both ends
                                                            // now name each other.
                                                            viewIDUS.IN_Unit.connectPointList[0].tailUnit.conUnitName = unit.UnitName;
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With a room chosen, only that room's indoor units
                                                // are searched, matching each unit's first point
                                                // against the source position.
                                                View_IDUS viewIDUS = currChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.connectPointList[0].headPoint == correspUnit.tailPoint);

                                                if (viewIDUS != null)
                                                {
                                                    if (viewIDUS.BranchLength == 0)
                                                    {
                                                        viewIDUS.BranchLength = (0d).ToOutputUnitDialog(GarsaLin.Common.UnitCode.LengthUnit);
                                                    }

                                                    if (viewIDUS.CurveNum == 0)
                                                    {
                                                        viewIDUS.CurveNum = 0;
                                                    }

                                                    viewIDUS.IN_Unit.connectPointList[0].tailUnit.conUnitName = unit.UnitName;
                                                }
                                            }
                                        }

                                        //添加尺寸，尺寸默认为0【사이즈 추가, 사이즈는 기본값 0】
                                        if (correspUnit.conUnitName == "odac")
                                        {
                                            // For an outdoor-unit source, the pipe length and
                                            // elbow count are kept on the target unit. Defaults
                                            // are written only while the values are still zero, so
                                            // entries made earlier survive relinking.
                                            if (unit.PipingLength == 0)
                                            {
                                                unit.PipingLength = (0d).ToOutputUnitDialog(GarsaLin.Common.UnitCode.LengthUnit);
                                            }

                                            if (unit.ElbowPipe == 0)
                                            {
                                                unit.ElbowPipe = 0;
                                            }
                                        }
                                        else
                                            if (correspUnit.conUnitName == "modeconvert")
                                            {
                                                // With a converter box source, the length belongs to
                                                // whichever unit sits downstream. That is the target
                                                // when the target point is an entrance, and
                                                // otherwise the source unit.
                                                if (connectPoint.Position == "entrance")
                                                {
                                                    if (unit.PipingLength == 0)
                                                    {
                                                        unit.PipingLength = (0d).ToOutputUnitDialog(GarsaLin.Common.UnitCode.LengthUnit);
                                                    }

                                                    if (unit.ElbowPipe == 0)
                                                    {
                                                        unit.ElbowPipe = 0;
                                                    }
                                                }
                                                else
                                                {
                                                    // The source unit is found by its first point's
                                                    // position only. If the source was another of its
                                                    // points, at a different position, no unit is found
                                                    // and no default is written.
                                                    ModeConvertUnit mcu = currChooseFloor.ModeConvertUnitList.Find(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);

                                                    if (mcu != null)
                                                    {
                                                        if (mcu.PipingLength == 0)
                                                        {
                                                            mcu.PipingLength = (0d).ToOutputUnitDialog(GarsaLin.Common.UnitCode.LengthUnit);
                                                        }

                                                        if (mcu.ElbowPipe == 0)
                                                        {
                                                            mcu.ElbowPipe = 0;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                                if (correspUnit.conUnitName == "branch")
                                                {
                                                    // This is the same split used for a converter box
                                                    // source. An entrance on the target puts the length
                                                    // on the target; otherwise it goes on the branch
                                                    // found by its first point.
                                                    if (connectPoint.Position == "entrance")
                                                    {
                                                        if (unit.PipingLength == 0)
                                                        {
                                                            unit.PipingLength = (0d).ToOutputUnitDialog(GarsaLin.Common.UnitCode.LengthUnit);
                                                        }

                                                        if (unit.ElbowPipe == 0)
                                                        {
                                                            unit.ElbowPipe = 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        BranchUnit branch = currChooseFloor.BranchUnitList.Find(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);
                                                        if (branch != null)
                                                        {
                                                            if (branch.PipingLength == 0)
                                                            {
                                                                branch.PipingLength = (0d).ToOutputUnitDialog(GarsaLin.Common.UnitCode.LengthUnit);
                                                            }

                                                            if (branch.ElbowPipe == 0)
                                                            {
                                                                branch.ElbowPipe = 0;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                    if (correspUnit.conUnitName == "branchT")
                                                    {
                                                        // The branchT case follows the same split, but its
                                                        // units sit in their own floor list, so the lookup
                                                        // below uses BranchTUnitList.
                                                        if (connectPoint.Position == "entrance")
                                                        {
                                                            if (unit.PipingLength == 0)
                                                            {
                                                                unit.PipingLength = (0d).ToOutputUnitDialog(GarsaLin.Common.UnitCode.LengthUnit);
                                                            }

                                                            if (unit.ElbowPipe == 0)
                                                            {
                                                                unit.ElbowPipe = 0;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            BranchUnit branchT = currChooseFloor.BranchTUnitList.Find(p => p.connectPointList[0].headPoint == correspUnit.tailPoint);
                                                            if (branchT != null)
                                                            {
                                                                if (branchT.PipingLength == 0)
                                                                {
                                                                    branchT.PipingLength = (0d).ToOutputUnitDialog(GarsaLin.Common.UnitCode.LengthUnit);
                                                                }

                                                                if (branchT.ElbowPipe == 0)
                                                                {
                                                                    branchT.ElbowPipe = 0;
                                                                }
                                                            }
                                                        }
                                                    }
                                        // The link is complete, so the next click starts a new
                                        // source.
                                        isMatching = false;

                                        //记录状态【로그 상태】
                                        UndoConnectPoint undoinfo = new UndoConnectPoint(cp1, connectPoint);
                                        // Each link produces one undo entry, holding the
                                        // source-side point returned by
                                        // ReverseSetRelatedUnitConnectPoint and the target point.
                                        List<UndoConnectPoint> undoinfoList = new List<UndoConnectPoint>();
                                        undoinfoList.Add(undoinfo);

                                        AddCommand addCommand = new AddCommand();

                                        // Only the connection-point slot of the undo target is
                                        // filled; every other slot is passed as null.
                                        addCommand.SetUndoTarget(null, undoinfoList, null, null, null, null);

                                        // The command is registered with the class-level undo
                                        // manager, together with the main form reference.
                                        m_undoManager.AddUndoCommand(addCommand, mMainForm);
                                        #endregion
                                        // Returning skips the selection toggle below, so the
                                        // target point ends up matched but not selected.
                                        return;
                                    }
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            // Clicking the selected point again unselects it and flips isMatching,
                            // which cancels a pending source. correspUnit itself is not cleared,
                            // so the isSameUnitLinked check on a later click still sees the old
                            // values.
                            connectPoint.isSelected = !connectPoint.isSelected;
                            isMatching = !isMatching;
                            return;
                        }
                        // Reached only when this click picked a new source. Example: with
                        // isMatching false and the point unselected, the point becomes selected
                        // and isMatching turns true.
                        connectPoint.isSelected = !connectPoint.isSelected;
                        if (connectPoint.isSelected)
                        {
                            isMatching = !isMatching;
                        }
                        // Stops the scan, so a click never selects more than one point.
                        break;
                    }
                }
                #endregion "1.2.第二轮(判断这个点是否为端点,尾端点是(0,0)就默认设置为选中).[두번째 라운드(이 점이 끝점인지 판단, 꼬리 끝점이 (0,0)이면 선택됨으로 기본 설정]"
            }
            catch (Exception exep)
            {
                Logger.Write("DrawConnectLines类中，判断是否选中分歧管连接点;IsSelectBranchConnectPoint()." + exep.ToString());
            }
        }

        /// <summary>
        /// Decides whether point cp on the clicked unit may join the pending source described by
        /// correspUnit. The outer chain selects on the target unit's type name, and the inner
        /// checks look at the source type and both positions. The first rule that fits returns at
        /// once. A target type that is not listed, or a pair no rule fits, falls through to false.
        /// Some refusals show a localized message box first, so this check has a visible side
        /// effect.
        /// </summary>
        private static bool IsUnitLinkingTo(Floor currChooseFloor, BaseUnit unit, ConnectPoint cp, CorrespondUnit correspUnit)
        {
            // Outdoor unit as target: its exit_first may take the entrance of an indoor unit,
            // branch, converter box, branchT or translator. Example: a branch 'entrance' source
            // onto odac 'exit_first' gives true. The same source onto 'exit_second' matches no
            // rule and gives false.
            if (unit.UnitName == "odac")
            {
                if (correspUnit.conUnitName == "idac"
                    && cp.Position == "exit_first" && correspUnit.Position == "entrance")
                {
                    return true;
                }

                if (correspUnit.conUnitName == "branch"
                    && cp.Position == "exit_first" && correspUnit.Position == "entrance")
                {
                    return true;
                }

                if (correspUnit.conUnitName == "modeconvert"
                    && cp.Position == "exit_first" && correspUnit.Position == "entrance")
                {
                    return true;
                }

                if (correspUnit.conUnitName == "branchT"
                    && cp.Position == "exit_first" && correspUnit.Position == "entrance")
                {
                    return true;
                }

                if (cp.Position == "exit_first" && correspUnit.conUnitName == "translator"
                    && correspUnit.Position == "entrance")
                {
                    return true;
                }

                // Water tank and radiant sources are accepted on exit_first whatever their own
                // position.
                if (cp.Position == "exit_first"
                    && (correspUnit.conUnitName == "watertank" || correspUnit.conUnitName == "radiant"))
                {
                    return true;
                }

                // A generator links exit_first to its entrance. The second outlet pair links only
                // while the floor holds exactly one generator.
                if (correspUnit.conUnitName == "generator")
                {
                    if (cp.Position == "exit_first" && correspUnit.Position == "entrance")
                        return true;

                    if (cp.Position == "exit_second" && correspUnit.Position == "entrance_second"
                        && currChooseFloor.GeneratorUntiList.Count == 1)
                    {
                        return true;
                    }
                }

                // A branchG source reaches the outdoor unit only through its second outlet and
                // second inlet.
                if (correspUnit.conUnitName == "branchG")
                {
                    if (cp.Position == "exit_second" && correspUnit.Position == "entrance_second")
                        return true;
                }
            }
            else
                if (unit.UnitName == "waterPipeLink")
                {
                    // Water pipe link as target: for generator, tank and radiant sources, exactly
                    // one of the two points must be an entrance. Example: source 'entrance' with
                    // cp 'exit_first' gives true, while both 'entrance' gives false.
                    if (correspUnit.conUnitName == "generator")
                    {
                        if ((correspUnit.Position == "entrance" && cp.Position != "entrance") ||
                          (correspUnit.Position != "entrance" && cp.Position == "entrance"))
                            return true;
                    }

                    if (correspUnit.conUnitName == "watertank")
                    {
                        if ((correspUnit.Position == "entrance" && cp.Position != "entrance") ||
                          (correspUnit.Position != "entrance" && cp.Position == "entrance"))
                            return true;
                    }

                    if (correspUnit.conUnitName == "radiant")
                    {
                        if ((correspUnit.Position == "entrance" && cp.Position != "entrance") ||
                          (correspUnit.Position != "entrance" && cp.Position == "entrance"))
                            return true;
                    }
                }
                else
                    if (unit.UnitName == "branchG")
                    {
                        // BranchG as target: a branch outlet may feed the branchG entrance.
                        if (correspUnit.conUnitName == "branch")
                        {
                            if ((correspUnit.Position != "entrance") && (cp.Position == "entrance"))
                                return true;
                        }

                        if (correspUnit.conUnitName == "generator")
                        {
                            // StartsWith rules out both 'entrance' and 'entrance_second' on the
                            // branchG side, so only its outlets can take a generator inlet.
                            if ((correspUnit.Position == "entrance") && (!cp.Position.StartsWith("entrance")))
                                return true;
                        }

                        if (correspUnit.conUnitName == "odac")
                        {
                            // An outdoor unit reaches a branchG only from exit_second to
                            // entrance_second, mirroring the odac rule above.
                            if ((correspUnit.Position == "exit_second") && (cp.Position == "entrance_second"))
                                return true;
                        }
                    }
                    else
                        if (unit.UnitName == "branch")
                        {
                            // Branch to branch needs exactly one entrance between the two points.
                            // Two entrances or two outlets fall to the existing-link test further
                            // down.
                            if (correspUnit.conUnitName == "branch")
                            {
                                if ((correspUnit.Position == "entrance" && cp.Position != "entrance") ||
                                  (correspUnit.Position != "entrance" && cp.Position == "entrance"))
                                    return true;
                            }

                            if (correspUnit.conUnitName == "branchG")
                            {
                                if (correspUnit.Position == "entrance" && cp.Position != "entrance")
                                    return true;
                            }

                            // With a branchT source, its entrance onto a branch outlet is
                            // accepted, and two outlets show the message and are refused. Two
                            // entrances fall through the later rules and end false.
                            if (correspUnit.conUnitName == "branchT")
                            {
                                if (correspUnit.Position == "entrance" && cp.Position != "entrance")
                                {
                                    return true;
                                }
                                else
                                    if (correspUnit.Position != "entrance" && cp.Position != "entrance")
                                    {
                                        // The message is shown from inside the check, so the
                                        // caller then also calls ShowInvalidLink for the same
                                        // click.
                                        string strMessage = Localization.GetShonMsg("24032");
                                        System.Windows.Forms.MessageBox.Show(strMessage);
                                        return false;
                                    }
                            }

                            // Indoor, outdoor, converter box, generator and translator sources
                            // each accept one or two fixed position pairs against the branch,
                            // checked in turn below.
                            if (correspUnit.conUnitName == "idac")
                            {
                                if (correspUnit.Position == "entrance" && cp.Position != "entrance")
                                    return true;
                            }

                            if (correspUnit.conUnitName == "odac")
                            {
                                if (correspUnit.Position == "exit_first" && cp.Position == "entrance")
                                    return true;
                            }

                            if (correspUnit.conUnitName == "modeconvert")
                            {
                                if ((correspUnit.Position == "entrance" && cp.Position != "entrance") ||
                                    (correspUnit.Position != "entrance" && cp.Position == "entrance"))
                                    return true;
                            }

                            if (correspUnit.conUnitName == "generator")
                            {
                                if (correspUnit.Position == "entrance" && cp.Position == "exit_first")
                                    return true;
                            }

                            if (correspUnit.conUnitName == "translator")
                            {
                                if (correspUnit.Position == "exit_second" && cp.Position == "entrance")
                                    return true;
                            }

                            // Reached for branch pairs that failed the first branch rule. The
                            // branch owning the source position is found, and the pair is still
                            // accepted if any of that branch's partners sits at one of this unit's
                            // points, meaning the two units are already linked. Example: two
                            // 'exit_first' points with no existing link between their units give
                            // false.
                            if (correspUnit.conUnitName == "branch")
                            {
                                BranchUnit analystBranch = null;

                                // An empty tailPoint (0,0) skips the lookup, so the answer is
                                // false.
                                if (!correspUnit.tailPoint.IsEmpty)
                                {
                                    foreach (BranchUnit branch in currChooseFloor.BranchUnitList)
                                    {
                                        //foreach手动增加的分歧管连接点和所有分歧管连接点
                                        bool isFound = false;
                                        // Stops at the first branch owning a point at the source
                                        // position. isFound lets the outer loop stop as well.
                                        foreach (ConnectPoint cp1 in branch.connectPointList)
                                        {
                                            if (cp1.headPoint == correspUnit.tailPoint)
                                            {
                                                analystBranch = branch;
                                                isFound = true;
                                                break;
                                            }
                                        }
                                        if (isFound)
                                        {
                                            break;
                                        }
                                    }

                                    if (analystBranch != null)
                                    {
                                        foreach (ConnectPoint branchCp in analystBranch.connectPointList)
                                        {
                                            // Points with no partner, or whose partner position is
                                            // still (0,0), cannot show an existing link and are
                                            // skipped.
                                            if (branchCp.tailUnit != null)
                                            {
                                                if (!branchCp.tailUnit.tailPoint.IsEmpty)
                                                {
                                                    foreach (ConnectPoint cp1 in unit.connectPointList)
                                                    {
                                                        if (cp1.headPoint == branchCp.tailUnit.tailPoint)
                                                        {
                                                            return true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                            if (unit.UnitName == "branchT")
                            {
                                // BranchT as target: indoor units attach to any non-entrance
                                // point, and outdoor exit_first attaches to the entrance.
                                // Generator, tank and radiant sources are accepted at any
                                // positions.
                                if (correspUnit.conUnitName == "idac" && cp.Position != "entrance")
                                {
                                    return true;
                                }

                                if (correspUnit.conUnitName == "odac"
                                    && correspUnit.Position == "exit_first" && cp.Position == "entrance")
                                {
                                    return true;
                                }

                                if (correspUnit.conUnitName == "generator")
                                {
                                    return true;
                                }

                                if (correspUnit.conUnitName == "watertank" || correspUnit.conUnitName == "radiant")
                                {
                                    return true;
                                }

                                // From a branch, a branch outlet onto the branchT entrance is
                                // accepted. A branch entrance onto a branchT outlet shows the
                                // message and is refused. Other pairs go on to the remaining
                                // checks, which end false.
                                if (correspUnit.conUnitName == "branch")
                                {
                                    if (correspUnit.Position != "entrance" && cp.Position == "entrance")
                                    {
                                        return true;
                                    }

                                    if (correspUnit.Position == "entrance" && cp.Position != "entrance")
                                    {
                                        string strMessage = Localization.GetShonMsg("24032");
                                        System.Windows.Forms.MessageBox.Show(strMessage);
                                        return false;
                                    }
                                }

                                // BranchT to branchT is always refused, with no message.
                                if (correspUnit.conUnitName == "branchT")
                                {
                                    return false;
                                }

                                // A converter box source is refused with the message, whatever the
                                // positions.
                                if (correspUnit.conUnitName == "modeconvert")
                                {
                                    string strMessage = Localization.GetShonMsg("24032");
                                    System.Windows.Forms.MessageBox.Show(strMessage);
                                    return false;
                                }
                            }
                            else
                                if (unit.UnitName == "generator")
                                {
                                    // Generator as target: outdoor exit_first joins the entrance.
                                    // The outdoor second outlet joins entrance_second only when
                                    // the floor holds a single generator.
                                    if (correspUnit.conUnitName == "odac")
                                    {
                                        if (cp.Position == "entrance" && correspUnit.Position == "exit_first")
                                            return true;

                                        if (currChooseFloor.GeneratorUntiList.Count == 1)
                                        {
                                            if ((cp.Position == "entrance_second") && (correspUnit.Position == "exit_second"))
                                                return true;
                                        }
                                    }

                                    // A branchG outlet, meaning any position not starting with
                                    // 'entrance', may feed the generator entrance.
                                    if (correspUnit.conUnitName == "branchG")
                                    {
                                        if (!correspUnit.Position.StartsWith("entrance") && cp.Position == "entrance")
                                        {
                                            return true;
                                        }
                                    }

                                    // For tank and radiant sources, a source entrance pairs only
                                    // with the generator's exit_first, and a source outlet with
                                    // any generator outlet. Example: a tank 'exit_first' onto
                                    // generator 'exit_second' gives true.
                                    if (correspUnit.conUnitName == "watertank")
                                    {
                                        if (correspUnit.Position == "entrance")
                                        {
                                            if (cp.Position == "exit_first")
                                            {
                                                return true;
                                            }
                                        }
                                        else
                                        {
                                            if (cp.Position != "entrance")
                                            {
                                                return true;
                                            }
                                        }
                                    }

                                    if (correspUnit.conUnitName == "radiant")
                                    {
                                        if (correspUnit.Position == "entrance")
                                        {
                                            if (cp.Position == "exit_first")
                                            {
                                                return true;
                                            }
                                        }
                                        else
                                        {
                                            if (cp.Position != "entrance")
                                            {
                                                return true;
                                            }
                                        }
                                    }

                                    // A branch exit_first may feed the generator entrance.
                                    if (correspUnit.conUnitName == "branch")
                                    {
                                        if (correspUnit.Position == "exit_first" && cp.Position == "entrance")
                                            return true;
                                    }
                                }
                                else
                                    if (unit.UnitName == "translator")
                                    {
                                        // Translator as target: a branch entrance takes the
                                        // translator's exit_second, and a converter box entrance
                                        // pairs with the translator entrance.
                                        if (correspUnit.conUnitName == "branch" &&
                                            correspUnit.Position == "entrance" && cp.Position == "exit_second")
                                        {
                                            return true;
                                        }

                                        if (correspUnit.conUnitName == "modeconvert" &&
                                            correspUnit.Position == "entrance" && cp.Position == "entrance")
                                        {
                                            return true;
                                        }

                                        // An indoor unit source is decided here: the result is
                                        // true only on exit_second, and the later rules are never
                                        // reached for it.
                                        if (correspUnit.conUnitName == "idac")
                                        {
                                            return cp.Position == "exit_second";
                                        }

                                        // A generator entrance pairs with the translator entrance,
                                        // and a generator outlet with any translator outlet.
                                        if (correspUnit.conUnitName == "generator")
                                        {
                                            if (correspUnit.Position == "entrance")
                                            {
                                                if (cp.Position == "entrance")
                                                {
                                                    return true;
                                                }
                                            }
                                            else
                                            {
                                                if (cp.Position != "entrance")
                                                {
                                                    return true;
                                                }
                                            }
                                        }

                                        // An inlet-to-inlet link with a branchT is accepted. For a
                                        // branchT outlet source, the message is shown and the
                                        // link is refused.
                                        if (correspUnit.conUnitName == "branchT")
                                        {
                                            if (correspUnit.Position == "entrance")
                                            {
                                                if (cp.Position == "entrance")
                                                {
                                                    return true;
                                                }
                                            }
                                            else
                                            {
                                                string strMessage = Localization.GetShonMsg("24032");
                                                System.Windows.Forms.MessageBox.Show(strMessage);
                                                return false;
                                            }
                                        }

                                        if (correspUnit.conUnitName == "odac")
                                        {
                                            if (correspUnit.Position == "exit_first" && cp.Position == "entrance")
                                            {
                                                return true;
                                            }
                                        }

                                        // A water tank source is decided here: only exit_first
                                        // qualifies.
                                        if (correspUnit.conUnitName == "watertank")
                                        {
                                            return cp.Position == "exit_first";
                                        }

                                        // Translator to translator is accepted only when the
                                        // translator owning the source position already has a
                                        // partner at one of this unit's points.
                                        if (correspUnit.conUnitName == "translator")
                                        {
                                            TranslatorUnit analystTranslator = null;
                                            if (!correspUnit.tailPoint.IsEmpty)
                                            {
                                                foreach (TranslatorUnit translator in currChooseFloor.TranslatorUnitList)
                                                {
                                                    //foreach手动增加的翻译器连接点和所有的翻译器连接点
                                                    bool isFound = false;
                                                    foreach (ConnectPoint cp1 in translator.connectPointList)
                                                    {
                                                        if (cp1.headPoint == correspUnit.tailPoint)
                                                        {
                                                            analystTranslator = translator;
                                                            isFound = true;
                                                            break;
                                                        }
                                                    }
                                                    if (isFound)
                                                    {
                                                        break;
                                                    }
                                                }

                                                if (analystTranslator != null)
                                                {
                                                    foreach (ConnectPoint translatorCp in analystTranslator.connectPointList)
                                                    {
                                                        if (translatorCp.tailUnit != null)
                                                        {
                                                            if (!translatorCp.tailUnit.tailPoint.IsEmpty)
                                                            {
                                                                foreach (ConnectPoint cp1 in unit.connectPointList)
                                                                {
                                                                    if (cp1.headPoint == translatorCp.tailUnit.tailPoint)
                                                                    {
                                                                        return true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Branch sources that missed the first branch rule above
                                        // get the same existing-link test used for branch targets.
                                        if (correspUnit.conUnitName == "branch")
                                        {
                                            BranchUnit analystBranch = null;

                                            if (!correspUnit.tailPoint.IsEmpty)
                                            {
                                                foreach (BranchUnit branch in currChooseFloor.BranchUnitList)
                                                {
                                                    //foreach手动增加的分歧管连接点和所有分歧管连接点
                                                    bool isFound = false;
                                                    foreach (ConnectPoint cp1 in branch.connectPointList)
                                                    {
                                                        if (cp1.headPoint == correspUnit.tailPoint)
                                                        {
                                                            analystBranch = branch;
                                                            isFound = true;
                                                            break;
                                                        }
                                                    }
                                                    if (isFound)
                                                    {
                                                        break;
                                                    }
                                                }

                                                if (analystBranch != null)
                                                {
                                                    foreach (ConnectPoint branchCp in analystBranch.connectPointList)
                                                    {
                                                        if (branchCp.tailUnit != null)
                                                        {
                                                            if (!branchCp.tailUnit.tailPoint.IsEmpty)
                                                            {
                                                                foreach (ConnectPoint cp1 in unit.connectPointList)
                                                                {
                                                                    if (cp1.headPoint == branchCp.tailUnit.tailPoint)
                                                                    {
                                                                        return true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                        if (unit.UnitName == "idac")
                                        {
                                            // Indoor unit as target: the clicked point's position
                                            // is not checked. Outdoor exit_first, translator
                                            // exit_second, and any non-entrance point of a branch,
                                            // branchT or converter box are accepted.
                                            if (correspUnit.conUnitName == "odac" && correspUnit.Position == "exit_first")
                                            {
                                                return true;
                                            }

                                            if (correspUnit.conUnitName == "translator")
                                            {
                                                return correspUnit.Position == "exit_second";
                                            }

                                            if ((correspUnit.conUnitName == "branch" && correspUnit.Position != "entrance")
                                                || (correspUnit.conUnitName == "branchT" && correspUnit.Position != "entrance")
                                                || (correspUnit.conUnitName == "modeconvert" && correspUnit.Position != "entrance"))
                                            {
                                                return true;
                                            }
                                        }
                                        else
                                            if (unit.UnitName == "modeconvert")
                                            {
                                                // Converter box as target: outdoor exit_first joins
                                                // its entrance, and a branch needs exactly one
                                                // entrance between the pair. A branchT outlet is
                                                // refused with the message, and an indoor unit joins
                                                // any non-entrance converter point.
                                                if (correspUnit.conUnitName == "odac"
                                                && correspUnit.Position == "exit_first" && cp.Position == "entrance")
                                                {
                                                    return true;
                                                }

                                                if (correspUnit.conUnitName == "branch")
                                                {
                                                    if (correspUnit.Position == "entrance" && cp.Position != "entrance"
                                                        || correspUnit.Position != "entrance" && cp.Position == "entrance")
                                                        return true;
                                                }

                                                if (correspUnit.conUnitName == "branchT")
                                                {
                                                    if (correspUnit.Position != "entrance")
                                                    {
                                                        string strMessage = Localization.GetShonMsg("24032");
                                                        System.Windows.Forms.MessageBox.Show(strMessage);
                                                        return false;
                                                    }
                                                }

                                                if (correspUnit.conUnitName == "idac" && cp.Position != "entrance")
                                                {
                                                    return true;
                                                }
                                            }
                                            else
                                                if (unit.UnitName == "watertank")
                                                {
                                                    // Water tank as target: only the source position
                                                    // counts. Generator outlets, translator exit_first
                                                    // and water pipe link outlets are accepted.
                                                    if (correspUnit.conUnitName == "generator")
                                                    {
                                                        return correspUnit.Position != "entrance";
                                                    }

                                                    if (correspUnit.conUnitName == "translator")
                                                    {
                                                        return correspUnit.Position == "exit_first";
                                                    }

                                                    if (correspUnit.conUnitName == "waterPipeLink"
                                                        && correspUnit.Position != "entrance")
                                                    {
                                                        return true;
                                                    }
                                                }
                                                else
                                                    if (unit.UnitName == "radiant")
                                                    {
                                                        // Radiant as target: translator, generator and water
                                                        // pipe link sources are accepted from any
                                                        // non-entrance position.
                                                        if ((correspUnit.conUnitName == "translator" && correspUnit.Position != "entrance") ||
                                                            (correspUnit.conUnitName == "generator" && correspUnit.Position != "entrance"))
                                                        {
                                                            return true;
                                                        }

                                                        if (correspUnit.conUnitName == "waterPipeLink"
                                                            && correspUnit.Position != "entrance")
                                                        {
                                                            return true;
                                                        }
                                                    }
            // The result when the target type has no rule list or no rule matched.
            return false;
        }
        #endregion "IsSelectConnectPoint(),判断是否选中连接点"

        #region "ResetRelatedUnitsSystemNum,根据系统反向重设指定系统号设备的系统号及相关该系统设备系统号"
        /// <summary>
        /// 根据系统反向重设指定系统号设备的系统号及相关该系统设备系统号
        /// </summary>
        public static void ResetRelatedUnitsSystemNum(ProjectInfo project, Floor floor, CorrespondUnit correspUnit)
        {
            // Finds the branch, branchT or generator drawn at correspUnit.tailPoint and gives it
            // correspUnit.SystemNum. It then repeats from each of that unit's outlet partners, so
            // a number spreads downstream. Failures are logged and the walk stops where it failed.
            try
            {
                // An empty tailPoint (0,0) means no partner position was recorded, so there is no
                // unit to look up.
                if (correspUnit.tailPoint.IsEmpty)
                {
                    return;
                }


                // Every floor of the project is searched in turn, branches first, then branchTs,
                // then generators.
                foreach (Floor ffloor in project.AllFloor)
                {
                    floor = ffloor;
                    foreach (BranchUnit unit in floor.BranchUnitList)
                    {
                        // IsChoose is the unit's hit test at the given position. The first unit
                        // hit ends the whole call, on this floor and all remaining ones.
                        if (unit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            // An equal number stops the walk, which also ends recursion when links
                            // lead back to a unit that was already renumbered. Example: a branch
                            // holds '1' and correspUnit holds '2', so the branch is set to '2',
                            // its partner descriptors get '2', and each outlet partner is visited.
                            // A downstream branch already at '2' returns at once.
                            if (unit.SystemNum != correspUnit.SystemNum)
                            {
                                unit.SystemNum = correspUnit.SystemNum;
                                DrawConnectLines.ResetUnitConnectPointCorrespondUnitSystemNum(unit);

                                // Only outlets are followed, so the walk never turns back toward
                                // the upstream side. The partner descriptors already carry the new
                                // number when they are passed in.
                                foreach (ConnectPoint cp in unit.connectPointList)
                                {
                                    if (cp.Position != "entrance" && cp.tailUnit != null)
                                    {
                                        DrawConnectLines.ResetRelatedUnitsSystemNum(project, floor, cp.tailUnit);
                                    }
                                }
                            }
                            // Returns even when the number already matched and nothing changed.
                            return;
                        }
                    }

                    // The same steps run for branchT units when no branch was hit on this floor.
                    foreach (BranchUnit unit in floor.BranchTUnitList)
                    {
                        if (unit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            if (unit.SystemNum != correspUnit.SystemNum)
                            {
                                unit.SystemNum = correspUnit.SystemNum;
                                DrawConnectLines.ResetUnitConnectPointCorrespondUnitSystemNum(unit);

                                foreach (ConnectPoint cp in unit.connectPointList)
                                {
                                    if (cp.Position != "entrance" && cp.tailUnit != null)
                                    {
                                        DrawConnectLines.ResetRelatedUnitsSystemNum(project, floor, cp.tailUnit);
                                    }
                                }
                            }
                            return;
                        }
                    }

                    // The same steps run for generators, the last kind searched on each floor.
                    foreach (GeneratorUnti unit in floor.GeneratorUntiList)
                    {
                        if (unit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            if (unit.SystemNum != correspUnit.SystemNum)
                            {
                                unit.SystemNum = correspUnit.SystemNum;
                                DrawConnectLines.ResetUnitConnectPointCorrespondUnitSystemNum(unit);

                                foreach (ConnectPoint cp in unit.connectPointList)
                                {
                                    if (cp.Position != "entrance" && cp.tailUnit != null)
                                    {
                                        DrawConnectLines.ResetRelatedUnitsSystemNum(project, floor, cp.tailUnit);
                                    }
                                }
                            }
                            return;
                        }
                    }
                }

            }
            catch (Exception exep)
            {
                Logger.Write("DrawConnectLines类中，重新设定相关设备系统号有异常;ResetRelatedUnitsSystemNum()." + exep.ToString());
            }
        }

        /// <summary>
        /// Copies the unit's system number, null included, into every partner descriptor its points
        /// hold. Points with no partner are skipped. Failures are logged and the remaining points
        /// are left unchanged.
        /// </summary>
        private static void ResetUnitConnectPointCorrespondUnitSystemNum(BaseUnit unit)
        {
            try
            {
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.tailUnit == null)
                    { }
                    else
                        cp.tailUnit.SystemNum = unit.SystemNum;
                }
            }
            catch (Exception exep)
            {
                Logger.Write("DrawConnectLines类中，重新设定外机连接点对应部件的系统号有异常;ResetODACUnitConnectPointCorrespondUnitSystemNum()." + exep.ToString());
            }
        }


        #endregion
        #endregion "1 选中管道连接点并画线至可连接部件【튜빙 연결부를 선택하고 연결 가능한 부품에 선을 그림】"

        #endregion "_Functions"
    }
}
