using VALVAFEN;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using System;
using System.Linq;

namespace GarsaLin.Common
{
    using ACSystem = VALVAFEN.ACSystem;
    using Room = VALVAFEN.Room;

    public partial class FloorCalculator
    {
        #region 某个分歧管的总冷热量

        /// <summary>
        /// 某个分歧管的总冷热量
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="tfCool"></param>
        /// <param name="cpValue"></param>
        /// <param name="d_length"></param>
        /// <param name="tfHaveModeConvert"></param>
        /// <returns></returns>
        public static double GetBranchTKw(Room.Floor _Floor, bool tfCool, ACSystem.ConnectPoint cpValue, out double d_length, out bool tfHaveModeConvert, bool UseCap = false)
        {
            // Sums the capacity served below the T-branch at the far end of cpValue's pipe,
            // recursing through further junctions; indoor units end the recursion with GetIDACKw.
            double result = 0;
            // d_length and the sum both stay 0 when no T-branch in BranchTUnitList is attached at
            // cpValue's tail point.
            d_length = 0;
            tfHaveModeConvert = false;
            bool bValue;
            // Linear search: a T-branch matches when any of its connect points starts (headPoint)
            // where cpValue's tail unit ends (tailPoint).
            foreach (ACSystem.BranchUnit bu in _Floor.BranchTUnitList)
            {
                bValue = false;
                foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        bValue = true;
                        break;
                    }
                }
                if (bValue)
                {
                    // Only the matched unit's PipingLength is reported; lengths of junctions
                    // further down are not added to d_length.
                    d_length = bu.PipingLength;//分歧管分歧管的长度有，且只有1个管长
                    double temDouble;
                    double KwTotal;
                    bool temSign;
                    // Second pass over the same list: every connect point except the inlet is an
                    // outlet.
                    foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                    {
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            // Outlets with no tail unit, or with an empty tail point, count as
                            // unconnected and are skipped.
                            if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    // UseCap is passed unchanged to every level of the recursion.
                                    temDouble = GetIDACKw(_Floor, tfCool, cp, UseCap);
                                    result = result + temDouble;

                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    KwTotal = 0;
                                    temSign = false;
                                    // KwTotal receives the nested call's out value and is not used
                                    // afterwards; temSign is ORed into tfHaveModeConvert.
                                    temDouble = GetBranchKw(_Floor, tfCool, cp, out KwTotal, out temSign, UseCap);
                                    if (temSign)
                                        tfHaveModeConvert = true;
                                    result = result + temDouble;

                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    KwTotal = 0;
                                    temSign = false;
                                    // Recursion into another T-branch; its flag is ORed into this
                                    // one, so a mode converter at any depth of nested T-branches
                                    // sets tfHaveModeConvert.
                                    temDouble = GetBranchTKw(_Floor, tfCool, cp, out KwTotal, out temSign, UseCap);
                                    if (temSign)
                                        tfHaveModeConvert = true;
                                    result = result + temDouble;
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    // The flag is set before the capacity lookup, so it is true
                                    // even if the converter contributes 0.
                                    tfHaveModeConvert = true;
                                    temDouble = GetModeConvertKw(_Floor, tfCool, cp, UseCap);
                                    result = result + temDouble;
                                }
                            }
                        }
                    }
                    // Only the first T-branch whose connect point matches is used; later matches
                    // in the list are ignored.
                    break;
                }
            }
            return result;
        }
        #endregion

        #region 某个状态转换箱的总冷热量

        /// <summary>
        /// 某个状态转换箱的总冷热量
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="tfCool"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetModeConvertKw(Room.Floor _Floor, bool tfCool, ACSystem.ConnectPoint cpValue, bool UsingCap = false)
        {
            // Uses the same matching and outlet walk as GetBranchTKw, applied to
            // ModeConvertUnitList, and reports neither a length nor a mode-converter flag.
            double result = 0;
            bool bValue;
            foreach (ACSystem.ModeConvertUnit bu in _Floor.ModeConvertUnitList)
            {
                bValue = false;
                foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        bValue = true;
                        break;
                    }
                }
                if (bValue)
                {
                    double temDouble;
                    foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                    {
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    temDouble = GetIDACKw(_Floor, tfCool, cp, UsingCap);
                                    result = result + temDouble;
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    // This four-argument call passes UsingCap positionally to an
                                    // overload without out parameters, so no length or flag comes
                                    // back from below.
                                    temDouble = GetBranchKw(_Floor, tfCool, cp, UsingCap);
                                    result = result + temDouble;
                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    // A T-branch below is summed through its own overload; a
                                    // further mode converter directly below this one hits the
                                    // empty "modeconvert" case and contributes 0.
                                    temDouble = GetBranchTKw(_Floor, tfCool, cp, UsingCap);
                                    result = result + temDouble;
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                { }
                            }
                        }
                    }
                    break;
                }
            }
            return result;
        }


        /// <summary>
        /// 某个状态转换箱的总冷热量
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="tfCool"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetModeConvertKw(Room.Floor _Floor, bool tfCool, ACSystem.ConnectPoint cpValue, out double d_length)
        {
            // Also reports the matched converter's PipingLength through d_length, and always
            // passes false as the capacity flag to the calls below.
            double result = 0;
            d_length = 0;
            bool bValue;
            foreach (ACSystem.ModeConvertUnit bu in _Floor.ModeConvertUnitList)
            {
                bValue = false;
                foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        bValue = true;
                        break;
                    }
                }
                if (bValue)
                {
                    double temDouble;
                    d_length = bu.PipingLength;//分歧管分歧管的长度有，且只有1个管长
                    foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                    {
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    temDouble = GetIDACKw(_Floor, tfCool, cp, false);
                                    result = result + temDouble;
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    temDouble = GetBranchKw(_Floor, tfCool, cp, false);
                                    result = result + temDouble;
                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    temDouble = GetBranchTKw(_Floor, tfCool, cp, false);
                                    result = result + temDouble;
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                { }
                            }
                        }
                    }
                    // Stops at the first matching converter, as the other walks do.
                    break;
                }
            }
            return result;
        }
        #endregion

        public static double IsSatisfied(Room.Floor _Floor)
        {
            // Starts at 40 and is raised to 90 only when Isstarded is 0 and all three conditions
            // hold; the constant is converted by ToConstConvert before it is returned.
            double _Value = 40;
            // For any nonzero Isstarded the conditions are not evaluated, and the value comes from
            // NPOIHelper.Maxvalue with argument 5 instead.
            if (_Floor.Isstarded == 0)
            {

                // && short-circuits: SecondCondition runs only when the total length passes, and
                // ThirdCondition (actual lengths) only when both earlier checks pass.
                // ThirdCondition also stores the floor's minimum path length as a side effect.
                if (FirstCondition(_Floor) && SecondCondition(_Floor) && ThirdCondition(_Floor, true))
                {
                    _Value = 90;
                }
            }
            else
            {
                // "-" means no table value and falls back to 40; any other string is returned
                // through ConvertDouble without the ToConstConvert step applied to the constants.
                string _str = NPOIHelper.Maxvalue(_Floor, 5);
                if (_str != "-")
                {
                    return Utiltity.ConvertDouble(_str);
                }
            }
            return _Value.ToConstConvert(UnitCode.LengthUnit);
        }
        public static string IsSatisfiedODU(Room.Floor _Floor, double length)
        {
            // The constant 90 is held as a string so it can be returned as text. For the
            // comparison it is converted to the internal unit and then to the output unit, so
            // length is compared in output units.
            string _Value = "90";
            if (length > _Value.ToConstConvert(UnitCode.LengthUnit).ToOutputUnit(UnitCode.LengthUnit))
            {
                string _str = NPOIHelper.Maxvalue(_Floor, 9);
                _Value = _str;
                return _Value;
            }
            // Within the limit, the answer depends on the outdoor unit type: type 1 gets the
            // converted 90 as text, and every other type, including -1 for an unknown model, gets
            // "-".
            int ModelType = TypeOfModel(_Floor);
            if (ModelType == 1)
            {
                return _Value.ToConstConvert(UnitCode.LengthUnit).ToString();
            }
            _Value = "-";
            return _Value;
        }

        /// <summary>
        /// Maps the first outdoor unit's model name to a numeric type through
        /// SysCheckHelper.getDataByModel; returns -1 when the name is empty or no data is returned.
        /// </summary>
        public static int TypeOfModel(Room.Floor floor)
        {
            int ModelType = -1;//ODU型号错误返回-1
            // Only the first outdoor unit is inspected, and index 0 is read without a count check,
            // so the list must hold at least one unit.
            string str = floor.ODACUnitList[0].Name;
            if (string.IsNullOrEmpty(str))
                return ModelType;
            // When RetList is non-null it must hold at least one entry; the Type of its first
            // entry is parsed with ConvertInt.
            var RetList = AlteVan.SysCheckHelper.getDataByModel(str);
            if (RetList != null)
            {
                ModelType = Utiltity.ConvertInt(RetList[0].Type.ToString());
            }
            return ModelType;
        }
        public static double GetFirstLength(Room.Floor _Floor)
        {
            // Measures the path from the outdoor units to the first downstream element, choosing
            // the helper by the kind of unit on each connected outlet.
            double result = 0;
            foreach (ACSystem.ODACUnit odu in _Floor.ODACUnitList)
            {
                foreach (ACSystem.ConnectPoint cp in odu.connectPointList)
                {
                    // result is overwritten for each connected outlet, so with several outdoor
                    // units or outlets the last one visited determines the value.
                    if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                    {
                        // The "branch" test is a separate if, not part of the else-if chain. A
                        // branch outlet fails every later test, so its value is kept.
                        if (cp.tailUnit.conUnitName == "branch")
                        {
                            result = GetTheBranchPipingLength(_Floor, cp);
                        }
                        if (cp.tailUnit.conUnitName == "branchT")
                        {
                            result = GetTheBranchTPipingLength(_Floor, cp);
                        }
                        else if (cp.tailUnit.conUnitName == "idac")
                        {
                            result = GetIDACPipingLength(_Floor, cp, true, 1);
                        }
                        else if (cp.tailUnit.conUnitName == "modeconvert")
                        {
                            result = GetTheModeConvertPipingLength(_Floor, cp);
                        }
                        else if (cp.tailUnit.conUnitName == "translator")
                        {
                            result = GetLenfromOdusToTranslator(_Floor, cp);
                        }
                    }
                }
            }
            // Rounded to two decimals by ConvertDouble; the result is 0 when no outdoor outlet is
            // connected.
            return Utiltity.ConvertDouble(result, 2);
        }
        /// <summary>
        /// 获取预计单元机与室内机组的管线弯头
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static int GetCurveNum(Room.Floor _Floor)
        {
            // Returns the elbow count for the first connected outlet of the first outdoor unit
            // that has one, so only one path is counted; returns 0 when nothing is connected.
            foreach (ACSystem.ODACUnit odu in _Floor.ODACUnitList)
            {
                foreach (ACSystem.ConnectPoint cp in odu.connectPointList)
                {
                    if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                    {
                        // Same dispatch as GetFirstLength, but each match returns at once instead
                        // of overwriting a running value.
                        if (cp.tailUnit.conUnitName == "branch")
                        {
                            return GetTheBranchElbowPipe(_Floor, cp);
                        }
                        if (cp.tailUnit.conUnitName == "branchT")
                        {
                            return GetTheBranchTElbowPipe(_Floor, cp);
                        }
                        else if (cp.tailUnit.conUnitName == "idac")
                        {
                            return GetIDACCurveNum(_Floor, cp);
                        }
                        else if (cp.tailUnit.conUnitName == "modeconvert")
                        {
                            return GetTheModeConvertElbowPipe(_Floor, cp);
                        }
                        else if (cp.tailUnit.conUnitName == "translator")
                        {
                            return GetTheTrlarElbowPipe(_Floor, cp);
                        }
                    }
                }
            }
            return 0;
        }
        #region 第一个条件

        /// <summary>
        /// 第一个条件
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static bool FirstCondition(Room.Floor _Floor)
        {

            // Passes by default: a "-" limit from Maxvalue(1, true) means no total-length limit
            // applies.
            bool bValue = true;
            string temStr = NPOIHelper.Maxvalue(_Floor, 1, true);
            if (temStr != "-")
            {
                double theMax = Utiltity.ConvertDouble(temStr);

                if (_Floor != null)
                {
                    // Uses actual lengths (no fitting allowances, but junction segments not fed by
                    // the outdoor unit are still doubled) and rounds to two decimals before
                    // comparing; a total equal to the limit still passes.
                    double TotalPipeLength = GetTotalPipeLengthDouble(_Floor, true);//所有配管的长度总和
                    if (Utiltity.ConvertDouble(TotalPipeLength, 2) > theMax)
                        bValue = false;
                }
            }
            return bValue;
        }
        public static double GetTotalPipeLengthDouble(Room.Floor _Floor, bool tfActualLength)
        {
            // Each BranchUnit, T-branch and mode converter adds its PipingLength once when its
            // first connect point's tail is the outdoor unit ("odac") and twice otherwise. Indoor
            // drops, G-type junctions, generators and translators add their lengths once. When
            // tfActualLength is false, fitting allowances are added on top.
            double result = 0;
            // double_1 and double_4 are both the converted 0.5, and double_2 and double_3 are both
            // the converted 1. Elbows use double_4, T-branch outlets use double_2, and converter
            // outlets use double_3, plus double_1 for union points.
            double double_1 = 0.5.ToConstConvert(UnitCode.LengthUnit);
            double double_2 = 1d.ToConstConvert(UnitCode.LengthUnit);
            double double_4 = 0.5.ToConstConvert(UnitCode.LengthUnit);
            double double_3 = 1d.ToConstConvert(UnitCode.LengthUnit);
            foreach (ACSystem.BranchUnit bu in _Floor.BranchUnitList)
            {
                // connectPointList[0] and its tailUnit are read without checks, so every junction
                // must have at least one connect point with a tail unit.
                if (bu.connectPointList[0].tailUnit.conUnitName.Equals("odac"))
                {
                    result = result + bu.PipingLength;
                }
                else
                {
                    // Example, with the converted constants at 0.5 and 1: a branch of length 3 not
                    // fed by the outdoor unit, with 2 elbows, adds 3*2 = 6, plus 0.5*2 = 1 when
                    // fittings are counted, 7 in all.
                    result = result + bu.PipingLength * 2;
                }
                if (!tfActualLength)
                {
                    result = result + double_4 * (double)bu.ElbowPipe;
                }
            }
            foreach (ACSystem.BranchUnit bu in _Floor.BranchTUnitList)
            {
                if (bu.connectPointList[0].tailUnit.conUnitName.Equals("odac"))
                {
                    result = result + bu.PipingLength;
                }
                else
                {
                    result = result + bu.PipingLength * 2;
                }
                if (!tfActualLength)
                {
                    // The T-branch outlet count is the connect-point count minus the inlet. A
                    // T-branch with 4 connect points and 1 elbow adds 0.5 + 1*3 = 3.5 in
                    // allowances.
                    result = result + double_4 * (double)bu.ElbowPipe + double_2 * (double)(bu.connectPointList.Count - 1);
                }
            }
            foreach (ACSystem.ModeConvertUnit modeConvertUnit in _Floor.ModeConvertUnitList)
            {
                if (modeConvertUnit.connectPointList[0].tailUnit.conUnitName.Equals("odac"))
                {
                    result = result + modeConvertUnit.PipingLength;
                }
                else
                {
                    result = result + modeConvertUnit.PipingLength * 2;
                }
                if (!tfActualLength)
                {
                    // The converter allowance counts only non-entrance points that have a tail
                    // unit with a non-empty tail point: 1 each, or 1.5 for a union point. Example:
                    // two connected outlets, one of them a union, and 2 elbows give 1.5 + 1 +
                    // 0.5*2 = 3.5.
                    double double_5 = 0;
                    foreach (ACSystem.ConnectPoint cp in modeConvertUnit.connectPointList)
                    {
                        if (cp.Position != "entrance")
                        {
                            if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.UnionPoint)
                                {
                                    double_5 += double_3 + double_1;
                                }
                                else
                                {
                                    double_5 += double_3;
                                }
                            }

                        }
                    }
                    result = result + double_5 + double_4 * (double)modeConvertUnit.ElbowPipe;
                }
            }
            // Indoor drops come from each room's ListViewIDUS, with 0.5 per bend (CurveNum) when
            // fittings are counted.
            foreach (Room.RoomUnit ru in _Floor.AllRoomUnit)
            {
                foreach (View_IDUS vieIUDS in ru.ListViewIDUS)
                {
                    result = result + vieIUDS.BranchLength;
                    if (!tfActualLength)
                    {
                        result = result + (double)vieIUDS.CurveNum * double_4;
                    }
                }
            }
            // G-type junctions add both their own length and their length to the outdoor unit;
            // generator units add the latter only when the floor has no G-type junctions. Neither
            // gets doubling or a fitting allowance.
            foreach (ACSystem.BranchGUnit branchGUnit in _Floor.BranchGUnitList)
            {
                result = result + branchGUnit.PipingLength;
                result += branchGUnit.OdacPipingLength;
            }
            foreach (ACSystem.GeneratorUnti generatorUnti in _Floor.GeneratorUntiList)
            {
                result = result + generatorUnti.PipingLength;
                if (_Floor.BranchGUnitList != null && _Floor.BranchGUnitList.Count <= 0)
                {
                    result += generatorUnti.OdacPipingLength;
                }
            }
            // Translators add their PipingLength once, with no fitting allowance.
            foreach (ACSystem.TranslatorUnit tu in _Floor.TranslatorUnitList)
            {
                result = result + tu.PipingLength;
            }
            // Rounded to four decimals; nothing is stored on the floor, unlike GetTotalPipeLength.
            return Utiltity.ConvertDouble(result, 4);
        }
        #endregion


        #region 所有配管的长度总和
        /// <summary>
        /// 所有配管的长度总和
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static double GetTotalPipeLength(Room.Floor _Floor, bool tfActualLength)
        {
            // Same traversal and allowances as GetTotalPipeLengthDouble, except that every
            // junction's PipingLength is added once whether or not it is fed by the outdoor unit,
            // because both arms of each odac test add the same amount.
            double result = 0;
            double double_1 = 0.5.ToConstConvert(UnitCode.LengthUnit);
            double double_2 = 1d.ToConstConvert(UnitCode.LengthUnit);
            double double_4 = 0.5.ToConstConvert(UnitCode.LengthUnit);
            double double_3 = 1d.ToConstConvert(UnitCode.LengthUnit);
            foreach (ACSystem.BranchUnit bu in _Floor.BranchUnitList)
            {
                if (bu.connectPointList[0].tailUnit.conUnitName.Equals("odac"))
                {
                    result = result + bu.PipingLength;
                }
                else
                {
                    result = result + bu.PipingLength;
                }
                if (!tfActualLength)
                {
                    result = result + double_4 * (double)bu.ElbowPipe;
                }
            }
            foreach (ACSystem.BranchUnit bu in _Floor.BranchTUnitList)
            {
                if (bu.connectPointList[0].tailUnit.conUnitName.Equals("odac"))
                {
                    result = result + bu.PipingLength;
                }
                else
                {
                    result = result + bu.PipingLength;
                }
                if (!tfActualLength)
                {
                    result = result + double_4 * (double)bu.ElbowPipe + double_2 * (double)(bu.connectPointList.Count - 1);
                }
            }
            foreach (ACSystem.ModeConvertUnit modeConvertUnit in _Floor.ModeConvertUnitList)
            {
                if (modeConvertUnit.connectPointList[0].tailUnit.conUnitName.Equals("odac"))
                {
                    result = result + modeConvertUnit.PipingLength;
                }
                else
                {
                    result = result + modeConvertUnit.PipingLength;
                }
                if (!tfActualLength)
                {
                    double double_5 = 0;
                    foreach (ACSystem.ConnectPoint cp in modeConvertUnit.connectPointList)
                    {
                        if (cp.Position != "entrance")
                        {
                            if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.UnionPoint)
                                {
                                    double_5 += double_3 + double_1;
                                }
                                else
                                { 
                                    double_5 += double_3;
                                }
                            }

                        }
                    }
                    result = result + double_5 + double_4 * (double)modeConvertUnit.ElbowPipe;
                }
            }
            foreach (Room.RoomUnit ru in _Floor.AllRoomUnit)
            {
                foreach (View_IDUS vieIUDS in ru.ListViewIDUS)
                {
                    result = result + vieIUDS.BranchLength;
                    if (!tfActualLength)
                    {
                        result = result + (double)vieIUDS.CurveNum * double_4;
                    }
                }
            }
            foreach (ACSystem.BranchGUnit branchGUnit in _Floor.BranchGUnitList)
            {
                result = result + branchGUnit.PipingLength;
                result += branchGUnit.OdacPipingLength;
            }
            foreach (ACSystem.GeneratorUnti generatorUnti in _Floor.GeneratorUntiList)
            {
                result = result + generatorUnti.PipingLength;
                if (_Floor.BranchGUnitList != null && _Floor.BranchGUnitList.Count <= 0)
                {
                    result += generatorUnti.OdacPipingLength;
                }
            }
            foreach (ACSystem.TranslatorUnit tu in _Floor.TranslatorUnitList)
            {
                result = result + tu.PipingLength;
            }
            // The unrounded sum is stored on the floor (TotalPipeActualLength or TotalPipeLength,
            // chosen by the flag), while the caller gets the value rounded to four decimals.
            if (tfActualLength)
            {
                _Floor.TotalPipeActualLength = result;
            }
            else
            {
                _Floor.TotalPipeLength = result;
            }
            return Utiltity.ConvertDouble(result, 4);
        }
        #endregion

        #region 分歧管的所有配管的长度总和

        /// <summary>
        /// 分歧管的所有配管的长度总和
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        private static double GetTotalBranchPipingLength(Room.Floor _Floor, ACSystem.ConnectPoint cpValue, bool tfActualLength)
        {
            // Recursive total for the subtree hanging off cpValue: the branch attached at
            // cpValue's tail point plus everything downstream of its outlets.
            double result = 0;
            double double_1 = 0.5.ToConstConvert(UnitCode.LengthUnit);
            // Both allowances are the converted 0.5: a fixed amount once per branch and an amount
            // per elbow.
            double double_3 = 0.5.ToConstConvert(UnitCode.LengthUnit);

            bool bValue;
            foreach (ACSystem.BranchUnit bu in _Floor.BranchUnitList)
            {
                bValue = false;
                foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        // The branch's own length is added while its inlet is found, before any
                        // outlet is visited. With fittings, a branch of length 2 with 1 elbow
                        // contributes 2 + 0.5 + 0.5 = 3.
                        result = result + bu.PipingLength;//分歧管的长度
                        if (!tfActualLength)
                        {
                            result = result + double_1 + double_3 * (double)bu.ElbowPipe;
                        }
                        bValue = true;
                        break;
                    }
                }
                if (bValue)
                {
                    double tmpTemDouble = 0;
                    // Outlets are every connect point except the inlet; each outlet's subtree
                    // total accumulates in tmpTemDouble and is added once at the end.
                    foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                    {
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    tmpTemDouble = tmpTemDouble + GetIDACPipingLength(_Floor, cp, tfActualLength);
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    tmpTemDouble = tmpTemDouble + GetTotalBranchPipingLength(_Floor, cp, tfActualLength);
                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    tmpTemDouble = tmpTemDouble + GetTotalBranchTPipingLength(_Floor, cp, tfActualLength);
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    tmpTemDouble = tmpTemDouble + GetTotalModeConvertPipingLength(_Floor, cp, tfActualLength);
                                }
                            }
                        }
                    }
                    result = result + tmpTemDouble;
                    // Stops after the first matching branch.
                    break;
                }
            }
            // Returns 0 when no branch matches, so an unmatched tail point adds nothing to the
            // caller's sum.
            return result;
        }
        #endregion

        #region 分歧管2的所有配管的长度总和

        /// <summary>
        /// 分歧管2的所有配管的长度总和
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="tfActualLength"></param>
        /// <returns></returns>
        private static double GetTotalBranchTPipingLength(Room.Floor _Floor, ACSystem.ConnectPoint cpValue, bool tfActualLength)
        {
            // Same recursion as GetTotalBranchPipingLength, but over BranchTUnitList and with
            // T-branch allowances.
            double result = 0;
            double double_2 = 1d.ToConstConvert(UnitCode.LengthUnit);
            double double_3 = 0.5.ToConstConvert(UnitCode.LengthUnit);
            bool bValue;
            foreach (ACSystem.BranchUnit bu in _Floor.BranchTUnitList)
            {
                bValue = false;
                foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        result = result + bu.PipingLength;//分歧管的长度
                        if (!tfActualLength)
                        {
                            // With fittings, adds the converted 1 per outlet (connect points minus
                            // the inlet) plus 0.5 per elbow; for example, 3 connect points and 2
                            // elbows add 2 + 1 = 3.
                            result = result + double_2 * (double)(bu.connectPointList.Count - 1) + double_3 * (double)bu.ElbowPipe;
                        }
                        bValue = true;
                        break;
                    }
                }
                if (bValue)
                {
                    double tmpTemDouble = 0;
                    foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                    {
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    tmpTemDouble = tmpTemDouble + GetIDACPipingLength(_Floor, cp, tfActualLength);
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    tmpTemDouble = tmpTemDouble + GetTotalBranchPipingLength(_Floor, cp, tfActualLength);
                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    tmpTemDouble = tmpTemDouble + GetTotalBranchTPipingLength(_Floor, cp, tfActualLength);
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    tmpTemDouble = tmpTemDouble + GetTotalModeConvertPipingLength(_Floor, cp, tfActualLength);
                                }
                            }
                        }
                    }
                    result = result + tmpTemDouble;
                    break;
                }
            }
            return result;
        }
        #endregion

        #region 分歧管3的所有配管的长度总和

        /// <summary>
        /// 分歧管3的所有配管的长度总和
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static double GetTotalModeConvertPipingLength(Room.Floor _Floor, ACSystem.ConnectPoint cpValue, bool tfActualLength)
        {
            // Subtree total below a mode converter. Unlike the branch versions, a converter
            // attached directly below another converter is not followed.
            double result = 0;
            double double_1 = 0.5.ToConstConvert(UnitCode.LengthUnit);
            double double_3 = 0.5.ToConstConvert(UnitCode.LengthUnit);
            double double_2 = 1d.ToConstConvert(UnitCode.LengthUnit);//渐缩管
            bool bValue;
            foreach (ACSystem.ModeConvertUnit bu in _Floor.ModeConvertUnitList)
            {
                bValue = false;
                foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        result = result + bu.PipingLength;
                        if (!tfActualLength)
                        {

                            foreach (ACSystem.ConnectPoint cp1 in bu.connectPointList)
                            {
                                // An allowance is taken for every non-entrance point, connected or
                                // not: 0.5 for a union point and the converted 1 otherwise.
                                if (cp1.Position != "entrance")
                                {
                                    //在实际生产中不管是0.5分歧管还是变径管都认为是1m，
                                    if (cp1.UnionPoint)
                                        result = result + double_1;
                                    else
                                        result = result + double_2;
                                }
                            }
                            // Example: a converter of length 5 with one union outlet, one plain
                            // outlet and 1 elbow gives 5 + 0.5 + 1 + 0.5 = 7 before its subtree is
                            // added.
                            result = result + double_3 * (double)bu.ElbowPipe;
                        }
                        bValue = true;
                        break;
                    }
                }
                if (bValue)
                {
                    double tmpTemDouble = 0;
                    foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                    {
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    tmpTemDouble = tmpTemDouble + GetIDACPipingLength(_Floor, cp, tfActualLength);
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    tmpTemDouble = tmpTemDouble + GetTotalBranchPipingLength(_Floor, cp, tfActualLength);
                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    tmpTemDouble = tmpTemDouble + GetTotalBranchTPipingLength(_Floor, cp, tfActualLength);
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                { }
                            }
                        }
                    }
                    result = result + tmpTemDouble;
                    break;
                }
            }
            return result;
        }
        #endregion

        #region 第二个条件

        /// <summary>
        /// 第二个条件
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static bool SecondCondition(Room.Floor _Floor)
        {
            // Delegates to GetLengthBtIDUAndNBranch; true means no checked indoor drop exceeds the
            // limit.
            return GetLengthBtIDUAndNBranch(_Floor);
        }
        /// <summary>
        /// IDU和最近的分歧管之间的长度
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static bool GetLengthBtIDUAndNBranch(Room.Floor _Floor)
        {
            // The limit is read once with Maxvalue(10, true). "-" means no limit, so the loop can
            // return false only when a numeric limit exists.
            string temStr = NPOIHelper.Maxvalue(_Floor, 10, true);
            foreach (Room.RoomUnit ru in _Floor.AllRoomUnit)
            {
                foreach (View_IDUS viewIdus in ru.ListViewIDUS)
                {
                    // Only indoor views whose unit has a first connect point with a tail unit of
                    // non-null name are checked; the others are skipped, not failed.
                    if (viewIdus.IN_Unit != null)
                    {
                        if (viewIdus.IN_Unit.connectPointList.Count > 0)
                        {
                            if (viewIdus.IN_Unit.connectPointList[0].tailUnit != null)
                            {
                                if (viewIdus.IN_Unit.connectPointList[0].tailUnit.conUnitName != null)
                                {
                                    if (temStr != "-")
                                    {
                                        // Only a strictly greater length fails, so a drop equal to
                                        // the limit passes; the first drop over the limit returns
                                        // false at once.
                                        if (viewIdus.BranchLength > Utiltity.ConvertDouble(temStr))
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
            return true;
        }

        public static double GetMaxLengthBtIDUAndNBranch(Room.Floor _Floor)
        {
            // Finds the largest indoor drop among units whose first connect point leads to
            // something other than the outdoor unit ("odac"). Returns 0 when there is none;
            // because it starts at 0, negative lengths are never chosen.
            double maxlength = 0;
            foreach (Room.RoomUnit ru in _Floor.AllRoomUnit)
            {
                foreach (View_IDUS viewIdus in ru.ListViewIDUS)
                {
                    if (viewIdus.IN_Unit != null)
                    {
                        if (viewIdus.IN_Unit.connectPointList.Count > 0)
                        {
                            if (viewIdus.IN_Unit.connectPointList[0].tailUnit != null)
                            {
                                if (viewIdus.IN_Unit.connectPointList[0].tailUnit.conUnitName != null&&viewIdus.IN_Unit.connectPointList[0].tailUnit.conUnitName!="odac")
                                {
                                    if (viewIdus.BranchLength > maxlength)
                                    {
                                        maxlength = viewIdus.BranchLength;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return maxlength;
        }
        #endregion

        #region 第三个条件
        /// <summary>
        /// 第三个条件
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        private static bool ThirdCondition(Room.Floor _Floor, bool tfActualLength, bool tfNewCal = true)
        {
            // Checks the spread between the longest and shortest piping path against Maxvalue(4,
            // false); a limit of "-" passes.
            bool bValue = false;
            string temStr = NPOIHelper.Maxvalue(_Floor, 4, false);
            // When tfNewCal is set, the max and min are recomputed first. GetMinTotalPipingLength
            // also stores its result on the floor, and the check below then reads that stored
            // value.
            if (tfNewCal)
            {
                double MaxTotalPipingLength = GetMaxTotalPipingLength(_Floor, tfActualLength);
                double maxMinTotalPipingLength = GetMinTotalPipingLength(_Floor, tfActualLength);
                if (temStr == "-")
                {
                    bValue = true;
                }
                else if (Utiltity.ConvertDouble(MaxTotalPipingLength - maxMinTotalPipingLength, 2) <= Utiltity.ConvertDouble(temStr))
                {
                    bValue = true;
                }
            }

            // This second check can only set bValue to true, never back to false, so the method
            // passes if either the recomputed spread or the stored spread is within the limit.
            // Which pair of stored properties is read follows tfActualLength. Example: a stored
            // max of 60 and min of 25 with a limit of 40 give 35 <= 40, so the result is true.
            if (tfActualLength)
            {
                if (temStr == "-")
                {
                    bValue = true;
                }
                else if (Utiltity.ConvertDouble(_Floor.PipingMaxActualLength - _Floor.PipingMinActualLength, 2) <= Utiltity.ConvertDouble(temStr))
                {
                    bValue = true;
                }
            }
            else
            {
                if (temStr == "-")
                {
                    bValue = true;
                }
                else if (Utiltity.ConvertDouble(_Floor.PipingMaxLength - _Floor.PipingMinLength, 2) <= Utiltity.ConvertDouble(temStr))
                {
                    bValue = true;
                }
            }
            return bValue;
        }
        #endregion

        #region 所有配管的长度总和的最小值
        /// <summary>
        /// 所有配管的长度总和的最小值
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static double GetMinTotalPipingLength(Room.Floor _Floor, bool tfActualLength)
        {
            // Takes the shortest path from any outdoor outlet to the end of its subtree, as the
            // minimum over all connected outlets.
            double result = 0;
            if (_Floor != null)
            {
                double tempValue;
                foreach (ACSystem.ODACUnit odu in _Floor.ODACUnitList)
                {
                    foreach (ACSystem.ConnectPoint cp in odu.connectPointList)
                    {
                        if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                        {
                            if (cp.tailUnit.conUnitName == "branch")
                            {
                                // result == 0 doubles as "nothing found yet": the first outlet's
                                // value is taken as is, and later values replace it only when
                                // smaller. Example: a branch path of 12 followed by a direct
                                // indoor unit of 8 leaves 8.
                                if (result == 0) { result = GetMinBranchPipingLength(_Floor, cp, tfActualLength); }
                                else
                                {
                                    tempValue = GetMinBranchPipingLength(_Floor, cp, tfActualLength);
                                    if (tempValue < result)
                                        result = tempValue;
                                }


                            }
                            // A separate if rather than else-if; a "branch" outlet fails this test
                            // and all later ones, so its value is kept.
                            if (cp.tailUnit.conUnitName == "branchT")
                            {
                                if (result == 0) { result = GetMinBranchTPipingLength(_Floor, cp, tfActualLength); }
                                else
                                {
                                    tempValue = GetMinBranchTPipingLength(_Floor, cp, tfActualLength);
                                    if (tempValue < result)
                                        result = tempValue;
                                }
                            }
                            else if (cp.tailUnit.conUnitName == "idac")
                            {
                                // A unit connected directly is compared with the minimum found so
                                // far, like the other outlet kinds.
                                if (result == 0) { result = GetIDACPipingLength(_Floor, cp, tfActualLength); }
                                else
                                {
                                    tempValue = GetIDACPipingLength(_Floor, cp, tfActualLength);
                                    if (tempValue < result)
                                        result = tempValue;
                                }
                            }
                            else if (cp.tailUnit.conUnitName == "modeconvert")
                            {
                                if (result == 0) { result = GetMinModeConvertPipingLength(_Floor, cp, tfActualLength); }
                                else
                                {
                                    tempValue = GetMinModeConvertPipingLength(_Floor, cp, tfActualLength);
                                    if (tempValue < result)
                                        result = tempValue;
                                }
                            }
                            else if (cp.tailUnit.conUnitName == "translator")
                            {
                                if (result == 0) { result = GetMinTranslatorPipingLength(_Floor, cp, tfActualLength); }
                                else
                                {
                                    tempValue = GetMinTranslatorPipingLength(_Floor, cp, tfActualLength);
                                    if (tempValue < result)
                                        result = tempValue;
                                }
                            }
                        }
                    }
                }
            }

            // The minimum is stored on the floor (PipingMinActualLength or PipingMinLength) so
            // that ThirdCondition can read it after this call.
            if (tfActualLength)
            {
                _Floor.PipingMinActualLength = result;
            }
            else
            {
                _Floor.PipingMinLength = result;
            }
            return result;
        }
        #endregion

        #region 分歧管的所有配管的长度总和的最小值

        /// <summary>
        /// 分歧管的所有配管的长度总和的最小值
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetMinBranchPipingLength(Room.Floor _Floor, ACSystem.ConnectPoint cpValue, bool tfActualLength)
        {
            // Returns the length of the branch attached at cpValue's tail point plus the shortest
            // of its outlets' subtrees, found recursively.
            double result = 0;
            double double_1 = 0.5.ToConstConvert(UnitCode.LengthUnit);
            double double_3 = 0.5.ToConstConvert(UnitCode.LengthUnit);
            bool bValue;

            foreach (ACSystem.BranchUnit bu in _Floor.BranchUnitList)
            {
                bValue = false;
                foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        result = result + bu.PipingLength;
                        if (!tfActualLength)
                        {
                            // With fittings, the branch adds a fixed 0.5 and 0.5 per elbow, the
                            // same allowance as in GetTotalBranchPipingLength.
                            result = result + double_1 + double_3 * (double)bu.ElbowPipe;
                        }
                        bValue = true;
                        break;
                    }
                }
                if (bValue)
                {
                    // -1 marks "no outlet measured yet": the first outlet's length is taken, and
                    // later ones replace it only when shorter. Example: a branch of length 4 with
                    // 1 elbow counts 5 with fittings; outlets of 3 (indoor) and 6 (sub-branch)
                    // give 5 + 3 = 8.
                    double connpipe = -1;
                    double tempValue;
                    foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                    {
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    tempValue = GetIDACPipingLength(_Floor, cp, tfActualLength);

                                    if (connpipe < 0)
                                        connpipe = tempValue;
                                    else if (tempValue < connpipe)
                                        connpipe = tempValue;
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    // The recursion passes through branches, T-branches and mode
                                    // converters, and ends at indoor units.
                                    tempValue = GetMinBranchPipingLength(_Floor, cp, tfActualLength);
                                    if (connpipe < 0)
                                        connpipe = tempValue;
                                    else if (tempValue < connpipe)
                                        connpipe = tempValue;
                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    tempValue = GetMinBranchTPipingLength(_Floor, cp, tfActualLength);
                                    if (connpipe < 0)
                                        connpipe = tempValue;
                                    else if (tempValue < connpipe)
                                        connpipe = tempValue;
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    tempValue = GetMinModeConvertPipingLength(_Floor, cp, tfActualLength);
                                    if (connpipe < 0)
                                        connpipe = tempValue;
                                    else if (tempValue < connpipe)
                                        connpipe = tempValue;
                                }
                            }
                        }
                    }
                    result = result + connpipe;
                    break;
                }
            }
            // Returns 0 when no branch is attached at cpValue's tail point.
            return result;
        }
        #endregion

        #region 分歧管2的所有配管的长度总和的最小值

        /// <summary>
        /// 分歧管2的所有配管的长度总和的最小值
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetMinBranchTPipingLength(Room.Floor _Floor, ACSystem.ConnectPoint cpValue, bool tfActualLength)
        {
            // T-branch counterpart of GetMinBranchPipingLength: its own length plus the shortest
            // outlet subtree.
            double result = 0;
            // Here double_1 is the converted 1, charged once per outlet, where the branch version
            // charges a single 0.5.
            double double_1 = 1d.ToConstConvert(UnitCode.LengthUnit);
            double double_3 = 0.5.ToConstConvert(UnitCode.LengthUnit);

            bool hangsOffCpValue;
            foreach (ACSystem.BranchUnit bu in _Floor.BranchTUnitList)
            {
                hangsOffCpValue = false;
                // List.Find returns the first connect point whose headPoint matches, or null; a
                // non-null result marks this T-branch as the one attached at cpValue.
                ACSystem.ConnectPoint temUpCP = bu.connectPointList.Find(
               delegate(ACSystem.ConnectPoint mycp)
               {
                   return mycp.headPoint == cpValue.tailUnit.tailPoint;
               });

                if (temUpCP != null)
                {
                    result = result + bu.PipingLength;//分歧管的长度

                    if (!tfActualLength)
                    {
                        // Example with fittings: 3 connect points and 1 elbow add 1*2 + 0.5 = 2.5
                        // on top of PipingLength.
                        result = result + double_1 * (double)(bu.connectPointList.Count - 1) + double_3 * (double)bu.ElbowPipe;
                    }

                    hangsOffCpValue = true;
                }

                if (hangsOffCpValue)
                {
                    double connpipe = -1;
                    double tempValue;
                    foreach (ACSystem.ConnectPoint cp in bu.connectPointList)
                    {
                        // Outlets are all connect points except the inlet; nested mode converters
                        // are followed through GetMinModeConvertPipingLength.
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && cp.tailUnit.tailPoint.IsEmpty != true)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    tempValue = GetIDACPipingLength(_Floor, cp, tfActualLength);
                                    if (connpipe < 0)
                                        connpipe = tempValue;
                                    else if (tempValue < connpipe)
                                        connpipe = tempValue;
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    tempValue = GetMinBranchPipingLength(_Floor, cp, tfActualLength);
                                    if (connpipe < 0)
                                        connpipe = tempValue;
                                    else if (tempValue < connpipe)
                                        connpipe = tempValue;
                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    tempValue = GetMinBranchTPipingLength(_Floor, cp, tfActualLength);
                                    if (connpipe < 0)
                                        connpipe = tempValue;
                                    else if (tempValue < connpipe)
                                        connpipe = tempValue;
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    tempValue = GetMinModeConvertPipingLength(_Floor, cp, tfActualLength);
                                    if (connpipe < 0)
                                        connpipe = tempValue;
                                    else if (tempValue < connpipe)
                                        connpipe = tempValue;
                                }
                            }
                        }
                    }
                    result = result + connpipe;
                    // Only the first matching T-branch is measured.
                    break;
                }
            }
            return result;
        }
        #endregion
    }
}
