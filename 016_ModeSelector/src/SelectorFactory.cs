/*
 * Decides once, from the temperature need and heat priority, whether systems get heating or
 * cooling selectors. Then, for each system, it chooses the duct or Valvafen selector from the
 * outdoor kind's serial name.
 */
using System;
using IxdaRa;

namespace ModeSelector
{
    public class SelectorFactory
    {
        /// <summary>
        /// Holds the chosen heating or cooling builder, so CreateSelector needs no mode test per
        /// call.
        /// </summary>
        private Func<BurthenSystem, BallTemperature, EPowerType, ETemperatureNeed, SystemSelector> _createSelector;
        //根据制冷或制热类型，
        public SelectorFactory(ETemperatureNeed tempNeed, bool isPriorityHeat)
        {

            // Example: HEAT_ONLY without COOL picks heating, while COOL with HEAT picks heating
            // only when heat priority holds.
            if ((tempNeed & ETemperatureNeed.COOL) == 0 ||
                (tempNeed & ETemperatureNeed.HEAT_ONLY) == ETemperatureNeed.HEAT_ONLY && isPriorityHeat ||
                (tempNeed & ETemperatureNeed.HEAT) == ETemperatureNeed.HEAT && isPriorityHeat)
            {
                _createSelector = _heatSelector;
            }
            else
            {
                _createSelector = _coolSelector;
            }
        }
        private SystemSelector _heatSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
        {
            switch (bSystem.OutdoorKind.Serial)
            {
                // Only the exact duct serial string selects a duct selector; any other serial,
                // including unknown ones, falls through to the Valvafen selector.
                case "风管机":
                    return new HeatDuctSystemSelector(bSystem, ballTemp, powerType, temNeed);
                default://Valvafen，处理器.
                    return new HeatValvafenSystemSelector(bSystem, ballTemp, powerType, temNeed);                
            }
        }

        private SystemSelector _coolSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
        {
            switch (bSystem.OutdoorKind.Serial)
            {
                case "风管机":
                    return new CoolDuctSystemSelector(bSystem, ballTemp, powerType, temNeed);
                default://Valvafen，处理器.
                    return new CoolValvafenSystemSelector(bSystem, ballTemp, powerType, temNeed);
            }
        }

        /// <summary>
        /// Returns a new selector on each call.
        /// </summary>
        public SystemSelector CreateSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
        {
            return _createSelector(bSystem, ballTemp, powerType, temNeed);
        }
    }
}
