/*
 * Runs the equipment selection check for one floor and collects a record of model changes.
 * SelectorCalc reads the selected model of the floor's first outdoor-unit view. It computes
 * pipeline (B) and frosting (C) factors and adjusts each room's indoor units. It then derives the
 * capacity ratio and match (A) factors to adjust the outdoor units, followed by branch pipes and
 * mode-convert units. Finally it recomputes room results and redraws indoor layouts.
 * CheckingMethod 1 takes the Auto* path, which reruns the whole calculation when the outdoor model
 * changes. Model changes go into the shared m_dtModelChanged table, which IniDataModelChanged must
 * create before AddDataModelRow can record rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Diagnostics;

using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;

using AlteVan;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        #region 房间逐时负荷

        public static List<AlteVan.db5DataSet.idusRow> idusLst = null;
        public static List<AlteVan.db5DataSet.odusRow> odusLst = null;
        public static List<AlteVan.db5DataSet.RoomRow> rooms = null;

        #region 常量
        private const double dElbowPipeLength = 0.5;//弯头管长度=0.5
        private const double dWaterTankLength = 0.0;//水箱管道长度
        private const double dModeConvertLength = 1.0;//转换开关管道长度
        private const double dBranchLength = 0.5;//分歧管管道长度
        private const double dBranchTLength = 1.0;//分歧管T型管道长度
        private const double dTranslatorLength = 1.0;//中间过渡管道长度
        /// <summary>
        /// Holds a single space character, not an empty string.
        /// </summary>
        private const string strPlaceholder = " ";//空字符串
        #endregion

        /// <summary>
        /// 初始化选型导出数据表
        /// </summary>
        private static void IniDataModelChanged()
        {
            // Replaces any earlier table, so rows collected before this call are discarded; the
            // column names here are the keys AddDataModelRow writes to.
            m_dtModelChanged = new DataTable();
            m_dtModelChanged.Columns.Add("FLOORID");
            m_dtModelChanged.Columns.Add("FLOORNAME");
            m_dtModelChanged.Columns.Add("TYPECN");
            m_dtModelChanged.Columns.Add("TYPEEN");
            m_dtModelChanged.Columns.Add("UNITID");
            m_dtModelChanged.Columns.Add("UNITNAME");
            m_dtModelChanged.Columns.Add("MODELOLD");
            m_dtModelChanged.Columns.Add("MODELNEW");
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        private static void AddDataModelRow(string strFloorId, string strFloorName, UnitType type,
            string strUnitId, string strUnitName, string strModelOld, string strModelNew)
        {
            // If IniDataModelChanged has not run, the row is dropped without any error.
            if (m_dtModelChanged == null)
                return;
            DataRow drCheck = m_dtModelChanged.NewRow();
            drCheck["FLOORID"] = strFloorId;
            drCheck["FLOORNAME"] = strFloorName;
            // Only odus, branchUnit and branchUnit_T get their own labels; every other UnitType is
            // recorded as an indoor unit ("内机"/"IDU").
            switch (type)
            {
                case UnitType.odus:
                    drCheck["TYPECN"] = "外机";
                    drCheck["TYPEEN"] = "ODU";
                    break;
                case UnitType.branchUnit:
                    drCheck["TYPECN"] = "分歧管";
                    drCheck["TYPEEN"] = "BRANCH";
                    break;
                case UnitType.branchUnit_T:
                    drCheck["TYPECN"] = "T型分歧管";
                    drCheck["TYPEEN"] = "BRANCH-T";
                    break;
                default:
                    drCheck["TYPECN"] = "内机";
                    drCheck["TYPEEN"] = "IDU";
                    break;
            }
            drCheck["UNITID"] = strUnitId;
            drCheck["UNITNAME"] = strUnitName;
            drCheck["MODELOLD"] = strModelOld;
            drCheck["MODELNEW"] = strModelNew;
            m_dtModelChanged.Rows.Add(drCheck);
        }
        #endregion

        #region 外机设计系数

        /// <summary>
        /// 项目
        /// </summary>
        /// <param name="project"></param>
        public static void SetProjectModificition(ProjectInfo project)
        {
            // Only type 1 sets the factor to 0.95; every other value, including 0, sets it to 1.
            if (project.ProjectModificationType == 1)
                mdouProjectModification = 0.95;
            else
                mdouProjectModification = 1;
        }
        #endregion

        /// <summary>
        /// 根据流程，计算设备负荷
        /// </summary>
        public static void SelectorCalc(Floor _Floor, ProjectInfo project)
        {
            // Any exception in the steps below is logged by the catch block and swallowed, so the
            // floor can be left with only some units adjusted.
            try
            {
                #region 外机下室内机负荷冷热量总和

                // First() throws on an empty list; that exception is caught and logged below
                // rather than reported as error 24001.
                View_ODUS CmrView_ODUS = _Floor.ViewODUSList.First();
                AlteVan.db5DataSet.odusRow CmrODU = CmrView_ODUS.GetSelectModelItem();

                // With no model selected, error 24001 is attached to the first ODAC unit and
                // nothing on the floor is adjusted.
                if (CmrODU == null)
                {
                    string shon = Localization.GetShonMsg("24001");
                    _Floor.ODACUnitList.First().ErrorMsg.Add(new UnitErrorMsg()
                    {
                        Id = 24001,
                        FloorId = _Floor.FloorId,
                        FloorName = _Floor.FloorName,
                        Content = shon,
                        UnitType = (int)UnitType.odus
                    });
                    return;
                }

                int id = CmrODU.ID;

                // These sums are only added to when CheckingMethod is not 1; in the auto path they
                // stay 0.
                Double IDUCoolCapSumБ = 0;
                Double IDUHeatCapSumБ = 0;
                #endregion

                #region 增加/增补负荷
                // SumCool is later the divisor of the cooling load ratio; a CoolCap of 0 makes
                // that double division yield infinity or NaN instead of throwing.
                Double SumCool = CmrODU.CoolCap;
                Double SumHeat = CmrODU.HeatCap;
                #endregion

                #region 系数

                //B-制冷
                Double ConceitGModiByPipelineClient = FloorCalculator.GetFallHeightCoefficien(_Floor, 1, CmrODU);
                // Each factor is printed with the floor name for tracing. For the fall-height
                // factor, argument 1 means cooling and 2 means heating; for the frosting factor,
                // false means cooling and true means heating.
                System.Console.WriteLine("****************" + _Floor.FloorName + "制冷修正系数B" + ConceitGModiByPipelineClient);

                //B-制热
                Double ConceitHModiByPipelineClient = FloorCalculator.GetFallHeightCoefficien(_Floor, 2, CmrODU);
                System.Console.WriteLine("****************" + _Floor.FloorName + "制热修正系数B" + ConceitHModiByPipelineClient);

                //C-制冷
                Double CmrModiholdClient = FloorCalculator.GetFrostingCoefficient(_Floor, false);
                System.Console.WriteLine("****************" + _Floor.FloorName + "制冷修正系数C" + CmrModiholdClient);

                //C-制热
                Double CmrModiStaClient = FloorCalculator.GetFrostingCoefficient(_Floor, true);
                System.Console.WriteLine("****************" + _Floor.FloorName + "制热修正系数C" + CmrModiStaClient);

                #endregion

                #region 调整内机制冷制热
                // Runs once per room unit. In the auto path only AdjustType 0 adjusts anything;
                // any other AdjustType leaves the indoor units as they are.
                foreach (RoomUnit CmrRoomUnit in _Floor.AllRoomUnit)
                {
                    RoomUnit _RoomUnit = CmrRoomUnit;

                    double douIduCapCool = 0;
                    double douIduCapHeat = 0;
                    if (project.CheckingMethod == 1)
                    {
                        if (project.AdjustType == 0)
                        {
                            AutoAdjustIdusDt(_Floor, project, _RoomUnit, _Floor.HeatingCool, CmrView_ODUS, CmrODU, CmrModiholdClient, CmrModiStaClient);
                        }
                    }
                    else
                    {
                        // The manual path returns each unit's adjusted cooling and heating
                        // capacity through out parameters, and these are added to the running
                        // sums.
                        AdjustIdusDt(_Floor, project, _RoomUnit, _Floor.HeatingCool, CmrView_ODUS, CmrODU, ConceitGModiByPipelineClient, ConceitHModiByPipelineClient, CmrModiholdClient, CmrModiStaClient, out douIduCapCool, out douIduCapHeat);
                        IDUCoolCapSumБ += douIduCapCool;
                        IDUHeatCapSumБ += douIduCapHeat;
                    }
                }
                #endregion

                #region 调整外机制冷制热
                // Times only the outdoor-unit block; the elapsed milliseconds are printed after
                // it.
                Stopwatch watch = new Stopwatch();
                watch.Start();
                List<View_ODUS> LstViewODUS = _Floor.ViewODUSList;
                if (LstViewODUS != null && LstViewODUS.Count > 0)
                {
                    //制冷负荷利用率
                    CmrView_ODUS.CurCapacityPercent = View_Common.GetAllIDUSCap(_Floor, HeatingCool.Cool) / SumCool;
                    Double dbIDaUCapacityRatio = CmrView_ODUS.CurCapacityPercent;

                    #region 系数

                    Double idblodoutdbtColdNow = _Floor.OutDBT_C.ToInputUnit2(UnitCode.TemperatureUnit);
                    Double idblinDBTCoolNow = _Floor.InDBT_C.ToInputUnit2(UnitCode.TemperatureUnit);
                    Double idblInWBTColdNow = (_Floor.InWBT_C).ToInputUnit2(UnitCode.TemperatureUnit);
                    Double idINdhumidityColdNow = _Floor.RelativeHumidity_C;

                    Double idblodouDBTHeatNow = _Floor.OutDBT_H.ToInputUnit2(UnitCode.TemperatureUnit);
                    Double idblodouWBTHeatNow = _Floor.OutWBT_H.ToInputUnit2(UnitCode.TemperatureUnit);
                    Double idblinDBTHeatNow = _Floor.InDBT_H.ToInputUnit2(UnitCode.TemperatureUnit);
                    Double idINdhumidityWetNewNow = _Floor.RelativeHumidity_H;

                    //A-制冷
                    Double dblModiAByToolDutClient = FloorCalculator.GetMatchCoefficientCoefficient(_Floor, 1, dbIDaUCapacityRatio, 1);
                    //A-制热
                    Double dblModiAByToolDutHeat = FloorCalculator.GetMatchCoefficientCoefficient(_Floor, 2, dbIDaUCapacityRatio, 1);

                    //A-制冷
                    Double dblModiAByToolDutClient2 = FloorCalculator.GetMatchCoefficientCoefficient(_Floor, 1, dbIDaUCapacityRatio, 2);
                    //A-制热
                    Double dblModiAByToolDutHeat2 = FloorCalculator.GetMatchCoefficientCoefficient(_Floor, 2, dbIDaUCapacityRatio, 2);

                    // A result of 3 resets only the first-variant A factors (last argument 1) to
                    // 1; the second variants keep their computed values.
                    int result = View_Common.GetUnitContainAHUByFloor(_Floor);
                    if (result == 3)
                    {
                        dblModiAByToolDutClient = 1;
                        dblModiAByToolDutHeat = 1;
                    }

                    System.Console.WriteLine("****************" + _Floor.FloorName + "制冷外机修正系数A" + dblModiAByToolDutClient);
                    System.Console.WriteLine("****************" + _Floor.FloorName + "制热外机修正系数A" + dblModiAByToolDutHeat);

                    #endregion

                    // Both outdoor paths receive the same factors in the same order: the A, B and
                    // C cooling values, the A, B and C heating values, then the second-variant A
                    // values.
                    if (project.CheckingMethod == 1)
                    {
                        #region 外机修正
                        AutoAdjustOdusDt(_Floor, project, _Floor.HeatingCool, dblModiAByToolDutClient, ConceitGModiByPipelineClient, CmrModiholdClient, dblModiAByToolDutHeat, ConceitHModiByPipelineClient, CmrModiStaClient, dblModiAByToolDutClient2, dblModiAByToolDutHeat2);
                        #endregion
                        // If the auto adjustment picked a different outdoor model, the whole
                        // calculation reruns so the B and C factors and the indoor units use the
                        // new model. The recursion stops once the selected ID no longer changes.
                        if (CmrODU.ID != _Floor.ViewODUSList.First().GetSelectModelItem().ID)
                            SelectorCalc(_Floor, project);
                    }
                    else
                    {
                        #region 外机修正
                        AdjustOdusDt(_Floor, project, _Floor.HeatingCool, dblModiAByToolDutClient, ConceitGModiByPipelineClient, CmrModiholdClient, dblModiAByToolDutHeat, ConceitHModiByPipelineClient, CmrModiStaClient, dblModiAByToolDutClient2, dblModiAByToolDutHeat2);
                        #endregion
                    }
                }
                // Stops after the outdoor block whether or not any outdoor views were present.
                watch.Stop();
                System.Console.WriteLine("****************" + _Floor.FloorName + "外机执行时间" + watch.ElapsedMilliseconds.ToString() + "毫秒");
                #endregion

                #region 调整分歧管制冷制热
                List<BranchUnit> LstBranchUnit = _Floor.BranchUnitList;
                List<BranchUnit> LstBranchUnitT = _Floor.BranchTUnitList;
                //分歧管
                if (LstBranchUnit.Count > 0 || LstBranchUnitT.Count > 0)
                {
                    SetBranchMakeChoice(_Floor, _Floor.HeatingCool, true);
                }
                #endregion

                #region 变冷媒配管

                //变冷媒配管
                List<ModeConvertUnit> LstModeConvert = _Floor.ModeConvertUnitList;
                // The auto path checks each mode-convert unit on its own, while the manual path
                // checks the whole floor in one call.
                if (LstModeConvert.Count > 0)
                {
                    if (project.CheckingMethod == 1)
                    {
                        foreach (ModeConvertUnit mcu in _Floor.ModeConvertUnitList)
                        {
                            AutoCheckModeConvert(_Floor, project, mcu);
                        }
                    }
                    else
                    {
                        CheckModeConvert(_Floor, project);
                    }
                }

                #endregion

                // Runs whether or not the floor has any mode-convert units.
                ValidIdusModeConvert(_Floor, project);

                #region 室内机 外机_Floor.ViewOIDU更改

                // Comes after every adjustment so that room values and indoor layout pictures
                // reflect the final models.
                foreach (RoomUnit _RoomUnit in _Floor.AllRoomUnit)
                {
                    //计算房间值
                    CalculatorRoomResultValue(_RoomUnit);

                    //刷新室内机分布图
                    RefreshIdusPic(_RoomUnit);
                }

                #endregion
            }
            catch (Exception er)
            {
                // The exception is only logged and not rethrown, so the caller gets no signal that
                // the calculation stopped partway.
                Logger.Write("BurthenCalc类中，空调设备选型计算过程有异常;SelectorCalc()." + er.ToString());
            }
        }
    }
}
