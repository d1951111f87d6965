/*
 * Selects indoor units for every room of a multi-room system and one outdoor unit for all of them.
 * SelectAcModel first runs each room selector made by the subclass, then loads the series' outdoor
 * units. Only when no error has been recorded does it ask the subclass to choose the outdoor unit
 * from the rooms' totals. Errors accumulate in one SelectionInfo, and the rooms are attached to
 * the result on both return paths, including failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaRa;
using AlteVan;

namespace ModeSelector
{
    public class FastValvafenSystemSelector : SystemSelector
    {
        //强电型号类型
        protected EPowerType _powerType;

        /// <summary>
        /// Ratio of the rooms' total power to the chosen outdoor unit's power, written by the
        /// subclass's outdoor selection.
        /// </summary>
        protected float _coolLinkRate;
        protected float _heatLinkRate;

        //系统需要的制冷或制热模式
        protected ETemperatureNeed _temNeed;
        protected BurthenSystem _bSystem = null;
        protected BallTemperature _ballTemp = null;

        //第二次黑盒进入参数.
        protected float _coolModifyPower;
        protected float _heatModifyPower;

        //当前系统选型结果.
        protected SelectionInfo _selectionInfo = new SelectionInfo();
        protected ModelSystem _system = null;

        //存放系统里的所有房间选择器
        protected List<FastValvafenRoomSelector> _roomSelectors = null;

        //对该系统可用的外机
        protected IEnumerable<Outdoor> _outdoors = null;

        //按制冷量排序，从小到大排列，排除制冷量为零的外机.
        protected IEnumerable<Outdoor> _coolOutdoors = null;

        //按制热量排序，从小到大排列，排除制热量为零的外机
        protected IEnumerable<Outdoor> _heatOutdoors = null;

        //连配管率
        protected LinkRate _linkRate = null;

        protected Outdoor _freSelectedOutdoor = null;
        public FastValvafenSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
        {
            // SelectionInfo is attached in SelectAcModel rather than here.
            _system = new ModelSystem(bSystem);
            _bSystem = bSystem;
            _ballTemp = ballTemp;
            _powerType = powerType;
            _temNeed = temNeed;
        }

        //按制冷量排序，从小到大排列，排除制冷量为零的外机
        protected IEnumerable<Outdoor> _CoolOutdoors
        {
            get
            {
                // Orders all available outdoor units by cooling power and caches the deferred
                // query on first use.
                if (_coolOutdoors == null)
                    //按制冷能力从小到大排序
                    _coolOutdoors = _outdoors.OrderBy(x => x.CoolPower);

                return _coolOutdoors;
            }
        }
        //按制热量排序，从小到大排列，排除制热量为0的型号
        protected IEnumerable<Outdoor> _HeatOutdoors
        {
            get
            {
                if (_heatOutdoors == null)
                    //按制热能力从小到大排序
                    _heatOutdoors = _outdoors.Where(x => x.HeatPower>0).OrderBy(x=>x.HeatPower);

                return _heatOutdoors;
            }    
        }

        protected LinkRate _LinkRate
        {
            get
            {
                // While no link rate object is set, each read builds a fresh default: 1.1 as the
                // default, 0.5 as the minimum and 1.3 as the maximum, for both cooling and
                // heating.
                if (_linkRate == null)
                    return  new LinkRate{ DefaultCoolLr= 1.1F, DefaultHeatLr=1.1F,MinCoolLr = 0.5F, MinHeatLr=0.5F, MaxCoolLr = 1.3F, MaxHeatLr = 1.3F };
                else
                    return _linkRate;
            }
        }
        public override ModelSystem SelectAcModel()
        {
            // Room selection must come first, because it creates _roomSelectors, which both return
            // paths read.
            _selectRoomsIndoors();
            _getSerialOutdoors();
            // Stopping here also keeps the outdoor choice from reading SumCoolPower or
            // SumHeatPower of rooms that got no indoor unit.
            if (_selectionInfo.HasError)
            {
                _roomSelectors.ForEach(x => _system.Rooms.Add(x.Room));
                _system.SelectionInfo = _selectionInfo;
                return _system;
            }
            var outdoor = _selectSystemOutdoor();
            _roomSelectors.ForEach(x => _system.Rooms.Add(x.Room));
            _system.SelectionInfo = _selectionInfo;
            _system.Outdoor = outdoor;
            return _system;
            
        }
        protected void _selectRoomsIndoors()
        {
            _roomSelectors = new List<FastValvafenRoomSelector>();
            // With no rooms, the selector list stays empty and a system error is recorded.
            if (_bSystem.Rooms == null || _bSystem.Rooms.Count == 0)
            {
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.SystemError, "没有指明系统包括哪些房间"));
                return;
            }
            _bSystem.Rooms.ForEach(x => 
            {
                var roomSelector=_createRoomSelector(x);
                if(!roomSelector.GetSerialIndoors(_powerType,_temNeed))
                {
                    if (!_selectionInfo.HasError)
                    {
                        _selectionInfo.HasError = true;
                    }
                    // A room whose series has no models still gets its selector added below, with
                    // an error carrying its room number.
                    _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Error, _createNoModelErrorInfo(_powerType, ((BurthenRoom)roomSelector.Room).IndoorSerial.SubSerial, "内机"), x.RoomNum));
                }
                else
                {
                    // Its result is not checked; the shown room selectors return true once a count
                    // is found.
                    roomSelector.SelectIndoorModel();
                }
                _roomSelectors.Add(roomSelector);
            });
        }

        protected virtual FastValvafenRoomSelector _createRoomSelector(BurthenRoom room)
        {
            throw new NotImplementedException();
        }


        private void _getSerialOutdoors()
        {
            IEnumerable<Outdoor> outdoors = OutdoorHelper.GetOutdoorsForModelSelecting((int)_bSystem.OutdoorKind.ID,_powerType);

            //需要制热时，过滤掉制热量为0的外机
            if ((_temNeed & ETemperatureNeed.HEAT_ONLY) == ETemperatureNeed.HEAT_ONLY || (_temNeed & ETemperatureNeed.HEAT) == ETemperatureNeed.HEAT)
            {
                _outdoors = outdoors.Where(x => x.HeatPower > 0);
            }
            else
            {
                _outdoors = outdoors;
            }
 
            // An empty outdoor list is recorded as a warning-level error, which still sets
            // HasError and blocks outdoor selection.
            if (_outdoors == null || _outdoors.Count() == 0)
            {
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Warning, _createNoModelErrorInfo(_powerType, _bSystem.OutdoorKind.SubSerial, "外机")));
            }
        }
        protected virtual Outdoor _selectSystemOutdoor() 
        {
            throw new NotImplementedException();
        }
    }
}
