/*
 * Holds three float load components (cool, heat and floor heat) and defines component-wise
 * arithmetic on them. Every operator builds a new instance, so the operands stay unchanged and
 * sums can be chained without changing the values they started from.
 */
namespace BurthenCalculator
{
    /// <summary>
    /// 荷载数据包
    /// </summary>
    public class BurthenValue
    {
        private float _coolVal = 0;
        private float _heatVal = 0;
        private float _floorHeatVal = 0;
        public BurthenValue(float coolVal, float heatVal, float floorHeatVal)
        {
            _coolVal = coolVal;
            _heatVal = heatVal;
            _floorHeatVal = floorHeatVal;
        }
        /// <summary>
        /// Leaves all three components at zero, which the calculator uses as the neutral start for
        /// sums and as the result when no band matches.
        /// </summary>
        public BurthenValue()
        {
        }

        public float CoolVal
        {
            get { return _coolVal; }
            set { _coolVal = value; }
        }
        public float HeatVal
        {
            get { return _heatVal; }
            set { _heatVal = value; }
        }

        public float FloorHeatVal
        {
            get { return _floorHeatVal; }
            set { _floorHeatVal = value; }
        }

        //重载+
        public static BurthenValue operator +(BurthenValue b1, BurthenValue b2)
        {
            return new BurthenValue()
                {
                    CoolVal = b1.CoolVal + b2.CoolVal,
                    HeatVal = b1.HeatVal + b2.HeatVal,
                    FloorHeatVal = b1.FloorHeatVal+b2.FloorHeatVal
                };
        }
        //重载+
        public static BurthenValue operator +(BurthenValue b, float f)
        {
            // Adds the same scalar to all three components; the calculator uses this with 1, so a
            // glass factor of 0.2 becomes 1.2 in each component.
            return new BurthenValue()
                {
                    CoolVal = b.CoolVal + f,
                    HeatVal = b.HeatVal + f,
                    FloorHeatVal = b.FloorHeatVal+f
                };
        }

        //重载*
        public static BurthenValue operator *(BurthenValue b, float factor)
        {
            return new BurthenValue()
            {
                CoolVal = b.CoolVal*factor,
                HeatVal = b.HeatVal*factor,
                FloorHeatVal = b.FloorHeatVal*factor
            };
        }
        //重载*
        public static BurthenValue operator *(BurthenValue x, BurthenValue y)
        {
            // Multiplies component by component, not as a dot product: (2,3,4) times (5,6,7) gives
            // (10,18,28).
            return new BurthenValue()
            {
                CoolVal = x.CoolVal * y.CoolVal,
                HeatVal = x.HeatVal * y.HeatVal,
                FloorHeatVal = x.FloorHeatVal * y.FloorHeatVal
            };
        }
    }
}
