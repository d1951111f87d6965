/*
 * Holds the drawing state of one connecting line. This covers two pairs of endpoints, a line-type
 * Guid, pipe-kind flags, and selection, error and movability flags.
 */
using System;
using System.Drawing;

namespace VALVAFEN.ACSystem
{
    public class ConnectLine
    {
        private Guid lineType;
        private bool _isWaterTankPipe;
        private bool _isErrorPipe;

        private bool _isSelected = false;

        private bool _isError = false;

        /// <summary>
        /// Lines start movable, while the selection and error flags start false.
        /// </summary>
        private bool _isCanMoved = true;

        /// <summary>
        /// The prime and current endpoint pairs are stored independently, so setting one pair never
        /// changes the other.
        /// </summary>
        private Point _primeHeadPoint;

        private Point _primeTailPoint;

        private Point _headPoint;

        private Point _tailPoint;

        public ConnectLine()
        { 
        }

        public bool isSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        /// <summary>
        /// isError and IsErrorPipe are separate fields with no link between them.
        /// </summary>
        public bool isError
        {
            get { return _isError; }
            set { _isError = value; }
        }

        public bool isCanMoved
        {
            get { return _isCanMoved; }
            set { _isCanMoved = value; }
        }

        public Guid LineType { get => lineType; set => lineType = value; }
        public bool IsWaterTankPipe { get => _isWaterTankPipe; set => _isWaterTankPipe = value; }
        public bool IsErrorPipe { get => _isErrorPipe; set => _isErrorPipe = value; }
        /// <summary>
        /// Point is a value type, so these getters return copies. To move an endpoint, assign a new
        /// Point rather than editing the returned one.
        /// </summary>
        public Point primeHeadPoint { get => _primeHeadPoint; set => _primeHeadPoint = value; }
        public Point primeTailPoint { get => _primeTailPoint; set => _primeTailPoint = value; }
        public Point headPoint { get => _headPoint; set => _headPoint = value; }
        public Point tailPoint { get => _tailPoint; set => _tailPoint = value; }
    }
}
