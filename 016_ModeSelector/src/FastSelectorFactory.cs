/*
 * Picks, once per factory, whether heating or cooling selectors are built, then maps each system's
 * outdoor series to a concrete selector. The constructor stores either _heatSelector or
 * _coolSelector in _createSelector, and CreateSelector just invokes it. The heat/cool choice is
 * therefore fixed by the constructor arguments, while the temNeed passed later only reaches the
 * selector.
 */
using System;
using IxdaRa;
using AlteVan;

namespace ModeSelector
{
    public class FastSelectorFactory
    {
        Func<BurthenSystem, BallTemperature, EPowerType, ETemperatureNeed, SystemSelector> _createSelector;

        public FastSelectorFactory(ETemperatureNeed tempNeed, bool isPriorityHeat)
        {
            // Heating is chosen when the 制冷 bit is clear, or when either combined flag set is
            // fully present and isPriorityHeat is true. With isPriorityHeat false, only a need
            // lacking the 制冷 bit gives heating.
            if ( ((tempNeed & ETemperatureNeed.制冷) == 0) || 
                 (((tempNeed & ETemperatureNeed.制冷和制热) == ETemperatureNeed.制冷和制热) && isPriorityHeat) ||
                 (((tempNeed & ETemperatureNeed.制冷和制冷backup制热) == ETemperatureNeed.制冷和制冷backup制热) && isPriorityHeat))
            {
                _createSelector = _heatSelector;
            }
            else
            {
                _createSelector = _coolSelector;
            }
        }

        SystemSelector _heatSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
        {
            string outdoorSerial = bSystem.OutdoorKind.Serial;

            // Only the "风管机" series has its own selector; any other series, including unknown
            // ones, falls through to the Valvafen selector.
            switch (outdoorSerial)
            {
                case "风管机":             return new FastHeatDuctSystemSelector(bSystem, ballTemp, powerType, temNeed);
            }

            return new FastHeatValvafenSystemSelector(bSystem, ballTemp, powerType, temNeed);
        }

        SystemSelector _coolSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
        {
            string outdoorSerial = bSystem.OutdoorKind.Serial;

            switch (outdoorSerial)
            {
                case "风管机":             return new FastCoolDuctSystemSelector(bSystem, ballTemp, powerType, temNeed);
            }

            return new FastCoolValvafenSystemSelector(bSystem, ballTemp, powerType, temNeed);
        }

        public SystemSelector CreateSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
        {
            return _createSelector(bSystem, ballTemp, powerType, temNeed);
        }
    }
}
