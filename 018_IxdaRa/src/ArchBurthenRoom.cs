/*
 * Extends a room's load data with building geometry: the storey height, the roof and basement
 * descriptions as strings, and a list of walls that starts empty. BurthenRoom's copy constructor
 * copies none of these fields.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 建筑房间：房间负荷之外还有层高（m）、层顶、地下室与墙体
    /// </summary>
    public class ArchBurthenRoom : BurthenRoom
    {
        private float _height;
        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        private string _top;
        public string Top
        {
            get { return _top; }
            set { _top = value; }
        }

        private string _underground;
        public string Underground
        {
            get { return _underground; }
            set { _underground = value; }
        }

        private List<ArchWall> _walls = new List<ArchWall>();
        public List<ArchWall> Walls
        {
            get { return _walls; }
            set { _walls = value; }
        }
    }
}
