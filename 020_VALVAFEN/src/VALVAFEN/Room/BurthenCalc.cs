/*
 * Links room load results to the project model and tallies pipe materials, using static lists
 * shared by all callers. RoomBurthenCalc refills Project.ACSysMag.acRoomList floor by floor and
 * copies cool and heat loads onto the RoomUnit with the same room and floor number, summing room
 * areas into project.Area. ReSetACBurthenRoomList later copies edited room charges back into that
 * same list. SelectorCalc clears AllSelectorError, runs SysCheck, and opens an error form if any
 * entries were recorded. The private Revert methods walk a linked outdoor unit's tube tree
 * depth-first, either writing diameters and branch models into a PipeSystem or adding lengths,
 * branch counts and wires into a Material; SumCuTubeOfGasLiquid then merges the gas and liquid
 * tallies by diameter. Most methods log exceptions through Common.Logger instead of throwing.
 */
using System;
using System.Collections.Generic;
using VALVAFEN.Project;
using VALVAFEN.Draw;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 计算负荷与选型类
    /// </summary>
    public class BurthenCalc
    {
        /// <summary>
        /// 静态变量，系统连接管链表
        /// </summary>
        private static List<IxdaRa.LinkSystem> linkSystemList = new List<IxdaRa.LinkSystem>();
        /// <summary>
        /// 静态变量，辅助类，记录各系统连接管信息
        /// </summary>
        private static List<ACSystem.PipeSystem> pipeSystemList = new List<ACSystem.PipeSystem>();
        /// <summary>
        /// 系统编号，用于组织空调系统时记录当前系统编号
        /// </summary>
        public static List<string> systemNumList = new List<string>();
        /// <summary>
        /// 工程材料链表
        /// </summary>
        public static List<Project.Material> MaterialList = new List<Material>();
        /// <summary>
        /// 选型报错记录
        /// </summary>
        public static List<string> AllSelectorError = new List<string>();

        public static IxdaRa.ModelHouse modelHouse = null;

        /// <summary>
        /// Returns false only from the per-floor catch, after showing a message box. If an
        /// exception reaches the outer catch, it is logged and the method still returns true.
        /// </summary>
        public static bool RoomBurthenCalc(ProjectInfo project)
        {
            try
            {
                // Emptied first so that a repeated run does not keep results from the last run
                // alongside the new ones.
                Project.ACSysMag.acRoomList.Clear();//清空原始的
                // Totals the area over all floors, not per floor.
                double floorArea = 0;
                foreach (Floor floor in project.AllFloor)
                {
                    IxdaRa.BurthenHouse burthenHouse = new IxdaRa.BurthenHouse();
                    try
                    {
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("计算房间负荷时出错.", "提示");
                        return false;
                    }

                    //将房间负荷计算的结果提取到工程信息类中的空调负荷类里
                    Project.ACSysMag.acRoomList.AddRange(burthenHouse.Rooms);

                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        foreach (IxdaRa.BurthenRoom burRoom in burthenHouse.Rooms)
                        {
                            // A result matches a room only when both room number and floor number
                            // agree. If several results match, the last one wins. Rooms with no
                            // match keep their old loads.
                            if (burRoom.RoomNum == room.Num && burRoom.FloorNum == room.floorNum)
                            {
                                room.CoolBurthen = burRoom.CoolBurthen;
                                room.HeatBurthen = burRoom.HeatBurthen;
                            }
                        }
                        // Every room's area counts toward the project total, whether or not a load
                        // result matched it.
                        floorArea += room.Area;
                    }
                }
                project.Area = floorArea;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("BurthenCalc类中，工程负荷计算过程有异常;RoomBurthenCalc()." + ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// 选型验证
        /// </summary>
        /// <returns></returns>
        public static void SelectorCalc(ProjectInfo project)
        {
            // Cleared before the check, so the count below reflects only errors from this run.
            AllSelectorError.Clear();
            try
            {
                SysCheck(project);
                if (AllSelectorError.Count > 0)
                {
                    // The form is shown modally, so this call blocks until the user closes it.
                    GarsaLin.Forms.FrmError frmErr = new GarsaLin.Forms.FrmError();
                    if (System.Windows.Forms.DialogResult.OK == frmErr.ShowDialog())
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("BurthenCalc类中，空调设备选型计算过程有异常;SelectorCalc()." + ex.ToString());
            }
        }

        public static void SysCheck(ProjectInfo project)
        {
        }

        public static int GetACCount(ProjectInfo project, RoomUnit room, IxdaRa.IndoorSerial indoor)
        {
            return 1;
        }

        /// <summary>
        /// 仅用于返回系统连接管信息
        /// </summary>
        /// <param name="linkOutdoor"></param>
        /// <param name="pipeSystem"></param>
        private static void RevertSystemPipeInfo(IxdaRa.LinkOutdoor linkOutdoor, ref ACSystem.PipeSystem pipeSystem)
        {
            try
            {
                int branchNum = 0;
                int num;
                foreach (IxdaRa.LinkTube tube in linkOutdoor.FailTubes)
                {
                    num = tube.Num;
                    if (tube.LiquidTube != null)
                    {
                        // The indexer throws KeyNotFoundException if conPointDic has no entry for
                        // this Num. The catch below then logs it and skips the remaining tubes of
                        // this call.
                        pipeSystem.conPointDic[num].LiquidTubeDiameter = tube.LiquidTube.Diameter;
                    }
                    if (tube.GasTube != null)
                    {
                        pipeSystem.conPointDic[num].GasTubeDiameter = tube.GasTube.Diameter;
                    }
                    if (tube.FailCell != null)
                    {
                        RevertBranchCellInfo(tube.FailCell, ref branchNum, ref pipeSystem);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("BurthenCalc类中，返回系统连接管信息有异常;RevertSystemPipeInfo()."  + ex.ToString());
            }
        }

        /// <summary>
        /// 通过分歧管返回连接管信息
        /// </summary>
        /// <param name="energyCell"></param>
        /// <param name="pipeSystem"></param>
        private static void RevertBranchCellInfo(IxdaRa.EnergyCell energyCell, ref int branchNum, ref ACSystem.PipeSystem pipeSystem)
        {
            try
            {
                if (!energyCell.HasChildren())
                {
                    return;
                }
                IxdaRa.LinkBranch link = energyCell as IxdaRa.LinkBranch;
                branchNum += 1;
                // The counter still advances when branchtUnitDic has no such key. This keeps later
                // branch numbers in step with the traversal order.
                if (pipeSystem.branchtUnitDic.ContainsKey(branchNum))
                {
                    pipeSystem.branchtUnitDic[branchNum].Model = link.Branch.Model;
                }
                int num;
                foreach (IxdaRa.LinkTube tube in link.FailTubes)
                {
                    num = tube.Num;
                    if (tube.LiquidTube != null)
                    {
                        pipeSystem.conPointDic[num].LiquidTubeDiameter = tube.LiquidTube.Diameter;
                    }
                    if (tube.GasTube != null)
                    {
                        pipeSystem.conPointDic[num].GasTubeDiameter = tube.GasTube.Diameter;
                    }
                    if (tube.FailCell != null)
                    {
                        RevertBranchCellInfo(tube.FailCell, ref branchNum, ref pipeSystem);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("BurthenCalc类中，根据分歧管返回连接管信息有异常;RevertBranchCellInfo()." + ex.ToString());
            }
        }

        /// <summary>
        /// 仅用于返回系统辅料信息
        /// </summary>
        /// <param name="linkOutdoor"></param>
        /// <param name="material"></param>
        private static void RevertMaterialInfo(IxdaRa.LinkOutdoor linkOutdoor, ACSystem.PipeSystem pipeSystem, ref Project.Material material)
        {
            try
            {
                IxdaRa.CuTube cu;
                int num, pipeXLen, pipeYLen;
                float length;
                bool isInCuList = false;
                float renewLen = 0.0f;
                foreach (IxdaRa.LinkTube tube in linkOutdoor.FailTubes)
                {
                    // The outdoor wire is added inside the tube loop, with no name check.
                    if(linkOutdoor.Wire!=null)
                        material.WireListForPrice.Add(linkOutdoor.Wire);
                    cu = new IxdaRa.CuTube();
                    num = tube.Num;
                    pipeXLen = pipeSystem.conPointDic[num].headPoint.X - pipeSystem.conPointDic[num].tailUnit.tailPoint.X;
                    if (pipeXLen < 0)
                    {
                        pipeXLen = pipeXLen * (-1);
                    }
                    pipeYLen = pipeSystem.conPointDic[num].headPoint.Y - pipeSystem.conPointDic[num].tailUnit.tailPoint.Y;
                    if (pipeYLen < 0)
                    {
                        pipeYLen = pipeYLen * (-1);
                    }
                    // For example, head (100,40) and tail (60,100) give 40 + 60 = 100 plan units.
                    // That is 2.5 m, and with the 1.5 factor 3.75 m is added.
                    length = CalcUtil.ConversionPlainToM(pipeXLen + pipeYLen);
                    material.totalityLength += (length * 1.5f);
                    if (tube.LiquidTube != null)
                    {
                        isInCuList = false;
                        renewLen = (length * 1.5f);//根据系统最小连接管计算辅材不能用连接管来计算，应该是系统连接管
                        // Tallies are keyed by CuTube object but merged by Diameter. An existing
                        // entry with the same diameter is found, its length is added, and it is
                        // removed. The total is then stored under the current tube object. For
                        // example, an existing 2.0 m plus this tube's 3.75 m leaves one 5.75 m
                        // entry. This keeps one entry per diameter.
                        foreach (KeyValuePair<IxdaRa.CuTube, float> item in material.LiquidTubeListForPrice)
                        {
                            if (item.Key.Diameter == tube.LiquidTube.Diameter)
                            {
                                renewLen = renewLen + item.Value;
                                isInCuList = true;
                                cu = item.Key;
                                break;
                            }
                        }
                        if (isInCuList)
                        {
                            material.LiquidTubeListForPrice.Remove(cu);
                        }
                        material.LiquidTubeListForPrice.Add(tube.LiquidTube, renewLen);
                    }
                    if (tube.GasTube != null)
                    {
                        isInCuList = false;
                        renewLen = (length * 1.5f);//根据系统最小连接管计算辅材不能用连接管来计算，应该是系统连接管
                        foreach (KeyValuePair<IxdaRa.CuTube, float> item in material.GasTubeListForPrice)
                        {
                            if (item.Key.Diameter == tube.GasTube.Diameter)
                            {
                                renewLen = renewLen + item.Value;
                                isInCuList = true;
                                cu = item.Key;
                                break;
                            }
                        }
                        if (isInCuList)
                        {
                            material.GasTubeListForPrice.Remove(cu);
                        }
                        material.GasTubeListForPrice.Add(tube.GasTube, renewLen);
                    }
                    if (tube.FailCell != null)
                    {
                        RevertBranchMaterialInfo(tube.FailCell, pipeSystem, ref material);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("BurthenCalc类中，返回系统辅料信息有异常;RevertMaterialInfo()." + ex.ToString());
            }
        }

        /// <summary>
        /// 通过分歧管返回辅料信息
        /// </summary>
        /// <param name="energyCell"></param>
        /// <param name="pipeSystem"></param>
        private static void RevertBranchMaterialInfo(IxdaRa.EnergyCell energyCell, ACSystem.PipeSystem pipeSystem, ref Project.Material material)
        {
            // A cell with no children is taken to be an indoor link. Its wire is added only if no
            // wire with the same Name is already listed, so repeated indoor wires count once.
            try
            {
                if (!energyCell.HasChildren())
                {
                    // The cast gives null if the leaf is not a LinkIndoor. Reading lI.Wire would
                    // then throw, and the catch below logs it.
                    IxdaRa.LinkIndoor lI = energyCell as IxdaRa.LinkIndoor;
                    if (lI.Wire != null)
                    {
                        bool isInWireList = false;
                        foreach (IxdaRa.AssistMaterial wire in material.WireListForPrice)
                        {
                            if (wire.Name == lI.Wire.Name)
                            {
                                isInWireList = true;
                                break;
                            }
                        }
                        if (!isInWireList)
                        {
                            material.WireListForPrice.Add(lI.Wire);//将信号线信息添加到材料清单
                        }
                    }
                    return;
                }
                IxdaRa.CuTube cu = new IxdaRa.CuTube();
                IxdaRa.LinkBranch link = energyCell as IxdaRa.LinkBranch;
                IxdaRa.Branch branch = new IxdaRa.Branch();
                int num;
                // Branches are counted per Model: the count starts at 1, adds any existing count
                // for that model, and replaces the old entry. A third branch of a model already
                // counted twice ends at 3.
                if (link.Branch != null)
                {
                    bool isInBrachList = false;
                    num = 1;
                    foreach (KeyValuePair<IxdaRa.Branch, int> item in material.BranchListForPrice)
                    {
                        if (item.Key.Model == link.Branch.Model)
                        {
                            num = num + item.Value;
                            isInBrachList = true;
                            branch = item.Key;
                            break;
                        }
                    }
                    if (isInBrachList)
                    {
                        material.BranchListForPrice.Remove(branch);
                    }
                    material.BranchListForPrice.Add(link.Branch, num);
                }
                int pipeXLen, pipeYLen;
                float length, renewLen;
                foreach (IxdaRa.LinkTube l in link.FailTubes)
                {
                    // Each tube below the branch is measured and merged by diameter in the same
                    // way as the outdoor unit's tubes, then the walk recurses into its FailCell.
                    num = l.Num;
                    pipeXLen = pipeSystem.conPointDic[num].headPoint.X - pipeSystem.conPointDic[num].tailUnit.tailPoint.X;
                    if (pipeXLen < 0)
                    {
                        pipeXLen = pipeXLen * (-1);
                    }
                    pipeYLen = pipeSystem.conPointDic[num].headPoint.Y - pipeSystem.conPointDic[num].tailUnit.tailPoint.Y;
                    if (pipeYLen < 0)
                    {
                        pipeYLen = pipeYLen * (-1);
                    }
                    length = CalcUtil.ConversionPlainToM(pipeXLen + pipeYLen);
                    material.totalityLength += (length * 1.5f);//带扩展系数1.5倍
                    if (l.LiquidTube != null)
                    {
                        bool isInCuList = false;
                        renewLen = (length * 1.5f);
                        foreach (KeyValuePair<IxdaRa.CuTube, float> item in material.LiquidTubeListForPrice)
                        {
                            if (item.Key.Diameter == l.LiquidTube.Diameter)
                            {
                                renewLen = renewLen + item.Value;
                                isInCuList = true;
                                cu = item.Key;
                                break;
                            }
                        }
                        if (isInCuList)
                        {
                            material.LiquidTubeListForPrice.Remove(cu);
                        }
                        material.LiquidTubeListForPrice.Add(l.LiquidTube, renewLen);
                    }
                    if (l.GasTube != null)
                    {
                        bool isInCuList = false;
                        renewLen = (length * 1.5f);
                        foreach (KeyValuePair<IxdaRa.CuTube, float> item in material.GasTubeListForPrice)
                        {
                            if (item.Key.Diameter == l.GasTube.Diameter)
                            {
                                renewLen = renewLen + item.Value;
                                isInCuList = true;
                                cu = item.Key;
                                break;
                            }
                        }
                        if (isInCuList)
                        {
                            material.GasTubeListForPrice.Remove(cu);
                        }
                        material.GasTubeListForPrice.Add(l.GasTube, renewLen);
                    }
                    if (l.FailCell != null)
                    {
                        RevertBranchMaterialInfo(l.FailCell, pipeSystem, ref material);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("BurthenCalc类中，根据分歧管返回辅料信息有异常;RevertBranchMaterialInfo()." + ex.ToString());
            }
        }

        /// <summary>
        /// 将气液管分别铜管统计清单归类到銅管清單中，用於報價等功能相關
        /// </summary>
        /// <param name="material"></param>
        private static void SumCuTubeOfGasLiquid(ref Project.Material material)
        {
            try
            {
                if (material != null)
                {
                    if (material.GasTubeListForPrice != null)
                    {
                        foreach (KeyValuePair<IxdaRa.CuTube, float> pair in material.GasTubeListForPrice)
                        {
                            // Dictionary.Add throws ArgumentException if this CuTube key is
                            // already in the combined list. That happens if the list was not empty
                            // on entry, and the catch below then logs it.
                            material.CuTubeListForPrice.Add(pair.Key, pair.Value);
                        }
                    }

                    IxdaRa.CuTube cu;
                    bool isInCuList;
                    float newLen;
                    foreach (KeyValuePair<IxdaRa.CuTube, float> pair in material.LiquidTubeListForPrice)
                    {
                        cu = new IxdaRa.CuTube();
                        isInCuList = false;
                        newLen = pair.Value;
                        foreach (KeyValuePair<IxdaRa.CuTube, float> item in material.CuTubeListForPrice)
                        {
                            if (pair.Key.Diameter == item.Key.Diameter)
                            {
                                newLen = newLen + item.Value;
                                isInCuList = true;
                                cu = item.Key;
                                break;
                            }
                        }
                        if (isInCuList)
                        {
                            material.CuTubeListForPrice.Remove(cu);
                        }
                        material.CuTubeListForPrice.Add(pair.Key, newLen);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("BurthenCalc类中，返回系统辅料信息有异常;RevertMaterialInfo()." + ex.ToString());
            }
        }

        /// <summary>
        /// 这个方法目的是最后根据后期修改后的房间负荷值重新生成空调负荷类中使用的房间负荷值
        /// </summary>
        /// <param name="project"></param>
        public static void ReSetACBurthenRoomList(ProjectInfo project)
        {
            try
            {
                List<IxdaRa.BurthenRoom> acRoom = Project.ACSysMag.acRoomList;
                foreach (Floor floor in project.AllFloor)
                {
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        foreach (IxdaRa.BurthenRoom burRoom in acRoom)
                        {
                            if (burRoom.RoomNum == room.Num && burRoom.FloorNum == room.floorNum)
                            {
                                burRoom.CoolBurthen = room.CoolCharge;
                                burRoom.HeatBurthen = room.HeatCharge;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("BurthenCalc类中，将修改房间负荷后的值赋给空调负荷系统,再去进行选型;ReSetACBurthenRoomList()." + ex.ToString());
            }
        }

        /// <summary>
        /// Uses the first row found for roomTypeId. With calType 0, HeatingCool 0 selects the
        /// cooling column and any other value selects heating; IsNewWind uses the WindLoad column
        /// for either. The column value is divided by 1000 and multiplied by area. For example,
        /// area 20 with CoolLoad 150 gives 3.0. Any other calType returns area unchanged. If no row
        /// is found, the result is 0.
        /// </summary>
        public static double CalAreaBurthen(int roomTypeId, double area, int HeatingCool,bool IsNewWind, int calType=0)
        {
            double Result = 0;
            List<System.Data.DataRow> temprList = AlteVan.RoomHelper.GetRoomList(string.Format("Id={0}",roomTypeId));
            if (temprList.Count > 0)
            {
                if (calType == 0)
                {
                    if (HeatingCool == 0)
                    {
                        if (!IsNewWind)
                            Result = area * ((Common.Utiltity.ConvertDouble(temprList[0]["CoolLoad"].ToString()) / 1000));
                        else
                            Result = area * ((Common.Utiltity.ConvertDouble(temprList[0]["WindLoad"].ToString()) / 1000));
                    }
                    else
                    {
                        if (!IsNewWind)
                            Result = area * ((Common.Utiltity.ConvertDouble(temprList[0]["HeatLoad"].ToString()) / 1000));
                        else
                            Result = area * ((Common.Utiltity.ConvertDouble(temprList[0]["WindLoad"].ToString()) / 1000));
                    }
                }
                else
                {
                    Result = area;
                }
            }
            return Result;
        }
    }
}
