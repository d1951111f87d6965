/*
 * One window: its area, its orientation and its glass layers as free text. A new window's
 * Direction is 0, which matches no named EDirection member until a direction is assigned.
 */
namespace IxdaRa
{
    /// <summary>
    /// 窗户：面积（m²）、朝向与玻璃层数（如“单层”“双层”）
    /// </summary>
    public class ArchWindow
    {
        private float _area;
        public float Area
        {
            get { return _area; }
            set { _area = value; }
        }

        private EDirection _direction;
        public EDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        private string _glassLayer;
        public string GlassLayer
        {
            get { return _glassLayer; }
            set { _glassLayer = value; }
        }
    }
}
