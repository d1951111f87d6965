/*
 * Holds a door's plan position, facing direction and size, and tests whether a point falls on the
 * door. The selectable area is a box at Origin that is Width long and Thickness + 28 deep. It lies
 * along X for Top and Bottom doors and is turned to lie along Y for every other direction,
 * including None.
 */
using System.Drawing;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 门表示的类
    /// </summary>
    public class DoorUnit
    {
        /// <summary>
        /// 门定位点
        /// </summary>
        private Point _origin;
        /// <summary>
        /// 门方向
        /// </summary>
        private DirectionEnum _myDoorForm = DirectionEnum.None;
        /// <summary>
        /// 门宽度
        /// </summary>
        private int _width = 30;
        /// <summary>
        /// 门高度
        /// </summary>
        private int _lenght = 0;
        /// <summary>
        /// 门厚度
        /// </summary>
        private int _thickness;

        /// <summary>
        /// 门定位点
        /// </summary>
        public Point Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        /// <summary>
        /// 门方向
        /// </summary>
        public DirectionEnum MyDoorForm
        {
            get { return _myDoorForm; }
            set { _myDoorForm = value; }
        }

        /// <summary>
        /// 门宽度
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// 门厚度
        /// </summary>
        public int Thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }

        /// <summary>
        /// 门高度
        /// </summary>
        public int Lenght
        {
            get { return _lenght; }
            set { _lenght = value; }
        }

        /// <summary>
        /// 门是否被选中
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public bool IsChoose(int X, int Y)
        {
            // Edges count as inside. For example, a Top door at (100,50) with Width 30 and
            // Thickness 10 covers X 100–130 and Y 50–88, so (120,80) selects it.
            if (MyDoorForm == DirectionEnum.Top || MyDoorForm == DirectionEnum.Bottom)
            {
                if (X >= Origin.X && X <= Origin.X + Width && Y >= Origin.Y && Y <= Origin.Y + Thickness + 28)
                {
                    return true;
                }
            }
            else if (X >= Origin.X && X <= Origin.X + Thickness + 28 && Y >= Origin.Y && Y <= Origin.Y + Width)
            {
                return true;
            }
            return false;
        }
    }
}
