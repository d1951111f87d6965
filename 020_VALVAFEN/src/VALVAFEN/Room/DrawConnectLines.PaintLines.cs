/*
 * Draws the pipe connection lines of a unit on a floor, labels its piping size and length, and
 * moves vertical line segments sideways so that lines in the same column do not lie on top of each
 * other. PaintUnitConnectLines writes piping text for a few named connect points chosen by unit
 * type. It then calls PaintConnectLines for each connected point. That method refreshes
 * floor.conLineList when both ends are on the same floor, sets isError on lines whose prime
 * endpoints clash, and draws the lines in colours set by their flags, skipping off-view lines
 * unless tfPaintAll is true. ReSetConnnectLines takes a floor's line list and changes the
 * displayed head and tail points in place, grouping lines into routes by their shared
 * primeHeadPoint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Project;

namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 绘制设备连接点连线
        /// </summary>
        private static void PaintUnitConnectLines(Graphics g,
                                                        BaseUnit unit,
                                                        ProjectInfo project,
                                                        Floor floor,
                                                        Boolean isShown, Size pSize, bool tfPaintAll = true)
        {
            // Any exception is written to the log and swallowed, so a failure stops painting for
            // this unit only and never reaches the caller.
            try
            {
                // The unit id as a string is the key passed to PipingHelper; for an ODACUnit it is
                // replaced by the full type name below.
                string stu = unit.UnitId.ToString();
                bool tfReCalcLocation = false;
                // With this set to true, the condition before PaintConnectLines in the second loop
                // is always true, so isDrawConLine does not affect which points are painted.
                tfReCalcLocation = true;
                // These are the connect point positions that get piping text: "entrance" by
                // default, only "exit_first" for an ODACUnit, and "entrance_second" in addition
                // for BranchGUnit and GeneratorUnti.
                List<string> lstCpName = new List<string>();
                lstCpName.Add("entrance");
                if(unit is ODACUnit)
                {
                    lstCpName.Clear();
                    lstCpName.Add("exit_first");
                    stu = "VALVAFEN.ACSystem.ODACUnit";
                }
                if (unit is BranchGUnit || unit is GeneratorUnti)
                {
                    lstCpName.Add("entrance_second");
                }
                foreach (var item in lstCpName)
                {
                    // Find returns the first connect point with that position name, or null; names
                    // the unit does not have are skipped.
                    var p = unit.connectPointList.Find(p1 => p1.Position == item);
                    if (p != null)
                    {
                        // When only the visible area is painted, text is written for a connected
                        // point only if its line is near the view; a point with no tailUnit keeps
                        // its text.
                        if (!tfPaintAll)
                        {
                            if (p.tailUnit != null)
                            {
                                // The first two tests allow a margin of 40 pixels to the left and
                                // 25 below the view. The third is one && chain (&& binds tighter
                                // than ||) pairing head and tail coordinates. Example with a view
                                // of 800 by 600: head (-50,100), tail (300,700) fails the first
                                // two tests but passes the third, so the text is written.
                                if ((p.tailUnit.tailPoint.X + 40 >= 0 && p.tailUnit.tailPoint.X <= pSize.Width && p.tailUnit.tailPoint.Y >= 0 && p.tailUnit.tailPoint.Y - 25 <= pSize.Height)
                                    || (p.headPoint.X + 40 >= 0 && p.headPoint.X <= pSize.Width && p.headPoint.Y >= 0 && p.headPoint.Y - 25 <= pSize.Height)
                                    || (p.headPoint.X >= 0 || p.tailUnit.tailPoint.X <= pSize.Width) && (p.headPoint.Y >= 0 || p.tailUnit.tailPoint.Y <= pSize.Height) && (p.headPoint.X <= pSize.Width || p.tailUnit.tailPoint.X >= 0) && (p.headPoint.Y <= pSize.Height || p.tailUnit.tailPoint.Y >= 0))
                                {
                                }
                                else
                                    continue;
                            }
                        }
                        // PipingHelper builds the label from the unit key and the position name;
                        // null or empty text means no label.
                        string strPipingSizeAndLength = GarsaLin.Common.PipingHelper.GetPipingSizeAndLength(project, floor, stu.ToString(), item);
                        if (!string.IsNullOrEmpty(strPipingSizeAndLength))
                        {
                            WritePipingText(floor, p, strPipingSizeAndLength, g);
                        }
                    }
                }

                // Unlike the loop above, this one visits every connect point of the unit, not just
                // the named positions.
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    // Point.IsEmpty is true when X and Y are both zero, so a point placed exactly
                    // at (0,0) counts as unplaced and its line is not painted.
                    if (cp.headPoint.IsEmpty || cp.tailUnit == null || cp.tailUnit.tailPoint.IsEmpty) continue;
                    if ((cp.tailUnit.isDrawConLine && !tfReCalcLocation) || tfReCalcLocation)
                        PaintConnectLines(g, cp, cp.tailUnit, project, floor, unit, isShown, pSize, tfPaintAll);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with its full text and is not rethrown.
                Logger.Write("DrawConnectLines类中，绘制分歧管连接点连线有异常;PaintBranchConnectLines()."
                    + ex.ToString());
            }

        }
        /// <summary>
        /// 绘制连接点连线
        /// </summary>
        private static void PaintConnectLines(Graphics g, ConnectPoint conPoint,
            CorrespondUnit correspUnit, ProjectInfo project, Floor floor, BaseUnit unit,
            bool isShown, Size pSize, bool tfPaintAll)
        {
            // The pen is replaced for each line in the loop below. Each replaced pen is
            // disposed first, and the last one is disposed at the end.
            Pen linePen = new Pen(Color.Green, 2f);
            // The finally block disposes whichever pen is current when the method ends, including
            // after an exception.
            try
            {
                // This value is passed on to GetConnectLines only.
                int iAddLineLength = 3;
                //计算连接线
                if (floor.Num == correspUnit.floorNum)
                {
                    // The lines drawn below are taken from floor.conLineList, so when the
                    // corresponding unit is on another floor the list is drawn as it already
                    // stands.
                    GetConnectLines(iAddLineLength, conPoint, unit,
                        correspUnit, floor);
                }
                //创建一个连接点坐标列表
                List<int> listX = new List<int>();
                List<int> listY = new List<int>();
                // For each branch unit, only its first connect point with isMatch false is
                // recorded; the break stops the search after it.
                foreach (BranchUnit bu in floor.BranchUnitList)
                {
                    foreach (ConnectPoint p in bu.connectPointList)
                    {
                        if (p.isMatch == false)
                        {
                            listX.Add(p.headPoint.X);
                            listY.Add(p.headPoint.Y);
                            break;
                        }
                    }
                }
                // The same first-unmatched-point rule applies to the T branch units.
                foreach (BranchUnit bu in floor.BranchTUnitList)
                {
                    foreach (ConnectPoint p in bu.connectPointList)
                    {
                        if (p.isMatch == false)
                        {
                            listX.Add(p.headPoint.X);
                            listY.Add(p.headPoint.Y);
                            break;
                        }
                    }
                }
                // The same rule applies to the G branch units.
                foreach (BranchGUnit bu in floor.BranchGUnitList)
                {
                    foreach (ConnectPoint p in bu.connectPointList)
                    {
                        if (p.isMatch == false)
                        {
                            listX.Add(p.headPoint.X);
                            listY.Add(p.headPoint.Y);
                            break;
                        }
                    }
                }
                // Indoor units are reached through every room on the floor, and each one gives at
                // most one unmatched point.
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    foreach (IDACUnit iu in room.IDACUnitList)
                    {
                        foreach (ConnectPoint p in iu.connectPointList)
                        {
                            if (p.isMatch == false)
                            {
                                listX.Add(p.headPoint.X);
                                listY.Add(p.headPoint.Y);
                                break;
                            }
                        }
                    }
                }
                //找出重叠的，并对应的把isError设置为True
                for (int i = 0; i < floor.conLineList.Count; i++)
                {
                    // Each unordered pair of lines is compared once. With a single line in the
                    // list the inner loop never runs, so that line is not checked against the
                    // unmatched points either. isError is only ever set to true here, so a flag
                    // set by an earlier call stays set.
                    for (int j = i + 1; j < floor.conLineList.Count; j++)
                    {
                        ConnectLine line1 = floor.conLineList[i];
                        ConnectLine line2 = floor.conLineList[j];
                        // The four tests cover head-head, head-tail, tail-head and tail-tail
                        // contact on the prime points. Example: line1 head (100,200) with one
                        // LineType and line2 tail (100,200) with another flags both lines. Lines
                        // of the same type may share an endpoint.
                        if (line1.primeHeadPoint.X == line2.primeHeadPoint.X
                            && line1.primeHeadPoint.Y == line2.primeHeadPoint.Y
                            && line1.LineType != line2.LineType)
                        {
                            line1.isError = true;
                            line2.isError = true;
                        }
                        if (line1.primeHeadPoint.X == line2.primeTailPoint.X
                            && line1.primeHeadPoint.Y == line2.primeTailPoint.Y
                            && line1.LineType != line2.LineType)
                        {
                            line1.isError = true;
                            line2.isError = true;
                        }
                        if (line1.primeTailPoint.X == line2.primeHeadPoint.X
                            && line1.primeTailPoint.Y == line2.primeHeadPoint.Y
                            && line1.LineType != line2.LineType)
                        {
                            line1.isError = true;
                            line2.isError = true;
                        }
                        if (line1.primeTailPoint.X == line2.primeTailPoint.X
                           && line1.primeTailPoint.Y == line2.primeTailPoint.Y
                           && line1.LineType != line2.LineType)
                        {
                            line1.isError = true;
                            line2.isError = true;
                        }
                        // An endpoint that lands on a recorded unmatched connect point flags only
                        // the line that owns that endpoint.
                        for (int k = 0; k < listX.Count; k++)
                        {
                            int x = listX[k];
                            int y = listY[k];
                            if (line1.primeHeadPoint.X == x && line1.primeHeadPoint.Y == y)
                            {
                                line1.isError = true;
                            }
                            if (line1.primeTailPoint.X == x && line1.primeTailPoint.Y == y)
                            {
                                line1.isError = true;
                            }
                            if (line2.primeHeadPoint.X == x && line2.primeHeadPoint.Y == y)
                            {
                                line2.isError = true;
                            }
                            if (line2.primeTailPoint.X == x && line2.primeTailPoint.Y == y)
                            {
                                line2.isError = true;
                            }
                        }
                    }
                }
                //如果出现重叠连线，就把他设为红色
                foreach (ConnectLine line in floor.conLineList)
                {
                    {
                        // The pen from the previous pass, or the starting pen on the first pass,
                        // is disposed before a new one is made. IsErrorPipe takes precedence over
                        // IsWaterTankPipe: red, then green-yellow, otherwise green.
                        linePen.Dispose();
                        if (line.IsErrorPipe)
                        {
                            linePen = new Pen(Color.Red, 2f);
                        }
                        else if (line.IsWaterTankPipe)
                        {
                            linePen = new Pen(Color.GreenYellow, 2f);
                        }
                        else
                            linePen = new Pen(Color.Green, 2f);
                        // Drawing uses the displayed headPoint and tailPoint, which
                        // ReSetConnnectLines may have shifted, while the checks above use the
                        // prime points.
                        Point headPoint = line.headPoint;
                        Point tailPoint = line.tailPoint;
                        // A line is drawn if either end lies within 0..Width by 0..Height of
                        // pSize; otherwise only a straight line that spans the whole panel is
                        // kept.
                        if (!tfPaintAll)
                        {
                            if (((headPoint.X >= 0 && headPoint.X <= pSize.Width && headPoint.Y >= 0 && headPoint.Y <= pSize.Height)
                                || (tailPoint.X >= 0 && tailPoint.X <= pSize.Width && tailPoint.Y >= 0 && tailPoint.Y <= pSize.Height))
                                )
                            {

                            }
                            else
                            {
                                // The panel size defaults to 1100 by 700 and is replaced by
                                // project.PanelSize when the project has a non-empty one.
                                int iPanelHeight = 700;
                                int iPanelWidth = 1100;
                                if (project != null)
                                {
                                    if (!project.PanelSize.IsEmpty)
                                    {
                                        iPanelHeight = project.PanelSize.Height;
                                        iPanelWidth = project.PanelSize.Width;
                                    }
                                }
                                // A vertical line whose ends are both outside the view is drawn
                                // only if it runs from at or above 0 down to at least the panel
                                // height. Example with height 700: head (300,-20), tail (300,800)
                                // takes the else branch and is drawn.
                                if (headPoint.X == tailPoint.X)
                                {
                                    if (headPoint.Y > tailPoint.Y)
                                    {
                                        if (tailPoint.Y <= 0 && headPoint.Y >= iPanelHeight)
                                        {
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (headPoint.Y <= 0 && tailPoint.Y >= iPanelHeight)
                                        {
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }
                                else if (headPoint.Y == tailPoint.Y)
                                {
                                    // A horizontal line is handled the same way against the panel
                                    // width, whichever end has the larger X.
                                    if (headPoint.X > tailPoint.X)
                                    {
                                        if (tailPoint.X <= 0 && headPoint.X >= iPanelWidth)
                                        {
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (headPoint.X <= 0 && tailPoint.X >= iPanelWidth)
                                        {
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                        // A line that is neither vertical nor horizontal passes the checks above
                        // and is drawn even when both ends are outside the view.
                        GarsaLin.Common.GDIHelper.DrawLine(g, linePen, headPoint, tailPoint);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the finally block still disposes the pen.
                Logger.Write("DrawConnectLines类中，绘制连接点连线有异常;PaintConnectLines()."
                    + ex.ToString());
            }
            finally
            {
                linePen.Dispose();
            }
        }
        /// <summary>
        /// Changes only headPoint and tailPoint of the given lines and leaves the prime points as
        /// they are. A route is the set of lines that share one primeHeadPoint, and only routes of
        /// exactly three segments with a single vertical segment are moved. Each such vertical
        /// segment is shifted left in steps of 14 pixels to a target column. The horizontal
        /// segments of that route are then stretched or shortened so that their ends meet the new
        /// column.
        /// </summary>
        public static void ReSetConnnectLines(List<ConnectLine> lst_FloorLines)
        {
            // This collects the distinct X values of vertical lines; a zero-length line also
            // counts as vertical here.
            List<int> LstAlreadyDealX = new List<int>();
            foreach (var item in lst_FloorLines.FindAll(p => p.headPoint.X == p.tailPoint.X))
            {
                if (!LstAlreadyDealX.Contains(item.headPoint.X))
                {
                    LstAlreadyDealX.Add(item.headPoint.X);
                }
            }
            // The step between columns is 14 pixels. Half of it, 7, is the least distance a moved
            // vertical segment must keep to the right of its route's primeHeadPoint.X; a target
            // closer than that falls back to the original column.
            int iAddLength = 14;
            foreach (var iXV in LstAlreadyDealX)
            {
                // lstTemp holds every line whose head is in this column, including horizontal
                // lines that start there. Both loops below use it.
                var lstTemp = lst_FloorLines.FindAll(p1 => p1.headPoint.X == iXV).ToList();
                // Vertical lines are split by direction: head above tail, sorted by head Y, and
                // head below tail, sorted by tail Y. Lines with equal head and tail Y are in
                // neither list.
                var UpOrDownByX = lstTemp.FindAll(p => p.headPoint.Y < p.tailPoint.Y).OrderBy(o => o.headPoint.Y).ToList();
                var UpOrDownByX1 = lstTemp.FindAll(p => p.headPoint.Y > p.tailPoint.Y).OrderBy(o => o.tailPoint.Y).ToList();
                foreach (var lineVertical in UpOrDownByX)
                {
                    // Points are compared by value, so this gathers every segment of the route
                    // that the current vertical line belongs to.
                    var lstTempByY = lst_FloorLines.FindAll(p1 => p1.primeHeadPoint == lineVertical.primeHeadPoint);
                    if(lstTempByY.Count ==3)
                    {
                        // A route with more than one vertical segment is left as it is.
                        List<ConnectLine> lst_FloorLines1 = lstTempByY.FindAll(p => p.headPoint.X == p.tailPoint.X);
                        if (lst_FloorLines1.FindAll(p => p.headPoint.X == p.tailPoint.X).Count > 1)
                            continue;
                        // This counts lines in this column that have a different LineType, are
                        // alone in their route, and whose Y range overlaps the current line.
                        // Example with the vertical line from 100 to 300: a range of 50–150
                        // counts, 200–400 counts, and 10–90 does not.
                        int iAddLengthX = 0;
                        foreach (var lineTmp in lstTemp)
                        {
                            if (lineTmp.headPoint.X == iXV)
                            {
                                if (lineTmp.LineType != lineVertical.LineType)
                                {
                                    int iMinY = lineTmp.headPoint.Y;
                                    int iMaxY = lineTmp.tailPoint.Y;
                                    if (iMinY > iMaxY)
                                    {
                                        iMinY = lineTmp.tailPoint.Y;
                                        iMaxY = lineTmp.headPoint.Y;
                                    }
                                    if (lst_FloorLines.FindAll(p1 => p1.primeHeadPoint == lineTmp.primeHeadPoint).Count > 1)
                                        continue;
                                    if (iMinY < lineVertical.headPoint.Y)
                                    {
                                        if (iMaxY < lineVertical.headPoint.Y)
                                        {

                                        }
                                        else
                                        {
                                            iAddLengthX++;
                                        }
                                    }
                                    else
                                    {
                                        if (iMinY < lineVertical.tailPoint.Y)
                                        {
                                            iAddLengthX++;
                                        }
                                    }
                                }
                            }
                        }

                        // Example: column 500 with two overlaps gives 472. If primeHeadPoint.X is
                        // 480, then 472 is less than 487, so the target falls back to 500.
                        int iTargetX = iXV - iAddLength * iAddLengthX;
                        if (iTargetX < lineVertical.primeHeadPoint.X + iAddLength / 2)
                        {
                            iTargetX = iXV;
                        }
                        //全局查找，根据找到的坐标判断是否有重叠线
                        foreach (var xLine in lst_FloorLines.FindAll(p => p.headPoint.Y == iXV))
                        {
                            var lstDeal = lst_FloorLines.FindAll(p1 => p1.primeHeadPoint == xLine.primeHeadPoint);
                            if (lstDeal.Count == 3)
                            {
                                // For a three-segment route with a vertical segment, this decides
                                // whether its line can affect the target, comparing the direction
                                // and position of that segment with the current vertical line.
                                var tmpVertLine = lstDeal.Find(p => p.headPoint.X == p.tailPoint.X);
                                if (tmpVertLine != null)
                                {
                                    if (tmpVertLine.primeHeadPoint.X == lineVertical.primeHeadPoint.X)
                                    {
                                        if (tmpVertLine.headPoint.Y < tmpVertLine.tailPoint.Y && tmpVertLine.headPoint.Y < lineVertical.headPoint.Y)
                                        { }
                                        else
                                            continue;
                                    }
                                    else
                                    {
                                        if (tmpVertLine.headPoint.Y < tmpVertLine.tailPoint.Y)
                                        {
                                            if (lineVertical.headPoint.Y < tmpVertLine.headPoint.Y && lineVertical.tailPoint.Y < tmpVertLine.tailPoint.Y)
                                                continue;
                                        }
                                    }
                                }
                            }
                            iTargetX = xLine.headPoint.X - iAddLength;
                            if (iTargetX < lineVertical.primeHeadPoint.X + iAddLength / 2)
                            {
                                iTargetX = iXV;
                                break;
                            }
                        }
                        // The route's horizontal segment gives a second column to check. Routes of
                        // three segments whose head in that column lies above this segment push
                        // the target 14 pixels further left, with the same fallback.
                        var lineHorizon = lstTempByY.Find(p => p.headPoint.Y == p.tailPoint.Y);
                        //全局查找
                        if (lineHorizon != null)
                        {
                            foreach (var yLine in lst_FloorLines.FindAll(p => p.headPoint.X == lineHorizon.primeHeadPoint.X))
                            {
                                var lstDeal2 = lst_FloorLines.FindAll(p1 => p1.primeHeadPoint == yLine.primeHeadPoint);
                                if (lstDeal2.Count == 3)
                                {
                                    if (yLine.headPoint.Y < lineHorizon.headPoint.Y)
                                    {
                                        iTargetX = yLine.headPoint.X - iAddLength;
                                        if (iTargetX < lineVertical.primeHeadPoint.X + iAddLength / 2)
                                        {
                                            iTargetX = iXV;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The vertical segment moves as a whole to the target column. The
                        // horizontal segment whose displayed tail equals the vertical line's prime
                        // tail has its head X moved, and the other horizontal segment has its tail
                        // X moved.
                        foreach (var item in lstTempByY)
                        {
                            if (item.headPoint.X == item.tailPoint.X)
                            {
                                item.headPoint = new Point(iTargetX, item.headPoint.Y);
                                item.tailPoint = new Point(iTargetX, item.tailPoint.Y);
                            }
                            else
                                if (item.tailPoint == lineVertical.primeTailPoint)
                            {
                                item.headPoint = new Point(iTargetX, item.headPoint.Y);
                            }
                            else
                                item.tailPoint = new Point(iTargetX, item.tailPoint.Y);
                        }
                    }
                }
                // This loop mirrors the one above for vertical lines that run upward, with head Y
                // greater than tail Y.
                foreach (var lineVertical in UpOrDownByX1)
                {
                    var lstTempByY = lst_FloorLines.FindAll(p1 => p1.primeHeadPoint == lineVertical.primeHeadPoint);
                    if (lstTempByY.Count == 3)
                    {


                        // As above, a route with more than one vertical segment is skipped.
                        List<ConnectLine> lst_FloorLines1 = lstTempByY.FindAll(p => p.headPoint.X == p.tailPoint.X);
                        if (lst_FloorLines1.FindAll(p => p.headPoint.X == p.tailPoint.X).Count > 1)
                            continue;
                        // The overlap tests mirror the ones above. Example with the vertical line
                        // from 300 up to 100: a range of 250–400 counts, 50–150 counts, and
                        // 310–400 does not.
                        int iAddLengthX = 0;
                        foreach (var lineTmp in lstTemp)
                        {
                            if (lineTmp.headPoint.X == iXV)
                            {
                                if (lineTmp.LineType != lineVertical.LineType)
                                {
                                    int iMinY = lineTmp.headPoint.Y;
                                    int iMaxY = lineTmp.tailPoint.Y;
                                    if (iMinY > iMaxY)
                                    {
                                        iMinY = lineTmp.tailPoint.Y;
                                        iMaxY = lineTmp.headPoint.Y;
                                    }
                                    if (lst_FloorLines.FindAll(p1 => p1.primeHeadPoint == lineTmp.primeHeadPoint).Count > 1)
                                        continue;
                                    if (iMaxY > lineVertical.headPoint.Y)
                                    {
                                        if (iMinY > lineVertical.headPoint.Y)
                                        {

                                        }
                                        else
                                        {
                                            iAddLengthX++;
                                        }
                                    }
                                    else
                                    {
                                        if (iMaxY > lineVertical.tailPoint.Y)
                                        {
                                            iAddLengthX++;
                                        }
                                    }
                                }
                            }
                        }

                        // The same step of 14 per overlap and the same 7-pixel fallback apply as
                        // in the downward case.
                        int iTargetX = iXV - iAddLength * iAddLengthX;
                        if (iTargetX < lineVertical.primeHeadPoint.X + iAddLength / 2)
                        {
                            iTargetX = iXV;
                        }
                        //全局查找，根据找到的坐标判断是否有重叠线
                        foreach (var xLine in lst_FloorLines.FindAll(p => p.headPoint.Y == iXV))
                        {
                            var lstDeal = lst_FloorLines.FindAll(p1 => p1.primeHeadPoint == xLine.primeHeadPoint);
                            if (lstDeal.Count == 3)
                            {
                                var tmpVertLine = lstDeal.Find(p => p.headPoint.X == p.tailPoint.X);
                                if (tmpVertLine != null)
                                {
                                    if (tmpVertLine.primeHeadPoint.X == lineVertical.primeHeadPoint.X)
                                    {
                                        if (tmpVertLine.headPoint.Y > tmpVertLine.tailPoint.Y && tmpVertLine.tailPoint.Y > lineVertical.tailPoint.Y)
                                        { }
                                        else
                                            continue;
                                    }
                                }
                            }
                            iTargetX = xLine.headPoint.X - iAddLength;
                            if (iTargetX < lineVertical.primeHeadPoint.X + iAddLength / 2)
                            {
                                iTargetX = iXV;
                                break;
                            }
                        }
                        // The downward case checks routes with heads above the horizontal segment;
                        // here only routes whose head lies below it move the target.
                        var lineHorizon = lstTempByY.Find(p => p.headPoint.Y == p.tailPoint.Y);
                        //全局查找
                        if (lineHorizon != null)
                        {
                            foreach (var yLine in lst_FloorLines.FindAll(p => p.headPoint.X == lineHorizon.primeHeadPoint.X))
                            {
                                var lstDeal2 = lst_FloorLines.FindAll(p1 => p1.primeHeadPoint == yLine.primeHeadPoint);
                                if (lstDeal2.Count == 3)
                                {
                                    if (yLine.headPoint.Y > lineHorizon.headPoint.Y)
                                    {
                                        iTargetX = yLine.headPoint.X - iAddLength;
                                        if (iTargetX < lineVertical.primeHeadPoint.X + iAddLength / 2)
                                        {
                                            iTargetX = iXV;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The segments are moved to the new column with the same head-or-tail rule
                        // as in the downward case.
                        foreach (var item in lstTempByY)
                        {
                            if (item.headPoint.X == item.tailPoint.X)
                            {
                                item.headPoint = new Point(iTargetX, item.headPoint.Y);
                                item.tailPoint = new Point(iTargetX, item.tailPoint.Y);
                            }
                            else
                                if (item.tailPoint == lineVertical.primeTailPoint)
                            {
                                item.headPoint = new Point(iTargetX, item.headPoint.Y);
                            }
                            else
                                item.tailPoint = new Point(iTargetX, item.tailPoint.Y);
                        }
                    }
                }
            }
        }
    }
}
