/*
 * Builds IxdaRa Indoor objects for model selection. The series id is resolved to a series name
 * through the IndoorSerial table. The idus rows of that series and phase count are then mapped
 * field by field, ordered by cooling capacity.
 */
using System.Collections.Generic;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;
using IxdaRa;

/// <summary>
/// 选型用室内机：按室内机系列与电源取室内机表。
/// </summary>
namespace AlteVan
{
    public class IndoorHelper
    {
        private static readonly idusTableAdapter adapter = new idusTableAdapter();
        private static readonly IndoorSerialTableAdapter serialAdapter = new IndoorSerialTableAdapter();

        /// <summary>
        /// 系列的室内机（单相 220V 取 Phases=1，三相 380V 取 Phases=3）
        /// </summary>
        public static List<Indoor> GetIndoorsForModelSelecting(int serialId, EPowerType powerType)
        {
            db5DataSet.IndoorSerialRow serial = serialAdapter.GetData().FindByID(serialId);
            // An unknown series id gives an empty list rather than null.
            if (serial == null)
                return new List<Indoor>();
            // Any power type other than 三相380V is treated as single phase.
            double phases = powerType == EPowerType.三相380V ? 3 : 1;
            return adapter.GetData().Where(p => p.SeriesName == serial.Serial && p.Phases == phases).OrderBy(p => p.CoolCap).Select(p => new Indoor
            {
                Model = p.Name,
                SerialID = serialId,
                TempType = p.FuncType == 1 ? "热泵" : "单冷",
                CoolPower = (float)p.CoolCap,
                HeatPower = (float)p.HeatCap,
                LiquidTubeDiameter = float.Parse(p.LiPipeDia, System.Globalization.CultureInfo.InvariantCulture),
                GasTubeDiameter = float.Parse(p.GasPipeDia, System.Globalization.CultureInfo.InvariantCulture),
                WireDiameter = (float)p.PLineDia,
                WireCellNum = (int)p.PLineCount
            }).ToList();
        }
    }
}
