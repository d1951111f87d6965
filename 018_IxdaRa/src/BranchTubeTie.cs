/*
 * Holds the two pipe diameters chosen for one stretch of main pipe between branch pipes,
 * LTubeDiamter and GTubeDiameter, each 0 until set.
 */
namespace IxdaRa
{
    /// <summary>
    /// 分歧管之间主管按能力值选出的配管管径（mm）
    /// </summary>
    public class BranchTubeTie
    {
        private float _lTubeDiamter;
        public float LTubeDiamter
        {
            get { return _lTubeDiamter; }
            set { _lTubeDiamter = value; }
        }

        private float _gTubeDiameter;
        public float GTubeDiameter
        {
            get { return _gTubeDiameter; }
            set { _gTubeDiameter = value; }
        }
    }
}
