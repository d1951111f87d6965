/*
 * Holds one indoor unit model as plain get/set properties with no checks, so any value, including
 * null strings or negative numbers, is kept as given. Its cooling capacity is the value a
 * LinkIndoor reports as its energy, which LinkBranch and LinkTube then sum up the link tree. The
 * tube diameters and wire values are sizing data carried alongside it.
 */
namespace IxdaRa
{
    /// <summary>
    /// 室内机型号；能力值单位为 kW，管径单位为 mm
    /// </summary>
    public class Indoor
    {
        private string _model;
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        private int _serialID;
        public int SerialID
        {
            get { return _serialID; }
            set { _serialID = value; }
        }

        private string _tempType;
        public string TempType
        {
            get { return _tempType; }
            set { _tempType = value; }
        }

        private float _coolPower;
        /// <summary>
        /// Read by LinkIndoor.GetEnergyValue. For example, units of 2.8 and 3.6 under one branch
        /// give that branch 6.4.
        /// </summary>
        public float CoolPower
        {
            get { return _coolPower; }
            set { _coolPower = value; }
        }

        private float _heatPower;
        public float HeatPower
        {
            get { return _heatPower; }
            set { _heatPower = value; }
        }

        private float _liquidTubeDiameter;
        public float LiquidTubeDiameter
        {
            get { return _liquidTubeDiameter; }
            set { _liquidTubeDiameter = value; }
        }

        private float _gasTubeDiameter;
        public float GasTubeDiameter
        {
            get { return _gasTubeDiameter; }
            set { _gasTubeDiameter = value; }
        }

        private float _wireDiameter;
        public float WireDiameter
        {
            get { return _wireDiameter; }
            set { _wireDiameter = value; }
        }

        private int _wireCellNum;
        public int WireCellNum
        {
            get { return _wireCellNum; }
            set { _wireCellNum = value; }
        }
    }
}
