/*
 * Checks and measures a floor's unit layout to validate a design. Design temperatures are compared
 * with limits from the design-condition table, and outdoor unit pressure and electrical data are
 * compared with catalogue data. Hot-water pipe lengths and height differences are derived from the
 * floor's unit lists and connect points. Results come back as a message string or a bool, or as
 * UnitErrorMsg entries added to or removed from the units themselves, so callers can read them
 * from the floor's unit objects. Most length getters delegate to path helpers of the same partial
 * class and pass the result through ConvertDouble(…, 2). A connection is followed by matching a
 * connect point's tailUnit.conUnitGUID against the ConnectPointID values of candidate units, with
 * conUnitName telling which unit list to search.
 */
using VALVAFEN;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using VALVAFENServer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace GarsaLin.Common
{
    /// <summary>
    /// 楼层计算方法类，包括计算、检测等方法
    /// </summary>
    public partial class FloorCalculator
    {
        /// <summary>
        /// 检测室外温度
        /// </summary>
        /// <param name="_Floor">楼层</param>
        /// <param name="Outdoor_ID">参数设置时修改的对象的ID</param>
        /// <returns></returns>
        public static string CheckOutdoorTEMP(VALVAFEN.Room.Floor _Floor, int Outdoor_ID)
        {
            // msg collects one line per failed check. An empty result means every applicable limit
            // held, no condition row matched, or HeatingCool was outside 0 to 2.
            string msg = string.Empty;
            // Each localized template is formatted with the lower limit as {0} and the upper limit
            // as {1}. The _C templates are used for the cooling values and the _H templates for
            // the heating values.
            string outMsg_C = Localization.GetShonMsg("22050");
            string inMsg_C = Localization.GetShonMsg("22051");
            string outMsg_H = Localization.GetShonMsg("22052");
            string inMsg_H = Localization.GetShonMsg("22053");

            //20190128 修改：修改室内温度的范围
            db5DataSet.OdusDesignConditionDataTable dt_temp = OdusDesignConditionHelper.Get();
            // With an empty condition table no check runs and the empty message is returned.
            if (dt_temp.Rows.Count > 0)
            {
                // LangID counts the languages in LanguageType order (0 Chinese, 1 English); RegionID
                // is the floor's area.
                int langId = LocalSetting.SettingPar.IsChina ? 0 : 1;
                int regionId = Utiltity.ConvertInt(PlugConfig.GetAreaIDFromPlugConfig(_Floor));
                // Rows are narrowed to the current language and the floor's region, so limits from
                // other regions never apply to this floor.
                var rows_temp = from r in dt_temp
                                where r.LangID == langId && r.RegionID == regionId
                                select r;
                // If no row matches the language and region, the floor passes unchecked.
                if (rows_temp.Count() > 0)
                {
                    // HeatingCool 0 checks the cooling values, 1 the heating values and 2 both.
                    // Any other value leaves msg empty.
                    if (_Floor.HeatingCool == 0 || _Floor.HeatingCool == 1)
                    {
                        // The row's IsCooling value is matched to HeatingCool directly, so
                        // HeatingCool 0 picks the IsCooling == 0 row. First throws if the filtered
                        // rows hold no row for that mode.
                        db5DataSet.OdusDesignConditionRow row_temp = rows_temp.First(r => r.IsCooling == _Floor.HeatingCool);

                        //室外温度上下限(制冷/制热)
                        double min_out_temp = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp.MinOutDBT), UnitCode.TemperatureUnit);
                        double max_out_temp = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp.MaxOutDBT), UnitCode.TemperatureUnit);

                        //室内温度上下限(制冷/制热)
                        double min_in_temp = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp.MinInDBT), UnitCode.TemperatureUnit);
                        double max_in_temp = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp.MaxInDBT), UnitCode.TemperatureUnit);

                        if (_Floor.HeatingCool == 0)
                        {
                            //制冷
                            double out_temp = _Floor.OutDBT_C;
                            double in_temp = _Floor.InDBT_C;

                            //室外
                            if ((out_temp > max_out_temp) || (out_temp < min_out_temp))
                            {
                                double MinValue = ObjectExtensions.ToOutputUnit(min_out_temp, UnitCode.TemperatureUnit);
                                double MaxValue = ObjectExtensions.ToOutputUnit(max_out_temp, UnitCode.TemperatureUnit);

                                // The newline is added to the template itself, so each failed
                                // check becomes its own line in the returned text.
                                msg += string.Format(outMsg_C + "\n", MinValue, MaxValue);
                            }

                            //室内
                            if ((in_temp > max_in_temp) || (in_temp < min_in_temp))
                            {
                                double MinValue = ObjectExtensions.ToOutputUnit(min_in_temp, UnitCode.TemperatureUnit);
                                double MaxValue = ObjectExtensions.ToOutputUnit(max_in_temp, UnitCode.TemperatureUnit);

                                msg += string.Format(inMsg_C + "\n", MinValue, MaxValue);
                            }
                        }
                        else
                        {
                            //制热
                            double out_temp = _Floor.OutDBT_H;
                            double in_temp = _Floor.InDBT_H;

                            //室外
                            if ((out_temp > max_out_temp) || (out_temp < min_out_temp))
                            {
                                double MinValue = ObjectExtensions.ToOutputUnit(min_out_temp, UnitCode.TemperatureUnit);
                                double MaxValue = ObjectExtensions.ToOutputUnit(max_out_temp, UnitCode.TemperatureUnit);

                                msg += string.Format(outMsg_H + "\n", MinValue, MaxValue);
                            }

                            //室内
                            if ((in_temp > max_in_temp) || (in_temp < min_in_temp))
                            {
                                double MinValue = ObjectExtensions.ToOutputUnit(min_in_temp, UnitCode.TemperatureUnit);
                                double MaxValue = ObjectExtensions.ToOutputUnit(max_in_temp, UnitCode.TemperatureUnit);

                                msg += string.Format(inMsg_H + "\n", MinValue, MaxValue);
                            }
                        }
                    }
                    else if (_Floor.HeatingCool == 2)
                    {
                        // In combined mode both rows must exist, and each set of floor values is
                        // checked against its own row. Up to four lines can be appended, in the
                        // order cooling outdoor, cooling indoor, heating outdoor, heating indoor.
                        db5DataSet.OdusDesignConditionRow row_temp_cool = rows_temp.First(e => e.IsCooling == 0);       //制冷温度
                        db5DataSet.OdusDesignConditionRow row_temp_noCool = rows_temp.First(e => e.IsCooling == 1);     //制热温度

                        //制冷室外温度上下限
                        double min_out_temp_cool = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp_cool.MinOutDBT), UnitCode.TemperatureUnit);
                        double max_out_temp_cool = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp_cool.MaxOutDBT), UnitCode.TemperatureUnit);

                        //制冷室内温度上下限
                        double min_in_temp_cool = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp_cool.MinInDBT), UnitCode.TemperatureUnit);
                        double max_in_temp_cool = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp_cool.MaxInDBT), UnitCode.TemperatureUnit);

                        //制热室外温度上下限
                        double min_out_temp_noCool = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp_noCool.MinOutDBT), UnitCode.TemperatureUnit);
                        double max_out_temp_noCool = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp_noCool.MaxOutDBT), UnitCode.TemperatureUnit);

                        //制热室内温度上下限
                        double min_in_temp_noCool = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp_noCool.MinInDBT), UnitCode.TemperatureUnit);
                        double max_in_temp_noCool = ObjectExtensions.ToConstConvert(VALVAFEN.Common.Utiltity.ConvertDouble(row_temp_noCool.MaxInDBT), UnitCode.TemperatureUnit);

                        //制冷
                        double out_temp_cool = _Floor.OutDBT_C;
                        double in_temp_cool = _Floor.InDBT_C;

                        //制热
                        double out_temp_noCool = _Floor.OutDBT_H;
                        double in_temp_noCool = _Floor.InDBT_H;

                        //制冷室外
                        if ((out_temp_cool > max_out_temp_cool) || (out_temp_cool < min_out_temp_cool))
                        {
                            double MinValue = ObjectExtensions.ToOutputUnit(min_out_temp_cool, UnitCode.TemperatureUnit);
                            double MaxValue = ObjectExtensions.ToOutputUnit(max_out_temp_cool, UnitCode.TemperatureUnit);

                            msg += string.Format(outMsg_C + "\n", MinValue, MaxValue);
                        }

                        //制冷室内
                        if ((in_temp_cool > max_in_temp_cool) || (in_temp_cool < min_in_temp_cool))
                        {
                            double MinValue = ObjectExtensions.ToOutputUnit(min_in_temp_cool, UnitCode.TemperatureUnit);
                            double MaxValue = ObjectExtensions.ToOutputUnit(max_in_temp_cool, UnitCode.TemperatureUnit);

                            msg += string.Format(inMsg_C + "\n", MinValue, MaxValue);
                        }

                        //制热室外
                        if ((out_temp_noCool > max_out_temp_noCool) || (out_temp_noCool < min_out_temp_noCool))
                        {
                            double MinValue = ObjectExtensions.ToOutputUnit(min_out_temp_noCool, UnitCode.TemperatureUnit);
                            double MaxValue = ObjectExtensions.ToOutputUnit(max_out_temp_noCool, UnitCode.TemperatureUnit);

                            msg += string.Format(outMsg_H + "\n", MinValue, MaxValue);
                        }

                        //制热室内
                        if ((in_temp_noCool > max_in_temp_noCool) || (in_temp_noCool < min_in_temp_noCool))
                        {
                            double MinValue = ObjectExtensions.ToOutputUnit(min_in_temp_noCool, UnitCode.TemperatureUnit);
                            double MaxValue = ObjectExtensions.ToOutputUnit(max_in_temp_noCool, UnitCode.TemperatureUnit);

                            msg += string.Format(inMsg_H + "\n", MinValue, MaxValue);
                        }
                    }
                }
            }
            // Callers tell success from failure by an empty string, not by a flag.
            return msg;
        }

        /// <summary>
        /// 楼层 - 检查ODU压力是否发生了改变；
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="Odus"></param>
        /// <param name="SeriesID"></param>
        /// <returns></returns>
        public static bool CheckOdusPress(VALVAFEN.Room.Floor floor, View_ODUS Odus = null, int SeriesID = 0)
        {
            // Without an explicit unit, the first outdoor unit of the floor is checked. An empty
            // ViewODUSList makes the indexer throw.
            if (Odus == null)
            {
                Odus = floor.ViewODUSList[0];
            }
            // SeriesID 0 is taken as "not given" and replaced by the floor's series.
            if (SeriesID == 0)
            {
                SeriesID = floor.OdusSeries;
            }
            // This shortcut runs after the defaults are filled in but before any lookup, so a
            // corrected floor needs no pressure data at all.
            if (floor.Isstarded == 1)//系数修正后无需检查压力是否一致
            {
                return true;
            }
            // GetList yields the candidate outdoor models for this floor and series, cast with as.
            // With no candidates the pressure cannot be judged, so the check fails.
            var selectedOdus = Odus.GetList(floor, SeriesID) as List<db5DataSet.odusRow>;
            if (selectedOdus.Count == 0)
            {
                return false;
            }
            var _SeriesPS = OdusPressureHelper.GetSeriesPressure();
            string odusName = string.Empty;
            // Only the first candidate's name is kept, and it is used only by wildcard entries.
            if (_SeriesPS != null && _SeriesPS.Count > 0)
            {
                odusName = selectedOdus[0].Name;
            }
            // A null pressure list fails the check. An empty list gets past here, skips the loop
            // and leaves min and max at 0.
            if (_SeriesPS == null)
            {
                return false;
            }
            // Entries are tried in list order, and the first one that matches decides the range;
            // later entries are not read.
            bool isExit = false;
            double max = 0.0d;
            double min = 0.0d;
            foreach (var item in _SeriesPS)
            {
                if (item.OdusModel.Contains("***"))//表示将OdusModel全不要(模糊搜索)
                {
                    isExit = Utiltity.Matches(item.OdusModel.Trim(), odusName.Trim());
                }
                else
                {
                    // A non-wildcard entry matches when any candidate's Name equals OdusModel
                    // exactly.
                    var filtered = selectedOdus.Find(e => e.Name == item.OdusModel);

                    if (filtered != null)
                        isExit = true;
                }
                if (isExit)
                {
                    // Pressure_Optional holds the range as "low~high", and each part goes through
                    // ToInputUnit4 for the pressure unit before the comparison. Example: "2.5~4.2"
                    // gives a min of 2.5 and a max of 4.2 before conversion.
                    if (item.Pressure_Optional.Contains('~'))
                    {
                        min = ObjectExtensions.ToInputUnit4(item.Pressure_Optional.Split('~')[0], UnitCode.PressureUnit);
                        max = ObjectExtensions.ToInputUnit4(item.Pressure_Optional.Split('~')[1], UnitCode.PressureUnit);
                    }
                    break;
                }
            }
            // The range is inclusive. When no entry matched, or the matched entry has no '~', min
            // and max stay 0, so only a pressure of exactly 0 passes.
            if (min <= Odus.odusPressure && Odus.odusPressure <= max)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 楼层 - 检查电气特性是否跟ODU相符合。
        /// </summary>
        /// <returns></returns>
        public static bool CheckElectricType(VALVAFEN.Room.Floor floor)
        {
            // The floor's electrical settings are read once and compared with every selected
            // outdoor unit.
            string voltage = floor.Voltage;
            string frequency = floor.Frequency;
            int phase = floor.Phase;

            // result can only turn false. Every unit is still visited, so each one's 24056 error
            // is added or cleared to match its current state.
            bool result = true;
            string msg = string.Empty;

            foreach (var odus in floor.ViewODUSList)
            {
                // An outdoor unit with no model name is skipped, so it is also not reinserted into
                // ODACUnitList below.
                if (string.IsNullOrEmpty(odus.OUT_Unit.Name))
                    continue;

                var odu = odus.GetSelectModelItem();

                //对取到的电压进行格式处理
                voltage = voltage.TrimEnd('V');
                voltage = voltage.Replace('~', '-');

                // A unit passes only if the catalogue has an entry for this name and electrical
                // type. The selected model's own Volt, Freq and Phases must also equal the floor's
                // values.
                var unit = AlteVan.ODUSHelper.GetODUSByNameAndElectricType(odus.OUT_Unit.Name, frequency, voltage, phase);
                if (unit == null || voltage != odu.Volt || frequency != odu.Freq.ToString() || phase != odu.Phases)
                {
                    msg = VALVAFEN.Comm.Localization.GetShonMsg("24056");
                    odus.OUT_Unit.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg
                    {
                        Id = 24056,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = msg,
                        UnitType = (int)VALVAFEN.Common.UnitType.odus
                    });
                    result = false;
                }
                else
                {
                    // A passing unit has any earlier outdoor-type 24056 error removed, so
                    // rerunning the check clears errors that no longer apply.
                    VALVAFEN.Common.Utiltity.RemoveUnitError(odus.OUT_Unit.ErrorMsg, 24056, VALVAFEN.Common.UnitType.odus);
                }
                // The floor's outdoor entry with the same RoomId is replaced at the same index by
                // OUT_Unit, so the floor list carries the unit with its updated errors. First
                // throws if no entry has that RoomId.
                var _ODU = floor.ODACUnitList.First(l => l.RoomId == odus.OUT_Unit.RoomId);
                floor.ODACUnitList.Insert(floor.ODACUnitList.IndexOf(_ODU), odus.OUT_Unit);
                floor.ODACUnitList.Remove(_ODU);
            }

            // Indoor units are checked only for existence by name, cooling capacity and floor
            // frequency. Their voltage and phase are not compared.
            foreach (var idus in floor.AllViewIDUS)
            {
                if (string.IsNullOrEmpty(idus.IN_Unit.Name))
                    continue;

                var unit = AlteVan.IDUSHelper.GetIDUSByName(idus.IN_Unit.Name, idus.IN_Unit.CoolCap, frequency.ToString());

                if (unit == null)
                {
                    msg = VALVAFEN.Comm.Localization.GetShonMsg("24056");
                    idus.IN_Unit.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg
                    {
                        Id = 24056,
                        FloorId = floor.FloorId,
                        FloorName = floor.FloorName,
                        Content = msg,
                        UnitType = (int)VALVAFEN.Common.UnitType.idus
                    });
                    result = false;
                }
                else
                {
                    // As with outdoor units, a passing indoor unit has any earlier 24056 error of
                    // indoor type cleared.
                    VALVAFEN.Common.Utiltity.RemoveUnitError(idus.IN_Unit.ErrorMsg, 24056, VALVAFEN.Common.UnitType.idus);
                }
            }

            return result;
        }

        /// <summary>
        /// 刷新房间IDU机类实例对应机型的图片；
        /// </summary>
        /// <param name="curRoom"></param>
        public static void RefreshIdusPic(VALVAFEN.Room.RoomUnit curRoom)
        {
            // Each named indoor unit in the room gets the picture name configured for its model.
            // Unnamed units keep their current picture.
            foreach (var item in curRoom.ListViewIDUS)
            {
                string unitMode = item.IN_Unit.Name;
                if (string.IsNullOrEmpty(unitMode))
                    continue;

                string idusPicName = IdusImportParameterHelper.GetPicName(unitMode);//根据型号获取图片名称;从人机界面配置表；
                // "-" is the value for a model with no configured picture, and in that case the
                // current ImgName is kept.
                if (idusPicName != "-")
                {
                    item.IN_Unit.ImgName = idusPicName;

                    // The matching entry in the room's IDACUnitList gets the same name, so both
                    // lists show the same picture.
                    var roomUnit = curRoom.IDACUnitList.Find(e => e == item.IN_Unit);
                    if (null != roomUnit)
                    {
                        roomUnit.ImgName = idusPicName;
                    }
                }
            }
        }

        /// <summary>
        /// 获取室外机到末端机总管长
        /// </summary>
        /// <param name="_Floor">楼层</param>
        /// <returns>总管长</returns>
        public static double GetTotalPipeLen_HWater(VALVAFEN.Room.Floor _Floor)
        {
            // Passes true to GetTotalPipeLength and returns its total through ConvertDouble(…, 2),
            // like most length getters in this class.
            double Total_Length = GetTotalPipeLength(_Floor, true);
            return VALVAFEN.Common.Utiltity.ConvertDouble(Total_Length, 2);
        }

        /// <summary>
        /// 获取室外机到最远末端机管长，或者到管径变化点的最大长度
        /// </summary>
        /// <param name="_Floor">楼层</param>
        /// <param name="tfActualLength">true:获取实际管长,false:获取借用当量管长</param>
        /// <returns></returns>
        public static double GetMaxPipingLength_HWater(VALVAFEN.Room.Floor _Floor, bool tfActualLength)
        {
            // tfActualLength is passed straight through, so the caller chooses between actual and
            // equivalent length.
            double length = GetMaxTotalPipingLength(_Floor, tfActualLength);
            return VALVAFEN.Common.Utiltity.ConvertDouble(length, 2);
        }

        /// <summary>
        /// 获取室外机到第1个分支距离
        /// </summary>
        /// <param name="_Floor">楼层</param>
        /// <returns>到第1个分支距离</returns>
        public static double GetFirstPipingLen_HWater(VALVAFEN.Room.Floor _Floor)
        {
            // Wraps GetFirstLength so the outdoor-to-first-branch run comes back in the same
            // ConvertDouble(…, 2) form as the other lengths.
            double length = GetFirstLength(_Floor);
            return VALVAFEN.Common.Utiltity.ConvertDouble(length, 2);
        }

        /// <summary>
        /// 获取发热单元主管长
        /// </summary>
        /// <param name="_Floor">楼层</param>
        /// <returns>发热单元主管长</returns>
        public static double GetMainPipingLenForGen_HWater(VALVAFEN.Room.Floor _Floor)
        {
            // Only the first connect point of the first outdoor unit that has any is measured,
            // because both loops stop there. With no outdoor units or no connect points the result
            // is 0.
            double totalLength = 0;
            bool blnFlag = false;
            foreach (var item in _Floor.ODACUnitList)
            {
                foreach (var point in item.connectPointList)
                {
                    totalLength = GetLenOdusToFirstBranch(_Floor, point, "branch");
                    blnFlag = true;
                    break;
                }
                if (blnFlag)
                {
                    break;
                }
            }
            return VALVAFEN.Common.Utiltity.ConvertDouble(totalLength, 2);
        }

        /// <summary>
        /// 楼层 - 取得从第1个分支架到最远末端机的管长
        /// </summary>
        /// <param name="_Floor">楼层</param>
        /// <returns></returns>
        public static double GetLenFmFirstBrchToIdus_HWater(VALVAFEN.Room.Floor _Floor)
        {
            // Subtracting the outdoor-to-first-branch length from the longest actual path leaves
            // the part beyond the first branch. Example: a longest path of 60 and a first branch
            // at 15 give 45.
            double idusLength = GetMaxTotalPipingLength(_Floor, true);
            double firBranLength = GetLenFmOdusToWtankOrBranch(_Floor, "branch");
            return VALVAFEN.Common.Utiltity.ConvertDouble(idusLength - firBranLength, 2);
        }

        #region 获取从第1个分支架到最远末端机（带转换器）的距离
        /// <summary>
        /// 获取从第1个分支架到最远末端机（带转换器）的距离
        /// </summary>
        /// <param name="_Floor">楼层</param>
        /// <returns></returns>
        public static double GetLenFmFirstBrchToIdusWithTranslator_HWater(VALVAFEN.Room.Floor _Floor)
        {
            // The translator run lengths of every connect point of every outdoor unit are summed
            // and subtracted from the longest actual path. Example: a path of 70 with one
            // translator run of 20 gives 50.
            double idusLength = GetMaxTotalPipingLength(_Floor, true);

            double translatorLength = 0.0;
            foreach (ODACUnit item in _Floor.ODACUnitList)
            {
                foreach (ConnectPoint point in item.connectPointList)
                {
                    translatorLength += GetLenOdusToTranslator(_Floor, point, "branch");
                }
            }
            return VALVAFEN.Common.Utiltity.ConvertDouble(idusLength - translatorLength, 2);
        }
        #endregion

        /// <summary>
        /// 室外机到发热单元管长
        /// </summary>
        /// <param name="_Floor">楼层</param>
        /// <returns></returns>
        public static double GetLenFmOdusToGenor_HWater(VALVAFEN.Room.Floor _Floor)
        {
            // GetMaxLenOdusToGen_HWater already applies ConvertDouble(…, 2), so its value is
            // returned unchanged.
            double totalLength = GetMaxLenOdusToGen_HWater(_Floor);
            return totalLength;
        }

        #region 判断储水箱的管长是否超过允许的最大值
        /// <summary>
        /// 判断储水箱的管长是否超过允许的最大值
        /// </summary>
        /// <param name="floor">楼层</param>
        /// <param name="MaxValue">允许的最大值（单位）</param>
        /// <param name="showMsg">显示错误消息</param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool GetLenFrmGeatorToWt_HWater(VALVAFEN.Room.Floor floor, double MaxValue, string showMsg, int id)
        {
            // flag turns false if any tank is too long, but every tank is still checked, so each
            // tank over the limit gets its own error.
            var flag = true;
            double totalLength;
            string msg;
            WaterTankUnit waterTank;
            // Null entries in the tank list are skipped rather than failing the check.
            for (int i = 0; i < floor.WaterTankUnitList.Count; i++)
            {
                waterTank = floor.WaterTankUnitList[i];
                if (waterTank != null)
                {
                    //储水箱管长
                    totalLength = VALVAFEN.Common.Utiltity.ConvertDouble(waterTank.PipingLength, 2);

                    //累加水管连接件的管长
                    if (waterTank.WaterPipeLinkUnit != null && floor.GeneratorUntiList != null && floor.GeneratorUntiList.Count > 0)
                    {
                        totalLength += waterTank.WaterPipeLinkUnit.PipingLength;
                    }
                    if (totalLength > MaxValue)
                    {
                        // showMsg is formatted with the limit in the output length unit as {0} and
                        // the unit symbol as {1}.
                        msg = string.Format(showMsg, ObjectExtensions.ToOutputUnit(MaxValue, UnitCode.LengthUnit).ToString(), UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));

                        // The error carries the id passed in by the caller, together with the
                        // floor identity, so it can later be found by that id.
                        waterTank.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg
                        {
                            Id = id,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = msg,
                            UnitType = (int)VALVAFEN.Common.UnitType.waterTank
                        });
                        flag = false;
                    }
                }
            }
            return flag;
        }
        #endregion

        /// <summary>
        /// 发热单元最近分支架到储水箱距离
        /// </summary>
        /// <param name="_Floor">楼层</param>
        /// <returns></returns>
        public static double GetLenFrmGatorToFstBrnch_HWater(VALVAFEN.Room.Floor _Floor)
        {
            // The generator path length minus the first run, returned without ConvertDouble.
            // Example: 25 and 10 give 15.
            double genorToWtankLen = GetLenFmOdusToWtankOrBranch(_Floor, "generator");
            double fisrLen = GetFirstLength(_Floor);
            return genorToWtankLen - fisrLen;
        }

        /// <summary>
        /// 系统末端到储水箱距离
        /// </summary>
        /// <param name="_Floor">楼层</param>
        /// <returns>系统末端到储水箱距离</returns>
        public static bool GetIDULengthVolid_HWater(VALVAFEN.Room.Floor _Floor)
        {
            // Delegates to IDULengthVolid, so this name gives the validation the same naming as
            // the other hot-water getters.
            bool blnValid = IDULengthVolid(_Floor);
            return blnValid;
        }

        /// <summary>
        /// 获取到端末之间的长度差
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static double GetIdusLengthGap_HWater(VALVAFEN.Room.Floor _Floor)
        {
            // The gap between the longest and shortest actual path to the end units. Example: 40
            // and 28 give 12.
            double maxLength = GetMaxTotalPipingLength(_Floor, true);
            double minLength = GetMinTotalPipingLength(_Floor, true);
            return VALVAFEN.Common.Utiltity.ConvertDouble((maxLength - minLength), 2);
        }

        /// <summary>
        /// 获取储水箱到转换器或发热单元的高度差
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static double GetFallHTranOrGenToWtank_HWater(VALVAFEN.Room.Floor floor)
        {
            // fallheight stays 0 unless a tank can be paired with the unit upstream of it.
            double fallheight = 0;
            string position;
            //发热单元
            GeneratorUnti generator;
            // Tanks are scanned in list order, and the first tank whose entrance leads to an
            // identified unit decides the result.
            if (floor.WaterTankUnitList != null && floor.WaterTankUnitList.Count() > 0)
            {
                foreach (WaterTankUnit item in floor.WaterTankUnitList)
                {
                    // The tailUnit of the tank's "entrance" point names the kind of unit upstream
                    // and the id of that unit's connect point.
                    ConnectPoint cpEntrance = item.connectPointList.Find(c => c.Position == "entrance");
                    if (cpEntrance != null && cpEntrance.tailUnit != null)
                    {
                        position = cpEntrance.tailUnit.conUnitName;
                        if (position == "translator")
                        {
                            foreach (TranslatorUnit translator in floor.TranslatorUnitList)
                            {
                                // The tail keeps the id of the connect point it is joined to, which
                                // finds the unit that owns that point.
                                if (translator.connectPointList.Exists(c => c.ConnectPointID == cpEntrance.tailUnit.conUnitGUID))
                                {
                                    // Math.Abs makes the order of the two heights irrelevant.
                                    // Example: a translator FallHeight of 3.0 and a tank of 1.5
                                    // give 1.5.
                                    fallheight = Math.Abs(translator.FallHeight - item.FallHeight);
                                    return VALVAFEN.Common.Utiltity.ConvertDouble(fallheight, 2);
                                }
                            }
                        }
                        else if (position == "generator")
                        {
                            foreach (var chidGenerator in floor.GeneratorUntiList)
                            {
                                generator = chidGenerator;
                                if (generator.connectPointList.Exists(c => c.ConnectPointID == cpEntrance.tailUnit.conUnitGUID))
                                {
                                    fallheight = Math.Abs(generator.FallHeight - item.FallHeight);
                                    return VALVAFEN.Common.Utiltity.ConvertDouble(fallheight, 2);
                                }
                            }
                        }
                        else if (position == "waterPipeLink")
                        {
                            // A link between tank and generator is followed one step further, and
                            // the link's own entrance leads to the generator.
                            if (item.WaterPipeLinkUnit != null)
                            {
                                ConnectPoint cpEntrance1 = item.WaterPipeLinkUnit.connectPointList.Find(c => c.Position == "entrance");
                                if (cpEntrance1 != null && cpEntrance1.tailUnit != null)
                                {
                                    foreach (var chidGenerator in floor.GeneratorUntiList)
                                    {
                                        generator = chidGenerator;
                                        if (generator.connectPointList.Exists(c => c.ConnectPointID == cpEntrance1.tailUnit.conUnitGUID))
                                        {
                                            fallheight = Math.Abs(generator.FallHeight - item.FallHeight);
                                            return VALVAFEN.Common.Utiltity.ConvertDouble(fallheight, 2);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached when there is no tank, no resolvable entrance or no owning unit, so the
            // result is 0.
            return VALVAFEN.Common.Utiltity.ConvertDouble(fallheight, 2);
        }


        /// <summary>
        /// 判断储水箱和转换器或发热单元之间的高度差是否在允许范围内
        /// </summary>
        /// <param name="floor">楼层</param>
        /// <param name="maxValue">最大值</param>
        /// <returns></returns>
        public static bool CheckFallHeiGenWtank(VALVAFEN.Room.Floor floor, double maxValue)
        {
            // Walks the same tank-to-upstream connections as GetFallHTranOrGenToWtank, but tests
            // every resolved pair instead of returning the first.
            string position;
            //发热单元
            GeneratorUnti generator;
            foreach (WaterTankUnit item in floor.WaterTankUnitList)
            {
                ConnectPoint cpEntrance = item.connectPointList.Find(c => c.Position == "entrance");
                if (cpEntrance != null && cpEntrance.tailUnit != null)
                {
                    position = cpEntrance.tailUnit.conUnitName;
                    if (position == "translator")
                    {
                        foreach (TranslatorUnit translator in floor.TranslatorUnitList)
                        {
                            if (translator.connectPointList.Exists(c => c.ConnectPointID == cpEntrance.tailUnit.conUnitGUID))
                            {
                                // A difference equal to maxValue passes. The first difference
                                // above it returns false at once, so the remaining tanks are not
                                // examined.
                                if (Math.Abs(translator.FallHeight - item.FallHeight) > maxValue)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else if (position == "generator")
                    {
                        foreach (var chidGenerator in floor.GeneratorUntiList)
                        {
                            generator = chidGenerator;
                            if (generator.connectPointList.Exists(c => c.ConnectPointID == cpEntrance.tailUnit.conUnitGUID))
                            {
                                if (Math.Abs(generator.FallHeight - item.FallHeight) > maxValue)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    else if (position == "waterPipeLink")
                    {
                        if (item.WaterPipeLinkUnit != null)
                        {
                            ConnectPoint cpEntrance1 = item.WaterPipeLinkUnit.connectPointList.Find(c => c.Position == "entrance");
                            if (cpEntrance1 != null && cpEntrance1.tailUnit != null)
                            {
                                foreach (var chidGenerator in floor.GeneratorUntiList)
                                {
                                    generator = chidGenerator;
                                    if (generator.connectPointList.Exists(c => c.ConnectPointID == cpEntrance1.tailUnit.conUnitGUID))
                                    {
                                        if (Math.Abs(generator.FallHeight - item.FallHeight) > maxValue)
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Also true when the floor has no tanks or when no connection could be resolved.
            return true;
        }


        /// <summary>
        /// 获取室外机到转换器或发热单元的高度差
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static double GetFallHOdusToTranOrGen_HWater(VALVAFEN.Room.Floor floor)
        {
            double fallheight = 0;
            //室外机到转换器
            if (floor.TranslatorUnitList != null && floor.TranslatorUnitList.Count > 0)
            {
                // Translator heights are used whenever any translator exists, and generators are
                // considered only when there are none. Each FallHeight is taken as an absolute
                // value, so translators at -2.5 and 1.0 give 2.5.
                fallheight = floor.TranslatorUnitList.Max(e => Math.Abs(e.FallHeight));
            }
            //室外机到发热单元
            else if (floor.GeneratorUntiList != null && floor.GeneratorUntiList.Count > 0)
            {
                fallheight = floor.GeneratorUntiList.Max(e => Math.Abs(e.FallHeight));
            }
            // With no translators and no generators the result is 0.
            return VALVAFEN.Common.Utiltity.ConvertDouble(Math.Abs(fallheight), 2);
        }

        /// <summary>
        /// 获取从室外机到最远发热单元管长
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static double GetMaxLenOdusToGen_HWater(VALVAFEN.Room.Floor floor)
        {
            // A floor without generators returns 0.
            double totalLength = 0.0;
            //发热单元管长
            if (floor.GeneratorUntiList != null && floor.GeneratorUntiList.Count > 0)
            {
                //第一分支管长
                double firstLenFrmBrch = GetFirstLength(floor);
                double odaclenfrmGenerator = 0;
                // The longest generator pipe is added to whichever route to the branches is chosen
                // below.
                double maxGenlen = floor.GeneratorUntiList.Max(e => e.PipingLength);
                double maxLength = 0;

                // With branch units, the route is the larger of the first run plus the longest
                // branch pipe and the longest branch OdacPipingLength, plus the longest generator
                // pipe. Example: first run 10, branch pipe 5, branch odac 12 and generator pipe 8
                // give max(15, 12) + 8 = 23.
                if (floor.BranchGUnitList != null && floor.BranchGUnitList.Count > 0)
                {
                    //分支管的最大管长
                    double maxlenfrmFirstTo_Second_Branch = floor.BranchGUnitList.Max(e => e.PipingLength);
                    //分支管到室外机的最大管长
                    odaclenfrmGenerator = floor.BranchGUnitList.Max(e => e.OdacPipingLength);
                    if (firstLenFrmBrch + maxlenfrmFirstTo_Second_Branch > odaclenfrmGenerator)
                    {
                        maxLength = firstLenFrmBrch + maxlenfrmFirstTo_Second_Branch;
                    }
                    else
                    {
                        maxLength = odaclenfrmGenerator;
                    }
                    totalLength = maxLength + maxGenlen;
                }
                else
                {
                    // Without branches, the result is the larger of the first run plus the longest
                    // generator pipe and the longest generator OdacPipingLength. Example: 10 + 8 =
                    // 18 against 20 gives 20.
                    odaclenfrmGenerator = floor.GeneratorUntiList.Max(e => e.OdacPipingLength);
                    if (firstLenFrmBrch + maxGenlen > odaclenfrmGenerator)
                        totalLength = firstLenFrmBrch + maxGenlen;
                    else
                        totalLength = odaclenfrmGenerator;
                }
            }
            return VALVAFEN.Common.Utiltity.ConvertDouble(totalLength, 2);
        }

        /// <summary>
        /// 获取从室外机到所有发热单元的实际管长
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static double GetAllGeneratorLen(VALVAFEN.Room.Floor floor)
        {
            double totalLength = 0.0;
            //发热单元管长
            if (floor.GeneratorUntiList != null && floor.GeneratorUntiList.Count > 0)

            {
                // The pipes of all generators are summed first.
                totalLength = floor.GeneratorUntiList.Sum(e => e.PipingLength);
                // Only when the branch list exists and is empty, the OdacPipingLength of the first
                // generator whose "entrance_second" tail is "odac" is added. The break keeps a
                // second such generator from adding it again, and a null branch list adds nothing.
                // Example: pipes of 6 and 4 with an odac run of 9 give 19.
                if (floor.BranchGUnitList != null && floor.BranchGUnitList.Count <= 0)
                {
                    ConnectPoint cpEntrance_second;
                    foreach (var childGenerator in floor.GeneratorUntiList)
                    {
                        cpEntrance_second = childGenerator.connectPointList.Find(c => c.Position == "entrance_second");
                        if (cpEntrance_second != null)
                        {
                            if (cpEntrance_second.tailUnit != null)
                            {
                                var chidPosition = cpEntrance_second.tailUnit.conUnitName;
                                if (chidPosition == "odac")
                                {
                                    totalLength += childGenerator.OdacPipingLength;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return VALVAFEN.Common.Utiltity.ConvertDouble(totalLength, 2);
        }

    }
}
