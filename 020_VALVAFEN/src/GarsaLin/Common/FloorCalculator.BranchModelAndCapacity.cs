/*
 * Chooses model names for the branch fittings in a floor's piping layout and totals the indoor
 * capacity connected below each fitting. The lookup methods query AlteVan.BranchModelHelper by
 * area, branch type, split count or outdoor unit name, then pick the first row whose
 * LoadMin/LoadMax range holds the given load. SetBranchMakeChoice walks the floor's
 * BranchUnitList, BranchGUnitList and BranchTUnitList and writes Model and ErrorMsg onto the
 * units. It uses the kW helpers to size each unit and returns the warning text it collected. The
 * kW helpers recurse through the connection graph. Each non-empty connect point's
 * tailUnit.tailPoint is matched to the headPoint of the next unit's connect point, and that unit's
 * conUnitName decides which helper adds its capacity. GetBranchModel2 keeps a shared branchModel
 * list and loads it only while that field is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;

namespace GarsaLin.Common
{
    //FloorCalculator -> class
    //Description : 系統分析功能裡面 Unit 連結判斷
    public partial class FloorCalculator
    {
        //GetBranchModel2 -> Function
        //Description : 取得Branch機型子
        //dkW -> 冷卻 or 加熱 能力
        //isThreePiping -> 是否是 三管式冷氣機
        //isOdu -> 是否是 Branch(M or O)
        public static string GetBranchModel2(double dkW, bool tfThreePiping, bool tfOdu = false)
        {
            // Starts empty, so a caller gets an empty string when no row is found or no load range
            // matches.
            string strData = string.Empty;
            // The AREA setting is turned into an int; any value other than ASIA is folded into
            // EUROPE below, so only those two regions reach the table lookup.
            int nArea = VALVAFEN.Common.Utiltity.ConvertInt(LocalSetting.SettingPar.AREA);

            if (nArea != (int)VALVAFEN.Common.LocalSetting.PostArea.ASIA)
            {
                nArea = (int)VALVAFEN.Common.LocalSetting.PostArea.EUROPE;
            }

            // The shared list is loaded only when the field is null. Whatever area is in effect on
            // that first load decides its rows until something clears the field.
            if (branchModel == null)
            {
                branchModel = AlteVan.BranchModelHelper.GetBranchModelByArea(nArea.ToString());
            }

            // For the ODU case dkW is never read. The method only takes the first row of the
            // chosen Type, so list order decides the model.
            if (tfOdu)
            {
                //嘸水、有水Branch

                List<AlteVan.db5DataSet.BranchModelRow> filterList = null;
                // Three-piping selects rows with Type 3, otherwise Type 2. These are the values
                // stored in the table's Type column.
                if (tfThreePiping)
                {
                    filterList = branchModel.FindAll(p => p.Type == 3);
                }
                else
                {
                    filterList = branchModel.FindAll(p => p.Type == 2);
                }

                // With no row of that Type, strData stays empty.
                if (filterList.Count() > 0)
                {
                    var item = filterList[0];
                    strData = item.BranchModel;
                }
            }
            else
            {
                //獨立管、共管Branch
                List<AlteVan.db5DataSet.BranchModelRow> filterList = null;
                // Outside the ODU case, rows are filtered to Type 1 or Type 0 and then matched
                // against the load.
                if (tfThreePiping)
                {
                    filterList = branchModel.FindAll(p => p.Type == 1);
                }
                else
                {
                    filterList = branchModel.FindAll(p => p.Type == 0);
                }
                // Rows are tested in list order and the loop stops at the first hit, so if ranges
                // overlap, the earliest row wins.
                foreach (var item in filterList)
                {
                    // "-" marks an open bound. A row with both bounds "-" can never match and is
                    // skipped.
                    if (item.LoadMin == "-")
                    {
                        if (item.LoadMax == "-")
                        {
                            continue;
                        }
                        else
                        {
                            // With only an upper bound, the test is inclusive. For example,
                            // LoadMax "5.6" accepts dkW 5.6 but rejects 5.7.
                            if (dkW <= VALVAFEN.Common.Utiltity.ConvertDouble(item.LoadMax))
                            {
                                strData = item.BranchModel;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (item.LoadMax == "-")
                        {
                            // With only a lower bound, the test is strict. For example, LoadMin
                            // "11.2" rejects dkW 11.2 and accepts 11.3.
                            if (VALVAFEN.Common.Utiltity.ConvertDouble(item.LoadMin) < dkW)
                            {
                                strData = item.BranchModel;
                                break;
                            }
                        }
                        else
                        {
                            // With both bounds the range is (min, max], open below and closed
                            // above. For example, rows 0–5.6 and 5.6–11.2 give dkW 5.6 to the
                            // first row and 5.61 to the second.
                            if (VALVAFEN.Common.Utiltity.ConvertDouble(item.LoadMin) < dkW && dkW <= VALVAFEN.Common.Utiltity.ConvertDouble(item.LoadMax))
                            {
                                strData = item.BranchModel;
                                break;
                            }
                        }
                    }
                }
            }
            // This is the model of the first matching row, or the empty string set at the start.
            return strData;
        }
        //GetBranchModel -> Function
        //Description : 取得Branch機型子 (客戶機型)
        //floor -> 樓層計算
        //dkW -> 冷卻 or 加熱 能力
        public static string GetBranchModel(VALVAFEN.Room.Floor floor, double dkW, VALVAFEN.Common.BranchType _BranchType)
        {
            // The area starts from the AREA setting. The plug-in check below can override it, and
            // it can also rescale the load.
            int nArea = VALVAFEN.Common.Utiltity.ConvertInt(LocalSetting.SettingPar.AREA);
            // When PlugConfig.IsActive is true for the floor, the lookup always uses the ASIA
            // table. Unless AREA is "2", dkW is also multiplied by 3.412 before matching, for
            // example 10 becomes 34.12.
            if (PlugConfig.IsActive(floor))
            {
                //開啟外掛
                nArea = (int)VALVAFEN.Common.LocalSetting.PostArea.ASIA;
                //英制轉公制
                if (VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2")
                {
                    //換算公制 (btu/h = kw*3.412)
                    dkW = dkW * 3.412;
                }
            }
            else
            {
                //未開啟外掛
                if (nArea != (int)VALVAFEN.Common.LocalSetting.PostArea.ASIA)
                {
                    // Without the plug-in, any non-ASIA area is folded into EUROPE, the same as in
                    // GetBranchModel2.
                    nArea = (int)VALVAFEN.Common.LocalSetting.PostArea.EUROPE;
                }
            }

            // The rows come back as a DataTable for the area and the integer value of the branch
            // type. The loop below matches the load against their LoadMin/LoadMax text.
            DataTable dt = AlteVan.BranchModelHelper.GetBranchModel(nArea, (int)_BranchType, 2);
            if (dt.Rows.Count > 0)
            {
                // A single returned row is used without checking the load, so even a load outside
                // its range gets that model.
                if (dt.Rows.Count == 1)
                {
                    return dt.Rows[0]["BranchModelCustomer"].ToString(); ;
                }
                else
                {
                    //先弄出所有在指定區間的機型
                    foreach (DataRow dr in dt.Rows)
                    {
                        // An empty or "-" bound is replaced by 0 below or int.MaxValue above,
                        // which makes that side open.
                        double dMin = 0, dMax = 0;
                        string strMax = dr["LoadMax"].ToString();
                        string strMin = dr["LoadMin"].ToString();
                        // The lower bound falls back to 0, so a row with no LoadMin accepts any
                        // non-negative load up to its maximum.
                        if (strMin != "" && strMin != "-")
                            dMin = VALVAFEN.Common.Utiltity.ConvertDouble(strMin);
                        else
                            dMin = 0;

                        // The upper bound falls back to int.MaxValue, so a row with no LoadMax
                        // accepts any load from its minimum upward.
                        if (strMax != "" && strMax != "-")
                            dMax = VALVAFEN.Common.Utiltity.ConvertDouble(strMax);
                        else
                            dMax = int.MaxValue;

                        // Both ends are inclusive here, unlike GetBranchModel2. With rows 0–16 and
                        // 16–40, a load of exactly 16 goes to the first row because rows are tried
                        // in table order.
                        if ((dkW >= dMin) && (dkW <= dMax))
                        {
                            //找到指定區間的負載
                            return dr["BranchModelCustomer"].ToString();
                        }
                    }
                }
            }
            // This is returned when the table is empty or several rows exist and none of their
            // ranges holds the load.
            return string.Empty;
        }
        /// <summary>
        /// 依室外機名稱,找到對應的機種
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="_BranchType"></param>
        /// <param name="odacName"></param>
        /// <returns></returns>
        public static string GetBranchModel(VALVAFEN.Room.Floor floor, VALVAFEN.Common.BranchType _BranchType, string odacName)
        {
            // The area is chosen the same way as in the load-based overload. No load is involved,
            // so there is no 3.412 scaling.
            int nArea = VALVAFEN.Common.Utiltity.ConvertInt(LocalSetting.SettingPar.AREA);
            // An active plug-in forces the ASIA table for this floor.
            if (PlugConfig.IsActive(floor))
            {
                //開啟外掛
                nArea = (int)VALVAFEN.Common.LocalSetting.PostArea.ASIA;
            }
            else
            {
                //未開啟外掛
                if (nArea != (int)VALVAFEN.Common.LocalSetting.PostArea.ASIA)
                {
                    // Without the plug-in, every non-ASIA area is folded into EUROPE.
                    nArea = (int)VALVAFEN.Common.LocalSetting.PostArea.EUROPE;
                }
            }
            // Rows are selected by the outdoor unit name instead of a load.
            DataTable dt = AlteVan.BranchModelHelper.GetBranchModel(nArea, (int)_BranchType, odacName);
            if (dt.Rows.Count > 0)
            {
                // Only the first returned row counts; any further rows for the same outdoor unit
                // name are ignored.
                return dt.Rows[0]["BranchModelCustomer"].ToString();
            }
            // This is returned when no row exists for that name, branch type and area.
            return string.Empty;
        }
        /// <summary>
        ///  取得指定機型
        /// </summary>
        /// <param name="cap" >校正過後的負載</param>
        /// <param name="splitCount">幾分歧</param>
        /// <returns></returns>
        public static string GetTBranchModel(VALVAFEN.Room.Floor floor, double cap, int splitCount)
        {
            // GetTBranchModel follows the same area rules as GetBranchModel but queries the
            // T-branch rows for a given split count.
            int nArea = VALVAFEN.Common.Utiltity.ConvertInt(LocalSetting.SettingPar.AREA);

            // With the plug-in active, the ASIA table is used. Unless AREA is "2", cap is
            // multiplied by 3.412, for example 40 becomes 136.48.
            if (PlugConfig.IsActive(floor))
            {
                //開啟外掛
                nArea = (int)VALVAFEN.Common.LocalSetting.PostArea.ASIA;
                //英制轉公制
                if (VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2")
                {
                    //換算公制 (btu/h = kw*3.412)
                    cap *= 3.412;
                }
            }
            else
            {
                //未開啟外掛
                if (nArea != (int)VALVAFEN.Common.LocalSetting.PostArea.ASIA)
                {
                    // Without the plug-in, every non-ASIA area is folded into EUROPE.
                    nArea = (int)VALVAFEN.Common.LocalSetting.PostArea.EUROPE;
                }
            }
            // The branch type is fixed to Model_T_Branch, and splitCount narrows the rows, for
            // example 4 or 8 from SetBranchMakeChoice.
            DataTable dt = AlteVan.BranchModelHelper.GetBranchModel(nArea, (int)BranchType.Model_T_Branch, splitCount);
            if (dt.Rows.Count > 0)
            {
                // A single row is returned without checking cap against it.
                if (dt.Rows.Count == 1)
                {
                    // Returns that only row's BranchModelCustomer column regardless of cap.
                    return dt.Rows[0]["BranchModelCustomer"].ToString(); ;
                }
                else
                {
                    //先弄出所有在指定區間的機型
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each row's bound text is parsed, and empty or "-" bounds fall back to
                        // open limits.
                        double dMin = 0, dMax = 0;
                        string strMax = dr["LoadMax"].ToString();
                        string strMin = dr["LoadMin"].ToString();
                        // A missing lower bound becomes 0.
                        if (strMin != "" && strMin != "-")
                            dMin = VALVAFEN.Common.Utiltity.ConvertDouble(strMin);
                        else
                            dMin = 0;

                        // A numeric LoadMax is used as it is; only a missing one needs the
                        // area-dependent ceiling below.
                        if (strMax != "" && strMax != "-")
                            dMax = VALVAFEN.Common.Utiltity.ConvertDouble(strMax);
                        else
                        {
                            // A missing upper bound is scaled by the same 3.412 factor as cap when
                            // AREA is not "2", so an open-ended row still sits above any scaled
                            // load. int.MaxValue * 3.412 is computed in double and does not
                            // overflow.
                            if (VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2")
                            {
                                //公制下,最大值
                                dMax = int.MaxValue * 3.412;
                            }
                            else
                            {
                                //英制下,最大值
                                dMax = int.MaxValue;
                            }

                        }
                        // The range test is inclusive on both ends, and the first matching row in
                        // table order is returned.
                        if ((cap >= dMin) && (cap <= dMax))
                        {
                            //找到指定區間的負載
                            return dr["BranchModelCustomer"].ToString();
                        }
                    }
                }
            }
            // This is returned when no row exists for this split count or none of the ranges
            // covers cap.
            return string.Empty;
        }

        //SetBranchMakeChoice -> Function
        //Description : 計算Branch的能力 + 轉換Branch機種
        public static string SetBranchMakeChoice(VALVAFEN.Room.Floor _Floor, int heatingCool, bool isCheck = false)
        {
            // The three limits are in kW: 16 caps any single indoor unit on a T-branch, and 40 and
            // 68 are the ceilings for the two T-branch size groups below.
            const double cteLimitofkW1 = 16.0;//過濾到的最大值 單位 kw
            const double cteLimitofkW2 = 40.0;//過濾到的最大值 單位 kw
            const double cteLimitofkW3 = 68.0;//過濾到的最大值 單位 kw
            // The 16 kW limit passes through ToInputUnit4 for the capacity unit. Both the check
            // and the message text use the result.
            double dLimitCap = cteLimitofkW1.ToInputUnit4(UnitCode.CapacityUnit);
            // The 40 and 68 kW limits pass through ToConstConvert and are compared directly with
            // the loads that GetBranchTUnitkW returns.
            double dTLimit4 = cteLimitofkW2.ToConstConvert(UnitCode.CapacityUnit);//分歧T的4分歧
            double dTLimit8 = cteLimitofkW3.ToConstConvert(UnitCode.CapacityUnit);//分歧T的8分歧

            // Only the first outdoor unit's name is read, so the floor needs at least one entry in
            // ODACUnitList before this is called.
            string strODACName = _Floor.ODACUnitList[0].Name;

            double db;
            string strLimitMessage;
            int nConnectPoint;
            StringBuilder stBuilder = new StringBuilder();
            // This first pass sets a model on every branch in BranchUnitList. Which table it uses
            // depends on the floor's IsHeatPump mode.
            foreach (BranchUnit bxItem in _Floor.BranchUnitList)
            {
                BranchUnit buTemp = bxItem;

                //取得機組上所有IDAC能力總合
                db = GetBranchUnitkW(_Floor, (int)HeatingCool.Cool, buTemp, true);
                // For HeatRecovery floors, CheckModeConvertOfUnit chooses between the
                // Model_Idus_Branch and Heat_Recovery_Branch tables for the same load.
                if (_Floor.IsHeatPump == (int)FunType.HeatRecovery)
                {
                    if (CheckModeConvertOfUnit(_Floor, buTemp))
                    {
                        // When CheckModeConvertOfUnit returns true, the load is matched in the
                        // Model_Idus_Branch table.
                        buTemp.Model = GetBranchModel(_Floor, db, BranchType.Model_Idus_Branch);
                    }
                    else
                    {
                        // Otherwise the same load is matched in the Heat_Recovery_Branch table.
                        buTemp.Model = GetBranchModel(_Floor, db, BranchType.Heat_Recovery_Branch);
                    }
                }
                else if (_Floor.IsHeatPump == (int)FunType.HeatPumpWater)
                {
                    //動態轉換母機(根據機種名稱來轉換雙管水機)
                    if (IsFirstBranchUnit(_Floor, buTemp))
                    {
                        // A branch fed directly by the outdoor unit gets its model from the
                        // outdoor unit's name, not from its load. Later branches fall back to the
                        // HW_Idus_Branch load lookup.
                        buTemp.Model = GetBranchModel(_Floor, BranchType.HW_FirstBranch, strODACName);
                    }
                    else
                        buTemp.Model = GetBranchModel(_Floor, db, BranchType.HW_Idus_Branch);
                }
                else
                {
                    // Floors in any other mode use the Abnormal_Branch table for every branch.
                    buTemp.Model = GetBranchModel(_Floor, db, BranchType.Abnormal_Branch);
                }
            }

            foreach (BranchGUnit g in _Floor.BranchGUnitList)
            {
                // Generator branches are always looked up with a fixed load of 2. Their
                // connections are never summed, so every one gets the same model.
                g.Model = GetBranchModel(_Floor, 2, BranchType.HW_Generator_Branch);
            }

            // The T-branch pass checks per-unit limits first and then picks a model by connect
            // point count and total load. Errors go onto each unit's ErrorMsg.
            foreach (BranchUnit bxItem in _Floor.BranchTUnitList)
            {
                BranchUnit buTemp = bxItem;
                //負載不可以超過指定能力
                if (IsOverLimitForEveryBranch(_Floor, (int)HeatingCool.Cool, buTemp, dLimitCap, true))
                {
                    // The message text is the unit flag followed by the localized template, filled
                    // with the limit converted for display and the capacity unit symbol.
                    strLimitMessage = buTemp.UnitFlag + ":" + VALVAFEN.Comm.Localization.GetShonMsg("24060").FormatWith(new object[] { string.Concat(dLimitCap.ToOutputUnit(UnitCode.CapacityUnit, false), UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit)) });
                    // This ErrorMsg entry is not cleared here, because the continue below skips
                    // the Clear calls further down.
                    buTemp.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg()
                    {
                        Id = 24060,
                        FloorId = _Floor.FloorId,
                        FloorName = _Floor.FloorName,
                        Content = strLimitMessage,
                        UnitType = (int)VALVAFEN.Common.UnitType.branchUnit_T
                    });

                    // With isCheck true the error is still stored on the unit, but nothing is
                    // added to the returned text.
                    if (!isCheck)
                    {
                        stBuilder.Append(strLimitMessage + "\r\n");
                    }
                    continue;
                }

                //設定機型
                nConnectPoint = buTemp.connectPointList.Count;
                // The load sums only idac and modeconvert outlets, using the UseCap path; branch
                // and branchT outlets are not part of this total.
                db = GetBranchTUnitkW(_Floor, (int)HeatingCool.Cool, buTemp, true);//冷氣
                // Counts 5, 6 and 7 take this branch and counts of 9 or more take the next one. A
                // count of 8, or 4 and below, matches neither, so Model and ErrorMsg stay as they
                // were.
                if (4 < nConnectPoint && nConnectPoint < 8)//2/3/4 分歧
                {
                    // Clearing removes every message on the unit, including ones other checks such
                    // as IsConnOneByOneForBranchT added earlier. The order of calls therefore
                    // decides which messages survive.
                    buTemp.ErrorMsg.Clear();
                    // The model comes from the 4-split rows, matched at the dTLimit4 load rather
                    // than at db, so every unit in this group resolves to the same row.
                    buTemp.Model = GetTBranchModel(_Floor, dTLimit4, 4);
                    //負載超過指定能力
                    if (db > dTLimit4)
                    {
                        // Message 24034 reports the converted 40 kW limit. It is appended only
                        // when the summed load is strictly above it.
                        strLimitMessage = buTemp.UnitFlag + ":" + VALVAFEN.Comm.Localization.GetShonMsg("24034").FormatWith(new object[] { string.Concat(dTLimit4.ToOutputUnit(UnitCode.CapacityUnit, false), UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit)) });
                        buTemp.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg()
                        {
                            Id = 24034,
                            FloorId = _Floor.FloorId,
                            FloorName = _Floor.FloorName,
                            Content = strLimitMessage,
                            UnitType = (int)VALVAFEN.Common.UnitType.branchUnit_T
                        });

                        // The message is always stored on the unit; with isCheck true it is left
                        // out of the returned text.
                        if (!isCheck)
                            stBuilder.Append(strLimitMessage + "\r\n");
                    }
                }
                else if (nConnectPoint > 8)//5/6/7/8 分歧
                {
                    // Clears the unit's messages before the 8-split checks, with the same effect
                    // on earlier messages as the clear above.
                    buTemp.ErrorMsg.Clear();
                    //負載超過指定能力
                    if (db > dTLimit8)
                    {
                        // A load of int.MaxValue - 1 can only fall inside the 8-split row with the
                        // highest or open upper bound, so an overloaded unit gets the largest
                        // model. That name is also placed in message 24035.
                        string temp = GetTBranchModel(_Floor, int.MaxValue - 1, 8);
                        strLimitMessage = buTemp.UnitFlag + ":" + VALVAFEN.Comm.Localization.GetShonMsg("24035").FormatWith(new object[] { string.Concat(dTLimit8.ToOutputUnit(UnitCode.CapacityUnit, false), UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit)), temp });
                        if (!isCheck)
                        {
                            // The message is added only when the model actually changes, and the
                            // Contains test keeps identical text from being appended twice.
                            if (temp != buTemp.Model)
                            {
                                if (!stBuilder.ToString().Contains(strLimitMessage))
                                {
                                    stBuilder.Append(strLimitMessage + "\r\n");
                                }
                            }
                        }
                        // The model is set after the comparison, so the check above saw the
                        // previous value.
                        buTemp.Model = temp;
                    }
                    else
                    {
                        // When the load fits, the 8-split row is matched at the dTLimit8 load, and
                        // message 24037 names that model.
                        string temp = GetTBranchModel(_Floor, dTLimit8, 8);
                        strLimitMessage = buTemp.UnitFlag + ":" + VALVAFEN.Comm.Localization.GetShonMsg("24037").FormatWith(new object[] { string.Concat(dTLimit8.ToOutputUnit(UnitCode.CapacityUnit, false), UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit)), temp });
                        if (!isCheck)
                        {
                            // As above, the message appears only when the newly chosen model
                            // differs from the one the unit had.
                            if (temp != buTemp.Model)
                            {
                                if (!stBuilder.ToString().Contains(strLimitMessage))
                                {
                                    stBuilder.Append(strLimitMessage + "\r\n");
                                }
                            }
                        }
                        // The 8-split model is stored whether or not a message was produced.
                        buTemp.Model = temp;
                    }
                }
            }

            // Messages are separated by "\r\n". An empty string means nothing was reported, either
            // because there were no problems or because isCheck suppressed the text.
            return stBuilder.ToString();
        }
        /// <summary>
        /// 檢查是否全部都是T連結
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static bool IsConnOneByOneForBranchT(VALVAFEN.Room.Floor _Floor)
        {
            // Stays true unless some T-branch has a connected outlet after an empty one.
            bool isConnected = true;
            string strLimitMessage = VALVAFEN.Comm.Localization.GetShonMsg("24059");
            bool isContinue;
            // Connect points are walked in list order. Once an empty outlet is seen, any later
            // connected outlet flags the unit. For example, [entrance, A, empty, B] is flagged
            // while [entrance, A, B, empty] passes.
            foreach (BranchUnit bxItem in _Floor.BranchTUnitList)
            {
                isContinue = true;
                foreach (ConnectPoint cpTemp in bxItem.connectPointList)
                {
                    // The entrance point is the inlet, so it takes no part in the ordering test.
                    if (cpTemp.Position == "entrance")
                    {
                        continue;
                    }
                    else if (cpTemp.tailUnit == null || (cpTemp.tailUnit.tailPoint.IsEmpty))
                    {
                        // An outlet with no tailUnit or an empty tailPoint counts as a gap.
                        isContinue = false;
                    }
                    else
                    {
                        if (!isContinue)
                        {
                            isConnected = false;
                            // The break keeps each unit to one 24059 message per call. Existing
                            // messages are not cleared, so repeated calls add more entries.
                            bxItem.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg() { Id = 24059, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = strLimitMessage, UnitType = (int)VALVAFEN.Common.UnitType.branchUnit_T });
                            break;
                        }
                    }
                }
            }
            return isConnected;
        }
        
        /// <summary>
        /// 依室外機設定第一個Branch機型
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="odacName"></param>
        public static void SetBranchByOdac(VALVAFEN.Room.Floor _Floor, string odacName)
        {
            // Only water-loop floors have their first branch tied to the outdoor unit; in every
            // other mode the method does nothing.
            if (_Floor.IsHeatPump == (int)FunType.HeatPumpWater)
            {
                foreach (BranchUnit bxItem in _Floor.BranchUnitList)
                    if (IsFirstBranchUnit(_Floor, bxItem))
                    {
                        // Only the first unit that IsFirstBranchUnit accepts is updated, even if
                        // several are fed by the outdoor unit.
                        bxItem.Model = GetBranchModel(_Floor, BranchType.HW_FirstBranch, odacName);
                        break;
                    }
            }
        }
        /// <summary>
        /// 取得機組上所有IDAC能力總合
        /// </summary>
        /// <param name="_Floor">Floor</param>
        /// <param name="heatingCool">冷暖</param>
        /// <param name="unitBranch">BranchUnit</param>
        /// <param name="UseCap">是否使用犧牲容量</param>
        /// <returns>kW</returns>
        private static double GetBranchUnitkW(VALVAFEN.Room.Floor _Floor, int heatingCool, BranchUnit unitBranch, bool UseCap = false)
        {
            // Sums capacity over every outlet except the entrance. Outlets that are empty, or
            // whose tailUnit.conUnitName is not one of the four handled names, add nothing.
            double totalPower = 0;
            double idac = 0, branch = 0;
            foreach (ConnectPoint cpValue in unitBranch.connectPointList)
            {
                if (cpValue.Position == "entrance")
                {
                    continue;
                }
                else if (cpValue.tailUnit != null && !cpValue.tailUnit.tailPoint.IsEmpty)
                {
                    // An indoor unit outlet adds that unit's capacity as found by GetIDACKw.
                    if (cpValue.tailUnit.conUnitName == "idac")
                    {
                        // UseCap overrides heatingCool: the value always comes from the cooling
                        // path with UseCap, which returns PipingHelper.GetUnitCap for the selected
                        // model.
                        if (UseCap)
                        {
                            totalPower += GetIDACKw(_Floor, true, cpValue, UseCap);
                        }
                        else
                        {

                            if (heatingCool == (int)HeatingCool.Cool)
                            {
                                totalPower += GetIDACKw(_Floor, true, cpValue);
                            }
                            else if (heatingCool == (int)HeatingCool.Heat)
                            {
                                totalPower += GetIDACKw(_Floor, false, cpValue);
                            }
                            else if (heatingCool == 2)
                            {
                                idac = GetIDACKw(_Floor, true, cpValue);
                                branch = GetIDACKw(_Floor, false, cpValue);
                                if (idac > branch)
                                {
                                    totalPower += idac;
                                }
                                else
                                {
                                    totalPower += branch;
                                }
                            }
                        }
                    }
                    else if (cpValue.tailUnit.conUnitName == "branch")
                    {
                        if (UseCap)
                        {
                            totalPower += GetBranchKw(_Floor, true, cpValue, UseCap);
                        }
                        else
                        {
                            if (heatingCool == (int)HeatingCool.Cool)
                            {
                                totalPower += GetBranchKw(_Floor, true, cpValue);
                            }
                            else if (heatingCool == (int)HeatingCool.Heat)
                            {
                                totalPower += GetBranchKw(_Floor, false, cpValue);
                            }
                            else if (heatingCool == 2)
                            {
                                idac = GetBranchKw(_Floor, true, cpValue);
                                branch = GetBranchKw(_Floor, false, cpValue);
                                if (idac > branch)
                                {
                                    totalPower += idac;
                                }
                                else
                                {
                                    totalPower += branch;
                                }
                            }
                        }
                    }
                    else if (cpValue.tailUnit.conUnitName == "branchT")
                    {
                        if (UseCap)
                        {
                            totalPower += GetBranchTKw(_Floor, true, cpValue, UseCap);
                        }
                        else
                        {
                            if (heatingCool == (int)HeatingCool.Cool)
                            {
                                totalPower += GetBranchTKw(_Floor, true, cpValue);
                            }
                            else if (heatingCool == (int)HeatingCool.Heat)
                            {
                                totalPower += GetBranchTKw(_Floor, false, cpValue);
                            }
                            else if (heatingCool == 2)
                            {
                                idac = GetBranchTKw(_Floor, true, cpValue);
                                branch = GetBranchTKw(_Floor, false, cpValue);
                                if (idac > branch)
                                {
                                    totalPower += idac;
                                }
                                else
                                {
                                    totalPower += branch;
                                }
                            }
                        }
                    }
                    else if (cpValue.tailUnit.conUnitName == "modeconvert")
                    {
                        if (UseCap)
                        {
                            totalPower += GetModeConvertKw(_Floor, true, cpValue, UseCap);
                        }
                        else
                        {
                            if (heatingCool == (int)HeatingCool.Cool)
                            {
                                totalPower += GetModeConvertKw(_Floor, true, cpValue);
                            }
                            else if (heatingCool == (int)HeatingCool.Heat)
                            {
                                totalPower += GetModeConvertKw(_Floor, false, cpValue);
                            }
                            else if (heatingCool == 2)
                            {
                                idac = GetModeConvertKw(_Floor, true, cpValue);
                                branch = GetModeConvertKw(_Floor, false, cpValue);
                                if (idac > branch)
                                {
                                    totalPower += idac;
                                }
                                else
                                {
                                    totalPower += branch;
                                }
                            }
                        }
                    }
                }
            }
            // Returns 0 for a unit with no connected outlets.
            return totalPower;
        }
        /// <summary>
        /// 是否為第一個連接Branch Unit
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="unitBranch"></param>
        /// <returns></returns>
        public static bool IsFirstBranchUnit(VALVAFEN.Room.Floor floor, BranchUnit unitBranch)
        {
            // Only the first outdoor unit is checked, so ODACUnitList must not be empty.
            ODACUnit odBueTemp = floor.ODACUnitList[0];
            //取得與機組連接的第一個unit
            foreach (ConnectPoint cpTempO in odBueTemp.connectPointList)
            {
                foreach (ConnectPoint cpTemp in unitBranch.connectPointList)
                {
                    // True when one of the outdoor unit's outlets ends at a headPoint on this
                    // branch, meaning the outdoor unit feeds this branch directly with no other
                    // unit between them.
                    if (cpTempO.tailUnit != null && cpTempO.tailUnit.tailPoint == cpTemp.headPoint)
                    {
                        return true;
                    }
                }
            }
            // False when no outdoor outlet ends at any headPoint of this unit, including when the
            // outdoor unit has no connections.
            return false;
        }
        /// <summary>
        /// 計算BrachT上裝機容量
        /// </summary>
        /// <param name="_Floor">Floor</param>
        /// <param name="heatingCool">冷暖</param>
        /// <param name="unitBranch">BranchUint</param>
        /// <returns>kW</returns>
        private static double GetBranchTUnitkW(VALVAFEN.Room.Floor _Floor, int heatingCool, BranchUnit unitBranch, bool UseCap = false)
        {
            // Works like GetBranchUnitkW, but only idac and modeconvert outlets count. Branch and
            // branchT outlets are ignored, so cascaded fittings do not add to a T-branch's load.
            double totalPower = 0;
            double idac = 0, branch = 0;
            foreach (ConnectPoint cpValue in unitBranch.connectPointList)
            {
                if (cpValue.Position == "entrance")
                {
                    continue;
                }
                else if (cpValue.tailUnit != null && !cpValue.tailUnit.tailPoint.IsEmpty)
                {
                    // Indoor unit outlets use the same UseCap, cooling, heating and mode 2 rules
                    // as GetBranchUnitkW.
                    if (cpValue.tailUnit.conUnitName == "idac")
                    {
                        if (UseCap)
                        {
                            totalPower += GetIDACKw(_Floor, true, cpValue, UseCap);
                        }
                        else
                        {

                            if (heatingCool == (int)HeatingCool.Cool)
                            {
                                totalPower += GetIDACKw(_Floor, true, cpValue);
                            }
                            else if (heatingCool == (int)HeatingCool.Heat)
                            {
                                totalPower += GetIDACKw(_Floor, false, cpValue);
                            }
                            else if (heatingCool == 2)
                            {
                                idac = GetIDACKw(_Floor, true, cpValue);
                                branch = GetIDACKw(_Floor, false, cpValue);
                                if (idac > branch)
                                {
                                    totalPower += idac;
                                }
                                else
                                {
                                    totalPower += branch;
                                }
                            }
                        }

                    }
                    else if (cpValue.tailUnit.conUnitName == "modeconvert")
                    {
                        if (UseCap)
                        {
                            totalPower += GetModeConvertKw(_Floor, true, cpValue, UseCap);
                        }
                        else
                        {
                            if (heatingCool == (int)HeatingCool.Cool)
                            {
                                totalPower += GetModeConvertKw(_Floor, true, cpValue);
                            }
                            else if (heatingCool == (int)HeatingCool.Heat)
                            {
                                totalPower += GetModeConvertKw(_Floor, false, cpValue);
                            }
                            else if (heatingCool == 2)
                            {
                                idac = GetModeConvertKw(_Floor, true, cpValue);
                                branch = GetModeConvertKw(_Floor, false, cpValue);
                                if (idac > branch)
                                {
                                    totalPower += idac;
                                }
                                else
                                {
                                    totalPower += branch;
                                }
                            }
                        }
                    }
                }
            }
            // Returns 0 when the T-branch has no connected indoor unit or mode-convert outlets.
            return totalPower;
        }
        /// <summary>
        /// 負載超過指定能力,就必須分開機組
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="heatingCool"></param>
        /// <param name="unitBranch"></param>
        /// <param name="dLimitCap"></param>
        /// <param name="UseCap"></param>
        /// <returns></returns>
        private static bool IsOverLimitForEveryBranch(VALVAFEN.Room.Floor _Floor, int heatingCool, BranchUnit unitBranch, double dLimitCap, bool UseCap = false)
        {
            // Tests each indoor unit outlet on its own rather than a sum, because totalPower is
            // assigned, not accumulated.
            bool isOver = false;
            //取得特定Branch所有IDAC能力總合
            double totalPower = 0;
            double idac = 0, branch = 0;
            foreach (ConnectPoint cpValue in unitBranch.connectPointList)
            {
                if (cpValue.Position == "entrance")
                {
                    continue;
                }
                else if (cpValue.tailUnit != null && !cpValue.tailUnit.tailPoint.IsEmpty)
                {
                    // Only indoor unit outlets are tested; branch, branchT and modeconvert outlets
                    // cannot trigger the limit.
                    if (cpValue.tailUnit.conUnitName == "idac")
                    {
                        // With UseCap the unit's value comes from the cooling path through
                        // PipingHelper.GetUnitCap, whatever heatingCool is.
                        if (UseCap)
                        {
                            totalPower = GetIDACKw(_Floor, true, cpValue, UseCap);
                        }
                        else
                        {
                            switch (heatingCool)
                            {
                                case (int)HeatingCool.Cool:
                                    {
                                        totalPower = GetIDACKw(_Floor, true, cpValue);
                                        break;
                                    }
                                case (int)HeatingCool.Heat:
                                    {
                                        totalPower = GetIDACKw(_Floor, false, cpValue);
                                        break;
                                    }
                                // Mode 2 compares the larger of a unit's cooling and heating
                                // capacity against the limit.
                                case 2:
                                    {
                                        idac = GetIDACKw(_Floor, true, cpValue);
                                        branch = GetIDACKw(_Floor, false, cpValue);
                                        if (idac > branch)
                                        {
                                            totalPower = idac;
                                        }
                                        else
                                        {
                                            totalPower = branch;
                                        }
                                        break;
                                    }
                            }
                        }
                        // The test is strict and stops at the first offending unit. With a 16
                        // limit, a 16.0 unit passes and a 16.1 unit fails.
                        if (totalPower > dLimitCap)
                        {
                            isOver = true;
                            break;
                        }
                    }
                }
            }
            // This flag tells SetBranchMakeChoice to record message 24060 and skip model selection
            // for that T-branch.
            return isOver;
        }
        /// <summary>
        /// 計算IDAC Kw
        /// </summary>
        /// <param name="_Floor">Floor</param>
        /// <param name="tfCool">開關</param>
        /// <param name="cpValue">ConnectPoint</param>
        /// <param name="UsingCap">是否使用犧牲容量</param>
        /// <returns></returns>
        public static double GetIDACKw(VALVAFEN.Room.Floor _Floor, bool tfCool, ConnectPoint cpValue, bool UsingCap = false)
        {
            // Returns 0 when no room or indoor unit lies under the outlet's tail point, or when
            // the matching unit has no selected model.
            double returnVal = 0;
            bool tfFind;
            // Finds the indoor unit in two steps: first a room whose drawn shapes contain the tail
            // point, then an indoor unit in that room whose IN_Unit contains the same point.
            foreach (VALVAFEN.Room.RoomUnit _RoomUnit in _Floor.AllRoomUnit)
            {
                tfFind = false;
                foreach (VALVAFEN.Draw.DrawBase _DrawBase in _RoomUnit.AllDrawBase)
                {
                    if (_DrawBase.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                    {
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    foreach (View_IDUS _View_IDUS in _RoomUnit.ListViewIDUS)
                    {
                        if (_View_IDUS.IN_Unit.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                        {

                            // GetSelectModelItem can return null, for example when no model is
                            // selected, and then the outlet contributes 0.
                            AlteVan.db5DataSet.idusRow _ModelData = _View_IDUS.GetSelectModelItem();

                            if (_ModelData != null)
                            {
                                if (tfCool)
                                {
                                    // UsingCap replaces the table cooling capacity with
                                    // PipingHelper.GetUnitCap for the model name. It has no effect
                                    // when tfCool is false, which always uses HeatCap.
                                    if (UsingCap)
                                    {
                                        returnVal = PipingHelper.GetUnitCap(_ModelData.Name);
                                    }
                                    else
                                    {
                                        returnVal = _ModelData.CoolCap;
                                    }
                                }
                                else
                                {
                                    returnVal = _ModelData.HeatCap;
                                }
                            }
                            break;
                        }
                    }

                    // The search stops at the first room containing the point even if none of its
                    // indoor units matched, so a later overlapping room is never checked.
                    break;
                }
            }
            return returnVal;
        }
        /// <summary>
        /// 計算IDAC Kw
        /// </summary>
        /// <param name="_Floor">Floor</param>
        /// <param name="tfCool">開關</param>
        /// <param name="cpValue">ConnectPoint</param>
        /// <param name="d_length">輸出管路長度</param>
        /// <returns></returns>
        public static double GetIDACKw(VALVAFEN.Room.Floor _Floor, bool tfCool, ConnectPoint cpValue, out double d_length)
        {
            // Same room and indoor unit search as the overload above, but always reads CoolCap or
            // HeatCap and never the UsingCap value.
            double returnVal = 0;
            d_length = 0;
            bool tfFind;
            foreach (VALVAFEN.Room.RoomUnit _RoomUnit in _Floor.AllRoomUnit)
            {
                tfFind = false;
                foreach (VALVAFEN.Draw.DrawBase _DrawBase in _RoomUnit.AllDrawBase)
                {
                    if (_DrawBase.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                    {
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    foreach (View_IDUS _View_IDUS in _RoomUnit.ListViewIDUS)
                    {
                        // The selected model is read for every indoor unit in the room, but it is
                        // used only for the one under the point.
                        AlteVan.db5DataSet.idusRow _ModelData = _View_IDUS.GetSelectModelItem();

                        if (_View_IDUS.IN_Unit.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                        {
                            if (_ModelData != null)
                            {
                                if (tfCool)
                                {
                                    returnVal = _ModelData.CoolCap;
                                }
                                else
                                {
                                    returnVal = _ModelData.HeatCap;
                                }
                            }
                            // The branch length is reported for the matched indoor unit even when
                            // it has no selected model and the capacity stays 0.
                            d_length = _View_IDUS.BranchLength;
                            break;
                        }
                    }
                    // Only the first room containing the point is searched; d_length stays 0 when
                    // no indoor unit in it matches.
                    break;
                }
            }
            return returnVal;
        }
        /// <summary>
        /// 計算Branch能力
        /// </summary>
        /// <param name="_Floor">Floor</param>
        /// <param name="tfCool">冷暖開關</param>
        /// <param name="cpValue">ConnectPoint</param>
        /// <returns></returns>
        public static double GetBranchKw(VALVAFEN.Room.Floor _Floor, bool tfCool, ConnectPoint cpValue, bool UsingCap = false)
        {
            // Finds the branch whose inlet headPoint equals the incoming outlet's tail point, then
            // adds up all of its other outlets.
            double returnVal = 0;
            ConnectPoint cpTemp;
            bool tfFind;
            foreach (BranchUnit bxItem in _Floor.BranchUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpValue2 in bxItem.connectPointList)
                {
                    cpTemp = cpValue2;
                    // Matching by headPoint identifies the branch this outlet feeds into.
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        tfFind = true;
                        break;
                    }
                }
                if (tfFind)
                {
                    foreach (ConnectPoint cpValue2 in bxItem.connectPointList)
                    {
                        cpTemp = cpValue2;
                        // The slot that received the incoming connection is skipped so the
                        // upstream side is not counted again.
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {

                            //取得點的相關資訊
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                // Each outlet type calls its own helper, and branch and branchT
                                // outlets recurse, so the result covers the whole subtree below
                                // the branch.
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    returnVal += GetIDACKw(_Floor, tfCool, cpTemp, UsingCap);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    returnVal += GetBranchKw(_Floor, tfCool, cpTemp, UsingCap);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branchT")
                                {
                                    returnVal += GetBranchTKw(_Floor, tfCool, cpTemp, UsingCap);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "modeconvert")
                                {
                                    returnVal += GetModeConvertKw(_Floor, tfCool, cpTemp, UsingCap);
                                }
                            }
                        }
                    }

                    // Only the first branch matching the point is used; if none matches, 0 is
                    // returned.
                    break;
                }
            }
            return returnVal;
        }
        /// <summary>
        /// 計算Branch能力
        /// </summary>
        /// <param name="_Floor">Floor</param>
        /// <param name="tfCool">冷暖開關</param>
        /// <param name="cpValue">ConnectPoint</param>
        /// <param name="d_length">輸出管路長度</param>
        /// <returns></returns>
        public static double GetBranchKw(VALVAFEN.Room.Floor _Floor, bool tfCool, ConnectPoint cpValue, out double d_length)
        {
            // Same recursive sum as the UsingCap overload, also reporting the matched branch's
            // PipingLength. Child capacities are taken without UsingCap.
            double returnVal = 0;
            d_length = 0;
            ConnectPoint cpTemp;
            bool tfFind;
            foreach (BranchUnit bxItem in _Floor.BranchUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpValue2 in bxItem.connectPointList)
                {
                    cpTemp = cpValue2;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {

                        tfFind = true;
                        break;
                    }
                }
                if (tfFind)
                {
                    // d_length is the length of this branch only. Lengths of branches further down
                    // are not added.
                    d_length = bxItem.PipingLength;
                    foreach (ConnectPoint cpValue2 in bxItem.connectPointList)
                    {
                        cpTemp = cpValue2;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            //取得點的相關資訊
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    // Children are called through the overloads without out
                                    // parameters, so the deeper subtree is summed but its lengths
                                    // are not collected.
                                    returnVal += GetIDACKw(_Floor, tfCool, cpTemp);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    returnVal += GetBranchKw(_Floor, tfCool, cpTemp);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branchT")
                                {
                                    returnVal += GetBranchTKw(_Floor, tfCool, cpTemp);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "modeconvert")
                                {
                                    returnVal += GetModeConvertKw(_Floor, tfCool, cpTemp);
                                }
                            }
                        }
                    }

                    // Stops after the first matching branch; with no match, d_length and the
                    // result both stay 0.
                    break;
                }
            }
            return returnVal;
        }
        ///<summary>
        /// 計算Branch能力
        ///</summary>
        ///<param name="_Floor">Floor</param>
        ///<param name="tfCool">開關</param>
        ///<param name="cpValue">ConnetcPoint</param>
        ///<param name="d_length">輸出管路長度</param>
        ///<param name="tfHaveModeConvert">輸出值</param>
        ///<param name="UseCap">出力容量</param>
        ///<return></return>
        public static double GetBranchKw(VALVAFEN.Room.Floor _Floor, bool tfCool, ConnectPoint cpValue, out double d_length, out bool tfHaveModeConvert, bool UseCap = false)
        {
            // Recursive sum like the other overloads. It also reports this branch's PipingLength
            // and whether a mode-convert outlet exists anywhere below it.
            double returnVal = 0;
            d_length = 0;
            tfHaveModeConvert = false;
            ConnectPoint cpTemp;
            bool tfFind;
            foreach (BranchUnit bxItem in _Floor.BranchUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpValue2 in bxItem.connectPointList)
                {
                    cpTemp = cpValue2;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        tfFind = true;
                        break;
                    }
                }
                if (tfFind)
                {
                    //管路長度
                    d_length = bxItem.PipingLength;

                    foreach (ConnectPoint cpValue2 in bxItem.connectPointList)
                    {
                        cpTemp = cpValue2;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {

                            //取得點的相關資訊
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    returnVal += GetIDACKw(_Floor, tfCool, cpTemp, UseCap);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    // The child's length is thrown away, but its mode-convert flag
                                    // is passed upward, so a modeconvert at any depth sets
                                    // tfHaveModeConvert.
                                    double dTempCheckMissingPipingLength = 0;
                                    bool tfChckmodeconvert = false;
                                    returnVal += GetBranchKw(_Floor, tfCool, cpTemp, out dTempCheckMissingPipingLength, out tfChckmodeconvert, UseCap);
                                    if (tfChckmodeconvert)
                                    {
                                        tfHaveModeConvert = true;
                                    }
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branchT")
                                {
                                    // T-branch children go through the branchT overload that takes
                                    // the same out parameters, so their mode-convert flag is
                                    // passed up as well.
                                    double dTempCheckMissingPipingLength = 0;
                                    bool tfChckmodeconvert = false;
                                    returnVal += GetBranchTKw(_Floor, tfCool, cpTemp, out dTempCheckMissingPipingLength, out tfChckmodeconvert, UseCap);
                                    if (tfChckmodeconvert)
                                    {
                                        tfHaveModeConvert = true;
                                    }
                                }
                                else if (cpTemp.tailUnit.conUnitName == "modeconvert")
                                {
                                    // A direct mode-convert outlet sets the flag and still adds
                                    // its capacity.
                                    tfHaveModeConvert = true;
                                    returnVal += GetModeConvertKw(_Floor, tfCool, cpTemp, UseCap);
                                }
                            }
                        }
                    }
                    break;
                }
            }
            // Returns 0 with d_length 0 and tfHaveModeConvert false when no branch has an inlet at
            // the given point.
            return returnVal;
        }
        ///<summary>
        /// 計算BranchT能力
        ///</summary>
        ///<param name="_Floor">Floor</param>
        ///<param name="tfCool">開關</param>
        ///<param name="cpValue">ConnectPoint</param>
        ///<param name="UsingCap">使否使用出力容量</param>
        ///<return></return>
        public static double GetBranchTKw(VALVAFEN.Room.Floor _Floor, bool tfCool, ConnectPoint cpValue, bool UsingCap = false)
        {
            // Same recursive sum as GetBranchKw, but the inlet is looked up in BranchTUnitList. A
            // T-branch's other outlets, including nested branches, are all counted.
            double returnVal = 0;
            ConnectPoint cpTemp;
            bool tfFind;
            foreach (BranchUnit bxItem in _Floor.BranchTUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpValue2 in bxItem.connectPointList)
                {
                    cpTemp = cpValue2;
                    // The matching headPoint identifies the T-branch this outlet feeds into.
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        tfFind = true;
                        break;
                    }
                }
                if (tfFind)
                {
                    foreach (ConnectPoint cpValue2 in bxItem.connectPointList)
                    {
                        cpTemp = cpValue2;
                        // The inlet slot is skipped so the capacity upstream of the T-branch is
                        // not added back in.
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {

                            //取得點的相關資訊
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    returnVal += GetIDACKw(_Floor, tfCool, cpTemp, UsingCap);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    returnVal += GetBranchKw(_Floor, tfCool, cpTemp, UsingCap);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branchT")
                                {
                                    returnVal += GetBranchTKw(_Floor, tfCool, cpTemp, UsingCap);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "modeconvert")
                                {
                                    returnVal += GetModeConvertKw(_Floor, tfCool, cpTemp, UsingCap);
                                }
                            }
                        }
                    }
                    // Only the first matching T-branch is summed.
                    break;
                }
            }
            return returnVal;
        }
        ///<summary>
        /// 計算BranchT能力
        ///</summary>
        ///<param name="_Floor">Floor</param>
        ///<param name="tfCool">開關</param>
        ///<param name="cpValue">ConnectPoint</param>
        ///<param name="d_length">輸出管路長度</param>
        ///<return></return>
        public static double GetBranchTKw(VALVAFEN.Room.Floor _Floor, bool tfCool, ConnectPoint cpValue, out double d_length)
        {
            // T-branch version of the d_length overload: it reports the matched T-branch's
            // PipingLength and sums its subtree without UsingCap.
            double returnVal = 0;
            d_length = 0;
            ConnectPoint cpTemp;
            bool tfFind;
            foreach (BranchUnit bxItem in _Floor.BranchTUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpValue2 in bxItem.connectPointList)
                {
                    cpTemp = cpValue2;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        tfFind = true;
                        break;
                    }
                }
                if (tfFind)
                {
                    //管路長度
                    d_length = bxItem.PipingLength;

                    foreach (ConnectPoint cpValue2 in bxItem.connectPointList)
                    {
                        cpTemp = cpValue2;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            //取得點的相關資訊
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    returnVal += GetIDACKw(_Floor, tfCool, cpTemp);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    returnVal += GetBranchKw(_Floor, tfCool, cpTemp);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branchT")
                                {
                                    returnVal += GetBranchTKw(_Floor, tfCool, cpTemp);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "modeconvert")
                                {
                                    returnVal += GetModeConvertKw(_Floor, tfCool, cpTemp);
                                }
                            }
                        }
                    }
                    break;
                }
            }
            // Returns 0, with d_length 0, when no T-branch has an inlet at the given point.
            return returnVal;
        }
    }
}
