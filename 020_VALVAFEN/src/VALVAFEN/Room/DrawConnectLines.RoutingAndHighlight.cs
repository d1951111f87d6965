/*
 * Builds a connect line on a floor out of straight segments. The ordinate routines move the line's
 * end vertically toward a target gap point by recursing once per offset step, and snap it when it
 * lands within one step. They append ConnectLine segments to floor.conLineList, then either pass
 * the end to IncreaseAbscissa or DecreaseAbscissa or close the route to primeTailPoint themselves.
 * Each append is checked by IsConnectLineExited, which can stretch an existing segment instead.
 * The remaining methods link connect points to units, set pipe flags by line type, and hit-test
 * connect points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;


namespace VALVAFEN.Room
{
    //绘制连接线
    public partial class DrawConnectLines
    {
        #region 连接线纵坐标增加
        /// <summary>
        /// 连接线纵坐标增加
        /// </summary>
        /// <param name="offset">位移量</param>
        /// <param name="point1">连接线头部坐标</param>
        /// <param name="point2">连接线尾部坐标</param>
        /// <param name="point">目标连接点找到的房间夹缝点</param>
        /// <param name="floor">目标层高</param>
        private static void IncreaseOrdinate(bool isInRoom, int offset, System.Drawing.Point point1, System.Drawing.Point point2, System.Drawing.Point point,
            System.Drawing.Point primeHeadPoint, System.Drawing.Point primeTailPoint, string unitTowards, Floor floor, Guid lineType, bool isWaterTankPipe)
        {
            // Walks point2 toward point.Y with Y increasing, one recursive call per offset step.
            // It then records the vertical segment from point1 and finishes the route toward
            // primeTailPoint. Point is a value type, so each call changes only its own copies; the
            // only lasting effect is the segments appended to floor.conLineList. A head and tail
            // that both sit at the origin are taken as no line, and nothing is added.
            if (point1.X == 0 && point1.Y == 0 && point2.X == 0 && point2.Y == 0)
            {
                return;
            }
            // An exception anywhere below is logged and ends routing for this line. Segments
            // appended before the failure stay in floor.conLineList.
            try
            {
                // When the room check is switched off this stays true, so stepping ignores room
                // boundaries and stops only on the Y comparison.
                bool isInroom = true;
                if (isInRoom)
                {
                    // With isInRoom set, the current end must lie inside some room's drawn shapes
                    // for stepping to go on. Once a step takes it outside every room, that step is
                    // undone by pulling Y back by offset.
                    isInroom = IsInRoom(point2, floor);
                    if (!isInroom)
                    {
                        point2.Y -= offset;
                        RoomUnit room = new RoomUnit();
                        IsInRoom(point2, floor, ref room);//找出所在的房间
                    }
                }
                // Stepping goes on only while point2 is still above point (smaller Y) and, when
                // checked, still inside a room. Example: point2.Y = 100, point.Y = 125, offset =
                // 10 gives calls at 110, 120 and 130. At 130 the test fails and the segment logic
                // below runs. offset has to be positive for the stepping to reach this stop.
                if (isInroom && point2.Y < point.Y)
                {
                    point2.Y += offset;
                    // Each step is a new call carrying a copy of point2, so recursion depth grows
                    // with the gap divided by offset. A gap of 300 with offset 10 goes about 30
                    // calls deep.
                    IncreaseOrdinate(isInRoom, offset, point1, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType, isWaterTankPipe);
                }
                else
                {
                    // Absolute vertical gap between where stepping stopped and the target. In the
                    // example above it is |130 - 125| = 5, which is within offset, so the end gets
                    // snapped. A larger gap arises when stepping stopped at a room edge, or when
                    // point2 started below point by more than offset.
                    int daValue = point2.Y - point.Y;
                    if (daValue < 0)
                    {
                        daValue *= (-1);
                    }
                    VALVAFEN.ACSystem.ConnectLine conLine;
                    if (daValue <= offset)
                    {
                        // Vertical segment from the original head down to the end, snapped onto
                        // the target's Y.
                        conLine = new VALVAFEN.ACSystem.ConnectLine();
                        conLine.primeHeadPoint = primeHeadPoint;
                        conLine.primeTailPoint = primeTailPoint;
                        conLine.headPoint = point1;
                        // Snapping makes the following horizontal phase start exactly on the gap
                        // point's row. This snapped value is also what the X comparison further
                        // down works from.
                        point2.Y = point.Y;
                        conLine.tailPoint = point2;
                        conLine.LineType = lineType;
                        conLine.IsWaterTankPipe = isWaterTankPipe;
                        // IsConnectLineExited may stretch a matching segment of the same route
                        // instead of reporting a plain duplicate. Only a segment it does not
                        // absorb is appended.
                        if (!IsConnectLineExited(conLine, floor.conLineList))
                        {
                            // The segment that still starts at the route's own head is pinned. The
                            // flag is set after the existence check, so a segment absorbed by that
                            // check receives the candidate's earlier flag value, not this one.
                            if (conLine.headPoint == primeHeadPoint)
                            {
                                conLine.isCanMoved = false;
                            }
                            floor.conLineList.Add(conLine);
                        }
                        // When the snapped end sits exactly on the gap point, the route is
                        // completed from point to primeTailPoint with one or two extra segments.
                        // Their shape depends on unitTowards.
                        if (point2.X == point.X)
                        {
                            // For a right-facing unit, an extra vertical leg runs from point down
                            // or up to primeTailPoint's Y before the final leg. point itself is
                            // changed, and the change carries into everything later in this call.
                            if (unitTowards == "right")
                            {
                                conLine = new VALVAFEN.ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                // After this assignment point is the corner (point.X,
                                // primeTailPoint.Y), which is also the head of the final leg
                                // below.
                                point.Y = primeTailPoint.Y;
                                conLine.tailPoint = point;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }

                            }
                            else if (unitTowards == "up" || unitTowards == "down")
                            {
                                conLine = new VALVAFEN.ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                point.X = primeTailPoint.X;
                                conLine.tailPoint = point;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }

                            }

                            // Final pinned leg from the possibly adjusted point into
                            // primeTailPoint. For any other unitTowards value point is unchanged,
                            // so this is one direct segment from the gap point to the tail. If
                            // point already equals primeTailPoint, the zero-length line is
                            // reported as existing and skipped.
                            conLine = new VALVAFEN.ACSystem.ConnectLine();
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                            {
                                floor.conLineList.Add(conLine);
                            }
                        }
                    }
                    else
                    {
                        // The gap was larger than offset, so the segment is kept exactly where
                        // stepping stopped, with no snapping. The horizontal phase below continues
                        // from that unsnapped end.
                        conLine = new VALVAFEN.ACSystem.ConnectLine();
                        conLine.primeHeadPoint = primeHeadPoint;
                        conLine.primeTailPoint = primeTailPoint;
                        conLine.headPoint = point1;
                        conLine.tailPoint = point2;
                        conLine.LineType = lineType;
                        conLine.IsWaterTankPipe = isWaterTankPipe;
                        if (!IsConnectLineExited(conLine, floor.conLineList))
                        {
                            floor.conLineList.Add(conLine);
                        }
                    }

                    // Horizontal phase: the stopped end becomes both head and tail for the
                    // abscissa routines, which take over when it lies left or right of point. The
                    // comparison uses point as it stands after any adjustments made above.
                    if (point2.X < point.X)
                    {
                        IncreaseAbscissa(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType, isWaterTankPipe);
                    }
                    else if (point2.X > point.X)
                    {
                        DecreaseAbscissa(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType, isWaterTankPipe);
                    }
                    else if (point2.X == point.X)
                    {
                        conLine = new VALVAFEN.ACSystem.ConnectLine();
                        // The gap point shares the tail's X, so one pinned segment from point2 to
                        // the tail is enough.
                        if (point.X == primeTailPoint.X)
                        {
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point2;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                            {
                                floor.conLineList.Add(conLine);
                            }

                        }
                        else
                        {
                            // Otherwise the route first goes from point2 to the gap point. When
                            // point2 equals point this line has zero length, and the existence
                            // check skips it.
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point2;
                            conLine.tailPoint = point;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                            {
                                floor.conLineList.Add(conLine);
                            }


                            // Gap point level with the tail: one pinned leg closes the route.
                            if (point.Y == primeTailPoint.Y)
                            {
                                conLine = new VALVAFEN.ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }
                            }
                            else
                            {
                                // Otherwise an L-shaped finish: a horizontal leg from point to the
                                // corner (primeTailPoint.X, point.Y), then a pinned vertical leg
                                // into the tail. Example: point (40, 80) and tail (90, 200) give
                                // the corner (90, 80).
                                conLine = new VALVAFEN.ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                // point2 is reused as the corner so the following pinned leg can
                                // start from it.
                                point2 = point;
                                point2.X = primeTailPoint.X;
                                conLine.tailPoint = point2;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }

                                conLine = new VALVAFEN.ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point2;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The message carries the exception text, and the method returns normally with
                // whatever was appended so far.
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，修正纵坐标(增加)有异常;IncreaseOrdinate()." + exception.ToString());
            }
        }
        #endregion

        #region 连接线纵坐标减少
        /// <summary>
        /// 连接线纵坐标减少
        /// </summary>
        /// <param name="offset">位移量</param>
        /// <param name="point1">连接线头部坐标</param>
        /// <param name="point2">连接线尾部坐标</param>
        /// <param name="point">目标连接点找到的房间夹缝点</param>
        /// <param name="floor">目标层高</param>
        private static void DecreaseOrdinate(bool isInRoom, int offset, System.Drawing.Point point1, System.Drawing.Point point2, System.Drawing.Point point,
            System.Drawing.Point primeHeadPoint, System.Drawing.Point primeTailPoint, string unitTowards, Floor floor, Guid lineType, bool isWaterTankPipe)
        {
            // Mirror of IncreaseOrdinate: point2 is walked toward point.Y with Y decreasing, one
            // recursive call per offset step. It differs in two places. There is no early return
            // for a head and tail at the origin. For an aligned end, the extra leg is built only
            // for "right" and "up", so a "down" unit goes straight from point to the tail.
            try
            {
                bool isInroom = true;
                if (isInRoom)
                {
                    // When the current end has left every room, Y is pushed back by offset to undo
                    // the last upward step, and stepping stops.
                    isInroom = IsInRoom(point2, floor);
                    if (!isInroom)
                    {
                        point2.Y += offset;
                        RoomUnit room = new RoomUnit();
                        IsInRoom(point2, floor, ref room);//找出所在的房间
                    }
                }
                // Example: point2.Y = 200, point.Y = 172, offset = 10 steps to 190, 180 and 170.
                // Because 170 is not below 172's position, stepping stops with a gap of 2, which
                // is within offset and gets snapped to 172.
                if (isInroom && point2.Y > point.Y)
                {
                    point2.Y -= offset;
                    DecreaseOrdinate(isInRoom, offset, point1, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType, isWaterTankPipe);
                }
                else
                {
                    // The sign is dropped, so the gap is measured the same way as in
                    // IncreaseOrdinate despite the reversed subtraction.
                    int daValue = point.Y - point2.Y;
                    if (daValue < 0)
                    {
                        daValue *= (-1);
                    }
                    VALVAFEN.ACSystem.ConnectLine conLine;
                    // Within one step the end is snapped onto the target row; beyond it the end
                    // stays where stepping stopped.
                    if (daValue <= offset)
                    {
                        conLine = new VALVAFEN.ACSystem.ConnectLine();
                        conLine.primeHeadPoint = primeHeadPoint;
                        conLine.primeTailPoint = primeTailPoint;
                        conLine.headPoint = point1;
                        point2.Y = point.Y;
                        conLine.tailPoint = point2;
                        conLine.LineType = lineType;
                        conLine.IsWaterTankPipe = isWaterTankPipe;
                        if (!IsConnectLineExited(conLine, floor.conLineList))
                        {
                            // Pinned only when this segment still begins at the route's original
                            // head, with the same ordering caveat as in IncreaseOrdinate.
                            if (conLine.headPoint == primeHeadPoint)
                            {
                                conLine.isCanMoved = false;
                            }
                            floor.conLineList.Add(conLine);
                        }
                        // The aligned-end completion matches IncreaseOrdinate. point is modified
                        // in place, and the change carries into the X comparison further down.
                        if (point2.X == point.X)
                        {
                            if (unitTowards == "right")
                            {
                                conLine = new VALVAFEN.ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                point.Y = primeTailPoint.Y;
                                conLine.tailPoint = point;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }

                            }
                            else if (unitTowards == "up")
                            {
                                conLine = new VALVAFEN.ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                point.X = primeTailPoint.X;
                                conLine.tailPoint = point;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }

                            }

                            // Pinned final leg from the possibly adjusted point to the route tail.
                            // Any unitTowards other than "right" or "up" reaches the tail directly
                            // from the gap point.
                            conLine = new VALVAFEN.ACSystem.ConnectLine();
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                            {
                                floor.conLineList.Add(conLine);
                            }
                        }
                    }
                    else
                    {
                        // Gap exceeds offset, so the end is kept where stepping stopped.
                        conLine = new VALVAFEN.ACSystem.ConnectLine();
                        conLine.primeHeadPoint = primeHeadPoint;
                        conLine.primeTailPoint = primeTailPoint;
                        conLine.headPoint = point1;
                        conLine.tailPoint = point2;
                        conLine.LineType = lineType;
                        conLine.IsWaterTankPipe = isWaterTankPipe;
                        if (!IsConnectLineExited(conLine, floor.conLineList))
                        {
                            floor.conLineList.Add(conLine);
                        }
                    }

                    // Horizontal phase with the same branching as IncreaseOrdinate. Left of point
                    // goes to IncreaseAbscissa, right of it to DecreaseAbscissa, and an aligned
                    // end is finished here.
                    if (point2.X < point.X)
                    {
                        IncreaseAbscissa(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType, isWaterTankPipe);
                    }
                    else if (point2.X > point.X)
                    {
                        DecreaseAbscissa(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType, isWaterTankPipe);
                    }
                    else if (point2.X == point.X)
                    {
                        conLine = new VALVAFEN.ACSystem.ConnectLine();
                        // Tail directly above or below the aligned end: a single pinned segment
                        // closes the route.
                        if (point.X == primeTailPoint.X)
                        {
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point2;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                            {
                                floor.conLineList.Add(conLine);
                            }
                        }
                        else
                        {
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point2;
                            conLine.tailPoint = point;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                            {
                                floor.conLineList.Add(conLine);
                            }


                            // Gap point level with the tail: one pinned horizontal leg finishes.
                            if (point.Y == primeTailPoint.Y)
                            {
                                conLine = new VALVAFEN.ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }
                            }
                            else
                            {
                                // L-shaped finish through the corner (primeTailPoint.X, point.Y),
                                // with only the last leg pinned.
                                conLine = new VALVAFEN.ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                point2 = point;
                                point2.X = primeTailPoint.X;
                                conLine.tailPoint = point2;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }

                                conLine = new VALVAFEN.ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point2;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Logged and swallowed; segments appended before the exception remain.
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，修正纵坐标(减少)有异常;DecreaseOrdinate()." + exception.ToString());
            }
        }
        #endregion

        #region 判断连接线是否已存在
        /// <summary>
        /// 判断连接线是否已存在
        /// </summary>
        /// <param name="conLine">连接线对象</param>
        /// <param name="conLineList">连接线对象列表</param>
        /// <returns></returns>
        private static bool IsConnectLineExited(VALVAFEN.ACSystem.ConnectLine conLine, List<VALVAFEN.ACSystem.ConnectLine> conLineList)
        {
            // Returns true when the candidate must not be appended. That is the case when it has
            // zero length, when it was folded into a segment of the same route, when an identical
            // segment is stored, or when the reverse route holds it backwards. Only the folding
            // case changes stored segments.
            bool isExited = false;
            try
            {
                // A line whose head equals its tail adds nothing and is reported as existing
                // without scanning the list.
                if (conLine.headPoint == conLine.tailPoint)
                {
                    isExited = true;
                }
                if (!isExited)
                {
                    foreach (VALVAFEN.ACSystem.ConnectLine cl in conLineList)
                    {
                        // Only segments of the same route (same prime head and prime tail) can
                        // absorb the candidate.
                        if (cl.primeHeadPoint != conLine.primeHeadPoint || cl.primeTailPoint != conLine.primeTailPoint)
                        {
                            continue;
                        }
                        // A stored segment whose head X equals the candidate's tail X gets its
                        // tail Y stretched to the candidate's tail Y and takes the candidate's
                        // pinned flag. Example: stored (50,10)-(50,40) and candidate tail (50,70)
                        // make the stored tail (50,70). The loop does not break, so each matching
                        // segment of the route is adjusted.
                        if (cl.headPoint.X == conLine.tailPoint.X)
                        {
                            cl.tailPoint = new Point(cl.tailPoint.X, conLine.tailPoint.Y);
                            cl.isCanMoved = conLine.isCanMoved;
                            isExited = true;
                        }
                        else if (cl.headPoint.Y == conLine.tailPoint.Y)
                        {
                            cl.tailPoint = new Point(conLine.tailPoint.X, cl.tailPoint.Y);
                            cl.isCanMoved = conLine.isCanMoved;
                            isExited = true;
                        }
                    }
                }
                if (!isExited)
                {
                    foreach (VALVAFEN.ACSystem.ConnectLine cl in conLineList)
                    {
                        // Exact head and tail duplicate, regardless of which route stored it.
                        if (cl.headPoint == conLine.headPoint && cl.tailPoint == conLine.tailPoint)
                        {
                            isExited = true;
                            break;
                        }
                    }
                }
                if (!isExited)
                {
                    foreach (VALVAFEN.ACSystem.ConnectLine cl in conLineList)
                    {
                        // The same segment stored backwards by the reverse route, with prime head
                        // and tail swapped, so it is not stored a second time in the opposite
                        // direction.
                        if (cl.tailPoint == conLine.headPoint && cl.headPoint == conLine.tailPoint
                            && cl.primeTailPoint == conLine.primeHeadPoint && cl.primeHeadPoint == conLine.primeTailPoint)
                        {
                            isExited = true;
                            break;
                        }
                    }
                }
                return isExited;
            }
            catch (Exception exception)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，判断连接线是否已存在;IsConnectLineExited()." + exception.ToString());
            }
            // After an exception the value found so far is returned, so an interrupted check can
            // still report false.
            return isExited;
        }
        #endregion

        #region 判断连接线是否已存在
        /// <summary>
        /// 判断连接线是否已存在
        /// </summary>
        /// <param name="primeHeadPoint">线的起点坐标</param>
        /// <param name="primeTailPoint">线的终点坐标</param>
        /// <param name="conLineList">连接线对象列表</param>
        /// <returns></returns>
        private static bool IsConnectLineExited(Point primeHeadPoint, Point primeTailPoint, List<VALVAFEN.ACSystem.ConnectLine> conLineList)
        {
            // Only checks whether any stored segment belongs to the route from primeHeadPoint to
            // primeTailPoint. The reverse direction does not count, and an empty list gives false.
            bool isExited = false;
            try
            {
                foreach (VALVAFEN.ACSystem.ConnectLine cl in conLineList)
                {
                    if (cl.primeHeadPoint == primeHeadPoint && cl.primeTailPoint == primeTailPoint)
                    {
                        isExited = true;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，判断连接线是否已存在;IsConnectLineExited()." + exception.ToString());
            }
            return isExited;
        }
        #endregion

        #region 给线上的配置净配管属性赋value
        /// <summary>
        /// 给线上的配置净配管属性赋value
        /// </summary>
        /// <param name="headPoint">线的头部坐标</param>
        /// <param name="primeHeadPoint">线的起点坐标</param>
        /// <param name="primeTailPoint">线的终点坐标</param>
        /// <param name="conLineList">存储线的列表</param>
        private static void SetConnectLineType(Point headPoint, Point primeHeadPoint, Point primeTailPoint, List<VALVAFEN.ACSystem.ConnectLine> conLineList, bool isWaterTankPipe, bool isErrorPipe)
        {
            try
            {
                // Gathers the line types that make up this chain: the type of the first stored
                // segment ending at headPoint, plus the type of each segment of the route.
                // Duplicates in the list do no harm, because it is only used for membership tests.
                List<Guid> lines = new List<Guid>();//该链条中可能出现的所有类型的线
                foreach (VALVAFEN.ACSystem.ConnectLine cl in conLineList)
                {
                    // Only the first segment ending at headPoint is taken, and it may belong to
                    // another route.
                    if (cl.tailPoint == headPoint)
                    {
                        lines.Add(cl.LineType);
                        break;
                    }
                }
                foreach (VALVAFEN.ACSystem.ConnectLine cl in conLineList)
                {
                    if (cl.primeHeadPoint == primeHeadPoint && cl.primeTailPoint == primeTailPoint)
                    {
                        lines.Add(cl.LineType);
                    }
                }
                // Selection is by line type, not by route. Any segment in the whole list sharing
                // one of the gathered types is updated. Example: if this route uses type A and an
                // unrelated route also uses A, both get the new IsWaterTankPipe and IsErrorPipe
                // values.
                List<VALVAFEN.ACSystem.ConnectLine> conLineListAreadyHas = conLineList.Where(cl => lines.Contains(cl.LineType)).ToList();
                foreach (VALVAFEN.ACSystem.ConnectLine cl in conLineListAreadyHas)
                {
                    cl.IsWaterTankPipe = isWaterTankPipe;
                    cl.IsErrorPipe = isErrorPipe;//给线上的配置净配管属性赋value
                }
            }
            catch (Exception exception)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，判断连接线是否已存在;IsConnectLineExited()." + exception.ToString());
            }
        }
        #endregion

        #region 判断需要连接的头部、尾部坐标是否在房间内
        /// <summary>
        /// 判断需要连接的头部、尾部坐标是否在房间内
        /// </summary>
        /// <param name="point1">连接线头部坐标</param>
        /// <param name="point2">连接线尾部坐标</param>
        /// <param name="floor">目标层高</param>
        private static bool IsInRoom(Point point1, Point point2, Floor floor)
        {
            try
            {
                RoomUnit room1 = new RoomUnit();
                RoomUnit room2 = new RoomUnit();
                bool result = false;
                IsInRoom(point1, floor, ref room1);
                IsInRoom(point2, floor, ref room2);
                return result;
            }
            catch (Exception exception)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，判断需要连接的头部、尾部坐标是否在房间内;IsInRoom()." + exception.ToString());
            }
            return false;
        }
        #endregion

        #region 判断连接点是否在房间内
        /// <summary>
        /// 判断连接点是否在房间内
        /// </summary>
        /// <param name="point">目标连接点</param>
        /// <param name="floor">目标层高</param>
        /// <param name="room">为找到的房间</param>
        private static bool IsInRoom(System.Drawing.Point point, Floor floor, ref RoomUnit room)
        {
            try
            {
                // Scans rooms in AllRoomUnit order and each room's drawn shapes in order. The
                // first shape whose IsChoose hit test accepts the point decides, so with
                // overlapping rooms the earlier one wins. When nothing matches, room keeps the
                // value it was passed and the result is false.
                foreach (RoomUnit rl in floor.AllRoomUnit)
                {
                    foreach (VALVAFEN.Draw.DrawBase db in rl.AllDrawBase)
                    {
                        if (db.IsChoose(point.X, point.Y))
                        {
                            room = rl;
                            return true;//只要找到一个满足条件的就直接返回。
                        }
                    }
                }
                return false;
            }
            catch (Exception exception)
            {
                // A failing hit test ends the scan, and the point is reported as outside.
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，判断连接点是否在房间内;IsInRoom()." + exception.ToString());
            }
            return false;
        }

        /// <summary>
        /// 判断连接点是否在房间内
        /// </summary>
        /// <param name="point">目标连接点</param>
        /// <param name="floor">目标层高</param>
        private static bool IsInRoom(System.Drawing.Point point, Floor floor)
        {
            try
            {
                // Same scan as the overload above, without reporting which room matched. The
                // ordinate routines use it to stop stepping once the end leaves every room.
                foreach (RoomUnit rl in floor.AllRoomUnit)
                {
                    foreach (VALVAFEN.Draw.DrawBase db in rl.AllDrawBase)
                    {
                        if (db.IsChoose(point.X, point.Y))
                        {
                            return true;//只要找到一个满足条件的就直接返回。
                        }
                    }
                }
                return false;
            }
            catch (Exception exception)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，判断连接点是否在房间内;IsInRoom()." + exception.ToString());
            }
            return false;
        }
        #endregion

       
        #region 反向设定相关设备连接点
        /// <summary>
        /// 反向设定相关设备连接点
        /// </summary>
        /// <param name="project">工程信息</param>
        /// <param name="floor">层高信息</param>
        /// <param name="point">连接点坐标</param>
        /// <param name="correspUnit">对应设备</param>
        public static void ReverseSetRelatedUnitConnectPoint(VALVAFEN.Project.ProjectInfo project, Floor floor, Point point, VALVAFEN.ACSystem.CorrespondUnit correspUnit, ref VALVAFEN.ACSystem.ConnectPoint cpConnectTarget)
        {
            try
            {
                // Links the connect point located exactly at point to correspUnit. The project
                // loop only selects the given floor. Its lists are then searched in a fixed order,
                // and the first connect point whose headPoint equals point is marked matched,
                // deselected and handed back through cpConnectTarget. If no floor matches or no
                // point is found, nothing changes and cpConnectTarget keeps its incoming value.
                foreach (Floor f in project.AllFloor)
                {
                    // Floors other than the given one are skipped; once the given floor has been
                    // searched the loop breaks.
                    if (floor != f)
                    {
                        continue;
                    }
                    // Search order decides the winner when several units have a connect point at
                    // the same coordinates. The order is BranchGUnitList, BranchUnitList,
                    // BranchTUnitList, GeneratorUntiList, TranslatorUnitList, WaterTankUnitList,
                    // each tank's WaterPipeLinkUnit, RadiantFloorHeatingUnitList,
                    // ModeConvertUnitList, ODACUnitList, then each room's IDACUnitList.
                    foreach (VALVAFEN.ACSystem.BranchGUnit b in floor.BranchGUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in b.connectPointList)
                        {
                            // Exact coordinate equality is required; a point even one unit off is
                            // not found.
                            if (cp.headPoint == point)
                            {
                                // The found point now records correspUnit as its tail unit, is
                                // flagged matched, and loses its selection before it is handed
                                // back.
                                cp.tailUnit = correspUnit;
                                cp.isMatch = true;
                                cp.isSelected = false;
                                cpConnectTarget = cp;
                                return;
                            }
                        }
                    }
                    foreach (VALVAFEN.ACSystem.BranchUnit b in floor.BranchUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in b.connectPointList)
                        {
                            if (cp.headPoint == point)
                            {
                                cp.tailUnit = correspUnit;
                                cp.isMatch = true;
                                cp.isSelected = false;
                                cpConnectTarget = cp;
                                return;
                            }
                        }
                    }
                    foreach (VALVAFEN.ACSystem.BranchUnit b in floor.BranchTUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in b.connectPointList)
                        {
                            if (cp.headPoint == point)
                            {
                                cp.tailUnit = correspUnit;
                                cp.isMatch = true;
                                cp.isSelected = false;
                                cpConnectTarget = cp;
                                return;
                            }
                        }
                    }
                    foreach (VALVAFEN.ACSystem.GeneratorUnti g in floor.GeneratorUntiList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in g.connectPointList)
                        {
                            if (cp.headPoint == point)
                            {
                                cp.tailUnit = correspUnit;
                                cp.isMatch = true;
                                cp.isSelected = false;
                                cpConnectTarget = cp;
                                return;
                            }
                        }
                    }
                    foreach (VALVAFEN.ACSystem.TranslatorUnit t in floor.TranslatorUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in t.connectPointList)
                        {
                            if (cp.headPoint == point)
                            {
                                cp.tailUnit = correspUnit;
                                cp.isMatch = true;
                                cp.isSelected = false;
                                cpConnectTarget = cp;
                                return;
                            }
                        }
                    }
                    foreach (VALVAFEN.ACSystem.WaterTankUnit wtu in floor.WaterTankUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in wtu.connectPointList)
                        {
                            if (cp.headPoint == point)
                            {
                                cp.tailUnit = correspUnit;
                                cp.isMatch = true;
                                cp.isSelected = false;
                                cpConnectTarget = cp;
                                return;
                            }
                        }
                    }
                    foreach (VALVAFEN.ACSystem.WaterTankUnit wtu in floor.WaterTankUnitList)
                    {
                        // Tanks without a pipe link are skipped so their link's connect points are
                        // not read from a null reference.
                        if (wtu.WaterPipeLinkUnit == null)
                        {
                            continue;
                        }
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in wtu.WaterPipeLinkUnit.connectPointList)
                        {
                            if (cp.headPoint == point)
                            {
                                cp.tailUnit = correspUnit;
                                cp.isMatch = true;
                                cp.isSelected = false;
                                cpConnectTarget = cp;
                                return;
                            }
                        }
                    }
                    foreach (VALVAFEN.ACSystem.RadiantFloorHeatingUnit rf in floor.RadiantFloorHeatingUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in rf.connectPointList)
                        {
                            if (cp.headPoint == point)
                            {
                                cp.tailUnit = correspUnit;
                                cp.isMatch = true;
                                cp.isSelected = false;
                                cpConnectTarget = cp;
                                return;
                            }
                        }
                    }
                    foreach (VALVAFEN.ACSystem.ModeConvertUnit mc in floor.ModeConvertUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in mc.connectPointList)
                        {
                            if (cp.headPoint == point)
                            {
                                cp.tailUnit = correspUnit;
                                cp.isMatch = true;
                                cp.isSelected = false;
                                cpConnectTarget = cp;
                                return;
                            }
                        }
                    }
                    foreach (VALVAFEN.ACSystem.ODACUnit odac in floor.ODACUnitList)
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint cp in odac.connectPointList)
                        {
                            if (cp.headPoint == point)
                            {
                                cp.tailUnit = correspUnit;
                                cp.isMatch = true;
                                cp.isSelected = false;
                                cpConnectTarget = cp;
                                return;
                            }
                        }
                    }
                    // IDACUnitList entries are held per room, so rooms are walked in AllRoomUnit
                    // order.
                    foreach (RoomUnit r in floor.AllRoomUnit)
                    {
                        foreach (VALVAFEN.ACSystem.IDACUnit ind in r.IDACUnitList)
                        {
                            foreach (VALVAFEN.ACSystem.ConnectPoint cp in ind.connectPointList)
                            {
                                if (cp.headPoint == point)
                                {
                                    cp.tailUnit = correspUnit;
                                    cp.isMatch = true;
                                    cp.isSelected = false;
                                    cpConnectTarget = cp;
                                    return;
                                }
                            }
                        }
                    }
                    // Only the given floor reaches this point, so the search ends here whether or
                    // not a point was found.
                    break;
                }
            }
            catch (Exception exception)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，反向设定相关设备连接点;ReverseSetRelatedUnitConnectPoint()." + exception.ToString());
            }
        }
        #endregion

        #region 高亮连接点
        /// <summary>
        /// 高亮连接点
        /// </summary>
        /// <param name="X">横坐标</param>
        /// <param name="Y">纵坐标</param>
        /// <param name="unit">设备</param>
        public static void IsHighlightConnectPoint(int X, int Y, VALVAFEN.ACSystem.BaseUnit unit)
        {
            // Hit-box half sizes follow the project scaling: 13 along the connect point's facing
            // axis and 3 across it. At Scaling 1.5 they are 19.5 and 4.5 before ConvertInt turns
            // them into integers. They are computed outside the try block.
            int W = VALVAFEN.Common.Utiltity.ConvertInt(13f * VALVAFEN.ModelView.View_Common.CurProjectInfo.Scaling);
            int H = VALVAFEN.Common.Utiltity.ConvertInt(3f * VALVAFEN.ModelView.View_Common.CurProjectInfo.Scaling);
            try
            {
                // A left- or right-facing point accepts X within ±W and Y within ±H of its
                // headPoint, boundaries included. Example at Scaling 1 with headPoint (100, 50): X
                // from 87 to 113 and Y from 47 to 53. Points with any other facing are ignored.
                foreach (VALVAFEN.ACSystem.ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.conUnitTowards == "left" || cp.conUnitTowards == "right")
                    {
                        if (!(X > cp.headPoint.X + W || X < cp.headPoint.X - W || Y > cp.headPoint.Y + H || Y < cp.headPoint.Y - H))
                        {
                            // Selected points are not highlighted. isHighlight is only ever set to
                            // true here, so points outside the box keep their current value.
                            if (!cp.isSelected)
                            {
                                cp.isHighlight = true;
                            }
                        }
                    }
                    else if (cp.conUnitTowards == "up" || cp.conUnitTowards == "down")
                    {
                        // Up- and down-facing points use the same box rotated: ±H across X and ±W
                        // along Y.
                        if (!(X > cp.headPoint.X + H || X < cp.headPoint.X - H || Y > cp.headPoint.Y + W || Y < cp.headPoint.Y - W))
                        {
                            if (!cp.isSelected)
                            {
                                cp.isHighlight = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Logged and swallowed, so a failure leaves any flags already set in place.
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，高亮分歧管可选连接点;IsHighlightBranchConnectPoint()." + exception.ToString());
            }
        }
        #endregion

        #region 判断单个设备是否有连接头被选中
        /// <summary>
        /// 判断设备的连接头是否被选中
        /// </summary>
        /// <param name="X">横坐标</param>
        /// <param name="Y">纵坐标</param>
        /// <param name="unit">设备</param>
        /// <param name="cp">连接头</param>
        public static bool IsSelectConnectPoint(int X, int Y, VALVAFEN.ACSystem.BaseUnit unit, VALVAFEN.ACSystem.ConnectPoint cp)
        {
            // The box here is fixed at 13 by 3 and does not follow project scaling. A left/right
            // point needs |X - x| <= 13 and |Y - y| <= 3, an up/down point |X - x| <= 3 and |Y -
            // y| <= 13, and any other facing gives false. Example: headPoint (100, 50) facing up;
            // (102, 62) is selected, (105, 50) is not.
            bool result = false;
            // UnitName is compared with ordinary string equality, which is exact and
            // case-sensitive.
            if (unit.UnitName == "branchG")
            {
                if (((cp.conUnitTowards == "left" || cp.conUnitTowards == "right") &&
                    !(X > cp.headPoint.X + 13 || X < cp.headPoint.X - 13 || Y > cp.headPoint.Y + 3 || Y < cp.headPoint.Y - 3)) ||
                    ((cp.conUnitTowards == "up" || cp.conUnitTowards == "down") && X <= cp.headPoint.X + 3 && X >= cp.headPoint.X - 3 && Y <= cp.headPoint.Y + 13 && Y >= cp.headPoint.Y - 13))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }

            }
            else if (unit.UnitName == "branch")
            {
                if (((cp.conUnitTowards == "left" || cp.conUnitTowards == "right") &&
                    !(X > cp.headPoint.X + 13 || X < cp.headPoint.X - 13 || Y > cp.headPoint.Y + 3 || Y < cp.headPoint.Y - 3)) ||
                    ((cp.conUnitTowards == "up" || cp.conUnitTowards == "down") && X <= cp.headPoint.X + 3 && X >= cp.headPoint.X - 3 && Y <= cp.headPoint.Y + 13 && Y >= cp.headPoint.Y - 13))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else if (unit.UnitName == "branchT")
            {
                if (((cp.conUnitTowards == "left" || cp.conUnitTowards == "right") &&
                    !(X > cp.headPoint.X + 13 || X < cp.headPoint.X - 13 || Y > cp.headPoint.Y + 3 || Y < cp.headPoint.Y - 3)) ||
                    ((cp.conUnitTowards == "up" || cp.conUnitTowards == "down") && X <= cp.headPoint.X + 3 && X >= cp.headPoint.X - 3 && Y <= cp.headPoint.Y + 13 && Y >= cp.headPoint.Y - 13))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else if (unit.UnitName == "modeconvert")
            {
                if (((cp.conUnitTowards == "left" || cp.conUnitTowards == "right") &&
                    !(X > cp.headPoint.X + 13 || X < cp.headPoint.X - 13 || Y > cp.headPoint.Y + 3 || Y < cp.headPoint.Y - 3)) ||
                    ((cp.conUnitTowards == "up" || cp.conUnitTowards == "down") && X <= cp.headPoint.X + 3 && X >= cp.headPoint.X - 3 && Y <= cp.headPoint.Y + 13 && Y >= cp.headPoint.Y - 13))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else if (unit.UnitName == "translator" || unit.UnitName == "generator" || unit.UnitName == "odac")
            {
                if (((cp.conUnitTowards == "left" || cp.conUnitTowards == "right") &&
                    !(X > cp.headPoint.X + 13 || X < cp.headPoint.X - 13 || Y > cp.headPoint.Y + 3 || Y < cp.headPoint.Y - 3)) ||
                    ((cp.conUnitTowards == "up" || cp.conUnitTowards == "down") && X <= cp.headPoint.X + 3 && X >= cp.headPoint.X - 3 && Y <= cp.headPoint.Y + 13 && Y >= cp.headPoint.Y - 13))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else if (unit.UnitName == "waterPipeLink")
            {
                if (((cp.conUnitTowards == "left" || cp.conUnitTowards == "right") &&
                    !(X > cp.headPoint.X + 13 || X < cp.headPoint.X - 13 || Y > cp.headPoint.Y + 3 || Y < cp.headPoint.Y - 3)) ||
                    ((cp.conUnitTowards == "up" || cp.conUnitTowards == "down") && X <= cp.headPoint.X + 3 && X >= cp.headPoint.X - 3 && Y <= cp.headPoint.Y + 13 && Y >= cp.headPoint.Y - 13))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                // Any UnitName not listed above counts as selected whatever X, Y and cp are.
                result = true;
            }
            return result;
        }
        #endregion
    }
   
}
