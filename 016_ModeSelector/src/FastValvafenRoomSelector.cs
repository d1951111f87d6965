/*
 * Base for multi-room room selectors: it adds cached, capacity-ordered views of the room's indoor
 * models, plus totals of the chosen model's power times the advised unit count.
 */
using System.Collections.Generic;
using System.Linq;
using IxdaRa;



namespace ModeSelector
{
    public class FastValvafenRoomSelector : RoomSelector
    {
        protected IEnumerable<Indoor> _coolIndoors = null;
        protected IEnumerable<Indoor> _heatIndoors = null;

        public FastValvafenRoomSelector(BurthenRoom room):base(room)
        {
        }

        //按制冷量排序，从小到大排列
        protected IEnumerable<Indoor> _CoolIndoors
        {
            get
            {
                // Caches the ordered query, not its items, so each enumeration still reads
                // _indoors.
                if (_coolIndoors == null)
                    //按制冷能力从小到大排序
                    _coolIndoors = _indoors.OrderBy(x => x.CoolPower);

                return _coolIndoors;
            }
        }
        //按制热量排序，从小到大排列，排除制热量为0的型号
        protected IEnumerable<Indoor> _HeatIndoors
        {
            get
            {
                if (_heatIndoors == null)
                    //按制热能力从小到大排序
                    _heatIndoors = _indoors.Where(x => x.HeatPower>0).OrderBy(x => x.HeatPower);

                return _heatIndoors;
            }  
        }

        public float SumCoolPower
        {
            get 
            { 
                // Reads the first chosen indoor unit, so SelectIndoorModel must have run first;
                // for example, 2.8 with 2 units gives 5.6.
                return _room.Indoors[0].CoolPower * _room.AdviceIndoorNum;
            }
        }
        public float SumHeatPower
        {
            get
            {
                return _room.Indoors[0].HeatPower * _room.AdviceIndoorNum;
            }
        }
    }
}
