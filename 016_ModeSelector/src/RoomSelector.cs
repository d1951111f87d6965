/*
 * Room-level indoor unit selection. RoomSelector wraps the burden room in a ModelRoom and builds
 * the candidate list in GetSerialIndoors by chaining three filters: heating capability when heat
 * is needed, heat-pump type from systemCheck.IsHeatPump, and a model-code test driven by
 * systemCheck.IsDCMachine for some series. Subclasses pick from that list in SelectIndoorModel, so
 * GetSerialIndoors must run first. The fast duct selectors fix the advised unit count at one and
 * choose the first candidate whose rated power times 1000 exceeds the room's load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxdaRa;
using AlteVan;

namespace ModeSelector
{
    public class RoomSelector
    {
        /// <summary>
        /// Set by GetSerialIndoors and null until it runs; the duct SelectIndoorModel overrides
        /// throw if called before it.
        /// </summary>
        protected IEnumerable<Indoor> _indoors = null;
        protected ModelRoom _room = null;

        public RoomSelector(BurthenRoom room)
        {
            _room = new ModelRoom(room);
        }

        /// <summary>
        /// The base version chooses nothing and reports success.
        /// </summary>
        public virtual bool SelectIndoorModel()
        {
            return true;
        }

        public ModelRoom Room
        {
            get { return _room; }
        }

        /// <summary>
        /// 根据房间的室内机系列和动力类型(电能、热泵、双源、热水、蒸汽)获取室内机。
        /// </summary>
        public virtual bool GetSerialIndoors(EPowerType powerType, ETemperatureNeed tempNeed)
        {
            try
            {
                var result = IndoorHelper.GetIndoorsForModelSelecting(_room.IndoorSerial.ID, powerType);
                if (((int)tempNeed & (int)ETemperatureNeed.供热) == (int)ETemperatureNeed.供热 ||
                   ((int)tempNeed & (int)ETemperatureNeed.两者都需) == (int)ETemperatureNeed.两者都需)
                {
                    _indoors = result.Where(x => x.HeatPower > 0);
                }
                else
                {
                    _indoors = result;
                }
                // ToList is required because GetIsHeatIndoors casts its argument to List<Indoor>
                // when no heat-pump filter applies; a lazy Where result would fail that cast and
                // land in the catch below.
                _indoors = GetIsHeatIndoors(_indoors.ToList());
                _indoors = GetADCIndoors(_indoors);
                // True only when at least one candidate survives every filter; any exception
                // during lookup or filtering returns false.
                return _indoors != null && _indoors.Count() != 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private IEnumerable<Indoor> GetIsHeatIndoors(IEnumerable<Indoor> Indoors)
        {
            var result = new List<Indoor>();
            result.Clear();
            // TempType is matched against the literal 热泵: the 热泵 setting keeps only those units,
            // 不能热泵 keeps all others, and any other setting keeps the list unchanged.
            EPowerAssistType IsHeatPumpValue = systemCheck.IsHeatPump;
            Indoor lIndoor;
            if (IsHeatPumpValue == EPowerAssistType.热泵)
            {
                foreach (Indoor IndoorsValue in Indoors)
                {
                    lIndoor = IndoorsValue;
                    if (lIndoor.TempType == "热泵")
                    {
                        result.Add(lIndoor);
                    }
                }
            }
            else if (IsHeatPumpValue == EPowerAssistType.不能热泵)
            {
                foreach (Indoor IndoorsValue in Indoors)
                {
                    lIndoor = IndoorsValue;
                    if (lIndoor.TempType != "热泵")
                    {
                        result.Add(lIndoor);
                    }
                }
            }
            else
            {
                // The pass-through returns the same list object it received.
                result = (List<Indoor>)Indoors;
            }
            return result;
        }

        private IEnumerable<Indoor> GetADCIndoors(IEnumerable<Indoor> indoors)
        {
            if (indoors == null) return indoors;
            EPowerCurtType IPowerCurtType = systemCheck.IsDCMachine;
            List<Indoor> dIndoor = new List<Indoor>();
            dIndoor.Clear();
            string str;
            foreach (Indoor d in indoors)
            {
                // Only series IDs 9, 16, 17 and 18 are filtered by model code; units of other
                // series are always kept.
                if (d.SerialID == 9 || d.SerialID == 16 || d.SerialID == 17 || d.SerialID == 18)
                {
                    // Substring(0, 8) throws for a model shorter than eight characters, and the
                    // exception reaches GetSerialIndoors, which then returns false. With 变频 a
                    // model whose first eight characters contain D is kept; 定频 keeps the rest; any
                    // other setting keeps all.
                    str = d.Model.Substring(0, 8);

                    if (IPowerCurtType == EPowerCurtType.变频)
                    {
                        if (str.Contains("D"))
                        {
                            dIndoor.Add(d);
                        }
                    } else if (IPowerCurtType == EPowerCurtType.定频)
                    {
                        if (!str.Contains("D"))
                        {
                            dIndoor.Add(d);
                        }
                    } else
                    {
                        dIndoor.Add(d);
                    }
                }
                else
                {
                    dIndoor.Add(d);
                }
            }

            return dIndoor;
        }

    }
#region 风管机房间选型对象
    /// <summary>
    /// 快速风管机室内机房间选择对象基类。
    /// </summary>
    public class FastDuctRoomSelector : RoomSelector
    {
        protected IEnumerable<Indoor> _coolIndoors = null;
        protected IEnumerable<Indoor> _heatIndoors = null;

        public FastDuctRoomSelector(BurthenRoom room) : base(room) 
        {
            // Duct rooms are always advised a single indoor unit.
            _room.AdviceIndoorNum = 1;
        }

        protected IEnumerable<Indoor> _CoolIndoors
        {
            get
            {
                // Sorted ascending and cached on first read; later reassignment of _indoors is not
                // reflected.
                if (_coolIndoors == null) _coolIndoors = _indoors.OrderBy(x => x.CoolPower);
                return _coolIndoors;
            }
        }

        protected IEnumerable<Indoor> _HeatIndoors
        {
            get
            {
                // Also drops units with no heating power before sorting.
                if (_heatIndoors == null) _heatIndoors = _indoors.Where(x => x.HeatPower > 0).OrderBy(x => x.HeatPower);
                return _heatIndoors;
            }
        }
    }

    /// <summary>
    /// 快速风管机室内机(制冷负荷)房间选择对象。
    /// </summary>
    public class FastCoolDuctRoomSelector : FastDuctRoomSelector
    {
        public FastCoolDuctRoomSelector(BurthenRoom room) : base(room) { }

        public override bool SelectIndoorModel()
        {
            // Picks from _indoors in its own order, not the sorted caches, and needs strictly more
            // than the load. Example: load 4500 and candidates 3.6, 5.0, 5.0, 7.1 in that order:
            // 3600 fails, so the first 5.0 (5000) is chosen.
            var selectedIndoor = _indoors.Where(x => x.CoolPower * 1000 > _room.CoolBurthen).FirstOrDefault();
            if (selectedIndoor == null)
            {
                return false;
            }
            else
            {
                if (_room.Indoors.Count > 0) _room.Indoors.Clear();
                // Earlier picks are cleared, then every candidate with the chosen cooling power is
                // added, so the room can hold several equal-rated alternatives.
                foreach (var indoor in _indoors.Where(x => x.CoolPower == selectedIndoor.CoolPower))
                {
                    _room.Indoors.Add(indoor);
                }
                return true;
            }
        }
    }

    /// <summary>
    /// 快速风管机室内机(制热负荷)房间选择对象。
    /// </summary>
    public class FastHeatDuctRoomSelector : FastDuctRoomSelector
    {
        public FastHeatDuctRoomSelector(BurthenRoom room) : base(room) { }

        public override bool SelectIndoorModel()
        {
            // Same rule on heating: HeatPower times 1000 must exceed HeatBurthen, and all
            // equal-rated candidates are added.
            var selectedIndoor = _indoors.Where(x => x.HeatPower * 1000 > _room.HeatBurthen).FirstOrDefault();
            if (selectedIndoor == null)
            {
                return false;
            }
            else
            {
                if (_room.Indoors.Count > 0) _room.Indoors.Clear();
                foreach (var indoor in _indoors.Where(x => x.HeatPower == selectedIndoor.HeatPower))
                {
                    _room.Indoors.Add(indoor);
                }
                return true;
            }
        }
    }
    #endregion
}
