/*
 * Chooses the heating indoor model and unit count for one room: it scans models with nonzero
 * heating power in ascending order until the count times that power covers the room's heating
 * load, then lists every model with that power.
 */
using System.Linq;
using IxdaRa;

namespace ModeSelector
{
    class FastHeatValvafenRoomSelector:FastValvafenRoomSelector
    {
        public FastHeatValvafenRoomSelector(BurthenRoom room)
            : base(room)
        {
        }

        public override bool SelectIndoorModel()
        {
            //室内机台数为打包台数.
            int inNum = ((BurthenRoom)_room).rawIndoorNum;
            //第一轮黑盒进入.

            Indoor selectedIndoor = null;
            //上步已经知道每个型号的制热量满足负担(不加余量)，
            //极端情况是按负担负荷选出的型号*只室内机(本身已经符合要求了，直接取它)
            while (selectedIndoor == null)
            {

                foreach (Indoor indoor in _HeatIndoors)
                {
                    // Example: with heat load 4000 and one unit, models 2.5 and 3.2 both fall
                    // short, so the count becomes 2 and 2.5 wins with 5000.
                    if (inNum * indoor.HeatPower * 1000 >= ((BurthenRoom)_room).HeatBurthen)
                    {
                        selectedIndoor = indoor;
                        break;
                    }

                }
                if (selectedIndoor == null)
                {
                    inNum++;
                }

            }
            ////第二轮黑盒进入//
            ////选择满足要求的台数最少的型号出来.
            while ((inNum - 1) * selectedIndoor.HeatPower * 1000 >= ((BurthenRoom)_room).HeatBurthen)
            {
                // Removes units while one fewer still meets the load, which only changes a count
                // that started above the number needed.
                inNum--;
            }
            _room.AdviceIndoorNum = inNum;
            if (_room.Indoors.Count > 0)
                _room.Indoors.Clear();
            ////可能有多个型号满足这个选型要求，选择名称比较短的返回
            foreach (Indoor indoor in _indoors.Where(x =>
                x.HeatPower == selectedIndoor.HeatPower).OrderBy(x => x.Model.Length))
            {
                _room.Indoors.Add(indoor);
            }
            return true;
        }
    }
}
