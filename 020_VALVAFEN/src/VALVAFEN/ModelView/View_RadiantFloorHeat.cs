/*
 * Creates and checks radiant floor heating units on a floor plan. AddNewUnit deep-clones an
 * existing unit, gives it a new id, group, number and flag, places it below the original, and
 * rebuilds its connect points. The static helpers write each unit's total capacity into its Model
 * text in the current capacity unit, for one unit or for every floor of a project.
 * CheckOdusCapacityLimit looks up the floor's first outdoor unit in the limit table and returns a
 * localized message when the floor heating total is over that unit's limit.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using GarsaLin.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Timers;


namespace VALVAFEN.ModelView
{
    /// <summary>
    /// 采暖加湿地板管模块视图类
    /// </summary>
    public class View_RadiantFloorHeat
    {
        /// <summary>
        /// 新增采暖地板管实体（双击采暖地板管）
        /// </summary>
        /// <param name="unitOrg"></param>
        /// <param name="GroupGuidID"></param>
        /// <param name="iNum"></param>
        /// <param name="iMaxNum"></param>
        internal ACSystem.RadiantFloorHeatingUnit AddNewUnit(ACSystem.RadiantFloorHeatingUnit unitOrg,
            Guid GroupGuidID, int iNum, int iMaxNum)
        {
            //克隆原单元
            ACSystem.RadiantFloorHeatingUnit unit = unitOrg.DeepClone();

            //单元ID区分
            unit.UnitId = Guid.NewGuid();

            //分组ID
            unit.GroupGuidID = GroupGuidID;

            //系统图序号
            unit.Num = iMaxNum;

            // UnitFlag and SystemNum get the same text. For example, floor "1F" with Num 5 gives
            // "1F_FloorHeat5".
            unit.UnitFlag = unit.SystemNum = View_Common.CurrentFloor.FloorName + "_FloorHeat" + unit.Num;

            // Copies are stacked downward by unit length plus 12. With Length 40 and iNum 3, Y
            // grows by 104; with iNum 1 the copy sits on the original.
            unit.Origin = new Point(unitOrg.Origin.X, unitOrg.Origin.Y + (unitOrg.Length+12) * (iNum-1));

            unit.IsFrameChoose = false;//新采暖单位默认未选中不显示框
            // A new empty list is needed so the clone does not keep the source's connect points
            // before they are rebuilt.
            unit.connectPointList = new List<ConnectPoint>();
            //连接点
            VALVAFEN.Room.DrawConnectLines.GetRadiantFloorHeatingConnectPoints(ref unit, null);
            return unit;
        }

        /// <summary>
        /// 刷新单位总容量的显示
        /// </summary>
        /// <param name="view"></param>
        public static void ReflashFloorHeatModel(RadiantFloorHeatingUnit view)
        {
            // A zero capacity leaves Model empty rather than showing "0".
            view.Model = view.ALLCapacity == 0 ? "" : view.ALLCapacity.ToOutputUnit(UnitCode.CapacityUnit, false).ToString() + " " + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
        }

        /// <summary>
        /// 刷新单位总容量的显示 for 切换单位名称
        /// </summary>
        /// <param name="project"></param>
        public static void ReflashFloorHeatModelInProject(VALVAFEN.Project.ProjectInfo project)
        {
            foreach (var floor in project.AllFloor)
            {
                floor.RadiantFloorHeatingUnitList.ForEach(p => ReflashFloorHeatModel(p));
            };
        }

        /// <summary>
        /// 室外机容量上限值表
        /// </summary>
        private static DataTable mdtOdusLimitCapacity = null;

        /// <summary>
        /// 获取室外机容量上限值
        /// </summary>
        /// <returns></returns>
        public static DataTable GetOdusLimit()
        {
            if (mdtOdusLimitCapacity != null)
            {
                return mdtOdusLimitCapacity;
            }
            return AlteVan.OdusLimitCapacityHelper.GetData();
        }

        /// <summary>
        /// 室外机能力计算
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="douFloorHeatSumCapacity"></param>
        /// <param name="iErrKey"></param>
        /// <returns></returns>
        public static string CheckOdusCapacityLimit(Room.Floor floor, double douFloorHeatSumCapacity, out int iErrKey)
        {
            iErrKey = 0;
            // Needs at least one outdoor unit on the floor.
            string sOdusModel = floor.ODACUnitList[0].Name.Trim();
            string sErrMsg = "";
            // Single quotes are doubled so the model name stays a valid DataTable filter literal.
            DataRow[] drs = GetOdusLimit().Select("OdusModel='" + sOdusModel.Trim().Replace("'", "''") + "'");
            // If the model has no row, no limit applies: iErrKey stays 0 and the message is empty.
            if (drs.Length > 0)
            {
                double douFloorHeatSumCapacityMax = VALVAFEN.Common.Utiltity.ConvertDouble(drs[0]["FHCapacity"]);
                // Only a total strictly above the limit fails; a total equal to the limit passes.
                if (douFloorHeatSumCapacityMax < douFloorHeatSumCapacity)
                {
                    iErrKey = 33001;//{0}制热加湿地表面换热器：承接制热加湿地表面换热器连接的室外机容量超过基准机容量{1}
                    sErrMsg = string.Format(VALVAFEN.Comm.Localization.GetShonMsg(iErrKey.ToString()),

                        douFloorHeatSumCapacityMax.ToOutputUnit(UnitCode.CapacityUnit, false).ToString());
                }
            }
            return sErrMsg;
        }

    }
}
