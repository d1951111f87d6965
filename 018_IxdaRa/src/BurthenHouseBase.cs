/*
 * Holds the fields both house kinds share: name, city, cooling and heating need, power type, eight
 * design temperatures and the list of systems. It only stores values; no code here derives the
 * temperatures from the city or checks them.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 房屋的气象参数与系统划分（BurthenHouse、ArchBurthenHouse共有）
    /// </summary>
    public class BurthenHouseBase
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _lieCity;
        public string LieCity
        {
            get { return _lieCity; }
            set { _lieCity = value; }
        }

        /// <summary>
        /// A flags value, so one house can ask for several needs at once; for example, COOL | HEAT
        /// is 3. A house that is never set is None.
        /// </summary>
        private ETemperatureNeed _temperatureNeed;
        public ETemperatureNeed TemperatureNeed
        {
            get { return _temperatureNeed; }
            set { _temperatureNeed = value; }
        }

        /// <summary>
        /// Defaults to 0, which is single-phase 220V.
        /// </summary>
        private EPowerType _powerMode;
        public EPowerType PowerMode
        {
            get { return _powerMode; }
            set { _powerMode = value; }
        }

        private int _generation;
        public int Generation
        {
            get { return _generation; }
            set { _generation = value; }
        }

        /// <summary>
        /// Unlike BallTemperature, none of these eight temperatures has an initializer, so a new
        /// house starts at 0 ℃ for the indoor design values too, not 27/19 or 20/15.
        /// </summary>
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

        private float _coolInDbTem;
        public float CoolInDbTem
        {
            get { return _coolInDbTem; }
            set { _coolInDbTem = value; }
        }

        private float _coolInWbTem;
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

        private float _heatInDbTem;
        public float HeatInDbTem
        {
            get { return _heatInDbTem; }
            set { _heatInDbTem = value; }
        }

        private float _heatInWbTem;
        public float HeatInWbTem
        {
            get { return _heatInWbTem; }
            set { _heatInWbTem = value; }
        }

        /// <summary>
        /// Starts as an empty list so callers can add systems straight away; the setter accepts any
        /// list, including null.
        /// </summary>
        private List<BurthenSystem> _systems = new List<BurthenSystem>();
        public List<BurthenSystem> Systems
        {
            get { return _systems; }
            set { _systems = value; }
        }
    }
}
