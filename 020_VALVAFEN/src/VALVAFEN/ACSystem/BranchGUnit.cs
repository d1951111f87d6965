/*
 * A BaseUnit subclass named "branchG". Each instance gets a fresh UnitId and a 32 by 32 size, an
 * inside flag that starts false, and a piping length that starts at 0.
 */
using System;

namespace VALVAFEN.ACSystem
{
    public class BranchGUnit:BaseUnit
    {
        private double _odacPipingLength;

        private bool _isOnTheInside = false;

        public BranchGUnit()
        {
            this.UnitId = Guid.NewGuid();
            this.UnitName = "branchG";
            this.Width = 32;
            this.Length = 32;

        }

        public bool IsOnTheInside
        {
            get { return _isOnTheInside; }
            set { _isOnTheInside = value; }
        }

        public double OdacPipingLength { get => _odacPipingLength; set => _odacPipingLength = value; }
    }
}
