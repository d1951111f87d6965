/*
 * Checks a floor's piping against length limits and computes the lengths and fall heights the
 * checks use. Each Check method gets a limit string from NPOIHelper, where "-" means no limit
 * applies. It then compares a measured length with that limit and shows a MessageBox and returns
 * false when the length is over it. IDULengthVolid instead records a UnitErrorMsg on each IDU that
 * is over the limit. GetMaxTotalPipingLength walks downward from every outdoor unit through
 * branch, branchT, modeconvert, translator and idac tails, keeping the longest path and collecting
 * the View_IDUS entries at its end, while the _UP helpers climb from an indoor unit back toward
 * the entrance. Units are linked by matching a unit's connect-point headPoint to the previous
 * point's tailUnit.tailPoint, and equivalent length adds fixed allowances for elbows, branches and
 * unions that actual length leaves out.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.Room;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// 检查_Floor中生成的热水机组或者转接器[热水机组]到第一根被分接或者接转接器[被分接或者接转接器]的管长(包含跌落高)
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static bool CheckHotWater_FirstPipeLen(Floor _Floor)
        {
            // "-" is the no-limit sentinel: it stays unchanged when the floor has no translators
            // and either no generators or a first outdoor unit model outside odusModels_B, and
            // then the method returns true without measuring.
            string val = "-";
            string szMessage = "";
            int content = 0;

            // The model list is read once, and only the name of the first outdoor unit is tested
            // against it.
            string[] odusModels_B = NPOIHelper.odusModels_B;

            //接转接器的配管长
            if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count > 0)
            {
                // Translators take precedence: if the floor has any translator, this limit is used
                // and the generator case below is not considered, even when generators are also
                // present.
                val = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 13, "接转接器", false);
                szMessage = Localization.GetShonMsg("24038");
                content = 24038;
            }
            else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count > 0)
            {
                // Precondition: when generators exist, ODACUnitList must hold at least one unit,
                // because index 0 is read here. Only the first outdoor unit decides the model.
                if (odusModels_B.Contains(_Floor.ODACUnitList[0].Name))
                {
                    //接发生器的配管长 (一对多  没有转接器的)
                    val = NPOIHelper.Maxvalue(_Floor, 9, false);
                    szMessage = Localization.GetShonMsg("24027");
                    content = 24027;
                }
            }

            // The measurement is only computed when a limit was found, so GetFirstPipingLen_HWater
            // is not called on floors without a limit.
            if (val != "-")
            {
                double len = GetFirstPipingLen_HWater(_Floor);
                // The limit text is turned into a number so it can be compared with the measured
                // length in the same length unit.
                double maxLen = Utiltity.ConvertDouble(val);

                // The comparison is strict: a measured 30.0 against a limit of 30.0 passes, while
                // 30.5 fails.
                if (len > maxLen)
                {
                    // The localized text has one placeholder, which receives the limit in the
                    // output length unit with the unit symbol appended directly.
                    string szMsg = string.Format(szMessage,
                        ObjectExtensions.ToOutputUnit(maxLen, UnitCode.LengthUnit, false)
                        + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                    // The message box blocks until it is dismissed, and the caller then receives
                    // false.
                    MessageBox.Show(szMsg);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查_Floor生成的热水机组最远分支到转接器被分接或者接转接器的配管长
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static bool CheckHotWater_FirstBranchToFastestIDUSWithTranslator(Floor _Floor)
        {
            // Unlike the checks above, this limit is read without looking at translators or
            // generators. A "-" result skips the measurement entirely.
            string val = NPOIHelper.Maxvalue(_Floor, 5, false);
            string szMessage = Localization.GetShonMsg("24023");

            if (val != "-")
            {
                double value = Utiltity.ConvertDouble(val);
                // The measured length comes from GetLenFmFirstBrchToIdusWithTranslator_HWater and
                // is compared strictly with the limit below.
                double valuex = GetLenFmFirstBrchToIdusWithTranslator_HWater(_Floor);

                if (valuex > value)
                {
                    // The message has two placeholders: the limit and the amount by which it is
                    // exceeded. For example, a limit of 40 and a measured 43.5 fill them with 40
                    // and 3.5, each converted and suffixed with the unit symbol.
                    string szMsg = string.Format(szMessage,
                        ObjectExtensions.ToOutputUnit(value, UnitCode.LengthUnit, false)
                        + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit),
                        ObjectExtensions.ToOutputUnit(valuex - value, UnitCode.LengthUnit, false)
                        + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                    MessageBox.Show(szMsg);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 校验_Floor中热水机组或被分接的接发生器的配管长与发生器之间的距离
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static bool CheckHotWater_AllGeneratorLen(Floor _Floor)
        {
            string val = string.Empty;
            int content = 0;
            string szMessage = string.Empty;

            string[] odusModels_B = NPOIHelper.odusModels_B;

            // Reset to the no-limit sentinel, so floors without generators, or whose first outdoor
            // model is outside odusModels_B, pass unchecked.
            val = "-";
            content = 0;
            if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count > 0)
            {
                // Only models in odusModels_B have a generator-to-generator limit here.
                // Precondition: ODACUnitList is non-empty whenever generators exist.
                if (odusModels_B.Contains(_Floor.ODACUnitList[0].Name))
                {
                    //发生器与发生器间的最大配管长 (一对多  没有转接器的)
                    val = NPOIHelper.Maxvalue(_Floor, 27, false);
                }
            }

            if (val != "-")
            {
                // The message is only resolved once a limit exists, and it takes a single
                // placeholder for the limit.
                szMessage = Localization.GetShonMsg("24053");
                content = 24053;
                double value = Utiltity.ConvertDouble(val);
                // The length between generators comes from GetAllGeneratorLen. As in the other
                // checks, an exceeded limit stops validation with a message.
                double compareValue = GetAllGeneratorLen(_Floor);

                if (compareValue > value)
                {
                    string szMsg = string.Format(szMessage,
                        ObjectExtensions.ToOutputUnit(value, UnitCode.LengthUnit, false) +
                        UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                    MessageBox.Show(szMsg);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 校验_Floor中热水机组的干管和被分接发生器接热水的干管的配管长与被分接(接转接器)内机或发生器最远的距离是否小于限定值
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static bool CheckHotWater_GeatorToWt(Floor _Floor)
        {
            // This label is passed to Maxvalue_HWaterGenerator only in the generator case for
            // models outside odusModels_B. The translator case passes its own label.
            string szTail = "接发生器";
            string val = string.Empty;
            int content = 0;
            string szMessage = string.Empty;

            string[] odusModels_B = NPOIHelper.odusModels_B;

            //接转接器的配管长
            content = 0;
            // Translators again take precedence over generators, with their own limit key and
            // message.
            if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count > 0)
            {
                val = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 15, "接转接器", false);
                szMessage = Localization.GetShonMsg("24039");
                content = 24039;
            }
            else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count > 0)
            {
                // Both generator cases use the same limit key and message. Models in odusModels_B
                // read the limit through Maxvalue, and all others through Maxvalue_HWaterGenerator
                // with the label above.
                if (odusModels_B.Contains(_Floor.ODACUnitList[0].Name))
                {
                    //发生器的配管长 (一对多  没有转接器的)
                    val = NPOIHelper.Maxvalue(_Floor, 24, false);
                    szMessage = Localization.GetShonMsg("24040");
                    content = 24040;
                }
                else
                {
                    val = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 24, szTail, false);
                    szMessage = Localization.GetShonMsg("24040");
                    content = 24040;
                }
            }

            if (val != "-")
            {
                double Maxvalue24 = Utiltity.ConvertDouble(val);
                // The comparison is delegated here: GetLenFrmGeatorToWt_HWater receives the limit,
                // the message text and its id, and returns whether the layout is within the limit.
                // This method then shows the limit-only message when it is not.
                bool isValid = GetLenFrmGeatorToWt_HWater(_Floor, Maxvalue24, szMessage, content);

                if (!isValid)
                {
                    string szMsg = string.Format(szMessage,
                        ObjectExtensions.ToOutputUnit(Maxvalue24, UnitCode.LengthUnit, false) +
                        UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                    MessageBox.Show(szMsg);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 校验_Floor不同系统到IDU之间物理距离不能超过限制
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static bool IDULengthVolid(Floor floor)
        {
            // bRet only turns false and never back, and the loops do not stop at the first
            // failure, so every offending IDU on the floor gets its own error entry.
            bool bRet = true;
            // The limit is read once for the whole floor and reused for every IDU.
            string szResult = NPOIHelper.Maxvalue(floor, 10, false);
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                foreach (IDACUnit idu in room.IDACUnitList)
                {
                    // IDUs whose first connect point leads straight to an outdoor unit are
                    // skipped. An IDU with an empty connectPointList still goes through the check.
                    if (idu.connectPointList.Count > 0 && idu.connectPointList[0].tailUnit != null && idu.connectPointList[0].tailUnit.conUnitName == "odac")
                    {
                        continue;
                    }
                    else
                    {
                        // The view is matched by unit ID within the same room. With no matching
                        // view, List.Find returns null and the IDU is not checked.
                        VALVAFEN.ModelView.View_IDUS view = room.ListViewIDUS.Find(x => x.IN_Unit.ID == idu.ID);
                        if (view != null)
                        {
                            // A "-" limit means no check, so no IDU can fail.
                            if (!string.Equals("-", szResult))
                            {
                                double dResult2 = Utiltity.ConvertDouble(szResult);
                                // The IDU's branch length goes through Utiltity.ConvertDouble with
                                // the argument 2 before the strict comparison with the limit.
                                if (Utiltity.ConvertDouble(view.BranchLength, 2) > dResult2)
                                {
                                    // The system name is put in front of the localized text after
                                    // formatting. The converted limit fills placeholder 0 and the
                                    // unit symbol fills placeholder 1.
                                    string szMsg = view.strSystemDIYName + string.Format(Localization.GetShonMsg("1096"), ObjectExtensions.ToOutputUnit(dResult2, UnitCode.LengthUnit, false).ToString(), UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                                    // The failure is recorded on the IDU rather than shown in a
                                    // dialog. The entry's Id is the same number as the message
                                    // key, and it is tagged with the floor and the idus unit type.
                                    idu.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg
                                    {
                                        Id = 1096,
                                        FloorId = floor.FloorId,
                                        FloorName = floor.FloorName,
                                        Content = szMsg,
                                        UnitType = (int)VALVAFEN.Common.UnitType.idus,
                                    });
                                    bRet = false;
                                }
                            }
                        }
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 获取floor中总配管的最大长和最大等效长
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="tfActualLength">true:表示实际长度;false:表示等效长度</param>
        /// <returns></returns>
        public static double GetMaxTotalPipingLength(Floor _Floor, bool tfActualLength)
        {
            // The floor-wide result is the maximum over all outdoor units. It is 0 when the floor
            // is null or has no outdoor units.
            double result = 0;
            // The same list is passed by ref into every descent and is not cleared between outdoor
            // units. It ends up holding whatever the recursive helpers left in it, and it is what
            // gets cached per floor below.
            List<VALVAFEN.ModelView.View_IDUS> ListViewIDUS = new List<VALVAFEN.ModelView.View_IDUS>();

            if (_Floor != null)
            {
                // Every IDU's flag is cleared first, so after this call only the views in the
                // collected list carry IsMaxLengthIDUS.
                foreach (VALVAFEN.ModelView.View_IDUS item in _Floor.AllViewIDUS)
                {
                    item.IN_Unit.IsMaxLengthIDUS = false;
                }

                foreach (ODACUnit odac in _Floor.ODACUnitList)
                {
                    //获取该odac配管的最大长度
                    double odacMax = 0;
                    VALVAFEN.ModelView.View_IDUS _viewIdus = new VALVAFEN.ModelView.View_IDUS();
                    foreach (ConnectPoint cp in odac.connectPointList)
                    {
                        // Temp stays 0 for a null or empty tail and for tail names not handled
                        // below, so such connect points never raise odacMax.
                        double Temp = 0;
                        if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                        {
                            // This test is a separate if rather than part of the else-if chain
                            // below. A "branch" tail is measured here and then matches none of the
                            // following tests.
                            if (cp.tailUnit.conUnitName == "branch")
                            {
                                //获取cpValue配管长度
                                Temp = GetBranchPipingLength(_Floor, cp, tfActualLength, ref ListViewIDUS, 1);
                            }

                            if (cp.tailUnit.conUnitName == "branchT")
                            {
                                //获取cpValue配管长度
                                Temp = GetBranchTPipingLength(_Floor, cp, tfActualLength, ref ListViewIDUS, 1);
                            }
                            else if (cp.tailUnit.conUnitName == "idac")
                            {
                                //获取该Idac配管长度
                                Temp = GetIDACPipingLength(_Floor, cp, tfActualLength, 1);
                                // A directly attached indoor unit is added to the list whether or
                                // not its length turns out to be the maximum.
                                ListViewIDUS.Add(GetIDAC(_Floor, cp));
                            }
                            else if (cp.tailUnit.conUnitName == "modeconvert")
                            {
                                //获取modeconvert配管长度
                                Temp = GetModeConvertPipingLength(_Floor, cp, tfActualLength, ref ListViewIDUS, 1);
                            }
                            else if (cp.tailUnit.conUnitName == "translator")
                            {
                                //获取translator配管长度
                                Temp = GetTranslatorPipingLength(_Floor, cp, tfActualLength, ref ListViewIDUS, 1);
                            }
                        }
                        // odacMax keeps the longest downstream path of this outdoor unit. For
                        // example, connect points measuring 12.0, 25.5 and 18.0 leave 25.5.
                        if (Temp > odacMax)
                        {
                            odacMax = Temp;
                        }
                    }

                    // The flags are set after each outdoor unit, based on the list's current
                    // contents.
                    foreach (VALVAFEN.ModelView.View_IDUS item in ListViewIDUS)
                    {
                        item.IN_Unit.IsMaxLengthIDUS = true;
                    }

                    // For example, outdoor units with maxima 42.3 and 57.8 give a floor result of
                    // 57.8.
                    if (odacMax > result)
                    {
                        result = odacMax;
                    }
                }
            }
            // Actual and equivalent results go to separate floor properties and separate static
            // caches, so the two modes do not overwrite each other.
            if (tfActualLength)
            {
                _Floor.PipingMaxActualLength = result;
                // The static cache is created the first time it is needed and is shared by every
                // later call.
                if (null == mdicActualFarestIDAC)
                {
                    mdicActualFarestIDAC = new Dictionary<Floor, List<VALVAFEN.ModelView.View_IDUS>>();
                }
                // Removal is only attempted when some key IsNameEquals this floor. The fresh list
                // is then added under _Floor itself.
                if (mdicActualFarestIDAC.Any(p => p.Key.IsNameEquals(_Floor)))
                {
                    mdicActualFarestIDAC.Remove(_Floor);
                }
                mdicActualFarestIDAC.Add(_Floor, ListViewIDUS);

            }
            else
            {
                _Floor.PipingMaxLength = result;
                if (null == mdicEquivalentFarestIDAC)
                {
                    mdicEquivalentFarestIDAC = new Dictionary<Floor, List<VALVAFEN.ModelView.View_IDUS>>();
                }
                if (mdicEquivalentFarestIDAC.Any(p => p.Key.IsNameEquals(_Floor)))
                {
                    mdicEquivalentFarestIDAC.Remove(_Floor);
                }
                mdicEquivalentFarestIDAC.Add(_Floor, ListViewIDUS);

            }
            // The floor property keeps the unconverted result, while the caller receives it passed
            // through ConvertDouble with 2.
            return Utiltity.ConvertDouble(result, 2);
        }

        /// <summary>
        /// 根据传入参数返回室外机到内机之间的信息
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="idus"></param>
        /// <param name="tfActualLength">true:表示实际长度;false:表示等效长度</param>
        /// <returns></returns>
        public static double GetIDUToODUPipingLength(Floor _Floor, VALVAFEN.ModelView.View_IDUS idus, bool tfActualLength)
        {
            // 0.5 per elbow, converted by ToConstConvert to the current length unit. Equivalent
            // length counts elbows and actual length does not.
            double Per_Elb = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            double result = 0;
            // The IDU's own segment comes first. For example, BranchLength 8 and CurveNum 3 give 8
            // as actual length and 8 + 3 × 0.5 = 9.5 as equivalent length, with no unit
            // conversion.
            result += idus.BranchLength;
            //实际长度中不包括弯头长度
            if (!tfActualLength)
            {
                result += idus.CurveNum * Per_Elb;
            }

            // Precondition: the IDU has at least one connect point with a non-null tailUnit. An
            // IDU wired straight to an outdoor unit has only its own segment.
            if (idus.IN_Unit.connectPointList[0].tailUnit.conUnitName == "odac")
            {
                return result;
            }
            else
            {
                // The upstream helper is chosen by the upstream tail type. Other names, such as
                // translator, add nothing beyond the IDU's own segment.
                if (idus.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branch")
                {
                    //获取branch_UP配管长度
                    result += GetBranchPipingLength_UP(_Floor, idus.IN_Unit.connectPointList[0], tfActualLength);
                }
                else if (idus.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branchT")
                {
                    //获取branchT_UP配管长度
                    result += GetBranchTPipingLength_UP(_Floor, idus.IN_Unit.connectPointList[0], tfActualLength);
                }
                else if (idus.IN_Unit.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                {
                    //获取modeconvert配管长度
                    result += GetModeConvertPipingLength_UP(_Floor, idus.IN_Unit.connectPointList[0], tfActualLength);
                }
                return result;
            }
        }

        /// <summary>
        /// 获取cpValue的branch配管长度
        /// </summary>
        /// <param name="_Floor">所在楼层</param>
        /// <param name="cpValue">connectpoint类型参数</param>
        /// <param name="tfActualLength">配管长(true) or 等效长度(false)</param>
        /// <param name="idus">IDU集合</param>
        /// <param name="mark">标记:1 标识获取最大配管长时取出View_IDUS集合；其它数值标识获取到部分配管长度的计算，但不取View_IDUS集合</param>
        /// <returns></returns>
        private static double GetBranchPipingLength(Floor _Floor, ConnectPoint cpValue, bool tfActualLength, ref List<VALVAFEN.ModelView.View_IDUS> idus, int mark)
        {
            // Both allowances are 0.5 in converted length: one per branch fitting and one per
            // elbow.
            double Per_Elb = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            double Per_Len = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            double result = 0;
            // The branch that hangs below cpValue is the one that has a connect point whose
            // headPoint is cpValue's tail point.
            foreach (VALVAFEN.ACSystem.BranchUnit branch in _Floor.BranchUnitList)
            {
                bool tfFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        // Example in equivalent mode with no unit conversion: PipingLength 6 and
                        // ElbowPipe 2 give 6 + 0.5 + 2 × 0.5 = 7.5. Actual mode adds only the 6.
                        result += branch.PipingLength;
                        //实际长度中不包括弯头长度支管长度
                        if (!tfActualLength)
                        {
                            result += Per_Len + branch.ElbowPipe * Per_Elb;
                        }
                        tfFind = true;
                        break;
                    }
                }

                // Once the branch is found, its other connect points (those whose headPoint is not
                // the incoming one) are treated as outlets, and the longest outlet path is added
                // to the branch's own length.
                if (tfFind)
                {
                    double tempMax = 0;
                    double temp = 0;
                    List<VALVAFEN.ModelView.View_IDUS> idusl = new List<VALVAFEN.ModelView.View_IDUS>();
                    VALVAFEN.ModelView.View_IDUS _idus = new VALVAFEN.ModelView.View_IDUS();
                    foreach (VALVAFEN.ACSystem.ConnectPoint branchCp in branch.connectPointList)
                    {
                        if (branchCp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (branchCp.tailUnit != null && !branchCp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (branchCp.tailUnit.conUnitName == "idac")
                                {
                                    // An indoor outlet is measured and its view appended before
                                    // comparing, so it can be removed again below if it is
                                    // shorter.
                                    temp = GetIDACPipingLength(_Floor, branchCp, tfActualLength, mark);
                                    _idus = GetIDAC(_Floor, branchCp);
                                    idus.Add(_idus);
                                    if (temp > tempMax)
                                    {
                                        // When a second indoor outlet is strictly longer than a
                                        // positive maximum, the list is reset to that unit and the
                                        // method returns at once. For example, a branch of 7.5
                                        // with indoor outlets 10 and then 12 returns 7.5 + 12 =
                                        // 19.5, and the remaining outlets are not examined.
                                        if (tempMax > 0)
                                        {
                                            idus.Clear();
                                            idus.Add(_idus);
                                            return result += temp;
                                        }
                                        tempMax = temp;
                                    }
                                    else if (temp == tempMax)
                                    {
                                        idus.Add(_idus);
                                    }
                                    else
                                    {
                                        // A shorter indoor outlet gives back its place in the
                                        // list, leaving only views at the current maximum from
                                        // this outlet.
                                        idus.Remove(_idus);
                                    }
                                }
                                else
                                {
                                    // Nested outlets collect their views in idusl, a child list,
                                    // and nested branch outlets are only descended when mark is 1.
                                    if (branchCp.tailUnit.conUnitName == "branch")
                                    {
                                        //依次获取branchCp配管长度
                                        if (mark == 1)
                                        {
                                            temp = GetBranchPipingLength(_Floor, branchCp, tfActualLength, ref idusl, mark);
                                        }
                                    }
                                    else if (branchCp.tailUnit.conUnitName == "branchT")
                                    {
                                        //依次获取branchTCp配管长度
                                        temp = GetBranchTPipingLength(_Floor, branchCp, tfActualLength, ref idusl, mark);
                                    }
                                    else if (branchCp.tailUnit.conUnitName == "modeconvert")
                                    {
                                        //依次获取modeconvertCp配管长度
                                        temp = GetModeConvertPipingLength(_Floor, branchCp, tfActualLength, ref idusl, mark);
                                    }

                                    // When a nested outlet is longer, its collected views replace
                                    // the list and idusl is emptied for the next outlet. On a tie
                                    // they are appended. Both happen only when mark is 1.
                                    if (temp > tempMax && mark == 1)
                                    {
                                        idus.Clear();
                                        foreach (VALVAFEN.ModelView.View_IDUS item in idusl)
                                        {
                                            _idus = item;
                                            idus.Add(_idus);
                                        }

                                        idusl.Clear();
                                        tempMax = temp;
                                    }
                                    else if (tempMax == temp && mark == 1)
                                    {
                                        foreach (VALVAFEN.ModelView.View_IDUS item in idusl)
                                        {
                                            _idus = item;
                                            idus.Add(_idus);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The branch total is its own length plus the longest outlet path. The loop
                    // stops because only one branch can match the incoming point.
                    result += tempMax;
                    //找到Branch，相邻的两个cp一定相等，则直接跳出循环
                    break;
                }
            }
            // The result is 0 when no branch on the floor matches cpValue's tail point.
            return result;
        }

        /// <summary>
        /// 获取cpValue的branch配管长度(从室内机向上寻找到odac)
        /// </summary>
        /// <param name="_Floor">所在楼层</param>
        /// <param name="cpValue">connectpoint类型参数</param>
        /// <param name="tfActualLength">配管长(true) or 等效长度(false)</param>
        /// <returns></returns>
        private static double GetBranchPipingLength_UP(Floor _Floor, ConnectPoint cpValue, bool tfActualLength)
        {
            //弯头的长度
            double Per_Elb = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            //branch的长度
            double Per_Len = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            double result = 0;

            //寻找新的branch单元
            bool tfFind;
            // The branch is matched by the same headPoint rule as the downward walk, and its own
            // length and allowances are added in the same way.
            foreach (VALVAFEN.ACSystem.BranchUnit branch in _Floor.BranchUnitList)
            {
                tfFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        result += branch.PipingLength;
                        //实际长度中不包括弯头长度支管长度
                        if (!tfActualLength)
                        {
                            // Example in equivalent mode with no unit conversion: PipingLength 3
                            // and ElbowPipe 1 give 3 + 0.5 + 0.5 = 4.0.
                            result += Per_Len + branch.ElbowPipe * Per_Elb;
                        }
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // The climb continues only when the first connect point is the entrance. It
                    // stops at an outdoor unit and otherwise recurses into the upstream branch or
                    // modeconvert, whose lengths are added to this one.
                    if (branch.connectPointList[0].Position == "entrance")
                    {
                        if (branch.connectPointList[0].conUnitName == "odac")
                        {
                            break;
                        }
                        else
                        {
                            if (branch.connectPointList[0].tailUnit.conUnitName == "branch")
                            {
                                //依次获取branchCp配管长度
                                result += GetBranchPipingLength_UP(_Floor, branch.connectPointList[0], tfActualLength);
                            }
                            else if (branch.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                            {
                                //依次获取modeconvertCp配管长度
                                result += GetModeConvertPipingLength_UP(_Floor, branch.connectPointList[0], tfActualLength);
                            }
                        }
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// 获取cpValue的branchT配管长度
        /// </summary>
        /// <param name="_Floor">所在楼层</param>
        /// <param name="cpValue">connectpoint类型参数</param>
        /// <param name="tfActualLength">配管长(true) or 等效长度(false)</param>
        /// <param name="idus">IDU集合</param>
        /// <param name="mark">标记:1 标识获取最大配管长时取出View_IDUS集合；其它数值标识获取到部分配管长度的计算，但不取View_IDUS集合</param>
        /// <returns></returns>
        private static double GetBranchTPipingLength(Floor _Floor, ConnectPoint cpValue, bool tfActualLength, ref List<VALVAFEN.ModelView.View_IDUS> idus, int mark)
        {
            //branchT的长度
            double Per_Len = ObjectExtensions.ToConstConvert(1.0, UnitCode.LengthUnit);
            //弯头的长度
            double Per_Elb = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            // For a branchT the fitting allowance is 1.0 per connected outlet, not a single 0.5 as
            // for a branch.
            double result = 0;

            //寻找新的branchT单元
            bool tfFind;
            foreach (VALVAFEN.ACSystem.BranchUnit branch in _Floor.BranchTUnitList)
            {
                tfFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        result += branch.PipingLength;
                        //实际长度中不包括弯头长度支管长度
                        if (!tfActualLength)
                        {
                            // Precondition in equivalent mode: each non-entrance connect point has
                            // a non-null tailUnit. For example, PipingLength 4, two connected
                            // outlets and ElbowPipe 1 give 4 + 2 × 1.0 + 0.5 = 6.5.
                            foreach (ConnectPoint p in branch.connectPointList)
                            {
                                if (p.Position != "entrance")
                                {
                                    if (!p.tailUnit.tailPoint.IsEmpty)
                                    {
                                        result += Per_Len;
                                    }
                                }
                            }
                            result += branch.ElbowPipe * Per_Elb;
                        }
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // Only indoor outlets are considered below. Other outlet types of a branchT
                    // add nothing and are not descended into.
                    double temp = 0;

                    foreach (VALVAFEN.ACSystem.ConnectPoint branchCp in branch.connectPointList)
                    {
                        if (branchCp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (branchCp.tailUnit != null && !branchCp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (branchCp.tailUnit.conUnitName == "idac")
                                {
                                    double tempMax = GetIDACPipingLength(_Floor, branchCp, tfActualLength, mark);
                                    // A tie appends the indoor view, and a longer outlet replaces
                                    // any earlier positive entries in the list before appending.
                                    // temp ends as the longest indoor outlet.
                                    if (tempMax == temp)
                                    {
                                        temp = tempMax;
                                        idus.Add(GetIDAC(_Floor, branchCp));
                                    }
                                    if (tempMax > temp)
                                    {
                                        if (temp > 0)
                                        {
                                            idus.Clear();
                                        }
                                        temp = tempMax;
                                        idus.Add(GetIDAC(_Floor, branchCp));
                                    }
                                }
                            }
                        }
                    }
                    // The result is the branchT's own length plus the longest indoor outlet. Only
                    // one branchT can match, so the loop stops.
                    result += temp;
                    //找到Branch，相邻的两个cp一定同一，则直接跳出循环
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取cpValue的branchT配管长度(从室内机向上寻找到odac)
        /// </summary>
        /// <param name="_Floor">所在楼层</param>
        /// <param name="cpValue">connectpoint类型参数</param>
        /// <param name="tfActualLength">配管长(true) or 等效长度(false)</param>
        /// <returns></returns>
        private static double GetBranchTPipingLength_UP(Floor _Floor, ConnectPoint cpValue, bool tfActualLength)
        {
            //branchT的长度
            double Per_Len = ObjectExtensions.ToConstConvert(1.0, UnitCode.LengthUnit);
            double Per_Elb = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            double result = 0;

            //寻找新的branchT单元
            bool tfFind;
            // The branchT is matched and its own length and allowances are added as in the
            // downward walk.
            foreach (VALVAFEN.ACSystem.BranchUnit branch in _Floor.BranchTUnitList)
            {
                tfFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        result += branch.PipingLength;
                        //实际长度中不包括弯头长度支管长度
                        if (!tfActualLength)
                        {
                            foreach (ConnectPoint p in branch.connectPointList)
                            {
                                if (p.Position != "entrance")
                                {
                                    if (!p.tailUnit.tailPoint.IsEmpty)
                                    {
                                        result += Per_Len;
                                    }
                                }
                            }
                            result += branch.ElbowPipe * Per_Elb;
                        }
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // From the entrance, the climb stops at an outdoor unit and otherwise
                    // continues only through an upstream branch. Other upstream types add nothing
                    // further.
                    if (branch.connectPointList[0].Position == "entrance")
                    {
                        if (branch.connectPointList[0].conUnitName == "odac")
                        {
                            break;
                        }
                        else
                        {
                            if (branch.connectPointList[0].tailUnit.conUnitName == "branch")
                            {
                                //依次获取branchCp配管长度
                                result += GetBranchPipingLength_UP(_Floor, branch.connectPointList[0], tfActualLength);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取cpValue的modeconvert配管长度(从室内机向上寻找到odac)
        /// </summary>
        /// <param name="_Floor">所在楼层</param>
        /// <param name="cpValue">connectpoint类型参数</param>
        /// <param name="tfActualLength">配管长(true) or 等效长度(false)</param>
        /// <returns></returns>
        private static double GetModeConvertPipingLength_UP(Floor _Floor, ConnectPoint cpValue, bool tfActualLength)
        {
            double result = 0;
            //弯头的长度
            double Per_Elb = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            //branch的长度
            double Per_Len = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            //合流管的长度
            double Per_Union = ObjectExtensions.ToConstConvert(1.0, UnitCode.LengthUnit);

            //寻找新的modeconvert单元
            bool tfFind;
            // The modeconvert is matched by the same headPoint rule as branches and branchTs.
            foreach (VALVAFEN.ACSystem.ModeConvertUnit modeconvert in _Floor.ModeConvertUnitList)
            {
                tfFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint cp in modeconvert.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        result += modeconvert.PipingLength;
                        //实际长度中不包括弯头长度支管长度
                        if (!tfActualLength)
                        {
                            // In equivalent mode each connected outlet adds a union allowance of
                            // 1.0, and each UnionPoint outlet adds a further 0.5 + 1.0. For
                            // example, PipingLength 5, two connected outlets of which one is a
                            // UnionPoint, and ElbowPipe 2 give 5 + 2.0 + 1.5 + 1.0 = 9.5.
                            foreach (ConnectPoint p in modeconvert.connectPointList)
                            {
                                if (p.Position != "entrance")
                                {
                                    if (!p.tailUnit.tailPoint.IsEmpty)
                                    {
                                        result += Per_Union;
                                    }
                                    if (p.UnionPoint)
                                    {
                                        result += Per_Len + Per_Union;
                                    }
                                }
                            }
                            result += modeconvert.ElbowPipe * Per_Elb;
                        }
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // From the entrance, the climb stops at an outdoor unit and otherwise
                    // continues only through an upstream branch.
                    if (modeconvert.connectPointList[0].Position == "entrance")
                    {
                        if (modeconvert.connectPointList[0].conUnitName == "odac")
                        {
                            break;
                        }
                        else
                        {
                            if (modeconvert.connectPointList[0].tailUnit.conUnitName == "branch")
                            {
                                //依次获取branchCp配管长度
                                result += GetBranchPipingLength_UP(_Floor, modeconvert.connectPointList[0], tfActualLength);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 根据cp 的图元坐标获取相关联的IDAC类型室内机
        /// </summary>
        /// <param name="cpValue">connectpoint类型参数</param>
        /// <returns></returns>
        private static VALVAFEN.ModelView.View_IDUS GetIDAC(Floor _Floor, ConnectPoint cpValue)
        {
            // The result is null when no room and view contain the tail point.
            VALVAFEN.ModelView.View_IDUS result = null;
            // Two-stage hit test: a room qualifies when any of its drawn items contains the tail
            // point, and then a view in that room is chosen when its unit contains the point.
            // Rooms keep being scanned after a match, so a later matching room overwrites the
            // result.
            foreach (RoomUnit room in _Floor.AllRoomUnit)
            {
                bool tfSmae1 = false;
                foreach (VALVAFEN.Draw.DrawBase drawBase in room.AllDrawBase)
                {
                    if (drawBase.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                    {
                        tfSmae1 = true;
                        break;
                    }
                }
                if (tfSmae1)
                {
                    foreach (VALVAFEN.ModelView.View_IDUS view in room.ListViewIDUS)
                    {
                        if (view.IN_Unit.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                        {
                            result = view;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 根据cp 的图元坐标获取相关联的IDAC类型室内机的长度
        /// </summary>
        /// <param name="cpValue">connectpoint类型参数</param>
        /// <param name="tfActualLength">配管长(true) or 等效长度(false)</param>
        /// <returns></returns>
        private static double GetIDACPipingLength(Floor _Floor, ConnectPoint cpValue, bool tfActualLength, int mark = 1)
        {
            // The result stays 0 when no view contains the tail point.
            double result = 0;
            //弯头的长度
            double Per_Elb = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);

            // Same hit test as GetIDAC, except that the scan stops at the first room whose drawn
            // items contain the point, even if none of its views match.
            foreach (RoomUnit room in _Floor.AllRoomUnit)
            {
                bool tfSmae1 = false;
                foreach (VALVAFEN.Draw.DrawBase drawBase in room.AllDrawBase)
                {
                    if (drawBase.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                    {
                        tfSmae1 = true;
                        break;
                    }
                }
                if (tfSmae1)
                {
                    foreach (VALVAFEN.ModelView.View_IDUS view in room.ListViewIDUS)
                    {
                        if (view.IN_Unit.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                        {
                            // For example, BranchLength 12 and CurveNum 4 give 12 as actual length
                            // and 12 + 4 × 0.5 = 14 as equivalent length, with no unit conversion.
                            result = view.BranchLength;
                            //实际长度中不包括弯头长度
                            if (!tfActualLength)
                            {
                                result += view.CurveNum * Per_Elb;
                            }
                            break;
                        }
                    }
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 根据cp 的图元坐标获取相关联的IDAC类型室内机AddElbow的个数
        /// </summary>
        /// <param name="cpValue">connectpoint类型参数</param>
        /// <returns></returns>
        private static int GetIDACCurveNum(Floor _Floor, ConnectPoint cpValue)
        {
            // The lookup is the same as in GetIDACPipingLength but returns the elbow count itself,
            // or 0 when no view matches.
            int result = 0;
            foreach (RoomUnit room in _Floor.AllRoomUnit)
            {
                bool tfSmae1 = false;
                foreach (VALVAFEN.Draw.DrawBase drawBase in room.AllDrawBase)
                {
                    if (drawBase.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                    {
                        tfSmae1 = true;
                        break;
                    }
                }
                if (tfSmae1)
                {
                    foreach (VALVAFEN.ModelView.View_IDUS view in room.ListViewIDUS)
                    {
                        if (view.IN_Unit.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                        {
                            result = view.CurveNum;
                            break;
                        }
                    }
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取cpValue的modeconvert配管长度
        /// </summary>
        /// <param name="_Floor">所在楼层</param>
        /// <param name="cpValue">connectpoint类型参数</param>
        /// <param name="tfActualLength">配管长(true) or 等效长度(false)</param>
        /// <param name="idus">IDU集合</param>
        /// <param name="mark">标记:1 标识获取最大配管长时取出View_IDUS集合；其它数值标识获取到部分配管长度的计算，但不取View_IDUS集合</param>
        /// <returns></returns>
        private static double GetModeConvertPipingLength(Floor _Floor, ConnectPoint cpValue, bool tfActualLength, ref List<VALVAFEN.ModelView.View_IDUS> idus, int mark)
        {
            // The fitting allowances match GetModeConvertPipingLength_UP, so a downward and an
            // upward walk over the same modeconvert add the same equivalent length.
            double result = 0;
            //弯头的长度
            double Per_Elb = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            //branch的长度
            double Per_Len = ObjectExtensions.ToConstConvert(0.5, UnitCode.LengthUnit);
            //合流管的长度
            double Per_Union = ObjectExtensions.ToConstConvert(1.0, UnitCode.LengthUnit);

            //寻找新的modeconvert单元
            bool tfFind;
            foreach (VALVAFEN.ACSystem.ModeConvertUnit modeconvert in _Floor.ModeConvertUnitList)
            {
                tfFind = false;
                foreach (VALVAFEN.ACSystem.ConnectPoint cp in modeconvert.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        result += modeconvert.PipingLength;
                        //实际长度中不包括弯头长度支管长度
                        if (!tfActualLength)
                        {
                            // Precondition in equivalent mode: each non-entrance connect point has
                            // a non-null tailUnit, because its tail point is read.
                            foreach (ConnectPoint p in modeconvert.connectPointList)
                            {
                                if (p.Position != "entrance")
                                {
                                    if (!p.tailUnit.tailPoint.IsEmpty)
                                    {
                                        result += Per_Union;
                                    }
                                    if (p.UnionPoint)
                                    {
                                        result += Per_Len + Per_Union;
                                    }
                                }
                            }
                            result += modeconvert.ElbowPipe * Per_Elb;
                        }
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // Only indoor and branch outlets are measured. A branchT outlet of a
                    // modeconvert adds nothing. ListViewIDUS collects the views found under a
                    // branch outlet.
                    double tempMax = 0;
                    double temp = 0;
                    List<VALVAFEN.ModelView.View_IDUS> ListViewIDUS = new List<VALVAFEN.ModelView.View_IDUS>();
                    VALVAFEN.ModelView.View_IDUS _idus = new VALVAFEN.ModelView.View_IDUS();
                    foreach (VALVAFEN.ACSystem.ConnectPoint modeconvertcp in modeconvert.connectPointList)
                    {
                        if (modeconvertcp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (modeconvertcp.tailUnit != null && !modeconvertcp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (modeconvertcp.tailUnit.conUnitName == "idac")
                                {
                                    //获取该Idac配管长度
                                    temp = GetIDACPipingLength(_Floor, modeconvertcp, tfActualLength, mark);
                                    // A tie appends the indoor view, and a longer one replaces any
                                    // earlier positive entries before being appended.
                                    if (temp == tempMax)
                                    {
                                        tempMax = temp;
                                        idus.Add(GetIDAC(_Floor, modeconvertcp));
                                    }
                                    if (temp > tempMax)
                                    {
                                        if (tempMax > 0)
                                        {
                                            idus.Clear();
                                        }
                                        tempMax = temp;
                                        idus.Add(GetIDAC(_Floor, modeconvertcp));
                                    }
                                }
                                else if (modeconvertcp.tailUnit.conUnitName == "branch")
                                {
                                    //依次获取branchCp配管长度
                                    temp = GetBranchPipingLength(_Floor, modeconvertcp, tfActualLength, ref ListViewIDUS, mark);
                                    if (temp > tempMax)
                                    {
                                        idus.Clear();
                                        foreach (VALVAFEN.ModelView.View_IDUS item in ListViewIDUS)
                                        {
                                            _idus = item;
                                            idus.Add(_idus);
                                        }

                                        ListViewIDUS.Clear();
                                        tempMax = temp;
                                    }
                                    else if (tempMax == temp)
                                    {
                                        foreach (VALVAFEN.ModelView.View_IDUS item in ListViewIDUS)
                                        {
                                            _idus = item;
                                            idus.Add(_idus);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The modeconvert total is its own length plus its longest outlet. Only one
                    // modeconvert can match, so the loop stops.
                    result += tempMax;
                    //找到modeconvert，相邻的两个cp一定相等，则直接跳出循环
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取_floor的所有室外机到IDU的跌落高度
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="IsMax"></param>
        /// <returns></returns>
        public static double GetIdusFallHeight(Floor _Floor, bool IsMax)
        {
            //返回值
            double result = 0;
            // Generators and translators are included here, so both lists must be non-null.
            List<double> fallHeight = GetAllFallHeight(_Floor, true);
            if (IsMax)
            {
                // Enumerable.Max and Enumerable.Min throw InvalidOperationException on an empty
                // sequence, so the floor must have at least one height.
                result = fallHeight.Max();
            }
            else
            {
                result = fallHeight.Min();
            }
            return result;
        }

        /// <summary>
        /// 获取Floor中所有跌落高度集合
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="IsContainsViewGen">是否包含热水机组、转接器的高度</param>
        /// <returns></returns>
        private static List<double> GetAllFallHeight(Floor _Floor, Boolean IsContainsViewGen)
        {
            // Heights are gathered in a fixed order: indoor views first, then generators, then
            // translators.
            List<double> heights = new List<double>();
            foreach (VALVAFEN.ModelView.View_IDUS idu in _Floor.AllViewIDUS)
            {
                heights.Add(idu.FallHeight);
            }
            if (IsContainsViewGen)
            {
                foreach (VALVAFEN.ACSystem.GeneratorUnti gatori in _Floor.GeneratorUntiList)
                {
                    heights.Add(gatori.FallHeight);
                }

                foreach (VALVAFEN.ACSystem.TranslatorUnit translator in _Floor.TranslatorUnitList)
                {
                    heights.Add(translator.FallHeight);
                }
            }
            return heights;
        }

        /// <summary>
        /// 获取floor的所有室外机到IDU跌落高最大值
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static double GetMaxFallHeight(Floor _Floor)
        {
            //返回值
            double result = 0;
            // Generators and translators are left out here, unlike GetIdusFallHeight. The floor
            // needs at least one indoor view, or Max throws.
            List<double> fallHeight = GetAllFallHeight(_Floor, false);
            result = fallHeight.Max();
            // The maximum is also cached on the floor for later readers.
            _Floor.MaxFallHeight = result;
            return result;
        }

        /// <summary>
        /// 获取floor的所有室外机到IDU跌落高最小值
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static double GetMinFallHeight(Floor _Floor)
        {
            //返回值
            double result = 0;
            // The minimum covers indoor views only, is cached on the floor, and needs at least one
            // view, or Min throws.
            List<double> fallHeight = GetAllFallHeight(_Floor, false);
            result = fallHeight.Min();
            _Floor.MinFallHeight = result;
            return result;
        }
    }
}
