/*
 * Sizes the indoor units of a room that may hold several identical units, tracking both the model
 * and the advised count AdviceIndoorNum. The cooling and heating subclasses' SelectIndoorModel
 * find the smallest unit size, and then the fewest units of it, that cover the room's load,
 * starting from rawIndoorNum units. The check methods then test the room's share of a shared
 * outdoor's capacity against its load weighted by systemCheck.SysncIndex. On a shortfall they move
 * to the next larger size or, when none exists, add one more unit. Each pick replaces Indoors with
 * all models of the chosen power, shortest model name first, so Indoors[0] is the reference unit
 * for the sums.
 */
using IxdaRa;
using AlteVan;
using System.Collections.Generic;
using System.Linq;

namespace ModeSelector
{
    public class ValvafenRoomSelector : RoomSelector
    {
        protected IEnumerable<Indoor> _coolIndoors = null;
        protected IEnumerable<Indoor> _heatIndoors = null;

        public ValvafenRoomSelector(BurthenRoom room)
            : base(room)
        {
        }

        protected IEnumerable<Indoor> _CoolIndoors
        {
            get
            {
                if (_coolIndoors == null)
                    _coolIndoors = _indoors.OrderBy(x => x.CoolPower);

                return _coolIndoors;
            }
        }

        protected IEnumerable<Indoor> _HeatIndoors
        {
            get
            {
                if (_heatIndoors == null)
                    _heatIndoors = _indoors.Where(x => x.HeatPower > 0).OrderBy(x => x.HeatPower);

                return _heatIndoors;
            }
        }

        #region 房间的冷那能力、热能力的数据统计
        /// <summary>
        /// 房间的冷那能力之和
        /// </summary>
        public float SumCoolPower
        {
            // Total capacity of the room's units; e.g. two units of 5.6 give 11.2. Needs a
            // non-empty Indoors.
            get
            { return _room.Indoors[0].CoolPower * _room.AdviceIndoorNum; }
        }

        /// <summary>
        /// 房间的热能力之和
        /// </summary>
        public float SumHeatPower
        {
            get
            { return _room.Indoors[0].HeatPower * _room.AdviceIndoorNum; }
        }
        #endregion

        #region 系统校核
        public bool CoolCheckIndoorModel(float outdoorCoolPower, float allRoomsCoolPower)
        {
            // Dividing by 100 turns the index into a weight, e.g. 90 becomes 0.9.
            float index = systemCheck.SysncIndex;

            //权重
            index /= 100;

            //确认当前负荷与整个系统的负荷的比值
            if (outdoorCoolPower * SumCoolPower * 1000
                < allRoomsCoolPower * ((BurthenRoom)_room).CoolBurthen * index)
            {
                #region 参考局部冲高因子
                Indoor moreIndoor = null;

                // A larger single size is preferred over adding a unit; ascending order makes the
                // first larger power the next step up.
                foreach (var indoor in _CoolIndoors)
                {
                    if (indoor.CoolPower > _room.Indoors[0].CoolPower)
                    {
                        moreIndoor = indoor;

                        break;
                    }
                }

                if (moreIndoor == null)
                {
                    // The current size is already the largest, so one unit is added, using the
                    // smallest size whose new total beats the old one. E.g. two units of 5.6
                    // (11.2) become three of 4.5 (13.5), since three of 3.6 give only 10.8.
                    foreach (var indoor in _CoolIndoors)
                    {
                        if ((_room.AdviceIndoorNum + 1) * indoor.CoolPower > SumCoolPower)
                        {
                            _room.AdviceIndoorNum += 1;

                            if (_room.Indoors.Count > 0)
                                _room.Indoors.Clear();

                            foreach (var x in _indoors.Where(x => x.CoolPower == indoor.CoolPower)
                                .OrderBy(x => x.Model.Length))
                            {
                                _room.Indoors.Add(x);
                            }
                            return true;
                        }
                    }
                }
                else
                {
                    // Keeps the unit count and swaps in every model of the next larger size.
                    if (_room.Indoors.Count > 0)
                        _room.Indoors.Clear();

                    foreach (var x in _indoors.Where(x => x.CoolPower == moreIndoor.CoolPower)
                        .OrderBy(x => x.Model.Length))
                    {
                        _room.Indoors.Add(x);
                    }
                }
                return true;

                #endregion
            }

            // Reached when the weighted share covers the load; the room is left unchanged.
            return false;
        }

