/*
 * Picks a system's outdoor unit by cooling demand for the Valvafen family. Room selectors are
 * created as CoolValvafenRoomSelector and their cool and heat totals are summed. The smallest
 * outdoor unit whose cooling power covers the cool total divided by the default link rate is
 * taken. The pick then goes through the base class cooling check and, when heating is needed, the
 * heating check; either check returning true restarts the whole selection from the rooms' current
 * totals. Any error in the shared _selectionInfo ends the process with null.
 */
using System.Linq;
using IxdaRa;

namespace ModeSelector
{
    public class CoolValvafenSystemSelector : ValvafenSystemSelector
    {
        public CoolValvafenSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed) : base(bSystem, ballTemp, powerType, temNeed) { }

        protected override ValvafenRoomSelector _createRoomSelector(BurthenRoom room)
        {
            return new CoolValvafenRoomSelector(room);
        }

        protected override Outdoor _selectSystemOutdoor()
        {
            var allRoomsCoolCapacity = _roomSelectors.Select(x => x.SumCoolPower).Sum();
            var allRoomsHeatCapacity = _roomSelectors.Select(x => x.SumHeatPower).Sum();
            var selectedOutdoor = _firstSelectOutdoor(allRoomsCoolCapacity);
            // _firstSelectOutdoor records its own error and returns null, so testing the shared
            // flag here keeps a null outdoor from reaching _coolPowerCheck.
            if (_selectionInfo.HasError) return null;
            if (_coolPowerCheck(selectedOutdoor, allRoomsCoolCapacity))
            {
                // The recursive call recomputes both totals from the room selectors, so the next
                // pick reflects any room changes made during the check; it repeats until a check
                // returns false or an error is set.
                selectedOutdoor = _selectSystemOutdoor();
            }

            if (_selectionInfo.HasError) return null;
            // Bit test on the flags: the heating check runs when _temNeed includes 供热 or 两者都需.
            if (((int)_temNeed & (int)ETemperatureNeed.供热) == (int)ETemperatureNeed.供热 ||
               ((int)_temNeed & (int)ETemperatureNeed.两者都需) == (int)ETemperatureNeed.两者都需)
            {
                if (_heatPowerCheck(selectedOutdoor, allRoomsHeatCapacity)) selectedOutdoor = _selectSystemOutdoor();
            }

            return selectedOutdoor;
        }

        protected Outdoor _firstSelectOutdoor(float allRoomsCoolPower)
        {
            Outdoor selectedOutdoor = null;
            // _CoolOutdoors is sorted ascending, so the first unit reaching basePower is the
            // smallest that fits. Example: total 28 and DefaultCoolLr 1.1 give basePower about
            // 25.5; with units rated 22.4, 28 and 33.5 the 28 unit is chosen.
            var basePower = allRoomsCoolPower / _LinkRate.DefaultCoolLr;
            foreach (var outdoor in _CoolOutdoors)
            {
                if (outdoor.CoolPower >= basePower)
                {
                    selectedOutdoor = outdoor;
                    break;
                }
            }

            if (selectedOutdoor != null)
            {
                // Link rate is demand over rated power, e.g. 28 / 28 = 1.0. A rate below
                // MinCoolLr, such as 10 / 25 = 0.4 against 0.5, means the chosen unit far exceeds
                // demand and is reported as ExceedsRange.
                _coolLinkRate = allRoomsCoolPower / selectedOutdoor.CoolPower;
                if (_coolLinkRate < _LinkRate.MinCoolLr)
                {
                    if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                    _selectionInfo.Errors.Add(new HcacError(ErrorLevel.ExceedsRange, "所选系列的外机的最小型号也远远超出了实际需求"));
                    return null;
                }
                else
                {
                    return selectedOutdoor;
                }
            }
            else
            {
                // No unit reaches basePower, which includes an empty outdoor list, so
                // OutdoorNotFind is recorded.
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.OutdoorNotFind, "所选系列的外机中没有找到满足要求的型号"));
                return null;
            }
        }
    }
}
