/*
 * Supports fast air-conditioning selection. It adds rectangular rooms with area-based cooling
 * loads to a floor, turns every floor's rooms into load records collected in
 * FastACUtil.acRoomList, then runs equipment selection and writes the chosen outdoor and indoor
 * models back onto the project's units. Static lists are shared across calls and cleared at the
 * start of FastSelectorCalc. linkSystemList and MaterialList hold one entry per system and are
 * paired with selection results by position. Errors from selection, indoor-count checks and pipe
 * selection accumulate in AllSelectorError, with the affected system numbers in systemNumList,
 * while pipe, branch and wire quantities are tallied by walking each link tree recursively.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxdaRa;
using VALVAFEN.Project;
using VALVAFEN.ACSystem;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 快速选型时创建房间信息相关的逻辑
    /// </summary>
    public class FastRoomUtil
    {

        /// <summary>
        /// Link systems built by FastSelectorCalc, one per load system in the order of
        /// burthenHouse.Systems; FastSelectBranchSystem reads them back by position, so their order
        /// must match the order of the selected systems.
        /// </summary>
        private static List<LinkSystem> linkSystemList = new List<LinkSystem>();

        /// <summary>
        /// System numbers that produced an error; one entry is added per error message, so a system
        /// can appear several times, and FastSelectorCalc resets the devices of each listed system.
        /// </summary>
        public static List<string> systemNumList = new List<string>(); 

        /// <summary>
        /// One Material per system, created in the same iteration as the matching linkSystemList
        /// entry so both lists share an index; the recursive tally fills it with that system's
        /// tubes, branches and wires.
        /// </summary>
        public static List<Material> MaterialList = new List<Material>();

        //总的模型楼，存储所有的空调系统
        public static ModelHouse modelHouse = null;

        //总的空调选型错误信息        
        public static List<string> AllSelectorError = new List<string>();

        /// <summary>
        /// 快速选型创建房间模型
        /// </summary>
        /// <param name="roomType"></param>
        /// <returns></returns>
        public static RoomUnit FastGetRoomSort(string roomType, float Area, float PerCoolCap, Floor currChooseFloor)
        {

            // Returns null when no floor is given or when any step throws; in the throwing case
            // the user is shown a message box and the exception is logged.
            try
            {
                //在当前的楼层中增加房间
                if (currChooseFloor != null)
                {
                    RoomUnit currChooseRoom = new RoomUnit();
                    currChooseRoom.floorNum = currChooseFloor.Num; //选中楼层的编号
                    // The floor's counter is incremented before use, so a counter at 3 gives the
                    // new room number 4; a room is identified by floorNum together with Num, which
                    // is how FastRevertModelToRoom later finds it.
                    currChooseFloor.RoomNum++;  //该户型新建一台室内机，名字计数加1
                    currChooseRoom.Num = currChooseFloor.RoomNum; //新的编号为该户型已创建数量
                    currChooseRoom.strRoomName = roomType;
                    currChooseRoom.UnitFlag = roomType;
                    currChooseRoom.Area = Area;
                    // Cooling load is per-area capacity times area, e.g. 0.15 over an area of 20
                    // gives 3.0; the same product is stored as CoolCharge, which
                    // FastGetBurthenRoom passes on as the room's cooling load.
                    currChooseRoom.CoolBurthen = PerCoolCap * Area;
                    // Heating load and heating charge are fixed at zero for rooms created here.
                    currChooseRoom.HeatBurthen = Area * 0;
                    currChooseRoom.CoolCharge = PerCoolCap * Area;
                    currChooseRoom.HeatCharge = Area * 0;

                    // Remaining layout properties get fixed defaults: rectangular shape, wall
                    // height 2800, unlocked and unselected, marked as neither ground nor top
                    // floor, and drawn at origin (100, 100).
                    currChooseRoom.RoomType = RoomTypeEnum.Rectangle;
                    currChooseRoom.WallHeight = 2800;
                    currChooseRoom.isLocked = false;
                    currChooseRoom.HasDoorLight = false;
                    currChooseRoom.IsFrameChoose = false;
                    currChooseRoom.IsMouseChoose = false;
                    currChooseRoom.IsOpenKitchen = false;
                    currChooseRoom.IsSouthward = false;
                    currChooseRoom.Underground = "非底层";
                    currChooseRoom.Top = "非顶层";
                    currChooseRoom.Origin = new System.Drawing.Point(100, 100);
                    // The room is added to the floor only after every field is set, and the same
                    // object is returned to the caller.
                    currChooseFloor.AllRoomUnit.Add(currChooseRoom);

                    return currChooseRoom;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("快速选型创建房间有问题.", "提示");
                VALVAFEN.Common.Logger.Write("快速选型FastRoomUtil中,创建房间模型有问题,FastGetRoomSort()." + e.ToString());
            }
            return null;
        }

        /// <summary>
        /// 获取单楼层的负荷
        /// </summary>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <returns></returns>
        private static BurthenHouse FastGetBurthenHouseByFloor(ProjectInfo project, Floor floor)
        {
            // Builds one load record per room and copies the current city's design temperatures
            // onto the house; if anything throws, the exception is logged and a house with the
            // same temperatures but Rooms set to null is returned instead.
            try
            {
                BurthenHouse house = new BurthenHouse();
                List<BurthenRoom> rooms = new List<BurthenRoom>();
                #region 势能储存

                // Record order follows floor.AllRoomUnit; a floor without rooms yields an empty
                // Rooms list rather than null.
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    rooms.Add(FastGetBurthenRoom(room));
                }

                #endregion
                // Indoor and outdoor dry-bulb and wet-bulb temperatures for cooling and heating
                // come from the shared BurthenParameter instance and are copied field by field.
                BallTemperature tem = BurthenCalculator.BurthenParameter.GetInstance().GetBallTempByCity();
                //将气象参数保存到楼模型中
                house.CoolOutDbTem = tem.CoolOutDbTem;
                house.CoolOutWbTem = tem.CoolOutWbTem;
                house.CoolInDbTem = tem.CoolInDbTem;
                house.CoolInWbTem = tem.CoolInWbTem;

                house.HeatOutDbTem = tem.HeatOutDbTem;
                house.HeatOutWbTem = tem.HeatOutWbTem;
                house.HeatInDbTem = tem.HeatInDbTem;
                house.HeatInWbTem = tem.HeatInWbTem;

                house.Rooms = rooms;
                return house;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("快速选型FastRoomUtil中,单个房间模型负荷计算有问题,FastGetBurthenRoom()." + ex.ToString());
            }
            // Fallback path, reached only after an exception; the temperatures are fetched again
            // so the returned house still carries weather data.
            BallTemperature temp = BurthenCalculator.BurthenParameter.GetInstance().GetBallTempByCity();
            BurthenHouse burthenHouse = new BurthenHouse();
            burthenHouse.CoolOutDbTem = temp.CoolOutDbTem;
            burthenHouse.CoolOutWbTem = temp.CoolOutWbTem;
            burthenHouse.CoolInDbTem = temp.CoolInDbTem;
            burthenHouse.CoolInWbTem = temp.CoolInWbTem;
            burthenHouse.HeatOutDbTem = temp.HeatOutDbTem;
            burthenHouse.HeatOutWbTem = temp.HeatOutWbTem;
            burthenHouse.HeatInDbTem = temp.HeatInDbTem;
            burthenHouse.HeatInWbTem = temp.HeatInWbTem;
            burthenHouse.Rooms = null;

            return burthenHouse;
        }

        /// <summary>
        /// 获取单个房间的负荷
        /// </summary>
        /// <param name="room"></param>
        /// <returns></returns>
        private static BurthenRoom FastGetBurthenRoom(RoomUnit room)
        {
            // Maps a RoomUnit to a load record: the room number becomes both Name, as text, and
            // RoomNum, the room name becomes its use, and CoolCharge and HeatCharge become the
            // cooling and heating loads, with floor heating load zero.
            try
            {
                BurthenRoom model = new BurthenRoom
                {
                    Name = room.Num.ToString(),
                    IsInvalid = false,
                    RoomNum = room.Num,
                    FloorNum = room.floorNum,
                    Use = room.strRoomName,
                    Area = room.Area,
                    CoolBurthen = room.CoolCharge,
                    HeatBurthen = room.HeatCharge,
                    FloorHeatBurthen = 0


                };
                return model;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("快速选型FastRoomUtil中,单个房间模型负荷计算有问题,FastGetBurthenRoom()." + ex.ToString());
            }
            // On an exception a record is still produced for the room, flagged IsInvalid with all
            // loads zero, so the room is not silently dropped from the list.
            BurthenRoom burthenRoom = new BurthenRoom
            {                
                IsInvalid = true,
                RoomNum = room.Num,
                FloorNum = room.floorNum,
                Name = room.Num.ToString(),
                Use = room.strRoomName,
                Area = room.Area,
                CoolBurthen = 0,
                HeatBurthen = 0,
                FloorHeatBurthen = 0
            };
            return burthenRoom;
        }

        /// <summary>
        /// 快速选型负荷计算
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public static bool FastRoomBurthenCalc(ProjectInfo project)
        {
            // Rebuilds FastACUtil.acRoomList from scratch: it is cleared first, then each floor's
            // room records are appended in floor order; if an exception stops the loop, the list
            // keeps only the floors handled so far, and the user is shown a message.
            try
            {
                FastACUtil.acRoomList.Clear();

                foreach (Floor floor in project.AllFloor)
                {
                    //每个楼层的负荷
                    BurthenHouse burthenHouse = new BurthenHouse();
                    // The house from FastGetBurthenHouseByFloor replaces the empty one created
                    // just above; only its Rooms are used here.
                    burthenHouse = FastGetBurthenHouseByFloor(project, floor);
                    FastACUtil.acRoomList.AddRange(burthenHouse.Rooms); //将房间负荷增加到负荷列表中
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("快速选型计算房间负荷有问题,", "提示");
                VALVAFEN.Common.Logger.Write("快速选型FastRoomUtil中,房间模型负荷计算有问题,FastRoomBurthenCalc()." + ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// 快速选型,空调设备选型
        /// </summary>
        /// <returns></returns>
        public static bool FastSelectorCalc(ProjectInfo project)
        {
            // Returns true only when no exception occurred and no error message was collected;
            // when it returns false, AllSelectorError holds the reasons.
            try
            {
                //清空现有的错误提示
                BurthenCalc.MaterialList.Clear();

                // Shared result lists, including those held by BurthenCalc and ListViewMag, are
                // cleared first so a previous run's results cannot mix with this one; the index
                // pairing between linkSystemList and MaterialList depends on both starting empty.
                VALVAFEN.Project.ListViewMag.materialInfo.Clear();

                AllSelectorError.Clear();

                linkSystemList.Clear();

                MaterialList.Clear(); systemNumList.Clear();

                // A fresh ModelHouse is created each run; only systems that pass selection are
                // added to it later.
                modelHouse = new ModelHouse();
                BurthenHouse burthenHouse = new BurthenHouse();
                // The load house carries the same city design temperatures as the per-floor
                // houses, plus the systems that FastACUtil.SetBurthenSystem groups from the
                // project.
                BallTemperature ball = BurthenCalculator.BurthenParameter.GetInstance().GetBallTempByCity();

                burthenHouse.CoolOutDbTem = ball.CoolOutDbTem;
                burthenHouse.CoolOutWbTem = ball.CoolOutWbTem;
                burthenHouse.CoolInDbTem = ball.CoolInDbTem;
                burthenHouse.CoolInWbTem = ball.CoolInWbTem;
                burthenHouse.HeatOutDbTem = ball.HeatOutDbTem;
                burthenHouse.HeatOutWbTem = ball.HeatOutWbTem;
                burthenHouse.HeatInDbTem = ball.HeatInDbTem;
                burthenHouse.HeatInWbTem = ball.HeatInWbTem;
                burthenHouse.Systems = FastACUtil.SetBurthenSystem(project);

                //先获取到所有的系统
                //快速选型先给系统添加连管
                foreach (BurthenSystem bs in burthenHouse.Systems)
                {
                    // For each system an empty LinkSystem is filled in place with its minimum
                    // connection layout, and a Material tagged with the system number is created;
                    // both are appended in the same iteration, so entry i of each list belongs to
                    // system i.
                    LinkSystem linkSys = new LinkSystem();
                    FastACUtil.GetLinkSystemRelatedFall(project, bs.AcSystemNum, linkSys); //快速选型连接线使用的是最小连接线
                    linkSystemList.Add(linkSys);
                    Material material = new Material();
                    material.sysNum = bs.AcSystemNum;
                    MaterialList.Add(material);
                }

                //获取到所有的系统匹配
                ModelHouse selectedHouse = null;

                // listIndex walks linkSystemList alongside the selected systems, so the n-th
                // selected system is paired with the n-th link system; this holds only while
                // selection keeps the system order of burthenHouse.Systems.
                int listIndex = 0;

                //选型完成之后给系统添加outdoor对象和Outdoor的Link（outdoorCell）
                foreach (ModelSystem sys in selectedHouse.Systems)
                {
                    ModelSystem modelSystem = sys;
                    // The selected outdoor model and series are attached to the link system's
                    // outdoor node, which FastSelectBranchSystem later hands to
                    // FastRevertMaterialInfo as the start of the material walk.
                    LinkSystem linkSys = linkSystemList[listIndex];
                    //添加outdoor到link对象上
                    LinkOutdoor linkOutdoor = new LinkOutdoor();
                    linkOutdoor.Outdoor = modelSystem.Outdoor;
                    linkOutdoor.OutdoorSerial = modelSystem.OutdoorSerial;
                    //给系统添加Outdoor的Link（outdoorCell）
                    linkSys.LinkOutdoor = linkOutdoor;

                    //快速选型创建连接线，这里也使用最小连接的连线方式
                    FastACUtil.FastBuildWholeLinkSystem(project, modelSystem, ref linkSys);
                    listIndex++;
                }

                // The index is reset because the second pass walks the same systems again from the
                // start.
                listIndex = 0;
                //然后是将型号复制到room设备中，收集错误信息
                foreach (ModelSystem sys in selectedHouse.Systems)
                {
                    ModelSystem modelSystem = sys;
                    try
                    {
                        // A system with selection errors adds one message per error, prefixed with
                        // its system number, and adds its number once per error; it is left out of
                        // modelHouse and its models are not copied back to the project's units.
                        if (modelSystem.SelectionInfo.HasError)
                        {
                            foreach (HcacError error in modelSystem.SelectionInfo.Errors)
                            {
                                string errorInfo = "系统(" + modelSystem.SystemNum + "):";
                                errorInfo = errorInfo + error.Content;
                                AllSelectorError.Add(errorInfo);
                                systemNumList.Add(modelSystem.SystemNum);
                            }
                            listIndex++;
                            continue;
                        }

                        // Only error-free systems reach this point; they join the result house,
                        // and the write-back that follows can still add an indoor-count error for
                        // them.
                        modelHouse.Systems.Add(modelSystem);
                        FastRevertModelToRoom(project, modelSystem);
                    }
                    catch
                    {
                        // Any exception while handling one system becomes a generic
                        // equipment-selection error for that system, and the loop moves on to the
                        // next system.
                        string errorInfo = "系统(" + modelSystem.SystemNum + "):";
                        errorInfo = errorInfo + "空调设备选型有误!";
                        AllSelectorError.Add(errorInfo);
                        systemNumList.Add(modelSystem.SystemNum);
                        listIndex++;
                    }

                }

                // Pipe and branch selection is checked after equipment, using the link systems
                // built above, and appends to the same two error lists.
                FastSelectBranchSystem(selectedHouse);

                // Every collected system number, duplicates included, gets its device models reset
                // through DrawConnectLines, so a system listed twice is reset twice.
                if (systemNumList.Count > 0)
                {
                    foreach (string s in systemNumList)
                    {
                        DrawConnectLines.ResetDeviceModel(project, s);
                    }
                }

                // Errors from any step above, including the indoor-count check during write-back
                // and the pipe checks, make the result false.
                if (AllSelectorError.Count > 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("快速选型FastRoomUtil中,空调选型过程有问题,FastSelectorCalc()." + ex.ToString());
            }
            return false;

        }

        /// <summary>
        /// 快速选型，当连接管有问题之后，只能把分歧管和连接管选中，辅料还要重新算
        /// </summary>
        /// <param name="model"></param>
        private static void FastSelectBranchSystem(ModelHouse model)
        {
            // Pairs each system with linkSystemList and MaterialList by position; every path
            // through the loop body, including the error and exception paths, advances listIndex
            // exactly once, which keeps the pairing aligned for the systems that follow.
            try
            {
                int listIndex = 0;
                foreach (ModelSystem sys in model.Systems)
                {
                    ModelSystem modelSystem = sys;
                    try
                    {
                        // Systems whose pipe selection reported errors contribute their messages
                        // and get no material tally, so their Material keeps no tube, branch or
                        // wire entries from this run.
                        if (linkSystemList[listIndex].SelectionInfo.HasError)
                        {
                            foreach (HcacError error in linkSystemList[listIndex].SelectionInfo.Errors)
                            {
                                string errorInfo = "系统(" + modelSystem.SystemNum + "):";
                                errorInfo = errorInfo + error.Content;
                                AllSelectorError.Add(errorInfo);
                                systemNumList.Add(modelSystem.SystemNum);
                            }
                            listIndex++;
                            continue;
                        }

                        Material linkMaterial = MaterialList[listIndex];
                        // The tally starts at the system's outdoor link and walks its whole tree
                        // of tubes, branches and indoor links.
                        FastRevertMaterialInfo(linkSystemList[listIndex].LinkOutdoor, ref linkMaterial);
                        listIndex++;
                    }
                    catch
                    {
                        string errorInfo = "系统(" + modelSystem.SystemNum + "):";
                        errorInfo = errorInfo + "分歧管连接管选型有误!";
                        AllSelectorError.Add(errorInfo);
                        systemNumList.Add(modelSystem.SystemNum);
                        listIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("快速选型FastRoomUtil中,分歧管连接管选型过程有问题,FastSelectBranchSystem()." + ex.ToString());
            }
        }

        /// <summary>
        /// 快速选型房间获取内机个数
        /// </summary>
        /// <param name="room"></param>
        /// <returns></returns>
        public static int FastGetACCount(ProjectInfo project, RoomUnit room, IndoorSerial indoor)
        {
            //获取房间的负荷
            BurthenRoom burthen = FastGetBurthenRoom(room);
            burthen.IndoorSerial = indoor;
            try
            {
                ModelRoom modelRoom = null;
                if (modelRoom != null)
                {
                    return modelRoom.AdviceIndoorNum;

                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("快速选型FastRoomUtil中,获取单个房间的内机个数时有问题,FastGetACCount()." + ex.ToString());
            }
            return 1;
        }

        /// <summary>
        /// 快速选型
        /// 将空调设备类型按照系统的关系对应回去
        /// </summary>
        /// <param name="model"></param>
        private static void FastRevertModelToRoom(ProjectInfo project, ModelSystem sys)
        {
            // Writes one selected system back onto the project: first the outdoor model onto the
            // first outdoor unit with the same system number, searching floors in order, then each
            // selected room's indoor model onto that room's indoor units of the system.
            try
            {
                // The flag carries a match out of the inner loop so the floor loop stops too;
                // later floors are not searched once an outdoor unit has been updated.
                bool ODACFlag = false;
                foreach (Floor floor in project.AllFloor)
                {
                    Floor flr = floor;
                    #region 室外机相关的
                    foreach (ODACUnit od in flr.ODACUnitList)
                    {
                        ODACUnit odac = od;
                        if (odac.SystemNum == sys.SystemNum)
                        {
                            ODACFlag = true;
                            odac.Model = sys.Outdoor.Model;
                            break;
                        }
                    }
                    #endregion
                    if (ODACFlag) break;
                }
                //实现系统对应室外机的对应匹配
                foreach (ModelRoom room in sys.Rooms)
                {
                    // findFlag ends the search for this selected room once one of its indoor units
                    // has been given a model.
                    bool findFlag = false;

                    #region 室内机相关的
                    foreach (Floor floor in project.AllFloor)
                    {
                        Floor flr = floor;
                        // Rooms are matched by floor number and room number together, since each
                        // floor numbers its rooms with its own counter.
                        if (room.FloorNum != flr.Num) continue;
                        #region 对room进行操作

                        foreach (RoomUnit r in flr.AllRoomUnit)
                        {

                            for (int i = 0; i < r.IDACUnitList.Count; i++)
                            {
                                if (r.IDACUnitList[i].SystemNum == sys.SystemNum && r.Num == room.RoomNum)
                                {
                                    // Before any model is written, the number of this system's
                                    // indoor units placed in the room is compared with the advised
                                    // count; e.g. two units placed against an AdviceIndoorNum of 3
                                    // records an error naming the floor and room and stating that
                                    // 3 are needed.
                                    int CountIndoor = 0;
                                    foreach (IDACUnit id in r.IDACUnitList)
                                    {
                                        if (id.SystemNum == sys.SystemNum)
                                            CountIndoor = CountIndoor + 1;
                                    }
                                    if (CountIndoor != room.AdviceIndoorNum)
                                    {
                                        //提示用户选型后的空调内机数目与实际布置的不一致
                                        //不一致的话，无法继续布置连接线
                                        string errorInfo = flr.FloorName + "-" + r.UnitFlag + ":选型后的空调内机数目与布置不一致！";
                                        errorInfo = errorInfo + "实际需要数量为:" + room.AdviceIndoorNum.ToString();
                                        AllSelectorError.Add(errorInfo);
                                        systemNumList.Add(sys.SystemNum);
                                        // Returning here stops the write-back for all remaining
                                        // rooms of this system; rooms handled earlier keep the
                                        // models already assigned to them.
                                        return;
                                    }
                                }
                            }

                            // Every indoor unit of this system in the matched room gets the model
                            // of the first selected indoor; if the selection holds no indoors, the
                            // units stay unchanged and the search goes on.
                            foreach (IDACUnit id in r.IDACUnitList)
                            {
                                if (id.SystemNum == sys.SystemNum && r.Num == room.RoomNum)
                                {
                                    if (room.Indoors.Count > 0)
                                    {
                                        findFlag = true;
                                        id.Model = room.Indoors[0].Model;
                                    }
                                }
                            }
                            if (findFlag) break;

                        }

                        #endregion
                        if (findFlag) break;

                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("快速选型FastRoomUtil中,将空调设备按照系统的关系对应回去时有问题,FastRevertModelToRoom()." + ex.ToString());
            }
        }

        /// <summary>
        /// 快速选型
        /// 将系统中的所有需要计算出辅材的信息计算出来，给到system对象中
        /// </summary>
        /// <param name="system"></param>
        private static void FastRevertMaterialInfo(LinkOutdoor linkOutdoor, ref Material material)
        {
            // Only the outdoor link's FailTubes are read; each tube adds to the overall length and
            // the per-diameter totals, and when it leads on to another cell the recursive walk
            // continues from there, so one call covers the whole link tree of a system.
            try
            {
                //输入的system对象是已经完成了布线操作的，里面的data结构已经转化成了core需要的结构
                //首先计算出线材长度
                //在linkSystem当中只有Failure的管数组才是正确的连管长度，其他的管数组等等，包括Success数组都变成了“一对一”的长度
                foreach (LinkTube tube in linkOutdoor.FailTubes)
                {
                    #region 配线相关
                    //暂时一拖一，室外机一定都有配线
                    if (linkOutdoor.Wire != null)
                    {
                        // The outdoor wire is appended once for each tube in FailTubes, without
                        // the name check applied to indoor wires.
                        material.WireListForPrice.Add(linkOutdoor.Wire);
                    }
                    #endregion

                    #region 连管相关
                    //气全集管和液全集管，气全集管一定有，液全集管不一定有
                    CuTube copperTube = new CuTube();
                    float tubeLength = tube.Length;

                    // Every tube length is scaled by 1.3: a tube of length 10 adds 13 to
                    // totalityLength and 13 to the entries for its liquid and gas diameters.
                    material.totalityLength += tubeLength * 1.3f;
                    #region 液全集管
                    if (tube.LiquidTube != null)
                    {
                        // Entries are merged by diameter, not by object: if an entry of that
                        // diameter holds 6.5 and the new tube gives 13, the old entry is removed
                        // and the new tube's CuTube is added with 19.5; removal happens only after
                        // the search loop has exited, so the collection is never changed while it
                        // is being enumerated.
                        bool isExist = false;
                        float tempValue = tubeLength * 1.3f;
                        foreach (KeyValuePair<CuTube, float> cuTube in material.LiquidTubeListForPrice)
                        {
                            KeyValuePair<CuTube, float> cuTubeValue = cuTube;
                            if (cuTubeValue.Key.Diameter == tube.LiquidTube.Diameter)
                            {
                                //存在，以新的Key值重新加入，以前的那一组KeyValuePair移除
                                tempValue = tempValue + cuTubeValue.Value;
                                isExist = true;
                                copperTube = cuTubeValue.Key;
                                break;
                            }
                        }
                        if (isExist)
                        {
                            material.LiquidTubeListForPrice.Remove(copperTube);
                        }
                        material.LiquidTubeListForPrice.Add(tube.LiquidTube, tempValue);
                    }
                    #endregion

                    #region 气全集管
                    // The gas side merges the same way into GasTubeListForPrice; a tube with
                    // neither pipe adds only to totalityLength.
                    if (tube.GasTube != null)
                    {
                        bool isExist = false;
                        float tempValue = tubeLength * 1.3f;
                        foreach (KeyValuePair<CuTube, float> cuTube in material.GasTubeListForPrice)
                        {
                            KeyValuePair<CuTube, float> cuTubeValue = cuTube;
                            if (cuTubeValue.Key.Diameter == tube.GasTube.Diameter)
                            {
                                //存在，以新的Key值重新加入，以前的那一组KeyValuePair移除
                                tempValue = tempValue + cuTubeValue.Value;
                                isExist = true;
                                copperTube = cuTubeValue.Key;
                                break;
                            }
                        }
                        if (isExist)
                        {
                            material.GasTubeListForPrice.Remove(copperTube);
                        }
                        material.GasTubeListForPrice.Add(tube.GasTube, tempValue);
                    }
                    #endregion
                    #endregion
                    #region 配管相关
                    // A following cell is either a branch or an indoor link, and the recursive
                    // method tells them apart by whether it has children.
                    if (tube.FailCell != null)//说明管子接着过了分支器
                    {
                        FastRevertBranchMaterialInfo(tube.FailCell, ref material);
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FastRoomUtil类中，返回系统分歧管连管等辅料信息有异常;RevertMaterialInfo()." + ex.ToString());
            }
        }

        /// <summary>
        /// 判断索引和当前链接树是否能够取出存在的分支
        /// 设置一个递归，直到没有分支了
        /// </summary>
        /// <param name="type"></param>
        private static void FastRevertBranchMaterialInfo(EnergyCell energyCell, ref Material material)
        {
            // Depth-first walk from one cell: a cell without children is treated as an indoor link
            // and contributes only its wire, while a cell with children is treated as a branch,
            // counted by model, and its FailTubes are tallied before recursing into each tube's
            // next cell; an exception stops the walk below this cell and is logged.
            try
            {
                //递归结束：如果主变量没有子结构,直接返回配管信息
                if (!energyCell.HasChildren())//这表明到了尾巴尖，上一轮循环是最后一个分歧管
                {
                    // Indoor wires are added only if no wire with the same name is listed yet, so
                    // several indoor units sharing a wire type list it once.
                    LinkIndoor linkIndoor = energyCell as LinkIndoor;//EnergyCell是LinkIndoor的父类
                    if (linkIndoor.Wire != null)
                    {
                        bool linkWireIsExist = false;
                        foreach (AssistMaterial wire in material.WireListForPrice)
                        {
                            if (wire.Name == linkIndoor.Wire.Name)
                            {
                                linkWireIsExist = true;
                                break;
                            }
                        }
                        if (!linkWireIsExist)
                        {
                            material.WireListForPrice.Add(linkIndoor.Wire);
                        }
                    }
                    return;
                }

                #region 第二步：配管信息统计
                CuTube branchTube = new CuTube();
                // A cell with children is cast to LinkBranch; its branch fitting, when present, is
                // counted before its tubes.
                LinkBranch branch = energyCell as LinkBranch;
                Branch cellBranch = new Branch();
                if (branch.Branch != null)//当前分支器
                {
                    // Branch counts are merged by model: with 2 of a model already listed, the old
                    // entry is removed and the current Branch is added with count 3, while a new
                    // model starts at 1.
                    bool branchIsExist = false;
                    int branchCount = 1;
                    foreach (KeyValuePair<Branch, int> linkBranch in material.BranchListForPrice)
                    {
                        if (linkBranch.Key.Model == branch.Branch.Model)
                        {
                            branchCount = branchCount + linkBranch.Value;
                            branchIsExist = true;
                            cellBranch = linkBranch.Key;
                            break;
                        }
                    }
                    if (branchIsExist)
                    {
                        material.BranchListForPrice.Remove(cellBranch);
                    }
                    material.BranchListForPrice.Add(branch.Branch, branchCount);

                }

                foreach (LinkTube tube in branch.FailTubes)
                {                   
                    //气全集管和液全集管，气全集管一定有，液全集管不一定有
                    float tubeLength = tube.Length;
                    // The same 1.3 factor and diameter merging as on the outdoor side apply, so
                    // tubes after a branch add to the same per-diameter totals as the outdoor
                    // tubes.
                    material.totalityLength += tubeLength * 1.3f;
                    #region 液全集管
                    if (tube.LiquidTube != null)
                    {
                        bool isExist = false;
                        float tempValue = tubeLength * 1.3f;
                        foreach (KeyValuePair<CuTube, float> cuTube in material.LiquidTubeListForPrice)
                        {
                            KeyValuePair<CuTube, float> cuTubeValue = cuTube;
                            if (cuTubeValue.Key.Diameter == tube.LiquidTube.Diameter)
                            {
                                //存在，以新的Key值重新加入，以前的那一组KeyValuePair移除
                                tempValue = tempValue + cuTubeValue.Value;
                                isExist = true;
                                branchTube = cuTubeValue.Key;
                                break;
                            }
                        }
                        if (isExist)
                        {
                            material.LiquidTubeListForPrice.Remove(branchTube);
                        }
                        material.LiquidTubeListForPrice.Add(tube.LiquidTube, tempValue);
                    }
                    #endregion

                    #region 气全集管
                    if (tube.GasTube != null)
                    {
                        bool isExist = false;
                        float tempValue = tubeLength * 1.3f;
                        foreach (KeyValuePair<CuTube, float> cuTube in material.GasTubeListForPrice)
                        {
                            KeyValuePair<CuTube, float> cuTubeValue = cuTube;
                            if (cuTubeValue.Key.Diameter == tube.GasTube.Diameter)
                            {
                                //存在，以新的Key值重新加入，以前的那一组KeyValuePair移除
                                tempValue = tempValue + cuTubeValue.Value;
                                isExist = true;
                                branchTube = cuTubeValue.Key;
                                break;
                            }
                        }
                        if (isExist)
                        {
                            material.GasTubeListForPrice.Remove(branchTube);
                        }
                        material.GasTubeListForPrice.Add(tube.GasTube, tempValue);
                    }
                    #endregion

                    if (tube.FailCell != null)//说明管子接着过了分支器
                    {
                        // The recursion ends at cells without children or at tubes with no
                        // following cell.
                        FastRevertBranchMaterialInfo(tube.FailCell, ref material);
                    }
                }

                #endregion               
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FastRoomUtil类中，根据分歧管返回辅料信息有异常;RevertBranchMaterialInfo()." + ex.ToString());
            }
        }

    }
}
