/*
 * Gives an outdoor unit's cooling or heating capacity at given indoor and outdoor temperatures by
 * calling OdusModifyHelper.GetCapByParam, with type 1 for cooling and 2 for heating. Duct units
 * always use a 100 percent match. Other units first snap the link rate to the nearest Capacity
 * value stored in odusmodify, then scale the result by the piping correction factor.
 */
using System;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机在给定工况与配比下的能力（室外机指定制热制冷能力表 odusmodify）。
/// </summary>
namespace AlteVan
{
    public class CapacityHelper
    {
        private static readonly odusmodifyTableAdapter adapter = new odusmodifyTableAdapter();

        /// <summary>
        /// 风管机：100% 配比下的制冷能力
        /// </summary>
        public static float GetDuctCoolEnergyValue(int sortId, float outDB, float inDB)
        {
            return (float)OdusModifyHelper.GetCapByParam(sortId, inDB, outDB, 100, 1);
        }

        public static float GetDuctHeatEnergyValue(int sortId, float outDB, float inDB)
        {
            return (float)OdusModifyHelper.GetCapByParam(sortId, inDB, outDB, 100, 2);
        }

        /// <summary>
        /// 配比取表中最接近的一档，能力再乘以配管修正系数
        /// </summary>
        public static float GetCoolEnergyValue(int sortId, float linkRate, float outDB, float inWB, float modifyFactor, float allRoomsPower)
        {
            return (float)OdusModifyHelper.GetCapByParam(sortId, inWB, outDB, NearestPercent(sortId, 1, inWB, outDB, linkRate), 1) * modifyFactor;
        }

        public static float GetHeatEnergyValue(int sortId, float linkRate, float outDB, float inDB, float modifyFactor, float allRoomsPower)
        {
            return (float)OdusModifyHelper.GetCapByParam(sortId, inDB, outDB, NearestPercent(sortId, 2, inDB, outDB, linkRate), 2) * modifyFactor;
        }

        private static double NearestPercent(int sortId, int type, double inTemp, double outTemp, float linkRate)
        {
            double percent = linkRate * 100;
            // Only rows with exactly equal temperatures count. For example, linkRate 1.08 gives
            // 108, and stored values 100, 110 and 120 pick 110. When no row matches, the raw
            // percent itself is used.
            return adapter.GetData().Where(p => p.Type == type && p.OutName == sortId && p.InTemp == inTemp && p.OutTemp == outTemp)
                .Select(p => p.Capacity).OrderBy(c => Math.Abs(c - percent)).DefaultIfEmpty(percent).First();
        }
    }
}
