/*
 * Runs the floor-by-floor unit selection pass for a project and supplies the lookup coefficients
 * that pass uses. SelectorCalc checks each floor and records the outdoor, branch and indoor models
 * before the per-floor calculation in a shared model-change table. It then runs the calculation,
 * compares the models afterwards and drops the rows whose model did not change, while summing
 * every unit's error messages into one count. GetMatchCoefficientCoefficient and the two
 * fall-height methods turn a floor's design temperatures, capacity ratio, height difference, pipe
 * length and outdoor capacity into keys, pass them through key tables read from an XML file by
 * GetXML, and select one coefficient row from database-backed tables. The XML document and these
 * tables live in static fields shared by all calls: the match-coefficient tables load once, while
 * the fall-height tables are rebuilt on every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using VALVAFEN;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using AlteVan;
using VALVAFEN.Comm;
using System.Windows.Forms;
using AlteVan.db5DataSetTableAdapters;
using static VALVAFEN.Common.LocalSetting;
using DranoRen;



namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// 空调主机计算
        /// 参数1 项目信息
        /// 参数2 楼层信息
        /// </summary>
        public static bool SelectorCalc(VALVAFEN.Project.ProjectInfo ProjectInfo, List<VALVAFEN.Room.Floor> ListFloor, out DataTable dtModelChanged, out int iALLErrorCount)
        {
            // Both out values are set first so that every return path, including the early return
            // after the fresh-air ratio check, leaves them defined; dtModelChanged stays null
            // unless the whole run succeeds.
            iALLErrorCount = 0;
            dtModelChanged = null;

            // Starts true and only ever turns false, so one failing floor fails the whole call,
            // yet the loop still goes on to the remaining floors except at the early return
            // further down.
            bool bSuccess = true;

            //1.获取内机可选配的型号表
            if (rooms == null)
            {
                // The room list is loaded and localized only on the first call and is then kept in
                // the shared field for later calls.
                rooms = RoomHelper.GetRoomList(0);
                rooms = Localization.RefreshInfo_Room(rooms);
            }

            //2.计算前的校验
            if (m_dtModelChanged == null)
            {
                // The model-change table is built once and reused; Clear then drops the rows left
                // from the previous run so the table holds only this call's entries.
                IniDataModelChanged();
            }
            m_dtModelChanged.Clear();
            List<UnitErrorMsg> ErrorMsgList = new List<UnitErrorMsg>();

            // Runs over every floor before any check adds messages in this run; the error count
            // later is summed from the units' ErrorMsg lists.
            ClearErrorMsg(ListFloor);

            // A floor is calculated only after passing three gates: the outdoor model check, the
            // all-unit model check and a non-empty first outdoor model name. A floor stopped at a
            // gate adds one error and keeps Checked = true, because Checked is reassigned only at
            // the end of the calculated branch.
            foreach (Floor floor in ListFloor)
            {
                floor.Checked = true;
                //--统一编码--校验室外机
                bool bCheckOdac = CheckVolidHelper.CheckOdacModel(floor, new List<UnitErrorMsg>());
                if (!bCheckOdac)
                {
                    iALLErrorCount++;
                    floor.IsSuccess = false;
                    bSuccess = false;
                }
                else if (!CheckVolidHelper.CheckAllUnitModel(floor, false, true, true, false, null))
                {
                    iALLErrorCount++;
                    floor.IsSuccess = false;
                    bSuccess = false;
                }
                else
                {
                    // Per-floor query inputs: the frequency is parsed to a number and IsHeatPump
                    // is narrowed to short, then passed as a double to both candidate-list
                    // queries.
                    int odusSeriesId = floor.OdusSeries;
                    double frequency = Utiltity.ConvertDouble(floor.Frequency);
                    short isHeatPump = Convert.ToInt16(floor.IsHeatPump);
                    string areaId = PlugConfig.GetAreaIDFromPlugConfig(floor);
                    //idus的查询可能调用方法GetIdusRowsAll,数据过多影响计算速度故采用GetIdusList方法
                    bool isBuildingType = View_Common.CurProjectInfo.AreaId == "2" ? true : false;//true:民用风管机,false:工用风管机

                    #region 防止冷暖型小机使数据出入
                    // The candidate indoor list depends on the project region flag, heat-pump
                    // type, area ID, frequency and whether the project AreaId is "2"; it is
                    // written to a shared field and replaced for each floor.
                    idusLst = IDUSHelper.GetIdusList(View_Common.CurProjectInfo.IsChina, Convert.ToDouble(isHeatPump), areaId, frequency, isBuildingType);
                    #endregion
                    string series = OutdoorHelper.GetOdusSeriesByOutdoorId(floor.OdusSeries);
                    // Error-count baseline for this floor, taken after the gates pass; the final
                    // success test compares against it, so errors counted on earlier floors do not
                    // fail this one.
                    int iFloorErrorStart = iALLErrorCount;
                    // The outdoor candidate list is filtered by region, area setting, series,
                    // frequency, heat-pump type and the metric flag, and also overwrites a shared
                    // field for each floor.
                    odusLst = ODUSHelper.GetList(View_Common.CurProjectInfo.IsChina, SettingPar.AREA, series, frequency, Convert.ToDouble(isHeatPump), View_Common.CurProjectInfo.IsMetric);

                    //如果欧洲GMV-5HR系列机型则要剔除WM/B机型
                    List<int> removeIndex = new List<int>();
                    // For a series containing this marker, a WM/B model is dropped when a later
                    // entry carries the same prefix followed by WM/E-X; for example "AWM/B" is
                    // removed if "AWM/E-X" appears after it, and a WM/B model with no such partner
                    // stays.
                    if (series.Contains("EuropeVALVAFEN5HeatRecovery"))
                    {
                        for (int i = 0; i < odusLst.Count; i++)
                        {
                            db5DataSet.odusRow odusRow = odusLst[i];
                            if (odusRow.Name.Contains("WM/B"))
                            {
                                // The prefix is everything before the first "WM/B"; only entries
                                // after index i are searched, so a partner listed earlier in the
                                // list does not cause removal.
                                string odusName = odusRow.Name.Substring(0, odusRow.Name.IndexOf("WM/B"));
                                string newStr = odusName + "WM/E-X";
                                for (int j = i + 1; j < odusLst.Count; j++)
                                {
                                    db5DataSet.odusRow odusRow1 = odusLst[j];
                                    if (odusRow1.Name == newStr)
                                    {
                                        // The break adds each index at most once, and indices are
                                        // collected in ascending order.
                                        removeIndex.Add(i);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Removing from the highest collected index downwards keeps the lower indices
                    // pointing at their rows; ascending removal would shift every later position
                    // by one.
                    for (int i = removeIndex.Count - 1; i >= 0; i--)
                    {
                        odusLst.RemoveAt(removeIndex[i]);
                    }
                    //室外机型号
                    if (floor.ODACUnitList.Count == 0 || string.IsNullOrWhiteSpace(floor.ODACUnitList[0].Name))
                    {
                        // The message joins two localized texts; it is attached to the first
                        // outdoor unit only when that unit exists, replacing any earlier 24009
                        // message there, while the count and both failure flags are set either
                        // way.
                        string errorMsg = Localization.GetShonMsg("30001") + Localization.GetShonMsg("24009");
                        if (floor.ODACUnitList.Count > 0)
                        {
                            Utiltity.RemoveUnitError(floor.ODACUnitList[0].ErrorMsg, 24009, UnitType.odus);
                            floor.ODACUnitList[0].ErrorMsg.Add(new UnitErrorMsg()
                            {
                                Id = 24009,
                                FloorId = floor.FloorId,
                                FloorName = floor.FloorName,
                                Content = errorMsg,
                                UnitType = (int)UnitType.odus
                            });
                        }
                        iALLErrorCount++;

                        floor.IsSuccess = false;
                        bSuccess = false;
                    }
                    else
                    {
                        //联调：修改前型号
                        foreach (View_ODUS view_odus in floor.ViewODUSList)
                        {
                            if (view_odus.SelectedModelItem != null)
                            {
                                if (view_odus.SelectedModelItem.Rows.Count > 0)
                                {
                                    AddDataModelRow(floor.FloorId.ToString()
                                        , floor.FloorName
                                        , UnitType.odus
                                        , view_odus.OUT_Unit.ToString()
                                        , view_odus.OUT_Unit.SystemNum
                                        , view_odus.SelectedModelItem[0].NameCustomer
                                        , "");
                                }
                            }

                            //选配切换单元
                            if (floor.IsHeatPump == (int)FunType.HeatRecovery)
                            {
                                foreach (ModeConvertUnit mcUnit in floor.ModeConvertUnitList)
                                {
                                    ModeConvertUnit m = mcUnit;
                                    string odusIndexs = view_odus.OUT_Unit.Name;

                                    // The outdoor name must contain "WM", since IndexOf returns -1
                                    // otherwise and Substring throws; the text from the first "WM"
                                    // on is appended to the fixed prefix, e.g. "XYWM1" gives
                                    // "VALVAFEN-Q**WM1".
                                    string str1 = odusIndexs.Substring(odusIndexs.IndexOf("WM"));
                                    string odusIndex = "VALVAFEN-Q**" + str1;

                                    // The converter table is fetched again for every mode-convert
                                    // unit. A row matches when one of its trimmed comma-separated
                                    // OduType entries equals the built string and its SplitCount
                                    // equals MaxSplitCount; with several matches the last wins,
                                    // with none Model keeps its value.
                                    List<db5DataSet.ModeConverterModelRow> dt = ModeConverterHelper.GetData();
                                    for (int i = 0; i < dt.Count; i++)
                                    {
                                        string[] odus = dt[i].OduType.Split(',');
                                        foreach (string item in odus)
                                        {
                                            string odu = item.Trim();
                                            if (odu == odusIndex && dt[i].SplitCount == m.MaxSplitCount)
                                            {
                                                m.Model = dt[i].Model;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Branch and T-branch units are recorded by UnitId and UnitFlag with their
                        // current Model as the old value, whether or not a model is set.
                        foreach (BranchUnit branchUnit in floor.BranchUnitList)
                        {
                            AddDataModelRow(floor.FloorId.ToString()
                                , floor.FloorName
                                , UnitType.branchUnit
                                , branchUnit.UnitId.ToString()
                                , branchUnit.UnitFlag
                                , branchUnit.Model
                                , "");
                        }

                        foreach (BranchUnit branchUnit in floor.BranchTUnitList)
                        {
                            AddDataModelRow(floor.FloorId.ToString()
                                , floor.FloorName
                                , UnitType.branchUnit_T
                                , branchUnit.UnitId.ToString()
                                , branchUnit.UnitFlag
                                , branchUnit.Model
                                , "");
                        }
                        // Indoor units are recorded only when a model row is selected; their key
                        // is the indoor UnitId.
                        foreach (RoomUnit room in floor.AllRoomUnit)
                        {
                            //每个idus
                            foreach (View_IDUS view_idus in room.ListViewIDUS)
                            {
                                AlteVan.db5DataSet.idusRow idusRow = view_idus.GetSelectModelItem();
                                if (idusRow != null)
                                {
                                    AddDataModelRow(floor.FloorId.ToString()
                                        , floor.FloorName
                                        , UnitType.idus
                                        , view_idus.IN_Unit.UnitId.ToString()
                                        , view_idus.IN_Unit.SystemNum
                                        , idusRow.NameCustomer
                                        , "");
                                }
                            }
                        }

                        List<BranchUnit> branchUnitList = floor.BranchUnitList;
                        List<BranchUnit> branchTUnitList = floor.BranchTUnitList;
                        // Branch selection runs only when the floor has at least one branch or
                        // T-branch unit, and it runs before the system check and the per-floor
                        // calculation.
                        if (branchUnitList.Count > 0 || branchTUnitList.Count > 0)
                        {
                            SetBranchMakeChoice(floor, floor.HeatingCool, true);
                        }
                        //系统校验
                        bool bSysCheck = SysCheck(floor, ProjectInfo);
                        if (bSysCheck)
                            SelectorCalc(floor, ProjectInfo);
                        else
                            iALLErrorCount++;
                        //联调：修改后型号
                        foreach (View_ODUS view_odus in floor.ViewODUSList)
                        {
                            // After the calculation each outdoor unit's error messages are added
                            // to the count and its selected model is compared with the row
                            // recorded before.
                            iALLErrorCount += view_odus.OUT_Unit.ErrorMsg.Count;
                            //修改机型打印
                            if (view_odus.SelectedModelItem != null)
                            {
                                if (view_odus.SelectedModelItem.Rows.Count > 0)
                                {
                                    // With exactly one matching row, an unchanged model removes
                                    // the row and a changed one fills MODELNEW. With zero or
                                    // several rows, a new row with an empty old model is added and
                                    // any matched rows are removed, so the unit ends with that
                                    // single new row.
                                    DataRow[] drs = m_dtModelChanged.Select(string.Format("FLOORID = '{0}' AND UNITID = '{1}'", floor.FloorId.ToString(), view_odus.OUT_Unit.ToString()));
                                    if (drs.Count() == 1)
                                    {
                                        db5DataSet.odusRow odusRow = view_odus.SelectedModelItem[0];
                                        String modelNameNew = odusRow.NameCustomer;
                                        if (drs[0]["MODELOLD"].ToString() == modelNameNew)
                                        {
                                            m_dtModelChanged.Rows.Remove(drs[0]);
                                        }
                                        else
                                        {
                                            drs[0]["MODELNEW"] = modelNameNew;
                                        }
                                    }
                                    else
                                    {
                                        AddDataModelRow(floor.FloorId.ToString()
                                            , floor.FloorName
                                            , UnitType.odus
                                            , view_odus.OUT_Unit.ToString()
                                            , view_odus.OUT_Unit.SystemNum
                                            , ""
                                            , view_odus.SelectedModelItem[0].NameCustomer);

                                        foreach (DataRow row in drs)
                                        {
                                            m_dtModelChanged.Rows.Remove(row);
                                        }
                                    }
                                }
                            }

                            //选配切换单元
                            if (floor.IsHeatPump == (int)FunType.HeatRecovery)
                            {
                                // The same mode-convert lookup is repeated here, after the
                                // per-floor calculation has run, using the outdoor unit names as
                                // they are at this point.
                                foreach (ModeConvertUnit mcUnit in floor.ModeConvertUnitList)
                                {
                                    ModeConvertUnit m = mcUnit;
                                    string odusIndexs = view_odus.OUT_Unit.Name;

                                    string str1 = odusIndexs.Substring(odusIndexs.IndexOf("WM"));
                                    string odusIndex = "VALVAFEN-Q**" + str1;

                                    List<db5DataSet.ModeConverterModelRow> dt = ModeConverterHelper.GetData();
                                    for (int i = 0; i < dt.Count; i++)
                                    {
                                        string[] odus = dt[i].OduType.Split(',');
                                        foreach (string item in odus)
                                        {
                                            string odu = item.Trim();
                                            if (odu == odusIndex && dt[i].SplitCount == m.MaxSplitCount)
                                            {
                                                m.Model = dt[i].Model;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        foreach (BranchUnit branchUnit in floor.BranchUnitList)
                        {
                            // Branch units follow the same one-row rule, comparing their Model
                            // string directly with MODELOLD.
                            iALLErrorCount += branchUnit.ErrorMsg.Count;

                            DataRow[] drs = m_dtModelChanged.Select(string.Format("FLOORID = '{0}' AND UNITID = '{1}'", floor.FloorId.ToString(), branchUnit.UnitId.ToString()));
                            if (drs.Count() == 1)
                            {
                                if (drs[0]["MODELOLD"].ToString() == branchUnit.Model)
                                {
                                    m_dtModelChanged.Rows.Remove(drs[0]);
                                }
                                else
                                {
                                    drs[0]["MODELNEW"] = branchUnit.Model;
                                }
                            }
                            else
                            {
                                AddDataModelRow(floor.FloorId.ToString()
                                    , floor.FloorName
                                    , UnitType.branchUnit
                                    , branchUnit.UnitId.ToString()
                                    , branchUnit.UnitFlag
                                    , ""
                                    , branchUnit.Model);

                                foreach (DataRow row in drs)
                                {
                                    m_dtModelChanged.Rows.Remove(row);
                                }
                            }
                        }

                        // G-branch units have no row recorded before the calculation; they only
                        // add their error counts.
                        foreach (BranchGUnit branchUnit in floor.BranchGUnitList)
                        {
                            iALLErrorCount += branchUnit.ErrorMsg.Count;
                        }

                        foreach (BranchUnit branchUnit in floor.BranchTUnitList)
                        {
                            iALLErrorCount += branchUnit.ErrorMsg.Count;

                            DataRow[] drs = m_dtModelChanged.Select(string.Format("FLOORID = '{0}' AND UNITID = '{1}'", floor.FloorId.ToString(), branchUnit.UnitId.ToString()));
                            if (drs.Count() == 1)
                            {
                                if (drs[0]["MODELOLD"].ToString() == branchUnit.Model)
                                {
                                    m_dtModelChanged.Rows.Remove(drs[0]);
                                }
                                else
                                {
                                    drs[0]["MODELNEW"] = branchUnit.Model;
                                }
                            }
                            else
                            {
                                AddDataModelRow(floor.FloorId.ToString()
                                    , floor.FloorName
                                    , UnitType.branchUnit_T
                                    , branchUnit.UnitId.ToString()
                                    , branchUnit.UnitFlag
                                    , ""
                                    , branchUnit.Model);

                                foreach (DataRow row in drs)
                                {
                                    m_dtModelChanged.Rows.Remove(row);
                                }
                            }
                        }

                        // Mode-convert units, rooms and each room's controllers only add their
                        // error counts.
                        foreach (ModeConvertUnit mode in floor.ModeConvertUnitList)
                        {
                            iALLErrorCount += mode.ErrorMsg.Count;
                        }

                        foreach (RoomUnit pp in floor.AllRoomUnit)
                        {
                            iALLErrorCount += pp.ErrorMsg.Count;

                            foreach (IDACUnit controller in pp.IDACUnitList)
                            {
                                iALLErrorCount += controller.ErrorMsg.Count;
                            }

                            foreach (View_IDUS view_idus in pp.ListViewIDUS)
                            {
                                AlteVan.db5DataSet.idusRow idusRow = view_idus.GetSelectModelItem();
                                if (idusRow != null)
                                {
                                    // Indoor units use the same one-row rule; only in the
                                    // zero-or-several branch is the controller list refreshed for
                                    // that indoor unit with this floor's area ID.
                                    DataRow[] drs = m_dtModelChanged.Select(string.Format("FLOORID = '{0}' AND UNITID = '{1}'", floor.FloorId.ToString(), view_idus.IN_Unit.UnitId.ToString()));
                                    if (drs.Count() == 1)
                                    {
                                        String modelNameNew = idusRow.NameCustomer;
                                        if (drs[0]["MODELOLD"].ToString() == modelNameNew)
                                        {
                                            m_dtModelChanged.Rows.Remove(drs[0]);
                                        }
                                        else
                                        {
                                            drs[0]["MODELNEW"] = modelNameNew;
                                        }
                                    }
                                    else
                                    {

                                        AddDataModelRow(floor.FloorId.ToString()
                                        , floor.FloorName
                                        , UnitType.idus
                                        , view_idus.IN_Unit.UnitId.ToString()
                                        , view_idus.IN_Unit.SystemNum
                                        , ""
                                        , idusRow.NameCustomer);
                                        ACSystem.ControllerHelper.SetIdacControllerList(view_idus, areaId);
                                        foreach (DataRow row in drs)
                                        {
                                            m_dtModelChanged.Rows.Remove(row);
                                        }
                                    }
                                }
                            }
                        }

                        //AHU新风校验
                        string ahuMsg = string.Empty;
                        // A failed fresh-air check counts one error and the floor carries on.
                        if (!CheckedAHU(floor, ref ahuMsg))
                        {
                            iALLErrorCount++;
                        }
                        //新风机能力配比校验
                        if (!ValidateAHUCapPer(floor))
                        {
                            // A failed capacity-ratio check adds message 22044 to the floor and
                            // returns false at once: later floors are not processed, this floor's
                            // IsSuccess and Checked are not updated, and dtModelChanged stays
                            // null.
                            string errorMsgs = VALVAFEN.Comm.Localization.GetShonMsg("22044");
                            floor.ErrorMsg.Add(new UnitErrorMsg()
                            {
                                Id = 22044,
                                FloorId = floor.FloorId,
                                FloorName = floor.FloorName,
                                Content = errorMsgs,
                                UnitType = (int)UnitType.ahu
                            });

                            iALLErrorCount++;

                            bSuccess = false;
                            return bSuccess;
                        }

                        // A failed fresh-air capacity check counts one error and the floor carries
                        // on.
                        if (!CheckNewWindCap(floor))
                        {
                            iALLErrorCount++;
                        }
                        //热水地暖校验
                        if (!CheckVolidHelper.CheckWaterRadiantLimit(floor))
                        {
                            // On a failed water limit check the messages on water tanks and
                            // radiant floor units are counted instead of a flat one, so a failure
                            // with no messages on them adds nothing; the IsSuccess set here is
                            // replaced by the count comparison below.
                            foreach (WaterTankUnit waterTankUnit in floor.WaterTankUnitList)
                            {
                                iALLErrorCount += waterTankUnit.ErrorMsg.Count;
                            }
                            foreach (RadiantFloorHeatingUnit waterTankUnit in floor.RadiantFloorHeatingUnitList)
                            {
                                iALLErrorCount += waterTankUnit.ErrorMsg.Count;
                            }
                            floor.IsSuccess = false;
                        }

                        // The system check runs again after all the updates; a failure counts one
                        // more error, so a floor failing both checks counts two.
                        bSysCheck = SysCheck(floor, ProjectInfo);
                        if (!bSysCheck)
                            iALLErrorCount++;

                        // iALLErrorCount is shared across floors, so only errors added for this
                        // floor decide its own result.
                        if (iALLErrorCount > iFloorErrorStart)
                        {
                            floor.IsSuccess = false;
                            bSuccess = false;
                        }
                        else
                        {
                            // A floor with no new errors is marked successful and loses any
                            // "other_Cal" entries from its recommend list; a failing floor keeps
                            // them.
                            floor.IsSuccess = true;

                            floor.ListUnitNeedRecommend.RemoveAll(p => p == "other_Cal");
                        }
                        // Checked takes this floor's own result.
                        floor.Checked = floor.IsSuccess;

                    }//统一编码--校验室外机end
                }
            }

            // The change table is handed out only when every floor succeeded; otherwise the out
            // value stays null even though the shared table holds this run's rows.
            if (bSuccess)
            {
                dtModelChanged = m_dtModelChanged;
            }

            return bSuccess;
        }

        /// <summary>
        /// 获取XML文件中表数据
        /// </summary>
        /// <param name="Node">节点名称1</param>
        /// <param name="NodeC">节点名称2</param>
        /// <returns></returns>
        private static string GetXML(string Node, string NodeC)
        {
            // The document is loaded from path on first use and cached in a static field, so
            // changes to the file after that are not read.
            if (_xDoc == null)
            {
                _xDoc = XDocument.Load(path);
            }

            XElement nodes = _xDoc.Element("Root");
            string strValue = null;
            // Returns null when Root or Node is missing; the callers call Split on the result
            // straight away, so a missing node fails there. NodeC must exist under an existing
            // Node, or reading Value fails.
            if (nodes != null && nodes.Element(Node) != null)
            {
                strValue = nodes.Element(Node).Element(NodeC).Value;
            }
            return strValue;

        }

        /// <summary>
        /// 特性匹配系数计算
        /// type ==1，制冷；type==2，制热
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="CurCapacityPercent">当前设置能力比列</param>
        /// <returns></returns>
        public static double GetMatchCoefficientCoefficient(Floor _Floor, int type, double CurCapacityPercent, int flag)
        {
            ProjectInfo project = View_Common.CurProjectInfo;
            // Returns 0 when type is neither 1 nor 2 or when no coefficient row matches the keys.
            double matchCoefficientCoefficient = 0;
            double _CurCapacityPercent = CurCapacityPercent;
            double outDBT = 0;

            double inDBT = 0;
            double outWBT = 0;
            double inWBT = 0;

            // All six design temperatures are converted with the temperature unit setting before
            // any lookup.
            double coolOdDBT = ObjectExtensions.ToInputUnit2(_Floor.OutDBT_C, UnitCode.TemperatureUnit);
            double coolInDBT = ObjectExtensions.ToInputUnit2(_Floor.InDBT_C, UnitCode.TemperatureUnit);
            double coolInWBT = ObjectExtensions.ToInputUnit2(_Floor.InWBT_C, UnitCode.TemperatureUnit);

            double heatOdDBT = ObjectExtensions.ToInputUnit2(_Floor.OutDBT_H, UnitCode.TemperatureUnit);
            double heatOdWBT = ObjectExtensions.ToInputUnit2(_Floor.OutWBT_H, UnitCode.TemperatureUnit);
            double heatInDBT = ObjectExtensions.ToInputUnit2(_Floor.InDBT_H, UnitCode.TemperatureUnit);

            // Cooling keys are the capacity rate, outdoor dry bulb and indoor wet bulb; heating
            // keys are the rate, outdoor wet bulb and indoor dry bulb.
            if (type == 1)
            {
                outDBT = coolOdDBT;
                inDBT = coolInDBT;
                inWBT = coolInWBT;
            }
            else if (type == 2)
            {

                inDBT = heatInDBT;
                outDBT = heatOdDBT;
                outWBT = heatOdWBT;
            }
            // The two coefficient tables and the seven key tables are loaded once into static
            // fields; both the cooling and the heating key tables are built on the first call
            // whatever the type.
            if (HeatingMatchCoefficientDt == null)
                HeatingMatchCoefficientDt = HeatingMatchCoefficientHelper.GetHeatingMatchCoefficient();
            if (CollingMatchCoefficientDt == null)
                CollingMatchCoefficientDt = CoolingMatchCoefficientHelper.GetCoolingMatchCoefficient();

            if (DistributionRate_C_Dt == null)
            {
                // Each key table comes from a delimited list under the Cool or Heat node of the
                // XML file, split on split_Char with empty entries dropped and turned into a
                // DataTable.
                DistributionRate_C_Dt = Utiltity.ArrayConvertToDatatable(GetXML("Cool", "DistributionRate").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }
            if (Odoor_DBT_C_Dt == null)
            {
                Odoor_DBT_C_Dt = Utiltity.ArrayConvertToDatatable(GetXML("Cool", "Odoor_DBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }
            if (InWBT_C_Dt == null)
            {
                InWBT_C_Dt = Utiltity.ArrayConvertToDatatable(GetXML("Cool", "InWBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }

            if (type == 1)
            {
                // Each raw value goes through Utiltity.GetValue with its key table and the result
                // replaces it as the select key; the last argument is 2 for the rate, 1 for
                // outdoor dry bulb and 2 for indoor wet bulb.
                _CurCapacityPercent = Utiltity.GetValue(DistributionRate_C_Dt, CurCapacityPercent, 2);
                outDBT = Utiltity.GetValue(Odoor_DBT_C_Dt, outDBT, 1);
                inWBT = Utiltity.GetValue(InWBT_C_Dt, inWBT, 2);
                Console.WriteLine("****制冷修正系数A*****配置率+" + _CurCapacityPercent + "室外干球：" + outDBT + "室内湿球：" + inWBT);
            }

            if (DistributionRate_H_Dt == null)
            {
                DistributionRate_H_Dt = Utiltity.ArrayConvertToDatatable(GetXML("Heat", "DistributionRate").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }
            if (Odoor_DBT_H_Dt == null)
            {
                Odoor_DBT_H_Dt = Utiltity.ArrayConvertToDatatable(GetXML("Heat", "Odoor_DBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }
            if (Odoor_WBT_H_Dt == null)
            {
                Odoor_WBT_H_Dt = Utiltity.ArrayConvertToDatatable(GetXML("Heat", "Odoor_WBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }
            if (InDBT_H_Dt == null)
            {
                InDBT_H_Dt = Utiltity.ArrayConvertToDatatable(GetXML("Heat", "InDBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            }
            if (type == 2)
            {
                // For heating the rate, outdoor dry bulb and outdoor wet bulb take 2 as the last
                // argument and indoor dry bulb takes 1.
                _CurCapacityPercent = Utiltity.GetValue(DistributionRate_H_Dt, CurCapacityPercent, 2);
                outDBT = Utiltity.GetValue(Odoor_DBT_H_Dt, outDBT, 2);
                outWBT = Utiltity.GetValue(Odoor_WBT_H_Dt, outWBT, 2);
                inDBT = Utiltity.GetValue(InDBT_H_Dt, inDBT, 1);
                Console.WriteLine("****制热修正系数A*****配置率+" + _CurCapacityPercent + "室外湿球：" + outWBT + "室内干球：" + inDBT);
            }

            DataRow[] drs;
            if (type == 1)
            {
                // Numbers are formatted by DTConvertNumberString before going into the filter; the
                // cooling indoor wet bulb is compared with the InDBT column, and only the first
                // matching row is read.
                drs = CollingMatchCoefficientDt.Select("DistributionRate = "
                    + Utiltity.DTConvertNumberString(_CurCapacityPercent)
                    + " and Odoor_DBT = "
                    + Utiltity.DTConvertNumberString(outDBT)
                    + " and InDBT = "
                    + Utiltity.DTConvertNumberString(inWBT)
                    );

                if (drs.Count() > 0)
                {
                    matchCoefficientCoefficient = Utiltity.ConvertDouble(drs.First()["TC"]);
                    // flag 2 reads the PI column instead of TC; any other flag keeps TC.
                    if (flag == 2) matchCoefficientCoefficient = Utiltity.ConvertDouble(drs.First()["PI"]);
                }
                Console.WriteLine("****制冷修正系数A*****" + matchCoefficientCoefficient);
            }
            else if (type == 2)
            {
                drs = HeatingMatchCoefficientDt.Select("DistributionRate = "
                    + Utiltity.DTConvertNumberString(_CurCapacityPercent)
                    + "and  Odoor_WBT = "
                    + Utiltity.DTConvertNumberString(outWBT)
                    + " and InDBT= "
                    + Utiltity.DTConvertNumberString(inDBT)
                    );
                if (drs.Count() > 0)
                {
                    matchCoefficientCoefficient = Utiltity.ConvertDouble(drs.First()["TC"]);
                    if (flag == 2) matchCoefficientCoefficient = Utiltity.ConvertDouble(drs.First()["PI"]);
                }
                Console.WriteLine("****制热修正系数A*****" + matchCoefficientCoefficient);
            }
            return matchCoefficientCoefficient;
        }

        /// <summary>
        /// 获得室内外高差系数
        /// </summary>
        /// <param name="isCool">1默认制冷，2制热</param>
        public static double GetFallHeightCoefficien(Floor floor, int isCool, db5DataSet.odusRow odusRow)
        {
            // Takes the height with the larger magnitude and keeps its sign, using MaxFallHeight
            // on a tie; e.g. Max 10 and Min -15 give 10 - 15 = -5 < 0, so -15 is used.
            double fallHeight = Math.Abs(floor.MaxFallHeight) - Math.Abs(floor.MinFallHeight) >= 0 ? floor.MaxFallHeight : floor.MinFallHeight;
            double pipeLength = Utiltity.ConvertDouble(floor.PipingMaxLength, 2);

            // Both lengths are converted with the length unit setting before they are passed
            // through the key tables.
            fallHeight = fallHeight.ToInputUnit2(UnitCode.LengthUnit);
            pipeLength = pipeLength.ToInputUnit2(UnitCode.LengthUnit);

            double fallHeightCoeff = 0;

            /// 当前设选择的室外机能力
            double odusRowCap = odusRow.CoolCap;
            // Isstarded above 2 is treated as 0 for the database tables; the XML node is Drop1 or
            // Drop2 for values 1 and 2 and Drop0 otherwise, while a negative value goes to
            // GetDataByType unchanged.
            int islaced = floor.Isstarded > 2 ? 0 : floor.Isstarded;
            // The cooling and heating tables and the three XML key tables are rebuilt on every
            // call, overwriting the shared fields, although only one mode is queried.
            HeatingFallHeightCoefficienDt = HeatingFallHeightCoefficienHelper.GetDataByType(islaced);
            CoolingFallHeightCoefficienDt = CoolingFallHeightCoefficienHelper.GetDataByType(islaced);


            string Node = "Drop" + ((floor.Isstarded == 1 || floor.Isstarded == 2) ? floor.Isstarded : 0);
            FallHeight_Dt = Utiltity.ArrayConvertToDatatable(GetXML(Node, "FallHeight").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            PipeLength_Dt = Utiltity.ArrayConvertToDatatable(GetXML(Node, "PipeLength").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            Capacity_Dt = Utiltity.ArrayConvertToDatatable(GetXML(Node, "CapacityOption").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            fallHeight = Utiltity.GetValue(FallHeight_Dt, fallHeight, 1);
            pipeLength = Utiltity.GetValue(PipeLength_Dt, pipeLength, 1);
            odusRowCap = odusRowCap.ToInputUnit2(UnitCode.CapacityUnit);
            // The outdoor cooling capacity is used for both modes; after unit conversion it is
            // scaled by 10, e.g. 22.4 becomes 224, before the capacity key table lookup.
            odusRowCap *= 10;//换算成马力，DB中都是马力单位
            odusRowCap = Utiltity.GetValue(Capacity_Dt, odusRowCap, 1);

            // A row must equal both the height and the pipe-length keys and match the capacity
            // condition.
            String queryCondition = " FallHeight = " + Utiltity.DTConvertNumberString(fallHeight) + " and PipeLength = " + Utiltity.DTConvertNumberString(pipeLength);
            String subQueryCondition = "Capacity='" + Utiltity.DTConvertNumberString(odusRowCap) + "' ";
            DataRow[] drs;
            if (isCool == 1)
            {
                // When Capacity is stored as text, a cell listing capacities between pipes also
                // matches, e.g. "|224|280|" matches key 224; a numeric column is tested only for
                // equality. Any other isCool value, like no matching row, returns 0.
                subQueryCondition += CoolingFallHeightCoefficienDt.Columns["Capacity"].DataType == typeof(string) ? (" or Capacity like '%|" + Utiltity.DTConvertNumberString(odusRowCap) + "|%' ") : ("");
                queryCondition += " and (" + subQueryCondition + ")";
                drs = CoolingFallHeightCoefficienDt.Select(queryCondition);
                if (drs.Length > 0)
                    fallHeightCoeff = Utiltity.ConvertDouble(drs.First()["Coefficien"]);
            }
            else if (isCool == 2)
            {
                subQueryCondition += HeatingFallHeightCoefficienDt.Columns["Capacity"].DataType == typeof(string) ? (" or Capacity like '%|" + Utiltity.DTConvertNumberString(odusRowCap) + "|%' ") : ("");
                queryCondition += " and (" + subQueryCondition + ")";
                drs = HeatingFallHeightCoefficienDt.Select(queryCondition);
                if (drs.Length > 0)
                    fallHeightCoeff = Utiltity.ConvertDouble(drs.First()["Coefficien"]);
            }

            return fallHeightCoeff;
        }

        /// <summary>
        /// Same lookup as GetFallHeightCoefficien, but the height difference and pipe length come
        /// from the caller instead of the floor, so no larger-magnitude choice is made and the
        /// values are converted and looked up as given.
        /// </summary>
        public static double GetIDUFallHeightCoefficien(Floor floor, int isCool, double fallHeight, double pipeLength, db5DataSet.odusRow odusRow)
        {
            fallHeight = fallHeight.ToInputUnit2(UnitCode.LengthUnit);
            pipeLength = pipeLength.ToInputUnit2(UnitCode.LengthUnit);

            double fallHeightCoeff = 0;

            /// 当前设选择的室外机能力
            double odusRowCap = odusRow.CoolCap;
            // Same Isstarded mapping and per-call table rebuild as the floor-level method.
            int islaced = floor.Isstarded > 2 ? 0 : floor.Isstarded;
            HeatingFallHeightCoefficienDt = HeatingFallHeightCoefficienHelper.GetDataByType(islaced);
            CoolingFallHeightCoefficienDt = CoolingFallHeightCoefficienHelper.GetDataByType(islaced);


            string Node = "Drop" + ((floor.Isstarded == 1 || floor.Isstarded == 2) ? floor.Isstarded : 0);
            FallHeight_Dt = Utiltity.ArrayConvertToDatatable(GetXML(Node, "FallHeight").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            PipeLength_Dt = Utiltity.ArrayConvertToDatatable(GetXML(Node, "PipeLength").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            Capacity_Dt = Utiltity.ArrayConvertToDatatable(GetXML(Node, "CapacityOption").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));
            fallHeight = Utiltity.GetValue(FallHeight_Dt, fallHeight, 1);
            pipeLength = Utiltity.GetValue(PipeLength_Dt, pipeLength, 1);
            odusRowCap = odusRowCap.ToInputUnit2(UnitCode.CapacityUnit);
            // The converted cooling capacity is scaled by 10 here as well before the capacity key
            // table lookup.
            odusRowCap *= 10;//换算成匹，DB中都是匹；

            odusRowCap = Utiltity.GetValue(Capacity_Dt, odusRowCap, 1);

            String queryCondition = " FallHeight = " + Utiltity.DTConvertNumberString(fallHeight) + " and PipeLength = " + Utiltity.DTConvertNumberString(pipeLength);
            String subQueryCondition = "Capacity='" + Utiltity.DTConvertNumberString(odusRowCap) + "' ";
            DataRow[] drs;
            if (isCool == 1)
            {
                // The text-column capacity match, the choice of table by isCool and the 0 result
                // for no match all work as in the floor-level method.
                subQueryCondition += CoolingFallHeightCoefficienDt.Columns["Capacity"].DataType == typeof(string) ? (" or Capacity like '%|" + Utiltity.DTConvertNumberString(odusRowCap) + "|%' ") : ("");
                queryCondition += " and (" + subQueryCondition + ")";
                drs = CoolingFallHeightCoefficienDt.Select(queryCondition);
                if (drs.Length > 0)
                    fallHeightCoeff = Utiltity.ConvertDouble(drs.First()["Coefficien"]);
            }
            else if (isCool == 2)
            {
                subQueryCondition += HeatingFallHeightCoefficienDt.Columns["Capacity"].DataType == typeof(string) ? (" or Capacity like '%|" + Utiltity.DTConvertNumberString(odusRowCap) + "|%' ") : ("");
                queryCondition += " and (" + subQueryCondition + ")";
                drs = HeatingFallHeightCoefficienDt.Select(queryCondition);
                if (drs.Length > 0)
                    fallHeightCoeff = Utiltity.ConvertDouble(drs.First()["Coefficien"]);
            }

            return fallHeightCoeff;
        }
    }
}
