/*
 * Pairs one liquid and one gas tube diameter in mm. Outdoor keeps a list of these, so one unit can
 * carry several pairs.
 */
namespace IxdaRa
{
    /// <summary>
    /// 室外机的配管管径（mm）
    /// </summary>
    public class OutdoorTubeTie
    {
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
    }
}
