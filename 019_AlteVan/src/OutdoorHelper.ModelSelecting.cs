/*
 * Builds IxdaRa model-selection objects for an outdoor series, keyed by the Outdoor table's
 * Outdoor_ID. The link-rate method reads the ratio limits from that row. The outdoor-list method
 * gets the series name and IsStandard flag from OutdoorHelper.cs, then maps the matching odus
 * rows. The adapter it reads is declared in OutdoorHelper.cs.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 选型用室外机与配比（IxdaRa 的类型）。
/// </summary>
namespace AlteVan
{
    public partial class OutdoorHelper
    {

        /// <summary>
        /// 系列的配比范围；没有该系列时为 null
        /// </summary>
        public static IxdaRa.LinkRate GetLinkRatebySubSerialID(int outdoorId)
        {
            db5DataSet.OutdoorRow row = adapter.GetData().FirstOrDefault(p => p.Outdoor_ID == outdoorId);
            if (row == null)
                return null;
            // Each ratio is narrowed from double to float for IxdaRa.
            return new IxdaRa.LinkRate { DefaultCoolLr = (float)row.DefaultCoolLr, DefaultHeatLr = (float)row.DefaultHeatLr, MinCoolLr = (float)row.MinCoolLr, MinHeatLr = (float)row.MinHeatLr, MaxCoolLr = (float)row.MaxCoolLr, MaxHeatLr = (float)row.MaxHeatLr };
        }

        /// <summary>
        /// 选型用室外机：系列的室外机（单相 220V 取 Phases=1，三相 380V 取 Phases=3）；能力修正类别取自 modifyID，落差修正类别取系列的 IsStandard
        /// </summary>
        public static List<IxdaRa.Outdoor> GetOutdoorsForModelSelecting(int outdoorId, IxdaRa.EPowerType powerType)
        {
            // Each lookup reloads the Outdoor table; the series name and IsStandard are read
            // separately.
            string series = GetOdusSeriesByOutdoorId(outdoorId);
            // IsStandard serves as both the cooling and heating fall-correction category; an
            // unknown id gives 0.
            int sortType = GetIsStandardByOutdoorID(outdoorId);
            // Any power type other than 三相380V selects single-phase rows.
            double phases = powerType == IxdaRa.EPowerType.三相380V ? 3 : 1;
            return ODUSHelper.GetodusByseries(series).Where(p => p.Phases == phases).OrderBy(p => p.CoolCap).Select(p => new IxdaRa.Outdoor
            {
                Model = p.Name,
                CoolPower = (float)p.CoolCap,
                HeatPower = (float)p.HeatCap,
                CCSortID = ModityIdHelper.GetSortId(series, p.Name),
                HCSortID = ModityIdHelper.GetSortId(series, p.Name),
                CMSortID = sortType,
                HMSortID = sortType,
                TubeTies = new List<IxdaRa.OutdoorTubeTie> { new IxdaRa.OutdoorTubeTie { LiquidTubeDiameter = (float)p.LiPipeDia, GasTubeDiameter = (float)p.GasPipeDia } },
                WireDiameter = (float)p.PLineDia,
                WireCellNum = (int)p.PLineCount,
                MaxIndoorNum = (int)p.MaxIDUs,
                UpMaxFall = (float)p.UpMaxFall,
                DownMaxFall = (float)p.DownMaxFall,
                MaxIndoorsFall = (float)p.MaxIndoorsFall,
                MaxLengthToIndoor = (float)p.MaxLengthToIndoor,
                MaxFirBranchLen = (float)p.MaxFirBranchLen,
                MaxSumTubeLength = (float)p.MaxSumTubeLength
            }).ToList();
        }

    }
}
