/*
 * Cooling variant of the multi-room outdoor choice: it sums each room's chosen cooling power and
 * divides the sum by the default link rate to get the capacity an outdoor unit must reach. It
 * takes the first outdoor unit in ascending cooling order that reaches it, and rejects that unit
 * when the resulting link rate falls below the minimum.
 */
using System.Linq;
using IxdaRa;

namespace ModeSelector
{
    public class FastCoolValvafenSystemSelector : FastValvafenSystemSelector
    {
        public FastCoolValvafenSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
            : base(bSystem,ballTemp,powerType,temNeed)
        {
        }

        protected override FastValvafenRoomSelector _createRoomSelector(BurthenRoom room)
        {
            return new FastCoolValvafenRoomSelector(room);
        }
        protected override Outdoor _selectSystemOutdoor()
        {
            float allRoomsCoolPower = _roomSelectors.Select(x => x.SumCoolPower).Sum();
            Outdoor outdoor=_firstSelectOutdoor(allRoomsCoolPower);
            // Both failure paths in _firstSelectOutdoor record an error, so this check turns them
            // into a null outdoor; SelectAcModel calls this only when no earlier error is set.
            if (_selectionInfo.HasError) return null;
            return outdoor;
        }
        //第一次黑盒进入，选择外机
        protected Outdoor _firstSelectOutdoor(float allRoomsCoolPower)
        {
            //把符合要求的外机全部找出来,虽然API已经过滤一次了，这里还是要过滤一次.
            Outdoor outdoor = null;
            float modifyCoolpower = allRoomsCoolPower / _LinkRate.DefaultCoolLr;
            foreach (Outdoor outdoorTemp in _CoolOutdoors)
            {
                if (outdoorTemp.CoolPower >= modifyCoolpower)
                {
                    outdoor = outdoorTemp;
                    break;
                }
            }
            if (outdoor != null)
            {
                // Example with the defaults: rooms totalling 11.0 need at least 10.0; an outdoor
                // unit of 12.5 gives rate 0.88, which is above the minimum 0.5, so it is kept.
                _coolLinkRate = allRoomsCoolPower / outdoor.CoolPower;
                if (_coolLinkRate < _LinkRate.MinCoolLr)
                {
                    if (!_selectionInfo.HasError) _selectionInfo.HasError = true ;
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
