/*
 * Holds the selection state of one indoor unit (IN_Unit) and the rules that pick its model. The
 * SelectedModelItem getter and the BranchLength, CurveNum and strSystemDIYName setters copy values
 * into IN_Unit, so IN_Unit should be set before they run. GetRecommandList and
 * GetNewWindloadListByWindVol split a room's cooling, heating or air-flow load over a growing unit
 * count until some candidate rows qualify. That count starts from what CanReduceDesignIDUCount
 * returns, which may be lower than the design count. The pressure filters then narrow candidates
 * by static pressure through IsPressureSatify, CheckFreshAirStaticPressure and
 * WhichSeriesSatisfyPressure. Most methods read shared settings from View_Common.CurrentFloor,
 * View_Common.CurProjectInfo and LocalSetting.SettingPar.AREA.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.Room;
using IxdaRa;
using GarsaLin.Common;
using AlteVan;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using idusRow = AlteVan.db5DataSet.idusRow;
using IdusPressureItemRow = AlteVan.db5DataSet.IdusPressureItemRow;
using IdusPressureRow = AlteVan.db5DataSet.IdusPressureRow;
using IndoorSerialDataTable = AlteVan.db5DataSet.IndoorSerialDataTable;
using RoomRow = AlteVan.db5DataSet.RoomRow;

namespace VALVAFEN.ModelView
{
    /// <summary>
    /// One indoor unit as seen by the selection screens. It pairs the IDACUnit with its chosen
    /// model table, piping inputs and the load results, and it implements ICloneable through a
    /// shallow copy.
    /// </summary>
    public class View_IDUS : ICloneable
    {
        public string HandSelectMsg { get; set; }
        //修正值
        public double Modification = 1;
        //去设定的机型
        private db5DataSet.idusDataTable selectedModelItem = new db5DataSet.idusDataTable();
        /// <summary>
        /// 是否是冷媒分支配管
        /// </summary>
        private bool isCoolBurthen = true;
        /// <summary>
        /// 液配管长
        /// </summary>
        private double _BranchLength = 0;
        /// <summary>
        /// 弯头数量
        /// </summary>
        private int _CurveNum = 0;
        /// <summary>
        /// 液配管高低差
        /// </summary>
        private double dFallHeight = 0d;
        /// <summary>
        /// 固定内机系统DIY名称
        /// </summary>
        private string _strSystemDIYName = "";

        private List<IdacController> idacControllerList = new List<IdacController>();

        /// <summary>
        /// Series table cached on first use by IDUSeriesJump and reused by later calls on the same
        /// instance, so each instance loads it at most once.
        /// </summary>
        private IndoorSerialDataTable _indoorSerialData = null;
        /// <summary>
        /// Leaves IN_Unit null. BranchLength and CurveNum write into IN_Unit without a null check,
        /// and the SelectedModelItem getter does too once its table has rows, so callers using this
        /// constructor must assign IN_Unit before touching them.
        /// </summary>
        public View_IDUS()
        {
        }
        /// <summary>
        /// IsNewWind comes from the unit's IsWindIDUS flag; 1 marks fresh air. SystemNum is written
        /// to the backing field directly, not through the strSystemDIYName setter, so
        /// IN_Unit.UnitFlag is left as it is.
        /// </summary>
        public View_IDUS(IDACUnit inUnit)
        {
            this.IN_Unit = inUnit;
            this.IsNewWind = inUnit.IsWindIDUS;
            _strSystemDIYName = inUnit.SystemNum;
        }

        /// <summary>
        /// Also assigns the static View_Common.CurProjectInfo, which changes the project that every
        /// other View_IDUS reads, for example GetSelectModelItem's area check. It links the unit to
        /// the room through RoomUnitId and sets IsRoomcheck, which only this constructor sets here.
        /// </summary>
        public View_IDUS(IDACUnit inUnit, ProjectInfo curProject, Floor floor, RoomUnit roomUnit)
        {
            View_Common.CurProjectInfo = curProject;
            this.IN_Unit = inUnit;
            IN_Unit.RoomUnitId = roomUnit.UnitId;
            this.IsNewWind = inUnit.IsWindIDUS;
            this.IsRoomcheck = true;
            _strSystemDIYName = inUnit.SystemNum;
        }
        /// <summary>
        /// 所选风量等详细信息
        /// </summary>
        public IDACUnit IN_Unit { get; set; }
        /// <summary>
        /// 是否手动选择机型
        /// </summary>
        public bool IsHandChoose { get; set; }

        public bool IsRoomcheck { set; get; }
        /// <summary>
        /// NDX液配管管路（多区域）
        /// </summary>
        public string PipingName { get; set; }
        /// <summary>
        /// 所接室外机型号（室外机选型应用时写入）
        /// </summary>
        public string OUModel { get; set; } = "";
        /// <summary>
        /// 位置名称：所选室内机的位置名称
        /// </summary>
        public string PosiName { get { return IN_Unit == null ? null : IN_Unit.unitPosiName; } }

        /// <summary>
        /// Table of chosen models, of which only the first row is used.
        /// </summary>
        public db5DataSet.idusDataTable SelectedModelItem
        {
            // Reading has a side effect: whenever the table has a row, the first row's Name and
            // NameCustomer are copied into IN_Unit.Name and IN_Unit.Model, so IN_Unit must not be
            // null at that point.
            get
            {
                if (selectedModelItem != null && selectedModelItem.Rows.Count > 0)
                {
                    db5DataSet.idusRow row = selectedModelItem.Rows[0] as db5DataSet.idusRow;
                    //设置室内机名称
                    IN_Unit.Name = row.Name;

                    IN_Unit.Model = row.NameCustomer;
                }
                return selectedModelItem;
            }
            set
            {
                selectedModelItem = value;
            }
        }

        /// <summary>
        /// Returns the first selected row, or null when the table is empty. Reading
        /// SelectedModelItem here also refreshes IN_Unit.Name and IN_Unit.Model.
        /// </summary>
        public db5DataSet.idusRow GetSelectModelItem()
        {
            if (SelectedModelItem.Rows.Count > 0)
            {
                db5DataSet.idusRow row = SelectedModelItem.Rows[0] as db5DataSet.idusRow;
                //设置室内机名称
                IN_Unit.Name = row.Name;
                
                // Needs View_Common.CurProjectInfo to be set. For area id "2" the rated values are
                // looked up by name, frequency and cooling capacity and written into the row
                // itself. Anyone reading the same row from SelectedModelItem afterwards sees the
                // replaced CoolCap, HeatCap, Breaker and PLineDia.
                if (View_Common.CurProjectInfo.AreaId == "2")//台湾区域
                {
                    //台湾区域下的额定参数有变化
                    db5DataSet.idus_imRow rowNew = idus_imHelper.getidusByNameCap2(row.Name, row.Freq.ToString(), row.CoolCap);
                    // No match in the lookup leaves the catalogue values unchanged.
                    if (rowNew != null)
                    {
                        row.CoolCap = Utiltity.ConvertDouble(rowNew.CoolCap);
                        row.HeatCap = Utiltity.ConvertDouble(rowNew.HeatCap);
                        row.Breaker = rowNew.Breaker;
                        row.PLineDia = Utiltity.ConvertDouble(rowNew.PLineDia);
                    }
                }

                return row;
            }
            return null;
        }
        /// <summary>
        /// 实际冷负荷
        /// </summary>
        public double ActualBurthen { get; set; }
        public double ActualBurthenH { get; set; }
        public double ActualBurthenSH { get; set; }
        /// <summary>
        /// 实际制冷能力指数
        /// </summary>
        public double ActualPI { get; set; }
        public double ActualPI_H { get; set; }
        /// <summary>
        /// 低静压风管
        /// </summary>
        public bool IsFan
        {
            // True for duct-like series: any serial containing "Duct", plus "AirHandle" and
            // "UpperConcealedFloorStanding". False when IN_Unit is null. The pressure filters use
            // it to choose pressure table type 0 (true) or 1 (false).
            get
            {
                if (IN_Unit != null)
                {
                    return IN_Unit.Serial.Contains("Duct")
                        || IN_Unit.Serial == "AirHandle"
                        || IN_Unit.Serial == "UpperConcealedFloorStanding"
                        ;
                }
                return false;
            }
        }
        /// <summary>
        /// 是否是冷媒分支配管
        /// </summary>
        /// <returns></returns>
        public bool IsCoolBurthen
        {
            get
            {
                return isCoolBurthen;
            }
            set
            {
                isCoolBurthen = value;
            }
        }

        /// <summary>
        /// 液配管长
        /// </summary>
        /// <returns></returns>
        public double BranchLength
        {
            get
            {
                return _BranchLength;
            }
            // Mirrors the length into IN_Unit.PipingLength; IN_Unit must be set first.
            set
            {
                _BranchLength = value;
                IN_Unit.PipingLength = value;
            }
        }

        /// <summary>
        /// 弯头数量
        /// </summary>
        public int CurveNum
        {
            get
            {
                return _CurveNum;
            }
            // Mirrors the count into IN_Unit.ElbowPipe; IN_Unit must be set first.
            set
            {
                _CurveNum = value;
                IN_Unit.ElbowPipe = value;
            }
        }

        /// <summary>
        /// 液配管高低差
        /// </summary>
        /// <returns></returns>
        public double FallHeight
        {
            get
            {
                return dFallHeight;
            }
            set
            {
                dFallHeight = value;
            }
        }

        /// <summary>
        /// 固定内机系统DIY名称
        /// </summary>
        public string strSystemDIYName
        {
            get
            {
                return _strSystemDIYName;
            }
            // Mirrors the name into IN_Unit.UnitFlag only when IN_Unit exists; otherwise only the
            // field changes.
            set
            {
                _strSystemDIYName = value;
                if (IN_Unit != null)
                {
                    IN_Unit.UnitFlag = value;
                }
            }
        }
        /// <summary>
        /// 所选机型的冷负荷
        /// </summary>
        public double ResultBurthenC { get; set; }
        /// <summary>
        /// 所选机型的热负荷
        /// </summary>
        public double ResultBurthenH { get; set; }
        /// <summary>
        /// 所选机型的风量
        /// </summary>
        public double ResultBruthenWind { get; set; }
        /// <summary>
        /// 是否为新风（1：新风）
        /// </summary>
        public int IsNewWind { get; set; }

        public List<IdacController> IdacControllerList
        {
            get
            {
                return idacControllerList;
            }
            set
            {
                idacControllerList = value;
            }
        }

        /// <summary>
        /// 面积的处理
        /// </summary>
        /// <param name="room"></param>
        /// <param name="d_Value"></param>
        /// <param name="tfCool"></param>
        /// <returns></returns>
        public double CalAreaBurthen(Room.RoomUnit room, double d_Value, bool tfCool)
        {
            //冷负荷
            double rountBurthen = 0;
            // Converts an area-based load value into a capacity or air-flow total. Area is first
            // taken out to the display unit and back into the input unit. For units that are not
            // fresh air with IsRoomArea set, d_Value is read per 1000 and multiplied by the area.
            // Example: 200 over 30 area units gives 0.2 × 30 = 6, which is then passed through
            // ToInputUnit4 for capacity. Without IsRoomArea, the stored RoomBurthen is returned
            // unconverted.
            double actualBurthen = 0;
            //转化单位
            double d_Area = UnitConversion.GetInputUnit(UnitCode.AreaUnit, room.Area.ToOutputUnit(UnitCode.AreaUnit), false, false, false);
            double dNewAreaBurden = room.Area.ToInputUnit2(UnitCode.AreaUnit);
            if (IsNewWind != 1)//不为新风的处理
            {
                if (room.IsRoomArea)
                {
                    actualBurthen = d_Value / 1000;
                }
                else
                {
                    //返回房间负荷
                    return room.RoomBurthen;
                }

                //计算冷负荷
                rountBurthen = actualBurthen * d_Area;
            }
            else//新风的处理
            {
                // Fresh-air units skip both the division by 1000 and the IsRoomArea check.
                // Example: 2 per area unit over 30 gives 60, converted as air volume rather than
                // capacity.
                actualBurthen = d_Value;
                rountBurthen = actualBurthen * d_Area;
                return rountBurthen.ToInputUnit4(UnitCode.WindVol);
            }

            return rountBurthen.ToInputUnit4(UnitCode.CapacityUnit);
        }
        /// <summary>
        /// 筛选机型
        /// </summary>
        /// <param name="strSerial"></param>
        /// <returns></returns>
        public List<idusRow> GetListBySerices(String strSerial)
        {
            List<idusRow> lstIdusRow;
            // Catalogue query filters are taken from the current floor: frequency as a number,
            // heat-pump flag and plug area id. The last flag is true only when the local AREA
            // setting is "2".
            string strTmpFreq4DB = View_Common.CurrentFloor.Frequency.ToNumber();
            short heating = (short)View_Common.CurrentFloor.IsHeatPump;
            string strAreaID = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(View_Common.CurrentFloor);
            bool isNewSPLimt = (VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2");
            lstIdusRow = AlteVan.IDUSHelper.GetIDUSRowByRClassAndSeries(View_Common.CurProjectInfo.IsChina, heating, strSerial, strAreaID, Utiltity.ConvertDouble(strTmpFreq4DB), isNewSPLimt);
            return lstIdusRow;
        }

        /// <summary>
        /// 添加机型
        /// </summary>
        /// <param name="ltList"></param>
        /// <param name="CoolHeat"></param>
        /// <param name="dResultBruthenC"></param>
        /// <param name="dMax_C"></param>
        /// <param name="e_modify_c"></param>
        /// <param name="douMaxModify_SH_C"></param>
        /// <param name="dResultBruthenH"></param>
        /// <param name="dMax_H"></param>
        /// <param name="e_modify_H"></param>
        /// <returns></returns>
        public bool AddIduFlag(List<idusRow> ltList, int CoolHeat, double dResultBruthenC, double dMax_C,
            double e_modify_c, double douMaxModify_SH_C, double dResultBruthenH, double dMax_H, double e_modify_H)
        {
            // True means the candidates cannot cover the per-unit load, so another unit is needed.
            // An empty list sets true, but the load checks below still run and can only add
            // further true results. CoolHeat 0 checks cooling, 1 checks heating and 2 checks both.
            // Any other value leaves only the empty-list test.
            bool flag = false;
            //没有设备可选
            if (!(ltList.Count > 0))
            {
                flag = true;
            }
            //获取制冷能力冷房时
            //IDU制冷工况能力×制冷温度修正×制冷配管长度修正×制冷配管高低差修正≥IDU制冷能力计算值
            if (CoolHeat == 0)
            {
                //为室内机冷量的设备可选
                if (dResultBruthenC > Utiltity.ConvertDouble(dMax_C * e_modify_c * douMaxModify_SH_C,2))
                {
                    // Example: dMax_C 7.1 × 0.9 × 1.0 = 6.39, so a per-unit load of 6.5 returns
                    // true. The capacity product is rounded to 2 decimals and must be strictly
                    // smaller than the load; an equal load is covered.
                    flag = true;
                }
            }
            //IDU制热工况能力×制热室外温度修正×制热配管长度修正×制热配管高低差修正≥IDU制热能力计算值
            else if (CoolHeat == 1)
            {
                //为室内机热量的设备可选
                if (dResultBruthenH > Utiltity.ConvertDouble(dMax_H * e_modify_H,2))
                {
                    flag = true;
                }
            }
            else if (CoolHeat == 2)
            {
                // Combined mode flags the shortfall when either cooling or heating is short, not
                // only when both are.
                if ((dResultBruthenC > Utiltity.ConvertDouble(dMax_C * e_modify_c * douMaxModify_SH_C, 2)) ||
                    ((dResultBruthenH > Utiltity.ConvertDouble(dMax_H * e_modify_H,2))))
                {
                    flag = true;
                }
            }
            return flag;
        }



        /// <summary>
        /// 判断该型号的风量是否在风量区间
        /// </summary>
        /// <param name="lvm"></param>
        /// <param name="strIduName"></param>
        /// <returns>true 区间内                 false 区间外</returns>
        public bool CheckGMVNDXWindVol(double dWindVol, String strIduName)
        {
            // The configuration table is rebuilt from the pressure tables on every call. The first
            // row with the trimmed name decides. Both limits are converted to int, and the range
            // is inclusive: WindA 500, WindB 1000 accepts 500 and 1000. An unknown name returns
            // false.
            bool bRet = false;
            DataTable dtTempConf = GetNDXSPConfig();
            DataRow[] foundRows = dtTempConf.Select(string.Format("Name = '{0}'", strIduName.Trim()));
            if (foundRows.Length > 0)
            {
                DataRow rowPre = foundRows[0];
                if (dWindVol >= Utiltity.ConvertInt(rowPre["WindA"]) && dWindVol <= Utiltity.ConvertInt(rowPre["WindB"])) bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 判断该型号的风量是否在风量区间
        /// </summary>
        /// <param name="lvm"></param>
        /// <param name="strIduName"></param>
        /// <returns>true 区间内                 false 区间外</returns>
        public bool CheckGMVNDXWindVol(double dWindVol, String strIduName, out bool tfBig, out bool tfSmall)
        {
            // Same range test as the two-argument overload, but it reports which side missed. A
            // value inside returns true at once with both flags false. Above WindB sets tfBig,
            // below WindA sets tfSmall, and both return false. An unknown name leaves everything
            // false.
            tfBig = false;
            tfSmall = false;
            bool bRet = false;
            DataTable dtTempConf = GetNDXSPConfig();
            DataRow[] foundRows = dtTempConf.Select(string.Format("Name = '{0}'", strIduName.Trim()));
            if (foundRows.Length > 0)
            {
                DataRow rowPre = foundRows[0];
                if (dWindVol >= Utiltity.ConvertInt(rowPre["WindA"]) && dWindVol <= Utiltity.ConvertInt(rowPre["WindB"]))
                    return true;

                if (dWindVol > Utiltity.ConvertInt(rowPre["WindB"])) tfBig = true;
                if (dWindVol < Utiltity.ConvertInt(rowPre["WindA"])) tfSmall = true;
            }
            return bRet;
        }

        /// <summary>
        /// 判断该功能的风量是否在压力区间
        /// </summary>
        /// <param name="lvm"></param>
        /// <param name="strIduName"></param>
        /// <returns>true 区间内                 false 区间外</returns>
        public bool CheckGMVNDXStaticPressure(double dWindVol, String strIduName, double dStaticPressure, out byte bytCompareInput)
        {
            // 0 means inside the range or model not found; 1 means below the lower line; 2 means
            // above the upper line.
            bytCompareInput = 0;//不区分施工方设定在区间内还是区间外
            bool bRet = false;
            DataTable dtTempConf = GetNDXSPConfig();
            DataRow[] foundRows = dtTempConf.Select(string.Format("Name = '{0}'", strIduName.Trim()));
            if (foundRows.Length > 0)
            {
                DataRow rowPre = foundRows[0];
                // Both limits are straight lines over air flow: the lower one runs from PLA at
                // WindA to PLB at WindB, the upper one from PHA to PHB. Example: WindA 500, WindB
                // 1000, PLA 50, PLB 100, PHA 150, PHB 250 and a flow of 750 give a fraction of
                // 0.5, so the range is 75 to 200.
                double dPLMin = (dWindVol - Utiltity.ConvertDouble(rowPre["WindA"])) / (Utiltity.ConvertDouble(rowPre["WindB"]) - Utiltity.ConvertDouble(rowPre["WindA"])) * (Utiltity.ConvertDouble(rowPre["PLB"]) - Utiltity.ConvertDouble(rowPre["PLA"])) + Utiltity.ConvertDouble(rowPre["PLA"]);
                double dPLMax = (dWindVol - Utiltity.ConvertDouble(rowPre["WindA"])) / (Utiltity.ConvertDouble(rowPre["WindB"]) - Utiltity.ConvertDouble(rowPre["WindA"])) * (Utiltity.ConvertDouble(rowPre["PHB"]) - Utiltity.ConvertDouble(rowPre["PHA"])) + Utiltity.ConvertDouble(rowPre["PHA"]);
                // All three values are rounded to 2 decimals before comparing. With the example
                // range 75 to 200, a pressure of 60 returns false with bytCompareInput 1, and 210
                // returns false with 2.
                if (Utiltity.ConvertDouble(dStaticPressure, 2) >= Utiltity.ConvertDouble(dPLMin, 2) && Utiltity.ConvertDouble(dStaticPressure, 2) <= Utiltity.ConvertDouble(dPLMax, 2)) bRet = true;
                else if (Utiltity.ConvertDouble(dPLMin, 2) > Utiltity.ConvertDouble(dStaticPressure, 2)) bytCompareInput = 1;
                else if (Utiltity.ConvertDouble(dStaticPressure, 2) > Utiltity.ConvertDouble(dPLMax, 2)) bytCompareInput = 2;
            }
            return bRet;
        }

        /// <summary>
        /// 判断该功能的风量是否在压力区间
        /// </summary>
        /// <param name="lvm"></param>
        /// <param name="strIduName"></param>
        /// <returns>true 区间内                 false 区间外</returns>
        public bool CheckFreshAirStaticPressure(double dWindVol, String strIduName, double dStaticPressure, ref Dictionary<string, string> dicMsg)
        {
            // Used for models whose names start with "VALVAFEN-NDX". The first pressure item whose
            // Model equals the name exactly supplies a capacity range and two '~' texts. No match
            // returns false and adds no message.
            bool bRet = false;
            List<IdusPressureItemRow> presItemRowLst = IdusPressureHelper.GetIdusPressureItemDataTable();
            var pre = presItemRowLst.FirstOrDefault(v => v.Model == strIduName);
            if (pre != null)
            {
                double dPressureMin = Utiltity.ConvertDouble(pre.CapacityMin);
                double dPressureMax = Utiltity.ConvertDouble(pre.CapacityMax);
                string[] arrPLMinMax = pre.DefaultPressure.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                string[] arrPHMinMax = pre.Pressure_Optional.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                // This exits when either field splits into neither one nor two parts. A single
                // value is used as both ends, as GetNDXSPConfig does.
                if (arrPLMinMax.Length == 0 || arrPLMinMax.Length > 2 || arrPHMinMax.Length == 0 || arrPHMinMax.Length > 2)
                    return false;


                // For "a~b" the first part goes into the ...Max variable and the last into ...Min.
                // The formula below therefore runs from a at CapacityMin to b at CapacityMax. A
                // single value "a" gives a flat line at a.
                double dPLMin = Utiltity.ConvertDouble(arrPLMinMax[arrPLMinMax.Length - 1]);
                double dPLMax = Utiltity.ConvertDouble(arrPLMinMax[0]);
                double dPHMin = Utiltity.ConvertDouble(arrPHMinMax[arrPHMinMax.Length - 1]);
                double dPHMax = Utiltity.ConvertDouble(arrPHMinMax[0]);
                // Example: CapacityMin 500, CapacityMax 1000, DefaultPressure "50~100",
                // Pressure_Optional "150~250" and a flow of 750 give a fraction of 0.5, so dMinP
                // is 75 and dMaxP is 200.
                double dMinP = (dWindVol - dPressureMin) / (dPressureMax - dPressureMin) * (dPLMin - dPLMax) + dPLMax;
                double dMaxP = (dWindVol - dPressureMin) / (dPressureMax - dPressureMin) * (dPHMin - dPHMax) + dPHMax;

                // Only the first range computed for a model is kept. It is stored before the plug
                // conversion below, as "min~max" rounded to 2 decimals;
                // getIDUDataSatisfyPressure_NewWind parses it back later.
                if (!dicMsg.ContainsKey(strIduName))
                {
                    dicMsg.Add(strIduName, string.Format("{0}~{1}", Utiltity.ConvertDouble(dMinP, 2), Utiltity.ConvertDouble(dMaxP, 2)));
                }

                // With an active plug configuration, the limits go through ToInputUnit5 so that
                // they are on the same footing as the stored static pressure before the output
                // conversion.
                if (PlugConfig.IsActive(View_Common.CurrentFloor))
                {
                    //真实值转化成原始数据：发送指令用
                    dMinP = dMinP.ToInputUnit5(UnitCode.PressureUnit);
                    dMaxP = dMaxP.ToInputUnit5(UnitCode.PressureUnit);
                }

                //华氏 国际单位 修正
                double dOutputMin = dMinP.ToOutputUnit(UnitCode.PressureUnit);
                double dOutputMax = dMaxP.ToOutputUnit(UnitCode.PressureUnit);
                //真实机器值
                double dStatic = dStaticPressure.ToOutputUnit(UnitCode.PressureUnit);
                if (Utiltity.ConvertDouble(dStatic, 2) >= Utiltity.ConvertDouble(dOutputMin, 2) &&
                    Utiltity.ConvertDouble(dStatic, 2) <= Utiltity.ConvertDouble(dOutputMax, 2)) bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Builds an in-memory table with one row per pressure item that belongs to a type-2
        /// pressure table of the plug area id. Rows follow the order of the pressure tables, so for
        /// duplicate model names the callers' foundRows[0] picks the first one added. Columns added
        /// by name only are string columns, so the callers convert the values back on read.
        /// </summary>
        private DataTable GetNDXSPConfig()
        {
            string strAreaID = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(View_Common.CurrentFloor);
            bool isNewSPLimt = (VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2");
            List<IdusPressureRow> presRowLst = IdusPressureHelper.GetIdusPressureDataTable(Utiltity.ConvertInt(strAreaID), 2);

            List<IdusPressureItemRow> lstPressureItem = IdusPressureHelper.GetIdusPressureItemDataTable();

            DataTable dtTempConf = new DataTable();
            dtTempConf.Columns.Add("Name");
            dtTempConf.Columns.Add("WindA");
            dtTempConf.Columns.Add("WindB");
            dtTempConf.Columns.Add("PLA");
            dtTempConf.Columns.Add("PLB");
            dtTempConf.Columns.Add("PHA");
            dtTempConf.Columns.Add("PHB");

            presRowLst.ForEach(p =>
            {
                List<IdusPressureItemRow> lstItemRow = lstPressureItem.Where(o => o.IdusPressureId == p.ID).ToList();
                lstItemRow.ForEach(rowItem =>
                {
                    DataRow rowP = dtTempConf.NewRow();
                    rowP["Name"] = rowItem.Model;
                    rowP["WindA"] = rowItem.CapacityMin;
                    rowP["WindB"] = rowItem.CapacityMax;
                    string[] tmpP;

                    // "a~b" fills the A and B columns with a and b; any part after a second '~' is
                    // dropped. A plain value fills both columns, which makes the range a single
                    // point.
                    if (rowItem.DefaultPressure.Contains("~"))
                    {
                        tmpP = rowItem.DefaultPressure.Split('~');
                        rowP["PLA"] = tmpP[0];
                        rowP["PLB"] = tmpP[1];
                    }
                    else
                    {
                        rowP["PLA"] = rowItem.DefaultPressure;
                        rowP["PLB"] = rowItem.DefaultPressure;
                    }
                    if (rowItem.Pressure_Optional.Contains("~"))
                    {
                        tmpP = rowItem.Pressure_Optional.Split('~');
                        rowP["PHA"] = tmpP[0];
                        rowP["PHB"] = tmpP[1];
                    }
                    else
                    {
                        rowP["PHA"] = rowItem.Pressure_Optional;
                        rowP["PHB"] = rowItem.Pressure_Optional;
                    }
                    dtTempConf.Rows.Add(rowP);
                });
            });

            return dtTempConf;
        }


        /// <summary>
        /// 获取当前楼层的所有室内机
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static List<View_IDUS> GetAllIdus(Floor floor)
        {
            // Gathers the View_IDUS entries of every room unit on the floor in room order. The
            // entries are the same instances held by the rooms, not copies.
            List<View_IDUS> vIdus = new List<View_IDUS>();
            List<RoomUnit> lstUnit = floor.AllRoomUnit;
            foreach (RoomUnit ru in lstUnit)
            {
                vIdus.AddRange(ru.ListViewIDUS);
            }

            return vIdus;
        }
        /// <summary>
        /// 克隆一个View_IDUS对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone gives a shallow copy: IN_Unit, the selected model table and the
            // controller list are shared with the original, so changing them through either copy
            // affects both.
            View_IDUS idus = this.MemberwiseClone() as View_IDUS;
            return idus;
        }

        //是新风的处理 Wind 风量
        /// <summary>
        /// 根据负载  并且满足额定风量
        /// </summary>
        /// <param name="bSilent">false 个数为负数</param>
        /// <param name="lstSource"></param>
        /// <param name="group"></param>
        /// <param name="iDesignCount"></param>
        /// <param name="iChangeCount"></param>
        /// <returns></returns>
        public List<idusRow> GetNewWindloadListByWindVol(bool bSilent, Floor floor, List<idusRow> lstSource, Resolution group, RoomUnit _RoomUnit, int iDesignCount, ref int iChangeCount,out string strMsg, out bool ReSet)
        {
            // Load to share comes from the area-based air-flow load when IsRoomArea is set,
            // otherwise from WindBurthen, times Modification and rounded to 2 decimals. bSilent
            // decides whether CanReduceDesignIDUCount asks before lowering the count.
            double dRoomArea = _RoomUnit.AreaBurthen_Wind;
            double dbWindVol = _RoomUnit.WindBurthen;
            double douResult = 0d;
            ReSet = false;
            strMsg = string.Empty;

            if (_RoomUnit.IsRoomArea ) douResult = Utiltity.ConvertDouble(dRoomArea * Modification, 2);
            else douResult = Utiltity.ConvertDouble(dbWindVol * Modification, 2);

            //已经选出来的机型
            List<idusRow> lstResult = new List<idusRow>();
            List<IdusPressureItemRow> lstPressureResult = new List<IdusPressureItemRow>();
            // iChangeCount reports the final unit count minus the design count. It and icount are
            // both set one step back because the loop increments before its first test, so the
            // first pass tries the count CanReduceDesignIDUCount returned.
            int iCanReduceDesignIDUCount = CanReduceDesignIDUCount(bSilent, LoadType.Wind, iDesignCount, lstSource,douResult);
            iChangeCount = iCanReduceDesignIDUCount - iDesignCount;
            int icount = iCanReduceDesignIDUCount - 1;
            iChangeCount = iChangeCount - 1;//和循环的时候保持一致
            // A starting count of 0 or less returns an empty list. More than 80 shows the limit
            // message and also returns empty.
            if (icount < 0) return lstResult;
            else if (icount > 80)
            {
                string strMsgBox = string.Format(VALVAFEN.Comm.Localization.GetShonMsg("28015"), 80);
                MessageBox.Show(strMsgBox);
                return lstResult;
            }

            double dMinCapacity = Double.MaxValue;
            double dTotalCapacity = 0d;
            var presRows = IdusPressureHelper.GetIdusPressureItemDataTable();
            // Pressure items whose Model equals a source row's Name, one entry for each matching
            // pair. Source models with no pressure item are never considered.
            List<IdusPressureItemRow> tmpPressureLst = (from PressureRow in presRows
                                      from idusRow in lstSource
                                      where PressureRow.Model == idusRow.Name
                                      select PressureRow).ToList();
            do
            {
                icount += 1;
                iChangeCount = iChangeCount + 1;

                if (_RoomUnit.IsRoomArea)
                    dTotalCapacity = Utiltity.ConvertDouble((dRoomArea * Modification) / icount, 2);
                else
                    dTotalCapacity = Utiltity.ConvertDouble((dbWindVol * Modification) / icount, 2);

                foreach (var item in tmpPressureLst)
                {
                    #region 新增特殊机型处理

                    string strModeName = item.Model.Trim();
                    // NDX models match when the per-unit flow lies inside the item's
                    // CapacityMin..CapacityMax. dMinCapacity keeps the smallest CapacityMin seen.
                    if (strModeName.StartsWith("VALVAFEN-NDX", StringComparison.Ordinal))
                    {
                        double dMinCapacit = Utiltity.ConvertDouble(item.CapacityMin);
                        dMinCapacity = dMinCapacit < dMinCapacity ? dMinCapacit : dMinCapacity;
                        if (item.CapacityMin <= dTotalCapacity && dTotalCapacity <= item.CapacityMax)
                        {
                            lstPressureResult.Add(item);
                            continue;
                        }
                    }
                    else
                    {
                        idusRow idu = lstSource.FirstOrDefault(v => v.Name == strModeName);
                        if (idu != null)
                        {
                            // Other models match when their rated WindVol lies between 95% and
                            // 115% of the per-unit flow. Example: for 1000, a WindVol from 950 to
                            // 1150 matches, so 1050 does. dMinCapacity is replaced by 95% of the
                            // WindVol whenever that WindVol is below 95% of the current value.
                            double dMinCapacit = Convert.ToDouble(idu.WindVol);
                            if (dMinCapacit < dMinCapacity * 0.95)
                                dMinCapacity = dMinCapacit * 0.95;
                            if ((dTotalCapacity * 0.95 <= dMinCapacit && dMinCapacit <= dTotalCapacity * 1.15))
                            {
                                lstPressureResult.Add(item);
                                continue;
                            }
                        }
                    }
                    #endregion

                }
                // The loop adds one unit per pass until something matches. It stops without a
                // match once the per-unit flow falls below dMinCapacity, because more units only
                // shrink the share further.
                if (lstPressureResult.Count == 0 && dTotalCapacity < dMinCapacity) break;//可选择室内机不满足要求时，个数不再增加。
            } while (lstPressureResult.Count == 0);

            lstPressureResult.ForEach(
                 item => {
                     // Each matched pressure item is mapped back to the first source row with the
                     // same name, so a model matched through several items appears once per item.
                     idusRow idusRow = lstSource.FirstOrDefault(idu => idu.Name == item.Model);
                     if(idusRow != null)
                     {
                         lstResult.Add(idusRow);
                     }
                 }
                );
            return lstResult;

        }

        public List<idusRow> GetRecommandList(bool bSilent, Floor floor, List<idusRow> ltSource, RoomUnit _RoomUnit, int iDesignCount, string SeriesName, ref int iChangeCount)
        {
            // Room loads are read once. Area-based loads are used when IsRoomArea is set and room
            // loads otherwise, each times Modification. CoolHeat comes from the floor: 0 cooling,
            // 1 heating, 2 both.
            double RoomBurthen = _RoomUnit.RoomBurthen;
            double RoomBurthenH = _RoomUnit.RoomBurthenH;
            double AreaBurthen_C = _RoomUnit.AreaBurthen_C;
            double AreaBurthen_H = _RoomUnit.AreaBurthen_H;
            List<idusRow> ltResult = new List<idusRow>();
            int CoolHeat = floor.HeatingCool;

            // Environment temperature corrections for cooling and heating, applied to each model's
            // rated capacity below.
            double e_modify_c = FloorCalculator.GetEnvironmentTempModify(floor, true, _RoomUnit);
            double e_modify_h = FloorCalculator.GetEnvironmentTempModify(floor, false, _RoomUnit);

            double dResultBruthenC = 0;
            double dResultBruthenH = 0;


            double dbTotalC = 0;
            double dbTotalH = 0;

            //室内机总台数
            double douResult_C = _RoomUnit.IsRoomArea ? Utiltity.ConvertDouble(AreaBurthen_C * Modification, 2) : Utiltity.ConvertDouble(RoomBurthen * Modification, 2);
            double douResult_H = _RoomUnit.IsRoomArea ? Utiltity.ConvertDouble(AreaBurthen_H * Modification, 2) : Utiltity.ConvertDouble(RoomBurthenH * Modification, 2);
            int iCanReduceDesignIDUCount = 0;
            if (CoolHeat == 0)
            iCanReduceDesignIDUCount =   CanReduceDesignIDUCount(bSilent, LoadType.Cool, iDesignCount, ltSource, load_C: douResult_C, e_modify_c: e_modify_c, floor: floor, SeriesName: SeriesName, _RoomUnit: _RoomUnit);
            else if(CoolHeat == 1)
                iCanReduceDesignIDUCount = CanReduceDesignIDUCount(bSilent, LoadType.Heat, iDesignCount, ltSource, load_H: douResult_H, e_modify_H: e_modify_h);
            else if(CoolHeat == 2)
                iCanReduceDesignIDUCount = CanReduceDesignIDUCount(bSilent, LoadType.Heat, iDesignCount, ltSource, 0, douResult_C, douResult_H, e_modify_c: e_modify_c, e_modify_H: e_modify_h);
            // iChangeCount reports the final count minus the design count. Both counters start one
            // step back because the loop increments first, so the first pass uses the returned
            // count itself. A negative count returns an empty list.
            iChangeCount = iCanReduceDesignIDUCount - iDesignCount;
            int iAddCount = iCanReduceDesignIDUCount - 1;
            iChangeCount = iChangeCount - 1;//和循环的时候保持一致
            if (iAddCount < 0) return ltResult;
            do
            {


                iAddCount += 1;
                iChangeCount = iChangeCount + 1;
                if (_RoomUnit.IsRoomArea)
                {
                    // Share of the load per unit at the current count. Example: a cooling load of
                    // 10 over 2 units gives 5.00.
                    dResultBruthenC = Utiltity.ConvertDouble(AreaBurthen_C * Modification / iAddCount, 2);
                    dResultBruthenH = Utiltity.ConvertDouble(AreaBurthen_H * Modification / iAddCount, 2);
                    dbTotalC = Utiltity.ConvertDouble(AreaBurthen_C * Modification, 2);
                    dbTotalH = Utiltity.ConvertDouble(AreaBurthen_H * Modification, 2);
                }
                else
                {
                    dResultBruthenC = Utiltity.ConvertDouble(RoomBurthen * Modification / iAddCount, 2);
                    dResultBruthenH = Utiltity.ConvertDouble(RoomBurthenH * Modification / iAddCount, 2);
                    dbTotalC = Utiltity.ConvertDouble(RoomBurthen * Modification, 2);
                    dbTotalH = Utiltity.ConvertDouble(RoomBurthenH * Modification, 2);
                }

                #region //形式选择的特殊情况处理

                if(CoolHeat == 0)
                {
                    ltSource.ForEach(p =>
                    {
                        // A model qualifies for cooling when CoolCap × temperature correction ×
                        // its own sensible-heat factor, rounded to 2 decimals, covers the share.
                        // Example: 5.6 × 0.95 × 1.0 = 5.32, which covers 5.00. Qualifying rows are
                        // appended in source order.
                        double SiglueHeatModify = FloorCalculator.GetShowHeatModify4Command(floor, p.CoolCap, p.SeriesName, _RoomUnit);
                        if (Utiltity.ConvertDouble(p.CoolCap * e_modify_c * SiglueHeatModify, 2) >= dResultBruthenC)
                        {
                            ltResult.Add(p);
                        }
                    });
                }
                else if(CoolHeat == 1)
                {
                    // Heating uses HeatCap × heating correction only. FindAll replaces the result
                    // list instead of appending to it.
                    ltResult = ltSource.FindAll(p => Utiltity.ConvertDouble(p.HeatCap * e_modify_h, 2) >= dResultBruthenH);
                }
                else if(CoolHeat == 2)
                {
                    // Combined mode keeps only models that cover both the cooling share and the
                    // heating share.
                    ltSource.ForEach(p =>
                    {
                        double SiglueHeatModify = FloorCalculator.GetShowHeatModify4Command(floor, p.CoolCap, p.SeriesName, _RoomUnit);
                        if (Utiltity.ConvertDouble(p.CoolCap * e_modify_c * SiglueHeatModify, 2) >= dResultBruthenC &&
                             Utiltity.ConvertDouble(p.HeatCap * e_modify_h, 2) >= dResultBruthenH)
                        {
                            ltResult.Add(p);
                        }
                    });

                }
                #endregion

            } while (ltResult.Count == 0);

            return ltResult;
        }



        /// <summary>
        /// 新风模式的室内机清单
        /// </summary>
        /// <param name="ltSource"></param>
        /// <param name="group"></param>
        /// <param name="_RoomUnit"></param>
        /// <param name="iRoomIdusCountNeed"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public List<idusRow> getIDUDataSatisfyPressure_NewWind(List<idusRow> ltSource, Resolution group, RoomUnit _RoomUnit, int iRoomIdusCountNeed, out string strMsg)
        {
            // Filters fresh-air candidates by the design static pressure in IN_Unit. When nothing
            // passes, strMsg is set to the range that would have been accepted. The returned list
            // is new; reassigning ltSource at the end only rebinds the parameter and leaves the
            // caller's list unchanged.
            strMsg = string.Empty;

            double OSPValue = IN_Unit.StaticPressure;
            string strAreaID = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(View_Common.CurrentFloor);
            bool isNewSPLimt = (VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2");
            // Margin taken off each optional pressure's lower end in the failure message. It is
            // converted with ToInputUnit4 when the local AREA setting is "2".
            double e = 50;
            if (isNewSPLimt)
            {
                e = e.ToInputUnit4(UnitCode.PressureUnit);
            }
            List<idusRow> lstTmpResult = new List<idusRow>();

            idusRow[] lstFinal = new idusRow[ltSource.Count];
            ltSource.CopyTo(lstFinal);
            Dictionary<string, string> dicPLLimtInfo = new Dictionary<string, string>();
            Dictionary<idusRow, string> dicPHLimtInfo = new Dictionary<idusRow, string>();
            // Only the item table is used below, and it is searched across every pressure table.
            List<IdusPressureRow> presRowLst = IdusPressureHelper.GetIdusPressureDataTable(Utiltity.ConvertInt(strAreaID), IsFan ? 0 : 1);
            List<IdusPressureItemRow> presItemRowLst = IdusPressureHelper.GetIdusPressureItemDataTable();

            double dResultBruthenForExchange = 0;
            string strMsgTmp = string.Empty;
            try
            {
                foreach (idusRow idu in lstFinal)
                {
                    string strModeName = idu.Name.Trim();
                    if (strModeName.StartsWith("VALVAFEN-NDX", StringComparison.Ordinal))
                    {
                        // NDX models are checked by interpolation at the room's air-flow load
                        // divided by iRoomIdusCountNeed. This share has no Modification applied.
                        // Each model's acceptable range is collected in dicPLLimtInfo for the
                        // message.
                        dResultBruthenForExchange = Utiltity.ConvertDouble(((_RoomUnit.IsRoomArea ? _RoomUnit.AreaBurthen_Wind : _RoomUnit.WindBurthen) / iRoomIdusCountNeed), 2);
                        if (CheckFreshAirStaticPressure(dResultBruthenForExchange, strModeName, OSPValue, ref dicPLLimtInfo))
                        {
                            lstTmpResult.Add(idu);
                        }
                    }
                    else
                    {
                        double Cap = View_Common.GetUnitCapiticy(strModeName.Trim());//根据机型得到能力

                        // Other models use the first pressure item whose model matches and whose
                        // capacity range contains the capacity read from the name. Models with no
                        // such item are dropped silently. Failures record their optional
                        // pressures. Dictionary.Add rejects a repeated key, so each row should
                        // appear only once in ltSource.
                        IdusPressureItemRow pIR = presItemRowLst.FirstOrDefault(item => Utiltity.Matches(item.Model.Trim(), strModeName.Trim()) && item.CapacityMin <= Cap && Cap <= item.CapacityMax);
                        if (pIR != null)
                        {
                            if (IsPressureSatify(IsNewWind, OSPValue, pIR.DefaultPressure, pIR.Pressure_Optional)) lstTmpResult.Add(idu);
                            else dicPHLimtInfo.Add(idu, pIR.Pressure_Optional);
                        }
                    }
                }

                if (lstTmpResult.Count == 0)
                {
                    // NDX ranges take priority: when any were recorded, the message is built from
                    // them and the optional-pressure message is skipped. The combined range runs
                    // from the lowest lower end to the highest upper end over all recorded models,
                    // e.g. "75~200" and "90~240" give 75 to 240.
                    if (dicPLLimtInfo.Count > 0)
                    {
                        double dMinLower = Double.MaxValue;
                        double dMaxUpper = 0;
                        var tmpDic = (from o in dicPLLimtInfo orderby o.Key select o).ToDictionary(p => p.Key,p=>p.Value);
                        foreach (string key in tmpDic.Keys)
                        {
                            if (!tmpDic[key].Contains("|"))
                            {
                                string[] tmp = tmpDic[key].Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                                if (Utiltity.ConvertDouble(tmp[0]) < dMinLower) dMinLower = Utiltity.ConvertDouble(tmp[0]);
                                if (Utiltity.ConvertDouble(tmp[1]) > dMaxUpper) dMaxUpper = Utiltity.ConvertDouble(tmp[1]);
                            }
                        }

                        if (PlugConfig.IsActive(View_Common.CurrentFloor))
                        {
                            dMinLower = dMinLower.ToInputUnit5(UnitCode.PressureUnit);
                            dMaxUpper = dMaxUpper.ToInputUnit5(UnitCode.PressureUnit);
                        }
                        // The message is set only when the design pressure lies outside that
                        // combined range. A value inside the combined range, but outside every
                        // single model's range, leaves strMsg empty.
                        if (!tmpDic.FirstOrDefault().Value.Contains("|"))
                        {
                            if (OSPValue < dMinLower || OSPValue > dMaxUpper)
                            {
                                strMsgTmp = VALVAFEN.Comm.Localization.GetShonMsg("21034");
                                strMsgTmp = string.Format(strMsgTmp, dMinLower.ToOutputUnit(UnitCode.PressureUnit), dMaxUpper.ToOutputUnit(UnitCode.PressureUnit));
                                strMsg = strMsgTmp;
                            }
                        }
                    }
                    else
                    {
                        if (dicPHLimtInfo.Count > 0)
                        {
                            // The optional pressures of the failed model with the largest WindVol
                            // are listed, split on '|'. Each part gives a range from its first
                            // value minus the margin to its last value. Example with a margin of
                            // 50: "100~150|200" becomes "50~150|150~200" before output-unit
                            // conversion.
                            var tmpDic = (from o in dicPHLimtInfo orderby o.Key.WindVol descending select o);
                            strMsgTmp = VALVAFEN.Comm.Localization.GetShonMsg("21058");
                            foreach (string str in tmpDic.FirstOrDefault().Value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                string[] arrRange = str.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                                double dTmpMin = Convert.ToDouble(arrRange[0]);
                                double dTmp = Convert.ToDouble(arrRange[arrRange.Length - 1]);
                                if (isNewSPLimt)
                                {
                                    dTmpMin = dTmpMin.ToInputUnit4(UnitCode.PressureUnit);
                                    dTmp = dTmp.ToInputUnit4(UnitCode.PressureUnit);
                                }
                                strMsgTmp += string.Format("{0}~{1}|", (dTmpMin - e).ToOutputUnit(UnitCode.PressureUnit).ToString(), (dTmp).ToOutputUnit(UnitCode.PressureUnit).ToString());
                            }
                            strMsgTmp = strMsgTmp.TrimEnd(new char[] { '|' });
                            strMsg = strMsgTmp;
                        }
                    }
                }
            }
            catch (Exception ex_)
            {
                throw ex_;
            }

            ltSource = lstTmpResult;
            return ltSource;
        }

        /// <summary>
        /// 判断压力是否符合 true:符合
        /// </summary>
        /// <param name="IsNewWind">是否为新风</param>
        /// <param name="dDesignPressure">室内机的静压</param>
        /// <param name="DefaultPressure">指定静压</param>
        /// <param name="Pressure_Optional">可选静压</param>
        /// <returns></returns>
        private bool IsPressureSatify(int IsNewWind, double dDesignPressure, string DefaultPressure, string Pressure_Optional)
        {
            // Tests a design static pressure against one pressure item. It passes when it is
            // within the default pressure's band, or within a two-part optional range, or within
            // the band of any single optional value. Each band stops at its upper value, and its
            // lower end is rounded to 4 decimals.
            bool bRet = false;
            double dDefaultPressure = Utiltity.ConvertDouble(DefaultPressure);
            double e10 = 0;
            double e20 = 0;
            double e50 = 0;
            string strAreaID = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(View_Common.CurrentFloor);
            bool isNewSPLimt = (VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2");
            // Fresh-air units (IsNewWind 1) use 20/50/50 as the e10/e20/e50 margins; other units
            // use 10/10/20. When the local AREA setting is "2", the margins go through
            // ToInputUnit4.
            if (IsNewWind == 1)
            {
                e10 = 20;
                e20 = 50;
                e50 = 50;
            }
            else
            {
                e10 = 10;
                e20 = 10;
                e50 = 20;
            }
            if (isNewSPLimt)
            {
                e10 = e10.ToInputUnit4(UnitCode.PressureUnit);
                e20 = e20.ToInputUnit4(UnitCode.PressureUnit);
                e50 = e50.ToInputUnit4(UnitCode.PressureUnit);
            }
            // With an active plug configuration, catalogue pressures are converted by
            // ToInputUnit5; the margins are not.
            if (PlugConfig.IsActive(View_Common.CurrentFloor))
            {
                dDefaultPressure = dDefaultPressure.ToInputUnit5(UnitCode.PressureUnit);
            }
            // Example for a unit that is not fresh air: default 50 gives 40..50, so a design
            // pressure of 45 passes and 55 does not.
            if (dDesignPressure >= Utiltity.ConvertDouble(dDefaultPressure - e10, 4) && dDesignPressure <= dDefaultPressure)
            {
                bRet = true;
            }
            else
            {
                // "min~max" with exactly two parts passes from min - e50 to max. Other part counts
                // fail this branch.
                if (Pressure_Optional.Contains('~'))
                {
                    string[] Pressures = Pressure_Optional.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                    if (Pressures.Length == 2)
                    {
                        double dPreMin = Utiltity.ConvertDouble(Pressures[0]);
                        double dPreMax = Utiltity.ConvertDouble(Pressures[1]);
                        if (PlugConfig.IsActive(View_Common.CurrentFloor))
                        {
                            dPreMin = dPreMin.ToInputUnit5(UnitCode.PressureUnit);
                            dPreMax = dPreMax.ToInputUnit5(UnitCode.PressureUnit);
                        }
                        if (dDesignPressure >= Utiltity.ConvertDouble(dPreMin - e50, 4) && dDesignPressure <= dPreMax)
                        {
                            bRet = true;
                        }
                    }
                }
                else
                {
                    // Without '~' the text is read as '|'-separated single values. Example for a
                    // unit that is not fresh air: "80|120" accepts 70..80 or 110..120, so 115
                    // passes at the second value.
                    string[] lstOptionPressure = Pressure_Optional.Split(new char[] { '|' });
                    foreach (string strOptionPressure in lstOptionPressure)
                    {
                        double dPreMax = Utiltity.ConvertDouble(strOptionPressure);
                        if (PlugConfig.IsActive(View_Common.CurrentFloor))
                        {
                            dPreMax = dPreMax.ToInputUnit5(UnitCode.PressureUnit);
                        }
                        if (dDesignPressure >= Utiltity.ConvertDouble(dPreMax - e20, 4) && dDesignPressure <= dPreMax)
                        {
                            bRet = true;
                            break;
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// 应对风道式高静压处理
        /// </summary>
        /// <param name="group"></param>
        /// <param name="v_idus"></param>
        /// <param name="ltSource"></param>
        /// <returns></returns>
        public List<idusRow> getIDUDataSatisfyPressure_Duct(Resolution group, List<idusRow> ltSource, View_IDUS v_idus, out IndoorSerial IndoorSeries_New)
        {
            //室内机的静压
            double dDesignPressure = v_idus.IN_Unit.StaticPressure;
            //本身系列Index
            IndoorSerial SelectedSortMaxPressure = group.IndoorSorts.FirstOrDefault(p => p.Serial == v_idus.IN_Unit.Serial);
            // Walks the candidates from the start. The unit's own series must be present in
            // group.IndoorSorts, since its ID is read on every pass.
            int SeriesID = -1;
            IndoorSeries_New = null;
            string strAreaID = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(View_Common.CurrentFloor);
            List<IdusPressureRow> presRowLst = IdusPressureHelper.GetIdusPressureDataTable(Utiltity.ConvertInt(strAreaID), IsFan ? 0 : 1);
            List<IdusPressureItemRow> presItemRowLst = IdusPressureHelper.GetIdusPressureItemDataTable();
            for (int i = 0; i < ltSource.Count; i++)
            {
                idusRow idu = ltSource[i];
                //判断室内机静压值是否在能力可用范围内
                double dCap = View_Common.GetUnitCapiticy(idu.Name);
                // -1 means no series from the current display level downward can reach the design
                // pressure at this capacity. The candidate is removed in place, and i steps back
                // so that the next row, now moved into this slot, is not skipped.
                SeriesID = WhichSeriesSatisfyPressure(SelectedSortMaxPressure.ID, dDesignPressure, dCap, presRowLst, presItemRowLst);
                if (SeriesID == -1)
                {
                    ltSource.Remove(idu);
                    i--;
                }
                else
                {
                    // The first candidate whose own series satisfies the pressure stops the scan;
                    // rows after it are kept without being checked.
                    if (SeriesID == SelectedSortMaxPressure.ID)
                    {
                        break;
                    }
                    else
                    {
                        // The first candidate that needs a different series sets IndoorSeries_New
                        // and empties the caller's list, because the selection has to restart from
                        // that series. The list passed in is mutated by Remove and Clear, while
                        // the sorted result is a new list.
                        IndoorSeries_New = group.IndoorSorts.First(p => p.ID == SeriesID);
                        ltSource.Clear();
                        break;
                    }
                }
            }

            HighPressureDuctDisplayComparer comparer = new HighPressureDuctDisplayComparer(presRowLst, presItemRowLst);
            // Sorted by cooling capacity, lowest first; equal capacities are ordered by pressure
            // display level, highest first.
            ltSource = ltSource.OrderBy(item => item.CoolCap).ThenByDescending(item => item.Name, comparer).ToList();

            return ltSource;
        }
        /// <summary>
        /// 从设定机型的系列开始向下查找满足静压的系列
        /// </summary>
        /// <param name="SeriesID"></param>
        /// <param name="dDesignPressure"></param>
        /// <param name="Cap"></param>
        /// <param name="_IdusPressureData"></param>
        /// <param name="_IdusPressureItemData"></param>
        /// <returns></returns>
        private int WhichSeriesSatisfyPressure(int SeriesID, double dDesignPressure, double Cap, List<IdusPressureRow> _IdusPressureData, List<IdusPressureItemRow> _IdusPressureItemData)
        {
            // Finds the first series that can deliver dDesignPressure at capacity Cap, starting
            // from series SeriesID. SeriesID needs at least one pressure row, since Max over an
            // empty set throws.
            int iReturn = -1;
            string strAreaID = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(View_Common.CurrentFloor);
            bool isNewSPLimt = (VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2");
            //当前室内机系列自身指定的静压，可以选就选当前系列
            List<IdusPressureRow> presRowLst = new List<IdusPressureRow>();
            int iCurrDisplay = _IdusPressureData.FindAll(item => item.IndoorSerialId == SeriesID).Max(item => item.DisPlay);//找到起始显示层
            // A display level of -1 confines the search to the series' own rows. Otherwise every
            // row with a display level above 0 and up to the current one is tried, highest level
            // first. Example: starting at level 3 tries levels 3, 2 and then 1.
            if (iCurrDisplay == -1)
            {
                presRowLst = _IdusPressureData.FindAll(o => o.IndoorSerialId == SeriesID);
            }
            else
            {
                presRowLst = _IdusPressureData.FindAll(o => (o.DisPlay <= iCurrDisplay) && (o.DisPlay > 0)).OrderByDescending(item => item.DisPlay).ToList();
            }
            foreach (IdusPressureRow pre in presRowLst)
            {
                //判断室内机静压值是否在能力可用范围内
                IdusPressureItemRow preItem = _IdusPressureItemData.FirstOrDefault(item => item.IdusPressureId == pre.ID && item.CapacityMin <= Cap && Cap <= item.CapacityMax);
                if (preItem == null) continue;
                if (IsPressureSatify(IsNewWind, dDesignPressure, preItem.DefaultPressure, preItem.Pressure_Optional))
                {
                    iReturn = pre.IndoorSerialId;
                    break;
                }
            }

            return iReturn;
        }

        /// <summary>
        /// 系列跳跃
        /// </summary>
        /// <param name="ltIdusPressureData"></param>
        /// <param name="group"></param>
        /// <param name="dDesignPressure"></param>
        /// <param name="iduSerial_New"></param>
        /// <returns></returns>
        private int IDUSeriesJump(List<IdusPressureRow> ltIdusPressureData, Resolution group, double dDesignPressure, ref IndoorSerial iduSerial_New, ref string strMsg, ref bool ReSet,
            bool bCheckCap = false, double dJumpCap = 0, double dMinC = 0)
        {
            // Walks the given pressure rows in order and returns the first series ID whose items
            // can reach the design pressure, or -1. On success it also sets iduSerial_New, message
            // 28008 and ReSet. The item table is fetched again for every pressure row.
            int iRetID = -1;
            string strAreaID = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(View_Common.CurrentFloor);
            bool isNewSPLimt = (VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2");
            foreach (IdusPressureRow pres in ltIdusPressureData)
            {
                bool tfProcess = false;
                //所有系列
                List<IdusPressureItemRow> pressureItemRowLst = IdusPressureHelper.GetIdusPressureItemDataTable();
                List<IdusPressureItemRow> presItemRowLst = pressureItemRowLst.FindAll(p => p.IdusPressureId == pres.ID);
                //系列下面所有的容量
                foreach (var var_preItem in presItemRowLst)
                {
                    // With bCheckCap, an item with a non-zero capacity range is tested only if
                    // dJumpCap × 10 or dMinC × 10 lies in that range. Example: 5.6 and 2.8 are
                    // tested as 56 and 28. Items with both limits at 0 are always tested.
                    if (bCheckCap)
                    {
                        if (var_preItem.CapacityMax != 0 || var_preItem.CapacityMin != 0)
                        {
                            double dMaxC = dJumpCap * 10;
                            if (!(dMaxC <= var_preItem.CapacityMax && dMaxC >= var_preItem.CapacityMin))
                            {
                                double dTmp = dMinC * 10;
                                if (!(dTmp <= var_preItem.CapacityMax && dTmp >= var_preItem.CapacityMin))
                                {
                                    continue;
                                }

                            }
                        }
                    }
                    if (IsPressureSatify(IsNewWind, dDesignPressure, var_preItem.DefaultPressure, var_preItem.Pressure_Optional))
                    {
                        tfProcess = true;
                        break;
                    }
                }
                if (!tfProcess) continue;
                // The series table is loaded only once per instance, on the first series that
                // passes the pressure test.
                if (_indoorSerialData == null)
                {
                    _indoorSerialData = AlteVan.IndoorSerialManager.GetIndoorSerial();
                }
                //系列ID
                DataRow[] findSerialRows = _indoorSerialData.Select(string.Format("ID = {0}", pres.IndoorSerialId));
                if (findSerialRows.Length > 0)
                {
                    // Without the capacity check, the series is accepted as soon as it is present
                    // in group.IndoorSorts.
                    if (!bCheckCap)
                    {
                        IndoorSerial iduSerial = group.IndoorSorts.Find(p => p.ID == pres.IndoorSerialId);
                        if (iduSerial != null)
                        {
                            iduSerial_New = iduSerial;
                            iRetID = pres.IndoorSerialId;
                            strMsg = VALVAFEN.Comm.Localization.GetShonMsg("28008");
                            ReSet = true;
                            break;
                        }
                    }
                    else
                    {
                        // With the capacity check, the series also needs a catalogue model for the
                        // current floor whose CoolCap is at least dMinC and below dJumpCap, e.g.
                        // 3.6 with dMinC 2.8 and dJumpCap 5.6.
                        string strTmpFreq4DB = View_Common.CurrentFloor.Frequency.ToNumber();

                        short heating = (short)View_Common.CurrentFloor.IsHeatPump;
                        List<idusRow> ltIdusRow = AlteVan.IDUSHelper.GetIDUSRowByRClassAndSeries(View_Common.CurProjectInfo.IsChina, heating, 
                            findSerialRows[0]["Serial"].ToString().Trim(), strAreaID, Utiltity.ConvertDouble(strTmpFreq4DB), isNewSPLimt);
                        bool tfProcessTmp = false;
                        foreach (idusRow ltr in ltIdusRow)
                        {
                            if (ltr.CoolCap >= dMinC && dJumpCap > ltr.CoolCap)
                            {
                                tfProcessTmp = true;
                                break;
                            }
                        }
                        if (tfProcessTmp)
                        {
                            IndoorSerial iduSerial = group.IndoorSorts.Find(p => p.ID == pres.IndoorSerialId);
                            if (iduSerial != null)
                            {
                                iduSerial_New = iduSerial;
                                iRetID = pres.IndoorSerialId;
                                strMsg = VALVAFEN.Comm.Localization.GetShonMsg("28008");
                                ReSet = true;
                                break;
                            }
                        }
                    }
                }
            }
            return iRetID;
        }

        /// <summary>
        /// 判断是否小于上限室内机台数
        /// </summary>
        /// <returns></returns>
        private int CanReduceDesignIDUCount(bool bSlient, LoadType type, int iDesignCount, List<idusRow> ltSource, double load_Wind = 0, double load_C = 0, double load_H = 0,
            double e_modify_c = 1, double e_modify_H = 1, 
            Floor floor = null, string SeriesName = "", RoomUnit _RoomUnit = null)
        {
            // Returns the unit count to start from. It computes the smallest count that would
            // cover the load if every unit were the smallest model in ltSource. When that is above
            // 0 and below iDesignCount, it becomes the result (silently or after a Yes answer).
            // Otherwise iDesignCount is returned unchanged.
            int iAddFinal = iDesignCount;//更新for 室内机设定为负数的空问题
            int iAddCount = 0;

            double dMin_C = 0;
            double dMin_H = 0;
            double dSH_C = 0;
            double dResultBruthenC = 0;

            switch (type)
            {
                case LoadType.Cool:
                    // Cooling needs a non-empty ltSource, since Min throws otherwise. The smallest
                    // CoolCap is corrected for temperature and for that capacity's sensible-heat
                    // factor.
                    dMin_C = ltSource.Min(item => item.CoolCap);
                    dSH_C = FloorCalculator.GetShowHeatModify4Command(floor, dMin_C, SeriesName, _RoomUnit);
                    dResultBruthenC = dMin_C * e_modify_c * dSH_C;
                    // A ceiling with a tolerance: if the IEEE remainder rounds to 0.0, the
                    // quotient is rounded to the nearest integer; otherwise floor + 1. Example:
                    // load 9 over capacity 3 gives 3, and load 10 over 3 gives remainder 1, so 4.
                    // Load 9.04 over 3 has a remainder of 0.04, which rounds to 0.0, so the result
                    // is 3.
                    if (Math.Round(Math.IEEERemainder(load_C, dResultBruthenC), 1) == 0) iAddCount = Convert.ToInt32(load_C / dResultBruthenC);
                    else iAddCount = Convert.ToInt32(Math.Floor(load_C / dResultBruthenC)) + 1;
                    break;
                case LoadType.Heat:
                    dMin_H = ltSource.Min(item => item.HeatCap);
                    // Same ceiling as for cooling, applied to the smallest HeatCap times the
                    // heating correction.
                    if (Math.Round(Math.IEEERemainder(load_H, dMin_H * e_modify_H), 1) == 0) iAddCount = Convert.ToInt32(load_H / (dMin_H * e_modify_H));
                    else iAddCount = Convert.ToInt32(Math.Floor((load_H / (dMin_H * e_modify_H)))) + 1;
                    break;
                case LoadType.CoolHeat:
                    dMin_C = ltSource.Min(item => item.CoolCap);
                    int iTmpC = 0, iTmpH = 0;
                    //修改的目的就是为了能力及负荷 及修正分别处理
                    dSH_C = FloorCalculator.GetShowHeatModify4Command(floor, dMin_C, SeriesName, _RoomUnit);
                    dResultBruthenC = dMin_C * e_modify_c * dSH_C;
                    // Combined mode computes both counts and takes the larger. In the exact case
                    // the heating count is floored rather than rounded.
                    if (Math.Round(Math.IEEERemainder(load_C, dResultBruthenC), 1) == 0) iTmpC = Convert.ToInt32(load_C / dResultBruthenC);
                    else iTmpC = Convert.ToInt32(Math.Floor(load_C / dResultBruthenC)) + 1;

                    dMin_H = ltSource.Min(item => item.HeatCap);
                    if (Math.Round(Math.IEEERemainder(load_H, dMin_H * e_modify_H), 1) == 0) iTmpH = Convert.ToInt32(Math.Floor(load_H / (dMin_H * e_modify_H)));
                    else iTmpH = Convert.ToInt32(Math.Floor(load_H / (dMin_H * e_modify_H))) + 1;
                    iAddCount = iTmpC > iTmpH ? iTmpC : iTmpH;
                    break;
                case LoadType.Wind:

                    // For air flow, the smallest unit capacity is the CapacityMin of NDX models or
                    // the rated WindVol of other models that have a pressure item. Models without
                    // a pressure item are ignored.
                    List<IdusPressureItemRow> presItemRowLst = IdusPressureHelper.GetIdusPressureItemDataTable();
                    IEnumerable<IdusPressureItemRow> tmpPressureLst = (from PressureRow in presItemRowLst
                                      from idusRow in ltSource
                                      where PressureRow.Model == idusRow.Name
                                      select PressureRow);
                    double dMinCapacity = double.MaxValue;
                    foreach (var item in tmpPressureLst)
                    {
                        #region //新增特殊机型处理
                        if (item.Model.StartsWith("VALVAFEN-NDX"))
                        {
                            double dMinCapacit = Convert.ToDouble(item.CapacityMin);
                            dMinCapacity = dMinCapacit < dMinCapacity ? dMinCapacit : dMinCapacity;
                        }
                        else
                        {
                            idusRow idu = ltSource.FirstOrDefault(p => p.Name == item.Model);
                            if (idu != null)
                            {
                                double dMinCapacit = Convert.ToDouble(idu.WindVol);
                                dMinCapacity = dMinCapacit < dMinCapacity ? dMinCapacit : dMinCapacity;
                            }
                        }
                        #endregion

                    }
                    if (PlugConfig.IsActive(View_Common.CurrentFloor))
                    {
                        dMinCapacity = dMinCapacity.ToInputUnit5(UnitCode.WindVol);
                    }
                    // Air-flow counts are floored, not rounded up. Example: 2500 over a smallest
                    // capacity of 1000 gives 2. If no model had a pressure item, dMinCapacity
                    // stays at double.MaxValue, the count is 0, and the design count is kept.
                    iAddCount = Convert.ToInt32(Math.Floor((load_Wind / dMinCapacity)));
                    break;
                default:
                    break;
            }
            // Only a lower, positive count can replace the design count. In interactive mode
            // message 21079 asks with Yes/No, and No keeps the design count.
            if (iDesignCount > iAddCount && iAddCount > 0)
            {
                if (bSlient) iAddFinal = iAddCount;
                else
                {
                    string strMsg = string.Format(VALVAFEN.Comm.Localization.GetShonMsg("21079"), iAddCount);
                    DialogResult result1 = MessageBox.Show(strMsg,
                        VALVAFEN.Comm.Localization.GetShonMsg("2000"),
                            MessageBoxButtons.YesNo);
                    if (DialogResult.Yes == result1) iAddFinal = iAddCount;
                }
            }
            return iAddFinal;
        }
        /// <summary>
        /// 获得7.1以下机型
        /// </summary>
        /// <param name="CoolHeat"></param>
        /// <param name="row_Room"></param>
        /// <param name="ltSource"></param>
        /// <returns></returns>
        public List<idusRow> GetIDUBelow7_1kW(int CoolHeat, RoomRow row_Room, List<idusRow> ltSource)
        {
            // Keeps models whose capacity, converted to the output unit like MaxLoad, does not
            // exceed the room's MaxLoad. CoolHeat 0 tests cooling, 1 heating, and 2 both. Example:
            // MaxLoad 7.1 keeps 5.6 and 7.1 and drops 8.0.
            List<idusRow> ltResult = new List<idusRow>();
            if (row_Room != null)
            {
                if (row_Room.MaxLoad.IsNumber())
                {
                    double dTmp = Utiltity.ConvertDouble(row_Room.MaxLoad).ToOutputUnit(UnitCode.CapacityUnit, true);
                    //冷房
                    if (CoolHeat == 0)
                    {
                        ltResult = ltSource.FindAll(p => p.CoolCap.ToOutputUnit(UnitCode.CapacityUnit, true) <= dTmp);
                    }
                    //暖房
                    else if (CoolHeat == 1)
                    {
                        ltResult = ltSource.FindAll(p => p.HeatCap.ToOutputUnit(UnitCode.CapacityUnit, true) <= dTmp);
                    }
                    else if (CoolHeat == 2)
                    {
                        ltResult = ltSource.FindAll(p => (p.HeatCap.ToOutputUnit(UnitCode.CapacityUnit, true) <= dTmp)
                            && (p.CoolCap.ToOutputUnit(UnitCode.CapacityUnit, true) <= dTmp));
                    }
                }
            }

            // A null room, a non-numeric MaxLoad, another CoolHeat value or an empty filter result
            // all fall back to ltSource itself, the same list instance rather than a copy.
            if (ltResult.Count == 0)
            {
                ltResult = ltSource;
            }
            return ltResult;
        }

        /// <summary>
        /// Orders model names by the display level of the pressure table their generic model
        /// belongs to. getIDUDataSatisfyPressure_Duct uses it as a tie-break for equal capacities.
        /// </summary>
        class HighPressureDuctDisplayComparer : IComparer<string>
        {
            private List<IdusPressureRow> _IdusPressureData;
            private List<IdusPressureItemRow> _IdusPressureItemData;
            public HighPressureDuctDisplayComparer(List<IdusPressureRow> IdusPressureData, List<IdusPressureItemRow> IdusPressureItemData)
            {
                this._IdusPressureData = IdusPressureData;
                this._IdusPressureItemData = IdusPressureItemData;
            }

            /// <summary>
            /// Both names must resolve to a pressure item and a pressure row, because the lookups
            /// below are dereferenced without null checks. Returns 1, 0 or -1 as x's display level
            /// is higher than, equal to or lower than y's.
            /// </summary>
            public int Compare(string idu_x, string idu_y)
            {
                string strCapUnit = View_Common.GetUnitCapiticy_str(idu_x);
                // The capacity text inside the name is replaced by "**" to form the generic model
                // name under which the pressure items are stored.
                string strSimpleModel_x = idu_x.Replace(strCapUnit, "**");
                IdusPressureItemRow Pressure_item_x = _IdusPressureItemData.FirstOrDefault(item => item.Model == strSimpleModel_x);
                IdusPressureRow pre_x = _IdusPressureData.FirstOrDefault(item => item.ID == Pressure_item_x.IdusPressureId);

                string strCapUnit_y = View_Common.GetUnitCapiticy_str(idu_y);
                string strSimpleModel_y = idu_y.Replace(strCapUnit_y, "**");
                IdusPressureItemRow Pressure_item_y = _IdusPressureItemData.FirstOrDefault(item => item.Model == strSimpleModel_y);
                IdusPressureRow pre_y = _IdusPressureData.FirstOrDefault(item => item.ID == Pressure_item_y.IdusPressureId);
                //1>2
                if (pre_x.DisPlay > pre_y.DisPlay) return 1;
                else if (pre_x.DisPlay == pre_y.DisPlay) return 0;
                else return -1;
            }
        }
    }
}
