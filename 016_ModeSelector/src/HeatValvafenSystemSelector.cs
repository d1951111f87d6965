/*
 * Chooses the outdoor unit by heating load. Room selectors are HeatValvafenRoomSelector, and the
 * smallest unit with positive heating power that covers the heat total divided by DefaultHeatLr is
 * taken. The heating check, then the cooling check when cooling is flagged, may restart the
 * choice. Errors go to the shared _selectionInfo and end the selection with null.
 */
using System.Linq;
using IxdaRa;

namespace ModeSelector
{
    /// <summary>
    /// Mirror of CoolValvafenSystemSelector that sizes by heating demand and then checks cooling when
    /// cooling is also needed.
    /// </summary>
    public class HeatValvafenSystemSelector : ValvafenSystemSelector
    {
        public HeatValvafenSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed) : base(bSystem, ballTemp, powerType, temNeed) { }

        protected override ValvafenRoomSelector _createRoomSelector(BurthenRoom room)
        {
            return new HeatValvafenRoomSelector(room);
        }

        protected override Outdoor _selectSystemOutdoor()
        {
            var allRoomsCoolCapacity = _roomSelectors.Select(x => x.SumCoolPower).Sum();
            var allRoomsHeatCapacity = _roomSelectors.Select(x => x.SumHeatPower).Sum();
            var selectedOutdoor = _firstSelectOutdoor(allRoomsHeatCapacity);
            if (_selectionInfo.HasError) return null;
            if (_heatPowerCheck(selectedOutdoor, allRoomsHeatCapacity))
            {
                // Rerunning recomputes both totals from the room selectors, so the next pick
                // reflects any changes the check made.
                selectedOutdoor = _selectSystemOutdoor();
            }

            if (_selectionInfo.HasError) return null;
            // Only the 供冷 flag bit triggers the cooling check here.
            if (((int)_temNeed & (int)ETemperatureNeed.供冷) == (int)ETemperatureNeed.供冷) {
                if (_coolPowerCheck(selectedOutdoor, allRoomsCoolCapacity)) selectedOutdoor = _selectSystemOutdoor();
            }

            return selectedOutdoor;
        }

        protected Outdoor _firstSelectOutdoor(float allRoomsHeatPower) {
            Outdoor selectedOutdoor = null;
            // Example: heat total 30 and DefaultHeatLr 1.2 give basePower 25; _HeatOutdoors
            // excludes units with zero heat power and is ascending, so the first unit rated 25 or
            // more is chosen.
            var basePower = allRoomsHeatPower / _LinkRate.DefaultHeatLr;
            foreach (var outdoor in _HeatOutdoors) {
                if (outdoor.HeatPower >= basePower) {
                    selectedOutdoor = outdoor;
                    break;
                }
            }

            if (selectedOutdoor != null) {
                // As in the cooling variant, a rate below MinHeatLr means the chosen unit far
                // exceeds demand, e.g. 10 / 25 = 0.4 against a minimum of 0.5, and is reported as
                // ExceedsRange.
                _heatLinkRate = allRoomsHeatPower / selectedOutdoor.HeatPower;
                if (_heatLinkRate < _LinkRate.MinHeatLr) {
                    if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                    _selectionInfo.Errors.Add(new HcacError(ErrorLevel.ExceedsRange, "所选系列的外机的最小型号也远远超出了实际需求"));
                    return null;
                } else {
                    return selectedOutdoor;
                }
            } else {
                // Also reached when _HeatOutdoors is empty.
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.OutdoorNotFind, "所选系列的外机中没有找到满足要求的型号"));
                return null;
            }
        }    
    }
}
