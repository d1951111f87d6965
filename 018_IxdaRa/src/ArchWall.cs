/*
 * One wall of a room: its area, whether it faces outside, and the windows set into it. The windows
 * are kept in a list that starts empty and can be replaced through the setter.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 墙体：面积（m²）、是否外墙与墙上的窗户
    /// </summary>
    public class ArchWall
    {
        private float _area;
        public float Area
        {
            get { return _area; }
            set { _area = value; }
        }

        private bool _isOutwall;
        public bool IsOutwall
        {
            get { return _isOutwall; }
            set { _isOutwall = value; }
        }

        private List<ArchWindow> _windows = new List<ArchWindow>();
        public List<ArchWindow> Windows
        {
            get { return _windows; }
            set { _windows = value; }
        }
    }
}
