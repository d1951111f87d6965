/*
 * Static helpers for configuring units on a floor plan. They look up outdoor-unit parameter rows
 * by model name, optionally overriding capacities from a second table. They find the room that
 * holds a given indoor or floor-heating unit, and pick the next number and label prefix for a new
 * unit of a given kind. Reflection is used to compare simple property values and to copy property
 * values between objects for undo. They also decide whether a connect line may be deleted based on
 * branchG connections. The methods do not call each other and share only the current project info
 * and local area setting, both read at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarsaLin.Common
{
    /// <summary>
    /// 机组配置
    /// </summary>
    public class CommMethod
    {
        /// <summary>
        /// 根据名称查找ODU的参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="funType"></param>
        /// <param name="frq"></param>
        public static AlteVan.db5DataSet.odusRow GetODUSByName(string name, double funType, double frq)
        {
            // A null name returns null before any lookup is made.
            if (name == null)
            {
                return null;
            }
            bool flag = VALVAFEN.ModelView.View_Common.CurProjectInfo.AreaId == "2";

            // The lookup is keyed by the area from local settings, the name, funType, frq and the
            // current project's metric flag, so the same name can give different rows as project
            // state changes.
            AlteVan.db5DataSet.odusRow row = AlteVan.ODUSHelper.GetODUSByName(VALVAFEN.Common.LocalSetting.SettingPar.AREA, name, funType, frq, VALVAFEN.ModelView.View_Common.CurProjectInfo.IsMetric);
            return row;

        }
        /// <summary>
        /// 根据名称查找ODU的参数--使用Uploadmodel型号参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="funType"></param>
        /// <param name="frq"></param>
        public static AlteVan.db5DataSet.odusRow GetODUSByNameU(string name, double funType, double frq)
        {
            if (name == null)
            {
                return null;
            }
            // The capacity override below applies only when the current project's AreaId is
            // exactly "2".
            bool flag = VALVAFEN.ModelView.View_Common.CurProjectInfo.AreaId == "2";

            AlteVan.db5DataSet.odusRow row = AlteVan.ODUSHelper.GetODUSByName(VALVAFEN.Common.LocalSetting.SettingPar.AREA, name, funType, frq, VALVAFEN.ModelView.View_Common.CurProjectInfo.IsMetric);

            if (row != null && flag)
            {
                // The second lookup uses the Name of the row already found, not the name argument.
                AlteVan.db5DataSet.odus_imRow ODU = AlteVan.odus_imHelper.getoudsByName(row.Name);
                // CoolCap, HeatCap and PLineDia are written onto the returned row itself, each
                // converted to double by Utiltity.ConvertDouble.
                row.CoolCap = VALVAFEN.Common.Utiltity.ConvertDouble(ODU.CoolCap);
                row.HeatCap = VALVAFEN.Common.Utiltity.ConvertDouble(ODU.HeatCap);
                row.PLineDia = VALVAFEN.Common.Utiltity.ConvertDouble(ODU.PLineDia);
            }

            return row;

        }


        /// <summary>
        /// 通过IDU获取所在房间
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="idac"></param>
        /// <returns></returns>
        public static VALVAFEN.Room.RoomUnit GetRoomByIDAC(VALVAFEN.Room.Floor floor, VALVAFEN.ACSystem.IDACUnit idac)
        {
            // Rooms are scanned in AllRoomUnit order and the first room whose IDACUnitList holds a
            // unit with the same UnitId is returned; with a null idac every room is skipped and
            // null is returned.
            foreach (var roomUnit in floor.AllRoomUnit)
            {
                if (idac != null)
                {
                    foreach (var unit in roomUnit.IDACUnitList)
                    {
                        if (unit.UnitId == idac.UnitId)
                        {
                            return roomUnit;
                        }
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// 通过floorHeat获取所在房间
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static VALVAFEN.Room.RoomUnit GetRoomByFloorHeat(VALVAFEN.Room.Floor floor, VALVAFEN.ACSystem.RadiantFloorHeatingUnit unit)
        {
            // A null unit returns null at once; otherwise the first room whose ListFloorHeatUnit
            // contains a matching UnitId is returned, or null if none does.
            if (unit == null)
            {
                return null;
            }
            foreach (var roomUnit in floor.AllRoomUnit)
            {
                foreach (var item in roomUnit.ListFloorHeatUnit)
                {
                    if (item.UnitId == unit.UnitId)
                    {
                        return roomUnit;
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// 获取楼层中某类型最大num值
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="unitName"></param>
        /// <param name="strFlagText">如T-1中返回T</param>
        /// <param name="iMaxNum">如T-1中返回1</param>
        public static void GetUnitMaxNumByName(VALVAFEN.Room.Floor floor, string unitName, out string strFlagText, out int iMaxNum)
        {
            strFlagText = "";
            iMaxNum = 0;
            // Only units whose UnitName equals unitName exactly are considered.
            List<VALVAFEN.ACSystem.BaseUnit> allList =
                floor.FloorAllUnitList.Where(p => p.UnitName == unitName).ToList();
            int iTemp = 0;
            // Counts up from 1 and stops at the first Num no unit uses, so the result is the
            // lowest free positive number, not the largest in use. For example, Nums {1, 2, 4}
            // stop at 3, and an empty list gives 1.
            while (true)
            {
                iTemp++;
                var item = allList.Find(p => p.Num == iTemp);
                if (item == null)
                {
                    break;
                }
            }
            iMaxNum = iTemp;
            // Each known unit kind maps to a fixed label prefix; any other unitName leaves
            // strFlagText as the empty string.
            if (unitName == "branch")
            {
                strFlagText = "B";
            }
            else if (unitName == "branchT")
            {
                strFlagText = "T";
            }
            else if (unitName == "branchG")
            {
                strFlagText = "G";
            }
            else if (unitName == "generator")
            {
                strFlagText = "Generator";
            }
            else if (unitName == "idac")
            {
                strFlagText = "IDU";
            }
            else if (unitName == "watertank")
            {
                strFlagText = "WaterTank";
            }
            else if (unitName == "modeconvert")
            {
                strFlagText = "M";
            }
            else if (unitName == "waterPipeLink")
            {
                strFlagText = "waterPipeLink";
            }
            else if (unitName == "radiant")
            {
                strFlagText = "FloorHeat";
            }
            else if (unitName == "translator")
            {
                strFlagText = "Translator";
            }

        }


        /// <summary>
        /// 判断两个类的所有属性值是否相同
        /// </summary>
        /// <param name="source"></param>
        /// <param name="newObj"></param>
        /// <param name="bPipeLengthChaned"></param>
        /// <returns></returns>
        public static bool ClassPropertyValueIsSame(object source, object newObj, out bool bPipeLengthChaned)
        {
            // Properties come from the source's type, and each one is read from both objects, so
            // newObj must expose the same properties.
            Type t = source.GetType();
            System.Reflection.PropertyInfo[] pricipalPropertys = t.GetProperties();
            bPipeLengthChaned = false;
            bool bSame = true;
            foreach (System.Reflection.PropertyInfo pricipalProperty in pricipalPropertys)
            {
                string name = pricipalProperty.Name;
                Type type = pricipalProperty.PropertyType;
                // Only int, double, string, bool, long, decimal, float and short properties are
                // compared. Nullable, enum, DateTime and collection properties are skipped.
                if (type != typeof(int) && type != typeof(double) && type != typeof(int) && type != typeof(string) && type != typeof(bool) && type != typeof(long) && type != typeof(decimal) && type != typeof(float) && type != typeof(short))
                {
                    continue;
                }
                // Any exception while reading a property is swallowed, so that property is treated
                // as unchanged.
                try
                {
                    object v1 = pricipalProperty.GetValue(source, null);
                    object v2 = pricipalProperty.GetValue(newObj, null);
                    // Object.Equals compares the boxed values by value. Two nulls are equal, and
                    // null against a value is different.
                    if (!Object.Equals(v1, v2))
                    {
                        bSame = false;
                        // The scan stops only when PipingLength, BranchLength or FallHeight
                        // differs. Other differences keep it going, so a later length change can
                        // still set bPipeLengthChaned.
                        if (name == "PipingLength" || name == "BranchLength" || name == "FallHeight")
                        {
                            bPipeLengthChaned = true;
                            break;
                        }
                    }
                }
                catch
                {

                }
            }
            // bSame is false if at least one compared property differed, whether or not it was a
            // length property.
            return bSame;
        }


        /// <summary>
        /// 对象修改 - 撤销时使用
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static void ClassObjectUpdateProperty(object source, object target)
        {
            // Properties are taken from the target's type and read from source, so source should
            // be of that type or derived from it; otherwise each read fails and is logged.
            Type t = target.GetType();
            System.Reflection.PropertyInfo[] objProperty = t.GetProperties();
            // Properties named here keep the target's current values and are never copied from
            // source.
            var noHandlingProperty = new List<string>();
            noHandlingProperty.Add("Origin");
            noHandlingProperty.Add("connectPointList");
            noHandlingProperty.Add("OUT_Unit");
            noHandlingProperty.Add("IN_Unit");
            noHandlingProperty.Add("WaterPipeLinkUnit");
            noHandlingProperty.Add("ListViewIDUS");
            noHandlingProperty.Add("IDACUnitList");
            foreach (System.Reflection.PropertyInfo property in objProperty)
            {
                string name = property.Name;
                if (noHandlingProperty.Contains(name))
                    continue;
                // Read-only properties are skipped because SetValue would fail on them.
                if (!property.CanWrite)
                {
                    continue;
                }
                try
                {
                    object v1 = property.GetValue(source, null);
                    // The value read from source is assigned to target as-is through the property
                    // setter.
                    property.SetValue(target, v1, null);
                }
                catch (Exception ex)
                {
                    // A failed property is logged with the type and property name and the loop
                    // continues, so the target can end up only partly updated.
                    VALVAFEN.Common.Logger.WriteSystemlog("撤销数据赋值时有错ClassObjectUpdateProperty。" + t.Name+"_"+name + Environment.NewLine + " " + ex.Message);
                }
            }
        }
        /// <summary>
        /// 判断线是否可以删除 线两端的连接点有没有和branchG连接
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public static bool LineCanDelete(VALVAFEN.Room.Floor floor, VALVAFEN.ACSystem.ConnectLine line)
        {
            bool bTime = true;
            // The tail end of the line is resolved to its connect point first; if it cannot be
            // resolved, the line counts as deletable without checking its head.
            var c1 = VALVAFEN.Room.DrawConnectLines.GetConnectPoint(floor, line.primeTailPoint);
            if (c1 == null) return bTime;
            // A tail point whose Position is "entrance_second" blocks deletion regardless of any
            // branchG units.
            if (c1.Position == "entrance_second")
            {
                 bTime = false;
            }
            else
            {
                // With no branchG units on the floor, bTime stays true and the line can be
                // deleted.
                foreach (var unit in floor.GetFloorAllUnitList().Where(p => p.UnitName=="branchG").ToList())
                {
                    foreach (var c2 in unit.connectPointList)
	                {
                        // A match on the tail point's ConnectPointID blocks deletion. The break
                        // leaves only this unit's point list, and the outer loop goes on with
                        // bTime already false.
                        if (c1.ConnectPointID == c2.ConnectPointID)
                        {
                            bTime = false;
                            break;
                        }
                        // The head point is resolved again for each branchG connect point and
                        // blocks deletion when its ConnectPointID matches.
                        var c21 = VALVAFEN.Room.DrawConnectLines.GetConnectPoint(floor, line.primeHeadPoint);
                        if (c21 != null && c21.ConnectPointID == c2.ConnectPointID)
                        {
                            bTime = false;
                            break;
                        }
	                }
                }                
            }
            return bTime;
        }
    }
}
