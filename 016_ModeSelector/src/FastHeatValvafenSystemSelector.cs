/*
 * Heating counterpart of the multi-room outdoor choice: it sums each room's chosen heating power
 * and divides the sum by the default heating link rate to get the needed capacity. It takes the
 * first outdoor unit in ascending heating order that reaches it, and rejects that unit when the
 * resulting link rate drops below the minimum.
 */
using System.Linq;
using IxdaRa;

namespace ModeSelector
{
    public class FastHeatValvafenSystemSelector : FastValvafenSystemSelector
    {
        public FastHeatValvafenSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
            : base(bSystem,ballTemp,powerType,temNeed)
        {
        }

        protected override FastValvafenRoomSelector _createRoomSelector(BurthenRoom room)
        {
            return new FastHeatValvafenRoomSelector(room);
        }

        protected override Outdoor _selectSystemOutdoor()
        {
            float allRoomsHeatPower = _roomSelectors.Select(x => x.SumHeatPower).Sum();
            Outdoor outdoor = _firstSelectOutdoor(allRoomsHeatPower);
            // Both failure paths in _firstSelectOutdoor record an error, so this check turns them
            // into a null outdoor.
            if (_selectionInfo.HasError) return null;
            return outdoor;
        }
        //第一次黑盒进入，选择外机
        protected Outdoor _firstSelectOutdoor(float allRoomsHeatPower)
        {
            //把符合要求的外机全部找出来,虽然API已经过滤一次了，这里还是要过滤一次.
            Outdoor outdoor = null;
            float modifyHeatpower = allRoomsHeatPower / _LinkRate.DefaultHeatLr;
            foreach (Outdoor outdoorTemp in _HeatOutdoors)
            {
                if (outdoorTemp.HeatPower >= modifyHeatpower)
                {
                    outdoor = outdoorTemp;
                    break;
                }
            }
            if (outdoor != null)
            {
                _heatLinkRate = allRoomsHeatPower / outdoor.HeatPower;
                // Example with the defaults: rooms totalling 4.4 need 4.0; an outdoor unit of 10.0
                // gives rate 0.44, which is below 0.5, so a warning is recorded and null is
                // returned.
                if (_heatLinkRate < _LinkRate.MinHeatLr)
                {
                    if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                    _selectionInfo.Errors.Add(new HcacError(ErrorLevel.OutdoorWarning, "所选系列的外机的最小型号也远远超出了实际需求"));
                    return null;
                }
                return outdoor;
            }
            else
            {
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.OutdoorError, "所选系列的外机中没有找到满足要求的型号"));
                return null;
            }
        }
    }
       
}
