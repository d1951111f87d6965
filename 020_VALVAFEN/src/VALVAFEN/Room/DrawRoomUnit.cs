/*
 * Keeps the floor-plan drawing of rooms and equipment consistent as it is built, joined, selected
 * and moved. A room's type and side lengths become one or two rectangle or triangle pieces, and
 * edges of two pieces lying within 20 units are matched, with their overlap recorded as blank wall
 * on the first piece. Drag-box selection marks objects through IsFrameChoose or isSelected, and a
 * mouse drag shifts the marked objects, removing and relocating their connections through
 * DrawConnectLines before raising its shared isGetConLineAgain flag. Scrolling subtracts one
 * offset from every unit, room piece, line, the shared mouse location and each undo-held unit, and
 * another scan stores the floor's extremes in FarPoint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using VALVAFEN.UndoSupport;
using GarsaLin.Common;
using VALVAFEN.Draw;
namespace VALVAFEN.Room
{
    /// <summary>
    /// 关于房间图形内部变化的处理类
    /// </summary>
    public class DrawRoomUnit
    {
        /// <summary>
        /// 当前外机的墙面上门保存数据
        /// </summary>
        private static Dictionary<int, List<DoorUnit>> saveDoorForWall = new Dictionary<int, List<DoorUnit>>();
        /// <summary>
        /// 墙面是否整齐的保存数据
        /// </summary>
        private static Dictionary<int, bool> saveWallIsNeat = new Dictionary<int, bool>();
        #region 新建一个房间中的基本图块
        /// <summary>
        /// 根据房间中当前的值来计算出当前需要生成的多少个图块
        /// </summary>
        /// <param name="rec"></param>
        public static void NewDrawRoom(RoomUnit room, string name = "")
        {
            // Any exception in the build is written to the log and swallowed, so the caller gets
            // no signal. Because the list is cleared first, a failure part-way leaves the room
            // with fewer pieces than its type needs. Rhombus and unlisted types leave AllDrawBase
            // empty, and an empty list makes the translate methods below throw at AllDrawBase[0],
            // which they catch and log.
            try
            {
                // Clearing first makes this a full rebuild. Calling it again after the lengths
                // change replaces the pieces instead of appending to them, and any BlankWallLine
                // data recorded on the old pieces is dropped with them.
                room.AllDrawBase.Clear();
                if (room.RoomType == RoomTypeEnum.Rectangle)
                {
                    // For a rectangle room, lengthA becomes the piece's Length, which runs along
                    // Y, and lengthB becomes its Width, which runs along X, as GetLine reads them.
                    // With origin (0,0), lengthA 400 and lengthB 300, the piece spans x 0..300 and
                    // y 0..400.
                    DrawRectangle rec = NewDrawRectangle(room.Origin, room.lengthA, room.lengthB);
                    rec.Num = 1;
                    rec.RoomNum = room.Num;
                    room.AllDrawBase.Add(rec);
                }
                else if (room.RoomType == RoomTypeEnum.LForm)
                {
                    // An L-shaped room is split into two rectangles: recA is anchored at the room
                    // origin and recB is placed beside it. Which lengths feed which piece depends
                    // on whether lengthA exceeds lengthB and on how lengthC compares with lengthD.
                    DrawRectangle recA = null;
                    DrawRectangle recB = null;
                    if (room.lengthA > room.lengthB)
                    {
                        // Example with origin (0,0), lengthA 400, lengthB 200, lengthC 500 and
                        // lengthD 300: recA spans x 0..300, y 0..400. recB starts at (300,0) with
                        // Length 200 and Width 200, so it spans x 300..500, y 0..200, and the
                        // overall width equals lengthC.
                        if (room.lengthC > room.lengthD)
                        {
                            recA = NewDrawRectangle(room.Origin, room.lengthA, room.lengthD);
                            recB = NewDrawRectangle(new Point(room.Origin.X + room.lengthD, room.Origin.Y), room.lengthB, room.lengthC - room.lengthD);
                        }
                        else
                        {
                            // Example with origin (0,0), lengthA 400, lengthB 100, lengthC 200 and
                            // lengthD 500: recA spans x 0..200, y 0..400. recB starts at (200,100)
                            // with Length 300 and Width 300, so it spans x 200..500, y 100..400,
                            // and the two pieces share the bottom edge at y 400.
                            recA = NewDrawRectangle(room.Origin, room.lengthA, room.lengthC);
                            recB = NewDrawRectangle(new Point(room.Origin.X + room.lengthC, room.Origin.Y + room.lengthB), room.lengthA - room.lengthB, room.lengthD - room.lengthC);
                        }
                    }
                    else
                    {
                        if (room.lengthC < room.lengthD)
                        {
                            // Example with origin (0,0), lengthA 200, lengthB 400, lengthC 100 and
                            // lengthD 300: recA spans x 0..200, y 0..200, and recB starts at
                            // (200,-200) with Length 400 and Width 100. recB therefore reaches 200
                            // units above the room origin, so in this case the room's top edge is
                            // not at room.Origin.Y.
                            recA = NewDrawRectangle(room.Origin, room.lengthA, room.lengthD - room.lengthC);
                            recB = NewDrawRectangle(new Point(room.Origin.X + room.lengthD - room.lengthC, room.Origin.Y - (room.lengthB - room.lengthA)), room.lengthB, room.lengthC);
                        }
                        else
                        {
                            // Example with origin (0,0), lengthA 200, lengthB 400, lengthC 300 and
                            // lengthD 100: recA spans x 0..200, y 0..200, and recB starts at
                            // (200,0) with Length 400 and Width 100, spanning x 200..300, y
                            // 0..400. Equal lengthC and lengthD land in this branch and give recA
                            // a width of zero.
                            recA = NewDrawRectangle(room.Origin, room.lengthA, room.lengthC - room.lengthD);
                            recB = NewDrawRectangle(new Point(room.Origin.X + room.lengthC - room.lengthD, room.Origin.Y), room.lengthB, room.lengthD);
                        }
                    }
                    // Num 1 and 2 identify the two pieces within the room, and RoomNum ties each
                    // back to room.Num. recA is added first, so it is AllDrawBase[0], whose Origin
                    // the translate methods copy back into room.Origin.
                    recA.Num = 1;
                    recA.RoomNum = room.Num;
                    room.AllDrawBase.Add(recA);
                    recB.Num = 2;
                    recB.RoomNum = room.Num;
                    room.AllDrawBase.Add(recB);
                }
                else if (room.RoomType == RoomTypeEnum.Rhombus)
                {

                }
                else if (room.RoomType == RoomTypeEnum.Triangle)
                {
                    // The name argument, not the room type, picks the triangle's orientation
                    // inside NewDrawTriangle. The default empty name matches none of its cases.
                    DrawTriangle rec = NewDrawTriangle(name, room.Origin, room.lengthA, room.lengthB);
                    rec.Num = 1;
                    rec.RoomNum = room.Num;
                    room.AllDrawBase.Add(rec);
                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，新建一个房间中的基本图块信息有异常;NewDrawRoom()." + ex.ToString());
            }
        }

        /// <summary>
        /// 生成一个矩形图形
        /// </summary>
        /// <param name="origin">起点</param>
        /// <param name="length">长度</param>
        /// <param name="width">宽度</param>
        /// <returns></returns>
        private static DrawRectangle NewDrawRectangle(Point origin, int length, int width)
        {
            // Builds a bare rectangle piece. The Num and RoomNum tags are left for the caller to
            // set.
            DrawRectangle rec = new DrawRectangle();
            rec.Origin = origin;
            rec.Length = length;
            rec.Width = width;

            // Init is called only after Origin, Length and Width are all assigned, so anything it
            // derives from them sees the final values. NewDrawTriangle follows the same order.
            rec.Init();
            return rec;
        }
        /// <summary>
        /// 生成一个三角形图形
        /// </summary>
        /// <param name="origin">起点</param>
        /// <param name="length">长度</param>
        /// <param name="width">宽度</param>
        /// <returns></returns>
        private static DrawTriangle NewDrawTriangle(string name, Point origin, int length, int width)
        {
            DrawTriangle rec = new DrawTriangle();
            rec.Origin = origin;
            rec.Length = length;
            rec.Width = width;
            // Only the four exact names select a corner form, mapping to BR, BL, TR and TL in that
            // order. Any other string, including the default empty name, skips every branch and
            // leaves TriangleForm as DrawTriangle initialises it.
            if (name == "三角形房间1")
            {
                rec.TriangleForm = TriangleFormEnum.BR;
            }
            else if (name == "三角形房间2")
            {
                rec.TriangleForm = TriangleFormEnum.BL;
            }
            else if (name == "三角形房间3")
            {
                rec.TriangleForm = TriangleFormEnum.TR;
            }
            else if (name == "三角形房间4")
            {
                rec.TriangleForm = TriangleFormEnum.TL;
            }
            // As for rectangles, Init runs after the form is chosen, so the chosen form is already
            // set when it runs.
            rec.Init();
            return rec;
        }
        #endregion

        #region 基本图形间对接
        /// <summary>
        /// 绘图图形之间对接，并判断出移动后没对接的墙体线段
        /// </summary>
        /// <param name="recOld"></param>
        /// <param name="recNew"></param>
        public static void DrawBaseHang(DrawBase rec, DrawBase recOther)
        {
            // Runs four independent edge tests: rec's top against recOther's bottom, rec's bottom
            // against recOther's top, rec's left against recOther's right, and rec's right against
            // recOther's left. Each test that finds the two edges within 20 units of each other
            // and overlapping adds one segment to rec.BlankWallLine. recOther is never changed, so
            // recording both sides of a joint takes a second call with the arguments swapped.
            // Calling twice with the same pair appends the same segments again.
            try
            {
                // pStart and pEnd are shared by all four tests. Every branch that reaches an Add
                // assigns both first, so no value carries over from one test into the next.
                Point pStart = new Point(0, 0);
                Point pEnd = new Point(0, 0);
                Point[] TopLine = GetLine(rec, DirectionEnum.Top);
                Point[] BottomLine = GetLine(recOther, DirectionEnum.Bottom);
                // GetLine returns null for a side a shape does not have, such as most sides of a
                // triangle, and the test for that side is then skipped.
                if (TopLine != null && BottomLine != null)
                {
                    // The edges count as touching when their Y values differ by less than 20 and
                    // their X spans overlap. The four alternatives cover overlap at the right end
                    // of rec's top, rec's top containing the other edge, the other edge containing
                    // rec's top, and overlap at the left end. Because the comparisons use <= and
                    // >=, spans that meet at a single X also pass.
                    if (Math.Abs(TopLine[0].Y - BottomLine[0].Y) < 20
                        && (TopLine[0].X <= BottomLine[0].X && TopLine[1].X <= BottomLine[1].X && TopLine[1].X >= BottomLine[0].X
                        || TopLine[0].X <= BottomLine[0].X && TopLine[1].X >= BottomLine[1].X
                        || TopLine[0].X >= BottomLine[0].X && TopLine[1].X <= BottomLine[1].X
                        || TopLine[0].X >= BottomLine[0].X && TopLine[1].X >= BottomLine[1].X && TopLine[0].X <= BottomLine[1].X))
                    {
                        int py = 0;
                        py = BottomLine[0].Y;
                        // The overlap runs from the larger start X to the smaller end X, with each
                        // point taken from the line that supplies it. Example: top
                        // (0,100)-(300,100) and bottom (200,95)-(500,95) differ by 5 in Y and
                        // overlap. Since 0 < 200 and 300 is not > 500, the segment is
                        // (200,95)-(300,100), which mixes the two Y values. When the X values are
                        // equal, the else branch takes rec's own point.
                        if (TopLine[0].X < BottomLine[0].X)
                        {
                            if (TopLine[1].X > BottomLine[1].X)
                            {
                                pStart = BottomLine[0];
                                pEnd = BottomLine[1];
                            }
                            else
                            {
                                pStart = BottomLine[0];
                                pEnd = TopLine[1];
                            }
                        }
                        else
                        {
                            if (TopLine[1].X > BottomLine[1].X)
                            {
                                pStart = TopLine[0];
                                pEnd = BottomLine[1];
                            }
                            else
                            {
                                pStart = TopLine[0];
                                pEnd = TopLine[1];
                            }
                        }
                        // A new two-point array is added each time, so the translate methods can
                        // later shift its entries in place without touching any other segment.
                        Point[] RemoveLine = new Point[]{pStart,pEnd};
                        rec.BlankWallLine.Add(RemoveLine);
                    }
                }
                Point[] BottomLine1 = GetLine(rec, DirectionEnum.Bottom);
                Point[] TopLine1 = GetLine(recOther, DirectionEnum.Top);
                if (BottomLine1 != null && TopLine1 != null)
                {
                    // Mirror of the first test for rec's bottom edge and recOther's top edge, with
                    // the same 20-unit tolerance and the same four overlap cases.
                    if (Math.Abs(BottomLine1[0].Y - TopLine1[0].Y) <20
                        && (BottomLine1[0].X >= TopLine1[0].X && BottomLine1[1].X >= TopLine1[1].X && BottomLine1[0].X <= TopLine1[1].X
                        || BottomLine1[0].X >= TopLine1[0].X && BottomLine1[1].X <= TopLine1[1].X
                        || BottomLine1[0].X <= TopLine1[0].X && BottomLine1[1].X >= TopLine1[1].X
                        || BottomLine1[0].X <= TopLine1[0].X && BottomLine1[1].X <= TopLine1[1].X && BottomLine1[1].X >= TopLine1[0].X))
                    {
                        int py1 = 0;
                        py1 = rec.Length;
                        // Again the segment runs from the greater of the two start X values to the
                        // lesser of the two end X values. Ties go to rec's bottom line, just as
                        // the first test's ties go to rec's top line.
                        if (BottomLine1[0].X < TopLine1[0].X)
                        {
                            if (BottomLine1[1].X > TopLine1[1].X)
                            {
                                pStart = TopLine1[0];
                                pEnd = TopLine1[1];
                            }
                            else
                            {
                                pStart = TopLine1[0];
                                pEnd = BottomLine1[1];
                            }
                        }
                        else
                        {
                            if (BottomLine1[1].X > TopLine1[1].X)
                            {
                                pStart = BottomLine1[0];
                                pEnd = TopLine1[1];
                            }
                            else
                            {
                                pStart = BottomLine1[0];
                                pEnd = BottomLine1[1];
                            }
                        }
                        Point[] RemoveLine = new Point[] { pStart, pEnd };
                        rec.BlankWallLine.Add(RemoveLine);
                    }
                }
                // The vertical tests compare X positions within 20 units and require the Y spans
                // to overlap, relying on GetLine's top-to-bottom ordering of the two points.
                Point[] LeftLine = GetLine(rec, DirectionEnum.Left);
                Point[] RightLine = GetLine(recOther, DirectionEnum.Right);
                if (LeftLine != null && RightLine != null)
                {
                    if (Math.Abs(LeftLine[0].X - RightLine[0].X) < 20 
                        && (LeftLine[0].Y <= RightLine[0].Y && LeftLine[1].Y <= RightLine[1].Y && LeftLine[1].Y >= RightLine[0].Y
                        || LeftLine[0].Y <= RightLine[0].Y && LeftLine[1].Y >= RightLine[1].Y
                        || LeftLine[0].Y >= RightLine[0].Y && LeftLine[1].Y <= RightLine[1].Y
                        || LeftLine[0].Y >= RightLine[0].Y && LeftLine[1].Y >= RightLine[1].Y && LeftLine[0].Y <= RightLine[1].Y))
                    {
                        // Example: rec's left edge (100,0)-(100,300) and recOther's right edge
                        // (110,100)-(110,500) differ by 10 in X. Since 0 < 100 and 300 is not >
                        // 500, the blank segment is (110,100)-(100,300).
                        if (LeftLine[0].Y < RightLine[0].Y)
                        {
                            if (LeftLine[1].Y > RightLine[1].Y)
                            {
                                pStart = RightLine[0];
                                pEnd = RightLine[1];
                            }
                            else
                            {
                                pStart = RightLine[0];
                                pEnd = LeftLine[1];
                            }
                        }
                        else
                        {
                            if (LeftLine[1].Y > RightLine[1].Y)
                            {
                                pStart = LeftLine[0];
                                pEnd = RightLine[1];
                            }
                            else
                            {
                                pStart = LeftLine[0];
                                pEnd = LeftLine[1];
                            }
                        }
                        Point[] RemoveLine = new Point[] { pStart, pEnd };
                        rec.BlankWallLine.Add(RemoveLine);
                    }
                }
                // The last test checks rec's right edge against recOther's left edge and resolves
                // the segment with the same rule: start at the larger start Y, end at the smaller
                // end Y.
                Point[] RightLine1 = GetLine(rec, DirectionEnum.Right);
                Point[] LeftLine1 = GetLine(recOther, DirectionEnum.Left);
                if (RightLine1 != null && LeftLine1 != null)
                {
                    if (Math.Abs(RightLine1[0].X - LeftLine1[0].X) < 20 
                        && (RightLine1[0].Y >= LeftLine1[0].Y && RightLine1[1].Y >= LeftLine1[1].Y && RightLine1[0].Y <= LeftLine1[1].Y
                        || RightLine1[0].Y >= LeftLine1[0].Y && RightLine1[1].Y <= LeftLine1[1].Y
                        || RightLine1[0].Y <= LeftLine1[0].Y && RightLine1[1].Y >= LeftLine1[1].Y
                        || RightLine1[0].Y <= LeftLine1[0].Y && RightLine1[1].Y <= LeftLine1[1].Y && RightLine1[1].Y >= LeftLine1[0].Y))
                    {
                        if (RightLine1[0].Y < LeftLine1[0].Y)
                        {
                            if (RightLine1[1].Y > LeftLine1[1].Y)
                            {
                                pStart = LeftLine1[0];
                                pEnd = LeftLine1[1];
                            }
                            else
                            {
                                pStart = LeftLine1[0];
                                pEnd = RightLine1[1];
                            }
                        }
                        else
                        {
                            if (RightLine1[1].Y > LeftLine1[1].Y)
                            {
                                pStart = RightLine1[0];
                                pEnd = LeftLine1[1];
                            }
                            else
                            {
                                pStart = RightLine1[0];
                                pEnd = RightLine1[1];
                            }
                        }
                        Point[] RemoveLine = new Point[] { pStart, pEnd };
                        rec.BlankWallLine.Add(RemoveLine);
                    }
                }
            }
            catch (Exception ex)
            {
                // As elsewhere in the class, failures are only logged, and segments added before
                // the exception stay in BlankWallLine.
                Logger.Write("DrawRoomUnit类中，房间图块对接，并计算出空出的部分有异常;DrawBaseHang()." + ex.ToString());
            }
        }

        /// <summary>
        /// 不同的房间形状图形
        /// </summary>
        /// <param name="room"></param>
        /// <param name="type">左上右下</param>
        /// <returns>主要返回两个点是按从左到右，从上到下</returns>
        private static Point[] GetLine(DrawBase room, DirectionEnum type)
        {
            // Returns the requested side as two points, ordered left to right for horizontal sides
            // and top to bottom for vertical ones; the overlap tests in DrawBaseHang rely on this
            // order. Rectangles always yield a line. Triangles yield one only for the two sides
            // that match their point layout, and anything else returns null.
            try
            {
                if (room.DrawFormType == DrawFormTypeEnum.Rectangle)
                {
                    Point pStart = new Point(0, 0);
                    Point pEnd = new Point(0, 0);
                    // Origin is the top-left corner, Width extends along X and Length along Y.
                    // Example: Origin (10,20), Width 300 and Length 400 give Top (10,20)-(310,20),
                    // Bottom (10,420)-(310,420), Left (10,20)-(10,420) and Right
                    // (310,20)-(310,420).
                    switch (type)
                    {
                        case DirectionEnum.Top:
                            pStart = room.Origin;
                            pEnd = new Point(room.Origin.X + room.Width, room.Origin.Y);
                            break;
                        case DirectionEnum.Bottom:
                            pStart = new Point(room.Origin.X, room.Origin.Y + room.Length);
                            pEnd = new Point(room.Origin.X + room.Width, room.Origin.Y + room.Length);
                            break;
                        case DirectionEnum.Left:
                            pStart = room.Origin;
                            pEnd = new Point(room.Origin.X, room.Origin.Y + room.Length);
                            break;
                        case DirectionEnum.Right:
                            pStart = new Point(room.Origin.X + room.Width, room.Origin.Y);
                            pEnd = new Point(room.Origin.X + room.Width, room.Origin.Y + room.Length);
                            break;
                    }
                    Point[] line = new Point[] { pStart, pEnd };
                    return line;
                }
                else if (room.DrawFormType == DrawFormTypeEnum.Triangle)
                {
                    // For a triangle, the side from AllPoint[0] to AllPoint[1] is its Top when
                    // AllPoint[2] lies below AllPoint[1] (larger Y), and its Bottom when
                    // AllPoint[2] lies above. AllPoint needs at least three entries; otherwise the
                    // index throws, and the caught exception leads to a null return.
                    if ((room.AllPoint[2].Y > room.AllPoint[1].Y && type == DirectionEnum.Top) || (room.AllPoint[2].Y < room.AllPoint[1].Y && type == DirectionEnum.Bottom))
                    {
                        // Swaps the two points when needed so that the one with the smaller X
                        // comes first. With equal X, the else branch puts AllPoint[1] first.
                        if (room.AllPoint[0].X < room.AllPoint[1].X)
                        {
                            Point[] line = new Point[] { room.AllPoint[0], room.AllPoint[1] };
                            return line;
                        }
                        else
                        {
                            Point[] line = new Point[] { room.AllPoint[1], room.AllPoint[0] };
                            return line;
                        }
                    }
                    else if ((room.AllPoint[0].X < room.AllPoint[1].X && type == DirectionEnum.Right) || (room.AllPoint[0].X > room.AllPoint[1].X && type == DirectionEnum.Left))
                    {
                        // The side from AllPoint[1] to AllPoint[2] is Right when AllPoint[0] is
                        // left of AllPoint[1], and Left when it is right of it. This check orders
                        // the pair so that the smaller Y comes first.
                        if (room.AllPoint[1].Y < room.AllPoint[2].Y)
                        {
                            Point[] line = new Point[] { room.AllPoint[1], room.AllPoint[2] };
                            return line;
                        }
                        else
                        {
                            Point[] line = new Point[] { room.AllPoint[2], room.AllPoint[1] };
                            return line;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，返回某矩形图块的某条线的两端点有异常;GetLine()." + ex.ToString());
            }
            // Reached for any form type other than rectangle or triangle, for a triangle side that
            // matches neither check, and after a logged exception.
            return null;
        }

        #endregion

        #region 平移某个房间
        /// <summary>
        /// 平移某个房间，里面的图块都根据偏移进行偏移
        /// </summary>
        /// <param name="floor">所在楼层</param>
        /// <param name="room">房间</param>
        /// <param name="moveX">X值偏移</param>
        /// <param name="moveY">Y值偏移</param>
        public static void UpdateDrawBase(ProjectInfo project, Floor floor, RoomUnit room, int moveX, int moveY)
        {
            // Shifts one room by (moveX, moveY): its pieces with their blank-wall segments and
            // corner points, its origin, its indoor units, their split-unit views, and its floor
            // heating units. For the indoor and floor heating units, connection lines are removed
            // and connect points relocated. A null room does nothing.
            try
            {
                // Stays false unless at least one indoor or floor heating unit was moved, so a
                // room without units leaves the DrawConnectLines flag untouched.
                bool isSetConLine = false;
                if (room != null)
                {
                    //平移draw信息
                    foreach (DrawBase db in room.AllDrawBase)
                    {
                        // Point is a value type, so every shifted position is written back as a
                        // new Point rather than changed in place.
                        db.Origin = new Point(db.Origin.X + moveX, db.Origin.Y + moveY);
                        foreach (Point[] line in db.BlankWallLine)
                        {
                            // The segment arrays themselves are modified, so the same array
                            // objects stay in BlankWallLine with new contents.
                            line[0] = new Point(line[0].X + moveX, line[0].Y + moveY);
                            line[1] = new Point(line[1].X + moveX, line[1].Y + moveY);
                        }
                        for (int i = 0; i < db.AllPoint.Count; i++)
                        {
                            // Elements are replaced by index because reading a Point from the list
                            // yields a copy, and changing that copy would leave the list
                            // unchanged.
                            db.AllPoint[i] = new Point(db.AllPoint[i].X + moveX, db.AllPoint[i].Y + moveY);
                        }
                    }
                    // The room origin is re-synced from the first piece rather than offset on its
                    // own, so after a move it always matches AllDrawBase[0]. With no pieces this
                    // index throws, the catch logs it, and the room's units are not moved.
                    room.Origin = room.AllDrawBase[0].Origin;
                    //平移室内机
                    foreach (IDACUnit iu in room.IDACUnitList)
                    {
                        // For each indoor unit the steps run in this order: offset the origin,
                        // remove its connection lines from the floor, then relocate its connect
                        // points from the new origin.
                        iu.Origin = new Point(iu.Origin.X + moveX, iu.Origin.Y + moveY);
                        DrawConnectLines.RemoveConnectLine(iu, floor, project);
                        isSetConLine = true;
                        DrawConnectLines.RelocationIDACConnectPoints(iu, floor, project);
                    }
                    //平移室内机分体
                    foreach (View_IDUS view_Idac in room.ListViewIDUS)
                    {
                        // Split-unit views copy the Origin of the indoor unit with the same UnitId
                        // instead of applying the offset, so they match it exactly. If a view's
                        // unit is not in IDACUnitList, Find returns null and the resulting
                        // exception ends the method through the catch.
                        view_Idac.IN_Unit.Origin = room.IDACUnitList.Find(p => p.UnitId == view_Idac.IN_Unit.UnitId).Origin;
                    }
                    //平移地暖
                    foreach (RadiantFloorHeatingUnit iu in room.ListFloorHeatUnit)
                    {
                        // Floor heating units get the same remove-then-relocate treatment as
                        // indoor units.
                        iu.Origin = new Point(iu.Origin.X + moveX, iu.Origin.Y + moveY);
                        DrawConnectLines.RemoveConnectLine(iu, floor, project);
                        isSetConLine = true;
                        DrawConnectLines.RelocationRadiantFloorHeatingConnectPoints(iu, floor, project);
                    }
                }
                if (isSetConLine)
                {
                    // The shared flag is raised once, after every unit in the room has been moved.
                    DrawConnectLines.isGetConLineAgain = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，平移房间有异常;UpdateDrawBase()." + ex.ToString());
            }
        }

        /// <summary>
        /// 平移某个房间，里面的图块都根据偏移进行偏移
        /// </summary>
        /// <param name="floor">所在楼层</param>
        /// <param name="room">房间</param>
        /// <param name="moveX">X值偏移</param>
        /// <param name="moveY">Y值偏移</param>
        public static void UpdateDrawBaseWithNonDeleteLine(ProjectInfo project, Floor floor, RoomUnit room, int moveX, int moveY,bool bConnectPoint=true)
        {
            // Performs the same translation as UpdateDrawBase, with these differences: connection
            // lines are never removed, floor heating units are not moved, the DrawConnectLines
            // flag is not raised, and a null room throws, which the catch logs. With bConnectPoint
            // false, each indoor unit's connect points are shifted by the same offset instead of
            // being relocated.
            try
            {
                //平移draw信息
                foreach (DrawBase db in room.AllDrawBase)
                {
                    db.Origin = new Point(db.Origin.X + moveX, db.Origin.Y + moveY);
                    foreach (Point[] line in db.BlankWallLine)
                    {
                        line[0] = new Point(line[0].X + moveX, line[0].Y + moveY);
                        line[1] = new Point(line[1].X + moveX, line[1].Y + moveY);
                    }
                    for (int i = 0; i < db.AllPoint.Count; i++)
                    {
                        db.AllPoint[i] = new Point(db.AllPoint[i].X + moveX, db.AllPoint[i].Y + moveY);
                    }
                }
                // As in UpdateDrawBase, an empty AllDrawBase throws here, before any indoor unit
                // moves.
                room.Origin = room.AllDrawBase[0].Origin;
                //平移室内机
                foreach (IDACUnit iu in room.IDACUnitList)
                {
                    iu.Origin = new Point(iu.Origin.X + moveX, iu.Origin.Y + moveY);
                    if (bConnectPoint)
                    {
                        DrawConnectLines.RelocationIDACConnectPoints(iu, floor, project);
                    }
                    else
                    {
                        // The undo path passes false. Each connect point's headPoint then moves by
                        // the same offset, keeping its position relative to the unit without any
                        // call into DrawConnectLines.
                        foreach (ConnectPoint item in iu.connectPointList)
                        {
                            item.headPoint = new Point(item.headPoint.X + moveX, item.headPoint.Y + moveY);
                        }
                    }
                }

                foreach (View_IDUS view_Idac in room.ListViewIDUS)
                {
                    // Uses the same lookup by UnitId as UpdateDrawBase; an unmatched view throws,
                    // and the exception is logged.
                    view_Idac.IN_Unit.Origin = room.IDACUnitList.Find(p => p.UnitId == view_Idac.IN_Unit.UnitId).Origin;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，平移房间有异常;UpdateDrawBase()." + ex.ToString());
            }
        }
        #endregion

        #region 判断某个设备是否被框选中；移动被框选中的设备之心
        /// <summary>
        /// 判断某个设备图形 是否包含在这个矩形中
        /// </summary>
        /// <param name="floor">当前楼层</param>
        /// <param name="start">起点</param>
        /// <param name="end">终点</param>
        public static void JudgeFrameChoose(Floor floor, Point start, Point end)
        {
            // Turns the drag from start to end into a frame, then recomputes the selection of
            // every connection line. It also sets IsFrameChoose on rooms, outdoor units, branch
            // units of all three kinds, generators, translators, water tanks and mode converters
            // whose Origin lies in the frame. Each flag is reset before its test, so objects
            // outside the new frame lose any earlier selection.
            try
            {
                Rectangle recFrame;
                // The four branches place the frame's top-left corner at the smaller X and smaller
                // Y, whatever direction the drag went. Example: start (300,50) and end (100,200)
                // take the third branch and give Rectangle(100, 50, 200, 150).
                if (start.X < end.X)
                {
                    if (start.Y < end.Y)
                    {
                        recFrame = new Rectangle(start.X, start.Y,
                            Math.Abs(start.X - end.X), Math.Abs(start.Y - end.Y));
                    }
                    else
                    {
                        recFrame = new Rectangle(start.X, end.Y,
                            Math.Abs(start.X - end.X), Math.Abs(start.Y - end.Y));
                    }
                }
                else
                {
                    if (start.Y < end.Y)
                    {
                        recFrame = new Rectangle(end.X, start.Y,
                            Math.Abs(start.X - end.X), Math.Abs(start.Y - end.Y));
                    }
                    else
                    {
                        recFrame = new Rectangle(end.X, end.Y,
                            Math.Abs(start.X - end.X), Math.Abs(start.Y - end.Y));
                    }
                }
                //任何一个设备的每条选项线
                foreach (ConnectLine cLine in floor.conLineList)
                {
                    cLine.isSelected = false;
                    // Rectangle.Contains counts the left and top edges as inside but not the right
                    // and bottom edges, so a point exactly at X + Width is outside.
                    if (recFrame.Contains(cLine.headPoint) || recFrame.Contains(cLine.tailPoint))
                    {
                        cLine.isSelected = true;
                    }
                    else if (cLine.headPoint.X == cLine.tailPoint.X)
                    {
                        // A vertical line with neither end inside is still selected when its X
                        // falls inside the frame and its Y span reaches into it. Example: with
                        // frame (100,100,200,200) and a line from head (150,400) to tail (150,50),
                        // 150 is within 100..299 and the head is below the tail. Since 400 is not
                        // above 100 and 50 is not below 300, the line is selected.
                        if (cLine.headPoint.X >= recFrame.X && cLine.headPoint.X < recFrame.X + recFrame.Width)
                        {
                            if (cLine.headPoint.Y > cLine.tailPoint.Y)
                            {
                                // With the head lower on screen, the line misses only when it lies
                                // wholly above the frame (head Y < frame top) or wholly below it
                                // (tail Y > frame bottom). The empty branch leaves isSelected
                                // false.
                                if (cLine.headPoint.Y < recFrame.Y || cLine.tailPoint.Y > recFrame.Y + recFrame.Height)
                                {
                                }
                                else
                                {
                                    cLine.isSelected = true;
                                }
                            }
                            else
                            {
                                // Same test with head and tail swapped, for a line whose head is
                                // the upper end.
                                if (cLine.tailPoint.Y < recFrame.Y || cLine.headPoint.Y > recFrame.Y + recFrame.Height)
                                {
                                }
                                else
                                {
                                    cLine.isSelected = true;
                                }
                            }
                        }
                    }
                    else if (cLine.headPoint.Y == cLine.tailPoint.Y)
                    {
                        // Horizontal lines get the same treatment with X and Y exchanged. A
                        // diagonal line is selected only when one of its end points is inside the
                        // frame.
                        if (cLine.headPoint.Y >= recFrame.Y && cLine.headPoint.Y < recFrame.Y + recFrame.Height)
                        {
                            if (cLine.headPoint.X > cLine.tailPoint.X)
                            {
                                if (cLine.headPoint.X < recFrame.X || cLine.tailPoint.X > recFrame.X + recFrame.Width)
                                {
                                }
                                else
                                {
                                    cLine.isSelected = true;
                                }
                            }
                            else
                            {
                                if (cLine.tailPoint.X < recFrame.X || cLine.headPoint.X > recFrame.X + recFrame.Width)
                                {
                                }
                                else
                                {
                                    cLine.isSelected = true;
                                }
                            }
                        }
                    }
                }

                //任何一个设备的每个房间的外框
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    // A room is chosen by its Origin point only, so a frame that covers most of a
                    // room but misses that point leaves it unselected.
                    room.IsFrameChoose = false;
                    if (recFrame.Contains(room.Origin))
                    {
                        room.IsFrameChoose = true;
                    }
                }
                //任何一个设备的每个主机
                foreach (ODACUnit odac in floor.ODACUnitList)
                {
                    // Every other object kind below is tested the same way, by whether its Origin
                    // point alone is inside the frame.
                    odac.IsFrameChoose = false;
                    if (recFrame.Contains(odac.Origin))
                    {
                        odac.IsFrameChoose = true;
                    }
                }
                //任何一个设备的每个分歧管
                foreach (BranchUnit branchU in floor.BranchUnitList)
                {
                    BranchUnit bUnit = branchU;
                    bUnit.IsFrameChoose = false;
                    if (recFrame.Contains(bUnit.Origin))
                    {
                        bUnit.IsFrameChoose = true;
                    }
                }
                //任何一个设备的T型分歧管
                foreach (BranchUnit branchTU in floor.BranchTUnitList)
                {
                    BranchUnit bUnit = branchTU;
                    bUnit.IsFrameChoose = false;
                    if (recFrame.Contains(bUnit.Origin))
                    {
                        bUnit.IsFrameChoose = true;
                    }
                }
                //任何一个设备的g型
                foreach (BranchGUnit branchGU in floor.BranchGUnitList)
                {
                    BranchGUnit bUnit = branchGU;
                    bUnit.IsFrameChoose = false;
                    if (recFrame.Contains(bUnit.Origin))
                    {
                        bUnit.IsFrameChoose = true;
                    }
                }
                //任何一个设备的发生器
                foreach (GeneratorUnti gUnit in floor.GeneratorUntiList)
                {
                    gUnit.IsFrameChoose = false;
                    if (recFrame.Contains(gUnit.Origin))
                    {
                        gUnit.IsFrameChoose = true;
                    }
                }
                //任何一个设备的转换器
                foreach (TranslatorUnit tUnit in floor.TranslatorUnitList)
                {
                    tUnit.IsFrameChoose = false;
                    if (recFrame.Contains(tUnit.Origin))
                    {
                        tUnit.IsFrameChoose = true;
                    }
                }
                //任何一个设备的水箱
                foreach (WaterTankUnit tUnit in floor.WaterTankUnitList)
                {
                    tUnit.IsFrameChoose = false;
                    if (recFrame.Contains(tUnit.Origin))
                    {
                        tUnit.IsFrameChoose = true;
                    }
                }
                //任何一个设备的模式转换器
                foreach (ModeConvertUnit tUnit in floor.ModeConvertUnitList)
                {
                    tUnit.IsFrameChoose = false;
                    if (recFrame.Contains(tUnit.Origin))
                    {
                        tUnit.IsFrameChoose = true;
                    }
                }

            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawRoomUnit类中，判断是否被框选中异常;JudgeFrameChoose()." + ex.ToString());
            }
        }

        /// <summary>
        ///当你把光标移动时，更新当前被框选的对象的坐标值
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="pOldMouse">光标移动前坐标</param>
        /// <param name="pNewMouse">光标移动后坐标</param>
        public static void UpdateFrameChoose(ProjectInfo project, Floor floor, Point pOldMouse, Point pNewMouse)
        {
            try
            {
                // Moves every object whose selection flag is set by the mouse delta from pOldMouse
                // to pNewMouse. Rooms go through UpdateDrawBase. Every other kind has its Origin
                // shifted, its connection lines removed and its connect points relocated by the
                // matching DrawConnectLines method.
                int x, y;
                Point origin;
                int moveX, moveY;
                Point newOrigin;
                //每个房间外框
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    if (room.IsFrameChoose)
                    {
                        // x = origin − (old − new) = origin + (new − old). Example: a room origin
                        // at (100,100) with the mouse moving from (50,50) to (60,45) gives
                        // (110,95), so moveX is 10 and moveY is −5.
                        x = room.Origin.X - (pOldMouse.X - pNewMouse.X);
                        y = room.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        newOrigin = new Point(x, y);
                        origin = room.Origin;
                        moveX = newOrigin.X - origin.X;
                        moveY = newOrigin.Y - origin.Y;
                        // For rooms, HandMove is set only when this single step exceeds 5 units on
                        // either axis; smaller steps leave its value as it was.
                        if (Math.Abs(moveX) > 5 || Math.Abs(moveY) > 5)
                        {
                            room.HandMove = true;
                        }
                        // UpdateDrawBase also moves the room's indoor and floor heating units, and
                        // it raises the DrawConnectLines flag itself when it removed any lines.
                        UpdateDrawBase(project, floor, room, moveX, moveY);
                    }
                }
                // Records whether any non-room object had its lines removed, so the flag is raised
                // once at the end.
                bool isSetConLine = false;
                //每个主机
                foreach (ODACUnit odac in floor.ODACUnitList)
                {
                    if (odac.IsFrameChoose)
                    {
                        x = odac.Origin.X - (pOldMouse.X - pNewMouse.X);
                        y = odac.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        odac.Origin = new Point(x, y);
                        DrawConnectLines.RemoveConnectLine(odac, floor, project);
                        isSetConLine = true;
                        DrawConnectLines.RelocationODACConnectPoints(odac, floor, project);
                        // After an outdoor unit moves, its isSetHeight and isSetlength flags are
                        // cleared. Unlike the kinds below, it gets no HandMove marking.
                        odac.isSetHeight = false;
                        odac.isSetlength = false;
                    }
                }
                //每个分歧管
                foreach (BranchUnit branchU in floor.BranchUnitList)
                {
                    BranchUnit bUnit = branchU;
                    if (bUnit.IsFrameChoose)
                    {
                        x = bUnit.Origin.X - (pOldMouse.X - pNewMouse.X);
                        y = bUnit.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        // Here the test uses the new coordinates themselves, not the step, so
                        // HandMove is set whenever the new X or Y is more than 5 away from zero;
                        // with x = 110 it is set even for a one-unit drag. T branches, G branches,
                        // generators, translators and mode converters use the same test.
                        if (Math.Abs(x) > 5 || Math.Abs(y) > 5)
                        {
                            bUnit.HandMove = true;
                        }
                        bUnit.Origin = new Point(x, y);
                        DrawConnectLines.RemoveConnectLine(bUnit, floor, project);
                        isSetConLine = true;
                        DrawConnectLines.RelocationBranchConnectPoints(bUnit, floor, project);
                    }
                }
                //T型分歧管
                foreach (BranchUnit branchTU in floor.BranchTUnitList)
                {
                    BranchUnit bUnit = branchTU;
                    if (bUnit.IsFrameChoose)
                    {
                        x = bUnit.Origin.X - (pOldMouse.X - pNewMouse.X);
                        y = bUnit.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        if (Math.Abs(x) > 5 || Math.Abs(y) > 5)
                        {
                            bUnit.HandMove = true;
                        }
                        bUnit.Origin = new Point(x, y);
                        DrawConnectLines.RemoveConnectLine(bUnit, floor, project);
                        isSetConLine = true;
                        DrawConnectLines.RelocationBranchTConnectPoints(bUnit, floor, project);
                    }
                }
                //G型分歧管
                foreach (BranchGUnit branchGU in floor.BranchGUnitList)
                {
                    if (branchGU.IsFrameChoose)
                    {
                        x = branchGU.Origin.X - (pOldMouse.X - pNewMouse.X);
                        y = branchGU.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        if (Math.Abs(x) > 5 || Math.Abs(y) > 5)
                        {
                            branchGU.HandMove = true;
                        }
                        branchGU.Origin = new Point(x, y);
                        DrawConnectLines.RemoveConnectLine(branchGU, floor, project);
                        isSetConLine = true;
                        // G-shaped branches reuse RelocationBranchConnectPoints, the method used
                        // for ordinary branches, while T-shaped branches use their own method.
                        DrawConnectLines.RelocationBranchConnectPoints(branchGU, floor, project);
                    }
                }
                //发生器
                foreach (GeneratorUnti gUnit in floor.GeneratorUntiList)
                {
                    if (gUnit.IsFrameChoose)
                    {
                        x = gUnit.Origin.X - (pOldMouse.X - pNewMouse.X);
                        y = gUnit.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        if (Math.Abs(x) > 5 || Math.Abs(y) > 5)
                        {
                            gUnit.HandMove = true;
                        }
                        gUnit.Origin = new Point(x, y);
                        DrawConnectLines.RemoveConnectLine(gUnit, floor, project);
                        isSetConLine = true;
                        DrawConnectLines.RelocationGeneratorConnectPoints(gUnit, floor, project);
                    }
                }
                //水箱
                foreach (WaterTankUnit wtUnit in floor.WaterTankUnitList)
                {
                    if (wtUnit.IsFrameChoose)
                    {
                        x = wtUnit.Origin.X - (pOldMouse.X - pNewMouse.X);
                        y = wtUnit.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        wtUnit.Origin = new Point(x, y);
                        DrawConnectLines.RemoveConnectLine(wtUnit, floor, project);
                        isSetConLine = true;
                        DrawConnectLines.RelocationWaterTankConnectPoints(wtUnit, floor, project);
                    }
                     //输水管
                    if (wtUnit.WaterPipeLinkUnit != null)
                    {
                        // The pipe link has its own IsFrameChoose flag and is moved on that flag
                        // alone, whether or not its tank is selected. A tank without a link skips
                        // this step.
                        if (wtUnit.WaterPipeLinkUnit.IsFrameChoose)
                        {
                            WaterPipeLinkUnit wpUnit = wtUnit.WaterPipeLinkUnit;
                            x = wpUnit.Origin.X - (pOldMouse.X - pNewMouse.X);
                            y = wpUnit.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                            wpUnit.Origin = new Point(x, y);
                            DrawConnectLines.RemoveConnectLine(wpUnit, floor, project);
                            isSetConLine = true;
                            DrawConnectLines.RelocationWaterPipeLinkConnectPoints(wpUnit, floor, project);
                        }
                    }
                }
                //转换器
                foreach (TranslatorUnit tUnit in floor.TranslatorUnitList)
                {
                    if (tUnit.IsFrameChoose)
                    {
                        x = tUnit.Origin.X - (pOldMouse.X - pNewMouse.X);
                        y = tUnit.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        if (Math.Abs(x) > 5 || Math.Abs(y) > 5)
                        {
                            tUnit.HandMove = true;
                        }
                        tUnit.Origin = new Point(x, y);
                        DrawConnectLines.RemoveConnectLine(tUnit, floor, project);
                        isSetConLine = true;
                        DrawConnectLines.RelocationTranslatorConnectPoints(tUnit, floor, project);
                    }
                }
                //地暖
                foreach (RadiantFloorHeatingUnit tUnit in floor.RadiantFloorHeatingUnitList)
                {
                    // Floor heating units listed on the floor move when flagged, and their
                    // HandMove is not changed.
                    if (tUnit.IsFrameChoose)
                    {
                        x = tUnit.Origin.X - (pOldMouse.X - pNewMouse.X);
                        y = tUnit.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        tUnit.Origin = new Point(x, y);
                        DrawConnectLines.RemoveConnectLine(tUnit, floor, project);
                        isSetConLine = true;
                        DrawConnectLines.RelocationRadiantFloorHeatingConnectPoints(tUnit, floor, project);
                    }
                }
                //模式转换器
                foreach (ModeConvertUnit tUnit in floor.ModeConvertUnitList)
                {
                    if (tUnit.IsFrameChoose)
                    {
                        x = tUnit.Origin.X - (pOldMouse.X - pNewMouse.X);
                        y = tUnit.Origin.Y - (pOldMouse.Y - pNewMouse.Y);
                        if (Math.Abs(x) > 5 || Math.Abs(y) > 5)
                        {
                            tUnit.HandMove = true;
                        }
                        tUnit.Origin = new Point(x, y);
                        DrawConnectLines.RemoveConnectLine(tUnit, floor, project);
                        isSetConLine = true;
                        DrawConnectLines.RelocationModeConvertConnectPoints(tUnit, floor, project);
                    }
                }

                // Raised once, after all kinds have been processed. Rooms moved above may already
                // have raised it inside UpdateDrawBase.
                if (isSetConLine)
                {
                    DrawConnectLines.isGetConLineAgain = true;
                }
            }
            catch (Exception ex)
            {
                // An exception stops processing where it happened, so objects handled before it
                // keep their new positions and the rest stay where they were.
                VALVAFEN.Common.Logger.Write("DrawRoomUnit类中，移动当前被框选的对象时异常;UpdateFrameChoose()." + ex.ToString());
            }
        }

        /// <summary>
        /// 清除任何被框选中的对象
        /// </summary>
        /// <param name="floor"></param>
        public static void ClearFrameChoose(Floor floor, bool bNeedSetLine = true)
        {
            try
            {
                // A null floor is ignored. Passing bNeedSetLine false keeps the connection-line
                // selection while every object flag is cleared, including indoor units inside
                // rooms and the pipe link of each water tank.
                if (floor != null)
                {
                    //任何一个设备的每条选项线
                    if (bNeedSetLine)
                    {
                        foreach (ConnectLine cLine in floor.conLineList)
                        {
                            if (cLine.isSelected)
                            {
                                cLine.isSelected = false;
                            }
                        }
                    }
                    //任何一个设备的每个房间的外框
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        room.IsFrameChoose = false;
                        //每个房间中的室内机
                        foreach (IDACUnit idu in room.IDACUnitList)
                        {
                            idu.IsFrameChoose = false;
                        }
                    }
                    //任何一个设备的每个主机
                    foreach (ODACUnit odac in floor.ODACUnitList)
                    {
                        odac.IsFrameChoose = false;
                    }
                    //任何一个设备的每个分歧管
                    foreach (BranchUnit branchU in floor.BranchUnitList)
                    {
                        BranchUnit bUnit = branchU;
                        bUnit.IsFrameChoose = false;
                    }
                    //任何一个设备的T型分歧管
                    foreach (BranchUnit branchTU in floor.BranchTUnitList)
                    {
                        BranchUnit bUnit = branchTU;
                        bUnit.IsFrameChoose = false;
                    }
                    //任何一个设备的g型
                    foreach (BranchGUnit branchGU in floor.BranchGUnitList)
                    {
                        branchGU.IsFrameChoose = false;
                    }
                    //任何一个设备的发生器
                    foreach (GeneratorUnti gUnit in floor.GeneratorUntiList)
                    {
                        gUnit.IsFrameChoose = false;
                    }

                    //任何一个设备的模式转换器
                    foreach (ModeConvertUnit tUnit in floor.ModeConvertUnitList)
                    {
                        tUnit.IsFrameChoose = false;
                    }
                    foreach (RadiantFloorHeatingUnit tUnit in floor.RadiantFloorHeatingUnitList)
                    {
                        tUnit.IsFrameChoose = false;
                    }
                    //任何一个设备的 转换器
                    foreach (TranslatorUnit tUnit in floor.TranslatorUnitList)
                    {
                        tUnit.IsFrameChoose = false;
                    }
                    //任何一个设备的 水箱
                    foreach (WaterTankUnit tUnit in floor.WaterTankUnitList)
                    {
                        tUnit.IsFrameChoose = false;
                        // The pipe link is reset only when present, since a tank may have none.
                        if (tUnit.WaterPipeLinkUnit != null) tUnit.WaterPipeLinkUnit.IsFrameChoose = false;
                    }
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawRoomUnit类中，清除当前所框选的对象时异常;ClearFrameChoose()." + ex.ToString());
            }
        }

        #endregion

        #region 地板铺设方式
        /// <summary>
        /// 获取地板画笔的对象
        /// </summary>
        /// <returns></returns>
        public static TextureBrush GetBrushForGround(string strRoomType)
        {
            // Maps a room type name to one of five floor images in the skin folder beside the
            // executable. The living-room group and every name not listed get keting.jpg. A
            // missing or unreadable file throws; the exception is logged and turned into a null
            // return, so callers must check for null before painting.
            try
            {
                Image image = null;

                // The five bedroom-type names share one image. Each branch compares exact strings,
                // so a name with extra spaces falls through to the default image.
                if (strRoomType == "卧室" || strRoomType == "主卧" || strRoomType == "次卧" || strRoomType == "客房" || strRoomType == "工人房")
                {
                    image = Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "skin", "woshi.jpg"));
                }
                else if (strRoomType == "卫生间")
                {
                    image = Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "skin", "weishengjian.jpg"));
                }
                else if (strRoomType == "客厅" || strRoomType == "餐厅" || strRoomType == "阳台" || strRoomType == "酒窖" || strRoomType == "过道" || strRoomType == "健身室" || strRoomType == "娱乐室")
                {
                    image = Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "skin", "keting.jpg"));
                }
                else if (strRoomType == "厨房")
                {
                    image = Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "skin", "cufang.jpg"));
                }
                else if (strRoomType == "书房")
                {
                    image = Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "skin", "shufang.jpg"));
                }
                else
                {
                    image = Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "skin", "keting.jpg"));
                }

                // Image.FromFile keeps the file locked until the image is disposed, so the image
                // is copied into a Bitmap and released at once. The bitmap is disposed after the
                // brush is made from it, and the caller owns the returned brush.
                Bitmap tmpBitmap = new Bitmap(image);
                image.Dispose();
                TextureBrush tBrush = new TextureBrush(tmpBitmap);
                tmpBitmap.Dispose();
                return tBrush;
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中，获取地板画笔的对象时异常;GetBrushForGround()." + ex.ToString());
                // Returning null rather than rethrowing means a missing skin file shows up only in
                // the log.
                return null;
            }
        }
        #endregion

        #region 窗口内容尺寸改变的时候更新界面
        /// <summary>
        /// 求当前系统中房间与外机图形所占范围的最大坐标值
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        public static void GetMaxLocationPoint(Floor currChooseFloor)
        {
            // Scans room pieces, outdoor units, ordinary and T branches, generators, mode
            // converters, water tanks and floor heating units for the largest right and bottom
            // edges and the smallest left and top origins, then stores them in FarPoint. Each
            // extreme sits in one coordinate of its own point: [0].X is max X, [1].X min X, [2].Y
            // max Y and [3].Y min Y, with the other coordinate zero. A null floor leaves FarPoint
            // unchanged.
            try
            {
                Point[] arrFarPoint = new Point[4];

                if (currChooseFloor != null)
                {
                    // The start values are the int extremes, so any object replaces them. On a
                    // floor with no scanned objects, FarPoint receives Int32.MinValue and
                    // Int32.MaxValue as its extremes.
                    int currxValue = Int32.MinValue;
                    int currYValue = Int32.MinValue;
                    int currxValue_Min = Int32.MaxValue;
                    int currYValue_Min = Int32.MaxValue;
                    //房间
                    foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
                    {
                        foreach (DrawBase dBase in room.AllDrawBase)
                        {
                            // Right and bottom edges are Origin plus Width and Length, while only
                            // the origin feeds the minimum. Because the minimum is taken per
                            // piece, an L-shaped room whose second piece starts above the room
                            // origin still has that higher top captured.
                            int xValue = dBase.Origin.X + dBase.Width;
                            int yValue = dBase.Origin.Y + dBase.Length;
                            if (xValue > currxValue)
                            {
                                currxValue = xValue;
                            }
                            if (yValue > currYValue)
                            {
                                currYValue = yValue;
                            }

                            int xValueMin = dBase.Origin.X;
                            int yValueMin = dBase.Origin.Y;
                            if (xValueMin < currxValue_Min)
                            {
                                currxValue_Min = xValueMin;
                            }
                            if (yValueMin < currYValue_Min)
                            {
                                currYValue_Min = yValueMin;
                            }
                        }
                    }
                    //外机
                    foreach (ODACUnit odac in currChooseFloor.ODACUnitList)
                    {
                        // Outdoor unit extents are padded by 120 plus the unit's Width times the
                        // row count of the first ODUS view that has rows. The same view is found
                        // for every outdoor unit, and the pad is added to both X and Y. Example:
                        // Width 80 and 3 rows give 360, so a unit at (1000,500) with Length 60
                        // reaches X 1440 and Y 920. If no view has rows, the pad stays 0.
                        int math = 0;
                        int base_math = 120;
                        int width = odac.Width;
                        foreach (View_ODUS view in currChooseFloor.ViewODUSList)
                        {
                            if (view.ImgItemsList.Rows.Count > 0)
                            {
                                math = base_math + width * view.ImgItemsList.Rows.Count;
                                break;
                            }
                        }
                        int xValue = odac.Origin.X + odac.Width + math;
                        int yValue = odac.Origin.Y + odac.Length + math;
                        if (xValue > currxValue)
                        {
                            currxValue = xValue;
                        }
                        if (yValue > currYValue)
                        {
                            currYValue = yValue;
                        }

                        int xValueMin = odac.Origin.X;
                        int yValueMin = odac.Origin.Y;
                        if (xValueMin < currxValue_Min)
                        {
                            currxValue_Min = xValueMin;
                        }
                        if (yValueMin < currYValue_Min)
                        {
                            currYValue_Min = yValueMin;
                        }
                    }
                    //任何一个设备的分歧管
                    foreach (BranchUnit bUnit in currChooseFloor.BranchUnitList)
                    {
                        // Branches and the remaining kinds use Origin plus Width and Length, with
                        // no padding.
                        int xValue = bUnit.Origin.X + bUnit.Width;
                        int yValue = bUnit.Origin.Y + bUnit.Length;
                        if (xValue > currxValue)
                        {
                            currxValue = xValue;
                        }
                        if (yValue > currYValue)
                        {
                            currYValue = yValue;
                        }

                        int xValueMin = bUnit.Origin.X;
                        int yValueMin = bUnit.Origin.Y;
                        if (xValueMin < currxValue_Min)
                        {
                            currxValue_Min = xValueMin;
                        }
                        if (yValueMin < currYValue_Min)
                        {
                            currYValue_Min = yValueMin;
                        }
                    }
                    //任何一个设备的T型分歧管
                    foreach (BranchUnit bUnit in currChooseFloor.BranchTUnitList)
                    {
                        int xValue = bUnit.Origin.X + bUnit.Width;
                        int yValue = bUnit.Origin.Y + bUnit.Length;
                        if (xValue > currxValue)
                        {
                            currxValue = xValue;
                        }
                        if (yValue > currYValue)
                        {
                            currYValue = yValue;
                        }

                        int xValueMin = bUnit.Origin.X;
                        int yValueMin = bUnit.Origin.Y;
                        if (xValueMin < currxValue_Min)
                        {
                            currxValue_Min = xValueMin;
                        }
                        if (yValueMin < currYValue_Min)
                        {
                            currYValue_Min = yValueMin;
                        }
                    }
                    //任何一个设备的发生器
                    foreach (GeneratorUnti bUnit in currChooseFloor.GeneratorUntiList)
                    {
                        int xValue = bUnit.Origin.X + bUnit.Width;
                        int yValue = bUnit.Origin.Y + bUnit.Length;
                        if (xValue > currxValue)
                        {
                            currxValue = xValue;
                        }
                        if (yValue > currYValue)
                        {
                            currYValue = yValue;
                        }

                        int xValueMin = bUnit.Origin.X;
                        int yValueMin = bUnit.Origin.Y;
                        if (xValueMin < currxValue_Min)
                        {
                            currxValue_Min = xValueMin;
                        }
                        if (yValueMin < currYValue_Min)
                        {
                            currYValue_Min = yValueMin;
                        }
                    }
                    //任何一个设备的模式转换器
                    foreach (ModeConvertUnit bUnit in currChooseFloor.ModeConvertUnitList)
                    {
                        int xValue = bUnit.Origin.X + bUnit.Width;
                        int yValue = bUnit.Origin.Y + bUnit.Length;
                        if (xValue > currxValue)
                        {
                            currxValue = xValue;
                        }
                        if (yValue > currYValue)
                        {
                            currYValue = yValue;
                        }

                        int xValueMin = bUnit.Origin.X;
                        int yValueMin = bUnit.Origin.Y;
                        if (xValueMin < currxValue_Min)
                        {
                            currxValue_Min = xValueMin;
                        }
                        if (yValueMin < currYValue_Min)
                        {
                            currYValue_Min = yValueMin;
                        }
                    }
                    //任何一个设备的水箱
                    foreach (WaterTankUnit bUnit in currChooseFloor.WaterTankUnitList)
                    {
                        int xValue = bUnit.Origin.X + bUnit.Width;
                        int yValue = bUnit.Origin.Y + bUnit.Length;
                        if (xValue > currxValue)
                        {
                            currxValue = xValue;
                        }
                        if (yValue > currYValue)
                        {
                            currYValue = yValue;
                        }

                        int xValueMin = bUnit.Origin.X;
                        int yValueMin = bUnit.Origin.Y;
                        if (xValueMin < currxValue_Min)
                        {
                            currxValue_Min = xValueMin;
                        }
                        if (yValueMin < currYValue_Min)
                        {
                            currYValue_Min = yValueMin;
                        }
                    }
                    //任何一个设备的地暖
                    foreach (RadiantFloorHeatingUnit bUnit in currChooseFloor.RadiantFloorHeatingUnitList)
                    {
                        int xValue = bUnit.Origin.X + bUnit.Width;
                        int yValue = bUnit.Origin.Y + bUnit.Length;
                        if (xValue > currxValue)
                        {
                            currxValue = xValue;
                        }
                        if (yValue > currYValue)
                        {
                            currYValue = yValue;
                        }

                        int xValueMin = bUnit.Origin.X;
                        int yValueMin = bUnit.Origin.Y;
                        if (xValueMin < currxValue_Min)
                        {
                            currxValue_Min = xValueMin;
                        }
                        if (yValueMin < currYValue_Min)
                        {
                            currYValue_Min = yValueMin;
                        }
                    }
                    // X extremes go in the X of points 0 and 1, and Y extremes in the Y of points
                    // 2 and 3. Each call replaces FarPoint with a new array.
                    arrFarPoint[0] = new Point(currxValue, 0);
                    arrFarPoint[1] = new Point(currxValue_Min, 0);
                    arrFarPoint[2] = new Point(0, currYValue);
                    arrFarPoint[3] = new Point(0, currYValue_Min);
                    currChooseFloor.FarPoint = arrFarPoint;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawRoomUnit类中,求当前系统中房间与外机图形所占范围的最大坐标值时异常;GetMaxLocationPoint()." + ex.ToString());
            }
        }
        #endregion

        #region 使用两个滚动条 进行系统内容整体移动

        /// <summary>
        /// 使用滚动条整体平移当前楼层中所有对象的坐标
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="xValue">X值偏移</param>
        /// <param name="yValue">Y值偏移</param>
        public static void UpdateFrameChoose(ProjectInfo project, Floor floor, int xValue, int yValue, UndoManager undoMag, bool isMatching)
        {
            // Scrolls the whole floor: the offset is subtracted from every position, so a positive
            // xValue moves content left. The steps run in this order: DrawConnectLines adjusts its
            // references, then undo and redo units are shifted, then the shared mouse location,
            // every floor unit with its connect points, room pieces, and finally the connection
            // lines. A zero offset returns before anything changes.
            try
            {
                if (xValue == 0 && yValue == 0)
                {
                    return;
                }
                //修改引用对象
                DrawConnectLines.ChangeCorrespondUnit(xValue, yValue, isMatching);
                // Units referenced by delete and add commands in the undo list, and by add
                // commands on the redo stack, are shifted by the same offset, so their stored
                // coordinates stay in the frame of the scrolled view. A null manager skips this
                // step.
                if (undoMag != null)
                {
                    foreach (object objInfo in undoMag.UndoList)
                    {
                        // Every entry in UndoList and RedoStack is cast to UndoInfo. An entry of
                        // another type throws, and the catch ends the scroll before the floor
                        // itself has moved.
                        UndoInfo undoInfo = (UndoInfo)objInfo;
                        if (undoInfo.m_undoCommand is DeleteCommand)
                        {
                            DeleteCommand deleteCmd = (DeleteCommand)undoInfo.m_undoCommand;
                            // For a delete command, the units captured before deletion are
                            // shifted; for an add command in the undo list, the GetBeforeUnits_Del
                            // list is used.
                            List<BaseUnit> lstRedo = deleteCmd.GetBeforeUnit();
                            UpdateFrameChoose_undo(project, floor, xValue, yValue, lstRedo);
                        }
                        else if (undoInfo.m_undoCommand is AddCommand)
                        {
                            AddCommand addCmd = (AddCommand)undoInfo.m_undoCommand;
                            List<BaseUnit> lstRedo = addCmd.GetBeforeUnits_Del();
                            UpdateFrameChoose_undo(project, floor, xValue, yValue, lstRedo);
                        }
                    }
                    foreach (object objInfo in undoMag.RedoStack)
                    {
                        UndoInfo undoInfo = (UndoInfo)objInfo;
                        if (undoInfo.m_undoCommand is AddCommand)
                        {
                            // On the redo stack only add commands are handled, using
                            // GetBeforeUnits_Add; other command types there keep their
                            // coordinates.
                            AddCommand addCmd = (AddCommand)undoInfo.m_undoCommand;
                            List<BaseUnit> lstRedo = addCmd.GetBeforeUnits_Add();
                            UpdateFrameChoose_undo(project, floor, xValue, yValue, lstRedo);
                        }
                    }
                }
                //更新鼠标位置
                Point pLocahtion = GarsaLin.Common.LocationHelper.pLocation;
                // The mouse location held in LocationHelper is shifted by the same offset as the
                // content, so it keeps the same position relative to the drawing.
                GarsaLin.Common.LocationHelper.pLocation = new Point(pLocahtion.X - xValue, pLocahtion.Y - yValue);
                //更新坐标
                foreach (BaseUnit bUnit in floor.GetFloorAllUnitList())
                {
                    // Every unit from GetFloorAllUnitList gets its Origin shifted.
                    int x = bUnit.Origin.X - xValue;
                    int y = bUnit.Origin.Y - yValue;
                    bUnit.Origin = new Point(x, y);
                    // Connect point heads always move. A tail point equal to Point.Empty, which is
                    // (0,0), is left alone, so a tail lying exactly at (0,0) is not shifted.
                    foreach (ConnectPoint cPoint in bUnit.connectPointList)
                    {
                        cPoint.headPoint = new Point(cPoint.headPoint.X - xValue, cPoint.headPoint.Y - yValue);
                        if (cPoint.tailUnit != null)
                        {
                            if (cPoint.tailUnit.tailPoint != Point.Empty)
                            {
                                cPoint.tailUnit.tailPoint = new Point(cPoint.tailUnit.tailPoint.X - xValue, cPoint.tailUnit.tailPoint.Y - yValue);
                            }
                        }
                    }
                }
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    //平移draw信息
                    foreach (DrawBase db in room.AllDrawBase)
                    {
                        // Room pieces, their blank-wall segments and their corner points are
                        // shifted here directly, without UpdateDrawBase, so no connection lines
                        // are removed or relocated for rooms during a scroll.
                        db.Origin = new Point(db.Origin.X - xValue, db.Origin.Y - yValue);
                        foreach (Point[] line in db.BlankWallLine)
                        {
                            line[0] = new Point(line[0].X - xValue, line[0].Y - yValue);
                            line[1] = new Point(line[1].X - xValue, line[1].Y - yValue);
                        }
                        for (int i = 0; i < db.AllPoint.Count; i++)
                        {
                            db.AllPoint[i] = new Point(db.AllPoint[i].X - xValue, db.AllPoint[i].Y - yValue);
                        }
                    }
                }
                // Unlike the move methods, scrolling clears the shared flag; the loop below then
                // shifts every stored connection line by the offset itself.
                DrawConnectLines.isGetConLineAgain = false;
                foreach (ConnectLine item in floor.conLineList)
                {
                    // Head, tail and both prime points move together, so each line keeps its shape
                    // and its relation to its prime points.
                    item.headPoint = new Point(item.headPoint.X - xValue, item.headPoint.Y - yValue);
                    item.tailPoint = new Point(item.tailPoint.X - xValue, item.tailPoint.Y - yValue);
                    item.primeHeadPoint = new Point(item.primeHeadPoint.X - xValue, item.primeHeadPoint.Y - yValue);
                    item.primeTailPoint = new Point(item.primeTailPoint.X - xValue, item.primeTailPoint.Y - yValue);
                }
            }
            catch (Exception ex)
            {
                // The log entry adds the stack trace. An exception leaves the floor partly
                // scrolled, with the stages before it already applied.
                VALVAFEN.Common.Logger.Write("DrawRoomUnit类中,使用两个滚动条 进行系统内容整体移动时异常;UpdateFrameChoose()." + ex.ToString() + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// 整体平移时，同步平移撤销/重做记录中的对象坐标
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="xValue">X值偏移</param>
        /// <param name="yValue">Y值偏移</param>
        private static void UpdateFrameChoose_undo(ProjectInfo project, Floor floor, int xValue, int yValue, List<BaseUnit> lstUnit)
        {
            // A null or empty list does nothing. Each unit is shifted by the scroll offset: rooms
            // go through UpdateDrawBaseWithNonDeleteLine, and every other unit only has its Origin
            // changed.
            if (lstUnit == null || lstUnit.Count == 0)
                return;
            int x, y;
            Point origin, newOrigin;
            int moveX, moveY;
            foreach (BaseUnit unit in lstUnit)
            {
                x = unit.Origin.X - xValue;
                y = unit.Origin.Y - yValue;
                // Units are told apart by UnitName. Only the exact string "room" takes the room
                // path; any other name, whatever the unit's type, only has its Origin shifted.
                switch (unit.UnitName)
                {
                    //房间类
                    case "room":
                        origin = new Point(x, y);
                        newOrigin = unit.Origin;
                        // moveX = (origin.X − xValue) − origin.X = −xValue, so the room moves by
                        // the negated offset. Example: xValue 30 and an origin at (100,40) give x
                        // 70 and moveX −30.
                        moveX = origin.X - newOrigin.X;
                        moveY = origin.Y - newOrigin.Y;
                        // Passing false shifts the indoor units' connect point heads by the offset
                        // instead of relocating them through DrawConnectLines.
                        UpdateDrawBaseWithNonDeleteLine(project, floor, unit as RoomUnit, moveX, moveY, false);
                        break;
                    default:
                        // Non-room units have only their Origin changed; their connect points are
                        // not touched here.
                        unit.Origin = new Point(x, y);
                        break;
                }

            }
        }
        #endregion


    }
}