        public bool HeatCheckIndoorModel(float outdoorHeatPower, float allRoomsHeatPower)
        {
            float index = systemCheck.SysncIndex;

            //权重
            index /= 100;

            //确认当前负荷与整个系统的负荷的比值
            if (outdoorHeatPower * SumHeatPower * 1000
                < allRoomsHeatPower * ((BurthenRoom)_room).HeatBurthen * index)
            {
                #region 参考局部冲高因子
                Indoor moreIndoor = null;

                foreach (var indoor in _HeatIndoors)
                {
                    // The search is ordered by heat capacity and compares HeatPower.
                    if (indoor.HeatPower > _room.Indoors[0].HeatPower)
                    {
                        moreIndoor = indoor;

                        break;
                    }
                }

                if (moreIndoor == null)
                {
                    foreach (var indoor in _HeatIndoors)
                    {
                        if ((_room.AdviceIndoorNum + 1) * indoor.HeatPower > SumHeatPower)
                        {
                            _room.AdviceIndoorNum += 1;

                            if (_room.Indoors.Count > 0)
                                _room.Indoors.Clear();

                            // Heat replacements come from the heat-capable list, the same list
                            // that was searched.
                            foreach (var x in _HeatIndoors.Where(x => x.HeatPower == indoor.HeatPower)
                                .OrderBy(x => x.Model.Length))
                            {
                                _room.Indoors.Add(x);
                            }
                            return true;
                        }
                    }
                }
                else
                {
                    if (_room.Indoors.Count > 0)
                        _room.Indoors.Clear();

                    foreach (var x in _HeatIndoors.Where(x => x.HeatPower == moreIndoor.HeatPower)
                        .OrderBy(x => x.Model.Length))
                    {
                        _room.Indoors.Add(x);
                    }
                }
                return true;
                #endregion
            }

            return false;
        }
        #endregion
    }

    class CoolValvafenRoomSelector : ValvafenRoomSelector
    {
        public CoolValvafenRoomSelector(BurthenRoom room)
            : base(room)
        {
        }

        public override bool SelectIndoorModel()
        {
            // Starts from the room's own unit count and grows it until some size covers the load
            // at that count.
            int multiNum = ((BurthenRoom)_room).rawIndoorNum;

            Indoor selectedIndoor = null;

            while (selectedIndoor == null)
            {
                // Ascending order makes the chosen unit the smallest that covers the load with
                // multiNum units, and >= lets an exact match pass. E.g. with a 10000 burthen, raw
                // count 1 and sizes 2.8, 3.6 and 4.5, one and two units fail, so three units of
                // 3.6 (10800) are picked.
                foreach (var indoor in _CoolIndoors)
                {
                    if (multiNum * indoor.CoolPower * 1000 >= ((BurthenRoom)_room).CoolBurthen)
                    {
                        selectedIndoor = indoor;

                        break;
                    }
                }

                if (selectedIndoor == null)
                {
                    multiNum += 1;
                }
            }

            // Removes units while one fewer of the chosen size still covers the load, so the count
            // can end below rawIndoorNum. In the example, two units of 3.6 give only 7200, so the
            // count stays at three.
            while ((multiNum - 1) * selectedIndoor.CoolPower * 1000 >= ((BurthenRoom)_room).CoolBurthen)
            {
                multiNum -= 1;
            }

            _room.AdviceIndoorNum = multiNum;

            if (_room.Indoors.Count > 0)
                _room.Indoors.Clear();

            foreach (var indoor in _indoors.Where(x => x.CoolPower == selectedIndoor.CoolPower).OrderBy(x => x.Model.Length))
            {
                _room.Indoors.Add(indoor);
            }

            return true;
        }
    }

    class HeatValvafenRoomSelector : ValvafenRoomSelector
    {
        public HeatValvafenRoomSelector(BurthenRoom room)
            : base(room)
        {
        }

        public override bool SelectIndoorModel()
        {
            int multiNum = ((BurthenRoom)_room).rawIndoorNum;

            Indoor selectedIndoor = null;

            while (selectedIndoor == null)
            {
                // Same two-phase search as the cooling version, over heat-capable units against
                // HeatBurthen.
                foreach (var indoor in _HeatIndoors)
                {
                    if (multiNum * indoor.HeatPower * 1000 >= ((BurthenRoom)_room).HeatBurthen)
                    {
                        selectedIndoor = indoor;

                        break;
                    }
                }

                if (selectedIndoor == null)
                {
                    multiNum += 1;
                }
            }

            while ((multiNum - 1) * selectedIndoor.HeatPower * 1000 >= ((BurthenRoom)_room).HeatBurthen)
            {
                multiNum -= 1;
            }

            _room.AdviceIndoorNum = multiNum;

            if (_room.Indoors.Count > 0)
                _room.Indoors.Clear();

            // The final list is drawn from all indoors whose heating power equals the chosen one.
            foreach (var indoor in _indoors.Where(x => x.HeatPower == selectedIndoor.HeatPower).OrderBy(x => x.Model.Length))
            {
                _room.Indoors.Add(indoor);
            }

            return true;
        }
    }
}
