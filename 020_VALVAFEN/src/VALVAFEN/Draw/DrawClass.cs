/*
 * Models drawn shapes that can be picked by a click point. DrawBase holds the shared state: serial
 * and room numbers, shape type, corner points, an origin with Length and Width, blank wall
 * segments and dimension sizes. Each subclass supplies Init and an IsChoose hit test. The
 * rectangle test checks Origin and its extents. The triangle and rhombus tests compare summed
 * sub-triangle areas with the shape's area, so they rely on AllPoint already holding the corners
 * in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace VALVAFEN.Draw
{
    /// <summary>
    /// Lets XmlSerializer write and read DrawRectangle and DrawTriangle through DrawBase-typed
    /// members; a derived type it meets must be listed here.
    /// </summary>
    [XmlInclude(typeof(DrawRectangle)), XmlInclude(typeof(DrawTriangle))]
    public abstract class DrawBase
    {
        #region 属性

        /// <summary>
        /// Starts at -1, as do RoomNum, LengthForSize and WidthForSize, so a value never assigned
        /// reads as -1 rather than 0.
        /// </summary>
        private int _Num = -1;
        /// <summary>
        /// 流水号
        /// </summary>
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        private int _roomNum = -1;
        /// <summary>
        /// 房间号
        /// </summary>
        public int RoomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }

        private DrawFormTypeEnum _typeDrawForm = DrawFormTypeEnum.None;
        /// <summary>
        /// 绘图类型
        /// </summary>
        public DrawFormTypeEnum DrawFormType
        {
            get { return _typeDrawForm; }
            set { _typeDrawForm = value; }
        }

        /// <summary>
        /// The hit tests index this list directly, so it must hold three corners for a triangle and
        /// four for a rhombus before IsChoose runs; with fewer, the indexer throws.
        /// </summary>
        private List<Point> _allPoint = new List<Point>();
        /// <summary>
        /// 所有点
        /// </summary>
        public List<Point> AllPoint
        {
            get { return _allPoint; }
            set { _allPoint = value; }
        }

        private Point _origin;
        /// <summary>
        /// 原点(一般为左上角的点)
        /// </summary>
        public Point Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }



        /// <summary>
        /// DrawRectangle.IsChoose adds Length to Origin.Y and Width to Origin.X; the triangle and
        /// rhombus tests use the two only through their product.
        /// </summary>
        private int _length;
        /// <summary>
        /// 长度
        /// </summary>
        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }

        private int _width;
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private List<Point[]> _blankWallLine = new List<Point[]>();
        /// <summary>
        /// 留空墙线的点，此属性为连线，对象中，每两个点为一条线
        /// </summary>
        public List<Point[]> BlankWallLine
        {
            get { return _blankWallLine; }
            set { _blankWallLine = value; }
        }

        private int _lengthForSize = -1;
        /// <summary>
        /// 标注长度
        /// </summary>
        public int LengthForSize
        {
            get { return _lengthForSize; }
            set { _lengthForSize = value; }
        }

        private int _widthForSize = -1;
        /// <summary>
        /// 标注宽度
        /// </summary>
        public int WidthForSize
        {
            get { return _widthForSize; }
            set { _widthForSize = value; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 初始化
        /// </summary>
        public abstract void Init();

        /// <summary>
        /// 获取是否选中这个对象
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public abstract Boolean IsChoose(int X, int Y);

        #endregion
    }

    /// <summary>
    /// 矩形
    /// </summary>
    public class DrawRectangle : DrawBase
    {
        public DrawRectangle()
        {
            this.DrawFormType = DrawFormTypeEnum.Rectangle;
        }

        public override void Init()
        {
            DrawUtil.SetPointList(this);
        }

        /// <summary>
        /// Inclusive bounds test: with Origin (10,20), Width 30 and Length 40, X from 10 to 40 and
        /// Y from 20 to 60 is chosen, so (40,60) gives true and (41,60) false.
        /// </summary>
        public override bool IsChoose(int X, int Y)
        {
            if (X >= this.Origin.X && Y >= this.Origin.Y && 
                X <= (this.Origin.X + this.Width) && Y <= (this.Origin.Y + this.Length))
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// 菱形
    /// </summary>
    public class DrawRhombus : DrawBase
    {
        /// <summary>
        /// Sets no DrawFormType, so it stays at None, and Init leaves AllPoint as it was given.
        /// </summary>
        public DrawRhombus()
        {
        }
        public override void Init()
        {
        }

        /// <summary>
        /// Splits the rhombus along the diagonal from corner 0 to corner 2 and tests each half in
        /// turn; a point in neither half returns false.
        /// </summary>
        public override bool IsChoose(int X, int Y)
        {
            System.Drawing.Point p = new System.Drawing.Point(X,Y);
            float s;
            float s1;
            float s2;
            float s3;
            // Each half-triangle has half the rhombus area, a quarter of the diagonal product. The +1
            // gives slack for rounding, as in DrawTriangle, since a point inside sums to that area.
            s = Length * Width / 4f;
            // Half one is corners 0, 2 and 3. Taking GetLenghtByTwoPoint as a side length and
            // GetPointToStraight as p's distance to that side's line, each term is the area p
            // forms with one side. Inside the half, the three add up to its area; outside, they
            // exceed it.
            s1 = DrawUtil.GetLenghtByTwoPoint(AllPoint[0], AllPoint[3]) * DrawUtil.GetPointToStraight(p, AllPoint[0], AllPoint[3]) / 2;
            s2 = DrawUtil.GetLenghtByTwoPoint(AllPoint[0], AllPoint[2]) * DrawUtil.GetPointToStraight(p, AllPoint[0], AllPoint[2]) / 2;
            s3 = DrawUtil.GetLenghtByTwoPoint(AllPoint[2], AllPoint[3]) * DrawUtil.GetPointToStraight(p, AllPoint[2], AllPoint[3]) / 2;
            if (s + 1 >= s1 + s2 + s3)
            {
                return true;
            }
            else
            {
                // Half two is corners 0, 1 and 2, reached only when the point failed half one.
                s1 = DrawUtil.GetLenghtByTwoPoint(AllPoint[0], AllPoint[1]) * DrawUtil.GetPointToStraight(p, AllPoint[0], AllPoint[1]) / 2;
                s2 = DrawUtil.GetLenghtByTwoPoint(AllPoint[1], AllPoint[2]) * DrawUtil.GetPointToStraight(p, AllPoint[1], AllPoint[2]) / 2;
                s3 = DrawUtil.GetLenghtByTwoPoint(AllPoint[0], AllPoint[2]) * DrawUtil.GetPointToStraight(p, AllPoint[0], AllPoint[2]) / 2;
                if (s + 1 >= s1 + s2 + s3)
                {
                    return true;
                }

            }
            return false;
        }
    }
    /// <summary>
    /// 三角形
    /// </summary>
    public class DrawTriangle : DrawBase
    {
        public DrawTriangle()
        {
            this.DrawFormType = DrawFormTypeEnum.Triangle;
        }

        public override void Init()
        {
            DrawUtil.SetPointList(this);
        }

        private TriangleFormEnum _typeTriangleForm = TriangleFormEnum.None;
        /// <summary>
        /// 三角形形状
        /// </summary>
        public TriangleFormEnum TriangleForm
        {
            get { return _typeTriangleForm; }
            set { _typeTriangleForm = value; }
        }

        /// <summary>
        /// Same area-sum test over the three corners: a point inside splits the triangle into
        /// pieces whose areas add up to the whole, while a point outside gives a larger sum.
        /// </summary>
        public override bool IsChoose(int X, int Y)
        {

            System.Drawing.Point p = new System.Drawing.Point(X, Y);
            float s;
            float s1;
            float s2;
            float s3;
            // Length and Width are ints, so this divides as integers before the float store: 5 and
            // 3 give 7, not 7.5, and the +1 in the check still covers the true 7.5.
            s = Length * Width / 2;
            s1 = DrawUtil.GetLenghtByTwoPoint(AllPoint[0], AllPoint[1]) * DrawUtil.GetPointToStraight(p, AllPoint[0], AllPoint[1]) / 2;
            s2 = DrawUtil.GetLenghtByTwoPoint(AllPoint[0], AllPoint[2]) * DrawUtil.GetPointToStraight(p, AllPoint[0], AllPoint[2]) / 2;
            s3 = DrawUtil.GetLenghtByTwoPoint(AllPoint[2], AllPoint[1]) * DrawUtil.GetPointToStraight(p, AllPoint[2], AllPoint[1]) / 2;
            // Sums up to one above s still count, so points on an edge are chosen.
            if (s + 1 >= s1 + s2 + s3)
            {
                return true;
            }

            return false;
        }
    }
}
