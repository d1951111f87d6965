/*
 * Draws pipe label text on a floor's piping diagram and drives the painting of every unit's
 * connection lines, all through the given GDI+ Graphics. WritePipingText reads the conUnitName of
 * the entrance connect point and of its tailUnit to choose a case. It then searches the floor's
 * unit lists and conLineList for the connect point or line segments where the label should sit,
 * and routes it cannot place end with a default position near the tail unit. When a route's
 * segments don't fit its fixed single-line or three-segment patterns, WritePipeTextNew puts the
 * text on the longest segment. Floor data is only read here, never changed, while PaintLines and
 * the floor-level PaintUnitConnectLines hand the drawing to other members of DrawConnectLines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VALVAFEN.ACSystem;
using VALVAFEN.Project;
using GarsaLin.Common;
using System.Linq;

namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 画连接线
        /// </summary>
        internal static void PaintLines(Graphics g, ConnectPoint conPoint, CorrespondUnit correspUnit, ProjectInfo project, Floor floor, BaseUnit unit, Size pSize, bool tfPaintAll = true)// 画连接线
        {
            // Forwards to PaintConnectLines with a fixed true inserted after unit, passing pSize
            // and tfPaintAll through unchanged, so this wrapper adds no drawing of its own.
            PaintConnectLines(g, conPoint, correspUnit, project, floor, unit, true, pSize, tfPaintAll);
        }

        #region 标注各个管路的文字
        /// <summary>
        /// Places the label strText for the pipe that starts at cpEntrance, choosing a case by the
        /// entrance's conUnitName and its tailUnit's; cases that place the text draw and return,
        /// and cases that fall through end in the default placement at the bottom of the method.
        /// </summary>
        static void WritePipingText(Floor floor, ConnectPoint cpEntrance, string strText, Graphics g)
        {
            #region 标注字体等
            // Every label in this method uses 8 pt Arial in black; WritePipeTextNew builds the
            // same font and brush for its own labels.
            Font drawFont = new Font("Arial", 8);
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            #endregion

            #region headPoint到tailPoint

            #region 分歧集合管->ODAC
            // Collector pipe into the ODAC: only the first ODAC on the floor is searched, and text
            // goes at ODAC connect points whose Position pairs with the entrance's (exit_second
            // with entrance_second, exit_first with entrance_first).
            if (cpEntrance.conUnitName == "branchG" && cpEntrance.tailUnit.conUnitName == "odac")
            {
                // 对于进液&排气冷媒管，取第1个回路的连接线
                ODACUnit odac = floor.ODACUnitList[0];
                // Each matching connect point is labeled, so several matches on this ODAC draw the
                // text several times.
                foreach (ConnectPoint cp in odac.connectPointList)
                {
                    // 配管接续点是进液冷媒孔，对应ODAC上排气侧连接线
                    if (cp.Position == "exit_second" && cpEntrance.Position == "entrance_second")
                    {
                        // Draws only when the ODAC line has a start point and reaches a unit that
                        // has a tail point; the text sits 15 px right of and 15 px above
                        // headPoint.
                        if (!cp.headPoint.IsEmpty && cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                        {
                            GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(cp.headPoint.X + 15, cp.headPoint.Y - 15));
                        }
                    }
                    // 配管接续点是排气冷媒孔，对应ODAC上吸气侧连接线
                    else if (cp.Position == "exit_first" && cpEntrance.Position == "entrance_first")
                    {
                        if (!cp.headPoint.IsEmpty && cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                        {
                            GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(cp.headPoint.X + 15, cp.headPoint.Y - 15));
                        }
                    }
                    else
                        continue;
                }
                // Returns even when nothing was drawn, so this case never reaches the default
                // placement at the end.
                return;
            }
            #endregion

            #region 主机连接管 -> ODAC
            else if (cpEntrance.conUnitName == "generator" && cpEntrance.tailUnit.conUnitName == "odac")
            {
                // 对于进液&排气冷媒管，取第1个回路的连接线
                ODACUnit odac = floor.ODACUnitList[0];
                // Same pairing as the collector case, except the exit_second side is skipped
                // whenever the floor holds any BranchGUnit, leaving that label to the collector
                // pipe.
                foreach (ConnectPoint cp in odac.connectPointList)
                {
                    // 配管接续点是进液冷媒孔，对应ODAC上排气侧连接线
                    if (cp.Position == "exit_second" && cpEntrance.Position == "entrance_second")
                    {

                        // 有多个室内机需要在分歧集合管路上标记文字，主机连接管上不再标记
                        if (floor.BranchGUnitList.Count != 0)
                            continue;

                        if (!cp.headPoint.IsEmpty && cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                        {
                            GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(cp.headPoint.X + 15, cp.headPoint.Y - 15));
                        }
                    }
                        // 配管接续点是排气冷媒孔，对应ODAC上吸气侧连接线
                    else if (cp.Position == "exit_first" && cpEntrance.Position == "entrance_first")
                    {
                        if (!cp.headPoint.IsEmpty && cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                        {
                            GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(cp.headPoint.X + 15, cp.headPoint.Y - 15));
                        }
                    }
                    else
                        continue;
                }
                // Returns whether or not a label was drawn.
                return;
            }
            #endregion

            #region ODAC -> 分歧器：因为只标记主机集合管上的文字
            else if (cpEntrance.conUnitName == "odac" || cpEntrance.tailUnit.conUnitName == "odac")
            {
                // Reached when one end is the ODAC and the other is neither a collector nor a
                // generator; a line that only ends at the ODAC returns unlabeled, so only lines
                // leaving the ODAC get text.
                if (cpEntrance.conUnitName != "odac")
                    return;

                // 对于进液&排气冷媒管，取第1个回路的连接线
                ODACUnit odac = floor.ODACUnitList[0];
                // Always labels at the first connect point of the first ODAC, whichever ODAC
                // connect point cpEntrance is tied to.
                ConnectPoint entrance = odac.connectPointList[0];
                if (!entrance.headPoint.IsEmpty && entrance.tailUnit != null && !entrance.tailUnit.tailPoint.IsEmpty)
                {
                    GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(entrance.headPoint.X + 15, entrance.headPoint.Y - 15));
                }
                return;
            }
            #endregion

            #region 分歧器 -> 室内机
            else if (cpEntrance.tailUnit.conUnitName == "branch")
            {
                // 找到对应分歧集合管连接线的编号（制冷、制热、液、吸气、排气），文字标记在靠近室内机的连接管上
                bool bFound = false;
                // Searches every branch for a connect point that starts where the entrance's tail
                // unit ends; only the first such match is processed, and bFound stops both loops
                // after it.
                foreach (BranchUnit branch in floor.BranchUnitList)
                {
                    foreach (ConnectPoint cp in branch.connectPointList)
                    {
                        // Point equality is used, so a match needs exactly equal X and Y.
                        if (cp.headPoint == cpEntrance.tailUnit.tailPoint)
                        {
                            // 找到文字到达冷媒孔路径口径
                            List<ConnectLine>  lines = floor.conLineList.FindAll(p => p.primeHeadPoint == cpEntrance.tailUnit.tailPoint || p.primeTailPoint == cpEntrance.tailUnit.tailPoint);
                            // Collects the distinct LineType names among lines whose original head
                            // or tail lies at that point, in first-seen order.
                            List<string> lstTmp = new List<string>();
                            foreach (ConnectLine line in lines)
                            {
                                string lineType = line.LineType.ToString(); 
                                if (!lstTmp.Contains(lineType))
                                {
                                    lstTmp.Add(lineType); 
                                }
                            }

                            if (lstTmp.Count > 0)
                            {
                                // 有些管相同口径
                                if (lstTmp.Count > 1)
                                {
                                    // With mixed types the set is replaced by every line on the
                                    // floor of the first type found; for example types A, B, A at
                                    // the point give lstTmp [A, B], and lines becomes all floor
                                    // lines of type A, so the count checks below look at that
                                    // floor-wide set.
                                    lines = floor.conLineList.FindAll(p => p.LineType.ToString() == lstTmp[0]);
                                }
                                // A single line is labeled only if it is vertical; a single
                                // horizontal line gets no text here and the method goes on to the
                                // default placement.
                                if (lines.Count == 1)
                                {
                                    ConnectLine line = lines[0];

                                    if (line.headPoint.X == line.tailPoint.X) //标注竖直的线
                                    {
                                        int i_YValue = 0;
                                        if (line.headPoint.Y > line.tailPoint.Y)
                                        {
                                            // Text goes 10 px above the vertical midpoint and 5 px
                                            // right of the line; for example head (100, 300), tail
                                            // (100, 200) gives 200 + 100 / 2 - 10 = 240, drawn at
                                            // (105, 240).
                                            i_YValue = line.tailPoint.Y + Math.Abs(line.headPoint.Y - line.tailPoint.Y) / 2 - 10;
                                        }
                                        else
                                        {
                                            i_YValue = line.headPoint.Y + Math.Abs(line.headPoint.Y - line.tailPoint.Y) / 2 - 10;
                                        }
                                        GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(line.headPoint.X + 5, i_YValue));
                                        return;
                                    }
                                }
                                else if (lines.Count == 3)
                                {
                                    // With three segments, exactly one vertical one marks an
                                    // S-shaped route; more than one vertical segment sends the set
                                    // to WritePipeTextNew, and none falls through to the default
                                    // placement.
                                    List<ConnectLine> lstS = lines.FindAll(p => p.headPoint.X == p.tailPoint.X);

                                    if (lstS.Count == 1) //优先S型管上
                                    {
                                        ConnectLine sLine = lstS[0];
                                        // fLine is the horizontal segment starting at the route's
                                        // original head and lLine the horizontal segment ending at
                                        // its original tail; if either is missing, nothing is
                                        // drawn here.
                                        ConnectLine fLine = lines.Find(p => p.headPoint == p.primeHeadPoint && p.headPoint.Y == p.tailPoint.Y);
                                        ConnectLine lLine = lines.Find(p => p.tailPoint == p.primeTailPoint && p.headPoint.Y == p.tailPoint.Y);
                                        if (fLine != null && lLine != null)
                                        {
                                            // Reference lengths in pixels: a first segment longer
                                            // than 150, a vertical rise over 70, or a last segment
                                            // over 150 decides which segment takes the text.
                                            int iRefLength = 150;
                                            int iRefHLength = 70;
                                            int iFLength = Math.Abs(fLine.tailPoint.X - fLine.headPoint.X);
                                            int iLLength = Math.Abs(lLine.tailPoint.X - lLine.headPoint.X);
                                            int iHLength = Math.Abs(sLine.tailPoint.Y - sLine.headPoint.Y);
                                            // The order of tests matters: a long first segment
                                            // wins over all others and draws nothing; otherwise a
                                            // rise over 70 labels the vertical segment, then a
                                            // last segment over 150 is labeled from 15 px above
                                            // its head; if none holds, the default placement runs.
                                            if (iFLength > iRefLength)
                                            {
                                                //中间有其它S型管
                                            }
                                            else if (iHLength > iRefHLength)
                                            {
                                                // 上下有三个回路
                                                int i_YValue = 0;
                                                if (sLine.headPoint.Y > sLine.tailPoint.Y)
                                                {
                                                    i_YValue = sLine.tailPoint.Y + Math.Abs(sLine.headPoint.Y - sLine.tailPoint.Y) / 2 - 10;
                                                }
                                                else
                                                {
                                                    i_YValue = sLine.headPoint.Y + Math.Abs(sLine.headPoint.Y - sLine.tailPoint.Y) / 2 - 10;
                                                }
                                                // Unlike the single-line case, this vertical label
                                                // is lifted a further 2 px.
                                                GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(sLine.headPoint.X + 5, i_YValue - 2));
                                                return;
                                            }
                                            else if (iLLength > iRefLength)
                                            {
                                                //上面左右有两个回路
                                                GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(lLine.headPoint.X + 5, lLine.headPoint.Y - 15));
                                                return;
                                            }
                                            else
                                            {
                                                //上下左右都有2个以上的回路
                                            }
                                        }
                                    }
                                    else if (lstS.Count > 1)
                                    {
                                        WritePipeTextNew(g, strText, lines);
                                        return;
                                    }
                                }
                                else if (lines.Count > 0) //室内机连接点离分歧器近，有些管相同口经
                                {
                                    // Two, or four or more, segments go to WritePipeTextNew, which
                                    // labels the longest one.
                                    WritePipeTextNew(g, strText, lines);
                                    return;
                                }
                            }
                            // Reached only when no label was drawn for the matched point; the
                            // default placement at the end of the method then draws the text.
                            bFound = true;
                            break;
                        }
                    }
                    if (bFound)
                        break;
                }
            }
            #endregion

            #region 对于ODAC与集中点之间的连接线
            else if (cpEntrance.tailUnit.conUnitName == "translator" || cpEntrance.tailUnit.conUnitName == "branchG" || cpEntrance.tailUnit.conUnitName == "waterPipeLink")
            {
                // T形管，要找到对应的T形管路上的连接点（制冷、制热、均压、连通、液、吸气、排气）
                TranslatorUnit tsUnit = null;
                WaterTankUnit wsUnit = null;
                BranchGUnit gsUnit = null;
                // Finds the translator, water tank or collector whose connect points include the
                // tail unit's tailPoint; if none is found, the method returns with no label at
                // all.
                if (cpEntrance.tailUnit.conUnitName == "translator")
                {
                    tsUnit = floor.TranslatorUnitList.Find(p =>
                    {
                        bool tf = false;
                        p.connectPointList.ForEach(pc =>
                        {
                            if (pc.headPoint == cpEntrance.tailUnit.tailPoint)
                                tf = true;
                        });
                        return tf;
                    });
                    if (tsUnit == null)
                        return;
                }
                // 水箱_关联配管，要找到对应的均压管、U型管路上的连接点（水箱下部连接点、水箱上部连接点）
                else if (cpEntrance.tailUnit.conUnitName == "waterPipeLink")
                {
                    wsUnit = floor.WaterTankUnitList.Find(p =>
                    {
                        bool tf = false;
                        p.connectPointList.ForEach(pc =>
                        {
                            if (pc.headPoint == cpEntrance.tailUnit.tailPoint)
                                tf = true;
                        });
                        return tf;
                    });
                    if (wsUnit == null)
                        return;
                }
                else
                {
                    gsUnit = floor.BranchGUnitList.Find(p =>
                    {
                        bool tf = false;
                        p.connectPointList.ForEach(pc =>
                        {
                            if (pc.headPoint == cpEntrance.tailUnit.tailPoint)
                                tf = true;
                        });
                        return tf;
                    });
                    if (gsUnit == null)
                        return;
                }

                List<ConnectPoint> lst = new List<ConnectPoint>();
                // 先获取到连接冷媒主机的应该是ODAC4~ODAC1的哪个连接点（制冷、制热、均压）
                if (cpEntrance.tailUnit.conUnitName == "translator")
                    lst = tsUnit.connectPointList;
                else if (cpEntrance.tailUnit.conUnitName == "waterPipeLink")
                    lst = wsUnit.connectPointList;
                else
                    lst = gsUnit.connectPointList;

                // 根据获取到的连接点，找到对应的应该是哪个连接线（制冷、制热、均压）
                foreach (ConnectPoint cp in lst)
                {
                    // Only the matched unit's point at the tail unit's tailPoint with Position
                    // exit_second is labeled; every other connect point is skipped.
                    if (cp.headPoint != cpEntrance.tailUnit.tailPoint)
                    {
                        continue;
                    }
                    else
                    {
                        if (cp.Position != "exit_second")
                            continue;
                        // 找到文字到达冷媒孔路径口径
                        List<ConnectLine> lines = floor.conLineList.FindAll(p => p.primeHeadPoint == cpEntrance.tailUnit.tailPoint || p.primeTailPoint == cpEntrance.tailUnit.tailPoint);
                        // From here placement follows the branch case, except that giving up
                        // breaks out of the loop to the default placement, the vertical label gets
                        // no extra 2 px lift, and the last-segment label sits 13 px above its head
                        // instead of 15.
                        List<string> lstTmp = new List<string>();
                        foreach (ConnectLine line in lines)
                        {
                            string lineType = line.LineType.ToString();
                            if (!lstTmp.Contains(lineType))
                            {
                                lstTmp.Add(lineType);
                            }
                        }

                        if (lstTmp.Count > 0)
                        {
                            // 有些管相同口径
                            if (lstTmp.Count > 1)
                            {
                                // Same floor-wide swap to lines of the first type found as in the
                                // branch case.
                                lines = floor.conLineList.FindAll(p => p.LineType.ToString() == lstTmp[0]);
                            }

                            if (lines.Count == 1)
                            {
                                ConnectLine line = lines[0];
                                if (line.headPoint.X == line.tailPoint.X)
                                {
                                    int i_YValue = 0;
                                    if (line.headPoint.Y > line.tailPoint.Y)
                                    {
                                        i_YValue = line.tailPoint.Y + Math.Abs(line.headPoint.Y - line.tailPoint.Y) / 2 - 10;
                                    }
                                    else
                                    {
                                        i_YValue = line.headPoint.Y + Math.Abs(line.headPoint.Y - line.tailPoint.Y) / 2 - 10;
                                    }
                                    GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(line.headPoint.X + 5, i_YValue));
                                    return;
                                }
                            }
                            else if (lines.Count == 3)
                            {
                                List<ConnectLine> lstS = lines.FindAll(p => p.headPoint.X == p.tailPoint.X);

                                if (lstS.Count == 1) //优先S型管上
                                {
                                    ConnectLine sLine = lstS[0];
                                    ConnectLine fLine = lines.Find(p => p.headPoint == p.primeHeadPoint && p.headPoint.Y == p.tailPoint.Y);
                                    ConnectLine lLine = lines.Find(p => p.tailPoint == p.primeTailPoint && p.headPoint.Y == p.tailPoint.Y);
                                    if (fLine != null && lLine != null)
                                    {
                                        int iRefLength = 150;
                                        int iRefHLength = 70;

                                        int iFLength = Math.Abs(fLine.tailPoint.X - fLine.headPoint.X);
                                        int iLLength = Math.Abs(lLine.tailPoint.X - lLine.headPoint.X);
                                        int iHLength = Math.Abs(sLine.tailPoint.Y - sLine.headPoint.Y);
                                        // A first segment over 150, or none of the three tests
                                        // holding, breaks out of the foreach so the default
                                        // placement at the end draws the text.
                                        if (iFLength > iRefLength)
                                        {
                                            //中间有其它S型管
                                            break;
                                        }
                                        else if (iHLength > iRefHLength)
                                        {
                                            //上下有三个回路
                                            int i_YValue = 0;
                                            if (sLine.headPoint.Y > sLine.tailPoint.Y)
                                            {
                                                i_YValue = sLine.tailPoint.Y + Math.Abs(sLine.headPoint.Y - sLine.tailPoint.Y) / 2 - 10;
                                            }
                                            else
                                            {
                                                i_YValue = sLine.headPoint.Y + Math.Abs(sLine.headPoint.Y - sLine.tailPoint.Y) / 2 - 10;
                                            }
                                            GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(sLine.headPoint.X + 5, i_YValue));
                                            return;
                                        }
                                        else if (iLLength > iRefLength)
                                        {
                                            //上面左右有两个回路
                                            GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(lLine.headPoint.X + 5, lLine.headPoint.Y - 13));
                                            return;
                                        }
                                        else
                                        {
                                            //上下左右都有2个以上的回路
                                            break;
                                        }
                                    }
                                }
                                else if (lstS.Count > 1)
                                {
                                    WritePipeTextNew(g, strText, lines);
                                    return;
                                }
                            }
                            else if (lines.Count > 0)
                            {
                                WritePipeTextNew(g, strText, lines);
                                return;
                            }
                        }
                    }
                }
            }
            #endregion

            #endregion
            // Default placement, 15 px right of and 15 px above the tail unit's tailPoint, reached
            // when no case above returned; for example tailPoint (300, 120) puts the text at (315,
            // 105).
            GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(cpEntrance.tailUnit.tailPoint.X + 15, cpEntrance.tailUnit.tailPoint.Y - 15));
        }

        /// <summary>
        /// Labels a group of segments on its longest one, measured by the larger of each segment's
        /// horizontal and vertical extent.
        /// </summary>
        static void WritePipeTextNew(Graphics g, string strText, List<ConnectLine> lines)
        {
            // Stays 0 when lines is empty or every segment has zero length, in which case the text
            // is drawn at (0, -2).
            int iMaxLenth = 0;
            int iX = 0, iY = 0;

            #region 标注字体等
            Font drawFont = new Font("Arial", 8);
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            #endregion

            foreach (ConnectLine line in lines)
            {
                int iMax = Math.Max(Math.Abs(line.tailPoint.Y - line.headPoint.Y), Math.Abs(line.tailPoint.X - line.headPoint.X));
                // The strict comparison keeps the earliest segment when lengths tie.
                if (iMaxLenth < iMax)
                {
                    iMaxLenth = iMax;
                    // Segments at least as tall as they are wide get text 5 px right at the
                    // vertical midpoint; wider ones get text 15 px right of and 13 px above the
                    // head.
                    if (Math.Abs(line.tailPoint.Y - line.headPoint.Y) >= Math.Abs(line.tailPoint.X - line.headPoint.X))
                    {
                        // For example head (50, 100), tail (50, 40) gives 40 + 60 / 2 = 70 and X
                        // 55, and the final draw lifts it 2 px to (55, 68).
                        iY = (line.tailPoint.Y > line.headPoint.Y ? line.headPoint.Y : line.tailPoint.Y) + Math.Abs(line.tailPoint.Y - line.headPoint.Y) / 2;
                        iX = line.headPoint.X + 5;
                    }
                    else
                    {
                        // For example head (10, 20), tail (200, 20) gives (25, 7), drawn at (25,
                        // 5) after the 2 px lift.
                        iY = line.headPoint.Y - 13;
                        iX = line.headPoint.X + 15;
                    }
                }
            }
            GDIHelper.DrawString(g, strText, drawFont, drawBrush, new System.Drawing.Point(iX, iY - 2));
        }

        #endregion

        // 画单元间连接线：DAC与DAC之间、DAC与集合管之间、集合管与室内机之间
		#region 画单元间连接线
        public static void PaintUnitConnectLines(System.Drawing.Graphics g, Floor floor, ProjectInfo project, System.Drawing.Size size)
        {
            //paint idu related info
            List<BaseUnit> unitAll = floor.FloorAllUnitList;
            // Units are painted in FloorAllUnitList order, each unit's related info before its
            // lines, so anything drawn later covers earlier drawing where they overlap.
            for (int i = 0; i < unitAll.Count; i++)
            {
                BaseUnit b = unitAll[i];
                // Mode-convert units use their own info and line painters; every other unit goes
                // through PaintRelatedInfo and the BaseUnit overload of PaintUnitConnectLines,
                // with the same true flags in both paths.
                if (b is ModeConvertUnit)
                {
                    ModeConvertUnit mcu = b as ModeConvertUnit;
                    PaintModeConvertRelatedInfo(g, mcu, true);
                    DrawConnectLines.PaintModeConvertConnectLines(g, mcu, project, floor, true, size, true);
                }
                else
                {
                    PaintRelatedInfo(g, b, true);
                    DrawConnectLines.PaintUnitConnectLines(g, b, project, floor, true, size, true);
                }
            }
        }
		#endregion

    }
}
