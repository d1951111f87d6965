/*
 * Holds the data for room walls and the windows and doors placed on them, plus point hit-tests in
 * integer coordinates. A WallUnit owns lists of WindowUnit and DoorUnit. Its IsChoose first asks
 * each opening whether it contains the point and reports false if any does, so a point on an
 * opening never counts as the wall. Otherwise it tests a band centred on the wall line, and
 * WallForm decides whether Length runs along X or along Y. A window's rectangle is anchored at its
 * Origin corner rather than centred, so the two hit-tests measure from their origins differently.
 */
using System.Collections.Generic;
 using System.Drawing;

namespace VALVAFEN.Room
{
    public class WallUnit
    {
        /// <summary>
        /// Stays -1 until a number is assigned.
        /// </summary>
        int _Num = -1;
        private List<VALVAFEN.Draw.DrawBase> _drawBaseList = new List<VALVAFEN.Draw.DrawBase>();
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        public List<VALVAFEN.Draw.DrawBase> DrawBaseList
        {
            get { return _drawBaseList; }
            set { _drawBaseList = value; }
        }

        int _roomNum = -1; //临时用(pcxml文件中导入的数据，需要关联房间)
        public int RoomNum
        {
            get { return _roomNum; }
            set { _roomNum = value; }
        }
        /// <summary>
        /// From IsChoose: Origin is the start of the wall on its centre line, the left end for Top
        /// and Bottom walls and the top end for Left and Right walls.
        /// </summary>
        private Point _origin;
        private Point[] _insideWallLine;
        private DirectionEnum _myWallForm = DirectionEnum.None;
        private WallTypeEnum _myWallType = WallTypeEnum.None;
        private int _thickness;
        private int _wallHeight;
        private int _length;

        private List<WindowUnit> _listWindowUnit;
        private List<DoorUnit> _listDoorUnit;
      
        /// <summary>
        /// Both lists start empty so that IsChoose can loop over them on a newly built wall.
        /// </summary>
        public WallUnit()
        {
            _listWindowUnit = new List<WindowUnit>();
            _listDoorUnit = new List<DoorUnit>();
        }


        public Point Origin
        {
            get
            {
                return _origin;
            }
            set
            {
                _origin = value;
            }
        }


        public Point[] WLine
        {
            get
            {
                return _insideWallLine;
            }
            set
            {
                _insideWallLine = value;
            }
        }


        public DirectionEnum WallForm
        {
            get
            {
                return _myWallForm;
            }

            set
            {
                _myWallForm = value;
            }
        }
    
        public WallTypeEnum WallType//关联房间获得
        {
            get
            {
                return _myWallType;
            }

            set
            {
                _myWallType = value;
            }
        }

        public int Thickness
        {
            get
            {
                return _thickness;
            }

            set
            {
                _thickness = value;
            }
        }   
      
        public int WallHeight
        {
            get
            {
                return _wallHeight;
            }

            set
            {
                _wallHeight = value;
            }
        }

        public int Length
        {
            get
            {
                return _length;
            }

            set
            {
                _length = value;
            }
        }

       
        //窗户
        public List<WindowUnit> WindowUnitList
        {
            get
            {
                return _listWindowUnit;
            }
            set
            {
                _listWindowUnit = value;
            }
        }


        public List<DoorUnit> DoorUnitList
        {
            get
            {
                return _listDoorUnit;
            }
            set
            {
                _listDoorUnit = value;
            }
        }

        //其他 
        private bool _isUnite = false;   //是否联合
        public bool IsUnite
        {
            get { return _isUnite; }
            set { _isUnite = value; }
        }

        private bool _isNeat = false;		    //是否整体编辑
        public bool IsNeat
        {
            get { return _isNeat; }
            set { _isNeat = value; }
        }

        private bool _isDashed = false;
        public bool IsDashed
        {
            get { return _isDashed; }
            set { _isDashed = value; }
        }

