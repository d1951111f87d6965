/*
 * Static geometry helpers for the drawing layer. They fill a rectangle's or triangle's AllPoint
 * vertex list from its Origin, Width and Length, read side lengths back from that list, and
 * measure point-to-point and point-to-segment distances. The rectangle length and width getters
 * read fixed indexes of AllPoint, so SetPointList must have filled the rectangle first. The
 * segment distance builds on the two-point length helper. A second small class holds one wall mark
 * type in a static field, shared by every caller in the process.
 */
using System;
using System.Drawing;

namespace VALVAFEN.Draw
{
    /// <summary>
    /// DrawUtil类，用于负责一些常用功能的封装
    /// </summary>
    public class DrawUtil
    {
        /// <summary>
        /// 获取长方形数组的正方向的长
        /// </summary>
        /// <param name="rec"></param>
        /// <returns></returns>
        public static int GetRectangleLenght(DrawRectangle rec)
        {
            // With AllPoint as filled by SetPointList, point 1 is Origin shifted by Length along
            // Y, so this gives back Length. It throws if the list has fewer than two points.
            return rec.AllPoint[1].Y - rec.AllPoint[0].Y;
        }
        /// <summary>
        /// 获取长方形数组的正方向的宽
        /// </summary>
        /// <param name="rec"></param>
        /// <returns></returns>
        public static int GetRectangleWidth(DrawRectangle rec)
        {
            // Point 3 is Origin shifted by Width along X, so this gives back Width. It needs at
            // least four points in the list.
            return rec.AllPoint[3].X - rec.AllPoint[0].X;
        }
        /// <summary>
        /// 获取长方形坐标点列表
        /// </summary>
        /// <param name="rec"></param>
        public static void SetPointList(DrawRectangle rec)
        {
            // Clearing first lets the method be called again after a move or resize without adding
            // stale vertices.
            rec.AllPoint.Clear();
            rec.AllPoint.Add(rec.Origin);
            // Vertices go counter-clockwise in screen terms: origin, down by Length, across by
            // Width, then back up to origin's Y. The two getters above depend on this order.
            rec.AllPoint.Add(new Point(rec.Origin.X, rec.Origin.Y + rec.Length));
            rec.AllPoint.Add(new Point(rec.Origin.X + rec.Width, rec.Origin.Y + rec.Length));
            rec.AllPoint.Add(new Point(rec.Origin.X + rec.Width, rec.Origin.Y));
        }
        /// <summary>
        /// 获取三角形坐标点列表
        /// </summary>
        /// <param name="tri"></param>
        public static void SetPointList(DrawTriangle tri)
        {
            tri.AllPoint.Clear();
            // Each form makes a right triangle with the right angle at the second vertex: Width
            // runs along X and Length along Y, and the form picks the signs. For example, BR with
            // origin (10,20), Width 4 and Length 3 gives (10,20), (14,20), (14,17). Any other form
            // value leaves the list empty.
            if (tri.TriangleForm == TriangleFormEnum.BR)
            {
                tri.AllPoint.Add(tri.Origin);
                tri.AllPoint.Add(new Point(tri.Origin.X + tri.Width, tri.Origin.Y));
                tri.AllPoint.Add(new Point(tri.Origin.X + tri.Width, tri.Origin.Y - tri.Length));
            }
            else if (tri.TriangleForm == TriangleFormEnum.BL)
            {
                tri.AllPoint.Add(tri.Origin);
                tri.AllPoint.Add(new Point(tri.Origin.X - tri.Width, tri.Origin.Y));
                tri.AllPoint.Add(new Point(tri.Origin.X - tri.Width, tri.Origin.Y - tri.Length));
            }
            else if (tri.TriangleForm == TriangleFormEnum.TR)
            {
                tri.AllPoint.Add(tri.Origin);
                tri.AllPoint.Add(new Point(tri.Origin.X + tri.Width, tri.Origin.Y));
                tri.AllPoint.Add(new Point(tri.Origin.X + tri.Width, tri.Origin.Y + tri.Length));
            }
            else if (tri.TriangleForm == TriangleFormEnum.TL)
            {
                tri.AllPoint.Add(tri.Origin);
                tri.AllPoint.Add(new Point(tri.Origin.X - tri.Width, tri.Origin.Y));
                tri.AllPoint.Add(new Point(tri.Origin.X - tri.Width, tri.Origin.Y + tri.Length));
            }
        }

        /// <summary>
        /// 获取某个点到线的距离[p1-p2的线段]
        /// </summary>
        /// <param name="p"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static float GetPointToStraight(Point p, Point p1, Point p2)
        {
            // a is the segment length, b the distance from p1 to p, and c the distance from p2 to
            // p.
            float distance = 0;
            float a, b, c;
            a = GetLenghtByTwoPoint(p1, p2);
            b = GetLenghtByTwoPoint(p1, p);
            c = GetLenghtByTwoPoint(p2, p);
            // If p sits on either endpoint, within a tolerance of 1e-6, the distance is zero.
            if (c <= 0.000001 || b <= 0.000001)
            {
                distance = 0;
                return distance;
            }
            // If the segment has no length, the answer is simply the distance to p1.
            if (a <= 0.000001)
            {
                distance = b;
                return distance;
            }
            // If c² ≥ a² + b², the angle at p1 is right or obtuse. The nearest point on the
            // segment is then p1 itself, so the answer is b. The next test is the mirror case at
            // p2.
            if (c * c >= a * a + b * b)
            {
                distance = b;
                return distance;
            }
            if (b * b >= a * a + c * c)
            {
                distance = c;
                return distance;
            }
            // Otherwise Heron's formula gives the triangle area s, and the height over side a is
            // 2s/a. For example, p = (5,5) on (0,0)-(10,0) gives a = 10 and b = c ≈ 7.071. Then p0
            // ≈ 12.071, s = 25, and the distance is 5.
            float p0 = (a + b + c) / 2;
            float s = (float)Math.Sqrt(p0 * (p0 - a) * (p0 - b) * (p0 - c));
            distance = 2 * s / a;
            return distance;
        }

        /// <summary>
        /// 获取直线长度[Line]
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static float GetLenghtByTwoPoint(Point p1, Point p2)
        {
            // Plain Euclidean distance. The squared differences are summed as ints before the
            // square root.
            return (float)Math.Sqrt(Math.Abs(p1.X - p2.X) * Math.Abs(p1.X - p2.X) + Math.Abs(p1.Y - p2.Y) * Math.Abs(p1.Y - p2.Y));
        }
    }

    /// <summary>
    /// Stores one wall mark type in a static field. It starts as Middle, and every caller reads and
    /// writes that same value.
    /// </summary>
    public class WallMarkType
    {
        /// <summary>
        /// 用于记录墙的标记类型
        /// </summary>
        private static DrawWallMarkEnum _wallineType = DrawWallMarkEnum.Middle;

        /// <summary>
        /// 内外墙转换静态函数，无需实例化
        /// </summary>
        /// <param name="walline"></param>
        public static void SetWallLineType(DrawWallMarkEnum walline)
        {
            _wallineType = walline;
        }

        /// <summary>
        /// 内外墙获取静态函数，无需实例化
        /// </summary>
        /// <returns></returns>
        public static DrawWallMarkEnum GetWallLineType()
        {
            return _wallineType;
        }
    }
}
