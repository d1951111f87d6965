/*
 * Validates the piping system drawn on one floor and records each violation it finds as a
 * UnitErrorMsg. SysCheck first refreshes the floor's pipe lengths. It then runs a chain of
 * connection, model and configuration checks, and each of these returns false on its first
 * failure. After that gate it compares measured lengths and height differences with limits that
 * NPOIHelper returns as strings, where "-" means no limit applies. These comparisons only append
 * messages and carry on, using one rule set for ordinary systems and another for heat-pump-water
 * floors, and the result is true only when the floor's error list ends up empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using System.Windows.Forms;
using VALVAFEN.Room;
using VALVAFEN;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;
using VALVAFEN.Project;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// Returns false as soon as a structural check fails; otherwise it returns whether the
        /// floor's error list is empty after all limit checks. Messages go to _Floor.ErrorMsg, to
        /// the first outdoor unit's ErrorMsg, or to the ErrorMsg of the indoor units listed for the
        /// floor, so callers read those lists to learn why it failed. The final test reads the
        /// whole floor list, so entries already there before the call also make it return false.
        /// </summary>
        public static bool SysCheck(Floor _Floor, ProjectInfo project)
        {
            //(1) 主机至最远末端气管长度的极限值  A-D 
            //(2) 末端至最近主机的极限高度
            //(3) 末端至最近主机的最大配管长度 
            //(4) 主机至末端的实际配管长度 
            //(5)主机安装高度限定
            //(6)室内机间最大落差
            //(7)第一组分歧管至最里面室内机的管长 L
            //(8) 室外机室内机间落差 (室外机装置放在高处：室外机 5Hp 及其以下为 15m，室外机 6Hp 及其以上为 22.5m，室外机装置放在低处：室外机 5Hp 及其以下为 10m，室外机 6Hp 及其以上为 20m)
            //(9) 第一分至末端的实际长度(m)
            //(10) (任一台室内机～分歧管)小于15m(①②③不满足15m时)

            var result = true;
            //本节点树总长度
            GetTotalPipeLength(_Floor, true);
            //每个树支点长度
            GetTotalPipeLength(_Floor, false);
            string errmsg;
            //是否存在机组
            if (_Floor.AllRoomUnit.Count == 0)
            {
                // A floor with no room units fails at once. IsSuccess is cleared here and in the
                // per-unit piping-length check, but not on the other early returns.
                _Floor.IsSuccess = false;
                // The message text is looked up by its numeric id written as a string, and the
                // same number goes into UnitErrorMsg.Id, so text and id stay paired; every message
                // below follows this pairing.
                errmsg = Localization.GetShonMsg("24033");
                _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24033, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                return false;
            }

            // Unlike the empty-floor case above, this return and the similar ones that follow add
            // no message of their own in this method.
            if (!ValidIdusModeConvert(_Floor, View_Common.CurProjectInfo))
            {
                return false;
            }

            if (!CheckModeConvertConnection(_Floor))
            {
                return false;
            }

            if (!CheckVolidHelper.CheckWaterRadiantModel(_Floor))
            {
                return false;
            }
            string model;
            //满足IDUS连接组合要求
            if (!CheckTypeSeries(_Floor, out model))
            {
                return false;
            }
            // The error is attached to ODACUnitList[0], so the floor must hold at least one
            // outdoor unit by this point; the outdoor model name read further down makes the same
            // assumption.
            if (!CheckMiniConnIDUCount(_Floor, ""))
            {
                errmsg = Localization.GetShonMsg("22040");
                _Floor.ODACUnitList[0].ErrorMsg.Add(new UnitErrorMsg { Id = 22040, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = (int)UnitType.odus });
                return false;
            }

            // Any non-empty string from ValidateNewWindVolid counts as failure; the returned text
            // itself is not added to an error list here.
            string str = ValidateNewWindVolid(_Floor);

            if (str != string.Empty)
            {
                return false;
            }

            // The allowed indoor-unit count is looked up by the first outdoor unit's name and
            // compared with the indoor units that View_Common collects for this floor, e.g. a
            // model name and a count of 12 go to Checkiduscount together.
            string odusModel = _Floor.ODACUnitList[0].Name;
            int iDACCount = View_Common.GetAllIDACUintByFloor(_Floor).Count;
            //是否满足IDU连接个数
            if (!Checkiduscount(odusModel, iDACCount))
            {
                errmsg = Localization.GetShonMsg("22029");
                _Floor.ODACUnitList[0].ErrorMsg.Add(new UnitErrorMsg { Id = 22029, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = (int)UnitType.odus });
                return false;
            }

            // The boolean switches and the project's AllSelectorError collection are passed
            // straight through, and only the returned result is used here.
            if (!CheckVolidHelper.CheckAllUnitPoint(_Floor, true, true, true, View_Common.CurProjectInfo.AllSelectorError, true))
            {
                return false;
            }

            //是否IDU单台连接BranchUnit后者是BranchGUnit
            if (!IsConnOneByOneForBranchT(_Floor))
            {
                return false;
            }

            if (!CheckVolidHelper.CheckAllUnitModel(_Floor, true, true, true, true, View_Common.CurProjectInfo.AllSelectorError))
            {
                return false;
            }

            //电控箱选型是否合理（反向盒，电控箱，扩带板）
            if (!CheckElectricType(_Floor))
            {
                return false;
            }

            //检验IDU适用性
            if (!PlugConfig.CheckIDACSuitableForODAC(_Floor))
            {
                return false;
            }

            //检验系统连接适用性
            if (!PlugConfig.CheckIDACSuitableForODAC(_Floor))
            {
                return false;
            }

            // 室外机最大使用温度检测
            string outTemp = CheckOutdoorTEMP(_Floor, _Floor.OdusSeries);
            // CheckOutdoorTEMP answers through its return text: an empty string passes, and any
            // other text is stored as the message content under id 24019 without further
            // formatting.
            if (outTemp != string.Empty)
            {
                _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24019, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = outTemp, UnitType = 7 });
                return false;
            }

            // Called with null and 0 for its last two arguments; a false result adds the fixed
            // message 22033 to the floor and ends the method.
            if (!CheckOdusPress(_Floor, null, 0))
            {
                _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 22033, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = Localization.GetShonMsg("22033"), UnitType = 7 });
                return false;
            }



            // 【GMVCAD_VRFCAD8_0_MVT_2015-JUN-23_9.1.4.2_FIX.docx】- 3.2 单根管长过长（清空原长度值）
            List<BaseUnit> allunits = _Floor.FloorAllUnitList;

            // Checks that every relevant unit with a model has its piping lengths filled in. An
            // empty unit list skips this step and goes straight to the limit checks.
            if (allunits.Count > 0)
            {
                // none is reset for each qualifying unit, so a flag raised by one unit cannot
                // carry over to the next; the loop also returns on the first unit flagged.
                bool none = false;
                foreach (BaseUnit bas in allunits)
                {
                    // Only these unit kinds are inspected; outdoor units and any other kind pass
                    // through without a length test.
                    if ((bas is IDACUnit || bas is BranchUnit || bas is BranchGUnit || bas is WaterTankUnit || bas is GeneratorUnti || bas is TranslatorUnit || bas is RadiantFloorHeatingUnit || bas is WaterPipeLinkUnit))
                    {
                        none = false;
                        // A unit with no model is never flagged, even with a zero length, because
                        // all three length tests sit inside this test.
                        if (!string.IsNullOrEmpty(bas.Model))
                        {
                            // A length of zero or below counts as not set, e.g. an indoor unit
                            // with a model and PipingLength 0 fails the whole check.
                            if (bas.PipingLength <= 0)
                            {
                                none = true;
                            }

                            //【GMVCAD_VRFCAD8_0_MVT_2015-AUG-20_9.1.3.3_FIX.docx】-2.22 ODU-GEN最大配管长度
                            if (bas is GeneratorUnti && _Floor.BranchGUnitList.Count == 0)
                            {
                                // A generator's outdoor-side length is required only when the
                                // floor has no BranchGUnit; when one exists, the generator is
                                // judged on PipingLength alone.
                                GeneratorUnti generator = bas as GeneratorUnti;

                                if (generator.OdacPipingLength <= 0)
                                    none = true;
                            }

                            if (bas is BranchGUnit)
                            {
                                // A BranchGUnit needs both lengths set: PipingLength above and
                                // OdacPipingLength here; either one at zero or below flags it.
                                BranchGUnit gator = bas as BranchGUnit;

                                if (gator.OdacPipingLength <= 0)
                                    none = true;
                            }
                        }

                        if (none)
                        {
                            // Sets the static DrawConnectLines.isGetConLineAgain flag before
                            // failing. Only the first flagged unit produces message 1043, and
                            // later units are not examined.
                            DrawConnectLines.isGetConLineAgain = true;
                            _Floor.IsSuccess = false;
                            errmsg = Localization.GetShonMsg("1043");
                            _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 1043, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                            return false;
                        }
                    }
                }
            }

            // Floors whose IsHeatPump equals FunType.HeatPumpWater take the else branch with the
            // water-system limits, and all others use the refrigerant limits here. In both
            // branches a failed limit only adds a message, so one run can report several errors.
            if (_Floor.IsHeatPump != (int)FunType.HeatPumpWater)
            {
                //本节点气管长度
                double totallen1 = GetTotalPipeLength(_Floor, true);
                //maxlen1 本节点主机至末端最大配管长度
                //最远／最近管长 > Max H-D或Min C-D(Total PL)
                string maxlen1 = NPOIHelper.Maxvalue(_Floor, 1, true);

                // A "-" from NPOIHelper.Maxvalue is treated as no limit and skips the comparison
                // entirely; every limit check below repeats this pattern with a different row
                // number.
                if (maxlen1 != "-")
                {
                    double maxlendb = Utiltity.ConvertDouble(maxlen1);
                    if (Utiltity.ConvertDouble(totallen1, 2) > maxlendb)
                    {
                        // The limit is converted to the project's length unit and followed by its
                        // symbol before it fills the localized format; the messages below are
                        // built the same way.
                        errmsg = string.Format(Localization.GetShonMsg("24019"), maxlendb.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24019, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                //判断主机至最远末端的总长度           
                double RNleng = GetMaxTotalPipingLength(_Floor, true);
                // 相关维度：本楼层：高压管总长度
                //maxlen2 本节点气管长度极限值 > Max(RN1、RN2……RNm)
                string maxlen2 = NPOIHelper.Maxvalue(_Floor, 2, false);

                // RNleng is the longest total run found with true and is held against row 2;
                // HRleng, found with false, is held against row 3. RNleng is reused in the drop
                // check further down.
                if (maxlen2 != "-")
                {
                    double maxlendb = Utiltity.ConvertDouble(maxlen2);
                    if (RNleng > maxlendb)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24020"), maxlendb.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24020, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                //判断主机至最近末端的数据长度         
                double HRleng = GetMaxTotalPipingLength(_Floor, false);
                // 相关维度：本楼层：液配管总长度

                //hr2 主机至最近末端的极限高度
                string hr2 = NPOIHelper.Maxvalue(_Floor, 3, false);
                if (hr2 != "-")
                {
                    double hr2db = Utiltity.ConvertDouble(hr2);
                    if (HRleng > hr2db)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24021"), hr2db.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24021, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                // 对于单支室外机的情况：
                // H类1型：室外机安装位置低于室内机，高差小于等于90m；
                // H类2型：室外机安装位置高于室内机，高差小于等于90m；
                //基于已经画出的管线计算：主机与末端安装高度的最大限制值
                bool MHRH = ThirdCondition(_Floor, true, true);
                //hr4 //设置的室外机与室内机安装高度值
                string hr4 = NPOIHelper.Maxvalue(_Floor, 4, false);
                // ThirdCondition is evaluated before the limit is read, but its result only
                // matters when row 4 yields a value. The pass or fail decision comes from
                // ThirdCondition alone, and the row 4 number only appears in the message text.
                if (hr4 != "-")
                {
                    // 错误：不满足连接要求
                    if (!MHRH)
                    {
                        double hr4db = Utiltity.ConvertDouble(hr4);

                        errmsg = string.Format(Localization.GetShonMsg("24022"), hr4db.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24022, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                //H1——第一组分歧管至“最远IDU（实际配管长度最长的IDU）”的管长 m”
                // 相关维度：本楼层：
                //最高处IDU ＾－第一分~其中一台最远IDU配管距离
                double minlen6 = GetFirstLength(_Floor);

                //hra5 本节点室内机最大落差
                string hra5 = Convert.ToString(IsSatisfied(_Floor));
                // IsSatisfied's result is turned into a string so the same "-" test applies, and
                // it is parsed back to a number just below.
                if (hra5 != "-")
                {
                    double maxlen55 = Utiltity.ConvertDouble(hra5);
                    //超出极限值的长度
                    double realmaxlen5BDB = Utiltity.ConvertDouble(RNleng - minlen6 - maxlen55, 2);

                    if (RNleng - minlen6 > maxlen55)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24023"), maxlen55.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit), realmaxlen5BDB.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24023, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                        #region add：在最高室内机背景颜色提示该室内机
                        // Besides the floor message, every view item stored for this floor in
                        // mdicActualFarestIDAC gets the same message on its IN_Unit, so those
                        // indoor units carry the error themselves.
                        List<View_IDUS> list = mdicActualFarestIDAC[_Floor];
                        foreach (View_IDUS item in list)
                        {
                            View_IDUS idus = item;
                            idus.IN_Unit.ErrorMsg.Add(new UnitErrorMsg { Id = 24023, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                        }
                        #endregion
                    }
                }


                // H4——室外机室内机间最大落差
                double maxfallIDUH = GetMaxFallHeight(_Floor);

                //IDU间最大高度差
                double minfallIDUH = GetMinFallHeight(_Floor);
                //主机(室外机)在末端上方fh6 
                //主机(室外机)气管上升高度的最大值
                string fh6 = NPOIHelper.Maxvalue(_Floor, 6, false);

                // maxfallIDUH from GetMaxFallHeight is compared directly with row 6, while
                // minfallIDUH from GetMinFallHeight is held against row 7 under a sign rule.
                if (fh6 != "-")
                {
                    double maxlen88 = Utiltity.ConvertDouble(fh6);
                    if (maxfallIDUH > maxlen88)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24025"), maxlen88.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24025, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }



                string fl7 = NPOIHelper.Maxvalue(_Floor, 7, false);
                // 主机(室外机)在末端下方
                if (fl7 != "-")
                {
                    double maxlen88 = Utiltity.ConvertDouble(fl7);
                    // Only a negative minimum fall is tested, and only by its absolute value. For
                    // example, −15 against a limit of 10 is an error, while a value of zero or
                    // above never is.
                    if (minfallIDUH < 0 && Math.Abs(minfallIDUH) > maxlen88)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24024"), maxlen88.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24024, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                //室内机间落差
                string hr8 = NPOIHelper.Maxvalue(_Floor, 8, false);
                if (hr8 != "-")
                {
                    double maxlen88 = Utiltity.ConvertDouble(hr8);
                    double fallH = 0;
                    // When the maximum is above zero and the minimum is at or below zero, the
                    // spread is their distance, e.g. 12 and −8 give 20. Otherwise the spread is
                    // the absolute difference between GetIdusFallHeight with true and with false.
                    if (maxfallIDUH > 0 && minfallIDUH <= 0)
                    {
                        fallH = Math.Abs(maxfallIDUH - minfallIDUH);
                    }
                    else
                    {
                        //楼层中最高和最低的IDU间安排高度差的绝对值
                        fallH = Math.Abs(GetIdusFallHeight(_Floor, true) - GetIdusFallHeight(_Floor, false));
                    }

                    if (fallH > maxlen88)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24026"), maxlen88.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24026, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                //H3——第一组分歧管至“最里面IDU”的实际配管长度
                string e1011 = NPOIHelper.Maxvalue(_Floor, 9, false);
                if (e1011 != "-")
                {
                    double maxlen = Utiltity.ConvertDouble(e1011);
                    // minlen6, the value from GetFirstLength already used in the drop check, is
                    // also compared on its own against row 9.
                    if (Utiltity.ConvertDouble(minlen6, 2) > maxlen)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24027"), maxlen.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24027, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                //10 (任一台室内机～分歧管)小于15m(①②③不满足15m时)
                string e1012 = NPOIHelper.Maxvalue(_Floor, 10, false);
                // Row 10 only decides whether the check runs and supplies the number shown in
                // message 24029; pass or fail comes entirely from IDULengthVolid.
                if (e1012 != "-")
                {
                    if (!IDULengthVolid(_Floor))
                    {
                        if (e1012 != "-")
                        {
                            double maxlen = Utiltity.ConvertDouble(e1012);
                            errmsg = string.Format(Localization.GetShonMsg("24029"), maxlen.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                            _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24029, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                        }
                    }
                }
            }
            else
            {
                #region 热泵的长度限制
                #region 1 主机至末端的实际配管长度（总长）
                //2.4 热回收机组主机至末端的实际配管长度（总长）

                // 在ODAC-IDU最长配管长度小于H类ODAC最长配管长度参数3(G5N-21)
                // 不考虑水,接入位置是生成器
                string[] models = NPOIHelper.odusModels_B;
                // Each water-system check picks its limit the same way. With any TranslatorUnit on
                // the floor, Maxvalue_HWaterGenerator is called with the "接转接器" key. Otherwise,
                // with generators, Maxvalue is used when the first outdoor unit's name is in
                // odusModels_B, and Maxvalue_HWaterGenerator with genname when it is not. With
                // neither unit kind the limit stays "-" and the check is skipped.
                string lendc3 = "-";

                // 热水机
                string genname = "接发生器";

                // Both lists are null-checked before Count, so a floor whose list is null is
                // handled like one with no such units, and the translator case always wins over
                // the generator case.
                if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                {
                    lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 1, "接转接器", true);
                }
                else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue(_Floor, 1, true);
                    }
                    //热水机
                    else
                    {
                        lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 1, genname, true);
                    }
                }

                if (lendc3 != "-")
                {
                    // The measured total from GetTotalPipeLen_HWater is computed only once a limit
                    // exists, e.g. 85 against a limit of 80 adds message 24019.
                    double totallen = GetTotalPipeLen_HWater(_Floor);
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);
                    if (totallen > maxlen4)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24019"), maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24019, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }
                #endregion

                #region 末端至最近主机的极限高度
                string lendc9 = "-";

                if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                {
                    lendc9 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 11, "接转接器", true);
                }
                else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc9 = NPOIHelper.Maxvalue(_Floor, 11, true);
                    }
                    //热水机
                    else
                    {
                        lendc9 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 11, genname, true);
                    }
                }

                if (lendc9 != "-")
                {
                    // GetMaxPipingLength_HWater is called with true here and with false in the
                    // next region, and each result is held against its own row, 11 and 12.
                    double lendc10 = GetMaxPipingLength_HWater(_Floor, true);
                    double maxlen10 = Utiltity.ConvertDouble(lendc9);
                    if (lendc10 > maxlen10)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24020"), maxlen10.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24020, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }
                #endregion

                #region 最远／最近管长 > Max H-D或Min C-D(Total PL)
                // 若无：则最远／最近无限制；若有：则最远／最近管长 > Max H-D或Min C-D(Total PL)
                string lendc12 = "-";

                if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                {
                    lendc12 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 12, "接转接器", true);
                }
                else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc12 = NPOIHelper.Maxvalue(_Floor, 12, true);
                    }
                    //热水机
                    else
                    {
                        lendc12 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 12, genname, true);
                    }
                }

                if (lendc12 != "-")
                {
                    double lendc11 = GetMaxPipingLength_HWater(_Floor, false);

                    double maxlen11 = Utiltity.ConvertDouble(lendc12);
                    if (lendc11 > maxlen11)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24021"), maxlen11.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24021, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }
                #endregion

                #region 主机与末端安装高度的最大限制值：水平放置RF1+RF2+…+RFm≤ CValue
                //2.7主机与末端安装高度的最大限制值：水平放置RF1+RF2+…+RFm≤ CValue
                // 基于已经画出的管线计算
                lendc3 = "-";
                // errFormat and errorId are shared by the regions that follow and reassigned by
                // them. A region that finds no limit leaves earlier values in place, and these go
                // unused there because a message is only built when lendc3 is not "-".
                string errFormat = string.Empty;
                int errorId = 0;
                // flag marks that the limit came from the translator case, which selects
                // GetFirstPipingLen_HWater as the measured length; the generator case uses
                // GetMainPipingLenForGen_HWater instead. Generator floors whose outdoor model is
                // not in odusModels_B get no limit in this region.
                bool flag = false;

                if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                {
                    lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 13, "接转接器", false);
                    errFormat = Localization.GetShonMsg("24038");
                    errorId = 24038;
                    flag = true;
                }
                else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue(_Floor, 9, false);
                        errFormat = Localization.GetShonMsg("24027");
                        errorId = 24027;
                    }
                }

                if (lendc3 != "-")
                {
                    double lendc31 = 0;
                    if (flag)
                    {
                        lendc31 = GetFirstPipingLen_HWater(_Floor);
                    }
                    else
                    {
                        lendc31 = GetMainPipingLenForGen_HWater(_Floor);
                    }

                    double maxlen31 = Utiltity.ConvertDouble(lendc3);

                    if (lendc31 > maxlen31)
                    {
                        errmsg = string.Format(errFormat, maxlen31.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = errorId, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                // 2.7generator相关维度：本楼层：临时增加+生成器
                // A≥G63N（Tank-Gar-PL）(m)
                lendc3 = getLimitLenFromTranslatorORGeneratorToWaterTank(_Floor, ref errFormat, ref errorId);
                if (lendc3 != "-")
                {
                    double maxlen31 = Utiltity.ConvertDouble(lendc3);
                    bool result33 = GetLenFrmGeatorToWt_HWater(_Floor, maxlen31, errFormat, errorId);

                    if (!result33)
                    {
                        errmsg = string.Format(errFormat, maxlen31.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = errorId, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }
                #endregion


                #region【重要】ODU-IDU实际配管长度最长的IDU至ODU的产生的最大高低差／落差
                // 相关维度：本楼层：
                //3.1最高处IDU／＾Output19
                lendc3 = "-";

                // The three cases choose different limit sources and ids: translator floors use
                // row 17 and 24041, generator floors using the ODU table use IsSatisfied and
                // 24023, and other generator floors use row 5 and 24041.
                if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                {
                    lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 17, "接转接器", false);
                    errFormat = Localization.GetShonMsg("24041");
                    errorId = 24041;
                }
                else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = Convert.ToString(IsSatisfied(_Floor));
                        errFormat = Localization.GetShonMsg("24023");
                        errorId = 24023;
                    }
                    //热水机
                    else
                    {
                        lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 5, genname, false);
                        errFormat = Localization.GetShonMsg("24041");
                        errorId = 24041;
                    }
                }


                if (lendc3 != "-")
                {
                    double lendc4 = 0;


                    // On translator floors the measured length comes straight from
                    // GetLenFmFirstBrchToIdusWithTranslator_HWater, with no segment adjustment.
                    if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                    {
                        lendc4 = GetLenFmFirstBrchToIdusWithTranslator_HWater(_Floor);
                    }
                    else
                    {
                        lendc4 = GetLenFmFirstBrchToIdus_HWater(_Floor);

                        // For other floors, the summed outdoor-to-first-branch segments are
                        // swapped for one figure. t2 adds GetLenOdusToFirstBranch over every
                        // connect point of every outdoor unit, and t1 is a single length from
                        // GetLenFmOdusToWtankOrBranch, e.g. 100 − (15 + 15) + 18 = 88.
                        double t1 = GetLenFmOdusToWtankOrBranch(_Floor, "branch");
                        // 室外机到第一分歧之间的管段
                        double t2 = 0;

                        foreach (ODACUnit item in _Floor.ODACUnitList)
                        {
                            foreach (ConnectPoint cp in item.connectPointList)
                            {
                                t2 += GetLenOdusToFirstBranch(_Floor, cp, "branch");
                            }
                        }

                        lendc4 = lendc4 - t2 + t1;
                    }

                    double maxlen4 = Utiltity.ConvertDouble(lendc3);

                    if (lendc4 > maxlen4)
                    {
                        // The excess over the limit fills the format's second placeholder, e.g. a
                        // measured 88 against a limit of 80 shows 8.
                        double realAC = Utiltity.ConvertDouble(lendc4 - maxlen4, 2);
                        errmsg = string.Format(errFormat, maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit), realAC.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));

                        if (lendc4 > maxlen4)
                        {
                            _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = errorId, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                            #region add：在最高室内机背景颜色提示该室内机

                            // This marks the units stored in mdicActualFarestIDAC the same way as
                            // the refrigerant branch does, but with the id this region chose.
                            List<View_IDUS> list = mdicActualFarestIDAC[_Floor];

                            foreach (View_IDUS item in list)
                            {
                                View_IDUS idus = item;
                                idus.IN_Unit.ErrorMsg.Add(new UnitErrorMsg { Id = errorId, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                            }

                            #endregion
                        }
                    }
                }
                #endregion

                #region 最高处IDU与最低处IDU之间的高度差
                // 相关维度：本楼层：IDU间最大高度差
                lendc3 = "-";

                // Only generator floors whose first outdoor unit is not in odusModels_B have this
                // limit, row 23 with message 24042, measured by GetLenFmOdusToGenor_HWater.
                if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //不是ODU
                    if (!models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 23, genname, false);
                        errFormat = Localization.GetShonMsg("24042");
                        errorId = 24042;
                    }
                }

                if (lendc3 != "-")
                {
                    double lendc4 = GetLenFmOdusToGenor_HWater(_Floor);
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);
                    if (lendc4 > maxlen4)
                    {
                        errmsg = string.Format(errFormat, maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = errorId, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }
                #endregion

                #region G- 第一分歧处至生成器实际配管长度的最大值
                lendc3 = "-";

                // The same case selection as the previous region, here with row 25 and message
                // 24043, measured by GetLenFrmGatorToFstBrnch_HWater.
                if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //不是ODU
                    if (!models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 25, genname, false);
                        errFormat = Localization.GetShonMsg("24043");
                        errorId = 24043;
                    }
                }

                if (lendc3 != "-")
                {
                    double lendc4 = GetLenFrmGatorToFstBrnch_HWater(_Floor);
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);
                    if (lendc4 > maxlen4)
                    {
                        errmsg = string.Format(errFormat, maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = errorId, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }
                #endregion

                #region 若IDU实际配管长度不同时，配管长度差(mm)
                // 相关维度：本楼层：(任一台室内机～分歧管)小于15m(①②③不满足15m时)
                lendc3 = "-";

                // This applies only to generator floors using the ODU table. The gap between
                // indoor piping lengths from GetIdusLengthGap_HWater is held against row 4 and
                // reported as 24022, the id the refrigerant branch also uses for row 4.
                if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue(_Floor, 4, false);
                    }
                }

                if (lendc3 != "-")
                {
                    double lendc4 = GetIdusLengthGap_HWater(_Floor);
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);
                    if (lendc4 > maxlen4)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24022"), maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24022, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }
                #endregion

                #region ODU-IDU连接线夹在GEN与第一分歧之间，配管长度不限制
                //2.7. ODU-IDU连接线夹在GEN与第一分歧之间，配管长度不限制
                lendc3 = "-";

                if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue(_Floor, 10, false);
                    }
                }

                // As in the refrigerant branch, row 10 only decides whether
                // GetIDULengthVolid_HWater is consulted and supplies the number shown in message
                // 24029.
                if (lendc3 != "-")
                {
                    if (!GetIDULengthVolid_HWater(_Floor))
                    {
                        if (lendc3 != "-")
                        {
                            double maxlen = Utiltity.ConvertDouble(lendc3);
                            errmsg = string.Format(Localization.GetShonMsg("24029"), maxlen.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                            _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24029, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                        }
                    }
                }
                #endregion

                #region 最高处IDU与GEN之间的高度差：最高处IDU-&gt;GEN , -GEN-&gt;最低处IDU
                // 相关维度：本楼层：主机(室外机)在末端上方

                lendc3 = "-";

                // Rows 18 and 19 reuse the refrigerant branch's GetMaxFallHeight and
                // GetMinFallHeight. The same sign rule applies, so the minimum is tested only when
                // negative and only by its absolute value.
                if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                {
                    lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 18, "接转接器", true);
                }
                else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue(_Floor, 18, true);
                    }
                    //热水机
                    else
                    {
                        lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 18, genname, true);
                    }
                }
                if (lendc3 != "-")
                {
                    double lendc4 = GetMaxFallHeight(_Floor);
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);
                    if (lendc4 > maxlen4)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24025"), maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24025, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                // 主机(室外机)在末端下方
                lendc3 = "-";

                if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                {
                    lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 19, "接转接器", true);
                }
                else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue(_Floor, 19, true);
                    }
                    //热水机
                    else
                    {
                        lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 19, genname, true);
                    }
                }
                if (lendc3 != "-")
                {
                    double lendc4 = GetMinFallHeight(_Floor);
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);
                    if (lendc4 < 0 && Math.Abs(lendc4) > maxlen4)
                    {
                        errmsg = string.Format(Localization.GetShonMsg("24024"), maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = 24024, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }
                #endregion

                #region IDU间最大高度差
                // 相关维度：本楼层：主机(室外机)气管上升高度的最大值
                lendc3 = "-";
                // tt1 holds the message id as text; translator floors set 24050 and generator
                // floors set 24051. It serves both as the localization key and, through
                // ConvertInt, as the numeric id.
                string tt1 = "24026";

                if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                {
                    tt1 = "24050";
                    lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 20, "接转接器", true);
                }
                else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    tt1 = "24051";
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        // The ODU-table case reads row 8, the row the refrigerant branch uses for
                        // the spread between indoor units, while the other cases read row 20.
                        lendc3 = NPOIHelper.Maxvalue(_Floor, 8, true);
                    }
                    //热水机
                    else
                    {
                        lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 20, "接发生器", true);
                    }
                }
                if (lendc3 != "-")
                {
                    double lendc4 = 0;
                    // Here the spread is always the absolute difference of GetIdusFallHeight with
                    // true and with false, without the opposite-sign case used in the refrigerant
                    // branch.
                    lendc4 = Math.Abs(GetIdusFallHeight(_Floor, true) - GetIdusFallHeight(_Floor, false));
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);
                    if (lendc4 > maxlen4)
                    {
                        errmsg = string.Format(Localization.GetShonMsg(tt1), maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = Utiltity.ConvertInt(tt1), FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }
                #endregion

                #region 从低advu到主机的落差
                //.2.13.收集的落差值 主机至末端的落差 ADVU至主机的落差
                lendc3 = "-";
                // For translator floors the format and id are set before the lookup; for generator
                // floors they are set after it, whichever table supplied the limit.
                if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                {
                    errFormat = Localization.GetShonMsg("24044");
                    errorId = 24044;
                    lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 14, "接转接器", true);
                }
                else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue(_Floor, 21, true);
                    }
                    else
                    {
                        lendc3 = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 21, "接发生器", true);
                    }

                    errFormat = Localization.GetShonMsg("24045");
                    errorId = 24045;
                }

                if (lendc3 != "-")
                {
                    double lendc4 = GetFallHOdusToTranOrGen_HWater(_Floor);
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);
                    if (lendc4 > maxlen4)
                    {
                        errmsg = string.Format(errFormat, maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = errorId, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }
                #endregion

                //.3.2 若主机（G）分支不是1件分歧时，与主机间的最大落差也需满足如下落差要求。
                lendc3 = getLimitFallFromTranslatorORGeneratorToWaterTank(_Floor, ref errFormat, ref errorId);
                if (lendc3 != "-")
                {
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);

                    #region【GMVCAD_VRFCAD8_0_MVT_2016-APR-11_9.1.6.3Temp】- 3.5 管长检查使用判定错误（●缺陷）
                    // 工程中：室外机G2（包含分歧辅件）至室内机G3的落差要求为4，但是实际绘制中 落差大于4，机器未为我做出任何提示。

                    bool check = CheckFallHeiGenWtank(_Floor, maxlen4);

                    if (!check)
                    {
                        errmsg = string.Format(errFormat, maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = errorId, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                    #endregion
                }

                #region 最长的G1分支主管径 -> 与主机间的最大落差也需满足如下落差要求
                //.3.3 最远生成器至室外机的实际配管长度
                lendc3 = "-";

                if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue(_Floor, 26, false);
                    }
                }

                if (lendc3 != "-")
                {
                    // The id and format are set only after a limit is found, reusing tt1 rather
                    // than choosing them per case.
                    tt1 = "24048";
                    errorId = Convert.ToInt32(tt1);
                    errFormat = Localization.GetShonMsg(tt1);

                    // GetMaxLenOdusToGen_HWater is compared with row 26, a limit found only on
                    // generator floors whose outdoor model is in odusModels_B.
                    double lendc4 = GetMaxLenOdusToGen_HWater(_Floor);
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);
                    if (lendc4 > maxlen4)
                    {
                        errmsg = string.Format(errFormat, maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = errorId, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                #endregion

                #region //.3.5 室外机至最远带生成器（G1分支）的IDU的实际配管长度的总和的最大值
                lendc3 = "-";

                if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    //ODU
                    if (models.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        lendc3 = NPOIHelper.Maxvalue(_Floor, 27, false);
                    }
                }

                if (lendc3 != "-")
                {
                    tt1 = "24053";
                    errorId = Convert.ToInt32(tt1);
                    errFormat = Localization.GetShonMsg(tt1);

                    // GetAllGeneratorLen is compared with row 27, which, like the previous check,
                    // exists only for generator floors using the ODU table.
                    double lendc4 = GetAllGeneratorLen(_Floor);
                    double maxlen4 = Utiltity.ConvertDouble(lendc3);
                    if (lendc4 > maxlen4)
                    {
                        errmsg = string.Format(errFormat, maxlen4.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                        _Floor.ErrorMsg.Add(new UnitErrorMsg { Id = errorId, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = errmsg, UnitType = 7 });
                    }
                }

                #endregion
                #endregion
            }

            // Success needs an empty floor error list. Messages placed only on units' own lists
            // are not counted by this test, and every failed limit check above also adds a
            // floor-level message.
            if (_Floor.ErrorMsg.Count == 0 && result)
            {
                return true;
            }

            return false;
        }
    }
}
