/*
 * Picks and enlarges the single indoor unit of a ducted room, by cooling load in one subclass and
 * by heating load in the other. SelectIndoorModel makes the first pick. A system selector then
 * passes corrected outdoor capacity to CoolCheckIndoorModel or HeatCheckIndoorModel, which step
 * the room to the next larger size when that capacity falls short. Each pick replaces Indoors with
 * every model of the chosen power, so Indoors[0] holds the current size.
 */
using IxdaRa;
using System.Collections.Generic;
using System.Linq;

namespace ModeSelector
{

    public class DuctRoomSelector : RoomSelector
    {
        /// <summary>
        /// Filled on first use with deferred LINQ queries, so each enumeration re-reads _indoors.
        /// </summary>
        protected IEnumerable<Indoor> _coolIndoors = null;
        protected IEnumerable<Indoor> _heatIndoors = null;

        public DuctRoomSelector(BurthenRoom room)
            : base(room)
        {
            _room.AdviceIndoorNum = 1;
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

        /// <summary>
        /// True only when the room's unit was replaced by a larger one. False means either the
        /// outdoor already covers the load, or no larger unit exists, which also records a warning.
        /// </summary>
        public bool CoolCheckIndoorModel(float outdoorCoolPower,
            SelectionInfo selectionInfo)
        {
            // E.g. 4.5 scales to 4500, which is below a 5000 burthen, so a larger unit is sought.
            if (outdoorCoolPower * 1000 < ((BurthenRoom)_room).CoolBurthen)
            {
                foreach (var indoor in _CoolIndoors)
                {
                    // Ascending order makes the first larger power the next size up; with 3.6, 4.5
                    // and 5.6 and a current 4.5, the code chooses 5.6.
                    if (indoor.CoolPower > _room.Indoors[0].CoolPower)
                    {
                        _room.Indoors.Clear();

                        foreach (var x in _indoors.Where(x => x.CoolPower == indoor.CoolPower))
                        {
                            _room.Indoors.Add(x);
                        }

                        return true;
                    }
                }
                // The current unit is already the largest, so no larger unit can be offered and
                // the load stays unmet.
                if (!selectionInfo.HasError)
                    selectionInfo.HasError = true;

                selectionInfo.Errors.Add(new HcacError(ErrorLevel.Warning,
                    string.Format("{0}不能满足该房间的负荷要求，请选择多联机", ((BurthenRoom)_room).IndoorSerial.SubSerial)));

                return false;
            }

            return false;
        }

        public bool HeatCheckIndoorModel(float outdoorHeatPower,
            SelectionInfo selectionInfo)
        {
            if (outdoorHeatPower * 1000 < ((BurthenRoom)_room).HeatBurthen)
            {
                foreach (var indoor in _HeatIndoors)
                {
                    // The comparison uses HeatPower, matching the list order, so the step chosen
                    // follows heating size.
                    if (indoor.HeatPower > _room.Indoors[0].HeatPower)
                    {
                        _room.Indoors.Clear();

                        foreach (var x in _HeatIndoors.Where(x => x.HeatPower == indoor.HeatPower))
                        {
                            _room.Indoors.Add(x);
                        }

                        return true;
                    }
                }

                if (!selectionInfo.HasError)
                    selectionInfo.HasError = true;

                selectionInfo.Errors.Add(new HcacError(ErrorLevel.Warning,
                    string.Format("{0}不能满足该房间的负荷要求，请选择多联机", ((BurthenRoom)_room).IndoorSerial.SubSerial)));

                return false;
            }

            return false;
        }
    }

    public class CoolDuctRoomSelector : DuctRoomSelector
    {
        public CoolDuctRoomSelector(BurthenRoom room)
            : base(room)
        {
        }

        public override bool SelectIndoorModel()
        {
            // Takes the first unit in _indoors order whose scaled cooling power strictly exceeds
            // the burthen; when none does, the room is left untouched and false is returned.
            var selectedIndoor = _indoors.Where(x => x.CoolPower * 1000 > ((BurthenRoom)_room).CoolBurthen).FirstOrDefault();

            if (selectedIndoor == null)
            {
                return false;
            }
            else
            {
                if (_room.Indoors.Count > 0)
                    _room.Indoors.Clear();

                // Keeps every model with the same power as the chosen one.
                foreach (var indoor in _indoors.Where(x => x.CoolPower == selectedIndoor.CoolPower))
                {
                    _room.Indoors.Add(indoor);
                }

                return true;
            }
        }
    }

    public class HeatDuctRoomSelector : DuctRoomSelector
    {
        public HeatDuctRoomSelector(BurthenRoom room)
            : base(room)
        {
        }

        public override bool SelectIndoorModel()
        {
            var selectedIndoor = _indoors.Where(x => x.HeatPower * 1000 > ((BurthenRoom)_room).HeatBurthen).FirstOrDefault();

            if (selectedIndoor == null)
            {
                return false;
            }
            else
            {
                if (_room.Indoors.Count > 0)
                    _room.Indoors.Clear();

                foreach (var indoor in _indoors.Where(x => x.HeatPower == selectedIndoor.HeatPower))
                {
                    _room.Indoors.Add(indoor);
                }

                return true;
            }
        }
    }
}
