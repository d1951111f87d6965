/*
 * Holds dry- and wet-bulb temperatures for cooling and heating, outdoors and indoors. The indoor
 * values start at their field defaults. The outdoor values start at zero unless they are passed to
 * the three-value constructor.
 */
namespace IxdaRa
{
    /// <summary>
    /// 干球、湿球温度（℃）：室外取当地气象参数，室内默认取额定工况（制冷 27/19，制热 20/15）
    /// </summary>
    public class BallTemperature
    {
        public BallTemperature()
        {
        }

        /// <summary>
        /// Sets only three outdoor values. Field initializers run first, so new BallTemperature(35,
        /// 28, -5) keeps indoor 27/19 for cooling and 20/15 for heating, and leaves the heating
        /// outdoor wet-bulb at 0.
        /// </summary>
        public BallTemperature(float coolOutDbTem, float coolOutWbTem, float heatOutDbTem)
        {
            _coolOutDbTem = coolOutDbTem;
            _coolOutWbTem = coolOutWbTem;
            _heatOutDbTem = heatOutDbTem;
        }

        private float _coolOutDbTem;
        public float CoolOutDbTem
        {
            get { return _coolOutDbTem; }
            set { _coolOutDbTem = value; }
        }

        private float _coolOutWbTem;
        public float CoolOutWbTem
        {
            get { return _coolOutWbTem; }
            set { _coolOutWbTem = value; }
        }

        /// <summary>
        /// These indoor defaults apply under both constructors and can be overwritten through the
        /// setters.
        /// </summary>
        private float _coolInDbTem = 27;
        public float CoolInDbTem
        {
            get { return _coolInDbTem; }
            set { _coolInDbTem = value; }
        }

        private float _coolInWbTem = 19;
        public float CoolInWbTem
        {
            get { return _coolInWbTem; }
            set { _coolInWbTem = value; }
        }

        private float _heatOutDbTem;
        public float HeatOutDbTem
        {
            get { return _heatOutDbTem; }
            set { _heatOutDbTem = value; }
        }

        private float _heatOutWbTem;
        public float HeatOutWbTem
        {
            get { return _heatOutWbTem; }
            set { _heatOutWbTem = value; }
        }

        private float _heatInDbTem = 20;
        public float HeatInDbTem
        {
            get { return _heatInDbTem; }
            set { _heatInDbTem = value; }
        }

        private float _heatInWbTem = 15;
        public float HeatInWbTem
        {
            get { return _heatInWbTem; }
            set { _heatInWbTem = value; }
        }
    }
}