        //是否被选中
        public bool IsChoose(int X,int Y)
        {
            //窗户中执行
            foreach (WindowUnit wu in WindowUnitList)
            {
                // A hit on any window or door returns false at once, so the wall band is tested
                // only for points outside every opening.
                if (wu.IsChoose(X,Y))
                {
                    return false;
                }
            }
            foreach (DoorUnit du in DoorUnitList)
            {
                if (du.IsChoose(X, Y))
                {
                    return false;
                }
            }
                // Horizontal band: with Origin (100,200), Length 500 and Thickness 24, X must lie
                // in 100..600 and Y in 188..212, inclusive. Thickness/2 uses integer division, so
                // a thickness of 25 gives the same band.
                if (WallForm == DirectionEnum.Top || WallForm == DirectionEnum.Bottom)
                {
                    if (X >= Origin.X && X <= Origin.X + Length
                        && Y >= (Origin.Y - Thickness / 2) && Y <= Origin.Y + Thickness / 2)
                    {
                        return true;
                    }
                }

                // Vertical band: the same test with the axes swapped, so X lies within Thickness/2
                // of Origin.X and Y runs from Origin.Y to Origin.Y + Length.
                if (WallForm == DirectionEnum.Left || WallForm == DirectionEnum.Right)
                {
                    if (X >= Origin.X - Thickness / 2 && X <= Origin.X + Thickness / 2
                        && Y >= Origin.Y && Y <= Origin.Y + Length)
                    {
                        return true;
                    }
                }
            
            // Reached for points outside the band, and for every point when WallForm is None or
            // any value other than the four directions.
            return false;
        }
    }

    public class WindowUnit
    {
        int _Num = -1;
        /// <summary>
        /// Defaults to -1, like Num, until it is set.
        /// </summary>
        int _OWallNum = -1; 
        private Point _origin;
        private DirectionEnum _myWindowForm = DirectionEnum.None;
        /// <summary>
        /// Width defaults to 30 and Height to 1500; Width, not Lenght, is the extent that IsChoose
        /// tests.
        /// </summary>
        private int _width = 30;
        private int _thickness;
        private int _height = 1500;
        private int _lenght=0;
        private string _strGlassLayer;

        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        public int OWallNum
        {
            get { return _OWallNum; }
            set { _OWallNum = value; }
        }
        public Point Origin
        {
            get
            {
                return _origin;
            }

            set
            {
                _origin = value;
            }
        }



        public DirectionEnum MyWindowForm
        {
            get
            {
                return _myWindowForm;
            }

            set
            {
                _myWindowForm = value;
            }
        }



        public int Width
        {
            get
            {
                return _width;
            }

            set
            {
                _width = value;
            }
        }



        public int Thickness
        {
            get
            {
                return _thickness;
            }

            set
            {
                _thickness = value;
            }
        }   
    
        public int Height
        {
            get
            {
                return _height;
            }

            set
            {
                _height = value;
            }
        }
     

        public int Lenght
        {
            get
            {
                return _lenght;
            }

            set
            {
                _lenght = value;
            }
        }

    
        public string GlassLayer
        {
            get
            {
                return _strGlassLayer;
            }

            set
            {
                _strGlassLayer = value;
            }
        }

      

        /// <summary>
        /// The rectangle starts at Origin as its corner. For Top and Bottom windows it spans Width
        /// along X and Thickness along Y. Every other direction, None included, swaps the two. With
        /// Origin (100,190), Width 30 and Thickness 24, a Top window is hit for X 100..130 and Y
        /// 190..214.
        /// </summary>
        public bool IsChoose(int X,int Y)
        {
            if (MyWindowForm == DirectionEnum.Top ||MyWindowForm == DirectionEnum.Bottom)
            {
                if (X >= Origin.X && X <= Origin.X + Width
                       && Y >= Origin.Y && Y <= Origin.Y + Thickness)
                {
                    return true;
                }
            }
            else
            {
                if (X >= Origin.X && X <= Origin.X + Thickness
                      && Y >= Origin.Y && Y <= Origin.Y + Width)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
