/*
 * Adds architectural data to the shared house fields: a building style as free text and a list of
 * rooms. The room list starts empty and can be replaced through the setter.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 建筑房屋：待计算负荷的房间、建筑形式与气象参数
    /// </summary>
    public class ArchBurthenHouse : BurthenHouseBase
    {
        private string _archStyle;
        public string ArchStyle
        {
            get { return _archStyle; }
            set { _archStyle = value; }
        }

        private List<ArchBurthenRoom> _rooms = new List<ArchBurthenRoom>();
        public List<ArchBurthenRoom> Rooms
        {
            get { return _rooms; }
            set { _rooms = value; }
        }
    }
}
