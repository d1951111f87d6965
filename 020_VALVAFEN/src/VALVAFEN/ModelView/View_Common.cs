/*
 * Static helper hub for the indoor-unit selection view. CurProjectInfo and CurrentFloor are static
 * state that almost every method reads; other methods find the room or floor of a unit, add up
 * capacities over a floor's indoor views, and build localized name/value attribute tables from
 * data rows. AutoRecommandIDUS runs automatic model recommendation and branches on the view's
 * IsNewWind value. It filters candidate rows, then corrects the room's unit count and writes the
 * chosen row into each view through AutoCommandResult or AHUKit_SelectedHandler. Messages collect
 * in a StringBuilder that is returned; when bSilent is true, they are also attached to units as
 * UnitErrorMsg entries.
 */
#region Using Directives

using VALVAFEN.Common;
using VALVAFEN.Room;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using System;
using System.Collections.Generic;
using System.Linq;

using IxdaRa;
using RoomRow = AlteVan.db5DataSet.RoomRow;
using idusRow = AlteVan.db5DataSet.idusRow;
using KITModelRow = AlteVan.db5DataSet.KITModelRow;
using IdusPressureItemRow = AlteVan.db5DataSet.IdusPressureItemRow;
using System.Data;
using System.Drawing;
using System.Text;
using VALVAFEN.ACSystem;
using GarsaLin;
using GarsaLin.Common;
using VALVAFEN.Project;
using System.Text.RegularExpressions;
using VALVAFEN.Comm;
#endregion
namespace VALVAFEN.ModelView
{
    /// <summary>
    /// Holds only static members, so the current project and floor are shared by every caller. Set
    /// CurProjectInfo before calling the lookups, because they read CurProjectInfo.AllFloor without
    /// a null check.
    /// </summary>
    public class View_Common
    {
        #region current projectInfo  and floor
        public static HomeWork CurHomeWork { get; set; }
        //------------当前的projectInfo-----
        private static ProjectInfo _CurProjectInfo;
        /// <summary>
        /// The setter reads value.AllFloor outside its try block, so the assigned project must not
        /// be null.
        /// </summary>
        public static ProjectInfo CurProjectInfo
        {
            get
            {
                return _CurProjectInfo;
            }
            set
            {
                _CurProjectInfo = value;
                // Re-points _CurrentFloor to the floor in the new project that has the same
                // FloorId, so the current floor is the instance held in the project's own list. If
                // no floor matches, Find yields null and _CurrentFloor becomes null. If no floor
                // was current yet, the lambda throws, the catch swallows it, and _CurrentFloor
                // keeps its value.
                if (_CurProjectInfo.AllFloor.Count > 0)
                {
                    try
                    {
                        _CurrentFloor = _CurProjectInfo.AllFloor.Find(item => item.FloorId == _CurrentFloor.FloorId);
                    }
                    catch
                    {

                    }
                }
            }
       }
        //-------------当前选择的楼层-------
        private static Floor _CurrentFloor;
        /// <summary>
        /// Assigning also swaps the new object into CurProjectInfo.AllFloor at the slot of the
        /// floor with the same FloorId. The rest of the project then sees the same instance as
        /// CurrentFloor.
        /// </summary>
        public static Floor CurrentFloor
        {
            get
            {
                return _CurrentFloor;
            }
            set
            {
                _CurrentFloor = value;
                //直接用新值替换原有楼层
                try
                {
                    // Example with list [A, B, C] and a new B2 that has B's FloorId. Insert at
                    // index 1 gives [A, B2, B, C], and Remove(B) by reference gives [A, B2, C].
                    // Inserting before removing keeps the index valid. If no floor matches,
                    // IndexOf returns -1 and Insert throws; the catch leaves the list unchanged,
                    // but _CurrentFloor still holds the new value.
                    Floor _cf = _CurProjectInfo.AllFloor.Find(item => item.FloorId == _CurrentFloor.FloorId);

                    int i_index = _CurProjectInfo.AllFloor.IndexOf(_cf);

                    _CurProjectInfo.AllFloor.Insert(i_index, _CurrentFloor);
                    // If the assigned object is the one already in the list, Remove drops the
                    // first of the two identical references, and the list ends as it was.
                    _CurProjectInfo.AllFloor.Remove(_cf);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers that change it change the project. Returns
        /// null when no project is set.
        /// </summary>
        public static List<Floor> GetAllFloor()
        {
            return _CurProjectInfo == null ? null : _CurProjectInfo.AllFloor;
        }
        #endregion
        #region 方法
        /// <summary>
        /// 获取有效数据。
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static object GetOdusList(Floor floor)
        {
            // The floor's Frequency text goes through Utiltity.RemoveNotNumber before conversion,
            // and the heat-pump flag is narrowed to short. The outdoor series name is resolved
            // from the floor's OdusSeries id before the ODUSHelper query.
            short isHeat = (short)floor.IsHeatPump;
            double frequency = Utiltity.ConvertDouble(Utiltity.RemoveNotNumber(floor.Frequency));
            string koseries = OutdoorHelper.GetOdusSeriesByOutdoorId(floor.OdusSeries);
            return ODUSHelper.GetList(CurProjectInfo.IsChina,LocalSetting.SettingPar.AREA, koseries, frequency, isHeat, CurProjectInfo.IsMetric);
        }

        /// <summary>
        /// 根据室内机序列切换机型，改变UI显示。
        /// </summary>
        /// <param name="roomUnit"></param>
        /// <param name="theSerial"></param>
        public static void ChangeSerial(RoomUnit roomUnit, IndoorSerial theSerial)
        {
            // Does nothing for a null room, a null serial, or a room with no indoor units.
            if (
                roomUnit == null ||
                theSerial == null)
            {
                return;
            }
            if (roomUnit.IDACUnitList.Count < 1)
            {
                return;
            }
            // The first unit's ID stands for the whole room. If it already equals the target
            // serial's ID, nothing is rewritten, so every unit in a room is expected to share one
            // serial.
            if (theSerial.ID != roomUnit.IDACUnitList[0].ID)
            {
                foreach (IDACUnit idacUnit in roomUnit.IDACUnitList)
                {
                    idacUnit.ID = theSerial.ID;
                    idacUnit.Serial = theSerial.Serial;
                    idacUnit.SubSerial = theSerial.SubSerial;
                    idacUnit.SubSerialEN = theSerial.SubSerialEN;
                    idacUnit.ImgName = theSerial.ImgName;
                    // IsWindIDUS is a three-way code taken from the serial text: "NewWind" gives
                    // 1, "AHUKIT" gives 2, and anything else gives 0. The same mapping is applied
                    // to the views below, so the data units and the view units stay consistent.
                    if (theSerial.Serial == "NewWind")
                    {
                        idacUnit.IsWindIDUS = 1;
                    }
                    else if (theSerial.Serial == "AHUKIT")
                    {
                        idacUnit.IsWindIDUS = 2;
                    }
                    else
                    {
                        idacUnit.IsWindIDUS = 0;
                    }
                }
                foreach (View_IDUS item in roomUnit.ListViewIDUS)
                {
                    item.IN_Unit.ID = theSerial.ID;
                    item.IN_Unit.Serial = theSerial.Serial;
                    item.IN_Unit.SubSerial = theSerial.SubSerial;
                    item.IN_Unit.SubSerialEN = theSerial.SubSerialEN;
                    item.IN_Unit.ImgName = theSerial.ImgName;
                    if (theSerial.Serial == "NewWind")
                    {
                        item.IN_Unit.IsWindIDUS = 1;
                    }
                    else if (theSerial.Serial == "AHUKIT")
                    {
                        item.IN_Unit.IsWindIDUS = 2;
                    }
                    else
                    {
                        item.IN_Unit.IsWindIDUS = 0;
                    }
                    // The previously selected model row belonged to the old serial, so it is
                    // dropped. The view is left without a selection until a new recommendation is
                    // written.
                    item.SelectedModelItem.Rows.Clear();
                }
                // IsNewWind on each view repeats the 0/1/2 code. AutoRecommandIDUS,
                // FloorHasNewWind and FloorHasAHUKIT branch on this view-level copy, not on
                // IN_Unit.IsWindIDUS.
                if (theSerial.Serial == "NewWind")
                {
                    foreach (View_IDUS item in roomUnit.ListViewIDUS)
                    {
                        item.IsNewWind = 1;
                    }
                }
                else if (theSerial.Serial == "AHUKIT")
                {
                    foreach (View_IDUS item in roomUnit.ListViewIDUS)
                    {
                        item.IsNewWind = 2;
                    }
                }
                else
                {
                    foreach (View_IDUS item in roomUnit.ListViewIDUS)
                    {
                        item.IsNewWind = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 通过IDACUnit获取对应的RoomUnit  （同时并解决ODACUnit复制时RoomUnitId ，这个错误）
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static RoomUnit GetRoomUnitByIdus(IDACUnit unit)
        {
            // Scans floors in list order and returns the first room whose UnitId equals the unit's
            // RoomUnitId. The match may be on any floor, not only the current one, and the result
            // is null when no room matches.
            List<Floor> floors = CurProjectInfo.AllFloor;  
            if (floors != null)
            {
                foreach (Floor floor in floors)
                {
                    if (floor.AllRoomUnit.Count > 0)
                    {
                        List<RoomUnit> roomUnitList = floor.AllRoomUnit.Where(o => o.UnitId == unit.RoomUnitId).ToList();
                        if (roomUnitList != null && roomUnitList.Count > 0)
                        {
                            return floor.AllRoomUnit.Where(o => o.UnitId == unit.RoomUnitId).First<RoomUnit>();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 通过RoomUnit获取对应的Floor
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static Floor GetFloorUnitByRoom(RoomUnit unit)
        {
            List<Floor> floors = CurProjectInfo.AllFloor;            
            if (floors != null)
            {
                // The unit must belong to a floor in the project: First throws
                // InvalidOperationException when no FloorId matches. A null room passed in is
                // dereferenced inside the lambda as soon as any floor exists.
                return floors.Where(o => o.FloorId == unit.FloorId).ToList().First<Floor>();
            }
            else
                return null;
        }

        /// <summary>
        /// 通过室内机获取对应的楼层
        /// </summary>
        /// <param name="idus"></param>
        /// <returns></returns>
        public static Floor GetFloorByIdus(IDACUnit idus)
        {
            // Goes from unit to room to floor, so the unit's RoomUnitId must resolve to a room;
            // otherwise null is passed on to the floor lookup.
            return GetFloorUnitByRoom(GetRoomUnitByIdus(idus));
        }

        /// <summary>
        /// For outdoor units the FloorId stored on the unit is used directly, without a room step.
        /// First throws when no floor matches.
        /// </summary>
        public static Floor GetFloorByIdus(ODACUnit unit)
        {
            List<Floor> floors = CurProjectInfo.AllFloor;
            if (floors != null)
            {
                return floors.Where(o => o.FloorId == unit.FloorId).First<Floor>();
            }
            else
                return null;
        }

        /// <summary>
        /// 根据Unit获取中心区域的View_Idus
        /// </summary>
        /// <param name="room"></param>
        /// <param name="idacUnit"></param>
        /// <returns></returns>            
        public static View_IDUS GetIdusViewByIDACUnit(RoomUnit room, IDACUnit idacUnit)
        {
            // Matches by reference on IN_Unit, not by id, so only the exact IDACUnit object held
            // by a view is found. Returns null when the room has no such view.
            List<View_IDUS> list = room.ListViewIDUS.Where(o => o.IN_Unit == idacUnit).ToList();
            return list.Count > 0 ? list[0] : null;
        }

        #region BIND And Check Logic

        //AHU的回风静压检测

        public static bool AHUCheck(Floor floor)
        {
            List<View_IDUS> listView_IDUS = GetAllIDACUintByFloor(floor);
            if (listView_IDUS.Count == 0)
            {
                return true;
            }
            List<View_IDUS> ACCKs = listView_IDUS.Where(p => p.IN_Unit.IsWindIDUS == 2).ToList<View_IDUS>();
            if (ACCKs.Count == 0)
            {
                //No AHU-KIT
            }
            if (listView_IDUS.Count == ACCKs.Count && ACCKs.Count == 1)
            {
                //一个AHU-KIT 空气机
            }
            if (ACCKs.Count > 1)
            {
                //两个和两个以上的AHU-KIT
            }
            return false;
        }

        /// <summary>
        /// 获取某一个层的所有室内机
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static List<View_IDUS> GetAllIDACUintByFloor(Floor floor)
        {
            // Flattens room by room, then view by view, so the order follows AllRoomUnit. An empty
            // floor gives an empty list, never null.
            List<View_IDUS> getIDUList = new List<View_IDUS>();
            foreach (RoomUnit roomUnit in floor.AllRoomUnit)
            {
                foreach (View_IDUS idus in roomUnit.ListViewIDUS)
                {
                    getIDUList.Add(idus);
                }
            }
            return getIDUList;
        }

        /// <summary>
        /// 计算某层所有室内机配器数。
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static int GetCountOfAllIDUExceptKIT(Floor floor)
        {
            // -1 is the value returned when counting throws, for example when a view has no
            // IN_Unit. The exception is logged, not rethrown. Only units whose Serial text is
            // exactly "AHUKIT" are left out.
            int result = -1;
            try
            {
                result = floor.AllViewIDUS.Count(item => item.IN_Unit.Serial != "AHUKIT");
            }
            catch (Exception e)
            {
                Logger.Write("异常GetCountOfAllIDUExceptKIT：" + e.Message);
            }
            return result;
        }

        /// <summary>
        /// 通过楼层获取楼层类型
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static EUnitContainType GetUnitContainTypeByFloor(Floor floor)
        {
            // Only IsWindIDUS == 1 counts as wind, so AHU kits (code 2) fall on the duct side.
            // With 3 units and 1 wind unit the result is WindAndDuct; with all 3 wind it is Wind;
            // with none it is Duct. A floor with no units returns None.
            List<View_IDUS> listView_IDUS = GetAllIDACUintByFloor(floor);
            List<View_IDUS> namePlatewind = listView_IDUS.Where(p => p.IN_Unit.IsWindIDUS == 1).ToList<View_IDUS>();
            if (namePlatewind.Count == listView_IDUS.Count && listView_IDUS.Count != 0)
            {
                return EUnitContainType.Wind;
            }
            else if (namePlatewind.Count != 0 && listView_IDUS.Count != namePlatewind.Count)
            {
                return EUnitContainType.WindAndDuct;
            }
            else if (namePlatewind.Count == 0 && listView_IDUS.Count != 0)
            {
                return EUnitContainType.Duct;
            }
            return EUnitContainType.None;
        }

        public static bool FloorHasAHUKIT(Floor floor)
        {
            // Tests the view-level IsNewWind code 2, which ChangeSerial keeps equal to
            // IN_Unit.IsWindIDUS.
            List<View_IDUS> namePlateAHUKit = floor.AllViewIDUS.Where(p => p.IsNewWind == 2).ToList<View_IDUS>();
            if (namePlateAHUKit.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static bool FloorHasNewWind(Floor floor)
        {
            // Same test as FloorHasAHUKIT, but for code 1.
            List<View_IDUS> namePlatewind = floor.AllViewIDUS.Where(p => p.IsNewWind == 1).ToList<View_IDUS>();
            if (namePlatewind.Count > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 通过楼层获取是否含有NewWIND
        /// </summary>
        /// <param name="floor"></param>
        /// <returns>0：没有 AHU-KIT   1:AHU-KIT 和普通机型混用    2：AHU-KIT 和普通机型不混用   ：3  空气机</returns>
        public static int GetUnitContainAHUByFloor(Floor floor)
        {
            // Result codes as the code computes them: every unit is a kit and there are two or
            // more, giving 3 for a component pair and 0 otherwise; kits mixed with other units
            // give 1; units but no kits give 2; exactly one unit that is a kit gives 3; and a
            // floor with no units gives -1.
            List<View_IDUS> listView_IDUS = GetAllIDACUintByFloor(floor);
            List<View_IDUS> ACCKs = listView_IDUS.Where(p => p.IN_Unit.IsWindIDUS == 2).ToList<View_IDUS>();
            if (ACCKs.Count == listView_IDUS.Count && listView_IDUS.Count > 1)
            {
                //查找是否有组装式
                if (ACCKs.Count == 2)
                {
                    string name0 = ACCKs[0].IN_Unit.Name;
                    string name1 = ACCKs[1].IN_Unit.Name;
                    if (name0 == null || name1 == null) return 0;
                    KITModelRow model_1 = FloorCalculator.GetKitByModel(name0, ACCKs[0].IN_Unit.CoolCap);
                    KITModelRow model_2 = FloorCalculator.GetKitByModel(name1, ACCKs[1].IN_Unit.CoolCap);

                    // The pair is looked up under the joined names "name0+name1" and the joined
                    // Cap_Switch values "c0+c1", so the order of the two views on the floor
                    // decides which combined key is searched. GetKitByModel must find a row for
                    // each name, because its Cap_Switch is read directly.
                    KITModelRow KIT = KITModelHelper.GetKIT(name0 + "+" + name1, model_1.Cap_Switch + "+" + model_2.Cap_Switch);

                    if(KIT==null)
                    {
                        return 0;
                    }
                    if (KIT.IsComponent)
                    {
                       return 3;//全是空气机--组装式
                    }
                }
                return 0;
            } 
            if (ACCKs.Count != 0 && listView_IDUS.Count != ACCKs.Count)
            {
                return 1;
            }
            if (ACCKs.Count == 0 && listView_IDUS.Count != 0)
            {
                return 2;
            }    
            if(ACCKs.Count == listView_IDUS.Count && listView_IDUS.Count ==1)
            {
                return 3;//单台空气机
            }
            return -1;
        }

        /// <summary>
        /// 统计某某个层的AHU-KIT的制冷量
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static double GetAHUTotalCaps(Floor floor)
        {
            // Adds IN_Unit.CoolCap, the value stored on the unit, not the capacity of the selected
            // model row, for every unit with IsWindIDUS == 2. Returns 0 when the floor has no
            // kits.
            double CoolCap = 0;
            List<View_IDUS> listView_IDUS = GetAllIDACUintByFloor(floor);
            List<View_IDUS> namePlateAHUkit = listView_IDUS.Where(p => p.IN_Unit.IsWindIDUS == 2).ToList<View_IDUS>();
            if (listView_IDUS.Count != 0 && namePlateAHUkit.Count != 0)
            {
                foreach (View_IDUS item in namePlateAHUkit)
                {
                    CoolCap += item.IN_Unit.CoolCap;
                }
            }
            return CoolCap;
        }

        /// <summary>
        /// 按制冷or制热，统计每个楼层的室内机总容量。--名牌容量
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="heatingCool">heatingCool: 0:制冷 | 1:制热</param>
        /// <returns></returns>
        public static double GetAllIDUSCap(Floor floor, HeatingCool heatingCool)
        {
            // Adds the nameplate CoolCap of each view's selected model row. Views with no
            // selection add nothing, so a floor with nothing selected gives 0.
            double totalCap = 0;
            List<View_IDUS> listView_IDUS = GetAllIDACUintByFloor(floor);
            listView_IDUS.ForEach(p =>
            {
                double lTemp = 0;
                if (p != null)
                {
                    db5DataSet.idusRow row = p.GetSelectModelItem();
                    if (row != null)
                    {
                        lTemp = row.CoolCap;
                        totalCap += lTemp;
                    }
                }
            });
            return totalCap;
        }

        /// <summary>
        /// 按制冷or制热，统计每个楼层的室内机总容量。--实际容量
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="heatingCool">heatingCool: 0:制冷 | 1:制热</param>
        /// <returns></returns>
        public static double GetAllIActrualDUSCap(Floor floor, HeatingCool heatingCool)
        {
            double totalCap = 0;
            // Uses View_IDUS.GetAllIdus rather than GetAllIDACUintByFloor. It adds ActualBurthen,
            // which AutoCommandResult, SyncRoomViewIdusSelectItem and AHUKit_SelectedHandler set
            // to CoolCap times the cooling environment-temperature factor.
            List<View_IDUS> listView_IDUS = View_IDUS.GetAllIdus(floor);      
            listView_IDUS.ForEach(p =>
            {
                if (p != null)
                {
                    totalCap += p.ActualBurthen;
                }
            });
            return totalCap;
        }
        /// <summary>
        /// 获取顶层的制热实际数据之和
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static double GetAllIActrualDUSCap_H(Floor floor)
        {
            // Adds ActualBurthenH, which the selection methods set to the row's HeatCap times the
            // heating environment-temperature factor.
            double totalCap = 0;
            List<View_IDUS> listView_IDUS = View_IDUS.GetAllIdus(floor);
            listView_IDUS.ForEach(p =>
            {
                if (p != null)
                {
                    totalCap += p.ActualBurthenH;
                }
            });
            return totalCap;
        }

        /// <summary>
        /// 按制冷or制热，统计每个层，制冷界面显示的室内机总容量-含制热修正。
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static double GetALLIActrualDUS_ShowHeat(Floor floor)
        {
            // Adds ActualBurthenSH, which is CoolCap times the cooling factor times the
            // ShowHeatModify_In factor of each view.
            double totalCap = 0;
            List<View_IDUS> listView_IDUS = View_IDUS.GetAllIdus(floor);
            listView_IDUS.ForEach(p =>
            {
                if (p != null)
                {
                    totalCap += p.ActualBurthenSH;
                }
            });
            return totalCap;
        }

        /// <summary>
        /// 按制冷or制热，统计每个楼层制热的室内机总容量。--名牌容量
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static double GetAllIDUSCap_H(Floor floor)
        {
            // Heating counterpart of GetAllIDUSCap: adds the nameplate HeatCap of each selected
            // row and skips views without a selection.
            double totalCap = 0;
            List<View_IDUS> listView_IDUS = GetAllIDACUintByFloor(floor);
            listView_IDUS.ForEach(p =>
            {
                double lTemp = 0;
                if (p != null)
                {
                    db5DataSet.idusRow row = p.GetSelectModelItem();
                    if (row != null)
                    {
                        lTemp = row.HeatCap;
                        totalCap += lTemp;
                    }
                }
            });
            return totalCap;
        }

        /// <summary>
        /// 计算一个楼层的室内机器的实际容量 （铭牌容量）
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="heatingCool">制冷:0    制热:1</param>
        /// <param name="isWind">是否风机</param>
        /// <returns></returns>
        public static double GetAllIDUSCapByType(Floor floor, HeatingCool heatingCool, bool isWind)
        {
            // Example with isWind false, cooling, and three selected units: IsWindIDUS 1 at 5.6, 0
            // at 7.1 and 2 at 10. (1==1)==false fails for the first, while 0 and 2 both give
            // false==false, so the result is 17.1. With isWind true, only the 5.6 unit counts.
            double totalCap = 0;
            double totalCapFalse = 0;
            List<View_IDUS> listView_IDUS = GetAllIDACUintByFloor(floor);

            listView_IDUS.ForEach(p =>
            {
                // GetSelectModelItem is read before the null check on p, so every entry in the
                // list must be non-null here.
                db5DataSet.idusRow row = p.GetSelectModelItem();
                if (row != null && (p.IN_Unit.IsWindIDUS == 1) == isWind)
                {
                    if (heatingCool == HeatingCool.Cool)
                    {
                        // Only units whose fresh-air type matches isWind are counted; isWind also
                        // picks which accumulator is returned.
                        if (isWind)
                        {
                            totalCap += row.CoolCap;
                        }
                        else
                        {
                            totalCapFalse += row.CoolCap;
                        }
                    }
                    else
                    {
                        if (isWind)
                        {
                            totalCap += row.HeatCap;
                        }
                        else
                        {
                            totalCapFalse += row.HeatCap;
                        }
                    }
                }
            });
            if (isWind)
            {
                return totalCap;
            }
            else
            {
                return totalCapFalse;
            }
        }

        /// <summary>
        /// 计算楼层所有室内机的单位面积负荷。
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static double GetAllIDUSAreaBurthen(Floor floor)
        {
            // Plain sum of ResultBurthenC over every view of every room on the floor; nothing is
            // divided by area here.
            double roomBurthen = 0;
            foreach (RoomUnit roomUnit in floor.AllRoomUnit)
            {
                foreach (View_IDUS idus in roomUnit.ListViewIDUS)
                {
                    roomBurthen += idus.ResultBurthenC;
                }
            }
            return roomBurthen;
        }

        /// <summary>
        /// 初始化房间参数。
        /// </summary>
        /// <param name="roomUnit"></param>
        public static void InitUnitRoom(RoomUnit roomUnit)
        {
            // Takes the room rows for type 0 after localization and uses only the first one as the
            // default. With no rows, CoolBurthen is left untouched.
            List<RoomRow> roomList = RoomHelper.GetRoomList(0);
            roomList = Localization.RefreshInfo_Room(roomList);
            if (roomList.Count <= 0) return;
            db5DataSet.RoomRow row = roomList[0];

            Single cold = 0;
            // TryParse sets cold to 0 when CoolLoad is not a valid number, so bad text gives a
            // cooling load of 0, not an exception.
            Single.TryParse(row.CoolLoad, out cold);
            roomUnit.CoolBurthen = cold;
        }

        public static bool IsMetric(int unitCode)
        {
            // Unit codes not listed fall back to the project-wide IsMetric flag. Listed codes read
            // their own UnitConversion flag, so a project can mix units per quantity.
            bool result = CurProjectInfo.IsMetric;
            switch (unitCode)
            {
                // LengthUnit_IM and DuctLength_IM share m_bLengthM, and CapacityUnit_IM and
                // HeatUnit_IM share m_bCapacityKw, so cooling and heating capacity always switch
                // together.
                case (int)UnitCode.LengthUnit_IM: //长度   ***
                    result = UnitConversion.m_bLengthM;
                    break;
                case (int)UnitCode.CapacityUnit_IM:   //冷量（制冷）***
                    result = UnitConversion.m_bCapacityKw;
                    break;
                case (int)UnitCode.DimensionUnit_IM:   //尺寸
                    result = UnitConversion.m_bDimensionsMm;
                    break;
                case (int)UnitCode.DuctLength_IM:   //风管长度
                    result = UnitConversion.m_bLengthM;
                    break;
                case (int)UnitCode.PressureUnit_IM:      //可用压力  ***
                    result = UnitConversion.m_bPressurePa;
                    break;
                case (int)UnitCode.TempUnit_IM:    //温度  ***
                    result = UnitConversion.m_bTemperatureC;
                    break;
                case (int)UnitCode.WeightUnit_IM:    //重量
                    result = UnitConversion.m_bWeightKg;
                    break;
                case (int)UnitCode.HeatUnit_IM:
                    result = UnitConversion.m_bCapacityKw;
                    break;
                case (int)UnitCode.VolumeUnit_IM:
                    result = UnitConversion.m_bVolumeUnit;
                    break;
            }
            return result;
        }

        public static DataTable GetACAttibute(int acType, DataRow acDataRow, Floor floor)
        {
            DataRow drAC = null;

            // Frequency and heat-pump flag become the lookup keys for the model row. The area id
            // comes from the plug configuration for this floor, not from the global setting.
            double _freq = Utiltity.ConvertDouble(Utiltity.RemoveNotNumber(floor.Frequency));
            double _hp = Utiltity.ConvertDouble(floor.IsHeatPump);
            String areaID = PlugConfig.GetAreaIDFromPlugConfig(floor);

            if (acDataRow != null)
            {
                double coolCap = Utiltity.ConvertDouble(acDataRow["CoolCap"].ToString());
                // The row is looked up by NameCN in China projects and by Name elsewhere, together
                // with its CoolCap.
                string name = CurProjectInfo.IsChina ? acDataRow["NameCN"].ToString() : acDataRow["Name"].ToString();
                // acType 1 looks the row up through the outdoor helpers; types 0 and 2 use indoor
                // helpers. For types 0 and 1, the _imHelper variants are used only when the area
                // id is "2" and the project is not metric. For type 2, any non-metric project uses
                // an _imHelper variant, with Cap2 for area "2" and Cap1 otherwise.
                if (acType == 0)
                {
                    drAC = (areaID == "2" && !CurProjectInfo.IsMetric) ? idus_imHelper.getidusByNameCap2(name, _freq.ToString(), coolCap)
                                                                    : IDUSHelper.GetIDUSByName(name, coolCap, _freq.ToString());
                }
                else if (acType == 1)
                {
                    drAC = (areaID == "2" && !CurProjectInfo.IsMetric) ? odus_imHelper.getoudsByName(name)
                                                                        : CommMethod.GetODUSByName(name, _hp, _freq);
                }
                else if (acType == 2)
                {
                    if (areaID == "2")
                    {
                        drAC = CurProjectInfo.IsMetric ? IDUSHelper.GetIDUSByName(name, coolCap, _freq.ToString())
                                                        : idus_imHelper.getidusByNameCap2(name, _freq.ToString(), coolCap);
                    }
                    else
                    {
                        drAC = CurProjectInfo.IsMetric ? IDUSHelper.GetIDUSByName(name, coolCap, _freq.ToString())
                                                        : idus_imHelper.getidusByNameCap1(name, _freq.ToString(), coolCap);
                    }
                }
            }
            

            // The attribute settings table defines which attributes are shown and in what order.
            // Only rows marked IsMetric='true' drive the loop, sorted by SortNumber, and each may
            // then be swapped for its imperial twin.
            DataTable dtPla = AttibuteSetingHelper.GetData();
            DataTable result = new DataTable();
            result.Columns.Add(new DataColumn("Name"));
            result.Columns.Add(new DataColumn("Value"));

            DataRow[] drPlas = dtPla.Select(String.Format("Type = {0} and IsMetric='true' ", acType), "SortNumber");
            foreach (DataRow dr in drPlas)
            {
                string comName = dr["AttributeName"].ToString();
                string comType = dr["TransType"].ToString();
                // The attribute's TransType is mapped to a unit code, and IsMetric decides whether
                // the label comes from the metric or the imperial settings row with the same
                // AttributeName.
                bool isMetric = IsMetric(Utiltity.ConvertInt(comType));
                DataRow rowNew = result.NewRow();
                DataRow[] dataRows = dtPla.Select(String.Format("Type = {0} and IsMetric='{1}' and AttributeName='{2}'", acType, isMetric, comName));
                // The label column follows the language setting: "lang-zh" picks AttributeZH, and
                // any other language picks AttributeEN.
                string cString = LocalSetting.SettingPar.Language == "lang-zh" ? "AttributeZH" : "AttributeEN";
                // When no settings row exists for the chosen unit system, the attribute still
                // produces a row, added below with empty Name and Value.
                if (dataRows.Length > 0)
                {
                    // TransType text must parse as a UnitCode name or number; Enum.Parse throws
                    // otherwise.
                    UnitCode _UnitCode = (UnitCode)Enum.Parse(typeof(UnitCode), comType);
                    rowNew["Name"] = dataRows[0][cString];
                    if (drAC != null)
                    {
                        // Each AttributeName must be a column of the looked-up model row, or the
                        // indexer throws. Empty values are shown as "/".
                        string val = drAC[comName].ToString();
                        if (string.IsNullOrEmpty(val))
                            val = "/";
                        // For area "2" the raw database value is shown without conversion and
                        // without skipping any attribute.
                        if (areaID == "2")
                        {
                            rowNew["Value"] = val;
                        }
                        else
                        {
                            // MOP and MCA are left out of the table entirely: continue skips the
                            // Rows.Add below, so no blank row appears for them.
                            if (comName == "MOP" || comName == "MCA")
                            {
                                continue;
                            }
                            // Conversion happens only when the chosen unit system is imperial,
                            // TransType is above 0, and acType is not 2. In every other case the
                            // stored text is shown as is.
                            if (isMetric == false && Utiltity.ConvertInt(comType) > 0 && acType != 2)
                            {
                                string splitString = dr["SplitString"].ToString();
                                if (_UnitCode == UnitCode.DimensionUnit)
                                {
                                    //目前数据库中，室内机尺寸，出现5种错误符号：去符号
                                    val = val.Trim(new char[]{'Φ', '"', '\'', 'Ø', 'φ'});
                                }
                                rowNew["Value"] = GetSplitValue(_UnitCode, val, splitString);
                            }
                            else
                            {
                                rowNew["Value"] = val;
                            }
                        }
                    }
                }
                result.Rows.Add(rowNew);
            }
            return result;
        }

        /// <summary>
        /// Converts a value for display. With no split pattern, the whole text is converted as one
        /// number. Otherwise a composite text is split into parts, each part is converted, and the
        /// parts are rebuilt in a fixed layout.
        /// </summary>
        public static string GetSplitValue(UnitCode _UnitCode, string oldString, string splitStr)
        {
            if (!string.IsNullOrWhiteSpace(splitStr))
            {
                string[] newVal = null;
                string[] splitList = splitStr.Split(new char[] { ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Non-numeric text is split on '/', '(', ')', '～' and '~'. Example:
                // "2.8/(1.2~3.5)" gives the parts 2.8, 1.2 and 3.5, each passed through
                // ToOutputUnit, and is rebuilt as "a/(b-c)". The tilde comes out as a hyphen.
                if (!oldString.IsNumber())
                {
                    string[] val = oldString.Split(new char[] { '/', '(', ')', '～', '~' }, StringSplitOptions.RemoveEmptyEntries);
                    newVal = new string[val.Length];
                    for (int i = 0; i < val.Length; i++)
                    {
                        newVal[i] = val[i].ToOutputUnit(_UnitCode).ToString();
                    }
                }
                else
                {
                    newVal = new string[] { oldString.ToOutputUnit(_UnitCode).ToString() };
                }
                string result = oldString;
                // Only one, two or three parts are rebuilt. Four or more parts leave result as the
                // original unconverted text.
                if (newVal != null && newVal.Length > 0)
                {
                    if (newVal.Length == 1)
                    {
                        result = "{0}".FormatWith(newVal[0]);
                    }
                    if (newVal.Length == 2)
                    {
                        result = "{0}/({1})".FormatWith(newVal[0], newVal[1]);
                    }
                    if (newVal.Length == 3)
                    {
                        result = "{0}/({1}-{2})".FormatWith(newVal[0], newVal[1], newVal[2]);
                    }
                }
                return result;
            }
            else
                return oldString.ToOutputUnit(_UnitCode).ToString();
        }

        /// <summary>
        /// Builds the same Name/Value table as GetACAttibute for a water-tank row, but values are
        /// shown without unit conversion and without the "/" placeholder for empty text.
        /// </summary>
        public static DataTable GetAttibuteWaterTank(int acType, DataRow drWaterTank)
        {
            DataTable dtPla = AttibuteSetingHelper.GetData();
            DataTable result = new DataTable();
            result.Columns.Add(new DataColumn("Name"));
            result.Columns.Add(new DataColumn("Value"));
            DataRow[] drPlas = dtPla.Select(String.Format("Type = {0} and IsMetric='true' ", acType), "SortNumber");
            string cString = LocalSetting.SettingPar.Language == "lang-zh" ? "AttributeZH" : "AttributeEN";
            bool HasMetricColumn = false;
            foreach (DataRow dr in drPlas)
            {
                string comName = dr["AttributeName"].ToString().Trim();
                string comType = dr["TransType"].ToString();
                // isMetric is true only when TransType is above 0 and that unit code is set to
                // metric. Attributes with TransType 0 therefore always take the imperial path
                // below.
                bool isMetric = (Utiltity.ConvertInt(comType) > 0) && IsMetric(Utiltity.ConvertInt(comType));
                // Recomputed for every attribute; it does not carry over from one row to the next.
                HasMetricColumn = !isMetric;
                DataRow rowNew = result.NewRow();
                string PName = "";
                DataRow[] dataRows = null;

                if (HasMetricColumn)
                {
                    // In imperial mode, the value comes from a column with the "_IM" suffix when
                    // the tank row has one, and otherwise from the plain column. The label is then
                    // searched under that possibly suffixed name among the imperial settings rows.
                    comName = (drWaterTank.Table.Columns.Contains(comName + "_IM")) ? comName + "_IM" : comName;
                    dataRows = dtPla.Select(String.Format("Type = {0} and IsMetric='{2}' and AttributeName='{1}'", acType, comName, HasMetricColumn ? "false" : "True"));
                }
                // A column the tank row lacks gives an empty value rather than an exception.
                string val = drWaterTank.Table.Columns.Contains(comName) ? drWaterTank[comName].ToString().Trim() : "";

                // The label falls back to the metric settings row when no imperial row was found
                // or when the attribute is metric.
                PName = (dataRows != null && dataRows.Length > 0) ? dataRows[0][cString].ToString().Trim() : dr[cString].ToString().Trim();
                rowNew["Name"] = PName;
                rowNew["Value"] = val;

                result.Rows.Add(rowNew);
            }
            return result;
        }

        /// <summary>
        /// 自动选型并匹配显示
        /// </summary>
        /// <param name="_RoomUnit">房间对象</param>
        /// <param name="view_IDUS">对应选型室内机</param>
        public static string AutoRecommandIDUS(bool bSilent, Floor _Floor, Resolution g_group, RoomUnit _RoomUnit, View_IDUS view_IDUS = null)
        {
            // With no view given, the room's first view is used, so the room must have at least
            // one view. Candidates come from that view's serial.
            if (view_IDUS == null)
            {
                view_IDUS = _RoomUnit.ListViewIDUS[0];//主机皆为相同的机型
            }

            List<idusRow> listNewWindResult = null;
            List<idusRow> lstIDU = null;

            lstIDU = view_IDUS.GetListBySerices(view_IDUS.IN_Unit.Serial);

            StringBuilder sbText = new StringBuilder();
            string windMsg = string.Empty;

            bool IsAutoSelectIncludedNewWind = false;
            int iIduNumSupplement = 0;
            IndoorSerial idusSerial_New = null;

            // The room's current UnitCount is the baseline. Any supplement a recommender returns
            // is added to it to get the needed count.
            int iRoomIdusNumNow = _RoomUnit.UnitCount;
            // Fresh-air branch (IsNewWind 1). The room's unit count can grow, and the 80-unit cap
            // and the static-pressure filter apply before the result is written.
            if (view_IDUS.IsNewWind == 1)
            {
                // Units with WindVol above 2500 are dropped when the current floor has any room
                // other than this one or this room already has more than one unit. The break makes
                // the filter run at most once. Example: a floor holding only this room, with
                // UnitCount 1, keeps every candidate.
                foreach (RoomUnit room in CurrentFloor.AllRoomUnit)
                {
                    if (room.UnitId != _RoomUnit.UnitId || iRoomIdusNumNow > 1)
                    {
                        for (int i = 0; i < lstIDU.Count; i++)
                        {
                            if (Utiltity.ConvertDouble(lstIDU[i].WindVol) > 2500)
                            {
                                lstIDU.RemoveAt(i);
                                // Stepping i back after RemoveAt keeps the next element from being
                                // skipped when the list shifts left.
                                i--;
                            }
                        }
                        break;
                    }
                }

                // The recommender may raise iIduNumSupplement to ask for extra units. It also
                // reports through IsAutoSelectIncludedNewWind whether the view must be reloaded.
                listNewWindResult = view_IDUS.GetNewWindloadListByWindVol(bSilent, CurrentFloor, lstIDU, g_group, _RoomUnit, iRoomIdusNumNow, ref iIduNumSupplement, out windMsg, out IsAutoSelectIncludedNewWind);
                int iNewIduNum = iRoomIdusNumNow + iIduNumSupplement;
                // More than 80 units in the room after the supplement aborts without changes:
                // message 28015 is formatted with 80 and returned, and the room keeps its current
                // units.
                if (iNewIduNum > 80)
                {
                    string msgmax = string.Format(Localization.GetShonMsg("28015"),80);
                    sbText.AppendLine(msgmax);
                    listNewWindResult.Clear();
                    return sbText.ToString();
                }
                if (listNewWindResult.Count == 0)
                {
                    sbText.AppendLine(Localization.GetShonMsg("28020"));
                    return sbText.ToString();
                }
                if (listNewWindResult.Count > 0)
                {
                    // The candidates are narrowed again by static pressure for the needed unit
                    // count. Any pressure message is kept, and in silent mode it is recorded as
                    // error 21034 with the text built so far.
                    listNewWindResult = view_IDUS.getIDUDataSatisfyPressure_NewWind(listNewWindResult, g_group, _RoomUnit, iNewIduNum, out windMsg);
                    if (!string.IsNullOrEmpty(windMsg))
                    {
                        sbText.AppendLine(windMsg);
                        //静压修改不满足
                        if (bSilent)
                        {
                            view_IDUS.IN_Unit.ErrorMsg.Add
                            (
                            new UnitErrorMsg() { Id = 21034, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = sbText.ToString(), UnitType = 6 }
                            );
                        }
                    }
                    if (IsAutoSelectIncludedNewWind)
                    {
                        ReLoadView(_RoomUnit, view_IDUS);
                    }
                    // If nothing passes the pressure filter, message 21059 is returned, and
                    // AutoCommandResult is not called, so unit counts and selections stay as they
                    // were.
                    if (listNewWindResult.Count == 0)
                    {
                        iNewIduNum = iRoomIdusNumNow;
                        sbText.AppendLine(Localization.GetShonMsg("21059"));
                        return sbText.ToString();
                    }
                }
                AutoCommandResult(bSilent, _Floor, _RoomUnit, view_IDUS, g_group, iNewIduNum, listNewWindResult, ref sbText);
            }
            else if (view_IDUS.IsNewWind == 2)
            {
                // AHU-kit branch (IsNewWind 2). Any earlier text is dropped, and only the kit
                // messages are returned.
                sbText.Clear();
                windMsg = string.Empty;
                //如果是AHU的推荐-AHU+KIT
                string strTestArea = PlugConfig.GetAreaIDFromPlugConfig(_Floor);

                // Two area values are used: the floor's plug-config area selects the KIT class,
                // and RSEarea comes from the global AREA setting.
                bool RSEarea = LocalSetting.SettingPar.AREA == "2";
                List<KITModelRow> list = KITModelHelper.GetDataListByClass(strTestArea, RSEarea);
                // No kit rows for the area and an empty capacity-filtered list both produce
                // message 21044, and error 21044 in silent mode.
                if (list == null || list.Count == 0)
                {
                    //该机型对应的主机无组装式
                    sbText.AppendLine(Localization.GetShonMsg("21044"));
                    if (bSilent)
                    {
                        view_IDUS.IN_Unit.ErrorMsg.Add
                        (
                        new UnitErrorMsg() { Id = 21044, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = sbText.ToString(), UnitType = 6 }
                        );
                    }
                    return sbText.ToString();
                }
                List<KITModelRow> Temps = new List<KITModelRow>();
                Temps = GetAHUKITListByCap(CurrentFloor, _RoomUnit, list);
                if (Temps == null || Temps.Count == 0)
                {
                    //该机型对应的主机容量太小-过滤后没有数据
                    sbText.AppendLine(Localization.GetShonMsg("21044"));
                    if (bSilent)
                    {
                        view_IDUS.IN_Unit.ErrorMsg.Add
                        (
                        new UnitErrorMsg() { Id = 21044, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = sbText.ToString(), UnitType = 6 }
                        );
                    }
                    return sbText.ToString();
                }

                // Among the kits that cover the room load, the one with the lowest CoolCap is
                // chosen. A component kit adds the informational message 21050 before it is
                // applied.
                List<KITModelRow> tempsResult = Temps.OrderBy(a => a.CoolCap).ToList<KITModelRow>();

                KITModelRow select = tempsResult[0];
                if (select.IsComponent)
                {
                    sbText.AppendLine(Localization.GetShonMsg("21050"));
                }
                AHUKit_SelectedHandler(CurrentFloor, g_group, _RoomUnit, view_IDUS, select);
            }
            else
            {
                // Standard branch. The view's selection is cleared first, so a failed search
                // leaves the view with no model selected.
                sbText.Clear();
                int iNewIDUNum = 0;
                view_IDUS.SelectedModelItem.Rows.Clear();

                bool gotoAutothings = false;
                // Repeats while a search comes back empty but suggests another serial. Each pass
                // switches the room to the suggested serial, reloads the view, replaces the text
                // with message 28008, and reloads the candidate list for the new serial.
                do
                {
                    gotoAutothings = false;
                    listNewWindResult = GetSatifyIDUlist(bSilent,_Floor, g_group, _RoomUnit, view_IDUS, lstIDU, ref iNewIDUNum, ref sbText, out idusSerial_New);

                    // iNewIDUNum is the UnitCount plus any supplement from GetSatifyIDUlist. Above
                    // 80 it aborts with message 28015, and nothing in the room changes.
                    if (iNewIDUNum > 80)
                    {
                        string msgmax = string.Format(Localization.GetShonMsg("28015"), 80);
                        sbText.AppendLine(msgmax);
                        listNewWindResult.Clear();
                        return sbText.ToString();
                    }

                    if (listNewWindResult.Count == 0)
                    {
                        //无满足要求的室内机
                        //需要切换下一种机型
                        if (idusSerial_New != null)
                        {
                            //首先改变RoomUnit的serial
                            ChangeSerial(_RoomUnit, idusSerial_New);
                            ReLoadView(_RoomUnit, view_IDUS);

                            sbText.Clear();
                            sbText.AppendLine(Localization.GetShonMsg("28008"));
                            gotoAutothings = true;
                            lstIDU = view_IDUS.GetListBySerices(view_IDUS.IN_Unit.Serial);
                        }
                        else
                        {
                            //最后删除添加的机型
                            iNewIDUNum = iRoomIdusNumNow;
                            sbText.AppendLine(Localization.GetShonMsg("28010"));
                        }
                    }
                } while (gotoAutothings);


            AutoCommandResult(bSilent, _Floor, _RoomUnit, view_IDUS, g_group, iNewIDUNum, listNewWindResult, ref sbText);
            }

            return sbText.ToString();
        }

        /// <summary>
        /// 获取某个房间内满足需求的室内机
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="_RoomUnit"></param>
        /// <param name="view_IDUS"></param>
        /// <param name="listAll"></param>
        /// <param name="sbText"></param>
        /// <returns></returns>
        private static List<idusRow> GetSatifyIDUForTheRoom(bool bSilent,Floor _Floor, RoomUnit _RoomUnit, View_IDUS view_IDUS, List<idusRow> listAll, ref StringBuilder sbText)
        {
            // Looks up the room definition row by RoomNameID and localizes it before it is used as
            // a filter.
            RoomRow roomRow = RoomHelper.GetDataByRoomID(_RoomUnit.RoomNameID);
            //转换L/s、m3/h
            roomRow = Localization.RefreshInfo_Room(roomRow);
            // The room-limit filter is controlled by CurrentFloor, not by the _Floor argument.
            // Both the switch and the heating/cooling mode passed on come from the static current
            // floor.
            if (CurrentFloor.RoomLimitSwitch)
            {
                listAll = view_IDUS.GetIDUBelow7_1kW(CurrentFloor.HeatingCool, roomRow, listAll);
            }
            // An empty or null result adds message 28000. In silent mode the error is attached to
            // every view in the room and also to view_IDUS.
            if (listAll == null || (listAll != null && listAll.Count == 0))
            {
                sbText.AppendLine(Localization.GetShonMsg("28000"));
                if (bSilent)
                {
                    foreach (View_IDUS item in _RoomUnit.ListViewIDUS)
                    {
                        item.IN_Unit.ErrorMsg.Add
                        (
                        new UnitErrorMsg() { Id = 28000, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = sbText.ToString(), UnitType = 6 }
                        );
                    }
                    view_IDUS.IN_Unit.ErrorMsg.Add
                    (
                    new UnitErrorMsg() { Id = 28000, FloorId = _Floor.FloorId, FloorName = _Floor.FloorName, Content = sbText.ToString(), UnitType = 6 }
                    );
                }
            }
            return listAll;
        }

        /// <summary>
        /// 获取推荐机型结果集
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="_RoomUnit"></param>
        /// <param name="view_IDUS"></param>
        /// <param name="ltSource"></param>
        /// <param name="iRoomIdusCountNeed"></param>
        /// <param name="sbText"></param>
        /// <returns></returns>
        private static List<idusRow> GetSatifyIDUlist(bool bSilent, Floor _Floor, Resolution g_group, RoomUnit _RoomUnit, View_IDUS view_IDUS, List<idusRow> ltSource, ref int iRoomIdusCountNeed/* 建议数量 */, ref StringBuilder sbText, out IndoorSerial idusSerial_New)
        {
            List<idusRow> resultResult = new List<idusRow>();
            int iIDUNumSupply = 0;
            idusSerial_New = null;
            // UnitCount is the baseline unit count. GetRecommandList may add to iIDUNumSupply.
            int iIDUNum = _RoomUnit.UnitCount;

            //筛选满足需求的室内机
            ltSource = GetSatifyIDUForTheRoom(bSilent, _Floor, _RoomUnit, view_IDUS, ltSource, ref sbText);
            // GetSatifyIDUForTheRoom may return null when the room filter yields nothing, which is
            // treated like an empty list.
            if (ltSource == null || ltSource.Count == 0)
            {
                // Returning early leaves iRoomIdusCountNeed at the caller's value and
                // idusSerial_New at null. For AutoRecommandIDUS this means the loop ends with the
                // fallback message.
                return resultResult;
            }


            string acSeries = view_IDUS.IN_Unit.Serial;

            resultResult = view_IDUS.GetRecommandList(bSilent, CurrentFloor, ltSource, _RoomUnit, iIDUNum, acSeries, ref iIDUNumSupply);

            // Example: UnitCount 2 and a supplement of 1 give a needed count of 3.
            iRoomIdusCountNeed = iIDUNum + iIDUNumSupply;

            // Only fan-type views are filtered by static pressure. That call is also what can set
            // idusSerial_New, which drives the serial-switch loop in AutoRecommandIDUS.
            if (resultResult.Count > 0 && view_IDUS.IsFan)
            {
                //根据风机的静压匹配，反馈建议Serial
                resultResult = view_IDUS.getIDUDataSatisfyPressure_Duct(g_group, resultResult, view_IDUS, out idusSerial_New);
            }
            return resultResult;
        }

        public static List<KITModelRow> GetAHUKITListByArea( Floor _Floor, RoomUnit _RoomUnit, List<KITModelRow> ltList)
        {
            // Filters kits against the room's per-area loads. The mode comes from
            // CurrentFloor.HeatingCool: 0 checks cooling, 1 checks heating, 2 checks both, and any
            // other value gives an empty list.
            double modyfiy_C = FloorCalculator.GetEnvironmentTempModify(_Floor, true, _RoomUnit);
            double modyfiy_H = FloorCalculator.GetEnvironmentTempModify(_Floor, false, _RoomUnit);
            double AreaBurthen_C = _RoomUnit.AreaBurthen_C;
            double AreaBurthen_H = _RoomUnit.AreaBurthen_H;
            int count = _RoomUnit.IDACUnitList.Count;
            int heatingCool = CurrentFloor.HeatingCool;

            List<KITModelRow> lstTempIdus = new List<KITModelRow>();
            if (heatingCool == 0)
            {
                ltList.ForEach(p =>
                {
                    double _changed = FloorCalculator.GetShowHeatModify4Command(_Floor, p.CoolCap, p.Model, _RoomUnit);
                    // Cooling check example: CoolCap_Max 10, temperature factor 0.9 and show-heat
                    // factor 1.0 give 9.0, which passes against an area load of 8.5. The product
                    // goes through Utiltity.ConvertDouble with 2 before the comparison.
                    if (Utiltity.ConvertDouble(p.CoolCap_Max * modyfiy_C * _changed, 2) >= AreaBurthen_C)
                    {
                        lstTempIdus.Add(p);
                    }
                });
            }
            else if (heatingCool == 1)
            {
                // The heating check applies only the heating temperature factor; no show-heat
                // factor is used for heating.
                lstTempIdus = ltList.FindAll(p => Utiltity.ConvertDouble(p.HeatCap_Max * modyfiy_H, 2) >= AreaBurthen_H);
            }
            else if (heatingCool == 2)
            {
                ltList.ForEach(p =>
                {
                    double _changed = FloorCalculator.GetShowHeatModify4Command(_Floor, p.CoolCap, p.Model, _RoomUnit);
                    if (Utiltity.ConvertDouble(p.CoolCap_Max * modyfiy_C * _changed, 2) >= AreaBurthen_C && Utiltity.ConvertDouble(p.HeatCap_Max * modyfiy_H, 2) >= AreaBurthen_H)
                    {
                        lstTempIdus.Add(p);
                    }
                });
            }
            return lstTempIdus;
        }

        public static List<KITModelRow> GetAHUKITListByCap(Floor _Floor, RoomUnit _RoomUnit, List<KITModelRow> listsource)
        {
            // Returns null rather than an empty list for null or empty input. AutoRecommandIDUS
            // treats null and empty the same way.
            if (listsource == null || listsource.Count == 0) return null;

            List<KITModelRow> lstTempIdus = new List<KITModelRow>();

            int heatingCool = _Floor.HeatingCool;
            double modyfiy_C = FloorCalculator.GetEnvironmentTempModify(_Floor, true, _RoomUnit);
            double modyfiy_H = FloorCalculator.GetEnvironmentTempModify(_Floor, false, _RoomUnit);
            double RoomBurthen = _RoomUnit.RoomBurthen;
            double RoomBurthenH = _RoomUnit.RoomBurthenH;
            double AreaBurthen_C = _RoomUnit.AreaBurthen_C;
            double AreaBurthen_H = _RoomUnit.AreaBurthen_H;
            double RoomBurthen_C = 0;
            double RoomBurthen_H = 0;
            // Area-based rooms are compared with AreaBurthen_C and AreaBurthen_H, and other rooms
            // with RoomBurthen and RoomBurthenH. Whichever applies becomes the target load for
            // each kit.
            if (_RoomUnit.IsRoomArea)
            {
                RoomBurthen_C = AreaBurthen_C;
                RoomBurthen_H = AreaBurthen_H;
            }
            else
            {
                RoomBurthen_C = RoomBurthen;
                RoomBurthen_H = RoomBurthenH;
            }
            foreach (KITModelRow item in listsource)
            {
                double _changed = FloorCalculator.GetShowHeatModify4Command(_Floor, item.CoolCap, item.Model, _RoomUnit);
                // The mode comes from the _Floor argument here. Any value other than 0 or 1
                // demands both cooling and heating coverage, while GetAHUKITListByArea returns
                // nothing for such values.
                if (heatingCool == 0)
                {
                    if (Utiltity.ConvertDouble(item.CoolCap_Max * modyfiy_C * _changed, 2) >= RoomBurthen_C)
                    {
                        lstTempIdus.Add(item);
                    }
                }
                else if (heatingCool == 1)
                {
                    if (Utiltity.ConvertDouble(item.HeatCap_Max * modyfiy_H, 2) >= RoomBurthen_H)
                    {
                        lstTempIdus.Add(item);
                    }
                }
                else
                {
                    if (Utiltity.ConvertDouble(item.CoolCap_Max * modyfiy_C * _changed, 2) >= RoomBurthen_C &&
                        Utiltity.ConvertDouble(item.HeatCap_Max * modyfiy_H, 2) >= RoomBurthen_H)
                    {
                        lstTempIdus.Add(item);
                    }
                }
            }
            return lstTempIdus;
        }

        /// <summary>
        /// 推荐结果
        /// </summary>
        /// <param name="iRoomIdusCountNeed"></param>
        /// <param name="listTemp"></param>
        public static void AutoCommandResult(bool bSlient, Floor floor, RoomUnit _RoomUnit, View_IDUS view_IDUS, Resolution g_group, int iRoomIdusCountNeed, List<idusRow> listTemp, ref StringBuilder sbText)
        {
            // def is the needed count minus the room's current view count. A positive def adds
            // units, a negative def removes the trailing ones, and 0 leaves the room as it is.
            int roomIdus = _RoomUnit.ListViewIDUS.Count;
            int def = iRoomIdusCountNeed - roomIdus;
            if (def > 0)
            {
                bool IsAdd = false;
                // Example: 3 needed and 1 present make two add attempts. If at least one succeeds,
                // the room is redrawn and message 28003 reports def, the number requested.
                for (int i = 0; i < def; i++)
                {
                    if(DrawACUtil.GetIndoorSortVirtual(CurProjectInfo, CurrentFloor, g_group, view_IDUS.IN_Unit.SubSerial, new Point(0, 0), _RoomUnit))
                    {
                        IsAdd = true;
                    }
                }
                if (IsAdd)
                {
                    DrawRoomUnit.NewDrawRoom(_RoomUnit, "");
                    sbText.AppendLine(string.Format(Localization.GetShonMsg("28003"), def.ToString()));
                }
                ReLoadView(_RoomUnit, view_IDUS);
            }
            if (def < 0)
            {
                // Example: 2 needed and 4 present. Units at index 2 and 3 lose their connection
                // lines, then both lists drop two entries from index 2. IDACUnitList and
                // ListViewIDUS must have the same length and order, because count is taken from
                // one list and def from the other.
                int count = _RoomUnit.IDACUnitList.Count;
                int index = 0;
                def = Math.Abs(def);
                foreach (IDACUnit unit in _RoomUnit.IDACUnitList)
                {
                    if (index > iRoomIdusCountNeed - 1)
                    {
                        foreach (ConnectPoint point in unit.connectPointList)
                        {
                            DrawConnectLines.RemoveConnectLine(point.headPoint, CurrentFloor, CurProjectInfo);
                        }
                        index++;
                        continue;
                    }
                    index++;
                }

                _RoomUnit.IDACUnitList.RemoveRange(count - def, def);
                _RoomUnit.ListViewIDUS.RemoveRange(count - def, def);
                ReLoadView(_RoomUnit, view_IDUS);
                sbText.AppendLine(string.Format(Localization.GetShonMsg("28005"), (count - def).ToString()));
            }

            #region 处理新风

            // For fresh-air views the candidates are narrowed by DisPlayNewWind before one is
            // picked. This can reorder them by descending CoolCap.
            if (view_IDUS.IsNewWind == 1)
            {
                string areaID = PlugConfig.GetAreaIDFromPlugConfig(floor);
                listTemp = DisPlayNewWind(areaID, listTemp);
            }

            #endregion

            double envirTemp_C = FloorCalculator.GetEnvironmentTempModify(CurrentFloor, true, _RoomUnit);
            double envirTemp_H = FloorCalculator.GetEnvironmentTempModify(CurrentFloor, false, _RoomUnit);
                        
            view_IDUS.SelectedModelItem.Rows.Clear();

            // With an empty list the selection stays cleared and no ActualBurthen value changes.
            // Otherwise the first row is copied into the view and then into the other views of the
            // room.
            foreach (idusRow item in listTemp)
            {
                var row = view_IDUS.SelectedModelItem.NewidusRow();
                row.ItemArray = item.ItemArray;
                view_IDUS.SelectedModelItem.Rows.Add(row);
                double ShowHeatModify_In = FloorCalculator.GetShowHeatModify_In(CurrentFloor, view_IDUS, _RoomUnit);
                // HeatingCool 0 syncs the other views with the row as the cooling row and sets
                // ActualBurthen and ActualBurthenSH. Mode 1 syncs it as the heating row and sets
                // ActualBurthenH. Mode 2 passes the same row for both and sets all three values.
                switch (CurrentFloor.HeatingCool)
                {
                    case 0:
                        SyncRoomViewIdusSelectItem(CurrentFloor, _RoomUnit, view_IDUS, item, null);
                        view_IDUS.ActualBurthen = item.CoolCap * envirTemp_C;
                        view_IDUS.ActualBurthenSH = item.CoolCap * envirTemp_C * ShowHeatModify_In;
                        break;
                    case 1:
                        SyncRoomViewIdusSelectItem(CurrentFloor, _RoomUnit, view_IDUS, null, item);
                        view_IDUS.ActualBurthenH = item.HeatCap * envirTemp_H;
                        break;
                    case 2:
                        SyncRoomViewIdusSelectItem(CurrentFloor, _RoomUnit, view_IDUS, item, item);
                        view_IDUS.ActualBurthen = item.CoolCap * envirTemp_C;
                        view_IDUS.ActualBurthenH = item.HeatCap * envirTemp_H;
                        view_IDUS.ActualBurthenSH = item.CoolCap * envirTemp_C * ShowHeatModify_In;
                        break;
                    default: break;
                }
                break;//只取第一个为推荐的
            }
        }

        /// <summary>
        /// 推荐机型后独立的刷新操作
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="view_IDUS"></param>
        public static void SyncRoomViewIdusSelectItem(Floor _Floor, RoomUnit _RoomUnit, View_IDUS view_IDUS, db5DataSet.idusRow row, db5DataSet.idusRow row_H)
        {
            //制冷室温度修正系数
            double modyfiy_C;
            //制热室温度修正系数
            double modyfiy_H;

            // Copies the chosen row into every view of the room except view_IDUS, which has
            // already been set, and recomputes their actual loads with the room's temperature
            // factors. Each view receives a fresh row created from its own table.
            foreach (View_IDUS item in _RoomUnit.ListViewIDUS)
            {
                modyfiy_C = FloorCalculator.GetEnvironmentTempModify(_Floor, true, _RoomUnit);
                modyfiy_H = FloorCalculator.GetEnvironmentTempModify(_Floor, false, _RoomUnit);

                // Mode 0 requires row, and mode 1 requires row_H. Mode 2 reads both, copies the
                // one with the larger CoolCap, and takes the unit name from row in every case.
                if (CurrentFloor.HeatingCool == 0)
                {
                    //如果是本房间内容和当前的室内机相同，则不作调整
                    if (item != view_IDUS)
                    {
                        item.SelectedModelItem.Rows.Clear();
                        var rNew = item.SelectedModelItem.NewidusRow();
                        rNew.ItemArray = row.ItemArray;
                        item.SelectedModelItem.Rows.Add(rNew);
                        item.IN_Unit.Name = CurProjectInfo.IsChina ? row.NameCN : row.Name;
                        item.ActualBurthen = row.CoolCap * modyfiy_C;
                        double ShowHeatModify_In = FloorCalculator.GetShowHeatModify_In(_Floor, item, _RoomUnit);
                        item.ActualBurthenSH = row.CoolCap * modyfiy_C * ShowHeatModify_In;
                    }
                }
                else if (CurrentFloor.HeatingCool == 1)
                {
                    if (item != view_IDUS)
                    {
                        item.SelectedModelItem.Rows.Clear();
                        var rNew = item.SelectedModelItem.NewidusRow();
                        rNew.ItemArray = row_H.ItemArray;
                        item.SelectedModelItem.Rows.Add(rNew);
                        item.IN_Unit.Name = CurProjectInfo.IsChina ? row_H.NameCN : row_H.Name;
                        item.ActualBurthenH = row_H.HeatCap * modyfiy_H;
                    }
                }
                else if (CurrentFloor.HeatingCool == 2)
                {
                    if (item != view_IDUS)
                    {
                        item.SelectedModelItem.Rows.Clear();
                        idusRow rNew = item.SelectedModelItem.NewidusRow();
                        if (row.CoolCap > row_H.CoolCap)
                        {
                            rNew.ItemArray = row.ItemArray;
                        }
                        else
                        {
                            rNew.ItemArray = row_H.ItemArray;
                        }
                        item.SelectedModelItem.Rows.Add(rNew);
                        item.ActualBurthen = rNew.CoolCap * modyfiy_C;
                        item.ActualBurthenH = rNew.HeatCap * modyfiy_H; 
                        double ShowHeatModify_In = FloorCalculator.GetShowHeatModify_In(_Floor, item, _RoomUnit);
                        item.ActualBurthenSH = rNew.CoolCap * modyfiy_C * ShowHeatModify_In;

                        item.IN_Unit.Name = CurProjectInfo.IsChina ? row.NameCN : row.Name;
                    }
                }
            }
        }

        #region 新风推荐
        public static List<idusRow> DisPlayNewWind(string AreaID, List<idusRow> listNewWind)
        {
            // Empty input gives an empty list. Otherwise only candidates whose pressure rows share
            // the smallest CapacityMin survive, ordered by CoolCap from largest to smallest.
            List<idusRow> lstResult = new List<idusRow>();
            if (listNewWind.Count > 0)
            {
                List<string> lstRecommend = GetNewWindRecommend(AreaID);
                if (lstRecommend.Count > 0)
                {
                    // Recommended models restrict the list only if at least one candidate is
                    // recommended. If none is, every candidate stays in play.
                    bool AnyRecommend = listNewWind.Any(item => lstRecommend.Any(p => p == item.Name));
                    if (AnyRecommend)
                    {
                        listNewWind = listNewWind.FindAll(item => lstRecommend.Any(p => p == item.Name));
                    }
                }

                List<IdusPressureItemRow> pressureList = IdusPressureHelper.GetIdusPressureItemDataTable();

                // Joins on model name. Min throws on an empty sequence, so at least one remaining
                // candidate must have a pressure row.
                var sss = from PressureRow in pressureList
                          from idusRow in listNewWind
                          where PressureRow.Model == idusRow.Name
                          select PressureRow;

                List<IdusPressureItemRow> listPressures = sss.ToList();
                //是否有默认值的型号
                double MinWinVol = listPressures.Min(item => item.CapacityMin);
                // Example: candidates A, B and C with CapacityMin 400, 400 and 600 keep A and B. A
                // model with two pressure rows at the minimum is added twice.
                List<IdusPressureItemRow> Defalua = listPressures.FindAll(item => item.CapacityMin == MinWinVol);
                Defalua.ForEach(item =>
                {
                    var result = listNewWind.FirstOrDefault(idu => idu.Name == item.Model);
                    if (result != null)
                    {
                        lstResult.Add(result);
                    }
                });

                //从大到小排列-名牌制冷量
                lstResult = lstResult.OrderByDescending(item => item.CoolCap).ToList<idusRow>();

            }
            return lstResult;
        }

        public static List<string> GetNewWindRecommend(string AreaID)
        {
            // Reloads the pressure table on every call and keeps models for the given area that
            // are flagged IsRecommend. Duplicates are removed while first-seen order is kept.
            db5DataSet.NewWindPressureDataTable dt = null;

            List<string> list = new List<string>();

            if (dt == null)
            {
                dt = NewWindPressureHelper.Get();
            }
            var result = dt.Where(o => o.AreaId == Utiltity.ConvertInt(AreaID)).ToList<db5DataSet.NewWindPressureRow>();
            foreach (db5DataSet.NewWindPressureRow item in result)
            {
                if (item.IsRecommend)
                {
                    if (!list.Contains(item.Model))
                    {
                        list.Add(item.Model);
                    }
                }
            }
            return list;
        }

        #endregion

        /// <summary>
        /// 独立的刷新view_IDUS
        /// </summary>
        /// <param name="_RoomUnit"></param>
        /// <param name="view_IDUS"></param>
        public static void ReLoadView(RoomUnit _RoomUnit, View_IDUS view_IDUS)
        {
            // Reads the four piping values and assigns them back through their setters. Only
            // BranchLength can change here.
            double _pressure = view_IDUS.IN_Unit.StaticPressure;
            double _length = view_IDUS.BranchLength;
            int _curveNum = view_IDUS.CurveNum;
            double _height = view_IDUS.FallHeight;

            view_IDUS.IN_Unit.StaticPressure = _pressure;
            // A branch length above 40, converted to the current length unit by ToConstConvert, is
            // reset to zero in output units. Shorter lengths are kept.
            if (_length > 40.ToConstConvert(UnitCode.LengthUnit))
            {
                view_IDUS.BranchLength = 0d.ToOutputUnit(UnitCode.LengthUnit);
            }
            else
            {
                view_IDUS.BranchLength = _length;
            }
            view_IDUS.CurveNum = _curveNum;
            view_IDUS.FallHeight = _height;
        }

        /// <summary>
        /// AHU-KIT推荐之后的操作
        /// </summary>
        /// <param name="_Floor"></param>
        /// <param name="g_group"></param>
        /// <param name="_RoomUnit"></param>
        /// <param name="view_IDUS"></param>
        /// <param name="selectItem"></param>
        public static void AHUKit_SelectedHandler( Floor _Floor, Resolution g_group, RoomUnit _RoomUnit, View_IDUS view_IDUS, KITModelRow selectItem)
        {
            // The mode comes from CurrentFloor, while the area and the temperature factors come
            // from _Floor.
            String areaID = PlugConfig.GetAreaIDFromPlugConfig(_Floor);
            bool RSEarea = LocalSetting.SettingPar.AREA == "2";
            int heatingCool = CurrentFloor.HeatingCool;

            double envirTemp_C = FloorCalculator.GetEnvironmentTempModify(_Floor, true, _RoomUnit);
            double envirTemp_H = FloorCalculator.GetEnvironmentTempModify(_Floor, false, _RoomUnit);


            int iWindowsCount = 0;
            int iRoomIdusCountNeed = _RoomUnit.ListViewIDUS.Count;
            List<idusRow> lstTempIDUS = new List<idusRow>();//过滤后满足要求的结果集
            // A non-component kit yields one unit: the first KIT row sharing its Cap_Switch is
            // turned into an indoor row. That lookup must find at least one row.
            if (!selectItem.IsComponent)
            {
                iWindowsCount = 1;
                //普通机型
                List<KITModelRow> list = KITModelHelper.GetDataListByClass(areaID, RSEarea);
                List<KITModelRow> seleteds = list.Where(p => p.Cap_Switch == selectItem.Cap_Switch).ToList<KITModelRow>();

                KITModelRow select = seleteds[0];
                idusRow idus = IDUSHelper.GetidusByAHUKIT(select, _Floor.Frequency, RSEarea);

                lstTempIDUS.Add(idus);
            }
            else
            {
                //组装式
                string[] values = selectItem.Model.Split(new char[]{'+'},StringSplitOptions.RemoveEmptyEntries);
                iWindowsCount = values.Length;
                string[] caps = selectItem.Cap_Switch.Split(new char[]{ '+'},StringSplitOptions.RemoveEmptyEntries);
               
                for (int i = 0; i < iWindowsCount; i++)
                {
                    List<KITModelRow> list = KITModelHelper.GetDataListByClass(areaID, RSEarea);
                    List<KITModelRow> seleteds = list.Where(p => p.Cap_Switch== caps[i]).ToList<KITModelRow>();
                    KITModelRow select = seleteds[0];
                    idusRow idus = IDUSHelper.GetidusByAHUKIT(select, _Floor.Frequency, RSEarea);
                    lstTempIDUS.Add(idus);
                }
            }

            // Extra units beyond the kit count lose their connection lines and are removed from
            // both lists, keeping the first iWindowsCount. When units are missing, an add is
            // attempted for each one and its result is ignored.
            if (iRoomIdusCountNeed - iWindowsCount > 0)
            {
                int index = 0;
                foreach (IDACUnit unit in _RoomUnit.IDACUnitList)
                {
                    if (index < iWindowsCount)
                    {
                        index++;
                        continue;
                    }
                    else
                    {
                        foreach (ConnectPoint point in unit.connectPointList)
                        {
                            DrawConnectLines.RemoveConnectLine(point.headPoint, CurrentFloor, CurProjectInfo);
                        }
                        index++;
                    }
                }

                _RoomUnit.IDACUnitList.RemoveRange(iWindowsCount, iRoomIdusCountNeed - iWindowsCount);
                _RoomUnit.ListViewIDUS.RemoveRange(iWindowsCount, iRoomIdusCountNeed - iWindowsCount);
            }
            else
            {
                for (int i = 0; i < iWindowsCount - iRoomIdusCountNeed; i++)
                {
                    if (DrawACUtil.GetIndoorSortVirtual(CurProjectInfo, CurrentFloor, g_group, view_IDUS.IN_Unit.SubSerial, new Point(0, 0), _RoomUnit))
                    {
                    }
                }
            }

            int iNumCount = 0;
            foreach (View_IDUS item in _RoomUnit.ListViewIDUS)
            {
                List<Guid> lstItemId = new List<Guid>();
                // Rows are assigned by position, so the room may not end with more views than kit
                // rows. After the adjustment above, the counts are equal unless an add failed.
                idusRow rt = lstTempIDUS[iNumCount];
                iNumCount++;
                if (!lstItemId.Contains(item.IN_Unit.UnitId))
                {
                    item.SelectedModelItem.Clear();
                    DataRow newrow = item.SelectedModelItem.NewRow();
                    newrow.ItemArray = rt.ItemArray;
                    item.SelectedModelItem.Rows.Add(newrow);
                    lstItemId.Add(item.IN_Unit.UnitId);




                    // Area-based rooms split WindBurthen evenly, for example 1200 over 2 views
                    // gives 600 each, and set all three actual loads whatever the mode. Other
                    // rooms set only the values for the floor's mode.
                    if (_RoomUnit.IsRoomArea)
                    {
                        item.ResultBruthenWind = _RoomUnit.WindBurthen / _RoomUnit.ListViewIDUS.Count;//设置全部为均摊值
                        item.ActualBurthen = rt.CoolCap * envirTemp_C;
                        item.ActualBurthenH = rt.HeatCap * envirTemp_H;
                        double ShowHeatModify_In = FloorCalculator.GetShowHeatModify_In(_Floor, item, _RoomUnit);
                        item.ActualBurthenSH = rt.CoolCap * envirTemp_C * ShowHeatModify_In;
                    }
                    else
                    {
                        if (heatingCool == 0)
                        {
                            item.ActualBurthen = rt.CoolCap * envirTemp_C;

                            double ShowHeatModify_In = FloorCalculator.GetShowHeatModify_In(_Floor, item, _RoomUnit);
                            item.ActualBurthenSH = rt.CoolCap * envirTemp_C * ShowHeatModify_In;
                        }
                        else if (heatingCool == 1)
                        {
                            item.ActualBurthenH = rt.HeatCap * envirTemp_H;
                        }
                        else
                        {
                            item.ActualBurthenH = rt.HeatCap * envirTemp_H;
                            item.ActualBurthen = rt.CoolCap * envirTemp_C;

                            double ShowHeatModify_In = FloorCalculator.GetShowHeatModify_In(_Floor, item, _RoomUnit);
                            item.ActualBurthenSH = rt.CoolCap * envirTemp_C * ShowHeatModify_In;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 判断楼层已选型室内机数量是否超过80台
        /// </summary>
        /// <param name="_Floor"></param>
        /// <returns></returns>
        public static bool IDACCountOver30(Floor _Floor)
        {
            // Counts only views that already carry a model name, so unselected units are ignored.
            // True above 80.
            int num = _Floor.AllViewIDUS.Count(p => !string.IsNullOrEmpty(p.IN_Unit.Name));
            if (num > 80)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 同时设置idu的制冷量和制热量值
        /// </summary>
        /// <param name="_RoomUnit"></param>
        public static void FillIdusCap(RoomUnit _RoomUnit)
        {
            //改变过机型，室内机能力 变了，数据库该的 。
            foreach (View_IDUS item in _RoomUnit.ListViewIDUS)
            {
                // Views without a selection keep their old capacities. For the others, the first
                // selected row's CoolCap and HeatCap are copied to the view's unit and to the
                // room's IDACUnit with the same UnitId.
                if (item.SelectedModelItem.Count == 0)
                {
                    continue;
                }
                var row = item.SelectedModelItem.First();
                item.IN_Unit.CoolCap = row.CoolCap;
                item.IN_Unit.HeatCap = row.HeatCap;

                IDACUnit o = _RoomUnit.IDACUnitList.Find(p => p.UnitId == item.IN_Unit.UnitId);
                if (o != null)
                {
                    o.CoolCap = row.CoolCap;
                    o.HeatCap = row.HeatCap;
                }
            }
        }

        /// <summary>
        /// 获取室内机容量。
        /// </summary>
        /// <param name="ModelName"></param>
        public static double GetUnitCapiticy(String ModelName)
        {
            Regex regex = new Regex(@"([0-9]+)(?=\w+/)");
            String capacity = regex.Match(ModelName).Value;
            return Convert.ToDouble(capacity);
        }

        public static String GetUnitCapiticy_str(String ModelName)
        {
            // Same pattern as GetUnitCapiticy, but it returns the matched text. A name without a
            // match gives an empty string instead of an exception.
            Regex regex = new Regex(@"([0-9]+)(?=\w+/)");
            String capacity = regex.Match(ModelName).Value;
            return capacity;
        }
        #endregion
        #endregion
    }
}
