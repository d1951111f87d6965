/*
 * Checks a floor's total water tank volume against the limit row for the floor's first outdoor
 * unit model. It returns a localized message and sets error key 33003 when the total is too high.
 */
using System;
using System.Data;
using GarsaLin.Common;

namespace VALVAFEN.ModelView
{
    /// <summary>
    /// 储水箱视图类
    /// </summary>
    public class View_WaterTank
    {
        /// <summary>
        /// 室外机调水量限制：楼层储水箱总容积不能超过第一台室外机允许的容积。
        /// 没有限制值的型号和等于限制值的容积都通过，通过时返回空字符串。
        /// </summary>
        public static string CheckOdusWaterLimit(Room.Floor floor, double douWaterSumVolume, out int iErrKey)
        {
            iErrKey = 0;
            // The model is trimmed before lookup; an empty unit list makes this index throw.
            string sOdusModel = floor.ODACUnitList[0].Name.Trim();
            string sErrMsg = "";
            // Single quotes are doubled so that a model name containing one does not break the
            // DataTable.Select filter expression.
            DataRow[] drs = View_RadiantFloorHeat.GetOdusLimit().Select("OdusModel='" + sOdusModel.Replace("'", "''") + "'");
            if (drs.Length > 0)
            {
                double douWaterVolumeMax = VALVAFEN.Common.Utiltity.ConvertDouble(drs[0]["WaterVolume"]);
                if (douWaterVolumeMax < douWaterSumVolume)
                {
                    iErrKey = 33003;//储水箱：室外机连接的储水箱总容积超过限制{0}
                    // For example, a limit of 200 and a total of 250 give key 33003, with 200
                    // shown in the user's volume unit.
                    sErrMsg = string.Format(VALVAFEN.Comm.Localization.GetShonMsg(iErrKey.ToString()),
                        douWaterVolumeMax.ToOutputUnit(UnitCode.VolumeUnit, false).ToString());
                }
            }
            return sErrMsg;
        }
    }
}
