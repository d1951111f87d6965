/*
 * Wraps one outdoor unit (ODACUnit) for outdoor-unit selection and keeps the values the selection
 * works with: the chosen model rows, loads, PI values, capacity percentages, piping length and
 * elbow count. Several accessors write through to OUT_Unit. Reading SelectedModelItem copies the
 * first row's name and customer model onto the unit, and setting BranchLength or CurveNum updates
 * the unit's piping fields. So OUT_Unit must be assigned before those members are used. The shared
 * View_Common.CurProjectInfo is set by the three-argument constructor and read by
 * SelectedModelItem, GetList and GetSelectModelItem. The static members pass their work to helper
 * classes.
 */
using System;
using System.Collections.Generic;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Room;
using AlteVan;
using VALVAFEN.Project;

namespace VALVAFEN.ModelView
{
    /// <summary>
    /// Marked serializable so that instances, together with the unit and tables they reference, can
    /// go through binary serialization.
    /// </summary>
    [Serializable]
    public class View_ODUS : ICloneable
    {
        /// <summary>
        /// Starts at 0 until a caller sets a rated capacity percentage.
        /// </summary>
        private double capacityPercent = 0;
        /// <summary>
        /// Starts at 0.5, so the alarm threshold applies without further setup.
        /// </summary>
        private double capacityPercentMin = 0.5;
        ODACUnit outUnit;
        public ODACUnit OUT_Unit
        {
            get { return outUnit; }
            set { outUnit = value; }
        }
        /// <summary>
        /// This constructor leaves both OUT_Unit and Components null.
        /// </summary>
        public View_ODUS()
        {
        }

        /// <summary>
        /// Starts as an empty odus table, so ImgItemsList is never null unless a caller assigns
        /// null.
        /// </summary>
        private db5DataSet.odusDataTable _lstImgItems = new db5DataSet.odusDataTable();

        private List<BranchUnit> _lstBranchOfOdus = new List<BranchUnit>();
        /// <summary>
        /// 图片列表
        /// </summary>
        public db5DataSet.odusDataTable ImgItemsList
        {
            get { return _lstImgItems; }
            set { _lstImgItems = value; }
        }
        /// <summary>
        /// 连接的分歧部件列表
        /// </summary>
        public List<BranchUnit> BranchsOfOdus
        {
            get { return _lstBranchOfOdus; }
            set { _lstBranchOfOdus = value; }
        }

        /// <summary>
        /// Starts Components as an empty list, unlike the parameterless constructor.
        /// </summary>
        public View_ODUS(ODACUnit unit)
        {
            OUT_Unit = unit;
            Components = new List<string>();
        }
        /// <summary>
        /// The project is stored in the static View_Common.CurProjectInfo, so it replaces the
        /// current project for every other instance too. The unit also takes the floor's id.
        /// </summary>
        public View_ODUS(ODACUnit unit, ProjectInfo project, Floor floor)
        {
            OUT_Unit = unit;
            View_Common.CurProjectInfo = project;
            Components = new List<string>();
            OUT_Unit.FloorId = floor.FloorId;
        }
        /// <summary>
        /// 浅拷贝
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares this instance's ODACUnit,
            // data tables and lists.
            return this.MemberwiseClone();
        }
        private bool isHandChoose;
        /// <summary>
        /// 用户是否手工选择室外机型号
        /// </summary>
        public bool IsHandChoose
        {
            get { return isHandChoose; }
            set { isHandChoose = value; }
        }

        private double actualBurthen;
        /// <summary>
        /// 室外机实际负荷值
        /// </summary>
        public double ActualBurthen
        {
            get { return actualBurthen; }
            set { actualBurthen = value; }
        }

        private double actualBurthenH;
        /// <summary>
        /// 室外机实际负荷值
        /// </summary>
        public double ActualBurthenH
        {
            get { return actualBurthenH; }
            set { actualBurthenH = value; }
        }

        private double actualBurthenSH;
        /// <summary>
        /// 室外机实际冷量负荷值
        /// </summary>
        public double ActualBurthenSH
        {
            get { return actualBurthenSH; }
            set { actualBurthenSH = value; }
        }

        private double actualPIH;
        /// <summary>
        /// 实际制热PI值
        /// </summary>
        public double ActualPI_H
        {
            get { return actualPIH; }
            set { actualPIH = value; }
        }

        private double actualPI;
        /// <summary>
        /// 实际PI值
        /// </summary>
        public double ActualPI
        {
            get { return actualPI; }
            set { actualPI = value; }
        }

        private string systemDIYName;
        /// <summary>
        /// Sybolidentifier
        /// </summary>
        public string strSystemDIYName
        {
            get { return systemDIYName; }
            set { systemDIYName = value; }
        }

        /// <summary>
        /// 末端盒子文件数据行
        /// </summary>
        private db5DataSet.odusDataTable selectedModelItem = new db5DataSet.odusDataTable();
        public db5DataSet.odusDataTable SelectedModelItem
        {
            get
            {
                // Reading this property has a side effect: when at least one row exists, the first
                // row overwrites the unit's Name and Model.
                if (selectedModelItem != null && selectedModelItem.Rows.Count > 0)
                {
                    db5DataSet.odusRow row = selectedModelItem.Rows[0] as db5DataSet.odusRow;
                    // Chinese projects use NameCN, all others use Name. Model always takes
                    // NameCustomer.
                    OUT_Unit.Name = View_Common.CurProjectInfo.IsChina ? row.NameCN : row.Name;
                    OUT_Unit.Model = row.NameCustomer;
                }

                return selectedModelItem;
            }
            set { selectedModelItem = value; }
        }


