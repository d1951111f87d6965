/*
 * A copper tube identified only by its diameter, which defaults to 0.
 */
namespace IxdaRa
{
    /// <summary>
    /// 铜管，按管径（mm）区分
    /// </summary>
    public class CuTube
    {
        private float _diameter;
        public float Diameter
        {
            get { return _diameter; }
            set { _diameter = value; }
        }
    }
}
