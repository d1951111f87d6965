/*
 * Works out pipe lengths, elbow counts, downstream capacities and indoor-unit counts for a floor's
 * piping layout, and the extra refrigerant charge for the whole floor. Most lookups search one of
 * the floor's unit lists for the first unit that has a connect point whose headPoint equals the
 * given connect point's tailUnit.tailPoint, then read a single field from that unit.
 * GetRefrigerantCalculate is the entry for refrigerant. It picks a set of partial methods from
 * IsHeatPump and Isstarded and adds up their results. Those methods read the pipe table from
 * PipingHelper.GetPipingSizeAndLength, parameter rows from CalculateParameterHelper by ParaType,
 * and model lists from RefrigerantModelHelper. Their results depend on two shared inputs: whether
 * the name of the first outdoor unit in ODACUnitList contains "(U)", and the global
 * LocalSetting.SettingPar.AREA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AlteVan;
using System.Linq;
using VALVAFEN.ModelView;
using System.Text.RegularExpressions;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using AlteVan;

namespace GarsaLin.Common
{
    /// <summary>
    /// 配管计算类
    /// </summary>
    public partial class FloorCalculator
    {

        /// <summary>
        /// 根据配管类型，获取切换最短配管長
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <param name="tfActualLength"></param>
        /// <returns></returns>
        private static double GetMinModeConvertPipingLength(VALVAFEN.Room.Floor _Floor, ConnectPoint cpValue, bool tfActualLength)
        {
            // The result is built in up to three steps: the mode-convert unit's own PipingLength,
            // then fitting allowances when tfActualLength is false, then the shortest length found
            // among the unit's outgoing connections.
            double dblPipeLength = 0;
            // The elbow and branch allowances are each 0.5 and the mode-convert allowance is 1.
            // All three go through ToConstConvert with the length unit, so they are expressed in
            // the configured length unit before being added to PipingLength.
            double dblElbowLength = (0.5).ToConstConvert(UnitCode.LengthUnit);
            double dblBranchLength = (0.5).ToConstConvert(UnitCode.LengthUnit);
            double dblModelConvertLength = (1d).ToConstConvert(UnitCode.LengthUnit);

            // tfList marks whether the current mode-convert unit is the one directly downstream of
            // cpValue; cpList is a scratch variable reused by both inner loops.
            bool tfList;
            ConnectPoint cpList;
            // Only the first mode-convert unit that matches contributes, because the outer loop
            // breaks once it has been measured; any later matching units are ignored.
            foreach (ModeConvertUnit unitValue in _Floor.ModeConvertUnitList)
            {
                // Reset for each unit so that a match on an earlier unit cannot trigger the
                // downstream search for a later one.
                tfList = false;
                foreach (ConnectPoint cpValueInList in unitValue.connectPointList)
                {
                    cpList = cpValueInList;
                    // A unit counts as downstream of cpValue when one of its connect points begins
                    // at cpValue.tailUnit.tailPoint. cpValue.tailUnit is read without a null
                    // check, so it must be set whenever the floor has mode-convert units with
                    // connect points.
                    if (cpList.headPoint == cpValue.tailUnit.tailPoint)
                    {

                        dblPipeLength += unitValue.PipingLength;
                        // Allowances are added only when tfActualLength is false. Example: the
                        // unit's first non-entrance point is a union point and ElbowPipe is 2, so
                        // the total becomes PipingLength + 1 + 0.5 + 2 × 0.5 = PipingLength + 2.5,
                        // in unconverted units.
                        if (!tfActualLength)
                        {

                            foreach (ConnectPoint cpValueInValue in unitValue.connectPointList)
                            {
                                // Only the first connect point not marked "entrance" decides
                                // whether the extra branch allowance applies; the break right
                                // after it stops the loop there.
                                if (cpValueInValue.Position != "entrance")
                                {
                                    if (cpValueInValue.UnionPoint)
                                    {
                                        dblPipeLength += dblModelConvertLength + dblBranchLength;
                                    }
                                    else
                                    {
                                        dblPipeLength += dblModelConvertLength;
                                    }
                                    break;
                                }
                            }
                            // Each elbow adds 0.5 before conversion, so ElbowPipe 0 adds nothing.
                            dblPipeLength += dblElbowLength * unitValue.ElbowPipe;
                        }
                        // Setting the flag and breaking stops the search through connect points
                        // once the inbound match is found, and hands control to the downstream
                        // search below.
                        tfList = true;
                        break;

                    }
                }
                if (tfList)
                {
                    // -1 means no outgoing connection has been measured yet. The first measured
                    // value is taken as it is, and later values replace it only when they are
                    // strictly shorter.
                    double dblIDACValue = -1;
                    foreach (ConnectPoint cpValueInList in unitValue.connectPointList)
                    {
                        cpList = cpValueInList;
                        // Skips the connect point that links back to cpValue, so only outgoing
                        // connections are measured.
                        if (cpList.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            // Connections with no tail unit, or whose tail point is empty, are not
                            // measured.
                            if (cpList.tailUnit != null && !cpList.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpList.tailUnit.conUnitName == "idac")
                                {

                                    // An indoor-unit outlet is measured by GetIDACPipingLength,
                                    // called with the same tfActualLength and a fourth argument of
                                    // 1.
                                    double dblIDACValueTemp = GetIDACPipingLength(_Floor, cpList, tfActualLength, 1);
                                    if (dblIDACValue < 0)
                                    {
                                        dblIDACValue = dblIDACValueTemp;
                                    }
                                    else
                                    {
                                        if (dblIDACValueTemp < dblIDACValue)
                                        {
                                            dblIDACValue = dblIDACValueTemp;
                                        }
                                    }
                                }
                                else if (cpList.tailUnit.conUnitName == "branch")
                                {
                                    // A branch outlet is measured by GetMinBranchPipingLength,
                                    // which keeps the search going through the branch's own
                                    // outlets.
                                    double dblIDACValueTemp = GetMinBranchPipingLength(_Floor, cpList, tfActualLength);
                                    if (dblIDACValue < 0)
                                    {
                                        dblIDACValue = dblIDACValueTemp;
                                    }
                                    else
                                    {
                                        if (dblIDACValueTemp < dblIDACValue)
                                        {
                                            dblIDACValue = dblIDACValueTemp;
                                        }
                                    }
                                }

                                else if (cpList.tailUnit.conUnitName == "modeconvert")
                                {

                                }
                            }
                        }
                    }
                    // Only the smallest downstream value is added, once; the method then stops
                    // scanning mode-convert units.
                    dblPipeLength += dblIDACValue;
                    break;
                }
            }
            return dblPipeLength;
        }

        /// <summary>
        /// 获取分支部分配管长度
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetTheBranchPipingLength(VALVAFEN.Room.Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue)
        {
            // Returns the PipingLength of the first unit in BranchUnitList that has a connect
            // point starting at cpValue.tailUnit.tailPoint. It returns 0 when no unit matches or
            // the list is empty, so a result of 0 cannot tell "not found" apart from a zero
            // length.
            double result = 0;
            bool isFind;
            foreach (VALVAFEN.ACSystem.BranchUnit unit in _Floor.BranchUnitList)
            {
                isFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                {
                    // cpValue.tailUnit is read without a null check, so callers must pass a
                    // connect point that has a tail unit whenever the list holds any connect
                    // points.
                    if (c.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    // The search stops at the first match; any later branch units that also match
                    // are ignored.
                    result = unit.PipingLength;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取分支T部分配管长度
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetTheBranchTPipingLength(VALVAFEN.Room.Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue)
        {
            // Uses the same first-match rule as GetTheBranchPipingLength, but searches
            // BranchTUnitList. Returns 0 when nothing matches.
            double result = 0;
            bool isFind;
            foreach (VALVAFEN.ACSystem.BranchUnit unit in _Floor.BranchTUnitList)
            {
                isFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                {
                    if (c.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    result = unit.PipingLength;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取分支弯头配管
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static int GetTheBranchElbowPipe(VALVAFEN.Room.Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue)
        {
            // Returns the ElbowPipe count of the first matching unit in BranchUnitList, using the
            // same head-to-tail matching rule. Returns 0 when nothing matches, which looks the
            // same as a unit with no elbows.
            int result = 0;
            bool isFind;
            foreach (VALVAFEN.ACSystem.BranchUnit unit in _Floor.BranchUnitList)
            {
                isFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                {
                    if (c.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    result = unit.ElbowPipe;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取转换器弯头配管
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static int GetTheTrlarElbowPipe(VALVAFEN.Room.Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue)
        {
            // Searches TranslatorUnitList with the same head-to-tail rule and returns the first
            // match's ElbowPipe, or 0 when there is no match.
            int result = 0;
            bool isFind;
            foreach (VALVAFEN.ACSystem.TranslatorUnit unit in _Floor.TranslatorUnitList)
            {
                isFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                {
                    if (c.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    result = unit.ElbowPipe;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 獲取分支T弯头配管
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static int GetTheBranchTElbowPipe(VALVAFEN.Room.Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue)
        {
            // Searches BranchTUnitList and returns the first match's ElbowPipe, or 0 when there is
            // no match.
            int result = 0;
            bool isFind;
            foreach (VALVAFEN.ACSystem.BranchUnit unit in _Floor.BranchTUnitList)
            {
                isFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                {
                    if (c.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    result = unit.ElbowPipe;
                    break;
                }
            }
            return result;
        }


        /// <summary>
        ///  获取切换配管长度
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetTheModeConvertPipingLength(VALVAFEN.Room.Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue)
        {
            // Returns only the matching mode-convert unit's own PipingLength. Unlike
            // GetMinModeConvertPipingLength, it adds no fitting allowances and no downstream
            // length.
            double result = 0;
            bool isFind;
            foreach (VALVAFEN.ACSystem.ModeConvertUnit unit in _Floor.ModeConvertUnitList)
            {
                isFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                {
                    if (c.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    result = unit.PipingLength;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取切换弯头配管
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static int GetTheModeConvertElbowPipe(VALVAFEN.Room.Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue)
        {
            // Returns the ElbowPipe count of the first matching unit in ModeConvertUnitList, or 0
            // when no unit matches.
            int result = 0;
            bool isFind;
            foreach (VALVAFEN.ACSystem.ModeConvertUnit unit in _Floor.ModeConvertUnitList)
            {
                isFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint c in unit.connectPointList)
                {
                    if (c.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    result = unit.ElbowPipe;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 冷媒计算
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static double GetRefrigerantCalculate(VALVAFEN.Room.Floor _Floor)
        {
            // Non-water floors add up the A method plus C or B, depending on Isstarded. Water-type
            // floors add up the water-specific A, D and E methods.
            double rReslt = 0;
            if (_Floor.IsHeatPump != (int)FunType.HeatPumpWater)//非水机
            {
                // With Isstarded 1, the C method is added only when the first outdoor unit's model
                // is not in the type-1 model list.
                if (_Floor.Isstarded == 1)//首室
                {
                    // Only the first outdoor unit is checked, so ODACUnitList must hold at least
                    // one unit.
                    string model = _Floor.ODACUnitList[0].Name;

                    // Only the OdusModel field of the first type-1 row is used. It is split on
                    // ASCII or full-width commas, and empty entries are dropped. When there are no
                    // rows, the list is empty, so every model takes the A + C path.
                    List<db5DataSet.RefrigerantModelRow> dataList = RefrigerantModelHelper.GetDataByType(1);
                    string[] modelList = (dataList != null && dataList.Count > 0) ? dataList.Select(e => e.OdusModel).FirstOrDefault().Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                    if (modelList.Contains(model.Trim()))
                    {
                        // 在“有主室的冷媒计算”表格中
                        rReslt = GetRefrigerantCalculate_A(_Floor);
                    }
                    else
                    {
                        // Example: if A yields 0.49 and C yields 1.9, the floor total is 2.39.
                        rReslt = GetRefrigerantCalculate_A(_Floor) + GetRefrigerantCalculate_C(_Floor);
                    }
                }
                else if (_Floor.Isstarded == 2)//非首不装室
                {
                    // Isstarded 2 uses the A method alone, with no extra term.
                    rReslt = GetRefrigerantCalculate_A(_Floor);
                }
                else//非首装室
                {
                    // Any other Isstarded value adds the B method's table-driven charge to A.
                    rReslt = GetRefrigerantCalculate_A(_Floor) + GetRefrigerantCalculate_B(_Floor);
                }
            }
            else if (_Floor.IsHeatPump == (int)FunType.HeatPumpWater)//水机
            {
                // Water-type floors use a separate sum. The A_HWater, D_HWater and E_HWater
                // methods are each computed on their own and then added together.
                rReslt = GetRefrigerantCalculate_A_HWater(_Floor) + GetRefrigerantCalculate_D_HWater(_Floor) + GetRefrigerantCalculate_E_HWater(_Floor);
            }
            return rReslt;

        }
        /// <summary>
        /// A法冷媒计算
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static double GetRefrigerantCalculate_A(VALVAFEN.Room.Floor _Floor)
        {
            // A "(U)" in the first outdoor unit's name selects parameter set 3 instead of 1. It
            // also enables the 1.44 rate factor whenever AREA is not "2".
            string model = _Floor.ODACUnitList[0].Name;
            bool isUDevice = model.Contains("(U)");
            int iStepType = 1;
            if (isUDevice)
            {
                iStepType = 3;
            }
            else
            {
                iStepType = 1;
            }

            double rReslt = 0;
            //配管长度及口径
            DataTable dtPipingInfo = PipingHelper.GetPipingSizeAndLength(_Floor);
            // The threshold formula is used only when Isstarded is 1 and the model is in the
            // type-1 list. Every other case uses the per-row parameter sum.
            if (_Floor.Isstarded == 1)//首室
            {
                rReslt = 0;
                List<db5DataSet.RefrigerantModelRow> dataList = RefrigerantModelHelper.GetDataByType(1);
                if (dataList != null && dataList.Count > 0)
                {
                    string[] modelList = dataList.Select(e => e.OdusModel).FirstOrDefault().Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                    if (modelList.Contains(model.Trim()))
                    {
                        double dbID = 0;
                        double dbOD = 0;
                        // dbID adds up TOTALLENGTH for rows whose LIQUID is exactly 6.35, and dbOD
                        // does the same for rows at 9.52. Rows with any other LIQUID value are
                        // left out of this formula.
                        foreach (DataRow row in dtPipingInfo.Rows)
                        {
                            if (Utiltity.ConvertDouble(row["LIQUID"]) == 6.35)
                            {
                                dbID += Utiltity.ConvertDouble(row["TOTALLENGTH"]);
                            }
                            else if (Utiltity.ConvertDouble(row["LIQUID"]) == 9.52)
                            {
                                dbOD += Utiltity.ConvertDouble(row["TOTALLENGTH"]);
                            }
                        }
                        // The defaults are a free length of 20 and rates of 0.054 and 0.022. A U
                        // device with AREA "2" switches to a free length of 20 × 3.28 = 65.6 and
                        // rates of 0.0375 and 0.015.
                        double dbBasic = 20;
                        double dbOD_SecondCharge_US = 0.054;
                        double dbID_SecondCharge_US = 0.022;
                        if (isUDevice && VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2")
                        {
                            dbBasic = 20 * 3.28;
                            dbOD_SecondCharge_US = 0.0375;
                            dbID_SecondCharge_US = 0.015;
                        }
                        // Example with default values: dbID 10, dbOD 25. The total of 35 is above
                        // 20 and dbOD ≥ 20, so the charge is (25 − 20) × 0.054 + 10 × 0.022 =
                        // 0.49. With dbID 15 and dbOD 10, the charge is (25 − 20) × 0.022 = 0.11.
                        // A total of 20 or less charges nothing.
                        if ((dbID + dbOD) <= dbBasic)
                        {
                            rReslt = 0;
                        }
                        else
                        {
                            if (dbOD >= dbBasic)
                            {
                                rReslt = (dbOD - dbBasic) * dbOD_SecondCharge_US + dbID * dbID_SecondCharge_US;
                            }
                            else
                            {
                                rReslt = (dbID + dbOD - dbBasic) * dbID_SecondCharge_US;
                            }
                        }
                    }
                    else
                    {
                        // Parameter rows for the chosen ParaType (1 or 3). Each pipe row is priced
                        // against the first parameter row whose ParaValue equals its LIQUID as a
                        // number.
                        List<DataRow> listAdds = CalculateParameterHelper.GetCalculateParameterByTypeId("ParaType=" + iStepType);

                        if (dtPipingInfo != null &&
                            dtPipingInfo.Rows.Count > 0 &&
                            listAdds != null)
                        {
                            string liquid = string.Empty;
                            double totallength = 0;
                            foreach (DataRow rowPipe in dtPipingInfo.Rows)
                            {
                                liquid = rowPipe["LIQUID"].ToString();
                                totallength = Utiltity.ConvertDouble(rowPipe["TOTALLENGTH"]);
                                // A pipe row with no matching parameter row adds nothing. Example:
                                // LIQUID 9.52, length 30 and CalculateValue 0.054 add 1.62; for a
                                // U device outside AREA "2" the rate becomes 0.07776, which adds
                                // 2.3328.
                                foreach (DataRow rowAdd in listAdds)
                                {
                                    double dbPrice = Utiltity.ConvertDouble(rowAdd["CalculateValue"]);
                                    if (Utiltity.ConvertDouble(rowAdd["ParaValue"]) == Utiltity.ConvertDouble(liquid))
                                    {
                                        if (VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2" && isUDevice)
                                        {
                                            dbPrice *= 1.44;
                                            rReslt += (totallength * dbPrice);
                                        }
                                        else
                                        {
                                            rReslt += (totallength * dbPrice);
                                        }
                                        // Only the first matching parameter row is applied, so a
                                        // duplicate ParaValue with a different rate has no effect.
                                        break;
                                    }
                                }
                            }
                        }



                    }
                }
                else
                {
                    // When no type-1 model rows exist, Isstarded 1 also falls back to the same
                    // per-row sum.
                    List<DataRow> listAdds = CalculateParameterHelper.GetCalculateParameterByTypeId("ParaType=" + iStepType);

                    if (dtPipingInfo != null &&
                        dtPipingInfo.Rows.Count > 0 &&
                        listAdds != null)
                    {
                        string liquid = string.Empty;
                        double totallength = 0;
                        foreach (DataRow rowPipe in dtPipingInfo.Rows)
                        {
                            liquid = rowPipe["LIQUID"].ToString();
                            totallength = Utiltity.ConvertDouble(rowPipe["TOTALLENGTH"]);
                            foreach (DataRow rowAdd in listAdds)
                            {
                                double dbPrice = Utiltity.ConvertDouble(rowAdd["CalculateValue"]);
                                if (Utiltity.ConvertDouble(rowAdd["ParaValue"]) == Utiltity.ConvertDouble(liquid))
                                {
                                    if (VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2" && isUDevice)
                                    {
                                        dbPrice *= 1.44;
                                        rReslt += (totallength * dbPrice);
                                    }
                                    else
                                    {
                                        rReslt += (totallength * dbPrice);
                                    }
                                    break;
                                }
                            }
                        }
                    }



                }
            }
            else
            {
                // Floors with any Isstarded value other than 1 always use the per-row sum priced
                // by LIQUID size.
                List<DataRow> listAdds = CalculateParameterHelper.GetCalculateParameterByTypeId("ParaType=" + iStepType);

                if (dtPipingInfo != null &&
                    dtPipingInfo.Rows.Count > 0 &&
                    listAdds != null)
                {
                    string liquid = string.Empty;
                    double totallength = 0;
                    foreach (DataRow rowPipe in dtPipingInfo.Rows)
                    {
                        liquid = rowPipe["LIQUID"].ToString();
                        totallength = Utiltity.ConvertDouble(rowPipe["TOTALLENGTH"]);
                        foreach (DataRow rowAdd in listAdds)
                        {
                            double dbPrice = Utiltity.ConvertDouble(rowAdd["CalculateValue"]);
                            if (Utiltity.ConvertDouble(rowAdd["ParaValue"]) == Utiltity.ConvertDouble(liquid))
                            {
                                if (VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2" && isUDevice)
                                {

                                    dbPrice *= 1.44;
                                    rReslt += (totallength * dbPrice);
                                }
                                else
                                {
                                    rReslt += (totallength * dbPrice);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            return rReslt;
        }
        /// <summary>
        /// A法冷媒计算
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static double GetRefrigerantCalculate_A_HWater(VALVAFEN.Room.Floor _Floor)
        {

            // Follows the same steps as GetRefrigerantCalculate_A, with two differences: the
            // threshold path depends on the type-2 model list rather than on Isstarded, and AREA
            // "2" changes the threshold constants for every device, not only U devices.
            string model = _Floor.ODACUnitList[0].Name;
            bool isUDevice = model.Contains("(U)");
            int iStepType = 1;
            if (isUDevice)
            {
                iStepType = 3;
            }
            else
            {
                iStepType = 1;
            }

            double rReslt = 0;
            // When there are no type-2 rows, the else branch below applies the per-row sum instead
            // of the threshold formula.
            List<db5DataSet.RefrigerantModelRow> dataList = RefrigerantModelHelper.GetDataByType(2);
            //配管长度及口径
            DataTable dtPipingInfo = PipingHelper.GetPipingSizeAndLength(_Floor);
            if (dataList != null && dataList.Count > 0)
            {
                string[] modelList = dataList.Select(e => e.OdusModel).FirstOrDefault().Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                if (modelList.Contains(model.Trim()))
                {
                    rReslt = 0;
                    double dbID = 0;
                    double dbOD = 0;
                    // The sizes 6.35 and 9.52 are again matched by exact equality; rows of any
                    // other size are ignored.
                    foreach (DataRow row in dtPipingInfo.Rows)
                    {
                        if (Utiltity.ConvertDouble(row["LIQUID"]) == 6.35)
                        {
                            dbID += Utiltity.ConvertDouble(row["TOTALLENGTH"]);
                        }
                        else if (Utiltity.ConvertDouble(row["LIQUID"]) == 9.52)
                        {
                            dbOD += Utiltity.ConvertDouble(row["TOTALLENGTH"]);
                        }
                    }
                    // AREA "2" switches to a free length of 65.6 and rates of 0.05 and 0.02. These
                    // differ from the 0.0375 and 0.015 used in GetRefrigerantCalculate_A.
                    double dbBasic = 20;
                    double dbOD_SecondCharge_US = 0.054;
                    double dbID_SecondCharge_US = 0.022;
                    if (VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2")
                    {
                        dbBasic = 20 * 3.28;
                        dbOD_SecondCharge_US = 0.05;
                        dbID_SecondCharge_US = 0.02;
                    }
                    // Example outside AREA "2": dbID 20 and dbOD 10 give a total of 30, which is
                    // over 20. dbOD is below 20, so the charge is (30 − 20) × 0.022 = 0.22.
                    if ((dbID + dbOD) <= dbBasic)
                    {
                        rReslt = 0;
                    }
                    else
                    {
                        if (dbOD >= dbBasic)
                        {
                            rReslt = (dbOD - dbBasic) * dbOD_SecondCharge_US + dbID * dbID_SecondCharge_US;
                        }
                        else
                        {
                            rReslt = (dbID + dbOD - dbBasic) * dbID_SecondCharge_US;
                        }
                    }
                }
                else
                {
                    // Per-row pricing by LIQUID, using ParaType 1 or 3 chosen by the U check
                    // above, with the same 1.44 factor rule.
                    List<DataRow> listAdds = CalculateParameterHelper.GetCalculateParameterByTypeId("ParaType=" + iStepType);

                    if (dtPipingInfo != null &&
                        dtPipingInfo.Rows.Count > 0 &&
                        listAdds != null)
                    {
                        string liquid = string.Empty;
                        double totallength = 0;
                        foreach (DataRow rowPipe in dtPipingInfo.Rows)
                        {
                            liquid = rowPipe["LIQUID"].ToString();
                            totallength = Utiltity.ConvertDouble(rowPipe["TOTALLENGTH"]);
                            foreach (DataRow rowAdd in listAdds)
                            {
                                double dbPrice = Utiltity.ConvertDouble(rowAdd["CalculateValue"]);
                                if (Utiltity.ConvertDouble(rowAdd["ParaValue"]) == Utiltity.ConvertDouble(liquid))
                                {
                                    if (VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2" && isUDevice)
                                    {

                                        dbPrice *= 1.44;
                                        rReslt += (totallength * dbPrice);
                                    }
                                    else
                                    {
                                        rReslt += (totallength * dbPrice);
                                    }
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            else
            {
                // Used when there are no type-2 model rows at all; the pricing is the same as the
                // branch above.
                List<DataRow> listAdds = CalculateParameterHelper.GetCalculateParameterByTypeId("ParaType=" + iStepType);

                if (dtPipingInfo != null &&
                    dtPipingInfo.Rows.Count > 0 &&
                    listAdds != null)
                {
                    string liquid = string.Empty;
                    double totallength = 0;
                    foreach (DataRow rowPipe in dtPipingInfo.Rows)
                    {
                        liquid = rowPipe["LIQUID"].ToString();
                        totallength = Utiltity.ConvertDouble(rowPipe["TOTALLENGTH"]);
                        foreach (DataRow rowAdd in listAdds)
                        {
                            double dbPrice = Utiltity.ConvertDouble(rowAdd["CalculateValue"]);
                            if (Utiltity.ConvertDouble(rowAdd["ParaValue"]) == Utiltity.ConvertDouble(liquid))
                            {
                                if (VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2" && isUDevice)
                                {

                                    dbPrice *= 1.44;
                                    rReslt += (totallength * dbPrice);
                                }
                                else
                                {
                                    rReslt += (totallength * dbPrice);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            return rReslt;
        }
        /// <summary>
        /// B法冷媒计算
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static double GetRefrigerantCalculate_B(VALVAFEN.Room.Floor _Floor)
        {
            // Non-U outdoor units use ParaType 2. U units use 5 for heat-recovery floors and 4
            // otherwise.
            int iStepType = 2;//T9/T10非首装室中适量使用B
            // Both the U check and the capacity lookup come from the first outdoor view, so
            // ViewODUSList must be non-empty.
            VALVAFEN.ModelView.View_ODUS view_ODUS = _Floor.ViewODUSList[0];

            bool IsU = view_ODUS.OUT_Unit.Name.Trim().Contains("(U)");//修改为外机型号中选择U结尾
            if (IsU)
            {
                if (_Floor.IsHeatPump == (int)FunType.HeatRecovery)
                {
                    iStepType = 5;
                }
                else
                {
                    iStepType = 4;
                }
            }
            else
            {
                iStepType = 2;
            }


            // IDUS counts every indoor unit across all rooms, and NX counts those whose name
            // contains "VALVAFEN-NX". IDUS is also the value tested against each row's OtherMin
            // and OtherMax range.
            int NX = 0;  //判断是否全部为GMV-NX
            int IDUS = 0;
            foreach (var room in _Floor.AllRoomUnit)
            {
                foreach (var IDUSs in room.IDACUnitList)
                {
                    IDUS++;
                    if (IDUSs.Name.Contains("VALVAFEN-NX")) NX++;
                }
            }
            // If every indoor unit's name contains "VALVAFEN-NX", B adds no charge. A floor with no
            // indoor units also returns 0 here, since 0 == 0.
            if (NX == IDUS)
                return 0;

            // Every row in this table is tested on its own. Each row whose conditions hold adds
            // its CalculateValue, so several rows can add to the same total.
            DataTable dt = CalculateParameterHelper.GetCalculateParameterDtByTypeId("ParaType=" + iStepType);
            //OU%
            double ODUSPerid = view_ODUS.CurCapacityPercent * 100;
            //OU容量
            List<string> calues = view_ODUS.Components;
            //Hz
            double Frequency = Utiltity.ConvertDouble(_Floor.Frequency);
            //冷暖区分
            double HeatPump = Utiltity.ConvertDouble(_Floor.IsHeatPump);
            //取数计算
            double Reslt = 0;

            // These bounds are declared outside the row loop, so their values carry over from one
            // row to the next. A one-part ParaValue sets only OUValueMax, which is then compared
            // by equality.
            double OUValueMin = 0;
            // A row whose ParaValue splits into neither one nor two parts keeps the bounds left by
            // an earlier row.
            double OUValueMax = double.MaxValue;

            foreach (DataRow dr in dt.Rows)
            {
                // A "-" in a range column means no bound: 0 for a minimum and double.MaxValue for
                // a maximum.
                double PerMin = dr["ParaRangeMin"].ToString() != "-" ? Utiltity.ConvertDouble(dr["ParaRangeMin"]) : 0;
                double PerMax = dr["ParaRangeMax"].ToString() != "-" ? Utiltity.ConvertDouble(dr["ParaRangeMax"]) : double.MaxValue;
                double FrequencyMin = dr["OtherMin"].ToString() != "-" ? Utiltity.ConvertDouble(dr["OtherMin"]) : 0;
                double FrequencyMax = dr["OtherMax"].ToString() != "-" ? Utiltity.ConvertDouble(dr["OtherMax"]) : double.MaxValue;

                // ParaValue is split on '~', '-' or ';'. One part is an exact capacity to match;
                // two parts, for example "8~12", give an inclusive range from 8 to 12.
                string[] calueParas = dr["ParaValue"].SplitEx('~', '-', ';');
                if (calueParas.Length == 1)
                {
                    OUValueMax = Utiltity.ConvertDouble(calueParas[0]);
                }
                else if (calueParas.Length == 2)
                {
                    OUValueMin = Utiltity.ConvertDouble(calueParas[0]);
                    OUValueMax = Utiltity.ConvertDouble(calueParas[1]);
                }
                // When ImgItemsList has rows, every item row is tested against the current
                // parameter row, so one parameter row can add its value once for each item that
                // matches. Without item rows, only the selected model item is tested.
                if (view_ODUS.ImgItemsList.Rows.Count != 0)//Co模式新数据 
                {
                    foreach (AlteVan.db5DataSet.odusRow orow in view_ODUS.ImgItemsList.Rows)
                    {
                        string modelName = orow.Name;
                        double val = 0;
                        // The capacity is taken from the text before the first '/', with all
                        // non-digits removed. The name must contain '/', because String.Remove
                        // with an index of -1 throws. Example: "AB280/C" gives 280 for a U unit
                        // and 28 otherwise.
                        string intStr = modelName.Remove(modelName.IndexOf('/'));
                        intStr = Regex.Replace(intStr, "[^0-9]+", "");
                        //指在这个功能中 外机为 UNIT 的类型时需要除以10 P型不需要除以 10。
                        if (view_ODUS.OUT_Unit.Name.Trim().Contains("(U)"))
                        {
                            val = Utiltity.ConvertDouble(intStr);
                        }
                        else
                        {
                            val = Utiltity.ConvertDouble(intStr) / 10;
                        }

                        if (calueParas.Length == 1)
                        {
                            // The lower capacity-percent bound is inclusive only when PerMin is
                            // exactly 50; otherwise it is exclusive. The upper bound is always
                            // inclusive, and the indoor-unit count must fall in [OtherMin,
                            // OtherMax). Example: PerMin 50 accepts 50, but PerMin 100 rejects 100
                            // and accepts 100.5.
                            if (PerMin == 50)
                            {
                                if (val == OUValueMax && PerMin <= ODUSPerid && ODUSPerid <= PerMax && FrequencyMin <= IDUS && IDUS < FrequencyMax)
                                {
                                    Reslt += Utiltity.ConvertDouble(dr["CalculateValue"].ToString());
                                }
                            }
                            else
                            {
                                if (val == OUValueMax && PerMin < ODUSPerid && ODUSPerid <= PerMax && FrequencyMin <= IDUS && IDUS < FrequencyMax)
                                {
                                    Reslt += Utiltity.ConvertDouble(dr["CalculateValue"].ToString());
                                }
                            }

                        }
                        else
                        {
                            if (PerMin == 50)
                            {
                                if (OUValueMin <= val && val <= OUValueMax && PerMin <= ODUSPerid && ODUSPerid <= PerMax && FrequencyMin <= IDUS && IDUS < FrequencyMax)
                                {
                                    Reslt += Utiltity.ConvertDouble(dr["CalculateValue"].ToString());
                                }
                            }
                            else
                            {
                                if (OUValueMin <= val && val <= OUValueMax && PerMin < ODUSPerid && ODUSPerid <= PerMax && FrequencyMin <= IDUS && IDUS < FrequencyMax)
                                {
                                    Reslt += Utiltity.ConvertDouble(dr["CalculateValue"].ToString());
                                }
                            }

                        }
                    }
                }
                else
                {
                    double val = 0;
                    // GetSelectModelItem is called twice here and must return the same item both
                    // times; its name must contain '/'.
                    string intStr = view_ODUS.GetSelectModelItem().Name.Remove(view_ODUS.GetSelectModelItem().Name.IndexOf('/'));
                    intStr = Regex.Replace(intStr, "[^0-9]+", "");
                    // Uses the same rule as the item loop: U units keep the digit value as it is,
                    // and other units divide it by 10.
                    if (view_ODUS.OUT_Unit.Name.Trim().Contains("(U)"))
                    {
                        val = Utiltity.ConvertDouble(intStr);
                    }
                    else
                    {
                        val = Utiltity.ConvertDouble(intStr) / 10;
                    }

                    // The match conditions are identical to those in the item loop above, applied
                    // once to the selected model.
                    if (calueParas.Length == 1)
                    {
                        if (PerMin == 50)
                        {
                            if (val == OUValueMax && PerMin <= ODUSPerid && ODUSPerid <= PerMax && FrequencyMin <= IDUS && IDUS < FrequencyMax)
                            {
                                Reslt += Utiltity.ConvertDouble(dr["CalculateValue"].ToString());
                            }
                        }
                        else
                        {
                            if (val == OUValueMax && PerMin < ODUSPerid && ODUSPerid <= PerMax && FrequencyMin <= IDUS && IDUS < FrequencyMax)
                            {
                                Reslt += Utiltity.ConvertDouble(dr["CalculateValue"].ToString());
                            }
                        }

                    }
                    else
                    {
                        if (PerMin == 50)
                        {
                            if (OUValueMin <= val && val <= OUValueMax && PerMin <= ODUSPerid && ODUSPerid <= PerMax && FrequencyMin <= IDUS && IDUS < FrequencyMax)
                            {
                                Reslt += Utiltity.ConvertDouble(dr["CalculateValue"].ToString());
                            }
                        }
                        else
                        {
                            if (OUValueMin <= val && val <= OUValueMax && PerMin < ODUSPerid && ODUSPerid <= PerMax && FrequencyMin <= IDUS && IDUS < FrequencyMax)
                            {
                                Reslt += Utiltity.ConvertDouble(dr["CalculateValue"].ToString());
                            }
                        }
                    }
                }
            }
            // For U units outside AREA "2", the B total is multiplied by 0.4536. GetQualityValue
            // divides by the same factor.
            if (IsU && VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2")
            {
                Reslt *= 0.4536;
            }
            return Reslt;
        }

        /// <summary>
        /// C法冷媒计算
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static double GetRefrigerantCalculate_C(VALVAFEN.Room.Floor _Floor)
        {
            // The result is (IDUSCount − 2) × Q, counted only when that is positive, plus HC × P.
            // Q and P start as 0.3 and 0.5 and go through GetQualityValue.
            int IDUSCount = _Floor.AllViewIDUS.Count;
            int HC = 0;
            double QValue = GetQualityValue(_Floor, 0.3);//导入表中规格g/kw的数据来计算
            double PValue = GetQualityValue(_Floor, 0.5);//导入表中规格g/kw的数据来计算
            // HC stays 0 when no type-3 model rows exist, so only the Q term can contribute.
            List<db5DataSet.RefrigerantModelRow> dataList = RefrigerantModelHelper.GetDataByType(3);

            double Result = 0;

            if (dataList != null && dataList.Count > 0)
            {
                // Only the first type-3 row's comma-separated OdusModel list is used. Each indoor
                // view counts toward HC when its trimmed OUModel appears in that list.
                string[] modelList = dataList.Select(e => e.OdusModel).FirstOrDefault().Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                HC = _Floor.AllViewIDUS.Count(e => modelList.Contains(e.OUModel.Trim()));
                HC = (HC < 0) ? 0 : HC;
            }
            double dbP = HC * PValue;
            // Example with a non-U unit: 5 indoor units and HC 2 give (5 − 2) × 0.3 + 2 × 0.5 =
            // 1.9. With 2 or fewer indoor units, only HC × 0.5 remains.
            double dblQ = (IDUSCount - 2) * QValue;

            Result = (dblQ > 0) ? (dblQ + dbP) : (dbP);

            return Result;

        }
        /// <summary>
        /// D法冷媒计算
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static double GetRefrigerantCalculate_D_HWater(VALVAFEN.Room.Floor _Floor)
        {
            // HC is the number of generator units when there are any, otherwise the number of
            // translator units, otherwise 0. Translators are not counted when generators are
            // present.
            int HC = 0;
            double QValue = GetQualityValue(_Floor, 0.3);

            if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
            {
                HC = _Floor.GeneratorUntiList.Count;
            }
            else if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
            {
                HC = _Floor.TranslatorUnitList.Count;
            }
            // Example with a non-U unit: 3 generators give 0.3 × 3 = 0.9.
            double Result = QValue * HC;
            return Result;

        }
        /// <summary>
        /// E法冷媒计算
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static double GetRefrigerantCalculate_E_HWater(VALVAFEN.Room.Floor _Floor)
        {


            // U outdoor units use parameter set 7, and all others use set 6.
            string model = _Floor.ODACUnitList[0].Name;
            bool isUDevice = model.Contains("(U)");
            int iStepType = 6;
            if (isUDevice)
            {
                iStepType = 7;
            }
            else
            {
                iStepType = 6;
            }

            double rReslt = 0;

            // Parameter rows for set 6 or 7; each pipe row below is priced against the first one
            // that matches.
            List<DataRow> listAdds = CalculateParameterHelper.GetCalculateParameterByTypeId("ParaType=" + iStepType);


            //配管長及口径
            DataTable dtPipingInfo = PipingHelper.GetPipingSizeAndLength(_Floor);

            // Works like the per-row sum in the A method, except that rows are priced by the
            // GASHIGH column instead of LIQUID.
            if (dtPipingInfo != null &&
                dtPipingInfo.Rows.Count > 0 &&
                listAdds != null)
            {
                string liquid = string.Empty;
                double totallength = 0;
                foreach (DataRow rowPipe in dtPipingInfo.Rows)
                {
                    // A pipe row whose GASHIGH matches no ParaValue adds nothing to the result.
                    liquid = rowPipe["GASHIGH"].ToString();
                    totallength = Utiltity.ConvertDouble(rowPipe["TOTALLENGTH"]);
                    foreach (DataRow rowAdd in listAdds)
                    {
                        double dbPrice = Utiltity.ConvertDouble(rowAdd["CalculateValue"]);
                        if (Utiltity.ConvertDouble(rowAdd["ParaValue"]) == Utiltity.ConvertDouble(liquid))
                        {
                            // Outside AREA "2", U devices have the matched rate multiplied by 1.44
                            // before it is applied to the length.
                            if (VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2" && isUDevice)
                            {
                                dbPrice *= 1.44;
                                rReslt += (totallength * dbPrice);
                            }
                            else
                            {
                                rReslt += (totallength * dbPrice);
                            }
                            break;
                        }
                    }
                }
            }
            return rReslt;
        }
        /// <summary>
        /// 某些型号的冷媒计算的 规格
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="quality"></param>
        /// <returns></returns>
        private static double GetQualityValue(VALVAFEN.Room.Floor floor, double quality)
        {
            // For non-U outdoor units, quality is returned unchanged. For U units it is divided by
            // 0.4536 and then passed to ConvertDouble with 2.
            string model = floor.ODACUnitList[0].Name;
            bool isUDevice = model.Contains("(U)");
            if (isUDevice)
            {
                quality = quality / 0.4536d;//换算磅
                quality = Utiltity.ConvertDouble(quality, 2);
            }
            return quality;
        }

        /// <summary>
        /// 获取切换器的全部容量
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="unitModeConvert"></param>
        /// <returns></returns>
        public static double GetTotalCapacityForModeConvertor(VALVAFEN.Room.Floor _Floor, ModeConvertUnit unitModeConvert, bool tfCool)
        {
            // Adds up the capacity of every outlet that is not marked "entrance" and has a
            // non-empty tail. Outlets to an indoor unit, branch or branchT go to GetIDACKw,
            // GetBranchKw and GetBranchTKw respectively, and tfCool is passed on unchanged.
            double result = 0;
            double dblKW;
            foreach (ConnectPoint cpValue in unitModeConvert.connectPointList)
            {
                if (cpValue.Position != "entrance")
                {
                    // Connections with no tail unit or an empty tail point add nothing to the
                    // total.
                    if (cpValue.tailUnit != null && !cpValue.tailUnit.tailPoint.IsEmpty)
                    {
                        if (cpValue.tailUnit.conUnitName == "idac")
                        {
                            dblKW = GetIDACKw(_Floor, tfCool, cpValue);
                            result += dblKW;
                        }
                        else if (cpValue.tailUnit.conUnitName == "branch")
                        {
                            dblKW = GetBranchKw(_Floor, tfCool, cpValue);
                            result += dblKW;
                        }
                        else if (cpValue.tailUnit.conUnitName == "branchT")
                        {
                            dblKW = GetBranchTKw(_Floor, tfCool, cpValue);
                            result += dblKW;
                        }
                        else if (cpValue.tailUnit.conUnitName == "modeconvert")
                        {

                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// 获取修正后的每个分支合计多角
        /// 返回值的单位是KW
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetEachBranchOfModeConvertKw(VALVAFEN.Room.Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue, bool tfCool, bool UseCap = false)
        {
            // Measures a single outlet rather than a sum. It returns 0 when the tail unit is
            // missing, when the point's headPoint equals its own tail point, or when the tail
            // point is empty. UseCap is passed on to the kW helpers.
            double dblKw = 0;
            if (cpValue.tailUnit != null)
            {
                // Unlike GetTotalCapacityForModeConvertor, this method does not check Position for
                // "entrance"; it excludes points by comparing head and tail instead.
                if (cpValue.headPoint != cpValue.tailUnit.tailPoint)
                {
                    if (cpValue.tailUnit != null && !cpValue.tailUnit.tailPoint.IsEmpty)
                    {
                        if (cpValue.tailUnit.conUnitName == "idac")
                        {
                            dblKw = GetIDACKw(_Floor, tfCool, cpValue, UseCap);
                        }
                        else if (cpValue.tailUnit.conUnitName == "branch")
                        {
                            dblKw = GetBranchKw(_Floor, tfCool, cpValue, UseCap);
                        }
                        else if (cpValue.tailUnit.conUnitName == "branchT")
                        {
                            dblKw = GetBranchTKw(_Floor, tfCool, cpValue, UseCap);
                        }
                        else if (cpValue.tailUnit.conUnitName == "modeconvert")
                        {

                        }
                    }
                }
            }
            return dblKw;
        }
        /// <summary>
        /// 获取与切换器直接相连的室内机数量
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static int GetQuantityOfIndoorUnitForModeConvertorSelf(VALVAFEN.Room.Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue)
        {
            // An outlet to an indoor unit counts as 1. Outlets to a branch or branchT both use
            // GetQuantityOfIndoorUnitForBranch, and any other tail adds nothing.
            int iQuantity = 0;
            if (cpValue.tailUnit != null)
            {
                if (cpValue.headPoint != cpValue.tailUnit.tailPoint)
                {
                    int iBranchValue;
                    // The tail point must be non-empty before anything is counted, so a connection
                    // that leads nowhere returns 0.
                    if (cpValue.tailUnit != null && !cpValue.tailUnit.tailPoint.IsEmpty)
                    {
                        if (cpValue.tailUnit.conUnitName == "idac")
                        {
                            iQuantity++;
                        }
                        else if (cpValue.tailUnit.conUnitName == "branch")
                        {
                            iBranchValue = GetQuantityOfIndoorUnitForBranch(_Floor, cpValue);
                            iQuantity += iBranchValue;
                        }
                        else if (cpValue.tailUnit.conUnitName == "branchT")
                        {
                            iBranchValue = GetQuantityOfIndoorUnitForBranch(_Floor, cpValue);
                            iQuantity += iBranchValue;
                        }
                        else if (cpValue.tailUnit.conUnitName == "modeconvert")
                        {

                        }
                    }
                }
            }
            return iQuantity;

        }
    }
}
