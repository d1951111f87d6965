/*
 * Holds the default, lowest and highest link rates for cooling and for heating as six unchecked
 * floats. Nothing here keeps min ≤ default ≤ max. For example, indoor cooling capacities summing
 * to 12 on an outdoor capacity of 10 give a cooling rate of 1.2, to be set against MinCoolLr and
 * MaxCoolLr.
 */
namespace IxdaRa
{
    /// <summary>
    /// 外机连接率（内机能力之和/外机能力）的默认、最小与最大值
    /// </summary>
    public class LinkRate
    {
        private float _defaultCoolLr;
        public float DefaultCoolLr
        {
            get { return _defaultCoolLr; }
            set { _defaultCoolLr = value; }
        }

        private float _defaultHeatLr;
        public float DefaultHeatLr
        {
            get { return _defaultHeatLr; }
            set { _defaultHeatLr = value; }
        }

        private float _minCoolLr;
        public float MinCoolLr
        {
            get { return _minCoolLr; }
            set { _minCoolLr = value; }
        }

        private float _minHeatLr;
        public float MinHeatLr
        {
            get { return _minHeatLr; }
            set { _minHeatLr = value; }
        }

        private float _maxCoolLr;
        public float MaxCoolLr
        {
            get { return _maxCoolLr; }
            set { _maxCoolLr = value; }
        }

        private float _maxHeatLr;
        public float MaxHeatLr
        {
            get { return _maxHeatLr; }
            set { _maxHeatLr = value; }
        }
    }
}
