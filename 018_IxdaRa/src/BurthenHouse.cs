/*
 * A house whose rooms are plain load rooms, added to the weather and system fields it shares
 * through BurthenHouseBase.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 带负荷的房屋：气象参数、房间负荷与系统划分
    /// </summary>
    public class BurthenHouse : BurthenHouseBase
    {
        private List<BurthenRoom> _rooms = new List<BurthenRoom>();
        public List<BurthenRoom> Rooms
        {
            get { return _rooms; }
            set { _rooms = value; }
        }
    }
}
