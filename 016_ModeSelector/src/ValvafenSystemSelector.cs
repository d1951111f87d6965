/*
 * Shared outdoor-selection flow for the Valvafen family. SelectAcModel builds one room selector
 * per room through the overridable _createRoomSelector, then loads the outdoor series filtered by
 * heating capability, and calls the overridable _selectSystemOutdoor only when no error has been
 * recorded. Errors accumulate in one SelectionInfo instead of being thrown, and a model carrying
 * its rooms and that info is returned even on failure. The capacity checks correct an outdoor's
 * rated power for pipe length, height drop and design temperatures, update the stored link rate,
 * and ask each room selector to re-check against the corrected value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaRa;
using AlteVan;
using System.Windows.Forms;

namespace ModeSelector
{
    public class ValvafenSystemSelector : SystemSelector
    {
        #region 成员变量

        protected EPowerType _powerType;
        /// <summary>
        /// Demand divided by the chosen outdoor's rated power; overwritten by the subclasses'
        /// _firstSelectOutdoor and by _modifyCoolPower.
        /// </summary>
        protected float _coolLinkRate;
        protected float _heatLinkRate;
        protected ETemperatureNeed _temNeed;
        protected float _coolModifyPower;
        protected float _heatModifyPower;
        protected BurthenSystem _bSystem = null;
        protected BallTemperature _ballTemp = null;
        /// <summary>
        /// One error sink for the whole selection; subclasses test HasError after each step to stop
        /// early.
        /// </summary>
        protected SelectionInfo _selectionInfo = new SelectionInfo();
        protected ModelSystem _system = null;
        protected List<ValvafenRoomSelector> _roomSelectors = null;
        /// <summary>
        /// Series outdoors after the heat filter; _getSerialOutdoors must set it before the sorted
        /// properties are first read.
        /// </summary>
        protected IEnumerable<Outdoor> _outdoors = null;
        protected IEnumerable<Outdoor> _coolOutdoors = null;
        protected IEnumerable<Outdoor> _heatOutdoors = null;
        protected LinkRate _linkRate = null;
        protected Outdoor _freSelectedOutdoor = null;

        #endregion

        public ValvafenSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
        {
            _system = new ModelSystem(bSystem);
            _bSystem = bSystem;
            _ballTemp = ballTemp;
            _powerType = powerType;
            _temNeed = temNeed;
        }

        #region 属性

        protected IEnumerable<Outdoor> _CoolOutdoors
        {
            get
            {
                // Ascending order lets first-fit searches return the smallest adequate unit; the
                // result is cached after the first read.
                if (_coolOutdoors == null) _coolOutdoors = _outdoors.OrderBy(x => x.CoolPower);
                return _coolOutdoors;
            }
        }

        protected IEnumerable<Outdoor> _HeatOutdoors
        {
            get
            {
                if (_heatOutdoors == null) _heatOutdoors = _outdoors.Where(x => x.HeatPower > 0).OrderBy(x => x.HeatPower);
                return _heatOutdoors;
            }
        }

        protected LinkRate _LinkRate
        {
            get
            {
                // Fetched once per selector from the outdoor subseries ID and reused for every
                // link-rate limit.
                if (_linkRate == null) _linkRate = OutdoorHelper.GetLinkRatebySubSerialID(_bSystem.OutdoorKind.ID);

                return _linkRate;
            }
        }

        #endregion

        public override ModelSystem SelectAcModel()
        {
            _selectRoomsIndoors();
            // The outdoor list is loaded even after room errors, so one result can report both
            // kinds of problem.
            _getSerialOutdoors();

            if (_selectionInfo.HasError)
            {
                // On error the rooms are still attached with whatever indoors they hold, but
                // Outdoor is left unset.
                _roomSelectors.ForEach(x => { _system.Rooms.Add(x.Room); });
                _system.SelectionInfo = _selectionInfo;
                return _system;
            }

            // May return null with an error in _selectionInfo; that null is stored as the outdoor.
            var selectedOutdoor = _selectSystemOutdoor();
            _roomSelectors.ForEach(x => { _system.Rooms.Add(x.Room); });
            _system.SelectionInfo = _selectionInfo;
            _system.Outdoor = selectedOutdoor;

            return _system;
        }

        #region 选择内机

        protected void _selectRoomsIndoors()
        {
            try
            {
                _roomSelectors = new List<ValvafenRoomSelector>();
                // A system with no rooms is an error; _roomSelectors stays an empty list so
                // SelectAcModel can still iterate it.
                if (_bSystem.Rooms == null || _bSystem.Rooms.Count == 0)
                {
                    if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                    _selectionInfo.Errors.Add(new HcacError(ErrorLevel.BaseInfoError, "没有指明系统包括哪些房间"));
                    return;
                }

                _bSystem.Rooms.ForEach(x =>
                {
                    var selector = _createRoomSelector(x);
                    // A room whose series lookup fails is recorded with its RoomNum and still
                    // added, so it appears in the result without SelectIndoorModel having run;
                    // otherwise its indoor is chosen at once.
                    if (!selector.GetSerialIndoors(_powerType, _temNeed))
                    {
                        if (!_selectionInfo.HasError)
                        {
                            _selectionInfo.HasError = true;
                        }
                        _selectionInfo.Errors.Add(new HcacError(ErrorLevel.ValvafenSeriesHaveNoModel, _createNoModelErrorInfo(_powerType, selector.Room.IndoorSerial.SubSerial, "内机"), x.RoomNum));
                    }
                    else
                    {
                        selector.SelectIndoorModel();
                    }
                    _roomSelectors.Add(selector);
                });
            }
            catch (Exception)
            {
                // Any exception stops the remaining rooms; the generic message is added only when
                // no earlier error exists.
                if (!_selectionInfo.HasError)
                {
                    _selectionInfo.HasError = true;
                    _selectionInfo.Errors.Add(new HcacError(ErrorLevel.ValvafenSeriesHaveNoModel, "没有找到对应的内机系列."));
                }
                return;
            }
        }

        protected virtual ValvafenRoomSelector _createRoomSelector(BurthenRoom room)
        {
            // The base returns null, so a subclass must override this; otherwise the first room
            // throws and the catch in _selectRoomsIndoors records an error.
            return null;
        }

        #endregion

        private void _getSerialOutdoors()
        {
            var result = OutdoorHelper.GetOutdoorsForModelSelecting(_bSystem.OutdoorKind.ID, _powerType);

            // Flag bit test: when heating is needed, units with no heating power are removed
            // before any sizing.
            if (((int)_temNeed & (int)ETemperatureNeed.供热) == (int)ETemperatureNeed.供热 ||
               ((int)_temNeed & (int)ETemperatureNeed.两者都需) == (int)ETemperatureNeed.两者都需)
            {
                _outdoors = result.Where(x => x.HeatPower > 0);
            }
            else
            {
                _outdoors = result;
            }

            if (_outdoors == null || _outdoors.Count() == 0)
            {
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.OutdoorSeriesHaveNoModel, _createNoModelErrorInfo(_powerType, _bSystem.OutdoorKind.SubSerial, "外机")));
            }
        }

        #region 选择外机

        protected virtual Outdoor _selectSystemOutdoor()
        {
            return null;
        }

        protected float _modifyCoolPower(Outdoor outdoor, float allRoomsCoolPower)
        {
            // The correction factor comes from the outdoor's CMSortID and the system's longest
            // pipe run and height drop.
            float modifyFactor = PipeFallHelper.GetCoolModifyFactor(outdoor.CMSortID, _bSystem.MaxDistance, _bSystem.MaxFall);
            // Updates _coolLinkRate as a side effect, so it reflects the outdoor last checked.
            _coolLinkRate = allRoomsCoolPower / outdoor.CoolPower;
            // Passes the link rate, outdoor dry-bulb, indoor wet-bulb, correction factor and total
            // demand; the returned value is what each room selector is checked against.
            return CapacityHelper.GetCoolEnergyValue(outdoor.CCSortID, _coolLinkRate, _ballTemp.CoolOutDbTem, _ballTemp.CoolInWbTem, modifyFactor, allRoomsCoolPower);
        }

        protected float _modifyHeatPower(Outdoor outdoor, float allRoomsHeatPower)
        {
            float modifyFactor = PipeFallHelper.GetHeatModifyFactor(outdoor.HMSortID, _bSystem.MaxDistance, _bSystem.MaxFall);
            _heatLinkRate = allRoomsHeatPower / outdoor.HeatPower;
            return CapacityHelper.GetHeatEnergyValue(outdoor.HCSortID, _heatLinkRate, _ballTemp.HeatOutDbTem, _ballTemp.HeatInDbTem, modifyFactor, allRoomsHeatPower);
        }

        protected bool _coolPowerCheck(Outdoor outdoor, float allRoomsCoolPower)
        {
            var result = false;
            float coolModifyPower = _modifyCoolPower(outdoor, allRoomsCoolPower);
            // Every room is checked even after one returns true, and the method returns true if
            // any room did; callers then rerun outdoor selection.
            foreach (var selector in _roomSelectors)
            {
                if (selector.CoolCheckIndoorModel(coolModifyPower, allRoomsCoolPower))
                {
                    if (!result) result = true;
                }
            }

            return result;
        }

        protected bool _heatPowerCheck(Outdoor outdoor, float allRoomsHeatPower)
        {
            var result = false;
            // Heating counterpart of the cooling check: uses HMSortID, HCSortID and the outdoor
            // and indoor dry-bulb temperatures, and updates _heatLinkRate the same way.
            float heatModifyPower = _modifyHeatPower(outdoor, allRoomsHeatPower);
            foreach (var selector in _roomSelectors)
            {
                if (selector.HeatCheckIndoorModel(heatModifyPower, allRoomsHeatPower))
                {
                    if (!result) result = true;
                }
            }

            return result;
        }

        #endregion
    }
}