        /// <summary>
        /// 配管长度
        /// </summary>
        private double _BranchLength = 0;
        public double BranchLength
        {
            get { return _BranchLength; }
            // The value is also stored on the unit as PipingLength, so both stay in step.
            set { _BranchLength = value; OUT_Unit.PipingLength = value; }
        }

        /// <summary>
        /// 弯头数
        /// </summary>
        private int _CurveNum = 0;
        public int CurveNum
        {
            get { return _CurveNum; }
            // The value is also stored on the unit as ElbowPipe.
            set { _CurveNum = value; OUT_Unit.ElbowPipe = value; }
        }
        private double pressure;
        /// <summary>
        /// 铜管压力
        /// </summary>
        public double odusPressure
        {
            get { return pressure; }
            set { pressure = value; }
        }

        private double resultBurthen;
        /// <summary>
        /// 计算结果负荷值
        /// </summary>
        public double ReusltBurthen
        {
            get { return resultBurthen; }
            set { resultBurthen = value; }
        }

        /// <summary>
        /// 室外机额定容量百分比
        /// </summary>
        public double CapacityPercent
        {
            get { return capacityPercent; }
            set { capacityPercent = value; }
        }

        private double curCapacityPercent;
        /// <summary>
        /// 实际容量百分比
        /// </summary>
        public double CurCapacityPercent
        {
            get { return curCapacityPercent; }
            set { curCapacityPercent = value; }
        }

        /// <summary>
        /// 获取室外机规格列表
        /// </summary>
        /// <param name="floor">楼层</param>
        /// <param name="iSeriesID">室外机系列号</param>
        /// <returns></returns>
        public object GetList(Floor floor, int iSeriesID)
        {
            // The floor's heat-pump setting is cast to short to serve as the rank filter.
            short is_hpRank = (short)floor.IsHeatPump;
            // RemoveNotNumber strips the floor's Frequency text before ConvertDouble turns it into
            // the frequency filter.
            double freqMode = Utiltity.ConvertDouble(Utiltity.RemoveNotNumber(floor.Frequency));
            string series = OutdoorHelper.GetOdusSeriesByOutdoorId(iSeriesID);
            // Queries outdoor models by region, setting area, series, frequency, heat-pump rank
            // and metric flag, and returns the helper's result without changing it.
            return ODUSHelper.GetList(View_Common.CurProjectInfo.IsChina, LocalSetting.SettingPar.AREA, series, freqMode, is_hpRank, View_Common.CurProjectInfo.IsMetric);
        }

        public db5DataSet.odusRow GetSelectModelItem()
        {
            // Going through the SelectedModelItem getter also refreshes the unit's Model from the
            // first row.
            if (SelectedModelItem.Rows.Count > 0)
            {
                db5DataSet.odusRow newOdus = SelectedModelItem.Rows[0] as db5DataSet.odusRow;
                OUT_Unit.Name = View_Common.CurProjectInfo.IsChina ? newOdus.NameCN : newOdus.Name;
                // For area "2" only, the model is looked up by its English Name in the odus_im
                // data. When a match is found, its cooling and heating capacities overwrite those
                // on the selected row itself, so later reads of that row see the replaced values.
                if (View_Common.CurProjectInfo.AreaId == "2")
                {
                    db5DataSet.odus_imRow imRow = odus_imHelper.getoudsByName(newOdus.Name);
                    if (imRow != null)
                    {
                        newOdus.CoolCap = Utiltity.ConvertDouble(imRow.CoolCap);
                        newOdus.HeatCap = Utiltity.ConvertDouble(imRow.HeatCap);
                    }
                }
                return newOdus;
            }
            // Returns null when no model row has been selected.
            return null;
        }


        /// <summary>
        /// 室外机零部件列表
        /// </summary>
        private List<string> components;
        /// <summary>
        /// 室外机零部件列表
        /// </summary>
        public List<string> Components
        {
            get { return components; }
            set { components = value; }
        }



        /// <summary>
        /// 室外机实际容量 / 需求容量,各种容量的比值要在  0.5级别上。
        /// 实际容量/未修正的额定容量 小于CapacityPercentMin时报警
        /// </summary>
        public double CapacityPercentMin
        {
            get { return capacityPercentMin; }
            set { capacityPercentMin = value; }
        }
        /// <summary>
        /// 根据机种名称和系列名称，获得修正Id
        /// </summary>
        public static int GetModifySortIdByOdus(string sericsName, string modelName)
        {
            // Delegates to ModityIdHelper. The id it returns is the sortId that GetModifyCap
            // expects.
            return ModityIdHelper.GetSortId(sericsName, modelName);
        }
        /// <summary>
        /// 冷量或制热量数值修正系数
        /// </summary>
        /// <param name="sortId">系列汇总Id，所有系列有16种修正方法</param>
        /// <param name="inDB">室内侧干纲温度</param>
        /// <param name="outDB">室外侧干纲温度</param>
        /// <param name="i_prcent">0:实际负荷系数与额定负荷系数的常收，输出系数</param>
        /// <param name="type">0:冷量  1：制热量</param>
        /// <returns></returns>
        internal static double GetModifyCap(int sortId, double inDB, double outDB, double i_prcent, int type)
        {
            // Delegates to OdusModifyHelper without changing any argument.
            return OdusModifyHelper.GetCapByParam(sortId, inDB, outDB, i_prcent, type);
        }
        /// <summary>
        /// 移除室外机时将其图片文件名重置为默认值
        /// </summary>
        internal static void ResetOdus(ODACUnit delOdac)
        {
            // The unit is changed in place, so anything still holding this unit sees the default
            // image file name.
            delOdac.ImgFileName = "odus.png";
        }
    }
}
