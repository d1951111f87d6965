/*
 * Chooses the indoor and outdoor units for a ducted system of exactly one room with one unit. It
 * returns a ModelSystem that gets its outdoor and room only when no problem was recorded.
 * SelectAcModel validates the system, loads outdoor candidates, calls GetSerialIndoors and
 * SelectIndoorModel on a cooling or heating room selector, and then calls the subclass's
 * _selectSystemOutdoor. That method pairs the indoor with the outdoor of the same model, corrects
 * its capacity for pipe layout and temperatures, and calls itself again whenever the room selector
 * steps the indoor up. All problems go into one SelectionInfo shared with the returned
 * ModelSystem.
 */
using IxdaRa;
using AlteVan;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ModeSelector
{
    public abstract class DuctSystemSelector : SystemSelector
    {
        protected BurthenSystem _bSystem = null;
        protected BallTemperature _ballTemp = null;
        protected EPowerType _powerType;
        protected ETemperatureNeed _temNeed;

        /// <summary>
        /// Attached to _system in the constructor, so errors recorded anywhere here reach the
        /// caller through the returned ModelSystem.
        /// </summary>
        protected SelectionInfo _selectionInfo = new SelectionInfo();
        protected ModelSystem _system = null;
        protected DuctRoomSelector _roomSelector;
        protected IEnumerable<Outdoor> _outdoors = null;

        public DuctSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp,
            EPowerType powerType, ETemperatureNeed temNeed)
        {
            _system = new ModelSystem(bSystem);
            _system.SelectionInfo = _selectionInfo;

            _bSystem = bSystem;
            _ballTemp = ballTemp;
            _powerType = powerType;
            _temNeed = temNeed;
        }

        public override ModelSystem SelectAcModel()
        {
            // Each early return hands back _system with no Outdoor or room; the reason is in
            // _selectionInfo.
            if (!_checkSystem() || _selectionInfo.HasError)
            {
                return _system;
            }

            // An empty outdoor list only flags a Faltal error here. The indoor steps still run,
            // and the HasError check below ends the selection at the latest.
            _getSerialOutdoors();
            // Only the first room is used; _checkSystem ensured it is the only one.
            _roomSelector = _createRoomSelector(_bSystem.Rooms[0]);

            if (!_roomSelector.GetSerialIndoors(_powerType, _temNeed))
            {
                if (!_selectionInfo.HasError)
                    _selectionInfo.HasError = true;

                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Warning, _createNoModelErrorInfo(_powerType, ((BurthenRoom)_roomSelector.Room).IndoorSerial.SubSerial, "内机")));

                return _system;
            }

            if (!_roomSelector.SelectIndoorModel())
            {
                if (!_selectionInfo.HasError)
                    _selectionInfo.HasError = true;

                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Warning,
                    string.Format("{0}不能满足该房间的负荷要求，请选择多联机", ((BurthenRoom)_roomSelector.Room).IndoorSerial.SubSerial)));

                return _system;
            }

            if (_selectionInfo.HasError)
            {
                return _system;
            }

            // Must follow SelectIndoorModel, since _selectSystemOutdoor reads Indoors[0] of the
            // room selector's room.
            _system.Outdoor = _selectSystemOutdoor();
            _system.Rooms.Add(_roomSelector.Room);

            return _system;
        }

        protected abstract Outdoor _selectSystemOutdoor();

        private bool _checkSystem()
        {
            // E.g. two rooms, or one room with two units, fail with an Error-level entry.
            if (_bSystem.Rooms.Count != 1
                || _bSystem.Rooms[0].rawIndoorNum != 1)
            {
                if (!_selectionInfo.HasError)
                    _selectionInfo.HasError = true;

                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Error, "系统打包错误"));

                return false;
            }

            return true;
        }

        protected abstract DuctRoomSelector _createRoomSelector(BurthenRoom room);

        private void _getSerialOutdoors()
        {
            var outdoors = OutdoorHelper.GetOutdoorsForModelSelecting(_bSystem.OutdoorKind.ID, _powerType);

            // Each test holds when every bit of the named flag is set in _temNeed. When heating is
            // needed, outdoors without heating power are excluded.
            if ((_temNeed & ETemperatureNeed.HeatOnly) == ETemperatureNeed.HeatOnly
                || (_temNeed & ETemperatureNeed.CoolAndHeat) == ETemperatureNeed.CoolAndHeat)
            {
                _outdoors = outdoors.Where(x => x.HeatPower > 0);
            }
            else
            {
                _outdoors = outdoors;
            }

            // Count() runs the deferred filter.
            if (_outdoors == null || _outdoors.Count() == 0)
            {
                if (!_selectionInfo.HasError)
                    _selectionInfo.HasError = true;

                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Faltal, _createNoModelErrorInfo(_powerType, _bSystem.OutdoorKind.SubSerial, "外机")));
            }
        }

        protected Outdoor _getOutdoorByIndoorModel(string model)
        {
            // Indoor and outdoor are paired by identical model string; the result is null when no
            // outdoor matches.
            return _outdoors.Where(x => x.Model == model).FirstOrDefault();
        }

        protected float _modifyCoolPower(Outdoor outdoor)
        {
            var coolModifyFactor = PipeFallHelper.GetCoolModifyFactor(outdoor.CMSortID, _bSystem.MaxDistance, _bSystem.MaxFall);
            var coolPowerBase = CapacityHelper.GetDuctCoolEnergyValue(outdoor.CCSortID, _ballTemp.CoolOutDbTem, _ballTemp.CoolInDbTem);

            // Base capacity comes from the outdoor's CCSortID at the two cooling temperatures,
            // scaled by a factor from MaxDistance and MaxFall; e.g. base 5.0 with factor 0.9 gives
            // 4.5.
            return coolPowerBase * coolModifyFactor;
        }

        protected float _modifyHeatPower(Outdoor outdoor)
        {
            // Same correction for heating, using the HMSortID and HCSortID entries and the heating
            // temperatures.
            var heatModifyFactor = PipeFallHelper.GetHeatModifyFactor(outdoor.HMSortID, _bSystem.MaxDistance, _bSystem.MaxFall);
            var heatPowerBase = CapacityHelper.GetDuctHeatEnergyValue(outdoor.HCSortID, _ballTemp.HeatOutDbTem, _ballTemp.HeatInDbTem);

            return heatPowerBase * heatModifyFactor;
        }
    }

    public class CoolDuctSystemSelector : DuctSystemSelector
    {
        public CoolDuctSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType,
            ETemperatureNeed temNeed)
            : base(bSystem, ballTemp, powerType, temNeed)
        {
        }

        protected override DuctRoomSelector _createRoomSelector(BurthenRoom room)
        {
            return new CoolDuctRoomSelector(room);
        }

        protected override Outdoor _selectSystemOutdoor()
        {
            // Each call re-reads the room's current indoor, so after an upgrade the recursive call
            // pairs the new size with its own outdoor.
            var outdoor = _getOutdoorByIndoorModel(_roomSelector.Room.Indoors[0].Model);

            if (outdoor == null)
            {
                if (!_selectionInfo.HasError)
                    _selectionInfo.HasError = true;

                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Hint,
                    string.Format("请调整该房间的负荷要求，或选择多联机!")));

                return null;
            }

            var outdoorCoolPower = _modifyCoolPower(outdoor);

            // True means the indoor was stepped to a larger cooling size, so the pairing and
            // checks are redone.
            if (_roomSelector.CoolCheckIndoorModel(outdoorCoolPower, _selectionInfo))
            {
                return _selectSystemOutdoor();
            }
            else
            {
                // Here HasError means no larger indoor existed and the load cannot be met; without
                // it, cooling is covered.
                if (_selectionInfo.HasError)
                    return null;

                // Heating is checked only once cooling passes; a heating upgrade restarts from the
                // cooling check in the recursive call.
                if ((_temNeed & ETemperatureNeed.HeatOnly) == ETemperatureNeed.HeatOnly
                    || (_temNeed & ETemperatureNeed.CoolAndHeat) == ETemperatureNeed.CoolAndHeat)
                {
                    var outdoorHeatPower = _modifyHeatPower(outdoor);

                    if (_roomSelector.HeatCheckIndoorModel(outdoorHeatPower, _selectionInfo))
                    {
                        return _selectSystemOutdoor();
                    }
                    else
                    {
                        if (_selectionInfo.HasError)
                            return null;

                        return outdoor;
                    }
                }
                else
                {
                    // Cooling is covered and heating is not needed, so this outdoor is the result.
                    return outdoor;
                }
            }
        }
    }

    public class HeatDuctSystemSelector : DuctSystemSelector
    {
        public HeatDuctSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp,
            EPowerType powerType, ETemperatureNeed temNeed)
            : base(bSystem, ballTemp, powerType, temNeed)
        {
        }

        protected override DuctRoomSelector _createRoomSelector(BurthenRoom room)
        {
            return new HeatDuctRoomSelector(room);
        }

        protected override Outdoor _selectSystemOutdoor()
        {
            var outdoor = _getOutdoorByIndoorModel(_roomSelector.Room.Indoors[0].Model);

            if (outdoor == null)
            {
                if (!_selectionInfo.HasError)
                    _selectionInfo.HasError = true;

                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Hint,
                    string.Format("请调整该房间的负荷要求，或选择多联机!")));

                return null;
            }

            var outdoorHeatPower = _modifyHeatPower(outdoor);

            // Mirrors the cooling selector but checks heating first; cooling is checked afterwards
            // only when _temNeed includes the CoolOnly flag.
            if (_roomSelector.HeatCheckIndoorModel(outdoorHeatPower, _selectionInfo))
            {
                return _selectSystemOutdoor();
            }
            else
            {
                if (_selectionInfo.HasError)
                    return null;

                if ((_temNeed & ETemperatureNeed.CoolOnly) == ETemperatureNeed.CoolOnly)
                {
                    var outdoorCoolPower = _modifyCoolPower(outdoor);

                    if (_roomSelector.CoolCheckIndoorModel(outdoorCoolPower, _selectionInfo))
                    {
                        return _selectSystemOutdoor();
                    }
                    else
                    {
                        if (_selectionInfo.HasError)
                            return null;

                        return outdoor;
                    }
                }
                else
                {
                    return outdoor;
                }
            }
        }
    }
}
