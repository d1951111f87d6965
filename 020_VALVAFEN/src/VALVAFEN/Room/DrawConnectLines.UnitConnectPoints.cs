/*
 * Computes the pipe attachment points of each placeable unit kind and appends them to that unit's
 * connectPointList. Every method follows one pattern. For each point it builds a ConnectPoint with
 * a Position label, a conUnitName tag and a direction. It takes a copy of unit.Origin and offsets
 * it by fractions of the unit's Width and Length to get headPoint. It then attaches a fresh
 * CorrespondUnit tail that carries the unit's ID, Generation and Level. The room number comes from
 * the RoomUnit argument when one is given. The indoor, tank and floor heating methods and the
 * listed outdoor images also set fanDirection. Origin, Width and Length must already be set before
 * a call, except for Branch-Y, which fixes its own size. Nothing clears the list, and every method
 * logs and swallows its exceptions, so a failure can leave only some of the points.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        /// <summary>
        /// Adds the pipe attachment points of a Y or G branch joint to unit.connectPointList,
        /// chosen by unit.Sort. Any other Sort adds nothing. The list is appended to and never
        /// cleared, so calling this twice for one unit leaves two sets of points.
        /// </summary>
        public static void GetBranchConnectPoints(BaseUnit unit, RoomUnit currChooseRoom = null)
        {
            // Any exception is logged and swallowed. Points added before the failure stay in the
            // list, so the caller may get only some of them.
            try
            {
                // Sort is compared exactly, so case or spacing differences match neither block.
                if (unit.Sort == "Branch-Y")
                {
                    // Declared without a value; every use below first assigns a copy of
                    // unit.Origin, so no default Point is ever read.
                    Point connectPoint;
                    // item and unit2 are reused for all three points, but each gets a new instance
                    // right after Add, so the list ends up holding three separate objects.
                    ConnectPoint item = new ConnectPoint();
                    // unit2 becomes the point's tailUnit. Its ID, Generation and Level fields are
                    // copied from the unit being processed, so the tail describes this same joint.
                    CorrespondUnit unit2 = new CorrespondUnit();
                    // A Y joint always gets a fixed 50 by 25 size here. This overwrites the unit's
                    // own size before the points below read Width and Length, so the order
                    // matters.
                    unit.Width = 50;
                    // 0x19 is hexadecimal for 25. Both exits below add this Length to Y, so they
                    // sit on the bottom edge at Y offset 25.
                    unit.Length = 0x19;
                    // A small inset, so the entrance sits 3 units in from the left edge rather
                    // than on it.
                    int num = 3;
                    // The three points share conUnitName "branch" and differ only in Position, so
                    // Position is what tells entrance, exit_first and exit_second apart.
                    item.Position = "entrance";
                    item.conUnitName = "branch";
                    // The entrance is tagged "left" and both exits "right", whichever edge each
                    // head point actually sits on.
                    item.conUnitTowards = "left";
                    // subSeriesID takes the unit's own ID, so the tail of every point refers back
                    // to the unit that owns it.
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    // When no room is chosen, roomNum stays at its default.
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    // Point is a struct, so this copies Origin, and the offsets below leave
                    // unit.Origin unchanged.
                    connectPoint = unit.Origin;
                    // With num 3, the entrance lands at Origin + (3, 0), on the top edge.
                    connectPoint.X += num;
                    item.headPoint = connectPoint;
                    item.tailUnit = unit2;
                    // Each ConnectPoint gets its own new CorrespondUnit. Reusing one would make
                    // several points share the same tail object.
                    unit.connectPointList.Add(item);
                    // The new ConnectPoint and CorrespondUnit are created before any field is set,
                    // so the fields written below do not change the entrance already in the list.
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_first";
                    item.conUnitName = "branch";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    // Origin is re-read for every point, so the offsets of the previous point do
                    // not accumulate into this one.
                    connectPoint = unit.Origin;
                    // With the fixed size, exit_first lands at Origin + (45, 25), on the bottom
                    // edge 5 units in from the right.
                    connectPoint.X += unit.Width - 5;
                    connectPoint.Y += unit.Length;
                    item.headPoint = connectPoint;
                    item.tailUnit = unit2;
                    // By here this call has appended three points, in the order entrance,
                    // exit_first, exit_second.
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_second";
                    item.conUnitName = "branch";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    connectPoint = unit.Origin;
                    // X is offset by Length, not Width. With the fixed size, exit_second lands at
                    // Origin + (25, 25), the middle of the bottom edge.
                    connectPoint.X += unit.Length;
                    connectPoint.Y += unit.Length;
                    item.headPoint = connectPoint;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                }
                // Unlike Branch-Y, this uses the unit's existing Width and Length. Both must
                // already be set, or every point falls on Origin.
                if (unit.Sort == "Branch-G")
                {
                    // Branch-G is tested in a separate if, not an else-if. Because Sort is
                    // compared exactly, a unit that matched Branch-Y above cannot match here as
                    // well.
                    Point point2;
                    ConnectPoint point3 = new ConnectPoint();
                    CorrespondUnit unit3 = new CorrespondUnit();
                    point3.Position = "entrance";
                    // conUnitName "branchG" sets these points apart from the Y joint's "branch"
                    // points.
                    point3.conUnitName = "branchG";
                    point3.conUnitTowards = "left";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    // Unlike Branch-Y, the entrance has no inset: X stays at Origin.X, on the left
                    // edge.
                    point2 = unit.Origin;
                    // Integer division truncates, so an odd Length puts the point half a unit
                    // high. For example, Length 25 gives 12.
                    point2.Y += unit.Length / 2;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    point3.Position = "exit_first";
                    point3.conUnitName = "branchG";
                    point3.conUnitTowards = "right";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    // exit_first mirrors the entrance on the right edge. With Width 40 and Length
                    // 25, it lands at Origin + (40, 12).
                    point2.X += unit.Width;
                    point2.Y += unit.Length / 2;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    point3.Position = "exit_second";
                    point3.conUnitName = "branchG";
                    point3.conUnitTowards = "right";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    // exit_second sits mid-bottom and entrance_second (below) sits mid-top.
                    // Together with the left and right points, that gives one point on each side.
                    point2.X += unit.Width / 2;
                    // With Width 40 and Length 25, exit_second lands at Origin + (20, 25).
                    point2.Y += unit.Length;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    // The second entrance is added last, so code that reads points by list index
                    // sees the order entrance, exit_first, exit_second, entrance_second.
                    point3.Position = "entrance_second";
                    point3.conUnitName = "branchG";
                    // entrance_second sits on the top edge but is tagged "left", like the first
                    // entrance.
                    point3.conUnitTowards = "left";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    // Only X moves, so with Width 40 this point lands at Origin + (20, 0),
                    // straight above exit_second.
                    point2.X += unit.Width / 2;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    // By here this call has appended four points for a G joint, against three for
                    // a Y joint.
                    unit.connectPointList.Add(point3);
                }
            }
            catch (Exception exception)
            {
                // Logs the exception text, including the stack trace that ToString gives, and
                // returns normally. The caller gets no signal that points are missing.
                Logger.Write("DrawConnectLines类中，获取分歧管的连接点有异常;GetBranchConnectPoints()." + exception.ToString());
            }
        }

        /// <summary>
        /// Adds an entrance at mid-top, exit_first at mid-right and exit_second at mid-bottom, only
        /// when Sort is "Translator".
        /// </summary>
        public static void GetTranslatorConnectPoints(ref TranslatorUnit unit, RoomUnit currChooseRoom = null)
        {
            // The whole body is guarded, so an exception such as one from a null unit is logged
            // rather than thrown.
            try
            {
                // Exact match. Any other Sort, including a different letter case, adds nothing and
                // leaves the list as it was.
                if (unit.Sort == "Translator")
                {
                    Point connectPoint = new Point();
                    ConnectPoint item = new ConnectPoint();
                    CorrespondUnit unit2 = new CorrespondUnit();
                    item.Position = "entrance";
                    // All three points carry conUnitName "translator". The entrance is tagged
                    // "left" and both exits "right".
                    item.conUnitName = "translator";
                    item.conUnitTowards = "left";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    // Origin is copied into a struct, so this initial new Point() is always
                    // overwritten before use.
                    connectPoint = unit.Origin;
                    // The entrance is mid-top. With Width 40 it lands at Origin + (20, 0). An odd
                    // Width such as 41 also truncates to 20.
                    connectPoint.X += unit.Width / 2;
                    item.headPoint = connectPoint;
                    item.tailUnit = unit2;
                    // unit is passed by ref, so these additions land on the caller's variable even
                    // if TranslatorUnit is a value type.
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_first";
                    item.conUnitName = "translator";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    connectPoint = unit.Origin;
                    // exit_first sits on the right edge, at mid-height once Y is adjusted below.
                    connectPoint.X += unit.Width;
                    // For example, Width 40 and Length 30 give exit_first at Origin + (40, 15).
                    connectPoint.Y += unit.Length / 2;
                    item.headPoint = connectPoint;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_second";
                    item.conUnitName = "translator";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    connectPoint = unit.Origin;
                    connectPoint.X += unit.Width / 2;
                    // exit_second is mid-bottom. With Width 40 and Length 30, it lands at Origin +
                    // (20, 30), straight below the entrance.
                    connectPoint.Y += unit.Length;
                    item.headPoint = connectPoint;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged with their full text and swallowed. Points added before
                // the failure stay in the list.
                Logger.Write("DrawConnectLines类中，获取分歧管的连接点有异常;GetBranchConnectPoints()." + exception.ToString());
            }
        }

        /// <summary>
        /// Adds the points of a four-way or eight-way header. Exits are spaced evenly down the
        /// right edge by fractions of Length.
        /// </summary>
        public static void GetBranchTConnectPoints(ref BranchUnit unit, RoomUnit currChooseRoom)
        {
            // currChooseRoom has no default here, so callers must pass it, but null is still
            // handled and leaves roomNum unset.
            try
            {
                // T4 and T8 are chained with else-if. Any other Sort adds nothing.
                if (unit.Sort == "Branch-T4")
                {
                    Point point;
                    ConnectPoint item = new ConnectPoint();
                    CorrespondUnit unit2 = new CorrespondUnit();
                    // The entrance is inset 3 units from the left on the top edge, as for
                    // Branch-Y.
                    int num = 3;
                    item.Position = "entrance";
                    // Both header kinds use conUnitName "branchT", so Position is what tells their
                    // exits apart.
                    item.conUnitName = "branchT";
                    item.conUnitTowards = "left";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    point = unit.Origin;
                    // With num 3, the entrance lands at Origin + (3, 0).
                    point.X += num;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_first";
                    item.conUnitName = "branchT";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    point = unit.Origin;
                    // Every T4 exit shares X = Origin.X + Width, the right edge. Only Y changes
                    // between them.
                    point.X += unit.Width;
                    // With Length 40, the four exits fall at Y offsets 10, 20, 30 and 40. Integer
                    // division truncates each one.
                    point.Y += unit.Length / 4;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_second";
                    item.conUnitName = "branchT";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    point = unit.Origin;
                    point.X += unit.Width;
                    // With Length 40, exit_second lands at Y offset 20, the middle of the right
                    // edge.
                    point.Y += unit.Length / 2;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_third";
                    item.conUnitName = "branchT";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    point = unit.Origin;
                    point.X += unit.Width;
                    // Multiplying before dividing keeps precision. With Length 10, (10*3)/4 is 7,
                    // while 3*(10/4) would be 6.
                    point.Y += (unit.Length * 3) / 4;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_fourth";
                    item.conUnitName = "branchT";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    point = unit.Origin;
                    point.X += unit.Width;
                    // exit_fourth sits at the bottom-right corner, Origin + (Width, Length).
                    point.Y += unit.Length;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    // By here this call has appended five points for T4: one entrance and four
                    // exits.
                    unit.connectPointList.Add(item);
                }
                else if (unit.Sort == "Branch-T8")
                {
                    // The T8 block repeats the T4 layout with eighths of Length instead of
                    // quarters, and adds its last exit on the bottom edge.
                    Point point2;
                    ConnectPoint point3 = new ConnectPoint();
                    CorrespondUnit unit3 = new CorrespondUnit();
                    // This inset is reused by exit_eighth below.
                    int num2 = 3;
                    point3.Position = "entrance";
                    point3.conUnitName = "branchT";
                    point3.conUnitTowards = "left";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    // Same top-edge entrance as T4: Origin + (3, 0).
                    point2.X += num2;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    point3.Position = "exit_first";
                    point3.conUnitName = "branchT";
                    point3.conUnitTowards = "right";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    // Exits one to seven all share X = Origin.X + Width.
                    point2.X += unit.Width;
                    // With Length 80, exits one to seven fall at Y offsets 10, 20, 30, 40, 50, 60
                    // and 70 on the right edge.
                    point2.Y += unit.Length / 8;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    point3.Position = "exit_second";
                    point3.conUnitName = "branchT";
                    point3.conUnitTowards = "right";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    point2.X += unit.Width;
                    // With Length 80, exit_second lands at Y offset 20.
                    point2.Y += unit.Length / 4;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    point3.Position = "exit_third";
                    point3.conUnitName = "branchT";
                    point3.conUnitTowards = "right";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    point2.X += unit.Width;
                    // The product is taken first. With Length 20, (20*3)/8 is 7, so exit_third
                    // lands at Y offset 7.
                    point2.Y += (unit.Length * 3) / 8;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    point3.Position = "exit_fourth";
                    point3.conUnitName = "branchT";
                    point3.conUnitTowards = "right";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    point2.X += unit.Width;
                    // exit_fourth is mid-right, at Y offset Length/2. With Length 80 that is 40.
                    point2.Y += unit.Length / 2;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    point3.Position = "exit_fifth";
                    point3.conUnitName = "branchT";
                    point3.conUnitTowards = "right";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    point2.X += unit.Width;
                    // With Length 80, exit_fifth lands at Y offset 50.
                    point2.Y += (unit.Length * 5) / 8;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    point3.Position = "exit_sixth";
                    point3.conUnitName = "branchT";
                    point3.conUnitTowards = "right";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    point2.X += unit.Width;
                    // (Length*3)/4 gives the same value as (Length*6)/8 under integer division.
                    // With Length 80 it is 60.
                    point2.Y += (unit.Length * 3) / 4;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    point3.Position = "exit_seventh";
                    point3.conUnitName = "branchT";
                    point3.conUnitTowards = "right";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    point2 = unit.Origin;
                    point2.X += unit.Width;
                    // With Length 80, exit_seventh lands at Y offset 70, 10 short of the
                    // bottom-right corner.
                    point2.Y += (unit.Length * 7) / 8;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    unit.connectPointList.Add(point3);
                    point3 = new ConnectPoint();
                    unit3 = new CorrespondUnit();
                    point3.Position = "exit_eighth";
                    point3.conUnitName = "branchT";
                    point3.conUnitTowards = "right";
                    unit3.subSeriesID = unit.ID;
                    unit3.Generation = unit.Generation;
                    unit3.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        point3.roomNum = currChooseRoom.Num;
                    }
                    // Unlike the other exits, the eighth sits on the bottom edge 3 units from the
                    // left, not on the right edge. It still gets the "right" direction.
                    point2 = unit.Origin;
                    point2.X += num2;
                    point2.Y += unit.Length;
                    point3.headPoint = point2;
                    point3.tailUnit = unit3;
                    // By here this call has appended nine points for T8: one entrance and eight
                    // exits.
                    unit.connectPointList.Add(point3);
                }
            }
            catch (Exception exception)
            {
                // Logged and swallowed. A T4 or T8 unit may end with fewer points than its block
                // adds.
                Logger.Write("DrawConnectLines类中，获取分歧管的连接点有异常;GetBranchConnectPoints()." + exception.ToString());
            }
        }

        /// <summary>
        /// Adds a left entrance at mid-height, a right exit at mid-height and a second entrance at
        /// mid-top facing "up", only when Sort is "Generator".
        /// </summary>
        public static void GetGeneratorConnectPoints(ref GeneratorUnti unit, RoomUnit currChooseRoom = null)
        {
            try
            {
                // Exact match on "Generator". Any other Sort leaves the list untouched.
                if (unit.Sort == "Generator")
                {
                    // The new Point() is overwritten by Origin before it is used.
                    Point connectPoint = new Point();
                    ConnectPoint item = new ConnectPoint();
                    CorrespondUnit unit2 = new CorrespondUnit();
                    item.Position = "entrance";
                    // All three points carry conUnitName "generator".
                    item.conUnitName = "generator";
                    item.conUnitTowards = "left";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    connectPoint = unit.Origin;
                    // The entrance is on the left edge at mid-height. With Length 30, it lands at
                    // Origin + (0, 15).
                    connectPoint.Y += unit.Length / 2;
                    item.headPoint = connectPoint;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_first";
                    item.conUnitName = "generator";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    connectPoint = unit.Origin;
                    // exit_first faces the entrance across the unit, on the right edge at the same
                    // Y.
                    connectPoint.X += unit.Width;
                    connectPoint.Y += unit.Length / 2;
                    item.headPoint = connectPoint;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    // The second entrance is added after the exit, so the list order is entrance,
                    // exit_first, entrance_second.
                    item.Position = "entrance_second";
                    item.conUnitName = "generator";
                    // This is the only point here whose direction is "up".
                    item.conUnitTowards = "up";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    if (currChooseRoom != null)
                    {
                        item.roomNum = currChooseRoom.Num;
                    }
                    connectPoint = unit.Origin;
                    // With Width 40, entrance_second lands at Origin + (20, 0), mid-top.
                    connectPoint.X += unit.Width / 2;
                    item.headPoint = connectPoint;
                    item.tailUnit = unit2;
                    // Unlike the tank, floor heating and indoor methods, this one does not set
                    // fanDirection.
                    unit.connectPointList.Add(item);
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged with its text and swallowed. Points added before it
                // remain.
                Logger.Write("DrawConnectLines类中，获取分歧管的连接点有异常;GetGeneratorConnectPoints()." + exception.ToString());
            }
        }

        /// <summary>
        /// Adds a single entrance at mid-left for a water tank. No Sort check is made, so any unit
        /// passed in gets the point.
        /// </summary>
        public static void GetWaterTankConnectPoints(ref WaterTankUnit unit, RoomUnit currChooseRoom = null)
        {
            try
            {
                // The new Point() is overwritten by Origin before use.
                Point connectPoint = new Point();
                ConnectPoint item = new ConnectPoint();
                CorrespondUnit unit2 = new CorrespondUnit();
                // With no Sort check, every call that does not throw appends one more entrance, so
                // two calls give the tank two entrances.
                item.Position = "entrance";
                item.conUnitName = "watertank";
                item.conUnitTowards = "left";
                if (currChooseRoom != null)
                {
                    // roomNum is set before the tail fields here. The two are independent, so the
                    // order makes no difference.
                    item.roomNum = currChooseRoom.Num;
                }
                unit2.subSeriesID = unit.ID;
                unit2.Generation = unit.Generation;
                unit2.Level = unit.Level;
                // The tail carries the tank's coil pipe type as text in Flag. Only this method
                // sets Flag.
                unit2.Flag = unit.CoilPipeType.ToString();
                connectPoint = unit.Origin;
                // With Length 30, the entrance lands at Origin + (0, 15), on the left edge.
                connectPoint.Y += unit.Length / 2;
                item.headPoint = connectPoint;
                item.tailUnit = unit2;
                unit.connectPointList.Add(item);
                // The fan direction is set only after the point is added, so an exception above
                // leaves it unchanged.
                unit.fanDirection = DirectionEnum.Bottom;
            }
            catch (Exception exception)
            {
                // Logged with the exception text and swallowed, so the caller cannot tell whether
                // the entrance was added.
                Logger.Write("DrawConnectLines类中，获取内机的连接点有异常;GetWaterTankConnectPoints()." + exception.ToString());
            }
        }

        /// <summary>
        /// Adds a single entrance to a floor heating unit, 2 units above mid-left.
        /// </summary>
        public static void GetRadiantFloorHeatingConnectPoints(ref RadiantFloorHeatingUnit unit, RoomUnit currChooseRoom = null)
        {
            try
            {
                // Declared without a value and assigned from unit.Origin before use.
                Point point;
                ConnectPoint item = new ConnectPoint();
                CorrespondUnit unit2 = new CorrespondUnit();
                item.Position = "entrance";
                // The single point uses conUnitName "radiant" with a "left" direction.
                item.conUnitName = "radiant";
                item.conUnitTowards = "left";
                if (currChooseRoom != null)
                {
                    item.roomNum = currChooseRoom.Num;
                }
                unit2.subSeriesID = unit.ID;
                unit2.Generation = unit.Generation;
                unit2.Level = unit.Level;
                point = unit.Origin;
                // For example, Length 30 gives a Y offset of 13.
                point.Y += unit.Length / 2 - 2;
                item.headPoint = point;
                item.tailUnit = unit2;
                // There is no Sort check, as with the water tank, so each successful call appends
                // one more entrance.
                unit.connectPointList.Add(item);
                // fanDirection becomes Bottom on every call that reaches this line.
                unit.fanDirection = DirectionEnum.Bottom;
            }
            catch (Exception exception)
            {
                // Logged and swallowed. The caller gets no signal that the point may be missing.
                Logger.Write("DrawConnectLines类中，获取内机的连接点有异常;GetRadiantFloorHeatingConnectPoints()." + exception.ToString());
            }
        }

        /// <summary>
        /// Picks the exit points from the outdoor unit's image name. Names are matched exactly, and
        /// a name that is not listed adds no points and leaves fanDirection unchanged. No roomNum
        /// is set on these points.
        /// </summary>
        public static void GetODACConnectPoints(ref ODACUnit unit)
        {
            // The reset call at the end runs inside this try, so its failures are logged here too.
            try
            {
                // Declared without values. Each image branch assigns all three before use.
                Point point;
                ConnectPoint item;
                CorrespondUnit unit2;

                // The image names form an else-if chain, so at most one branch runs and adds its
                // points.
                if (unit.ImgName == "ouds_Min")
                {
                    point = new Point();
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_first";
                    // Every outdoor point uses conUnitName "odac". roomNum is left at its default,
                    // since no room is passed in.
                    item.conUnitName = "odac";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    point = unit.Origin;
                    // The first exit sits at the bottom edge, 10 units in from the right.
                    point.X += unit.Width - 10;
                    // With Width 60 and Length 40, exit_first lands at Origin + (50, 40).
                    point.Y += unit.Length;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    // Only when the current floor's IsHeatPump value is 4 does a second exit get
                    // added, 16 units above the first. With any other value there is one exit.
                    if (ModelView.View_Common.CurrentFloor.IsHeatPump == (int)FunType.HeatPumpWater)
                    {
                        // New instances are made before the fields are set, so exit_first stays as
                        // it was added.
                        item = new ConnectPoint();
                        unit2 = new CorrespondUnit();
                        item.Position = "exit_second";
                        item.conUnitName = "odac";
                        item.conUnitTowards = "right";
                        unit2.subSeriesID = unit.ID;
                        unit2.Generation = unit.Generation;
                        unit2.Level = unit.Level;
                        point = unit.Origin;
                        point.X += unit.Width - 10;
                        // Same X as exit_first. With Length 40, the Y offset is 24.
                        point.Y += unit.Length - 16;
                        item.headPoint = point;
                        item.tailUnit = unit2;
                        unit.connectPointList.Add(item);
                    }
                    // Bottom is set whether one exit or two were added.
                    unit.fanDirection = DirectionEnum.Bottom;
                }
                else if (unit.ImgName == "多功能一体机_顶出风")
                {
                    point = new Point();
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_first";
                    item.conUnitName = "odac";
                    // This image's only exit is named exit_first and tagged "down".
                    item.conUnitTowards = "down";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    point = unit.Origin;
                    // This image and the ones below offset X by Length and Y by Width, the reverse
                    // of the other components. Their Length and Width must be set with that in
                    // mind.
                    point.X += unit.Length + 2;
                    // With Length 50 and Width 30, the exit lands at Origin + (52, 30).
                    point.Y += unit.Width;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    // None is set for this image; the others below use None or Bottom.
                    unit.fanDirection = DirectionEnum.None;
                }
                else if (unit.ImgName == "VALVAFEN[i]直流变频多联空调机组")
                {
                    point = new Point();
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    // This branch names its point "exit", not "exit_first", so a lookup by
                    // "exit_first" will not find it for this image.
                    item.Position = "exit";
                    item.conUnitName = "odac";
                    item.conUnitTowards = "down";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    point = unit.Origin;
                    point.X += unit.Length - 10;
                    // With Length 50 and Width 30, the exit lands at Origin + (40, 24).
                    point.Y += unit.Width - 6;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    unit.fanDirection = DirectionEnum.None;
                }
                else if (unit.ImgName == "家用直流变频多联机组")
                {
                    point = new Point();
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    // Also named "exit", but tagged "right" instead of "down".
                    item.Position = "exit";
                    item.conUnitName = "odac";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    point = unit.Origin;
                    point.X += unit.Length - 10;
                    // With Length 50 and Width 30, the exit lands at Origin + (40, 25), one unit
                    // further in Y than the previous image gives for the same size.
                    point.Y += unit.Width - 5;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    unit.fanDirection = DirectionEnum.Bottom;
                }
                else if (unit.ImgName == "Free家用直流变频多联空调机组")
                {
                    point = new Point();
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    // exit_first to exit_fifth below share one X and step Y by 4. All five are
                    // tagged "right".
                    item.Position = "exit_first";
                    item.conUnitName = "odac";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    point = unit.Origin;
                    // These five exits sit 3 units in from the far edge, each 4 units below the
                    // last. Starting at Width/2 - 1, for Width 40 they fall at Y 19, 23, 27, 31
                    // and 35.
                    point.X += unit.Length - 3;
                    point.Y += unit.Width / 2 - 1;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_second";
                    item.conUnitName = "odac";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    point = unit.Origin;
                    point.X += unit.Length - 3;
                    point.Y += unit.Width / 2 + 3;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_third";
                    item.conUnitName = "odac";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    point = unit.Origin;
                    point.X += unit.Length - 3;
                    point.Y += unit.Width / 2 + 7;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_fourth";
                    item.conUnitName = "odac";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    point = unit.Origin;
                    point.X += unit.Length - 3;
                    point.Y += unit.Width / 2 + 11;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    item.Position = "exit_fifth";
                    item.conUnitName = "odac";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    point = unit.Origin;
                    point.X += unit.Length - 3;
                    point.Y += unit.Width / 2 + 15;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    // Bottom is set once, after all five exits are added.
                    unit.fanDirection = DirectionEnum.Bottom;
                }
                else if (unit.ImgName == "风管机室外机")
                {
                    point = new Point();
                    item = new ConnectPoint();
                    unit2 = new CorrespondUnit();
                    // A single exit named "exit" and tagged "right".
                    item.Position = "exit";
                    item.conUnitName = "odac";
                    item.conUnitTowards = "right";
                    unit2.subSeriesID = unit.ID;
                    unit2.Generation = unit.Generation;
                    unit2.Level = unit.Level;
                    point = unit.Origin;
                    point.X += unit.Length;
                    // For example, Width 20 puts the exit at Y offset 18, right on the far X edge.
                    point.Y += unit.Width / 2 + 8;
                    item.headPoint = point;
                    item.tailUnit = unit2;
                    unit.connectPointList.Add(item);
                    unit.fanDirection = DirectionEnum.Bottom;
                }

                // Runs after every image branch, including when no name matched and no points were
                // added.
                ResetUnitConnectPointCorrespondUnitSystemNum(unit);
            }
            catch (Exception exception)
            {
                // Failures from the image branches and from the reset call land here alike, so a
                // logged error does not show which step failed. Points added before it remain.
                Logger.Write("DrawConnectLines类中，重新设定内机连接点对应部件的系统号有异常;GetODACConnectPoints()." + exception.ToString());
            }
        }

        /// <summary>
        /// Adds a single entrance to an indoor unit, 2 units above mid-left, with the room number
        /// always taken. currChooseRoom must not be null, or the exception is logged and nothing is
        /// added.
        /// </summary>
        public static void GetIDACConnectPoints(ref IDACUnit unit, RoomUnit currChooseRoom)
        {
            try
            {
                Point point;
                ConnectPoint item = new ConnectPoint();
                CorrespondUnit unit2 = new CorrespondUnit();
                item.Position = "entrance";
                // The single point uses conUnitName "idac" with a "left" direction.
                item.conUnitName = "idac";
                item.conUnitTowards = "left";
                // There is no null check, so for a null room this line throws before the tail is
                // filled in or anything is added.
                item.roomNum = currChooseRoom.Num;
                unit2.subSeriesID = unit.ID;
                unit2.Generation = unit.Generation;
                unit2.Level = unit.Level;
                point = unit.Origin;
                // For example, Length 24 gives a Y offset of 10.
                point.Y += unit.Length / 2 - 2;
                item.headPoint = point;
                item.tailUnit = unit2;
                // No Sort check is made, as with the tank and floor heating methods, so each
                // successful call appends one more entrance.
                unit.connectPointList.Add(item);
                // Bottom is set only after the Add has succeeded.
                unit.fanDirection = DirectionEnum.Bottom;
            }
            catch (Exception exception)
            {
                // Logged with the exception text and swallowed. A null room ends here with no
                // point added.
                Logger.Write("DrawConnectLines类中，获取内机的连接点有异常;GetIDACConnectPoints()." + exception.ToString());
            }
        }

    }
}
