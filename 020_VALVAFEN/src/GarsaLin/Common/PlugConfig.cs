/*
 * Switches on client-specific indoor-unit behaviour for a floor, driven by an XML file in the
 * application folder. IsActive loads that file once into a shared static document. It returns true
 * only when the file's apply-area id equals the local area setting and the floor's outdoor series
 * appears in the file's series list. The other methods gate their work on this check. When it is
 * active, AutoReplaceIDUS asks the user, re-recommends indoor units room by room and lets
 * AutoConnLine wire each room's new units in after the existing ones. It then re-picks mode
 * converter models and flags unsuitable indoor units.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using VALVAFEN;
using IxdaRa;
using AlteVan;
using GarsaLin.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using AlteVan.db5DataSetTableAdapters;
using VALVAFEN.ACSystem;

namespace GarsaLin.Common
{
    /// <summary>
    /// 用于客户端特有功能的显示与操作
    /// </summary>
    public static class PlugConfig
    {
        /// <summary>
        /// This path is relative to the application base directory; PlugPath below joins the two
        /// once, when the class is first used.
        /// </summary>
        private static string _PlugPath = @"xml\PlugConfig.xml";
        private static string PlugPath = string.Format(@"{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _PlugPath);
        /// <summary>
        /// IsActive loads this on its first call that finds the file and a non-null floor, then
        /// keeps it for the rest of the process, so later edits to the file are not reread.
        /// </summary>
        private static XDocument PlugXML;

        /// <summary>
        /// Returns the local area setting as a string unless the plugin is active for this floor,
        /// in which case the file's IDUSAreaID wins. PlugXML is non-null on that path because
        /// IsActive only returns true after loading it.
        /// </summary>
        public static string GetAreaIDFromPlugConfig(Floor floor)
        {
            string areaId = LocalSetting.SettingPar.AREA.ToString();
            if (IsActive(floor))
            {
                XElement xml = PlugXML.Element("root");
                areaId = xml.Element("IDUSAreaID").Value;
            }
            return areaId;
        }

        /// <summary>
        /// 根据楼层所使用的设备判断插件是否处于启用状态
        /// </summary>
        /// <returns>插件是否启用</returns>
        public static bool IsActive(Floor floor)
        {
            // This is compared as text with the file's ApplyAreaID, so "3" does not equal "03".
            string areaId = LocalSetting.SettingPar.AREA.ToString();
            //插件文件不存在则跳出
            if (!File.Exists(PlugPath) || floor == null)
                return false; ;

            if (PlugXML == null)
            {
                PlugXML = XDocument.Load(PlugPath);
            }
            // The root, ApplyAreaID and ApplyODUSSeriesID elements must all exist: Element returns
            // null for a missing name, and reading Value on null throws NullReferenceException to
            // the caller.
            XElement xml = PlugXML.Element("root");

            string applyAreaID = xml.Element("ApplyAreaID").Value;
            // Example: a list "3, 5;12" splits on each run of non-digits into "3", "5" and "12",
            // so a floor with series 5 matches.
            string applyList = xml.Element("ApplyODUSSeriesID").Value;
            string oDUSSeries = floor.OdusSeries.ToString();//楼层外机系列

            // The list is split into whole ids at any separator, so series "1" does not match a
            // list holding only "12".
            if (applyAreaID == areaId && System.Text.RegularExpressions.Regex.Split(applyList, @"\D+").Contains(oDUSSeries))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 检查新领内机是否支持新领外机
        /// </summary>
        public static bool CheckIDACSuitableForODAC(Floor floor)
        {
            // The result starts true, so an inactive plugin, or a floor whose units all pass,
            // returns true. Any failing unit makes it false, while the loop still goes on to flag
            // every other failing unit.
            bool result = true;
            string errorMsg = Localization.GetShonMsg("24058");
            if (IsActive(floor))
            {
                foreach (View_IDUS view in floor.AllViewIDUS)
                {
                    // This is a substring test on the selected model's Class: any class text
                    // containing the character 2 anywhere passes, such as "12" or "2A".
                    if (!view.GetSelectModelItem().Class.Contains("2"))
                    {
                        view.IN_Unit.ErrorMsg.Add(new UnitErrorMsg()
                        {
                            Id = 24058,
                            FloorId = floor.FloorId,
                            FloorName = floor.FloorName,
                            Content = errorMsg,
                            UnitType = 0
                        });
                        result = false;
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// 自动替换室内机
        /// </summary>
        public static void AutoReplaceIDUS(Floor floor, Resolution group)
        {
            
            // The question is asked before IsActive is checked, so it appears even for floors
            // where the plugin is off. Declining skips the replacement, but the suitability check
            // below still runs.
            DialogResult result = MessageBox.Show(Localization.GetShonMsg("24057"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            try
            {
                if (IsActive(floor) && result == DialogResult.Yes)
                {
                    // This is paired with ThreadManager.IsClose on both the normal path and in the
                    // catch, so an exception inside the loop still reaches the closing call.
                    ThreadManager.OpenThread();

                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {

                        if (room.IDACUnitList.Count > 0)
                        {
                            //天井吊顶机忽略
                            if (room.IDACUnitList[0].Serial == "UpperWallMounted")
                            {
                                continue;
                            }
                            //手动选择的时候忽略
                            if (room.ListViewIDUS[0].IsHandChoose)
                            {
                                continue;
                            }
                            //记录原有的内机ID
                            List<Guid> lstGUIDOfIdus = new List<Guid>();
                            foreach (VALVAFEN.ACSystem.IDACUnit unit in room.IDACUnitList)
                            {
                                // Ids are captured before re-recommending so AutoConnLine can tell
                                // the room's previous units, whose ids are in this list, from the
                                // units the recommendation adds.
                                lstGUIDOfIdus.Add(unit.UnitId);
                                //清空推荐时的判断信息
                                unit.ErrorMsg.Clear();
                            }
                            //重新推荐替换内机
                            View_Common.AutoRecommandIDUS(true, floor, group, room, null);
                            //同一个房间的内机能力重新填入
                            View_Common.FillIdusCap(room);
                            //连管
                            AutoConnLine(floor, room, lstGUIDOfIdus);
                        }

                    }
                    //重新计算模式转换器
                    AutoModifyModeConvertModel(floor);
                }

                // Reached whether or not the user agreed and whether or not the plugin is active;
                // when it is inactive this returns true without flagging anything.
                CheckIDACSuitableForODAC(floor);

                ThreadManager.IsClose();
            }
            catch (Exception e)
            {
                ThreadManager.IsClose();
                // Errors are logged, not rethrown, and rooms replaced before the failure keep
                // their new units.
                Logger.Write("拉美外机为认证系列，内机自动切换出问题" + e.Message);
            }

        }

        /// <summary>
        /// 自动连管
        /// </summary>
        public static void AutoConnLine(Floor _Floor, RoomUnit _RoomUnit, List<Guid> lstGUIDOfIdus)
        {
            //给view_Idus赋予内机
            foreach (VALVAFEN.ACSystem.IDACUnit _Unit in _RoomUnit.IDACUnitList)
            {
                // Rebinds each view to the unit object in IDACUnitList that carries the same id; a
                // view whose id has no match keeps its current unit.
                View_IDUS _viewIdus = _RoomUnit.ListViewIDUS.Find(p => p.IN_Unit.UnitId == _Unit.UnitId);
                if (_viewIdus != null)
                {
                    _viewIdus.IN_Unit = _Unit;
                }
            }
            //超过20台连接方式未知 不处理连接
            if (_RoomUnit.IDACUnitList.Count <= 20)
            {
                //开始连接室内机
                int j = 0;
                // This runs only for 20 units or fewer. j rises only from the first recorded unit
                // on, so while j > 0 it equals the current view's index and ListViewIDUS[j - 1] is
                // the view just before it. Example: with views [old A, new B, new C], A sets j to
                // 1, B links after A and sets j to 2, and C links after B. A new view met while j
                // is still 0 is passed over unlinked.
                foreach (View_IDUS _viewIdus in _RoomUnit.ListViewIDUS)
                {
                    if (lstGUIDOfIdus.Contains(_viewIdus.IN_Unit.UnitId))
                    {
                        j++;
                        continue;
                    }
                    if (j > 0)
                    {
                        Guid gUnitId = _viewIdus.IN_Unit.UnitId;
                        Guid gOldUnitId = _RoomUnit.ListViewIDUS[j - 1].IN_Unit.UnitId;
                        // Both units are looked up by id in IDACUnitList and written back into the
                        // two views below.
                        IDACUnit oldUnit = _RoomUnit.IDACUnitList.Find(p => p.UnitId == gOldUnitId);
                        IDACUnit unit = _RoomUnit.IDACUnitList.Find(p => p.UnitId == gUnitId);
                        View_IDUS oldViewIdu = _RoomUnit.ListViewIDUS[j - 1];
                        View_IDUS viewIdu = _viewIdus;
                        oldViewIdu.IN_Unit = oldUnit;
                        viewIdu.IN_Unit = unit;

                        //默认管长和支管弯头
                        if (oldViewIdu.BranchLength == 0) { oldViewIdu.BranchLength = ObjectExtensions.ToInputUnit(0d, UnitCode.LengthUnit, false, 2); }
                        if (oldViewIdu.CurveNum == 0) { oldViewIdu.CurveNum = 0; }

                        if (viewIdu.BranchLength == 0) { viewIdu.BranchLength = ObjectExtensions.ToInputUnit(0d, UnitCode.LengthUnit, false, 2); }
                        if (viewIdu.CurveNum == 0) { viewIdu.CurveNum = 0; }

                        //设置内机连接控制器
                        string areaID = GetAreaIDFromPlugConfig(_Floor);
                        ControllerHelper.SetIdacControllerList(viewIdu, areaID);
                        j++;
                        //上一台内机的连接设备
                        if (oldViewIdu.IN_Unit.connectPointList[0].tailUnit != null)
                        {
                            if (oldViewIdu.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branch")
                            {
                                foreach (VALVAFEN.ACSystem.BranchUnit branchUnit in _Floor.BranchUnitList)
                                {
                                    bool isBreak = false;
                                    foreach (VALVAFEN.ACSystem.ConnectPoint point in branchUnit.connectPointList)
                                    {
                                        // A branch's entrance points are skipped, so only its
                                        // outlet points can match; mode converters below are
                                        // treated the same way.
                                        if (point.Position != "entrance")
                                        {
                                            if (point.headPoint == oldViewIdu.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                            {
                                                // On the first match the floor's line list is
                                                // cleared, the line at that point is deleted, and a
                                                // new branch joining the previous and the new unit
                                                // is added there. isBreak then leaves both loops, so
                                                // only one point is rewired.
                                                branchUnit.HandMove = true;
                                                _Floor.conLineList.Clear();
                                                DrawConnectLines.DeleteConnectLineByConnectPoint(_Floor, View_Common.CurProjectInfo, point);
                                                FloorCalculator.AddNewBranchForIdacUnit(_Floor, View_Common.CurProjectInfo,_RoomUnit, oldUnit, unit, oldViewIdu, viewIdu, branchUnit, point);
                                                isBreak = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (isBreak) { break; }
                                }
                            }
                            else if (oldViewIdu.IN_Unit.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                            {
                                foreach (VALVAFEN.ACSystem.ModeConvertUnit modeConvertUnit in _Floor.ModeConvertUnitList)
                                {
                                    bool isBreak = false;
                                    foreach (VALVAFEN.ACSystem.ConnectPoint point in modeConvertUnit.connectPointList)
                                    {
                                        if (point.Position != "entrance")
                                        {
                                            if (point.headPoint == oldViewIdu.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                            {
                                                modeConvertUnit.HandMove = true;
                                                _Floor.conLineList.Clear();
                                                DrawConnectLines.DeleteConnectLineByConnectPoint(_Floor, View_Common.CurProjectInfo, point);
                                                FloorCalculator.AddNewBranchForIdacUnit(_Floor, View_Common.CurProjectInfo,_RoomUnit ,oldUnit, unit, oldViewIdu, viewIdu, modeConvertUnit, point);
                                                isBreak = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (isBreak) { break; }
                                }
                            }
                            else if (oldViewIdu.IN_Unit.connectPointList[0].tailUnit.conUnitName == "odac")
                            {
                                foreach (VALVAFEN.ACSystem.ODACUnit odacUnit in _Floor.ODACUnitList)
                                {
                                    bool isBreak = false;
                                    foreach (VALVAFEN.ACSystem.ConnectPoint point in odacUnit.connectPointList)
                                    {
                                        // Unlike the two cases above, every point of an outdoor
                                        // unit is tested and HandMove is not set.
                                        if (point.headPoint == oldViewIdu.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                        {
                                            _Floor.conLineList.Clear();
                                            DrawConnectLines.DeleteConnectLineByConnectPoint(_Floor, View_Common.CurProjectInfo, point);
                                            FloorCalculator.AddNewBranchForIdacUnit(_Floor, View_Common.CurProjectInfo,_RoomUnit ,oldUnit, unit, oldViewIdu, viewIdu, odacUnit, point);
                                            isBreak = true;
                                            break;
                                        }
                                    }
                                    if (isBreak) { break; }
                                }
                            }
                        }
                        continue;
                    }
                }
                //重新获取连接线
                DrawConnectLines.isGetConLineAgain = true;
            }

            //设置支管布局的的长度
            LocationHelper.RefleshLayout(View_Common.CurProjectInfo, _Floor);
            //管长数据刷
            PipingHelper.RefleshDataSource(_Floor);
            //检查模式转换器特殊情况
            FloorCalculator.CheckModeConvertWhenConnect(_Floor, View_Common.CurProjectInfo);
        }

        /// <summary>
        /// 自动修改模式转换器
        /// </summary>
        public static void AutoModifyModeConvertModel(Floor floor)
        {
            // Utiltity.ConvertInt turns the area id string into the number compared with each
            // row's AreaId.
            int AreaID = Utiltity.ConvertInt(GetAreaIDFromPlugConfig(floor));

            List<db5DataSet.ModeConverterModelRow> datasource = ModeConverterHelper.GetData();


            foreach (ModeConvertUnit unit in floor.ModeConvertUnitList)
            {
                try
                {
                    // Takes the first row for this area whose SplitCount equals the unit's
                    // MaxSplitCount; for example, area 3 and a unit with 4 splits picks the first
                    // row with AreaId 3 and SplitCount 4. With no such row First throws, and the
                    // catch logs it, leaves that unit's model unchanged and moves on to the next
                    // unit.
                    unit.Model = datasource.Where(p => p.AreaId == AreaID && p.SplitCount == unit.MaxSplitCount).First().Model;
                }
                catch (Exception e)
                {
                    Logger.Write("插件化处理：自动修改模式转换器失败" + e.Message);
                }

            }
        }

    }

}
