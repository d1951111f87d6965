/*
 * Routes a same-floor connecting pipe from a connect point's head to its corresponding unit's tail
 * as a chain of horizontal and vertical ConnectLine segments appended to floor.conLineList.
 * GetConnectLines first sets the water-tank and error flags and orders the two ends so the left
 * one comes first. For simple layouts it builds one to three segments itself; otherwise it lays a
 * stub out of the left end and hands off to a stepping routine. IncreaseAbscissa and
 * DecreaseAbscissa move a probe point sideways in offset-sized steps toward a target, then pass
 * the probe to IncreaseOrdinate, DecreaseOrdinate or each other to finish the route. Segments of
 * one pipe built here share one Guid line type and carry the ordered ends in primeHeadPoint and
 * primeTailPoint.
 */
using System;
using System.Drawing;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 绘制连接线
    /// </summary>
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 获取用以绘制同层连接管的连接线，并添加到conLineList中
        /// </summary>
        /// <param name="offset">偏移量</param>
        /// <param name="conPoint"></param>
        /// <param name="unit"></param>
        /// <param name="correspUnit"></param>
        /// <param name="floor"></param>
        private static void GetConnectLines(int offset, VALVAFEN.ACSystem.ConnectPoint conPoint, VALVAFEN.ACSystem.BaseUnit unit, VALVAFEN.ACSystem.CorrespondUnit correspUnit, Floor floor)
        {
            // Any exception is logged by the catch at the end and swallowed. Segments already
            // added to floor.conLineList before the failure stay there, and the caller sees a
            // normal return.
            try
            {

                #region 设置是否为水箱管
                bool isWaterTankPipe = false;
                //需要判断该管是否为水箱管，也就是该管是否为水箱与发生器之间的连接管（包含通过水路连接单元连接的管）
                //是水箱管的情况：
                //1.该管所处理的单元为地暖，也不需要考虑是否能连接发生器;
                //2.该管所处理的单元为水路连接（三通，二通），也不需要考虑是否能连接发生器;
                //3.该管所处理的单元为水箱，且水箱上已经有发生器，则认为该管为水箱管;

                //不是水箱管的情况：
                //1.该管所处理的单元为发生器机组的，需要判断对应单元是否为发生器，如果是，则认为该管为发生器管，否则是水箱管;
                if ((unit is ACSystem.RadiantFloorHeatingUnit) || (unit is ACSystem.WaterPipeLinkUnit)
                     || (unit is ACSystem.WaterTankUnit && floor.GeneratorUntiList.Count > 0))
                {
                    isWaterTankPipe = true;
                }
                else if(unit is ACSystem.GeneratorUnti)
                    {
                        // Inside this branch the unit is already a GeneratorUnti, so only the
                        // corresponding unit's Position decides. That Position is separate from
                        // the conPoint.Position used by the error check below.
                        if ((unit is ACSystem.GeneratorUnti) && correspUnit.Position == "entrance")
                            isWaterTankPipe = true;
                    }
                else
                {
                    // Any other unit type is not a water-tank pipe. This includes a water tank on
                    // a floor whose GeneratorUntiList is empty.
                    isWaterTankPipe = false;
                }
                #endregion
                
                #region 设置管道是否连接错误
                // The error flag depends on the position of this end's connect point. "entrance"
                // checks the unit's PipingLength. "entrance_second" checks OdacPipingLength on
                // branch or generator units. Any other position looks up the unit that owns the
                // corresponding point. In each case a length of zero or below marks the pipe as an
                // error.
                bool IsErrorPipe = false;
                //1.当该管接口为进液口时，该单元没有进管长则为该管警告;
                //2.当该管接口为进液口-2时， 当该管的单元为通机组时，该机需要有OdacPipingLength，否则为警告
                //3.如果该管接口为出液口，则需要找到对应的对应单元，然后判断对应单元是否有进出液管。
                if (conPoint.Position == "entrance")
                {
                    // For example, a unit whose PipingLength is 0 gives true, and one with 5 gives
                    // false.
                    IsErrorPipe = unit.PipingLength <= 0;
                }
                else if (conPoint.Position == "entrance_second")
                {
                    // Only branch and generator units are tested for an entrance_second point; any
                    // other unit type leaves IsErrorPipe false.
                    if (unit is ACSystem.BranchGUnit)
                        IsErrorPipe = (unit as ACSystem.BranchGUnit).OdacPipingLength <= 0;
                    else if (unit is ACSystem.GeneratorUnti)
                        IsErrorPipe = (unit as ACSystem.GeneratorUnti).OdacPipingLength <= 0;
                }
                else
                {
                    // Scans every unit on the floor for a connect point whose ConnectPointID
                    // equals correspUnit.conUnitGUID. The first match decides the flag, and if
                    // nothing matches the pipe is not flagged.
                    bool IsFindCrspUnit = false;
                    foreach (VALVAFEN.ACSystem.BaseUnit obj in floor.GetFloorAllUnitList())
                    {
                        foreach (VALVAFEN.ACSystem.ConnectPoint point in obj.connectPointList)
                        {
                            if (point.ConnectPointID == correspUnit.conUnitGUID)//找到对应单元点
                            {
                                // The test is on the owning unit's PipingLength, not on the point
                                // itself.
                                IsErrorPipe = obj.PipingLength <= 0;
                                IsFindCrspUnit = true;//找到对应单元，结束循环。
                                break;
                            }
                        }
                        // The break above only leaves the inner loop, so this flag is what stops
                        // the outer scan. Later units with the same point ID are never examined.
                        if (IsFindCrspUnit)
                        {
                            break;
                        }
                    }
                }
                #endregion

                #region 根据对应单元点与接口的位置关系添加不同的连接线
                //生成连接管的线类型
                Guid lineType = Guid.NewGuid();
                //true:为正序,false:为反序
                bool isSequence = true;
                // point2 and point3 become the left and right ends of the pipe. point1 becomes the
                // routing target, and LastPoint the end of the first fixed stub.
                Point point1 = new Point();
                Point point2 = new Point();
                Point point3 = new Point();
                Point LastPoint = new Point();
                point2 = conPoint.headPoint;
                point3 = correspUnit.tailPoint;

                // The ends are swapped so that point2 never has the greater X. For example, head
                // (100,50) and tail (60,80) give point2 = (60,80), point3 = (100,50) and
                // isSequence = false. With isSequence false, point2 belongs to the corresponding
                // unit, so later branches read correspUnit.conUnitTowards for the left end and
                // conPoint.conUnitTowards for the right end.
                if (point2.X > point3.X)
                {
                    point2 = correspUnit.tailPoint;
                    point3 = conPoint.headPoint;
                    isSequence = false;
                }
                // point1 starts at the right end. In the general case below it is shifted one
                // offset outward from that end, in the direction the end faces.
                point1 = point3;
                // Runs before the duplicate check and before any segment is built, receiving the
                // unswapped head as well as the ordered ends and both flags.
                SetConnectLineType(conPoint.headPoint, point2, point3, floor.conLineList,isWaterTankPipe,IsErrorPipe);
                // When isGetConLineAgain is false, the method ends after SetConnectLineType
                // without building segments.
                if (!isGetConLineAgain) return;
                //如果已经绘制同层连接管，则不重复绘制
                if (IsConnectLineExited(point2, point3, floor.conLineList))
                    return;
                //上下对齐则：(轴坐标：left为左方，right为右方，down为下方，up为上方)
                if ((point2.X == point3.X) || (point2.Y == point3.Y))
                {
                    // The ends share an X or a Y, so one straight segment joins them.
                    conLine = new ACSystem.ConnectLine();
                    // primeHeadPoint and primeTailPoint hold the ordered pipe ends on every
                    // segment of this pipe, while headPoint and tailPoint are the segment's own
                    // ends.
                    conLine.primeHeadPoint = point2;
                    conLine.primeTailPoint = point3;
                    conLine.headPoint = point2;
                    conLine.tailPoint = point3;
                    // Every segment built for this pipe gets the same freshly generated Guid, so
                    // they all carry one LineType value.
                    conLine.LineType = lineType;
                    conLine.IsWaterTankPipe = isWaterTankPipe;
                    conLine.IsErrorPipe = IsErrorPipe;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                }
                else if ((conPoint.conUnitTowards == "left") && (correspUnit.conUnitTowards == "left")
                    && (System.Math.Abs(point3.X - point2.X) == offset))
                {
                    // Both sides face left and are exactly one offset apart in X, giving two
                    // segments: vertical along the left end's column, then across. For example,
                    // point2 (100,50), point3 (150,90) and offset 50 give
                    // (100,50)->(100,90)->(150,90).
                    conLine = new ACSystem.ConnectLine();
                    conLine.primeHeadPoint = point2;
                    conLine.primeTailPoint = point3;
                    conLine.headPoint = point2;
                    // Point is a value type, so point1 gets a copy and changing its Y leaves
                    // point2 untouched.
                    point1 = point2;
                    point1.Y = point3.Y;
                    conLine.tailPoint = point1;
                    conLine.LineType = lineType;
                    conLine.IsWaterTankPipe = isWaterTankPipe;
                    conLine.IsErrorPipe = IsErrorPipe;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                    // conLine is pointed at a new object; the segment just added stays in the list
                    // unchanged.
                    conLine = new ACSystem.ConnectLine();
                    conLine.primeHeadPoint = point2;
                    conLine.primeTailPoint = point3;
                    conLine.headPoint = point1;
                    conLine.tailPoint = point3;
                    conLine.LineType = lineType;
                    conLine.IsWaterTankPipe = isWaterTankPipe;
                    conLine.IsErrorPipe = IsErrorPipe;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                }
                else if (((conPoint.conUnitTowards == "up") || (conPoint.conUnitTowards == "down"))
                     && (correspUnit.conUnitTowards == "left") &&
                     (System.Math.Abs(point3.X - point2.X) < offset))
                {
                    // conPoint faces up or down, the corresponding unit faces left, and the ends
                    // are less than one offset apart in X. The route steps one offset left of
                    // point2 first, so it can enter point3 from its left. For example, point2
                    // (100,50), point3 (130,90) and offset 50 give
                    // (100,50)->(50,50)->(50,90)->(130,90).
                    conLine = new ACSystem.ConnectLine();
                    conLine.primeHeadPoint = point2;
                    conLine.primeTailPoint = point3;
                    conLine.headPoint = point2;
                    point1 = point2;
                    point1.X = point1.X - offset;
                    conLine.tailPoint = point1;
                    conLine.LineType = lineType;
                    conLine.IsWaterTankPipe = isWaterTankPipe;
                    conLine.IsErrorPipe = IsErrorPipe;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                    conLine = new ACSystem.ConnectLine();
                    conLine.primeHeadPoint = point2;
                    conLine.primeTailPoint = point3;
                    conLine.headPoint = point1;
                    // Only Y changes, so the middle segment is vertical at X = point2.X - offset.
                    point1.Y = point3.Y;
                    conLine.tailPoint = point1;
                    conLine.LineType = lineType;
                    conLine.IsWaterTankPipe = isWaterTankPipe;
                    conLine.IsErrorPipe = IsErrorPipe;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                    conLine = new ACSystem.ConnectLine();
                    conLine.primeHeadPoint = point2;
                    conLine.primeTailPoint = point3;
                    conLine.headPoint = point1;
                    conLine.tailPoint = point3;
                    conLine.LineType = lineType;
                    conLine.IsWaterTankPipe = isWaterTankPipe;
                    conLine.IsErrorPipe = IsErrorPipe;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                }
                else if (((conPoint.conUnitTowards == "right") || (conPoint.conUnitTowards == "up"))
                    && ((correspUnit.conUnitTowards == "right") || (correspUnit.conUnitTowards == "up")) &&
                    (System.Math.Abs(point3.X - point2.X) < 2 * offset))
                {
                    // Both sides face right or up and the ends are less than two offsets apart in
                    // X. The route runs across point2's row to point3's column, then vertically.
                    // For example, point2 (100,50), point3 (160,120) and offset 50 give
                    // (100,50)->(160,50)->(160,120).
                    conLine = new ACSystem.ConnectLine();
                    conLine.primeHeadPoint = point2;
                    conLine.primeTailPoint = point3;
                    conLine.headPoint = point2;
                    point1 = point2;
                    point1.X = point3.X;
                    conLine.tailPoint = point1;
                    conLine.LineType = lineType;
                    conLine.IsWaterTankPipe = isWaterTankPipe;
                    conLine.IsErrorPipe = IsErrorPipe;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                    conLine = new ACSystem.ConnectLine();
                    conLine.primeHeadPoint = point2;
                    conLine.primeTailPoint = point3;
                    conLine.headPoint = point1;
                    conLine.tailPoint = point3;
                    conLine.LineType = lineType;
                    conLine.IsWaterTankPipe = isWaterTankPipe;
                    conLine.IsErrorPipe = IsErrorPipe;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                }
                else
                {
                    // isInRoom is computed once from both ends and passed to every stepping
                    // routine below. When it is true, those routines also test probe positions
                    // against the floor's rooms.
                    bool isInRoom = IsInRoom(point2, point3, floor);//判断是否有任何点在房间（，当有连接点在房间中时，需要判断翻折线是否在房间中，如果翻折线在房间中，翻折线需要变方向）
                    // From here on conLine is a local, separate from the conLine assigned in the
                    // branches above.
                    ACSystem.ConnectLine conLine;
                    // The outer branches choose by the direction the left end faces. "right" goes
                    // straight to IncreaseAbscissa. "down", "left" and "up" first add a stub one
                    // offset out of the left end, marked isCanMoved = false.
                    if (((isSequence) && (conPoint.conUnitTowards == "right"))
                        || ((!isSequence) && (correspUnit.conUnitTowards == "right")))
                    {
                        // The inner branches choose by the direction the right end faces, and
                        // shift the target point1 one offset out from that end in that direction.
                        if (((isSequence) && (correspUnit.conUnitTowards == "left"))
                             || ((!isSequence) && (conPoint.conUnitTowards == "left")))
                        {

                            // For example, right end (300,80) with offset 50 gives target
                            // (250,80), one offset to its left.
                            point1.X = point1.X - offset;
                            // The left end is passed as segment start, as probe and as
                            // primeHeadPoint, so IncreaseAbscissa steps right from it toward the
                            // target.
                            IncreaseAbscissa(isInRoom, offset, point2, point2, point1, point2, point3, "left", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "up"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "up")))
                        {
                            if(point2.Y > point3.Y) 
                                point1.X = point1.X - 20;
                            // Target one offset above an up-facing right end. For example,
                            // (300,80) with offset 50 gives (300,30), or (280,30) when the left
                            // end has the greater Y.
                            point1.Y = point1.Y - offset;
                            IncreaseAbscissa(isInRoom, offset, point2, point2, point1, point2, point3, "up", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "right"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "right")))
                        {
                            // Target one offset right of a right-facing end, e.g. (300,80) becomes
                            // (350,80).
                            point1.X = point1.X + offset;
                            IncreaseAbscissa(isInRoom, offset, point2, point2, point1, point2, point3, "up", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "down"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "down")))
                        {
                            if (point2.Y < point3.Y)
                                point1.X = point1.X - 20;
                            // Target one offset below a down-facing right end. For example,
                            // (300,80) gives (300,130), or (280,130) when the left end has the
                            // smaller Y.
                            point1.Y = point1.Y + offset;
                            IncreaseAbscissa(isInRoom, offset, point2, point2, point1, point2, point3, "up", floor,lineType,isWaterTankPipe);
                        }
                    }
                    else if (((isSequence) && (conPoint.conUnitTowards == "down"))
                             || ((!isSequence) && (correspUnit.conUnitTowards == "down")))
                    {
                        if (((isSequence) && (correspUnit.conUnitTowards == "left"))
                            || ((!isSequence) && (conPoint.conUnitTowards == "left")))
                        {

                            point1.X = point1.X - offset;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            // LastPoint is the stub end one offset below the left end; for
                            // example, (100,50) with offset 50 gives (100,100). It is passed as
                            // the probe the ordinate routine starts from.
                            LastPoint = point2;
                            LastPoint.Y = LastPoint.Y + offset;
                            conLine.tailPoint = LastPoint;
                            // The stub is marked isCanMoved = false, as are the final segments
                            // into the tail built in IncreaseAbscissa.
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);

                            // Arguments: segment start point2, probe LastPoint, target point1,
                            // original ends point2 and point3.
                            IncreaseOrdinate(isInRoom, offset, point2, LastPoint, point1, point2, point3, "left", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "up"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "up")))
                        {
                            // Same target rule as for a right-facing left end: one offset above
                            // the right end, and 20 further left when the left end has the greater
                            // Y.
                            if (point2.Y > point3.Y)
                                point1.X = point1.X - 20;
                            point1.Y = point1.Y - offset;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            LastPoint.Y = LastPoint.Y + offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            IncreaseOrdinate(isInRoom, offset, point2, LastPoint, point1, point2, point3, "up", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "right"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "right")))
                        {
                            // A right-facing far end gets its target one offset to the right,
                            // moved 20 toward the left end's row. For example, right end (300,80)
                            // with the left end at Y 50 and offset 50 gives (350,60). The ends
                            // never share a Y here, because that case took the first branch.
                            point1.X = point1.X + offset;
                            if (point2.Y < point3.Y)
                                point1.Y = point1.Y - 20;
                            else if(point2.Y > point3.Y)
                                point1.Y = point1.Y + 20;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            LastPoint.Y = LastPoint.Y + offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            // IncreaseOrdinate continues from the stub end one offset below the
                            // left end toward the shifted target.
                            IncreaseOrdinate(isInRoom, offset, point2, LastPoint, point1, point2, point3, "right", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "down"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "down")))
                        {
                            // Down-facing far end: the target sits one offset below it, with no 20
                            // shift.
                            point1.Y = point1.Y + offset;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            LastPoint.Y = LastPoint.Y + offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            IncreaseOrdinate(isInRoom, offset, point2, LastPoint, point1, point2, point3, "down", floor,lineType,isWaterTankPipe);
                        }
                    }
                    else if (((isSequence) && (conPoint.conUnitTowards == "left"))
                             || ((!isSequence) && (correspUnit.conUnitTowards == "left")))
                    {
                        if (((isSequence) && (correspUnit.conUnitTowards == "left"))
                             || ((!isSequence) && (conPoint.conUnitTowards == "left")))
                        {

                            // The left end faces left, so the stub runs one offset left of it and
                            // DecreaseAbscissa takes over from the stub end.
                            point1.X = point1.X - offset;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            // For example, left end (100,50) with offset 50 gives stub end
                            // (50,50).
                            LastPoint.X = LastPoint.X - offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            // With isInRoom false, the stub end's X is never greater than the
                            // target's in this branch. DecreaseAbscissa therefore skips stepping
                            // and goes straight to comparing rows.
                            DecreaseAbscissa(isInRoom, offset, point2, LastPoint, point1, point2, point3, "left", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "up"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "up")))
                        {
                            // Up-facing far end: the target sits one offset above it, with no 20
                            // shift.
                            point1.Y = point1.Y - offset;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            LastPoint.X = LastPoint.X - offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            DecreaseAbscissa(isInRoom, offset, point2, LastPoint, point1, point2, point3, "up", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "right"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "right")))
                        {
                            // A right-facing far end gets its target one offset right of it and 20
                            // toward the left end's row, as in the down-facing branch.
                            point1.X = point1.X + offset;
                            if (point2.Y < point3.Y)
                                point1.Y = point1.Y - 20;
                            else if (point2.Y > point3.Y)
                                point1.Y = point1.Y + 20;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            LastPoint.X = LastPoint.X - offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            DecreaseAbscissa(isInRoom, offset, point2, LastPoint, point1, point2, point3, "right", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "down"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "down")))
                        {
                            // Down-facing far end: the target sits one offset below it, again
                            // without the 20 shift.
                            point1.Y = point1.Y + offset;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            LastPoint.X = LastPoint.X - offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            DecreaseAbscissa(isInRoom, offset, point2, LastPoint, point1, point2, point3, "down", floor,lineType,isWaterTankPipe);
                        }
                    }
                    else if (((isSequence) && (conPoint.conUnitTowards == "up"))
                             || ((!isSequence) && (correspUnit.conUnitTowards == "up")))
                    {
                        if (((isSequence) && (correspUnit.conUnitTowards == "left"))
                             || ((!isSequence) && (conPoint.conUnitTowards == "left")))
                        {

                            // The left end faces up, so the stub runs one offset upward and
                            // DecreaseOrdinate continues from its end.
                            point1.X = point1.X - offset;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            // For example, left end (100,50) with offset 50 gives stub end
                            // (100,0).
                            LastPoint.Y = LastPoint.Y - offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            DecreaseOrdinate(isInRoom, offset, point2, LastPoint, point1, point2, point3, "left", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "up"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "up")))
                        {
                            // Both ends face up, so the target sits one offset above the right end
                            // and the stub one offset above the left end.
                            point1.Y = point1.Y - offset;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            LastPoint.Y = LastPoint.Y - offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.LineType = lineType;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            DecreaseOrdinate(isInRoom, offset, point2, LastPoint, point1, point2, point3, "up", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "right"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "right")))
                        {
                            // A right-facing far end gets its target one offset right and 20
                            // toward the left end's row. For example, right end (300,80) with the
                            // left end at Y 120 gives (350,100).
                            point1.X = point1.X + offset;
                            if (point2.Y < point3.Y)
                                point1.Y = point1.Y - 20;
                            else if (point2.Y > point3.Y)
                                point1.Y = point1.Y + 20;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            LastPoint.Y = LastPoint.Y - offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.LineType = lineType;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            // DecreaseOrdinate continues from the stub end LastPoint, with point2
                            // as segment start and point1 as target.
                            DecreaseOrdinate(isInRoom, offset, point2, LastPoint, point1, point2, point3, "right", floor,lineType,isWaterTankPipe);
                        }
                        else if (((isSequence) && (correspUnit.conUnitTowards == "down"))
                                 || ((!isSequence) && (conPoint.conUnitTowards == "down")))
                        {
                            // The 20-unit left shift applies when the left end has the smaller Y,
                            // as in the right-facing left-end branch with a down-facing far end.
                            if (point2.Y < point3.Y)
                                point1.X = point1.X - 20;
                            point1.Y = point1.Y + offset;
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = point2;
                            conLine.primeTailPoint = point3;
                            conLine.headPoint = point2;
                            LastPoint = point2;
                            LastPoint.Y = LastPoint.Y - offset;
                            conLine.tailPoint = LastPoint;
                            conLine.isCanMoved = false;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            conLine.LineType = lineType;
                            conLine.IsErrorPipe = IsErrorPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            DecreaseOrdinate(isInRoom, offset, point2, LastPoint, point1, point2, point3, "down", floor,lineType,isWaterTankPipe);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，获取连接点连线(用以绘制同层连接管)有异常;GetConnectLines()."+ ex.ToString());
            }
        }

        /// <summary>
        /// 修正横坐标（增加）
        /// </summary>
        /// <param name="isInRoom">指示是否为房间的连接点</param>
        /// <param name="point1">绘制点1</param>
        /// <param name="point2">绘制点2</param>
        /// <param name="point">绘制点3</param>
        /// <param name="primeHeadPoint">连接线起点</param>
        /// <param name="primeTailPoint">连接线终点</param>
        /// <param name="unitTowards">unit的towards属性</param>
        /// <param name="floor">对应的楼层</param>
        private static void IncreaseAbscissa(bool isInRoom, int offset, Point point1, Point point2, Point point, Point primeHeadPoint, Point primeTailPoint, string unitTowards, Floor floor, Guid lineType, bool isWaterTankPipe)
        {
            // point1 is where the next horizontal segment starts, point2 is the probe that moves
            // right in offset steps, and point is the target. primeHeadPoint and primeTailPoint
            // are the pipe's ordered ends, used to close the route. Each recursive call receives
            // copies of these Point values, so changes made deeper are not seen here.
            try
            {
                // isTerminal stays true unless room checking is on and the probe fails the
                // one-argument IsInRoom test. Only a true value lets the probe keep stepping.
                bool isTerminal = true;
                ACSystem.ConnectLine conLine;
                if (isInRoom)
                {
                    isTerminal = IsInRoom(point2, floor);//判断用以绘制连线的判断点是否在房间中，如果在房间中，则认为该点为终点;
                    if (!isTerminal)
                    {
                        // Pulls the probe back one offset. Because isTerminal is now false,
                        // stepping stops below and the route continues from this position.
                        point2.X = point2.X - offset;//当判断点在房间中，则将判断点的坐标纠正为该点的父位置（如果前提绘制点的方法中没有
                        //对判断点与绘制点A1与Acceptor1的关系进行判断而出现判断点第一次就在房间中，则略过此次纠正，仅修改为终点的状态，
                        //将判断点作为绘制同层连接管的点也无妨）
                        RoomUnit ru = new RoomUnit();
                        IsInRoom(point2, floor, ref ru);
                    }
                }
                // Steps right while the probe is left of the target. For example, start X 100,
                // target X 230 and offset 50 give probe X 150, 200 and 250 over three recursive
                // calls, stopping at 250. offset must be positive for this recursion to end, and
                // its depth grows with distance divided by offset.
                if (isTerminal && point2.X < point.X)
                {
                    point2.X = point2.X + offset;
                    // point1 is passed unchanged, so the horizontal segment drawn after stepping
                    // still starts where this run began.
                    IncreaseAbscissa(isInRoom, offset, point1, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor,lineType,isWaterTankPipe);
                }
                else
                {
                    // Distance between the stopped probe and the target column; in the example
                    // above, |250 - 230| = 20.
                    int X = point2.X - point.X;
                    if (X < 0)
                        X = X * -1;
                    // Within one offset, the probe snaps to the target's X and one segment runs
                    // from the run start to it, e.g. (100,y) to (230,y).
                    if (X <= offset)
                    {
                        conLine = new ACSystem.ConnectLine();
                        conLine.primeHeadPoint = primeHeadPoint;
                        conLine.primeTailPoint = primeTailPoint;
                        conLine.headPoint = point1;
                        point2.X = point.X;
                        conLine.tailPoint = point2;
                        conLine.LineType = lineType;
                        conLine.IsWaterTankPipe = isWaterTankPipe;
                        if (!IsConnectLineExited(conLine, floor.conLineList))
                        {
                            // A segment that starts at the pipe's ordered head is fixed. This flag
                            // is set only when the segment is actually added.
                            if (conLine.headPoint == primeHeadPoint)
                                conLine.isCanMoved = false;
                            floor.conLineList.Add(conLine);
                        }
                        // The probe now sits on the target, so the route is closed from the target
                        // to the ordered tail.
                        if (point2.Y == point.Y)
                        {
                            //已经在ConnectPoint/decidePoint.cs中将headPoint与tailPoint进行了区域判定，并处理了位置不合适的问题
                            if (unitTowards == "right")//表明对应右方单元，则需要在此修正连接线
                            {
                                // For "right", a vertical piece first runs from the target to the
                                // tail's row. point.Y is then changed on the local copy, so the
                                // next segment starts on that row.
                                conLine = new ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                point.Y = primeTailPoint.Y;
                                conLine.tailPoint = point;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine);
                            }
                            conLine = new ACSystem.ConnectLine();
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                        }
                    }
                    else
                    {
                        // More than one offset away happens when a room check pulled the probe
                        // back, or when the probe started over one offset right of the target. The
                        // segment then ends at the probe, not at the target's column.
                        conLine = new ACSystem.ConnectLine();
                        conLine.primeHeadPoint = primeHeadPoint;
                        conLine.primeTailPoint = primeTailPoint;
                        conLine.headPoint = point1;
                        conLine.tailPoint = point2;
                        conLine.LineType = lineType;
                        conLine.IsWaterTankPipe = isWaterTankPipe;
                        if (!IsConnectLineExited(conLine, floor.conLineList))
                            floor.conLineList.Add(conLine);
                    }

                    // A probe with smaller Y than the target continues in IncreaseOrdinate, and
                    // one with greater Y in DecreaseOrdinate, both starting from the probe. On the
                    // same row, the route is closed here. point may already carry the tail's Y
                    // from the "right" branch above.
                    if (point2.Y < point.Y)
                        IncreaseOrdinate(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor,lineType,isWaterTankPipe);
                    else if (point2.Y > point.Y)
                        DecreaseOrdinate(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor,lineType,isWaterTankPipe);
                    else if (point2.Y == point.Y)
                    {
                        // Closes the route on the target's row, choosing among three cases by how
                        // the target lines up with the ordered tail.
                        conLine = new ACSystem.ConnectLine();
                        //连接点A1的连线
                        if (point.Y == primeTailPoint.Y)
                        {
                            // The target is on the tail's row, so one fixed segment runs from the
                            // probe straight to the tail.
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point2;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            conLine.IsWaterTankPipe = isWaterTankPipe;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                        }
                        else
                        {
                            if (point.X == primeTailPoint.X)
                            {
                                // The target is in the tail's column, so the route goes across to
                                // the target, then takes a fixed segment to the tail.
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point2;
                                conLine.tailPoint = point;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine);
                                conLine = new ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine);
                            }
                            else
                            {
                                // Neither is aligned, so the route goes across to the tail's
                                // column on the probe's row, then takes a fixed vertical segment
                                // into the tail. For example, probe (230,90) and tail (300,40)
                                // give (230,90)->(300,90)->(300,40).
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point2;
                                point2.X = primeTailPoint.X;
                                conLine.tailPoint = point2;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine);
                                conLine = new ACSystem.ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point2;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                conLine.IsWaterTankPipe = isWaterTankPipe;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，修正横坐标(增加)有异常;IncreaseAbscissa()."+ex.ToString());
            }
        }
        /// <summary>
        /// 修正横坐标（减少）
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="point"></param>
        /// <param name="unitTowards"></param>
        /// <param name="floor"></param>
        /// <param name="lineTypeId"></param>
        /// <param name="isWaterTankPipe"></param>
        private static void DecreaseAbscissa(bool isInRoom,int offset, Point point1, Point point2, Point point, Point primeHeadPoint, Point primeTailPoint, string unitTowards, Floor floor, Guid lineTypeId,bool isWaterTankPipe)
        {
            // Moves the probe left in offset steps, mirroring IncreaseAbscissa. This routine adds
            // no segment of its own; it only hands the final probe to the next routine as that
            // routine's start point.
            try
            {
                bool isTerminal = true;
                if (isInRoom)
                {
                    // With room checking on, a failed one-argument IsInRoom test pushes the probe
                    // back one offset to the right and stops the stepping.
                    isTerminal = IsInRoom(point2, floor);//判断用以绘制连线的判断点是否在房间中，如果在房间中，则认为该点为终点;
                    if (!isTerminal)
                    {
                        point2.X = point2.X + offset;//当判断点在房间中，则将判断点的坐标纠正为该点的父位置（如果前提绘制点的方法中没有
                        //对判断点与绘制点A1与Acceptor1的关系进行判断而出现判断点第一次就在房间中，则略过此次纠正，仅修改为终点的状态，
                        //将判断点作为绘制同层连接管的点也无妨）
                        RoomUnit ru = new RoomUnit();
                        IsInRoom(point2, floor, ref ru);
                    }
                }
                // Steps left while the probe is right of the target. For example, probe X 300,
                // target X 180 and offset 50 give 250, 200 and 150, stopping at 150. As with the
                // rightward stepping, offset must be positive for the recursion to end.
                if (isTerminal && point2.X > point.X)
                {
                    point2.X = point2.X - offset;
                    DecreaseAbscissa(isInRoom, offset, point1, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor,lineTypeId,isWaterTankPipe);
                }
                else
                {
                    // A probe with smaller Y than the target goes on in IncreaseOrdinate, and one
                    // with greater Y in DecreaseOrdinate. point1 is dropped here, and the probe
                    // becomes both start and probe.
                    if (point2.Y < point.Y)
                        IncreaseOrdinate(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor,lineTypeId,isWaterTankPipe);
                    else if (point2.Y > point.Y)
                        DecreaseOrdinate(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor,lineTypeId,isWaterTankPipe);
                    else
                    {
                        // On the same row, only a probe left of the target continues, into
                        // IncreaseAbscissa. A probe at or right of the target ends the call
                        // without adding anything.
                        if (point2.X < point.X)
                            IncreaseAbscissa(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor,lineTypeId,isWaterTankPipe);
                    }
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，修正横坐标(减少)有异常;DecreaseAbscissa()."+ex.ToString());
            }
        }
    }
}
