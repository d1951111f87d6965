/*
 * Works out where pipe connection points sit on placed equipment and fittings, and keeps both ends
 * of each pipe link in step when a unit is moved or deleted. One method builds the three points of
 * a water pipe link. Each Relocation method rebuilds every headPoint from the unit's Origin,
 * Width, Length and, for machines, Corner, then passes the point to RelocationTailUnitPoint, which
 * finds the partner point on the floor and writes the new head into the partner's tailUnit. A head
 * must therefore be set before that call, because the partner receives connectPoint.headPoint. The
 * static correspUnit is shared state: a selected point's new head is copied into its tailPoint,
 * and deletion resets it. Every method catches any exception and only logs it, so a
 * connectPointList shorter than expected leaves the points before the failing index already moved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VALVAFEN.ACSystem;
using VALVAFEN.Project;
using VALVAFEN.Common;

#region 画管类
namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 功    能: 得到水路连通器的连接点集合
        /// 创建日期: 2012年4月7日
        /// </summary>
        public static void GetWaterPipeLinkConnectPoints(BaseUnit unit)
        {
            // Each connect point gets its own CorrespondUnit carrying the unit's ID, Generation
            // and Level. Its tailPoint is left at the default empty Point, so
            // RelocationTailUnitPoint returns early for these points until a pipe link fills the
            // tail in.
            try
            {
                Point point = new Point();
                ConnectPoint connectPoint = new ConnectPoint();
                CorrespondUnit correspondUnit = new CorrespondUnit();
                // Vertical drop of the two side points below the unit's top edge.
                // RelocationWaterPipeLinkConnectPoints uses the same value and formulas, so a
                // relocated link only lines up with a freshly built one if both are changed
                // together.
                int offset = 3;
                connectPoint.Position = "entrance";
                connectPoint.conUnitName = unit.UnitName;
                connectPoint.conUnitTowards = "left";
                correspondUnit.subSeriesID = unit.ID;
                correspondUnit.Generation = unit.Generation;
                correspondUnit.Level = unit.Level;
                // Point is a struct, so this copies Origin and the additions below move only the
                // copy. For example, Origin (100,50) gives the entrance at (100,53).
                point = unit.Origin;
                point.Y += offset;
                connectPoint.headPoint = point;
                connectPoint.tailUnit = correspondUnit;
                // Appended without clearing the list. The relocation method addresses the points
                // by index 0, 1 and 2 in this order (entrance, exit_first, exit_second), so
                // anything already in the list shifts which point each index refers to.
                unit.connectPointList.Add(connectPoint);

                // Right-hand exit at the same height as the entrance. With Origin (100,50) and
                // Width 40 it lands at (140,53).
                connectPoint = new ConnectPoint();
                correspondUnit = new CorrespondUnit();
                connectPoint.Position = "exit_first";
                connectPoint.conUnitName = unit.UnitName;
                connectPoint.conUnitTowards = "right";
                correspondUnit.subSeriesID = unit.ID;
                correspondUnit.Generation = unit.Generation;
                correspondUnit.Level = unit.Level;
                point = unit.Origin;
                point.X += unit.Width;
                point.Y += offset;
                connectPoint.headPoint = point;
                connectPoint.tailUnit = correspondUnit;
                unit.connectPointList.Add(connectPoint);

                // Bottom exit at the horizontal centre. With Origin (100,50), Width 40 and Length
                // 20 it lands at (120,70). Integer division rounds odd widths down, so Width 41
                // also gives X 120.
                connectPoint = new ConnectPoint();
                correspondUnit = new CorrespondUnit();
                connectPoint.Position = "exit_second";
                connectPoint.conUnitName = unit.UnitName;
                connectPoint.conUnitTowards = "down";
                correspondUnit.subSeriesID = unit.ID;
                correspondUnit.Generation = unit.Generation;
                correspondUnit.Level = unit.Level;
                point = unit.Origin;
                point.X += unit.Width / 2;
                point.Y += unit.Length;
                connectPoint.headPoint = point;
                connectPoint.tailUnit = correspondUnit;
                unit.connectPointList.Add(connectPoint);
            }
            catch (Exception xArgException)
            {
                // Any failure is only logged. Points added before it stay in the list.
                Logger.Write("DrawConnectLines类中，获取分歧管的连接点有异常;GetBranchConnectPoints()." + xArgException.ToString());
            }
        }

        /// <summary>
        /// 功    能: 重新计算定位分歧管的连接点集合
        /// 创建日期: 2011年10月10日
        /// </summary>
        public static void RelocationBranchConnectPoints(BaseUnit unit, Floor floor, ProjectInfo project)
        {
            try
            {
                // Only the Branch-Y and Branch-G sorts are handled. Any other Sort leaves every
                // point and its partners untouched.
                if (unit.Sort == "Branch-Y")
                {
                    Point point = new Point();
                    // Y branches are forced to a fixed 50 by 25 size before the points are placed.
                    // The offsets below are therefore always measured against these values,
                    // whatever size the unit held before.
                    unit.Width = 50;
                    unit.Length = 25;

                    // Worked example with Origin (100,200): inlet at (100,204), first outlet at
                    // (138,202), second outlet at (148,222).
                    point = unit.Origin;
                    point.Y += 4;
                    unit.connectPointList[0].headPoint = point;
                    // When this point is the one currently selected, the shared correspUnit's
                    // tailPoint takes the new head, so the selected end follows the moved unit.
                    if (unit.connectPointList[0].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    // Must come after the headPoint assignment, because the partner's tailUnit is
                    // given this new head.
                    RelocationTailUnitPoint(unit.connectPointList[0], floor);

                    point = unit.Origin;
                    point.X += unit.Width - 12; point.Y += 2;
                    unit.connectPointList[1].headPoint = point;
                    if (unit.connectPointList[1].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[1], floor);

                    point = unit.Origin;
                    point.X += unit.Width - 2; point.Y += unit.Length - 3;
                    unit.connectPointList[2].headPoint = point;
                    if (unit.connectPointList[2].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }

                    RelocationTailUnitPoint(unit.connectPointList[2], floor);
                }
                else if (unit.Sort == "Branch-G")
                {
                    // Four points on the box midlines: left, right, bottom and top, in that index
                    // order. With Origin (0,0), Width 40 and Length 20 they are (0,10), (40,10),
                    // (20,20) and (20,0).
                    Point point = new Point();

                    point = unit.Origin;
                    point.Y += unit.Length / 2;
                    unit.connectPointList[0].headPoint = point;
                    if (unit.connectPointList[0].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[0], floor);

                    point = unit.Origin;
                    point.X += unit.Width;
                    point.Y += unit.Length / 2;
                    unit.connectPointList[1].headPoint = point;
                    if (unit.connectPointList[1].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[1], floor);

                    point = unit.Origin;
                    point.X += unit.Width / 2; point.Y += unit.Length;
                    unit.connectPointList[2].headPoint = point;

                    if (unit.connectPointList[2].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[2], floor);

                    point = unit.Origin;
                    point.X += unit.Width / 2; ;
                    // Top-centre point. A Branch-G list needs at least four entries; with fewer,
                    // indexing throws, the catch logs it, and the first three points have already
                    // moved.
                    unit.connectPointList[3].headPoint = point;


                    if (unit.connectPointList[3].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[3], floor);
                }
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，重新定位分歧管连接点坐标有异常;RelocationBranchConnectPoints()." + xArgException.ToString());
            }
        }

        /// <summary>
        /// 功    能: 重新计算定位连接管的连接点集合
        /// 创建日期: 2011年11月10日
        /// </summary>
        public static void RelocationTranslatorConnectPoints(TranslatorUnit unit, Floor floor, ProjectInfo project)
        {
            try
            {
                // Three points: top-centre, right-middle and bottom-centre, with no left point.
                // With Origin (10,10), Width 30 and Length 20 they are (25,10), (40,20) and
                // (25,30).
                if (unit.Sort == "Translator")
                {
                    Point point = new Point();

                    point = unit.Origin;
                    point.X += unit.Width / 2;
                    unit.connectPointList[0].headPoint = point;
                    if (unit.connectPointList[0].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    // Each partner is updated right after its head changes, so a failure at a
                    // later index still leaves earlier links consistent.
                    RelocationTailUnitPoint(unit.connectPointList[0], floor);

                    point = unit.Origin;
                    point.X += unit.Width;
                    point.Y += unit.Length / 2;
                    unit.connectPointList[1].headPoint = point;
                    if (unit.connectPointList[1].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[1], floor);

                    point = unit.Origin;
                    point.X += unit.Width / 2; point.Y += unit.Length;
                    unit.connectPointList[2].headPoint = point;
                    if (unit.connectPointList[2].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[2], floor);
                }
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，重新定位分歧管连接点坐标有异常;RelocationBranchConnectPoints()." + xArgException.ToString());
            }
        }

        /// <summary>
        /// 功    能: 重新计算定位集合器的连接点集合
        /// 创建日期: 2012年6月5日
        /// </summary>
        public static void RelocationGeneratorConnectPoints(GeneratorUnti unit, Floor floor, ProjectInfo project)
        {
            try
            {
                // Left-middle, right-middle and top-centre, in that index order. With Origin
                // (0,0), Width 60 and Length 30 they are (0,15), (60,15) and (30,0).
                if (unit.Sort == "Generator")
                {
                    Point point = new Point();

                    point = unit.Origin;
                    point.Y += unit.Length / 2;
                    unit.connectPointList[0].headPoint = point;
                    if (unit.connectPointList[0].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[0], floor);

                    point = unit.Origin;
                    point.X += unit.Width;
                    point.Y += unit.Length / 2;
                    unit.connectPointList[1].headPoint = point;
                    if (unit.connectPointList[1].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[1], floor);

                    point = unit.Origin;
                    point.X += unit.Width / 2;
                    unit.connectPointList[2].headPoint = point;
                    if (unit.connectPointList[2].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[2], floor);
                }
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，重新定位分歧管连接点坐标有异常;RelocationBranchConnectPoints()." + xArgException.ToString());
            }
        }

        /// <summary>
        /// 功    能: 重新计算定位T型分歧管的连接点集合
        /// 创建日期: 2012年5月24日
        /// </summary>
        public static void RelocationBranchTConnectPoints(BranchUnit unit, Floor floor, ProjectInfo project)
        {
            try
            {
                // T4 layout: index 0 is the inlet near the top-left corner, and indexes 1–4 are
                // outlets spaced down the right edge at roughly quarter steps of Length. The list
                // must hold at least five entries.
                if (unit.Sort == "Branch-T4")
                {
                    // Shifts the inlet 3 to the right of Origin. It gets no Y offset, so it sits
                    // on the top edge.
                    int leftOffset = 3;
                    Point point = new Point();
                    point = unit.Origin;
                    point.X += leftOffset;
                    unit.connectPointList[0].headPoint = point;
                    if (unit.connectPointList[0].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[0], floor);

                    point = unit.Origin;
                    // With Length 40, the four outlets sit at Y offsets 9, 18, 28 and 37 from
                    // Origin, all on the right edge at X offset Width.
                    point.X += unit.Width; point.Y += unit.Length / 4 - 1;
                    unit.connectPointList[1].headPoint = point;
                    if (unit.connectPointList[1].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[1], floor);

                    point = unit.Origin;
                    point.X += unit.Width; point.Y += unit.Length / 2 - 2;
                    unit.connectPointList[2].headPoint = point;
                    if (unit.connectPointList[2].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[2], floor);

                    point = unit.Origin;
                    // Multiplication happens before division. Length 42 gives 126/4 = 31, then 29,
                    // whereas Length/4*3 would give 30, then 28.
                    point.X += unit.Width; point.Y += unit.Length * 3 / 4 - 2;
                    unit.connectPointList[3].headPoint = point;
                    if (unit.connectPointList[3].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[3], floor);

                    point = unit.Origin;
                    point.X += unit.Width; point.Y += unit.Length - 3;
                    unit.connectPointList[4].headPoint = point;
                    if (unit.connectPointList[4].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[4], floor);
                }
                else if (unit.Sort == "Branch-T8")
                {
                    int leftOffset = 3;
                    Point point = new Point();
                    point = unit.Origin;
                    point.X += leftOffset;
                    unit.connectPointList[0].headPoint = point;
                    if (unit.connectPointList[0].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[0], floor);

                    point = unit.Origin;
                    point.X += unit.Width; point.Y += unit.Length / 8;
                    unit.connectPointList[1].headPoint = point;
                    if (unit.connectPointList[1].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[1], floor);

                    point = unit.Origin;
                    point.X += unit.Width; point.Y += unit.Length / 4;
                    unit.connectPointList[2].headPoint = point;
                    if (unit.connectPointList[2].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[2], floor);

                    point = unit.Origin;
                    point.X += unit.Width; point.Y += unit.Length * 3 / 8;
                    unit.connectPointList[3].headPoint = point;
                    if (unit.connectPointList[3].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[3], floor);

                    point = unit.Origin;
                    point.X += unit.Width; point.Y += unit.Length / 2;
                    unit.connectPointList[4].headPoint = point;
                    if (unit.connectPointList[4].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[4], floor);

                    point = unit.Origin;
                    point.X += unit.Width; point.Y += unit.Length * 5 / 8;
                    unit.connectPointList[5].headPoint = point;
                    if (unit.connectPointList[5].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[5], floor);

                    point = unit.Origin;
                    point.X += unit.Width; point.Y += unit.Length * 3 / 4 - 1;
                    unit.connectPointList[6].headPoint = point;
                    if (unit.connectPointList[6].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[6], floor);

                    point = unit.Origin;
                    point.X += unit.Width; point.Y += unit.Length * 7 / 8 - 1;
                    unit.connectPointList[7].headPoint = point;
                    if (unit.connectPointList[7].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[7], floor);

                    point = unit.Origin;
                    point.X += unit.Width; point.Y += unit.Length - 2;
                    unit.connectPointList[8].headPoint = point;
                    if (unit.connectPointList[8].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[8], floor);
                }
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，重新定位分歧管连接点坐标有异常;RelocationBranchConnectPoints()." + xArgException.ToString());
            }
        }

        /// <summary>
        /// 功    能: 重新计算定位外机的连接点集合
        /// 创建日期: 2011年09月24日
        /// </summary>
        public static void RelocationODACConnectPoints(ODACUnit unit, Floor floor, ProjectInfo project)
        {
            try
            {
                Point point = new Point();

                // Copy of Origin. The Corner branch below offsets it.
                point = unit.Origin;

                // Corner chooses both the placement and the stored direction. Only 0, 90, 180 and
                // 270 are matched; any other value leaves the point at Origin and keeps the
                // previous conUnitTowards. Corner 0 with Origin (0,0), Width 60 and Length 40
                // gives (50,40) facing right.
                if (unit.Corner == 0)
                {
                    point.X += unit.Width - 10;
                    point.Y += unit.Length;
                    unit.connectPointList[0].conUnitTowards = "right";
                }
                else if (unit.Corner == 90)
                {
                    // For 90 the Y offset is taken from Width, and for 270 the X offset is taken
                    // from Length, so rotated units measure across swapped dimensions.
                    point.X += 15;
                    point.Y += unit.Width - 8;
                    unit.connectPointList[0].conUnitTowards = "down";
                }
                else if (unit.Corner == 180)
                {
                    point.X += 8;
                    point.Y += 8;
                    unit.connectPointList[0].conUnitTowards = "left";
                }
                else if (unit.Corner == 270)
                {
                    point.X += unit.Length - 15;
                    point.Y += 1;
                    unit.connectPointList[0].conUnitTowards = "up";
                }

                unit.connectPointList[0].headPoint = point;
                if (unit.connectPointList[0].isSelected)
                {
                    correspUnit.tailPoint = point;
                }
                // If the shared correspUnit's tail sits on this new head, it also takes the head's
                // direction. A selected point always meets this, because its tail was just set to
                // the same point, unless the point is (0,0), which IsEmpty rejects.
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.connectPointList[0].headPoint == correspUnit.tailPoint)
                {
                    correspUnit.conUnitTowards = unit.connectPointList[0].conUnitTowards;
                }
                // The direction is already set above, so the partner receives both the new head
                // and the matching conUnitTowards.
                RelocationTailUnitPoint(unit.connectPointList[0], floor);

                // Second point only when the list has more than one entry. It ignores Corner,
                // always sits Width-10 across and Length-16 down, and keeps its stored direction.
                // With Width 60 and Length 40 it is at (50,24).
                if (unit.connectPointList.Count > 1)
                {
                    point = unit.Origin;
                    point.X += unit.Width - 10;
                    point.Y += unit.Length - 16;

                    unit.connectPointList[1].headPoint = point;
                    if (unit.connectPointList[1].isSelected)
                    {
                        correspUnit.tailPoint = point;
                    }
                    RelocationTailUnitPoint(unit.connectPointList[1], floor);
                }
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，重新定位分歧管相关连接点坐标有异常;RelocationODACConnectPoints()." + xArgException.ToString());
            }
        }

        /// <summary>
        /// 功    能: 重新计算定位内机的连接点集合
        /// 创建日期: 2011年10月12日
        /// </summary>
        public static void RelocationIDACConnectPoints(IDACUnit unit, Floor floor, ProjectInfo project)
        {
            try
            {
                Point point = new Point();
                point = unit.Origin;

                // Same scheme as the outdoor unit with different offsets: left edge at Length/2-2
                // for 0, top for 90, right edge for 180 and bottom for 270. Corner 180 with Origin
                // (0,0), Length 40 and Width 20 gives (40,11) facing right.
                if (unit.Corner == 0)
                {
                    point.Y += unit.Length / 2 - 2;
                    unit.connectPointList[0].conUnitTowards = "left";
                }
                else if (unit.Corner == 90)
                {
                    point.X += unit.Length / 2 + 1;
                    unit.connectPointList[0].conUnitTowards = "up";
                }
                else if (unit.Corner == 180)
                {
                    point.X += unit.Length;
                    point.Y += unit.Width / 2 + 1;
                    unit.connectPointList[0].conUnitTowards = "right";
                }
                else if (unit.Corner == 270)
                {
                    point.X += unit.Length / 2 - 2;
                    point.Y += unit.Width;
                    unit.connectPointList[0].conUnitTowards = "down";
                }

                unit.connectPointList[0].headPoint = point;
                if (unit.connectPointList[0].isSelected)
                {
                    correspUnit.tailPoint = point;
                }
                // Same direction sync as the outdoor unit: when the shared tail sits on this head,
                // it adopts this point's conUnitTowards.
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.connectPointList[0].headPoint == correspUnit.tailPoint)
                {
                    correspUnit.conUnitTowards = unit.connectPointList[0].conUnitTowards;
                }
                // Only index 0 is relocated; any further entries keep their old heads.
                RelocationTailUnitPoint(unit.connectPointList[0], floor);
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，重新定位内机连接点坐标有异常;RelocationIDACConnectPoints()." + xArgException.ToString());
            }
        }

        /// <summary>
        /// 功    能: 重新计算定位水箱机的连接点集合
        /// 创建日期: 2012年4月7日
        /// </summary>
        public static void RelocationWaterTankConnectPoints(WaterTankUnit unit, Floor floor, ProjectInfo project)
        {
            try
            {
                Point point = new Point();
                point = unit.Origin;

                // Matches the indoor unit except that Corner 0 has no -2. With Length 40, the Y
                // offset is 20 here against 18 there.
                if (unit.Corner == 0)
                {
                    point.Y += unit.Length / 2;
                    unit.connectPointList[0].conUnitTowards = "left";
                }
                else if (unit.Corner == 90)
                {
                    point.X += unit.Length / 2 + 1;
                    unit.connectPointList[0].conUnitTowards = "up";
                }
                else if (unit.Corner == 180)
                {
                    point.X += unit.Length;
                    point.Y += unit.Width / 2 + 1;
                    unit.connectPointList[0].conUnitTowards = "right";
                }
                else if (unit.Corner == 270)
                {
                    point.X += unit.Length / 2 - 2;
                    point.Y += unit.Width;
                    unit.connectPointList[0].conUnitTowards = "down";
                }

                unit.connectPointList[0].headPoint = point;
                if (unit.connectPointList[0].isSelected)
                {
                    correspUnit.tailPoint = point;
                }
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.connectPointList[0].headPoint == correspUnit.tailPoint)
                {
                    correspUnit.conUnitTowards = unit.connectPointList[0].conUnitTowards;
                }
                RelocationTailUnitPoint(unit.connectPointList[0], floor);
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，重新定位内机连接点坐标有异常;RelocationIDACConnectPoints()." + xArgException.ToString());
            }
        }

        /// <summary>
        /// 功    能: 重新计算定位地暖机内机的连接点集合
        /// 创建日期: 2011年10月12日
        /// </summary>
        public static void RelocationRadiantFloorHeatingConnectPoints(RadiantFloorHeatingUnit unit, Floor floor, ProjectInfo project)
        {
            try
            {
                Point point = new Point();
                point = unit.Origin;

                // Offsets and directions are identical to RelocationIDACConnectPoints for all four
                // corners.
                if (unit.Corner == 0)
                {
                    point.Y += unit.Length / 2 - 2;
                    unit.connectPointList[0].conUnitTowards = "left";
                }
                else if (unit.Corner == 90)
                {
                    point.X += unit.Length / 2 + 1;
                    unit.connectPointList[0].conUnitTowards = "up";
                }
                else if (unit.Corner == 180)
                {
                    point.X += unit.Length;
                    point.Y += unit.Width / 2 + 1;
                    unit.connectPointList[0].conUnitTowards = "right";
                }
                else if (unit.Corner == 270)
                {
                    point.X += unit.Length / 2 - 2;
                    point.Y += unit.Width;
                    unit.connectPointList[0].conUnitTowards = "down";
                }

                unit.connectPointList[0].headPoint = point;
                if (unit.connectPointList[0].isSelected)
                {
                    correspUnit.tailPoint = point;
                }
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.connectPointList[0].headPoint == correspUnit.tailPoint)
                {
                    correspUnit.conUnitTowards = unit.connectPointList[0].conUnitTowards;
                }
                RelocationTailUnitPoint(unit.connectPointList[0], floor);
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，重新定位内机连接点坐标有异常;RelocationIDACConnectPoints()." + xArgException.ToString());
            }
        }

        /// <summary>
        /// 功    能: 重新计算定位水路连通器连接点集合
        /// 创建日期: 2012年4月7日
        /// </summary>
        public static void RelocationWaterPipeLinkConnectPoints(BaseUnit unit, Floor floor, ProjectInfo project)
        {
            try
            {
                // Same geometry as GetWaterPipeLinkConnectPoints (offset 3, left, right,
                // bottom-centre), so indexes 0–2 must still be in the order that method added
                // them.
                int offset = 3;
                Point point = new Point();

                point = unit.Origin;
                point.Y += offset;
                unit.connectPointList[0].headPoint = point;
                if (unit.connectPointList[0].isSelected)
                {
                    correspUnit.tailPoint = point;
                }
                RelocationTailUnitPoint(unit.connectPointList[0], floor);

                point = unit.Origin;
                point.X += unit.Width; point.Y += offset;
                unit.connectPointList[1].headPoint = point;
                if (unit.connectPointList[1].isSelected)
                {
                    correspUnit.tailPoint = point;
                }
                RelocationTailUnitPoint(unit.connectPointList[1], floor);

                point = unit.Origin;
                // Bottom-centre exit. Width 40 and Length 20 give an offset of (20,20) from
                // Origin.
                point.X += unit.Width / 2; point.Y += unit.Length;
                unit.connectPointList[2].headPoint = point;
                if (unit.connectPointList[2].isSelected)
                {
                    correspUnit.tailPoint = point;
                }
                RelocationTailUnitPoint(unit.connectPointList[2], floor);
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，重新定位分歧管连接点坐标有异常;RelocationBranchConnectPoints()." + xArgException.ToString());
            }
        }

        /// <summary>
        /// 功    能: 重新定位关联的连接点
        /// 创建日期: 2011年9月24日
        /// </summary>
        private static void RelocationTailUnitPoint(ConnectPoint connectPoint, Floor floor)
        {
            try
            {
                // Unlinked points have no partner to update. That covers a missing tail unit or an
                // empty tail point, such as one fresh from GetWaterPipeLinkConnectPoints.
                if (connectPoint.tailUnit == null || connectPoint.tailUnit.tailPoint.IsEmpty)
                {
                    return;
                }

                // The old tail point serves as the search key. It equals the partner's head, which
                // does not move while this unit is relocated.
                List<BaseUnit> unitList = floor.GetFloorAllUnitList();
                foreach (BaseUnit ru in unitList)
                {
                    // Skips units with no connect points and units for which IsChoose at the old
                    // tail point returns false.
                    if (ru.connectPointList.Count == 0 || !ru.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                    {
                        continue;
                    }

                    foreach (ConnectPoint cp in ru.connectPointList)
                    {
                        if (cp.tailUnit == null)
                        {
                            continue;
                        }
                        // The partner is the point whose head lies exactly on the old tail. It
                        // must belong to this floor through its unit's floorNum or its tail's
                        // floorNum, so the same coordinates on another floor do not match.
                        if (cp.headPoint == connectPoint.tailUnit.tailPoint && (ru.floorNum == floor.Num || cp.tailUnit.floorNum == floor.Num))
                        {
                            // The partner's tail now holds this point's new head and direction.
                            // connectPoint.tailUnit itself is not changed, since it still points
                            // at the partner's unmoved head.
                            cp.tailUnit.tailPoint = connectPoint.headPoint;
                            cp.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                            // Stops at the first match; any later unit with a point at the same
                            // coordinate is left alone.
                            return;
                        }
                    }
                }
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，重新定位相关连接点坐标有异常;RelocationTailUnitPoint()." + xArgException.ToString());
            }
        }


        /// <summary>
        /// 功    能: 删除被选中的管相关连接点
        /// 创建日期: 2011年11月9日
        /// </summary>
        public static void DeleteRelatedConnectPoint(ProjectInfo project, Floor floor, BaseUnit unit, ref bool isMatching)
        {
            try
            {
                // If the shared correspUnit's tail falls on this unit according to IsChoose, it is
                // replaced by an empty CorrespondUnit, so the shared state no longer refers to a
                // point on the deleted unit.
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                {
                    correspUnit = new CorrespondUnit();
                }

                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    // Any selected point on the unit sets the caller's isMatching to false through
                    // the ref parameter. Nothing here sets it back to true.
                    if (cp.isSelected)
                    {
                        isMatching = false;
                    }
                    // Unlinked points have no line or partner to clean up.
                    if (cp.tailUnit == null || cp.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }
                    // Removes the line joining this head and its partner's point from the floor's
                    // conLineList.
                    RemoveConnectedConLine(cp.headPoint, cp.tailUnit.tailPoint, floor.conLineList);
                    // For every point except the entrance, the partner's SystemNum is cleared and
                    // the partner is passed to ResetRelatedUnitsSystemNum. The partner on the
                    // entrance keeps its system number.
                    if (cp.Position != "entrance")
                    {
                        cp.tailUnit.SystemNum = null;
                        ResetRelatedUnitsSystemNum(project, floor, cp.tailUnit);
                    }
                    // Runs for every linked point, entrance included, after the line removal and
                    // any system-number reset.
                    DeleteRelatedConnectPoints(project, floor, cp.tailUnit);
                }
            }
            catch (Exception xArgException)
            {
                Logger.Write("DrawConnectLines类中，删除分歧管相关连接点有异常;DeleteBranchRelatedConnectPoint()." + xArgException.ToString());
            }
        }
    }
}
#endregion
