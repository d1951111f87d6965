/*
 * Computes a heating-mode frosting coefficient for a floor from its outdoor conditions, clears
 * error state on floors and their units, and splits a room's cooling, heating and wind loads
 * across its indoor units. The coefficient table is loaded on first use into a static field shared
 * by later calls. Room loads are split in proportion to each selected model's capacity, or equally
 * when any unit has no selected model.
 */
namespace GarsaLin.Common
{
    using VALVAFEN.Common;
    using VALVAFEN.Room;
    using AlteVan;
    using AlteVan.db5DataSetTableAdapters;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public partial class FloorCalculator
    {
        /// <summary>
        /// Returns 1.0 for cooling, and also for heating when the humidity and temperature
        /// conditions below are not met or no table row matches.
        /// </summary>
        public static double GetFrostingCoefficient(Floor _Floor, bool isHeat)
        {
            // The table is fetched once and reused by every later call.
            if (FrostingCoefficientDt == null)
            {
                FrostingCoefficientDt = FrostingCoefficientHelper.GetFrostingCoefficient();
            }
            double frostingCoefficient = 1.0;
            if (isHeat)
            {
                double outDBT_H = _Floor.OutDBT_H.ToInputUnit2(UnitCode.TemperatureUnit);
                double outWBT_H = _Floor.OutWBT_H.ToInputUnit2(UnitCode.TemperatureUnit);
                double inDBT_H = _Floor.InDBT_H.ToInputUnit2(UnitCode.TemperatureUnit);
                double relativeHumidity_H = _Floor.RelativeHumidity_H;
                DataTable source = Utiltity.ArrayConvertToDatatable(GetXML("FrostingCoefficient", "Odoor_DBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
                // Replaces the outdoor dry bulb with the value GetValue picks from the configured
                // Odoor_DBT list, so the lookup uses the list's temperatures rather than the raw
                // input.
                outDBT_H = (double) VALVAFEN.Common.Utiltity.GetValue(source, outDBT_H, 2, true);
                // Frosting applies only above 85% humidity with outdoor dry bulb from -11 to 7
                // inclusive; for example, 90% at -5 is looked up, but 80% at -5 returns 1.0.
                if (((relativeHumidity_H > 85.0) && (outDBT_H >= -11.0)) && (outDBT_H <= 7.0))
                {
                    double outDBT_H_Key = VALVAFEN.Common.Utiltity.ConvertDouble(outDBT_H, 0);
                    // The key must equal a row's OutDBT_H exactly; if several rows match, the
                    // first is used.
                    var list = FrostingCoefficientDt.Where(p => p.OutDBT_H == outDBT_H_Key).ToList();
                    if (list.Count > 0)
                    {
                        frostingCoefficient = list.First().Coefficient;
                    }
                }
            }
            return frostingCoefficient;
        }

        /// <summary>
        /// Resets error messages and the IsMaxLengthIDUS flag on every unit of each floor, then
        /// clears the floor's own messages.
        /// </summary>
        public static void ClearErrorMsg(List<Floor> ListFloor)
        {
            foreach (Floor floor in ListFloor)
            {
                floor.FloorAllUnitList.ForEach(delegate (VALVAFEN.ACSystem.BaseUnit p) {
                    p.ErrorMsg.Clear();
                    p.IsMaxLengthIDUS = false;
                });
                floor.ErrorMsg.Clear();
            }
        }

        public static void CalculatorRoomResultValue(VALVAFEN.Room.RoomUnit room)
        {
            double areaBurthen_C = 0.0;
            double areaBurthen_H = 0.0;
            double areaBurthen_Wind = 0.0;
            // Area-based rooms use the per-area load fields; other rooms use the whole-room load
            // fields.
            if (room.IsRoomArea)
            {
                areaBurthen_C = room.AreaBurthen_C;
                areaBurthen_H = room.AreaBurthen_H;
                areaBurthen_Wind = room.AreaBurthen_Wind;
            }
            else
            {
                areaBurthen_C = room.RoomBurthen;
                areaBurthen_H = room.RoomBurthenH;
                areaBurthen_Wind = room.WindBurthen;
            }
            double num4 = 0.0;
            double num5 = 0.0;
            int count = room.ListViewIDUS.Count;
            bool flag = false;
            // Totals the capacities of the selected models, stopping at the first unit without
            // one.
            foreach (VALVAFEN.ModelView.View_IDUS aidus in room.ListViewIDUS)
            {
                if (aidus.SelectedModelItem.Rows.Count > 0)
                {
                    AlteVan.db5DataSet.idusRow row = (AlteVan.db5DataSet.idusRow)aidus.SelectedModelItem.Rows[0];
                    num4 += row.CoolCap;
                    num5 += row.HeatCap;
                    continue;
                }
                flag = true;
                break;
            }
            if (flag)
            {
                foreach (VALVAFEN.ModelView.View_IDUS aidus in room.ListViewIDUS)
                {
                    // Equal split: 9 kW over 3 units gives 3 kW each.
                    aidus.ResultBurthenC = areaBurthen_C / ((double)count);
                    aidus.ResultBurthenH = areaBurthen_H / ((double)count);
                    aidus.ResultBruthenWind = areaBurthen_Wind / ((double)count);
                }
            }
            else
            {
                foreach (VALVAFEN.ModelView.View_IDUS aidus in room.ListViewIDUS)
                {
                    AlteVan.db5DataSet.idusRow row = (AlteVan.db5DataSet.idusRow)aidus.SelectedModelItem.Rows[0];
                    // Proportional split: 10 kW over capacities 2 and 3 gives 4 and 6 kW. Wind
                    // load is always split equally.
                    aidus.ResultBurthenC = (areaBurthen_C * row.CoolCap) / num4;
                    aidus.ResultBurthenH = (areaBurthen_H * row.HeatCap) / num5;
                    aidus.ResultBruthenWind = areaBurthen_Wind / ((double)count);
                }
            }
        }
    }
}
