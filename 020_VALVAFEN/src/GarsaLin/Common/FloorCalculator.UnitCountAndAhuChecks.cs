/*
 * Walks the piping graph of a floor and runs a set of design checks on it. The counting and
 * loop-search methods find the next unit downstream by matching a connect point's tail point
 * against the head points of the floor's branch, T-branch and mode-convert units, and they call
 * each other recursively to follow the pipe. HaveLoop uses that search to find a path that leads
 * back to an entrance, removes that connection and tells the user. The remaining methods compare
 * fresh-air and AHU capacity with outdoor capacity, check kit models, connection counts and series
 * mixing, record failures in ErrorMsg lists, and compute a heating adjustment factor from lookup
 * tables cached in static fields.
 */
namespace GarsaLin.Common
{
    using VALVAFEN;
    using VALVAFEN.ACSystem;
    using IxdaRa;
    using VALVAFEN.Room;
    using AlteVan;
    using VALVAFEN.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using System.Linq;
    using VALVAFEN.Comm;

    /// <summary>
    /// Provides methods for validating the combination of outdoor and indoor units.
    /// </summary>
    public partial class FloorCalculator
    {
        /// <summary>
        /// Counts the indoor units fed through the branch that cpValue leads into, following nested
        /// branches, T-branches and mode-convert units recursively. For example, a branch entered
        /// through cpValue with one outlet to an "idac" unit and one outlet to a second branch that
        /// feeds two "idac" units returns 1 + 2 = 3. Returns 0 when no branch on the floor has a
        /// point matching cpValue's tail.
        /// </summary>
        public static int GetQuantityOfIndoorUnitForBranch(VALVAFEN.Room.Floor _Floor, ConnectPoint cpValue)
        {
            int connIDUCount = 0;

            // Finds the branch whose connect point sits where cpValue ends, which is the port the
            // pipe enters through.
            foreach (BranchUnit branch in _Floor.BranchUnitList)
            {
                bool isFound = false;
                foreach (ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isFound = true;
                        break;
                    }
                }
                if (isFound)
                {
                    // Every other port of the matched branch is an outlet, so each one is followed
                    // except the entry port, which would lead back upstream.
                    foreach (ConnectPoint cp in branch.connectPointList)
                    {
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            // Outlets with no tail unit or an empty tail point are not connected
                            // and add nothing.
                            if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    connIDUCount++;
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    int tempCount = GetQuantityOfIndoorUnitForBranch(_Floor, cp);
                                    connIDUCount += tempCount;
                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    int tempCount = GetQuantityOfIndoorUnitForBranchT(_Floor, cp);
                                    connIDUCount += tempCount;
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    int tempCount = GetQuantityOfIndoorUnitForModeConvertor(_Floor, cp);
                                    connIDUCount += tempCount;
                                }
                            }
                        }
                    }
                    // Only the first matching branch is counted; the outer loop stops after it.
                    break;
                }
            }
            return connIDUCount;
        }

        /// <summary>
        /// Searches the floor for a pipe path that returns to the entrance of a mode-convert unit
        /// or branch, and when one is found deletes the connection into that entrance, clears the
        /// entrance point and shows a message. Returns true when a loop was found and removed.
        /// </summary>
        public static bool HaveLoop(VALVAFEN.Room.Floor floor)
        {
            // Holds the entrance point of the unit currently being scanned; it is the target a
            // downstream path must reach to count as a loop.
            ConnectPoint cpValue = new ConnectPoint();
            bool isFind = false;
            foreach (ModeConvertUnit _unit in floor.ModeConvertUnitList)
            {
                foreach (ConnectPoint cp in _unit.connectPointList)
                {
                    // The entrance is recorded and skipped; only the other ports are followed
                    // downstream.
                    if (cp.Position == "entrance")
                    {
                        cpValue = cp;
                        continue;
                    }
                    else
                    {
                        // From a mode-convert unit only outlets into a branch are searched.
                        if (cp.tailUnit.conUnitName == "branch")
                        {
                            if (ContainModOfBranchDownstream(floor, cp, cpValue) == true)
                            {
                                isFind = true;
                                break;
                            }
                        }
                    }
                }
                if (isFind)
                {
                    break;
                }
            }
            // The branch pass runs only when the mode-convert pass found no loop, so cpValue
            // still holds the looped entrance when one was found there.
            if (!isFind)
            foreach (BranchUnit brch in floor.BranchUnitList)
            {
                foreach (ConnectPoint cp in brch.connectPointList)
                {
                    if (cp.Position == "entrance")
                    {
                        cpValue = cp;
                        continue;
                    }
                    else
                    {
                        // From a branch both branch and mode-convert outlets are searched, each
                        // with its own downstream walker.
                        if (cp.tailUnit.conUnitName == "branch")
                        {
                            if (ContainModOfBranchDownstream(floor, cp, cpValue) == true)
                            {
                                isFind = true;
                                break;
                            }
                        }
                        if (cp.tailUnit.conUnitName == "modeconvert")
                        {
                            if (ContainModOfModeConvertUnitDownstream(floor, cp, cpValue) == true)
                            {
                                isFind = true;
                                break;
                            }
                        }
                    }
                }
                if (isFind)
                {
                    break;
                }
            }


            // 配管中的回路，需要删除连接线和对应关系，并提示用户
            if (isFind)
            {
                // Both the drawn line and the related connect points are removed before the
                // entrance is reset, because the delete calls use cpValue's tail unit, which is
                // replaced further down.
                DrawConnectLines.DeleteConnectedConLine(cpValue.headPoint, cpValue.tailUnit.tailPoint, floor, VALVAFEN.ModelView.View_Common.CurProjectInfo);
                DrawConnectLines.DeleteRelatedConnectPoints(VALVAFEN.ModelView.View_Common.CurProjectInfo, floor, cpValue.tailUnit);
                // Resetting the match, selection, both tube diameters and the tail unit leaves the
                // entrance as an unconnected point.
                cpValue.isMatch = false;
                cpValue.isSelected = false;
                cpValue.LiquidTubeDiameter = 0f;
                cpValue.GasTubeDiameter = 0f;
                cpValue.tailUnit = new CorrespondUnit();
                MessageBox.Show(Localization.GetShonMsg("23046"));
            }
            return isFind;
        }

        /// <summary>
        /// Follows the pipe from cp into the branch whose entrance head point equals cp's tail
        /// point, and reports true if any path below that branch ends at ModEntrance's head point.
        /// Recurses through branches and mode-convert units; outlets to other unit kinds end the
        /// search on that path. Returns false when no branch entrance matches cp.
        /// </summary>
        public static bool ContainModOfBranchDownstream(VALVAFEN.Room.Floor floor, ConnectPoint cp,
            ConnectPoint ModEntrance)
        {
            bool isFind = false;
            bool isloop = false;
            BranchUnit brch = new BranchUnit();
            foreach (BranchUnit brch1 in floor.BranchUnitList)
            {
                foreach (ConnectPoint cp1 in brch1.connectPointList)
                {
                    // Only the entrance port of a branch can be the one cp feeds into.
                    if (cp1.Position == "entrance")
                    {
                        if (cp.tailUnit.tailPoint == cp1.headPoint)
                        {
                            isFind = true;
                            brch = brch1;
                            break;
                        }
                    }
                }
                if (isFind)
                {
                    break;
                }
            }
            if (isFind)
            {
                // Walks the found branch's outlets; the first outlet that reaches ModEntrance,
                // directly or further down, ends the walk with true.
                foreach (ConnectPoint cp2 in brch.connectPointList)
                {
                    if (cp2.Position == "entrance")
                    {
                        continue;
                    }
                    //ModeConvert
                    else if (cp2.tailUnit.conUnitName == "modeconvert")
                    {
                        // A direct hit is checked first, so the recursion is only entered when
                        // this outlet does not itself close the loop.
                        if (ModEntrance.headPoint == cp2.tailUnit.tailPoint)
                        {
                            isloop = true;
                            break;
                        }
                        if (ContainModOfModeConvertUnitDownstream(floor, cp2, ModEntrance))
                        {
                            isloop = true;
                            break;
                        }
                    }
                    //branch
                    else if (cp2.tailUnit.conUnitName == "branch")
                    {
                        if (ModEntrance.headPoint == cp2.tailUnit.tailPoint)
                        {
                            isloop = true;
                            break;
                        }
                        if (ContainModOfBranchDownstream(floor, cp2, ModEntrance))
                        {
                            isloop = true;
                            break;
                        }
                    }
                }
            }
            return isloop;
        }

        /// <summary>
        /// Same walk as ContainModOfBranchDownstream, but the unit entered is a mode-convert unit
        /// and only its branch outlets are followed. Unlike the branch search, any connect point of
        /// the unit, not just its entrance, may match cp's tail point.
        /// </summary>
        public static bool ContainModOfModeConvertUnitDownstream(VALVAFEN.Room.Floor floor, ConnectPoint cp,
            ConnectPoint ModEntrance)
        {
            bool isFind = false;
            bool isloop = false;
            ModeConvertUnit modConUnit = new ModeConvertUnit();
            foreach (ModeConvertUnit modConUnit1 in floor.ModeConvertUnitList)
            {
                foreach (ConnectPoint cp1 in modConUnit1.connectPointList)
                {
                    if (cp.tailUnit.tailPoint == cp1.headPoint)
                    {
                        isFind = true;
                        modConUnit = modConUnit1;
                        break;
                    }
                }
                if (isFind)
                {
                    break;
                }
            }
            if (isFind)
            {
                foreach (ConnectPoint cp2 in modConUnit.connectPointList)
                {
                    if (cp2.Position == "entrance")
                    {
                        continue;
                    }
                    else if (cp2.tailUnit.conUnitName == "branch")
                    {
                        if (ModEntrance.headPoint == cp2.tailUnit.tailPoint)
                        {
                            isloop = true;
                            break;
                        }
                        if (ContainModOfBranchDownstream(floor, cp2, ModEntrance))
                        {
                            isloop = true;
                            break;
                        }
                    }
                }
            }
            return isloop;
        }

        /// <summary>
        /// Same count as GetQuantityOfIndoorUnitForBranch, but the unit entered through cpValue is
        /// looked up in the floor's T-branch list. The two methods recurse into each other and into
        /// the mode-convert counter, so a mixed chain of branch kinds is counted in one call.
        /// </summary>
        public static int GetQuantityOfIndoorUnitForBranchT(VALVAFEN.Room.Floor _Floor, ConnectPoint cpValue)
        {
            int connIDUCount = 0;

            foreach (BranchUnit branch in _Floor.BranchTUnitList)
            {
                bool isFound = false;
                foreach (ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isFound = true;
                        break;
                    }
                }
                if (isFound)
                {
                    foreach (ConnectPoint cp in branch.connectPointList)
                    {
                        // The entry port is skipped so the count never walks back upstream.
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    connIDUCount++;
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    int tempCount = GetQuantityOfIndoorUnitForBranch(_Floor, cp);
                                    connIDUCount += tempCount;
                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    int tempCount = GetQuantityOfIndoorUnitForBranchT(_Floor, cp);
                                    connIDUCount += tempCount;
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    int tempCount = GetQuantityOfIndoorUnitForModeConvertor(_Floor, cp);
                                    connIDUCount += tempCount;
                                }
                            }
                        }
                    }
                    // Stops at the first T-branch with a matching port.
                    break;
                }
            }
            return connIDUCount;
        }

        /// <summary>
        /// Counts indoor units below the mode-convert unit that cpValue leads into, using the same
        /// matching and recursion as the branch counters. Outlets that lead into another
        /// mode-convert unit add nothing to the count.
        /// </summary>
        public static int GetQuantityOfIndoorUnitForModeConvertor(VALVAFEN.Room.Floor _Floor, ConnectPoint cpValue)
        {
            int connIDUCount = 0;
            foreach (ModeConvertUnit branch in _Floor.ModeConvertUnitList)
            {
                bool isFound = false;
                foreach (ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        isFound = true;
                        break;
                    }
                }
                if (isFound)
                {
                    foreach (ConnectPoint cp in branch.connectPointList)
                    {
                        // Excluding the entry port keeps the walk going downstream only.
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    connIDUCount++;
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    int tempCount = GetQuantityOfIndoorUnitForBranch(_Floor, cp);
                                    connIDUCount += tempCount;
                                }
                                else if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    int tempCount = GetQuantityOfIndoorUnitForBranchT(_Floor, cp);
                                    connIDUCount += tempCount;
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                }
                            }
                        }
                    }
                    // Only the first mode-convert unit with a matching port is counted.
                    break;
                }
            }
            return connIDUCount;
        }

        /// <summary>
        /// 依据GK，IDAC全部到全新机的流量，需要做检验
        /// 做新风机，全新风机的室内机连接台数必须大于1 || 只能有 全新风机IDAC 一个单元
        /// </summary>
        /// <param name="floor"></param>
        public static string ValidateNewWindVolid(VALVAFEN.Room.Floor floor)
        {
            // Counts indoor units that have a selected model.
            int count = 0; // 计算室内机数量
            string resultInfo = string.Empty;
            bool isFind = false;
            db5DataSet.idusRow drview = null;
            
            // Checks the air volume of every fresh-air unit (IsNewWind == 1) that has a selected
            // model. A unit is flagged with message 21014 only when its volume is above 2500 and
            // it is not alone, that is, its room holds more than one unit or the floor has more
            // than one room. Every flagged unit gets its own error entry; the returned string is
            // the message of the last one, or empty when none failed.
            foreach (RoomUnit room in floor.AllRoomUnit)
            {

                foreach (VALVAFEN.ModelView.View_IDUS viewIDUS in room.ListViewIDUS)
                {
                    drview = viewIDUS.GetSelectModelItem();
                    if (drview == null)
                    {
                        continue;
                    }
                    count++;
                    if (viewIDUS.IsNewWind == 1)
                    {
                        // Units whose name starts with this prefix are checked on their computed
                        // ResultBruthenWind against 2500 converted through the wind-volume unit
                        // code; all other fresh-air units use the catalog WindVol of the selected
                        // row against 2500 unconverted.
                        if (viewIDUS.IN_Unit.Name.StartsWith("VALVAFEN-NDX"))
                        {
                            if (viewIDUS.ResultBruthenWind > 2500d.ToConstConvert(UnitCode.WindVol) && (room.ListViewIDUS.Count > 1 || floor.AllRoomUnit.Count>1))
                            {
                                resultInfo = Localization.GetShonMsg("21014");
                                viewIDUS.IN_Unit.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg { Id = 21014, FloorId = floor.FloorId, FloorName = floor.FloorName, Content = resultInfo, UnitType = 7 });
                            }
                        }
                        else
                        {
                            if (Convert.ToDouble(drview.WindVol) > 2500d && (room.ListViewIDUS.Count > 1 || floor.AllRoomUnit.Count > 1))
                            {
                                resultInfo = Localization.GetShonMsg("21014");
                                viewIDUS.IN_Unit.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg { Id = 21014, FloorId = floor.FloorId, FloorName = floor.FloorName, Content = resultInfo, UnitType = 7 });
                            }
                        }

                    }

                }

                if (isFind)
                {
                    break;
                }

            }

            return resultInfo;


        }

        /// <summary>
        /// 依据GK，IDAC全部到全新机的流量，需要做检验
        /// 全新风量一定于全部的 30--其他的情况下弹出提示
        /// </summary>
        /// <param name="floor"></param>
        public static bool ValidateNewWindCap(VALVAFEN.Room.Floor floor, ref int iErrKey, ref string strMsg, VALVAFEN.ModelView.View_ODUS view_ODUs = null)
        {

            // Rejects a floor whose fresh-air cooling capacity exceeds 0.3 of the outdoor capacity
            // while ordinary indoor units are also present. On failure iErrKey is set to 21015 and
            // strMsg to its localized text; both are reset at the start, so they are 0 and empty
            // when the check passes.
            double totalODCap = 0;
            iErrKey = 0;
            strMsg = "";
            #region 计算ODUS的流量
            // The outdoor capacity comes from the given outdoor view when one is passed, otherwise
            // from the first outdoor view of the floor.
            if (view_ODUs != null)
                totalODCap = view_ODUs.GetSelectModelItem().CoolCap;
            else
                totalODCap = floor.ViewODUSList[0].GetSelectModelItem().CoolCap;
            #endregion

            #region  计算所有的IDAC流量
            bool hasNormalFlag = false;  // 是否存在非新风机房间
            double noodNewWindCap = 0;
            db5DataSet.idusRow drview = null;
            foreach (RoomUnit room in floor.AllRoomUnit)
            {

                foreach (VALVAFEN.ModelView.View_IDUS viewIDUS in room.ListViewIDUS)
                {
                    drview = viewIDUS.GetSelectModelItem();
                    if (drview == null)
                    {
                        continue;
                    }

                    // Units without a selected model are ignored; every other unit either marks
                    // the floor as having a normal unit or adds its CoolCap to the fresh-air
                    // total.
                    if (viewIDUS.IsNewWind != 1)
                    {
                        hasNormalFlag = true;
                    }
                    else
                    {
                        noodNewWindCap += drview.CoolCap;
                    }
                }

            }

            // The ratio is 0 when either capacity is zero, which always passes. For example, 40 of
            // fresh-air capacity against 120 outdoor gives about 0.33, above 0.3, so the check
            // fails if any normal unit exists.
            double radio = (noodNewWindCap > 0 && totalODCap > 0) ? Utiltity.ConvertDouble(noodNewWindCap / totalODCap, 2) : 0;
            // A floor with only fresh-air units passes whatever the ratio.
            if (hasNormalFlag && radio > 0.3)
            {
                iErrKey = 21015;
                strMsg = Localization.GetShonMsg(iErrKey.ToString());
                return false;
            }

            #endregion


            return true;


        }


        /// <summary>
        /// 依据GK，IDAC全部到全新机的流量，需要做检验
        /// 全新风量一定于全部的 30--其他的情况下弹出提示
        /// </summary>
        /// <param name="floor"></param>
        public static bool CheckNewWindCap(VALVAFEN.Room.Floor floor)
        {
            // Runs ValidateNewWindCap against the floor's first outdoor unit and, on failure,
            // records the error on the floor itself rather than on a unit.
            int nErrorNum = 0;
            string errorMsg = "";
            bool rst = ValidateNewWindCap(floor, ref nErrorNum, ref errorMsg);
            if (!rst)
            {
                floor.ErrorMsg.Add(new UnitErrorMsg { Id = nErrorNum, FloorId = floor.FloorId, FloorName = floor.FloorName, Content = errorMsg, UnitType = 7});
            }
            return rst;
        }

        /// <summary>
        /// When the floor's AHU type is 1, fails if the total AHU capacity is more than 0.3 of the
        /// outdoor cooling capacity; every other AHU type passes without a capacity check.
        /// </summary>
        public static bool ValidateAHUCapPer(VALVAFEN.Room.Floor floor, VALVAFEN.ModelView.View_ODUS view_ODUs = null)
        {
            int ahuType = VALVAFEN.ModelView.View_Common.GetUnitContainAHUByFloor(floor);
            if (ahuType == 1)
            {
                double totalODCap = 0;
                double ahuCap = 0;

                ahuCap = VALVAFEN.ModelView.View_Common.GetAHUTotalCaps(floor);

                #region 计算ODUS的流量
                // Uses the passed outdoor view if given, else the first outdoor view of the floor.
                if (view_ODUs != null)
                    totalODCap = view_ODUs.GetSelectModelItem().CoolCap;
                else
                    totalODCap = floor.ViewODUSList[0].GetSelectModelItem().CoolCap;
                #endregion

                double radio = Utiltity.ConvertDouble(ahuCap / totalODCap, 2);
                if (radio > 0.3)
                {
                    return false;
                }
            }

            return true;

        }



        /// <summary>
        /// FCU-K1 组合套件放这里
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="CoolCap"></param>
        public static AlteVan.db5DataSet.KITModelRow GetKitByModel(string Model, double CoolCap)
        {
            // Kit lookup is done in piping-search mode only when the local AREA setting is "2".
            bool isPipingSearch = VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2";
            return KITModelHelper.GetKIT(Model, CoolCap, isPipingSearch);
        }

        /// <summary>
        /// For AHUCL
        /// 只检查AHUCL,组合套件--其他的分支不检查
        /// </summary>
        /// <param name="Msg"></param>
        /// <returns></returns>
        public static bool CheckedAHU(VALVAFEN.Room.Floor floor, ref string Msg)
        {
            //1.检查是否到底有几台AHU
            int AHUType = VALVAFEN.ModelView.View_Common.GetUnitContainAHUByFloor(floor);
            //获取所有的室内机---并按照容量排序
            List<VALVAFEN.ModelView.View_IDUS> layIDUS = VALVAFEN.ModelView.View_Common.GetAllIDACUintByFloor(floor)
                                                   .Where(p => p.IsNewWind == 2)
                                                   .OrderBy(o => o.IN_Unit.CoolCap).ToList();
            
            //2.当为0,1,AHU的处理
            if (AHUType == 0 || AHUType == 1)
            {
                #region 当为0,1,AHU的处理
                // Units are visited in ascending CoolCap order, so the smallest unit is checked
                // first and is the first to be flagged.
                foreach (VALVAFEN.ModelView.View_IDUS idus in layIDUS)
                {
                    string key = idus.IN_Unit.Name;
                    //4.空机的跳过
                    if (string.IsNullOrEmpty(key))
                    {
                        continue;
                    }
                    // The kit is looked up from the unit's name and cooling capacity and then
                    // checked by its kit model and capacity switch.
                    AlteVan.db5DataSet.KITModelRow kit = FloorCalculator.GetKitByModel(idus.IN_Unit.Name, idus.IN_Unit.CoolCap);
                    if (!AHUCheckHelper.CheckdataMoreByName(kit.Model, kit.Cap_Switch))
                    {
                        string strMsg = Localization.GetShonMsg("22043");
                        Msg = strMsg;
                        idus.IN_Unit.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg { Id = 22043, FloorId = floor.FloorId, FloorName = floor.FloorName, Content = strMsg, UnitType = 7 });
                        return false;
                    }

                }
                #endregion
            }
            else if (AHUType == 3)
            {
                #region 当为3,AHU的处理
                string valueOne = string.Empty;
                string valueAHU = string.Empty;
                // With one AHU unit its name and kit capacity switch are read.
                if (layIDUS.Count == 1)
                {
                    valueOne = layIDUS[0].IN_Unit.Name;
                    AlteVan.db5DataSet.KITModelRow kitrow = FloorCalculator.GetKitByModel(layIDUS[0].IN_Unit.Name, layIDUS[0].IN_Unit.CoolCap);
                    valueAHU = kitrow.Cap_Switch;
                }
                else if (layIDUS.Count == 2)
                {
                    // Because the list is sorted by capacity, the pair is joined smaller-first,
                    // e.g. "A+B" with switches "a+b", so the same two units always form the same
                    // key.
                    string modelOne = layIDUS[0].IN_Unit.Name;
                    string modelTwo = layIDUS[1].IN_Unit.Name;
                    AlteVan.db5DataSet.KITModelRow kitOne = FloorCalculator.GetKitByModel(modelOne, layIDUS[0].IN_Unit.CoolCap);
                    AlteVan.db5DataSet.KITModelRow kitTwo = FloorCalculator.GetKitByModel(modelTwo, layIDUS[1].IN_Unit.CoolCap);

                    if (!AHUCheckHelper.CheckdataOneByName(modelOne + "+" + modelTwo, kitOne.Cap_Switch + "+" + kitTwo.Cap_Switch))
                    {
                        string strMsg = Localization.GetShonMsg("22045");
                        Msg = strMsg;
                        // The combination error is attached to the smaller unit only, with
                        // UnitType 0 instead of the 7 used elsewhere.
                        layIDUS[0].IN_Unit.ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg { Id = 22045, FloorId = floor.FloorId, FloorName = floor.FloorName, Content = strMsg, UnitType = 0 });
                        return false;
                    }
                }
                #endregion
            }

            return true;
        }

        #region 制热调整系数计算

        #region 计算系统WL时制热调整系数
        /// <summary>
        /// Returns the heating adjustment factor for an indoor unit, using the series and CoolCap
        /// of its first selected model and the room's indoor conditions. Returns 0 when no model is
        /// selected.
        /// </summary>
        internal static double GetShowHeatModify_In(VALVAFEN.Room.Floor _Floor, VALVAFEN.ModelView.View_IDUS view_IDUS
            , VALVAFEN.Room.RoomUnit room)
        {
            if (view_IDUS.SelectedModelItem == null || view_IDUS.SelectedModelItem.Count == 0)
            {
                return 0;
            }
            string serise = view_IDUS.SelectedModelItem[0].SeriesName;
            double capacity = view_IDUS.SelectedModelItem[0].CoolCap;
            return GetShowHeatModify(_Floor, capacity, serise, true, room);
        }

        /// <summary>
        /// Returns the outdoor unit's heating adjustment factor from floor conditions with an empty
        /// series, and 0 unless the floor's CoolCalType is 1 and a row is given.
        /// </summary>
        internal static double GetShowHeatModify_Out(VALVAFEN.Room.Floor _Floor, AlteVan.db5DataSet.odusRow odusRow)
        {
            if (_Floor.CoolCalType == 1 && odusRow != null)
            {
                return GetShowHeatModify(_Floor, odusRow.CoolCap, "", false);
            }
            return 0;
        }


        //Returns 1 when the heat modify factor does not apply or is zero
        internal static double GetShowHeatModify4Command(VALVAFEN.Room.Floor _Floor, double douCapacity, string strSerial
            , VALVAFEN.Room.RoomUnit room = null)
        {
            // 1 is the neutral factor, so callers can multiply by the result without checking
            // whether the factor applied.
            double douHeatModify = 1;
            if (_Floor.CoolCalType != 1)
            {
                return douHeatModify;
            }

            // An empty series selects the floor's indoor conditions, as for an outdoor unit; a
            // non-empty series selects the room's conditions, as for an indoor unit.
            if (string.IsNullOrEmpty(strSerial))
            {
                douHeatModify = GetShowHeatModify(_Floor, douCapacity, strSerial, false);
            }
            else
            {
                douHeatModify = GetShowHeatModify(_Floor, douCapacity, strSerial, true, room);
            }
            douHeatModify = (douHeatModify == 0) ? 1 : douHeatModify;
            return douHeatModify; 
        }

        /// <summary>
        /// Looks up the heating adjustment factor from tabulated data. The humidity, indoor
        /// temperature and outdoor temperature tables are built once from text and kept in static
        /// fields; capacity tables are built per series group and cached in a dictionary keyed by
        /// group id. Each input is snapped to a table entry, and the snapped values go to
        /// CoefficientSHHelper.GetCoefficientSH.
        /// </summary>
        private static double GetShowHeatModify(VALVAFEN.Room.Floor _Floor, double douCapacity, string strSerial, bool isIDUS
            , VALVAFEN.Room.RoomUnit room = null)
        {
            double douHeatModify = 0;
            double douInDBT_C = 0; //室温
            double douRelativeHumidity_C = 0; //湿度

            // Indoor units use the room's temperature and humidity, outdoor units the floor's; the
            // outdoor temperature always comes from the floor.
            if (isIDUS)
            {
                douInDBT_C = room.InDBT_C.ToInputUnit2(UnitCode.TemperatureUnit);
                douRelativeHumidity_C = room.RelativeHumidity_C;
            }
            else
            {
                douInDBT_C = _Floor.InDBT_C.ToInputUnit2(UnitCode.TemperatureUnit);
                douRelativeHumidity_C = _Floor.RelativeHumidity_C;
            }
            double douOutDBT_C = _Floor.OutDBT_C.ToInputUnit2(UnitCode.TemperatureUnit);

            #region 初始化数据表
            // Each table is parsed only when its field is still null, so later calls reuse it for
            // the rest of the process.
            if (mdtRelativeHumidity_SH == null)
            {
                mdtRelativeHumidity_SH = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("SH", "RelativeHumidity")
                    .Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }
            if (mdtInDBT_C_SH == null)
            {
                mdtInDBT_C_SH = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("SH", "InDBT")
                    .Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }
            if (mdtOdoor_DBT_C_SH == null)
            {
                mdtOdoor_DBT_C_SH = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("SH", "Odoor_DBT")
                    .Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }
            // The capacity table depends on the series group, so each group id gets its own cached
            // table.
            int id = CoefficientSHHelper.GetGroupID(strSerial);
            if (mdicDUSCapacity_SH == null)
            {
                mdicDUSCapacity_SH = new Dictionary<int, DataTable>();
            }
            if (mdicDUSCapacity_SH.ContainsKey(id))
            {
                mdtDUSCapacity_SH = mdicDUSCapacity_SH[id];
            }
            else
            {
                // A missing group table is built from the "Cap" entry for that id, e.g. id 3 reads
                // "Cap3", and stored so the next call with that group reuses it.
                mdtDUSCapacity_SH = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("SH", "Cap" + id.ToString())
                    .Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
                mdicDUSCapacity_SH.Add(id, mdtDUSCapacity_SH);
            }
            #endregion

            //制热系数方法计算
            double douRelative = Utiltity.GetValue(mdtRelativeHumidity_SH, douRelativeHumidity_C, Utiltity.CompareType.nearest, false) / 100;
            // Humidity, outdoor temperature and capacity snap to the nearest table entry, while
            // indoor temperature uses the previous entry; humidity is then divided by 100 before
            // use.
            double douIN = Utiltity.GetValue(mdtInDBT_C_SH, douInDBT_C, Utiltity.CompareType.previous, false);
            double douOut = Utiltity.GetValue(mdtOdoor_DBT_C_SH, douOutDBT_C, Utiltity.CompareType.nearest, false);
            double cap = Utiltity.GetValue(mdtDUSCapacity_SH, douCapacity, Utiltity.CompareType.nearest, false);

            //制热修正系数
            douHeatModify = CoefficientSHHelper.GetCoefficientSH(strSerial, cap, douRelative, douOut, douIN);
          
            return douHeatModify;
        }
        #endregion
        #endregion

        #region "higher iduscount radio with MINI SUC"

        /// <summary>
        /// 检查时候满足要求
        /// </summary>
        /// <param name="ModelName"></param>
        /// <param name="iduscount"></param>
        /// <returns></returns>
        public static bool Checkiduscount(string ModelName, int iduscount)
        {
            // Returns true when iduscount is within the maximum number of indoor units the outdoor
            // model may connect. A missing name passes, and a maximum of -1 from the helper means
            // no limit.
            if (string.IsNullOrEmpty(ModelName)) return true;
            double odusCap = VALVAFEN.ModelView.View_Common.GetUnitCapiticy(ModelName);
            string prType = string.Empty;
            // Names without the "(U)" suffix have their capacity divided by 10 and use product
            // type 1; "(U)" names keep their capacity and use type 2. For example, a capacity of
            // 100 without the suffix is looked up as 10 under type 1.
            if (!ModelName.EndsWith("(U)"))
            {
                odusCap /= 10;
                prType = "1";
            }
            else
            {
                prType = "2";
            }
            int maxConnCount = MaxIDUConnCountHelper.GetMaxIDUConnCount(Convert.ToInt32(prType), odusCap);
            return maxConnCount == -1 ? true : iduscount <= maxConnCount;
        }
        #endregion

        /// <summary>
        /// 检查是否Slim--中间过有需要提示信息
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool CheckTypeSeries(VALVAFEN.Room.Floor floor, out string msg)
        {

            // Fails when the floor's units are not a mix of Mini and Slim and Isstarded is 1 or 2;
            // the message 22039 is formatted with "Mini" or "Slim" accordingly, returned in msg
            // and recorded on the first outdoor unit. Any other Isstarded value passes, as does a
            // mixed floor, and msg stays empty on success.
            msg = string.Empty;
            var containType = VALVAFEN.ModelView.View_Common.GetUnitContainTypeByFloor(floor);
            if (containType!=EUnitContainType.MixTypeMiniAndSlim)
            {
                string strMsg;
                if(floor.Isstarded==1)
                {
                    strMsg = Localization.GetShonMsg("22039").FormatWith("Mini");
                    msg = strMsg;
                    floor.ODACUnitList[0].ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg { Id = 22039, FloorId = floor.FloorId, FloorName = floor.FloorName, Content = strMsg, UnitType = (int)UnitType.odus });
                    return false;
                }
                else if (floor.Isstarded == 2)
                {
                    strMsg = Localization.GetShonMsg("22039").FormatWith("Slim");
                    msg = strMsg;
                    floor.ODACUnitList[0].ErrorMsg.Add(new VALVAFEN.Room.UnitErrorMsg { Id = 22039, FloorId = floor.FloorId, FloorName = floor.FloorName, Content = strMsg, UnitType = (int)UnitType.odus });
                    return false;
                }
                
            }

            return true;
        }




        /// <summary>
        /// 检测Mini 机型连接的室内机台数--是否匹配
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="strOdusName"></param>
        /// <returns></returns>
        public static bool CheckMiniConnIDUCount(VALVAFEN.Room.Floor floor,string strOdusName="")
        {
          
            // Only these two outdoor models are subject to the count check.
            string[] miniType = new[] {"VALVAFEN-36WL/A-T(U)", "VALVAFEN-48WL/A-T(U)" };
            // Without a name the first outdoor unit of the floor is used.
            if (string.IsNullOrEmpty(strOdusName))
            {
                strOdusName = floor.ODACUnitList[0].Name;
            }
            // Passes unless the floor's Isstarded is 1 and the outdoor model is one of the listed
            // ones. In that case, if any views are left over after counting all non-kit indoor
            // units, at least two non-kit indoor units are required. For example, 3 views with 1
            // non-kit unit leave 2, and since 1 is below 2 the check fails.
            if (floor.Isstarded == 1 && miniType.Contains(strOdusName))
            {
                //室内机的数量
                int IDACCount = VALVAFEN.ModelView.View_Common.GetCountOfAllIDUExceptKIT(floor);
                //全新风机的数量
                int FreshNewCount = floor.AllViewIDUS.Count - IDACCount;
                //全新风机数量小于1
                if (FreshNewCount < 1)
                {
                    return true;
                }
                else
                {
                    if (IDACCount < 2)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            else return true;
        }
    }
}
