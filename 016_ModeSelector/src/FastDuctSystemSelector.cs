/*
 * Selects the indoor and outdoor unit for a duct system that must hold exactly one room with one
 * packaged indoor unit. SelectAcModel checks that shape and loads the series' outdoor units. It
 * then lets a room selector made by the subclass fetch and pick indoor models, and finally asks
 * the subclass for the outdoor unit. Every failure sets HasError once, appends an error and
 * returns the partly filled ModelSystem, so callers read SelectionInfo rather than expect null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaRa;
using AlteVan;

namespace ModeSelector
{
    public class FastDuctSystemSelector : SystemSelector
    {
        //强电型号类型
        protected EPowerType _powerType;

        //系统需要的制冷或制热模式
        protected ETemperatureNeed _temNeed;
        
        //房间选择器
        protected FastDuctRoomSelector _roomSelector;
        protected BurthenSystem _bSystem = null;
        protected BallTemperature _ballTemp = null;

        //当前系统选型结果.
        protected SelectionInfo _selectionInfo = new SelectionInfo();
        protected ModelSystem _system = null;

        //对该系统可用的外机
        protected IEnumerable<Outdoor> _outdoors = null;

        public FastDuctSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
        {
            _system = new ModelSystem(bSystem);
            // The SelectionInfo is attached at construction, so errors appended later are already
            // visible on the returned system.
            _system.SelectionInfo = _selectionInfo;
            _bSystem = bSystem;
            _ballTemp = ballTemp;
            _powerType = powerType;
            _temNeed = temNeed;
        }

        public override ModelSystem SelectAcModel()
        {
            // A failed shape check, or an error already present, stops selection before any
            // outdoor lookup.
            if (_checkSystem()==false|| _selectionInfo.HasError==true)
            {
                return _system;
            }

            // Outdoor loading records its own error but does not stop here; the HasError check
            // after indoor selection ends the run in that case.
            _getSerialOutdoors();
            _roomSelector = _createRoomSelector(_bSystem.Rooms[0]);
            if (!_roomSelector.GetSerialIndoors(_powerType, _temNeed))
            {
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                // The message is built from the power type and the room's indoor subseries.
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Error, _createNoModelErrorInfo(_powerType, ((BurthenRoom)_roomSelector.Room).IndoorSerial.SubSerial, "内机")));
                return _system; 
            }
            if (!_roomSelector.SelectIndoorModel())
            {
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Error, string.Format("{0}不能满足该房间的负荷要求，请选择多联机", ((BurthenRoom)_roomSelector.Room).IndoorSerial.SubSerial)));
                return _system;
            }
            if (_selectionInfo.HasError) 
            {
                return _system;
            }

            // May be null when no outdoor model equals the indoor model; an error is recorded for
            // that case.
            _system.Outdoor = _selectSystemOutdoor();
            if (_system.Outdoor == null)
            {
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Error, _createNoModelErrorInfo(_powerType, _bSystem.OutdoorKind.SubSerial, "外机")));
                return _system;
            }
            // The room joins the system only after both the indoor and the outdoor units are
            // found, so failed results carry no rooms.
            _system.Rooms.Add(_roomSelector.Room);

            return _system;
            
        }
        protected virtual Outdoor _selectSystemOutdoor()
        {
            throw new NotImplementedException();
        }
        //检查系统是否满足要求，如果满足要求返回true,不满足要求，设置必要信息，返回false.
        private bool _checkSystem()
        {
            // Rejects any system that does not have exactly one room, or whose room has a packaged
            // indoor count other than 1, for example two rooms, or one room with 2 units.
            if (_bSystem.Rooms.Count != 1 || _bSystem.Rooms[0].rawIndoorNum != 1)
            {
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Fatal, "系统打包错误"));
                return false;
            }
            return true;   
        }

        
        protected virtual FastDuctRoomSelector _createRoomSelector(BurthenRoom room)
        {
            throw new NotImplementedException();
        }

        private void _getSerialOutdoors()
        {
            IEnumerable<Outdoor> outdoors = OutdoorHelper.GetOutdoorsForModelSelecting((int)_bSystem.OutdoorKind.ID,_powerType);

            //需要制热时，过滤掉制热量为0的外机
            if ((_temNeed & ETemperatureNeed.HEAT_ONLY) == ETemperatureNeed.HEAT_ONLY || (_temNeed & ETemperatureNeed.HEAT) == ETemperatureNeed.HEAT)
            {
                // When a heating bit is set, outdoor units with no heating power are left out.
                // This Where is deferred, so the later Count and model lookups enumerate the
                // helper's result again.
                _outdoors = outdoors.Where(x => x.HeatPower > 0);
            }
            else
            {
                _outdoors = outdoors;
            }
 
            if (_outdoors == null || _outdoors.Count() == 0)
            {
                if (!_selectionInfo.HasError) _selectionInfo.HasError = true;
                _selectionInfo.Errors.Add(new HcacError(ErrorLevel.Warning, _createNoModelErrorInfo(_powerType, _bSystem.OutdoorKind.SubSerial, "外机")));
            }
        }
        protected Outdoor _getOutdoorByIndoorModel(string model)
        {
            // Returns null when no outdoor model name matches exactly, which SelectAcModel reports
            // as a missing outdoor.
            Outdoor outdoor=_outdoors.Where(x => x.Model == model).FirstOrDefault();
            return outdoor;
        }
    }
    
}
