/*
 * Clears connection-matching state on the connection points of a project's drawn units, and
 * hit-tests connection lines against a mouse position. DeleteRelatedConnectPoints walks every
 * floor and every kind of unit to find the connection point whose head sits on a given tail point.
 * It then clears that point's match, selection and pipe diameters. ReleaseMactchingConnectPoint
 * walks the same units for a selected point, deselects it, clears the caller's matching flag and
 * replaces the class-level correspUnit with a new one. IsChooseConnectLine tests a click against
 * horizontal and vertical lines within a small tolerance. Each method logs any exception and does
 * not rethrow it.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Project;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        #region 删除相关连接点信息 DeleteRelatedConnectPoints
        /// <summary>
        /// 删除相关连接点信息（这个尾端点已经被匹配了，则删除匹配过程中所产生的连接点信息）
        /// </summary>
        /// <param name="floor">当前操作楼层</param>
        /// <param name="correspUnit">对应单元图里的尾端点</param>
        public static void DeleteRelatedConnectPoints(ProjectInfo project, Floor floor, CorrespondUnit correspUnit)
        {
            // Any exception is caught below and only logged, so the caller gets no sign that the
            // search failed.
            try
            {
                // connP and branchU are only holders for the current loop item and carry nothing
                // between iterations.
                ConnectPoint connP = null;
                BranchUnit branchU = null;
                // The floor number is read before the loop because the floor parameter is
                // reassigned on each pass. All later floor checks compare against the floor that
                // was passed in, not the floor being scanned.
                int floorNum = floor.Num;
                // Every floor is scanned, not only the given one, so a point whose unit sits on
                // another floor can still be found. The first qualifying point on any floor ends
                // the method.
                foreach (var floor2 in project.AllFloor)//为了处理转接箱情况
                {
                    // From here on, floor refers to the floor currently being scanned.
                    floor = floor2;


                    #region 分歧管
                    // The regions run in a fixed order that acts as a search priority: branch, T,
                    // general, mode convert, generator, translator, water tank, floor heating,
                    // ODAC, then IDAC. A point that would qualify in two regions is reset only in
                    // the earlier one.
                    foreach (BranchUnit bu in floor.BranchUnitList)
                    {
                        branchU = bu;
                        // IsChoose first tests the tail point's coordinates against the unit as a
                        // whole. Units that don't contain the point are skipped without scanning
                        // their connection points.
                        if (branchU.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint cp in bu.connectPointList)
                            {
                                connP = cp;
                                // Point equality compares X and Y exactly. A head at (120,45)
                                // matches a tail point at (120,45) but not one at (121,45); no
                                // tolerance applies here.
                                if (connP.headPoint == correspUnit.tailPoint)
                                {
                                    // The point qualifies only if its unit or its tail unit lies
                                    // on the original floor. Example: with original floor 2, a
                                    // unit on floor 3 whose tail unit is on floor 2 is reset. If
                                    // both are on floor 3, the point is skipped and the search
                                    // goes on.
                                    if (branchU.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                    {
                                        // Matching, selection and both tube diameters are cleared
                                        // together, so the point looks as if it was never
                                        // connected.
                                        connP.isMatch = false;
                                        connP.isSelected = false;
                                        connP.LiquidTubeDiameter = 0;
                                        connP.GasTubeDiameter = 0;
                                        // new Point() is (0,0); writing it into the tail unit's
                                        // tailPoint removes the recorded end of the match on the
                                        // other side.
                                        connP.tailUnit.tailPoint = new Point();
                                        // The return leaves every loop, including the floor loop,
                                        // so at most one connection point is reset per call.
                                        return;//找到即退出循环
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region T型接头处理
                    // T-connectors are stored as BranchUnit objects in their own list and pass
                    // through the same hit test, head match and floor check.
                    foreach (BranchUnit bu in floor.BranchTUnitList)
                    {
                        branchU = bu;
                        if (branchU.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint cp in bu.connectPointList)
                            {
                                connP = cp;
                                if (connP.headPoint == correspUnit.tailPoint)
                                {
                                    if (branchU.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                    {
                                        connP.isMatch = false;
                                        connP.isSelected = false;
                                        connP.LiquidTubeDiameter = 0;
                                        connP.GasTubeDiameter = 0;
                                        connP.tailUnit.tailPoint = new Point();
                                        return;//找到即退出循环
                                    }
                                }
                            }
                        }
                    }
                    #endregion 

                    #region  通用管
                    // General pipe units are checked with the same rules, using the unit's own
                    // floorNum in the floor check.
                    foreach (BranchGUnit gu in floor.BranchGUnitList)
                    {
                        if (gu.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint cp in gu.connectPointList)
                            {
                                connP = cp;
                                if (connP.headPoint == correspUnit.tailPoint)
                                {
                                    if (gu.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                    {
                                        connP.isMatch = false;
                                        connP.isSelected = false;
                                        connP.LiquidTubeDiameter = 0;
                                        connP.GasTubeDiameter = 0;
                                        connP.tailUnit.tailPoint = new Point();
                                        return;//找到即退出循环
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 模式转换头
                    // Mode-convert units follow the same rules.
                    foreach (ModeConvertUnit modeC in floor.ModeConvertUnitList)
                    {
                        if (modeC.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint cp in modeC.connectPointList)
                            {
                                connP = cp;
                                if (connP.headPoint == correspUnit.tailPoint)
                                {
                                    if (modeC.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                    {
                                        connP.isMatch = false;
                                        connP.isSelected = false;
                                        connP.LiquidTubeDiameter = 0;
                                        connP.GasTubeDiameter = 0;
                                        connP.tailUnit.tailPoint = new Point();
                                        return;//找到即退出循环
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region 发电机头
                    // Generator units follow the same rules.
                    foreach (GeneratorUnti genU in floor.GeneratorUntiList)
                    {
                        if (genU.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint cp in genU.connectPointList)
                            {
                                connP = cp;
                                if (connP.headPoint == correspUnit.tailPoint)
                                {
                                    if (genU.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                    {
                                        connP.isMatch = false;
                                        connP.isSelected = false;
                                        connP.LiquidTubeDiameter = 0;
                                        connP.GasTubeDiameter = 0;
                                        connP.tailUnit.tailPoint = new Point();
                                        return;//找到即退出循环
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region 转换器
                    // Translator units follow the same rules.
                    foreach (TranslatorUnit tanU in floor.TranslatorUnitList)
                    {
                        if (tanU.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint cp in tanU.connectPointList)
                            {
                                connP = cp;
                                if (connP.headPoint == correspUnit.tailPoint)
                                {
                                    if (tanU.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                    {
                                        connP.isMatch = false;
                                        connP.isSelected = false;
                                        connP.LiquidTubeDiameter = 0;
                                        connP.GasTubeDiameter = 0;
                                        connP.tailUnit.tailPoint = new Point();
                                        return;//找到即退出循环
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region 水箱单元及接入管
                    // For each tank, its attached link pipe is tested before the tank body. A
                    // point that qualifies on both is therefore reset on the link pipe.
                    foreach (WaterTankUnit waterTankU in floor.WaterTankUnitList)
                    {
                        // A tank may have no link pipe, so the pipe is read only when it is
                        // non-null.
                        if (waterTankU.WaterPipeLinkUnit != null)//先判断水箱连接的管道
                        {
                            // The link pipe is hit-tested on its own and uses its own floorNum in
                            // the floor check, not the tank's.
                            if (waterTankU.WaterPipeLinkUnit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                            {
                                foreach (ConnectPoint cp in waterTankU.WaterPipeLinkUnit.connectPointList)
                                {
                                    connP = cp;
                                    if (connP.headPoint == correspUnit.tailPoint)
                                    {
                                        if (waterTankU.WaterPipeLinkUnit.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                        {
                                            connP.isMatch = false;
                                            connP.isSelected = false;
                                            connP.LiquidTubeDiameter = 0;
                                            connP.GasTubeDiameter = 0;
                                            connP.tailUnit.tailPoint = new Point();
                                            return;//找到即退出循环
                                        }
                                    }
                                }
                            }
                        }
                        // The tank body is reached only when its link pipe produced no reset,
                        // since a reset there returns at once.
                        if (waterTankU.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint cp in waterTankU.connectPointList)
                            {
                                connP = cp;
                                if (connP.headPoint == correspUnit.tailPoint)
                                {
                                    if (waterTankU.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                    {
                                        connP.isMatch = false;
                                        connP.isSelected = false;
                                        connP.LiquidTubeDiameter = 0;
                                        connP.GasTubeDiameter = 0;
                                        connP.tailUnit.tailPoint = new Point();
                                        return;//找到即退出循环
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                    #region 地暖分集水器
                    // Floor-heating manifold units follow the same rules.
                    foreach(RadiantFloorHeatingUnit RFHU in floor.RadiantFloorHeatingUnitList)
                    {
                        if (RFHU.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint cp in RFHU.connectPointList)
                            {
                                connP = cp;
                                if (connP.headPoint == correspUnit.tailPoint)
                                {
                                    if (RFHU.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                    {
                                        connP.isMatch = false;
                                        connP.isSelected = false;
                                        connP.LiquidTubeDiameter = 0;
                                        connP.GasTubeDiameter = 0;
                                        connP.tailUnit.tailPoint = new Point();
                                        return;//找到即退出循环
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region ODAC及下层管道(三期新增)
                    // ODAC units follow the same rules.
                    foreach(ODACUnit oDACUnit in floor.ODACUnitList)
                    {
                        if(oDACUnit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach(ConnectPoint cp in oDACUnit.connectPointList)
                            {
                                connP = cp;
                                if(connP.headPoint == correspUnit.tailPoint)
                                {
                                    if (oDACUnit.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                    {
                                        connP.isMatch = false;
                                        connP.isSelected = false;
                                        connP.LiquidTubeDiameter = 0;
                                        connP.GasTubeDiameter = 0;
                                        connP.tailUnit.tailPoint = new Point();
                                        return;//找到即退出循环
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region IDACUnit(三期新增)
                    // IDAC units are not held directly by the floor; they are reached through each
                    // room unit's IDACUnitList, which adds a loop level.
                    foreach(RoomUnit ru in floor.AllRoomUnit)
                    {
                        foreach(IDACUnit ID in ru.IDACUnitList)
                        {
                            if(ID.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                            {
                                foreach(ConnectPoint cp in ID.connectPointList)
                                {
                                    connP = cp;
                                    if(connP.headPoint == correspUnit.tailPoint)
                                    {
                                        if (ID.floorNum == floorNum || connP.tailUnit.floorNum == floorNum)//这样不会误删其他相匹配连接点
                                        {
                                            connP.isMatch = false;
                                            connP.isSelected = false;
                                            connP.LiquidTubeDiameter = 0;
                                            connP.GasTubeDiameter = 0;
                                            connP.tailUnit.tailPoint = new Point();
                                            return;//找到即退出循环
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The log text names the class and method so the failure can be traced; nothing is
                // rethrown.
                Common.Logger.Write("DrawConnectLines类中，删除相关连接点有异常;DeleteRelatedConnectPoints()." + ex.ToString());
            }
        }
        #endregion

        #region 释放正在匹配的连接点 ReleaseMactchingConnectPoint
        /// <summary>
        /// 释放正在匹配的连接点为非匹配中
        /// </summary>
        public static void ReleaseMactchingConnectPoint(ProjectInfo project, ref bool isMatching)
        {
            // Exceptions are caught below and logged; isMatching keeps whatever value it had when
            // the exception was thrown.
            try
            {
                // With no project there is nothing to scan, and isMatching is left as the caller
                // passed it.
                if (project == null)
                {
                    return;
                }

                ConnectPoint connP = null;
                BranchUnit branchU = null;
                // Floors are scanned in AllFloor order. If no selected point is found anywhere,
                // isMatching and correspUnit stay unchanged.
                foreach (Floor floor in project.AllFloor)
                {
                    #region 通用管
                    // This search order differs from DeleteRelatedConnectPoints: general pipes
                    // come first here, then branch, T, generator, water tank, translator, floor
                    // heating, mode convert, ODAC and IDAC.
                    foreach (BranchGUnit branchGU in floor.BranchGUnitList)
                    {
                        foreach (ConnectPoint cp in branchGU.connectPointList)
                        {
                            connP = cp;
                            // isSelected marks the point picked as the start of a matching in
                            // progress.
                            if (connP.isSelected)
                            {
                                // The caller's flag is cleared through ref, so the caller leaves
                                // matching mode as soon as a point is released.
                                isMatching = false;
                                connP.isSelected = false;
                                // correspUnit is a class-level member, not a parameter. Replacing
                                // it with a new CorrespondUnit means the next matching starts with
                                // no leftover correspondence.
                                correspUnit = new CorrespondUnit();
                                // Only the first selected point found is released; any further
                                // selected points stay selected.
                                return;//找到即退出循环
                            }
                        }
                    }
                    #endregion
                    #region 分歧管
                    // Branch units follow the same rules.
                    foreach (BranchUnit bu in floor.BranchUnitList)
                    {
                        branchU = bu;
                        foreach (ConnectPoint cp in branchU.connectPointList)
                        {
                            connP = cp;
                            if (connP.isSelected)
                            {
                                isMatching = false;
                                connP.isSelected = false;
                                correspUnit = new CorrespondUnit();
                                return;//找到即退出循环
                            }
                        }
                    }
                    #endregion

                    #region T型接头处理
                    // T-connectors follow the same rules.
                    foreach(BranchUnit bu in floor.BranchTUnitList)
                    {
                        branchU = bu;
                        foreach(ConnectPoint cp in branchU.connectPointList)
                        {
                            connP = cp;
                            if (connP.isSelected)
                            {
                                isMatching = false;
                                connP.isSelected = false;
                                correspUnit = new CorrespondUnit();
                                return;//找到即退出循环
                            }
                        }
                    }
                    #endregion

                    #region 发电机头
                    // Generator units follow the same rules.
                    foreach (GeneratorUnti genU in floor.GeneratorUntiList)
                    {
                        foreach (ConnectPoint cp in genU.connectPointList)
                        {
                            connP = cp;
                            if (connP.isSelected)
                            {
                                isMatching = false;
                                connP.isSelected = false;
                                correspUnit = new CorrespondUnit();
                                return;//找到即退出循环
                            }
                        }
                    }
                    #endregion
                    #region 水箱单元及接入管
                    // Water tanks check the tank's own points and the link pipe's points.
                    foreach (WaterTankUnit waterTankU in floor.WaterTankUnitList)
                    {
                        foreach (ConnectPoint cp in waterTankU.connectPointList)
                        {
                            connP = cp;
                            if (connP.isSelected)
                            {
                                isMatching = false;
                                connP.isSelected = false;
                                correspUnit = new CorrespondUnit();
                                return;//找到即退出循环
                            }
                            // After a tank point is checked and found unselected, the attached
                            // link pipe's points are scanned, when a link pipe exists.
                            if (waterTankU.WaterPipeLinkUnit != null)//水箱连接的管道
                            {
                                foreach (ConnectPoint linkCp in waterTankU.WaterPipeLinkUnit.connectPointList)
                                {
                                    // linkCp is used directly here rather than through connP; the
                                    // release steps are the same.
                                    if (linkCp.isSelected)
                                    {
                                        isMatching = false;
                                        linkCp.isSelected = false;
                                        correspUnit = new CorrespondUnit();
                                        return;//找到即退出循环
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region 转换器
                    // Translator units follow the same rules.
                    foreach (TranslatorUnit tanU in floor.TranslatorUnitList)
                    {
                        foreach (ConnectPoint cp in tanU.connectPointList)
                        {
                            connP = cp;
                            if (connP.isSelected)
                            {
                                isMatching = false;
                                connP.isSelected = false;
                                correspUnit = new CorrespondUnit();
                                return;//找到即退出循环
                            }
                        }
                    }
                    #endregion
                    #region 地暖分集水器
                    // Floor-heating manifold units follow the same rules.
                    foreach (RadiantFloorHeatingUnit radiantHeatU in floor.RadiantFloorHeatingUnitList)
                    {
                        foreach (ConnectPoint cp in radiantHeatU.connectPointList)
                        {
                            connP = cp;
                            if (connP.isSelected)
                            {
                                isMatching = false;
                                connP.isSelected = false;
                                correspUnit = new CorrespondUnit();
                                return;//找到即退出循环
                            }
                        }
                    }
                    #endregion
                    #region 模式转换
                    // Mode-convert units follow the same rules.
                    foreach (ModeConvertUnit modeConvert in floor.ModeConvertUnitList)
                    {
                        foreach (ConnectPoint cp in modeConvert.connectPointList)
                        {
                            connP = cp;
                            if (connP.isSelected)
                            {
                                isMatching = false;
                                connP.isSelected = false;
                                correspUnit = new CorrespondUnit();
                                return;//找到即退出循环
                            }
                        }
                    }
                    #endregion
                    #region ODAC及下层管道(三期新增)
                    // ODAC units follow the same rules.
                    foreach(ODACUnit ODAC in floor.ODACUnitList)
                    {
                        foreach(ConnectPoint cp in ODAC.connectPointList)
                        {
                            connP = cp;
                            if (connP.isSelected)
                            {
                                isMatching = false;
                                connP.isSelected = false;
                                correspUnit = new CorrespondUnit();
                                return;//找到即退出循环
                            }
                        }
                    }
                    #endregion
                    #region IDACUnit(三期新增)
                    // IDAC units are reached through each room unit on the floor.
                    foreach(RoomUnit ru in floor.AllRoomUnit)
                    {
                        foreach(IDACUnit ID in ru.IDACUnitList)
                        {
                            foreach(ConnectPoint cp in ID.connectPointList)
                            {
                                connP = cp;
                                if (connP.isSelected)
                                {
                                    isMatching = false;
                                    connP.isSelected = false;
                                    correspUnit = new CorrespondUnit();
                                    return;//找到即退出循环
                                }
                            }
                        }
                    }
                    #endregion
                }


            }
            catch (Exception ex)
            {
                // The log text names the class and method; nothing is rethrown.
                Common.Logger.Write("DrawConnectLines类中，释放正在匹配的连接点有异常;ReleaseMactchingConnectPoint()." + ex.ToString());
            }
        }
        #endregion

        #region 判断是否选中了连接管 IsChooseConnectLine
        /// <summary>
        /// 判断是否选中了连接管
        /// </summary>
        public static void IsChooseConnectLine(List<ConnectLine> conLineList, int X, int Y, ref bool isChoose, ref ConnectLine currConnectLine)
        {
            // isChoose and currConnectLine are written only on a hit. The caller should set them
            // beforehand, for example to false and null, so a miss can be told apart from a hit.
            try
            {
                

                //在容差范围内都算点击到连接线上
                int tolerance = 3;

                // Lines are tested in list order and the first hit wins. Only axis-aligned lines
                // can match: a line whose ends differ in both X and Y falls through both branches
                // and is never chosen.
                foreach (ConnectLine conLine in conLineList)
                {
                    //横线
                    if (conLine.headPoint.Y == conLine.tailPoint.Y)
                    {
                        // A zero-length line, whose head equals its tail, takes this horizontal
                        // branch and can match only at its exact X.
                        Point min = conLine.headPoint;
                        Point max = conLine.tailPoint;

                        // The ends are swapped when needed so that min always holds the smaller X,
                        // whatever direction the line was drawn in.
                        if (conLine.headPoint.X > conLine.tailPoint.X)
                        {
                            min = conLine.tailPoint;
                            max = conLine.headPoint;
                        }
                        // X must lie within the line's span with no tolerance; Y may be off by up
                        // to 3. Example: for a line (100,50)-(10,50), min is (10,50). A click at
                        // (60,52) passes, since 10≤60≤100 and 47≤52≤53. A click at (60,54) misses.
                        if (min.X <= X && max.X >= X && min.Y - tolerance <= Y && min.Y + tolerance >= Y)
                        {
                            // The hit line is also marked selected. Other lines' isSelected flags
                            // are not cleared here.
                            isChoose = true;
                            conLine.isSelected = true;
                            currConnectLine = conLine;
                            // The break stops the search, so at most one line is selected per
                            // call.
                            break;
                        }
                    }
                    else if (conLine.headPoint.X == conLine.tailPoint.X)
                    {
                        //竖线
                        Point min = conLine.headPoint;
                        // For a vertical line the roles swap: the ends are ordered by Y, and the
                        // tolerance applies to X.
                        Point max = conLine.tailPoint;
                        if (conLine.headPoint.Y > conLine.tailPoint.Y)
                        {
                            min = conLine.tailPoint;
                            max = conLine.headPoint;
                        }
                        // Example: for a line (30,200)-(30,80), min is (30,80). A click at
                        // (28,150) passes, since 80≤150≤200 and 27≤28≤33.
                        if (min.Y <= Y && max.Y >= Y && min.X - tolerance <= X && min.X + tolerance >= X)
                        {
                            isChoose = true;
                            conLine.isSelected = true;
                            currConnectLine = conLine;
                            // As with horizontal lines, the first vertical hit ends the search.
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure is logged, and any values already written to the ref parameters stay
                // as they are.
                Common.Logger.Write("DrawConnectLines类中，判断是否选中连接管有异常;IsChooseConnectLine()." + ex.ToString());
            }

        }
        #endregion
    }
}
