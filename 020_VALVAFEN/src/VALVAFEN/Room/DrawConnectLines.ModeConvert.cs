/*
 * Manages the connection points of a mode-converter unit on a floor plan when parallel pipes are
 * switched on or off, and paints the unit's markers, labels and pipe lines. With parallel pipes
 * on, RetSetModeConvertPoints merges a pair of exit points into one union point at their midpoint.
 * With them off, it or DeleteModeConvertUnionPoint splits a union point back into two exits placed
 * above and below it. Each change moves the far end of an attached pipe through
 * RetSetModeConvertConnUnit, removes the affected connect lines and adjusts SplitCount.
 * RelocationModeConvertConnectPoints then recomputes the points from the unit's Origin, Width,
 * Length and Corner, and the Paint methods draw from those headPoints, with the static fields
 * correspUnit and isGetConLineAgain and the arrays numEn, numEnOdd and numEnEven shared across
 * these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using GarsaLin;
using GarsaLin.Common;
using VALVAFEN;
using VALVAFEN.Comm;
using VALVAFEN.Room;
using System.Xml.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using System.Data.OleDb;
using VALVAFEN.Project;
using System.ServiceModel;
using System.Media;
using System.Runtime.InteropServices;

namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        #region 删除室内机分支与主机的连接线

        /// <summary>
        /// 删除室内机分支与主机的连接线
        /// </summary>
        public static void DeleteConnectLineByConnectPoint(Floor currChooseFloor, ProjectInfo currProject, ConnectPoint cp_Value)
        {
            // Scans the floor's lines for one that touches the point's headPoint as its head or as
            // either prime end; because of the break below, only the first match is handled.
            foreach (ConnectLine line in currChooseFloor.conLineList)
            {
                if (line.headPoint == cp_Value.headPoint || line.primeHeadPoint == cp_Value.headPoint || line.primeTailPoint == cp_Value.headPoint)
                {
                    // Deletes the matched line first; the next call still reads that line's
                    // primeHeadPoint and primeTailPoint through the local reference to remove the
                    // lines attached through the same pair.
                    DeleteConnectLine(line, currChooseFloor, currProject);

                    //删除二次连接的连接线
                    DeleteConnectedConLine(line.primeHeadPoint, line.primeTailPoint, currChooseFloor, currProject);

                    // Stops after the first match, so other lines touching the same point are left
                    // for a later call.
                    break;
                }
            }
        }

        #endregion

        #region 计算超过两根连接管的情况

        /// <summary>
        /// Finds the first line whose headPoint equals the point's headPoint, then flags as isError
        /// every line on the floor sharing both its primeHeadPoint and primeTailPoint, the matched
        /// line included. Unlike DeleteConnectLineByConnectPoint, prime ends of the point are not
        /// matched, and if nothing matches no flag changes.
        /// </summary>
        public static void ErrorConnectLineByConnectPoint(Floor currChooseFloor, ProjectInfo currProject, ConnectPoint cp_Value)
        {
            foreach (ConnectLine line in currChooseFloor.conLineList)
            {
                if (line.headPoint == cp_Value.headPoint)
                {
                    // FindAll returns a new list, so setting flags on its items does not disturb
                    // the outer enumeration of conLineList.
                    List<ConnectLine> list = currChooseFloor.conLineList.FindAll(delegate(ConnectLine cl) { return cl.primeHeadPoint == line.primeHeadPoint && cl.primeTailPoint == line.primeTailPoint; });
                    foreach (ConnectLine conline in list)
                    {
                        conline.isError = true;
                    }

                    break;
                }
            }
        }

        #endregion

        #region 这是“是否使用并联管”选过之后，需要把相应的管录，管降的参数设置上

        /// <summary>
        /// 这是“是否使用并联管”选过之后，需要把相应的管录，管降的参数设置上
        /// </summary>
        public static void RetSetModeConvertConnUnit(Floor currChooseFloor, CorrespondUnit cUnit, Point newPoint)
        {
            // cUnit describes the far end of a pipe: conUnitName picks the collection to search
            // and tailPoint is matched against a connect point's headPoint there. Names other than
            // branch, branchT and idac fall through with nothing changed.
            if (cUnit.conUnitName == "branch")
            {
                foreach (BranchUnit bunit in currChooseFloor.BranchUnitList)
                {
                    BranchUnit b = bunit;
                    bool bContained = false;
                    foreach (ConnectPoint cp in b.connectPointList)
                    {
                        ConnectPoint cpp = cp;
                        if (cpp.Position == "entrance")
                        {
                            if (cpp.headPoint == cUnit.tailPoint)
                            {
                                // Moves the matched entrance's record of its partner end to
                                // newPoint, so the pipe from this branch unit now ends at the
                                // converter's moved exit. Only entrance points are considered for
                                // branch units.
                                cpp.tailUnit.tailPoint = newPoint;
                                bContained = true;

                                break;
                            }
                        }
                    }

                    // The flag carries the inner break out to the unit loop, so only the first
                    // branch unit with a matching entrance is updated.
                    if (bContained)
                    {
                        break;
                    }
                }
            }
            else if (cUnit.conUnitName == "branchT")
            {
                // Same search over BranchTUnitList, which also holds BranchUnit objects.
                foreach (BranchUnit bunit in currChooseFloor.BranchTUnitList)
                {
                    BranchUnit b = bunit;
                    bool bContained = false;
                    foreach (ConnectPoint cp in b.connectPointList)
                    {
                        ConnectPoint cpp = cp;
                        if (cpp.Position == "entrance")
                        {
                            if (cpp.headPoint == cUnit.tailPoint)
                            {
                                cpp.tailUnit.tailPoint = newPoint;
                                bContained = true;

                                break;
                            }
                        }
                    }

                    if (bContained)
                    {
                        break;
                    }
                }
            }
            else if (cUnit.conUnitName == "idac")
            {
                // Indoor units sit one level deeper, room then IDACUnit, and any of their connect
                // points may match, not only an entrance.
                foreach (RoomUnit ru in currChooseFloor.AllRoomUnit)
                {
                    bool bContained = false;
                    foreach (IDACUnit idac in ru.IDACUnitList)
                    {
                        foreach (ConnectPoint cp in idac.connectPointList)
                        {
                            ConnectPoint cpp = cp;
                            if (cpp.headPoint == cUnit.tailPoint)
                            {
                                cpp.tailUnit.tailPoint = newPoint;
                                bContained = true;

                                // This break leaves only the point loop; the remaining IDAC units
                                // of the same room are still searched, and the room loop stops
                                // after the room that had a match.
                                break;
                            }
                        }
                    }

                    if (bContained)
                    {
                        break;
                    }
                }
            }
        }

        #endregion

        #region 因为“是否使用并联管”有变化，所以要做一些处理(有并联管时，要把“1或2”格式的变成两个“1”和“2”，然后计算点的坐标)

        /// <summary>
        /// 因为“是否使用并联管”有变化，所以要做一些处理(有并联管时，要把“1或2”格式的变成两个“1”和“2”，然后计算点的坐标)
        /// </summary>
        public static void RetSetModeConvertPoints(Floor currChooseFloor, ProjectInfo currProject, ref ModeConvertUnit unit, ConnectPoint cp_Value, bool tfUnion)
        {
            // Merges or splits exits around cp_Value and then relocates every point; unit is
            // passed by ref but only its members are changed.
            try
            {
                // tfUnion true merges cp_Value with its partner exit into one union point.
                if (tfUnion)
                {
                    // A point not in this unit's list is ignored, although the flag and relocation
                    // at the end still run.
                    if (unit.connectPointList.Contains(cp_Value))
                    {
                        // Takes the text after the first underscore, so exit_o gives o; a Position
                        // without an underscore throws here and surfaces through the outer catch.
                        string cppos = cp_Value.Position.Split('_')[1];

                        // iOdd and iEven track the index reached in numEnOdd and numEnEven, so
                        // numEnEven[iOdd] is the partner of an odd entry and numEnOdd[iEven] the
                        // partner of an even one.
                        int iOdd = 0;
                        int iEven = 0;
                        foreach (string oddNum in numEnOdd)
                        {
                            if (oddNum == cppos)
                            {
                                // For odd entry o with partner e = numEnEven[iOdd], collects the
                                // points exit_o and exit_e|o; the merge goes ahead only when both
                                // are present.
                                List<ConnectPoint> cpList = unit.connectPointList.FindAll(delegate(ConnectPoint cp) { return cp.Position == "exit_" + oddNum || cp.Position == "exit_" + numEnEven[iOdd] + "|" + oddNum; });
                                if (cpList.Count == 2)
                                {
                                    ConnectPoint cpTemp1 = cpList.Find(delegate(ConnectPoint cp) { return cp.Position == "exit_" + oddNum; });
                                    ConnectPoint cpTemp2 = cpList.Find(delegate(ConnectPoint cp) { return cp.Position == "exit_" + numEnEven[iOdd] + "|" + oddNum; });
                                    ConnectPoint cpNew = new ConnectPoint();
                                    CorrespondUnit cunit = new CorrespondUnit();
                                    // The merged point inherits the pipe attached to exit_o; the
                                    // other point's pipe is deleted below.
                                    cunit = cpTemp1.tailUnit;
                                    cpNew.Position = "exit_" + oddNum + "|" + numEnEven[iOdd];
                                    cpNew.conUnitName = "modeconvert";
                                    cpNew.conUnitTowards = "right";
                                    cpNew.UnionPoint = true;
                                    Point temPoint = cpTemp1.headPoint;
                                    // Integer midpoint in Y of the two old heads: Y values 100 and
                                    // 140 give 120. Point is a struct, so cpTemp1.headPoint itself
                                    // is not changed.
                                    temPoint.Y = temPoint.Y + (cpTemp2.headPoint.Y - cpTemp1.headPoint.Y) / 2;

                                    cpNew.headPoint = temPoint;
                                    cpNew.tailUnit = cunit;
                                    // Moves the far end of the inherited pipe to the midpoint so
                                    // the drawn line still meets the merged point.
                                    RetSetModeConvertConnUnit(currChooseFloor, cunit, temPoint);
                                    cpNew.isMatch = true;
                                    cpNew.isSelected = false;
                                    unit.connectPointList.Add(cpNew);

                                    //移除之前的连接点
                                    foreach (ConnectPoint cpRemove in cpList)
                                    {
                                        // Both old points leave the list; cp_Value's line is
                                        // removed directly by its head point, while the partner's
                                        // line goes through DeleteConnectLineByConnectPoint, which
                                        // also removes its secondary lines.
                                        unit.connectPointList.Remove(cpRemove);

                                        if (cpRemove.Position == cp_Value.Position)//主要是删除当前选中点的连接线
                                        {
                                            RemoveConnectLineSimply(cpRemove.headPoint, currChooseFloor, currProject);
                                        }
                                        else
                                        {
                                            DeleteConnectLineByConnectPoint(currChooseFloor, currProject, cpRemove);
                                        }
                                    }

                                    // Two exits became one, so the split count drops by one.
                                    unit.SplitCount = unit.SplitCount - 1;

                                    // Tells the user of the merge through localized message 24030.
                                    MessageBox.Show(Localization.GetShonMsg("24030"));

                                    break;
                                }

                                // When the pair is incomplete the search still ends here with
                                // nothing changed, since the odd entry was already found.
                                break;
                            }
                            iOdd++;
                        }

                        // Runs after the odd loop and mirrors it: for even entry e with partner o
                        // = numEnOdd[iEven], it merges exit_e with exit_o|e.
                        foreach (string evenNum in numEnEven)
                        {
                            if (evenNum == cppos)
                            {
                                List<ConnectPoint> cpList = unit.connectPointList.FindAll(delegate(ConnectPoint cp) { return cp.Position == "exit_" + evenNum || cp.Position == "exit_" + numEnOdd[iEven] + "|" + evenNum; });
                                if (cpList.Count == 2)
                                {
                                    // Here cpTemp1 is the combined-name point and cpTemp2 the
                                    // plain one; the merged point is named exit_o|e and takes its
                                    // pipe from exit_e.
                                    ConnectPoint cpTemp1 = cpList.Find(delegate(ConnectPoint cp) { return cp.Position == "exit_" + numEnOdd[iEven] + "|" + evenNum; });
                                    ConnectPoint cpTemp2 = cpList.Find(delegate(ConnectPoint cp) { return cp.Position == "exit_" + evenNum; });
                                    ConnectPoint cpNew = new ConnectPoint();
                                    CorrespondUnit cunit = new CorrespondUnit();
                                    cunit = cpTemp2.tailUnit;
                                    cpNew.Position = "exit_" + numEnOdd[iEven] + "|" + evenNum;
                                    cpNew.conUnitName = "modeconvert";
                                    cpNew.conUnitTowards = "right";
                                    cpNew.UnionPoint = true;
                                    Point temPoint = cpTemp1.headPoint;
                                    // Midpoint again: cpTemp1 at Y 60 and cpTemp2 at Y 100 put the
                                    // new point at 80.
                                    temPoint.Y = temPoint.Y + (cpTemp2.headPoint.Y - cpTemp1.headPoint.Y) / 2;

                                    cpNew.headPoint = temPoint;
                                    cpNew.tailUnit = cunit;
                                    RetSetModeConvertConnUnit(currChooseFloor, cunit, temPoint);

                                    cpNew.isMatch = true;
                                    cpNew.isSelected = false;
                                    unit.connectPointList.Add(cpNew);

                                    //移除之前的连接点
                                    foreach (ConnectPoint cpRemove in cpList)
                                    {
                                        unit.connectPointList.Remove(cpRemove);

                                        if (cpRemove.Position == cp_Value.Position)//主要是删除当前选中点的连接线
                                        {
                                            RemoveConnectLineSimply(cpRemove.headPoint, currChooseFloor, currProject);
                                        }
                                        else
                                        {
                                            DeleteConnectLineByConnectPoint(currChooseFloor, currProject, cpRemove);
                                        }
                                    }

                                    unit.SplitCount = unit.SplitCount - 1;

                                    MessageBox.Show(Localization.GetShonMsg("24030"));

                                    break;
                                }

                                break;
                            }
                            iEven++;
                        }
                    }
                }
                else
                {
                    // tfUnion false splits a union point named exit_a|b back into exit_a and
                    // exit_b.
                    if (unit.connectPointList.Contains(cp_Value))
                    {
                        string cppos = cp_Value.Position.Split('_')[1];

                        //如果不含有奇偶数联动，就可以退出，不用进行后面的操作了(不然的话会把数值为4,3,2,1的连接点删掉的)
                        if (!cppos.Contains("|"))
                        {
                            return;
                        }

                        // exit_a|b yields a and b; the first becomes the upper point and keeps the
                        // pipe, the second becomes the lower point with none.
                        string[] numberTarget = cppos.Split('|');
                        string oldPosOne = "exit_" + numberTarget[0];
                        string oldPosTwo = "exit_" + numberTarget[1];

                        ConnectPoint cpNew = new ConnectPoint();
                        cpNew.Position = oldPosOne;
                        cpNew.conUnitName = "modeconvert";
                        cpNew.conUnitTowards = "right";
                        cpNew.UnionPoint = false;

                        Point temPoint = cp_Value.headPoint;
                        // The offset is Length / (2 * MaxSplitCount): Length 160 with
                        // MaxSplitCount 8 gives 10, so the two points sit 20 apart around the old
                        // union point. Any other MaxSplitCount gives no offset and both land on
                        // the same spot.
                        if (unit.MaxSplitCount == 8)
                        {
                            temPoint.Y = temPoint.Y - unit.Length / 16;
                        }
                        else if (unit.MaxSplitCount == 4)
                        {
                            temPoint.Y = temPoint.Y - unit.Length / 8;
                        }
                        else if (unit.MaxSplitCount == 2)
                        {
                            temPoint.Y = temPoint.Y - unit.Length / 4;
                        }
                        cpNew.headPoint = temPoint;
                        // The upper point keeps cp_Value's pipe and its match and selection state.
                        cpNew.tailUnit = cp_Value.tailUnit;

                        // Moves the far end of that pipe to the upper point.
                        RetSetModeConvertConnUnit(currChooseFloor, cp_Value.tailUnit, temPoint);

                        cpNew.isMatch = cp_Value.isMatch;
                        cpNew.isSelected = cp_Value.isSelected;

                        // 按照序号进行排序
                        for (int i = 0; i < numEn.Length; i++)
                        {
                            try
                            {
                                // Inserts at i + 1 for the numEn index i whose name matches,
                                // leaving index 0, which relocation treats as the entrance, in
                                // front.
                                if (cpNew.Position.Trim() == "exit_" + numEn[i].Trim())
                                {
                                    unit.connectPointList.Insert(i + 1, cpNew);
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // List.Insert throws when i + 1 exceeds Count, so the catch
                                // retries at an index the list accepts, here just before the last
                                // item.
                                if (cpNew.Position.Trim() == "exit_" + numEn[i].Trim())
                                {
                                    unit.connectPointList.Insert(unit.connectPointList.Count - 1, cpNew);
                                    break;
                                }
                            }
                        }

                        ConnectPoint cpNew1 = new ConnectPoint();
                        // The lower point gets a fresh CorrespondUnit and so starts without a
                        // pipe.
                        CorrespondUnit cunit1 = new CorrespondUnit();
                        cpNew1.Position = oldPosTwo;
                        cpNew1.conUnitName = "modeconvert";
                        cpNew1.conUnitTowards = "right";
                        cpNew1.UnionPoint = false;

                        Point temPoint1 = cp_Value.headPoint;
                        if (unit.MaxSplitCount == 8)
                        {
                            // Same offset as for the upper point, added instead of subtracted.
                            temPoint1.Y = temPoint1.Y + unit.Length / 16;
                        }
                        else if (unit.MaxSplitCount == 4)
                        {
                            temPoint1.Y = temPoint1.Y + unit.Length / 8;
                        }
                        else if (unit.MaxSplitCount == 2)
                        {
                            temPoint1.Y = temPoint1.Y + unit.Length / 4;
                        }
                        cpNew1.headPoint = temPoint1;
                        cpNew1.tailUnit = cunit1;

                        // 按照序号进行排序
                        for (int i = 0; i < numEn.Length; i++)
                        {
                            try
                            {
                                if (cpNew1.Position.Trim() == "exit_" + numEn[i].Trim())
                                {
                                    unit.connectPointList.Insert(i + 1, cpNew1);
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                if (cpNew1.Position.Trim() == "exit_" + numEn[i].Trim())
                                {
                                    // In this fallback the lower point is appended at the end of
                                    // the list.
                                    unit.connectPointList.Insert(unit.connectPointList.Count, cpNew1);
                                    break;
                                }
                            }
                        }

                        //删除选择点
                        unit.connectPointList.Remove(cp_Value);
                        // Removes the union point's line by its head point; its pipe now belongs
                        // to the upper point.
                        RemoveConnectLineSimply(cp_Value.headPoint, currChooseFloor, currProject);

                        // One union point became two exits, so the split count rises by one.
                        unit.SplitCount = unit.SplitCount + 1;
                    }
                }

                // Set in both modes, including when cp_Value was not in the list and nothing
                // changed.
                isGetConLineAgain = true;
                //重新确定连接点的位置
                RelocationModeConvertConnectPoints(unit, currChooseFloor, currProject);
            }
            catch (Exception ex)
            {
                // Wraps the error with a fixed prefix and the caught exception's message, so
                // callers receive a plain Exception.
                throw new Exception("获取模式转换器的连接点的时候出错了！" + ex.Message);
            }
        }

        /// <summary>
        /// 勾掉“是否使用并联管”了，这里要把之前删除的点还原成“1_2”的形式
        /// </summary>
        public static void DeleteModeConvertUnionPoint(Floor currChooseFloor, ProjectInfo currProject, ModeConvertUnit unit, ConnectPoint cp_Value)
        {
            // Only points already merged into a union point are split here; any other point is
            // left alone.
            if (cp_Value.UnionPoint)//首先这个点应该是combine过了
            {
                if (unit.connectPointList.Contains(cp_Value))
                {
                    // Parsed as in the split path of RetSetModeConvertPoints: exit_a|b yields
                    // exit_a and exit_b, and a position without | returns early.
                    string cppos = cp_Value.Position.Split('_')[1];

                    if (!cppos.Contains("|"))
                    {
                        return;
                    }

                    string[] numberTarget = cppos.Split('|');
                    string oldPosOne = "exit_" + numberTarget[0];
                    string oldPosTwo = "exit_" + numberTarget[1];

                    ConnectPoint cpNew = new ConnectPoint();
                    CorrespondUnit cunit = new CorrespondUnit();
                    cpNew.Position = oldPosOne;
                    cpNew.conUnitName = "modeconvert";
                    cpNew.conUnitTowards = "right";
                    cpNew.UnionPoint = false;

                    Point temPoint = cp_Value.headPoint;
                    // The offset here depends on SplitCount, read before the increment below, not
                    // on MaxSplitCount; Length 160 with SplitCount 4 puts the points 20 above and
                    // 20 below the old head, and other counts give no offset.
                    if (unit.SplitCount == 8)
                    {
                        temPoint.Y = temPoint.Y - unit.Length / 16;
                    }
                    else if (unit.SplitCount == 4)
                    {
                        temPoint.Y = temPoint.Y - unit.Length / 8;
                    }
                    else if (unit.SplitCount == 2)
                    {
                        temPoint.Y = temPoint.Y - unit.Length / 4;
                    }
                    cpNew.headPoint = temPoint;
                    // Both new points get fresh empty CorrespondUnits, so neither inherits the
                    // union point's pipe.
                    cpNew.tailUnit = cunit;

                    // Appended at the end instead of inserted in numEn order; relocation finds
                    // exits by name, so their coordinates do not depend on list order.
                    unit.connectPointList.Add(cpNew);


                    ConnectPoint cpNew1 = new ConnectPoint();
                    CorrespondUnit cunit1 = new CorrespondUnit();
                    cpNew1.Position = oldPosTwo;
                    cpNew1.conUnitName = "modeconvert";
                    cpNew1.conUnitTowards = "right";
                    cpNew1.UnionPoint = false;

                    Point temPoint1 = cp_Value.headPoint;
                    if (unit.SplitCount == 8)
                    {
                        temPoint1.Y = temPoint1.Y + unit.Length / 16;
                    }
                    else if (unit.SplitCount == 4)
                    {
                        temPoint1.Y = temPoint1.Y + unit.Length / 8;
                    }
                    else if (unit.SplitCount == 2)
                    {
                        temPoint1.Y = temPoint1.Y + unit.Length / 4;
                    }
                    cpNew1.headPoint = temPoint1;
                    cpNew1.tailUnit = cunit1;

                    unit.connectPointList.Add(cpNew1);

                    unit.connectPointList.Remove(cp_Value);

                    // Removes the line through the union point together with its secondary lines.
                    DeleteConnectLineByConnectPoint(currChooseFloor, currProject, cp_Value);

                    unit.SplitCount = unit.SplitCount + 1;
                }
            }
        }

        #endregion

        #region 重新确定那些连接点的位置

        /// <summary>
        /// 重新确定那些连接点的位置
        /// </summary>
        public static void RelocationModeConvertConnectPoints(ModeConvertUnit unit, Floor floor, ProjectInfo project)
        {
            // Without a Sort value every point keeps its current coordinates.
            if (string.IsNullOrEmpty(unit.Sort)) return;

            Point newPoint = new Point(unit.Origin.X, unit.Origin.Y);

            // Index 0 is taken as the entrance, so the list must not be empty. Corner picks its
            // side of the Width by Length box: 0 left middle, 90 bottom center, 180 right middle,
            // 270 top center; other angles leave it at Origin with its direction unchanged.
            if (unit.Corner == 0)
            {
                newPoint.Y += unit.Length / 2;
                unit.connectPointList[0].conUnitTowards = "left";
            }
            else if (unit.Corner == 90)
            {
                newPoint.X += unit.Width / 2;
                newPoint.Y += unit.Length;
                unit.connectPointList[0].conUnitTowards = "up";
            }
            else if (unit.Corner == 180)
            {
                newPoint.X += unit.Width;
                newPoint.Y += unit.Length / 2;
                unit.connectPointList[0].conUnitTowards = "right";
            }
            else if (unit.Corner == 270)
            {
                newPoint.X += unit.Width / 2;
                unit.connectPointList[0].conUnitTowards = "down";
            }

            unit.connectPointList[0].headPoint = newPoint;
            // When this point is the selected one, the shared correspUnit's tailPoint moves with
            // it.
            if (unit.connectPointList[0].isSelected)
            {
                correspUnit.tailPoint = newPoint;
            }

            RelocationTailUnitPoint(unit.connectPointList[0], floor);


            // iEven counts plain exits and iOdd union exits placed so far; together they give the
            // next slot down the right edge, with a union point filling two slots.
            int iEven = 0;
            int iOdd = 0;
            for (int i = 0; i < numEn.Length; i++)
            {
                // Each exit restarts from Origin on the right edge, X = Origin.X + Width, so Y
                // offsets do not accumulate between exits.
                newPoint = unit.Origin;
                newPoint.X = newPoint.X + unit.Width;

                ConnectPoint cpNew;
                // Exits are looked up by name in numEn order; a name with no point is skipped
                // without using a slot.
                cpNew = unit.connectPointList.Find(delegate(ConnectPoint cp) { return cp.Position == "exit_" + numEn[i]; });
                if (cpNew != null)
                {
                    if (cpNew.UnionPoint)
                    {
                        if (unit.MaxSplitCount == 8)
                        {
                            // Union center: with slot height Length / MaxSplitCount it sits at (2
                            // * (iOdd + 1) + iEven) slots minus one. Length 160, MaxSplitCount 8
                            // and nothing placed yet give +20, halfway between plain slots at +10
                            // and +30.
                            newPoint.Y = newPoint.Y + unit.Length / 8 * ((iOdd + 1) * 2 + iEven) - unit.Length / 8;
                        }
                        else if (unit.MaxSplitCount == 4)
                        {
                            newPoint.Y = newPoint.Y + unit.Length / 4 * ((iOdd + 1) * 2 + iEven) - unit.Length / 4;
                        }
                        else if (unit.MaxSplitCount == 2)
                        {
                            newPoint.Y = newPoint.Y + unit.Length / 2 * ((iOdd + 1) * 2 + iEven) - unit.Length / 2;
                        }
                        else
                        {
                            // Any other MaxSplitCount puts the point at mid height.
                            newPoint.Y = newPoint.Y + unit.Length / 2;
                        }

                        iOdd++;
                        // The extra i++ also skips the next numEn entry, since a union point
                        // replaces two exits.
                        i++;
                    }
                    else
                    {
                        if (unit.MaxSplitCount == 8)
                        {
                            // Plain exit: center of slot iEven + 2 * iOdd, that is the slot start
                            // plus half a slot; with Length 160 and MaxSplitCount 8 the first
                            // plain exit lands at +10.
                            newPoint.Y = newPoint.Y + unit.Length / 8 * (iEven + 1 + 2 * iOdd) - unit.Length / 16;
                        }
                        else if (unit.MaxSplitCount == 4)
                        {
                            newPoint.Y = newPoint.Y + unit.Length / 4 * (iEven + 1 + 2 * iOdd) - unit.Length / 8;
                        }
                        else if (unit.MaxSplitCount == 2)
                        {
                            newPoint.Y = newPoint.Y + unit.Length / 2 * (iEven + 1 + 2 * iOdd) - unit.Length / 4;
                        }
                        else
                        {
                            newPoint.Y = newPoint.Y + unit.Length / 2;
                        }

                        iEven++;
                    }
                    cpNew.headPoint = newPoint;
                    if (cpNew.isSelected)
                    {
                        // As with the entrance, a selected exit carries correspUnit's tailPoint
                        // along.
                        correspUnit.tailPoint = newPoint;
                    }
                    RelocationTailUnitPoint(cpNew, floor);
                }
            }
        }

        #endregion

        private static void ShowInvalidLink()
        {
        }

        #region 绘制模式转换器相关信息

        /// <summary>
        /// 绘制模式转换器相关信息
        /// </summary>
        public static void PaintModeConvertRelatedInfo(Graphics g, VALVAFEN.ACSystem.ModeConvertUnit unit, bool isShown)
        {
            try
            {
                // Pen, font and brush are created on each call; everything is drawn in blue except
                // the red highlight ring.
                Pen pen = new Pen(Color.Blue, 2);
                Font font = new Font("Arial", 8);
                SolidBrush myBrush = new SolidBrush(Color.Blue);

                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.isSelected)//选中状态的圆
                    {
                        // Selected points get a small ellipse at headPoint.
                        GDIHelper.DrawEllipse(g, pen, cp.headPoint.X, cp.headPoint.Y, 1, 1);
                    }

                    // A highlighted point that is not matched gets a thicker red ring offset by 3
                    // pixels.
                    if (cp.isHighlight && !cp.isMatch)
                    {
                        Pen redPen = new Pen(Color.Red, 4f);
                        GDIHelper.DrawEllipse(g, redPen, cp.headPoint.X - 3, cp.headPoint.Y - 3, 3, 3);
                    }

                    // Labels appear only when isShown is set and the point is matched with a
                    // non-zero gas or liquid diameter.
                    if (isShown)
                    {
                        if (cp.isMatch)
                        {
                            if (cp.GasTubeDiameter != 0f || cp.LiquidTubeDiameter != 0f)
                            {
                                // Only the first two numEn exits get a numCorresp label, each at
                                // its own pixel offset; the branches for entries 2 to 7 draw
                                // nothing.
                                if (cp.Position == "exit_" + numEn[0].ToString())
                                {
                                    GDIHelper.DrawString(g, cp.numCorresp, font, myBrush, new Point(cp.headPoint.X + 12, cp.headPoint.Y - 15));
                                }
                                else if (cp.Position == "exit_" + numEn[1].ToString())
                                {
                                    GDIHelper.DrawString(g, cp.numCorresp, font, myBrush, new Point(cp.headPoint.X + 10, cp.headPoint.Y + 1));
                                }
                                else if (cp.Position == "exit_" + numEn[2].ToString())
                                {
                                }
                                else if (cp.Position == "exit_" + numEn[3].ToString())
                                {
                                }
                                else if (cp.Position == "exit_" + numEn[4].ToString())
                                {
                                }
                                else if (cp.Position == "exit_" + numEn[5].ToString())
                                {
                                }
                                else if (cp.Position == "exit_" + numEn[6].ToString())
                                {
                                }
                                else if (cp.Position == "exit_" + numEn[7].ToString())
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed drawing step does not stop
                // painting.
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，绘制分歧管相关信息有异常;PaintBranchRelatedInfo()." + ex.ToString());
            }
        }

        #endregion

        #region 绘制模式转换器的连接关系

        /// <summary>
        /// 绘制模式转换器的连接关系
        /// </summary>
        public static void PaintModeConvertConnectLines(Graphics g, ModeConvertUnit unit, ProjectInfo project, Floor floor, bool isShown, Size pSize, bool tfPaintAll=true)
        {
            // Because isSecondConnect is set here and never changed, the isDrawConLine test below
            // does not limit which lines are drawn.
            bool isSecondConnect = true;

            // The pipe size and length text is written at the entrance point when one exists.
            ConnectPoint inConnectPoint = unit.connectPointList.Find(delegate(ConnectPoint cp) { return cp.Position == "entrance"; });
            if (inConnectPoint != null)
            {
                // With tfPaintAll false the text is skipped only when both the far end and the
                // entrance lie outside the view, allowing 40 pixels to the left and 25 below, and
                // the segment does not cross the view between opposite sides; with pSize 800x600,
                // head X -50 and tail X 900 both lie outside yet the text is still written.
                if (!tfPaintAll)
                {
                    if (inConnectPoint.tailUnit != null)
                    {
                        if ((inConnectPoint.tailUnit.tailPoint.X + 40 < 0 || inConnectPoint.tailUnit.tailPoint.X > pSize.Width || inConnectPoint.tailUnit.tailPoint.Y < 0 || inConnectPoint.tailUnit.tailPoint.Y - 25 > pSize.Height)
                        && (inConnectPoint.headPoint.X + 40 < 0 || inConnectPoint.headPoint.X > pSize.Width || inConnectPoint.headPoint.Y < 0 || inConnectPoint.headPoint.Y - 25 > pSize.Height)
                        && !(inConnectPoint.headPoint.X < 0 && inConnectPoint.tailUnit.tailPoint.X > pSize.Width || inConnectPoint.headPoint.Y < 0 && inConnectPoint.tailUnit.tailPoint.Y > pSize.Height
                        || inConnectPoint.headPoint.X > pSize.Width && inConnectPoint.tailUnit.tailPoint.X < 0 || inConnectPoint.headPoint.Y > pSize.Height && inConnectPoint.tailUnit.tailPoint.Y < 0))
                        {
                            //---画面范围外
                        }
                        else
                        {
                            // The lookup is keyed by the unit's UnitId as a string; an empty
                            // result writes nothing.
                            string strSizeAndLength = PipingHelper.GetPipingSizeAndLength(project, floor, unit.UnitId.ToString());

                            if (!string.IsNullOrEmpty(strSizeAndLength))
                            {
                                WritePipingText(floor, inConnectPoint, strSizeAndLength, g);
                            }
                        }
                    }
                }
                else
                {
                    // With tfPaintAll true the text is written without a visibility test; with
                    // tfPaintAll false and no tailUnit nothing is written.
                    string strSizeAndLength = PipingHelper.GetPipingSizeAndLength(project, floor, unit.UnitId.ToString());

                    if (!string.IsNullOrEmpty(strSizeAndLength))
                    {
                        WritePipingText(floor, inConnectPoint, strSizeAndLength, g);
                    }
                }
            }

            foreach (ConnectPoint cp in unit.connectPointList)
            {
                // Union points get a gray V: two strokes starting 7 pixels left and 8 above and
                // below for MaxSplitCount 8, or 14 for 4 and 2, meeting at headPoint. Other counts
                // draw no V.
                if (cp.UnionPoint)
                {
                    Pen gayPen = new Pen(Color.Gray, 3f);

                    if (unit.MaxSplitCount == 8)
                    {
                        GDIHelper.DrawLine(g, gayPen, new Point(cp.headPoint.X - 7, cp.headPoint.Y - 8), new Point(cp.headPoint.X, cp.headPoint.Y));
                        GDIHelper.DrawLine(g, gayPen, new Point(cp.headPoint.X - 7, cp.headPoint.Y + 8), new Point(cp.headPoint.X, cp.headPoint.Y));
                    }
                    else if (unit.MaxSplitCount == 4)
                    {
                        GDIHelper.DrawLine(g, gayPen, new Point(cp.headPoint.X - 7, cp.headPoint.Y - 14), new Point(cp.headPoint.X, cp.headPoint.Y));
                        GDIHelper.DrawLine(g, gayPen, new Point(cp.headPoint.X - 7, cp.headPoint.Y + 14), new Point(cp.headPoint.X, cp.headPoint.Y));
                    }
                    else if (unit.MaxSplitCount == 2)
                    {
                        GDIHelper.DrawLine(g, gayPen, new Point(cp.headPoint.X - 7, cp.headPoint.Y - 14), new Point(cp.headPoint.X, cp.headPoint.Y));
                        GDIHelper.DrawLine(g, gayPen, new Point(cp.headPoint.X - 7, cp.headPoint.Y + 14), new Point(cp.headPoint.X, cp.headPoint.Y));
                    }
                }

                // A line is drawn only when both ends have non-empty coordinates and a tail unit
                // exists; PaintConnectLines receives the same visibility arguments.
                if (!cp.headPoint.IsEmpty && cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty && (cp.tailUnit.isDrawConLine || isSecondConnect))
                {
                    PaintConnectLines(g, cp, cp.tailUnit, project, floor, unit, isShown, pSize, tfPaintAll);
                }
            }
        }

        #endregion
    }
}
