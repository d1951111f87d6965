/*
 * Keeps the floor's pipe drawing and the air-conditioning data model in step. The helpers remove
 * connecting lines by their prime end points and walk a system's branch joints recursively to
 * build IxdaRa link objects. They label matched pipes with sizes and lengths, clear models after a
 * failed selection, and delete or renumber the units of a floor. They also drag one line segment
 * together with its neighbours and lay out the connect points of a mode converter. The static
 * fields correspUnit and isGetConLineAgain are shared between calls: the delete paths set
 * isGetConLineAgain, and MoveSpecialConnectLine reads it before moving a line. Almost every method
 * catches its own exceptions and logs them through Logger.Write, so callers see no error;
 * GetModeConvertPoints is the one that throws.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using IxdaRa;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VALVAFEN.Room
{
    /**
     * 功能：绘制连接管
     */
    public partial class DrawConnectLines
    {

        /**
       * 描述：从全局变量中删除相连的主体连接管
       * 参数：
       * 1 primeHeadPoint 主体连接管头点
       * 2 primeTailPoint 主体连接管尾点
       * 3 floor 当前样板间
       * 返回值：无
       **/
        public static void DeleteConnectedConLine(System.Drawing.Point primeHeadPoint, System.Drawing.Point primeTailPoint, Floor floor, VALVAFEN.Project.ProjectInfo project)
        {
            // Works on the floor's own conLineList, so matching lines are removed from that list
            // in place. If an exception occurs partway through, the lines already removed stay
            // removed and the rest stay in the list.
            try
            {
                RemoveConnectedConLine(primeHeadPoint, primeTailPoint, floor.conLineList);
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除相连连接管有异常;DeleteConnectedConLine()." + ex.ToString());
            }

        }



        /**
       * 描述：从全局变量中删除相连的主体连接管
       * 参数：
       * 1 primeHeadPoint 主体连接管头点
       * 2 primeTailPoint 主体连接管尾点
       * 3 conLineList 要删除的连接管
       * 返回值：无
       **/
        public static void RemoveConnectedConLine(System.Drawing.Point primeHeadPoint, System.Drawing.Point primeTailPoint, List<ConnectLine> conLineList)
        {
            // Matching is by the pair of prime end points in either order, so a line stored
            // head-to-tail and one stored tail-to-head are both removed. For example, prime points
            // (10,20) and (10,80) also match a line whose prime head is (10,80) and prime tail is
            // (10,20). Every segment drawn for one prime line carries the same pair, so all of its
            // segments go in one call.
            try
            {
                // Count is read again on every pass because the list shrinks inside the loop.
                for (int i = 0; i < conLineList.Count; i++)
                {
                    //两种方向都有主体连接管
                    if ((conLineList[i].primeHeadPoint == primeHeadPoint && conLineList[i].primeTailPoint == primeTailPoint)
                        || (conLineList[i].primeHeadPoint == primeTailPoint && conLineList[i].primeTailPoint == primeHeadPoint))
                    {
                        // Removing shifts every later item down one place, so the index steps back
                        // to re-test the slot that now holds the next connecting line; without it
                        // a matching neighbour would be skipped.
                        conLineList.Remove(conLineList[i]);
                        i--;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the scan; lines later in the list are not checked.
                Logger.Write("DrawConnectLines类中，删除相连连接管有异常;RemoveConnectedConLine()." + ex.ToString());
            }
        }

        /**
      * 描述：从全局变量中删除分歧管相连的主体连接管
      *       只有室外机可以有连管
      * 参数：
      * 1 branch 当前分歧管
      * 2 floor 当前样板间
      * 返回值：无
      **/
        public static void RemoveConnectLine(BaseUnit branch, Floor floor, VALVAFEN.Project.ProjectInfo project)
        {
            // Each connect point that leads to a tail unit gives one prime line, from the point's
            // headPoint to the tail unit's tailPoint, and that pair goes to
            // DeleteConnectedConLine. The parameter takes any BaseUnit, and DeleteFloorAllAC
            // passes outdoor units, branches and indoor units to it.
            try
            {
                foreach (ConnectPoint conPoint in branch.connectPointList)
                {
                    // A point with no tail unit, or whose tail unit's tailPoint IsEmpty, is
                    // treated as not joined to anything and has no line to remove.
                    if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }
                    // The order of the two points does not matter, because RemoveConnectedConLine
                    // matches both directions.
                    DeleteConnectedConLine(conPoint.headPoint, conPoint.tailUnit.tailPoint, floor, project);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除分歧管相连连接管有异常;RemoveBranchConnectLine()." + ex.ToString());
            }
        }

        /// <summary>
        /// 通过当前系统编号生成对应的主机、分歧管、内机、管道等连接关系
        /// </summary>
        /// <param name="project"></param>
        /// <param name="system"></param>
        /// <param name="correspondUnit"></param>
        /// <param name="floorNumList"></param>
        /// <param name="linkBranch"></param>
        private static void BuildLinkSystem(VALVAFEN.Project.ProjectInfo project, IxdaRa.ModelSystem system, CorrespondUnit correspondUnit, List<int> floorNumList,
                                   ref IxdaRa.LinkBranch linkBranch,
                                   ref Dictionary<int, ConnectPoint> conPointDic,
                                   ref Dictionary<int, BranchUnit> branchUnitDic)
        {
            // Builds one level of the link tree. It finds the branch joint of the same system that
            // the incoming pipe ends at and records it in linkBranch.BranchSort and branchUnitDic.
            // For each exit pipe of that joint it adds a LinkTube to linkBranch.FailTubes, either
            // by recursing into a further branch or by resolving an indoor model.
            try
            {
                //当前管道到达终点时
                if (correspondUnit == null || correspondUnit.Position != "entrance" || correspondUnit.tailPoint.IsEmpty)
                {
                    // The recursion stops here. Only a tail that is an entrance and has a set tail
                    // point can lead on to another joint.
                    return;
                }

                // These locals are reused for each exit pipe. linkTube is replaced by a new object
                // before it is filled, so each entry in FailTubes is a separate LinkTube.
                int tempFailTubeNum = 0;
                int tempBranchNum = 0;
                IxdaRa.LinkTube linkTube = new IxdaRa.LinkTube();
                IxdaRa.BranchSort linkUnti = null;
                IxdaRa.LinkBranch linkBranchUnti = null;
                IxdaRa.LinkIndoor linkIndoorUnti = null;
                IxdaRa.Indoor indoor = null;
                // Only floors whose Num equals the incoming unit's floorNum are searched. A pipe
                // end therefore has to carry the right floorNum, which ResetFloorNumForUnits
                // stamps onto tail units.
                foreach (Floor item in project.AllFloor)
                {
                    //不在指定层找
                    if (item.Num != correspondUnit.floorNum)
                    {
                        continue;
                    }

                    //遍历各样板间分歧管
                    foreach (BranchUnit branchUnit in item.BranchUnitList)
                    {
                        // A branch belongs to this step only if it is in the same system and
                        // hit-tests at the tail point of the incoming pipe.
                        bool isBranchUnit = (branchUnit.SystemNum == system.SystemNum && branchUnit.IsChoose(correspondUnit.tailPoint.X, correspondUnit.tailPoint.Y));
                        if (!isBranchUnit)
                        {
                            continue;
                        }

                        // If more than one branch on the floor hit-tests at the tail point, each
                        // one overwrites linkBranch.BranchSort, so the last one is kept, while
                        // every one of them is also added to branchUnitDic.
                        linkUnti = new IxdaRa.BranchSort();
                        linkUnti.ID = branchUnit.ID;
                        linkUnti.SortCN = branchUnit.Sort;
                        linkBranch.BranchSort = linkUnti;

                        //连接部件，并记录
                        tempBranchNum = branchUnitDic.Count + 1;
                        if (branchUnitDic.ContainsKey(tempBranchNum))
                        {
                            branchUnitDic.Remove(tempBranchNum);
                        }
                        branchUnitDic.Add(tempBranchNum, branchUnit);

                        //连接的当前管道
                        foreach (ConnectPoint tempCPoint in branchUnit.connectPointList)
                        {
                            //不是出风口，或尾部非单元，或未连接到数据模型
                            if (!tempCPoint.Position.Contains("exit") || tempCPoint.tailUnit == null ||
                                tempCPoint.tailUnit.Position != "entrance" || tempCPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                // Each exit of the joint that leads to a connected entrance
                                // becomes one LinkTube. The joint's own entrance is left out
                                // because the caller has already handled the incoming pipe.
                                continue;
                            }
                            //新增模型对应关系
                            tempFailTubeNum = conPointDic.Count + 1;
                            // The tube number is taken before any recursion, so numbering runs
                            // depth-first across the whole tree. For example, take a joint with
                            // two exits whose first exit leads to a joint that has two exits of
                            // its own. The first exit gets 1, the inner exits get 2 and 3, and the
                            // second outer exit gets 4.
                            linkTube = new IxdaRa.LinkTube();
                            linkTube.Num = tempFailTubeNum;
                            if (conPointDic.ContainsKey(tempFailTubeNum))
                            {
                                conPointDic.Remove(tempFailTubeNum);
                            }
                            conPointDic.Add(tempFailTubeNum, tempCPoint);

                            //分歧管，记录长度
                            if (tempCPoint.tailUnit.conUnitName == "branch")
                            {
                                // The length is the straight run from this exit to the next
                                // joint's entrance, measured before the recursion goes further.
                                linkTube.Length = CalPipeLength(tempCPoint.headPoint, tempCPoint.tailUnit.tailPoint);

                                // A new LinkBranch is created for each branch-tail pipe. The
                                // recursive call fills in its BranchSort and its own FailTubes.
                                linkBranchUnti = new IxdaRa.LinkBranch();
                                // Recursion follows the pipe into the next branch joint;
                                // conPointDic and branchUnitDic are shared by ref so the numbering
                                // keeps growing across the whole tree.
                                BuildLinkSystem(project, system, tempCPoint.tailUnit, floorNumList, ref linkBranchUnti, ref conPointDic, ref branchUnitDic);
                                //未连接到室外机时，只有一根无连接的管道
                                if (linkBranchUnti.FailTubes.Count < 2)
                                {
                                    // A sub-joint with fewer than two tubes ends this whole call.
                                    // The current tube is not added, and later exits and branches
                                    // are not visited. The caller may then see fewer than two
                                    // tubes at this level and stop in the same way.
                                    return;
                                }
                                // FailCell holds either a nested LinkBranch or a LinkIndoor,
                                // depending on what kind of unit the pipe ends at.
                                linkTube.FailCell = linkBranchUnti;

                                linkBranch.FailTubes.Add(linkTube);
                            }

                            //内机，索引查找模型号（范围在设备配置中收集到的室内机的房间）
                            if (tempCPoint.tailUnit.conUnitName == "idac")
                            {
                                // Indoor resolution matches by room number only. It takes the
                                // first system room on a listed floor whose RoomNum equals the Num
                                // of a room on the floor being searched and that has at least one
                                // indoor model. It does not look at which room the pipe's tail
                                // sits in.
                                linkTube.Length = CalPipeLength(tempCPoint.headPoint, tempCPoint.tailUnit.tailPoint);
                                linkIndoorUnti = new LinkIndoor();
                                // The blank Indoor is what ends up in the link when no room
                                // matches.
                                indoor = new IxdaRa.Indoor();
                                foreach (IxdaRa.ModelRoom tempRoom in system.Rooms)
                                {
                                    // Rooms on floors not in the list are skipped; with an empty
                                    // floor list the indoor stays the blank new Indoor.
                                    if (floorNumList.Count == 0 || !floorNumList.Contains(tempRoom.FloorNum))
                                    {
                                        continue;
                                    }

                                    bool isBreak = false;
                                    foreach (RoomUnit tempItem in item.AllRoomUnit)
                                    {
                                        // The room must also hold at least one indoor model, so an
                                        // empty matching room is passed over and the search goes
                                        // on to later rooms.
                                        if (tempRoom.RoomNum == tempItem.Num && tempRoom.Indoors.Count > 0)
                                        {
                                            // Only the first indoor model of the matched room is
                                            // used, even when the room holds several.
                                            indoor = tempRoom.Indoors[0];
                                            isBreak = true;
                                            break;
                                        }
                                    }

                                    // The flag carries the inner break out to the outer room loop,
                                    // so the search ends at the first match.
                                    if (isBreak)
                                    {
                                        break;
                                    }
                                }

                                linkIndoorUnti.Indoor = indoor;
                                linkTube.FailCell = linkIndoorUnti;

                                // An exit whose tail is neither "branch" nor "idac" still takes a
                                // number in conPointDic but adds no tube to FailTubes.
                                linkBranch.FailTubes.Add(linkTube);
                            }


                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Each level of the recursion catches its own errors. A failing sub-call leaves
                // its LinkBranch partly filled, and the caller goes on with the tube count it
                // finds there.
                Logger.Write("DrawConnectLines类中，删除内机相连连接管有异常;BuildLinkSystem()." + ex.ToString());
            }

        }


        /**
        * 描述：计算连接管的长度
        * 参数：
        * 1 point1 连接管起点
        * 2 point2 连接管终点
        * 返回值：连接管长度
        **/
        public static float CalPipeLength(System.Drawing.Point point1, System.Drawing.Point point2)
        {
            // ret starts at 0, so a failed conversion returns 0 as the length.
            float ret = 0f;
            try
            {
                // Length is Manhattan (|dx| + |dy|) because pipes run only horizontally or
                // vertically; e.g. (0,0) to (30,40) gives 70 plan units before conversion to
                // metres.
                int lenX = point1.X - point2.X;
                if (lenX < 0)
                {
                    lenX *= -1;
                }

                int lenY = point1.Y - point2.Y;
                if (lenY < 0)
                {
                    lenY *= -1;
                }
                // ConversionPlainToM converts the summed plan distance. The result is returned
                // without further scaling, unlike the length shown in the labels of
                // BulidModelDiameterCorrespond, which is multiplied by 1.5.
                ret = CalcUtil.ConversionPlainToM(lenX + lenY);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除内机相连连接管有异常;CalPipeLength()." + ex.ToString());
                return ret;
            }
        }


        /**
        * 描述：生成型号、管径对应关系
        * 编码规则：
        *          1,"S" + 系统编号 + "_P" + 管道编号，如:S1_P3
        *          2, 室外机、室内机取系统编号
        *          3, 分歧管取部件标识
        * 备注：1 管道是否重复计算
        *       2 标注前缀
        * 参数：
        * 1 floor 当前样板间
        * 2 modelDiaCorresp 型号包
        * 返回值：无
        **/
        public static void BulidModelDiameterCorrespond(Floor floor, ref VALVAFEN.Project.ModelDiameterCorresp modelDiaCorresp)
        {
            // Runs two passes over the floor. The first gives each system number on the floor a
            // small index in corrDic. The second walks the outdoor units, branches and indoor
            // units again to count them, label matched pipes as S{index}_P{n}, and fill
            // modelCorrespDic and diaCorrespDic.
            try
            {
                // corrDic is local, so system indices start again at 1 on every call, which means
                // once per floor.
                Dictionary<string, VALVAFEN.Project.NumberCorresp> corrDic = new Dictionary<string, VALVAFEN.Project.NumberCorresp>();
                VALVAFEN.Project.NumberCorresp numCorresp = new VALVAFEN.Project.NumberCorresp();
                foreach (ODACUnit odac in floor.ODACUnitList)
                {
                    // A unit with no system number takes no part in either the indexing or the
                    // labelling.
                    if (odac.SystemNum == null)
                    {
                        continue;
                    }
                    numCorresp = new VALVAFEN.Project.NumberCorresp();
                    // A repeated system keeps the index given to its first outdoor unit.
                    if (corrDic.ContainsKey(odac.SystemNum))
                    {
                        continue;
                    }
                    // System indices follow first appearance: outdoor units first, then branches,
                    // then indoor units, so a system with no outdoor unit still gets a later
                    // index.
                    numCorresp.systemNum = corrDic.Count + 1;
                    corrDic.Add(odac.SystemNum, numCorresp);
                }

                // Branches and indoor units only add systems that have not been seen yet. For
                // example, outdoor systems A and B get indices 1 and 2, and a system C that
                // appears only on a branch gets 3.
                foreach (BranchUnit branch in floor.BranchUnitList)
                {
                    if (branch.SystemNum == null)
                    {
                        continue;
                    }
                    numCorresp = new VALVAFEN.Project.NumberCorresp();
                    if (!corrDic.ContainsKey(branch.SystemNum))
                    {
                        numCorresp.systemNum = corrDic.Count + 1;
                        corrDic.Add(branch.SystemNum, numCorresp);
                    }
                }

                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    foreach (IDACUnit idac in room.IDACUnitList)
                    {
                        if (idac.SystemNum == null)
                        {
                            continue;
                        }
                        numCorresp = new VALVAFEN.Project.NumberCorresp();
                        if (!corrDic.ContainsKey(idac.SystemNum))
                        {
                            numCorresp.systemNum = corrDic.Count + 1;
                            corrDic.Add(idac.SystemNum, numCorresp);
                        }
                    }
                }

                // The second pass reads the same NumberCorresp object per system. Its counters
                // keep growing across the outdoor, branch and indoor loops.
                foreach (ODACUnit odac in floor.ODACUnitList)
                {
                    if (odac.SystemNum == null || !corrDic.ContainsKey(odac.SystemNum))
                    {
                        continue;
                    }

                    numCorresp = corrDic[odac.SystemNum];
                    // outdoorNum counts every outdoor unit of the system, including units that
                    // have no model.
                    ++numCorresp.outdoorNum;

                    if (odac.Model != null)
                    {
                        // The unit's numCorresp becomes its system number, which is also the key
                        // under which its model is stored.
                        odac.numCorresp = odac.SystemNum;
                        // Outdoor units with the same system number share one entry; the last
                        // model set is kept.
                        modelDiaCorresp.modelCorrespDic[odac.numCorresp] = odac.Model;
                    }


                    // Only outdoor unit pipes whose isMatch is set and whose two diameters are
                    // both non-zero are labelled. ResetDeviceModel sets both diameters to 0, so a
                    // pipe cleared there drops out until the diameters are filled in again.
                    foreach (ConnectPoint pipe in odac.connectPointList)
                    {
                        // Only matched pipes with both gas and liquid diameters set are numbered
                        // and labelled; the others keep whatever numCorresp they had.
                        if (!(pipe.isMatch && pipe.LiquidTubeDiameter != 0 && pipe.GasTubeDiameter != 0))
                        {
                            continue;
                        }
                        ++numCorresp.pipeNum;

                        // Pipe labels are "S" + per-floor system index + "_P" + running pipe
                        // count, e.g. the third labelled pipe of the first system is S1_P3;
                        // outdoor pipes are counted before branch pipes, so they get the lower
                        // numbers.
                        pipe.numCorresp = "S" + numCorresp.systemNum + "_P" + numCorresp.pipeNum.ToString();

                        // pipe.tailUnit is read without a null check. A matched pipe with no tail
                        // unit throws, and the catch then ends the whole method.
                        int lenX = pipe.headPoint.X - pipe.tailUnit.tailPoint.X;
                        if (lenX < 0)
                        {
                            lenX *= -1;
                        }

                        int lenY = pipe.headPoint.Y - pipe.tailUnit.tailPoint.Y;
                        if (lenY < 0)
                        {
                            lenY *= -1;
                        }
                        // Plan length is multiplied by 1.5 for the labelled pipe length, so 2.00 m
                        // on plan shows as "3.00m".
                        string lenM = (CalcUtil.ConversionPlainToM(lenX + lenY) * 1.5f).ToString("F2");

                        // The length shown in the label is the plan run times 1.5, formatted to
                        // two decimals. The diameters are written as they are stored.
                        string diaM = null;
                        // Label format is gas diameter, liquid diameter, then length, e.g. "φ15.9;
                        // φ9.52; 3.00m".
                        diaM = "φ" + pipe.GasTubeDiameter + "; φ" + pipe.LiquidTubeDiameter + "; " + lenM + "m";
                        if (diaM != null)
                        {
                            // diaCorrespDic.Add throws on a key that is already present. This
                            // happens, for example, when a label or UnitFlag was added earlier
                            // through the same modelDiaCorresp. The catch then ends the method,
                            // and any units not yet visited are left unlabelled.
                            modelDiaCorresp.diaCorrespDic.Add(pipe.numCorresp, diaM);
                        }
                    }
                }

                foreach (BranchUnit branch in floor.BranchUnitList)
                {
                    if (branch.SystemNum == null || !corrDic.ContainsKey(branch.SystemNum))
                    {
                        continue;
                    }

                    numCorresp = corrDic[branch.SystemNum];
                    // branchNum counts every branch of the system, whether or not it has a model.
                    ++numCorresp.branchNum;

                    if (branch.Model != null)
                    {
                        // The branch's numCorresp becomes its UnitFlag. That value then sits in
                        // diaCorrespDic next to the pipe labels.
                        branch.numCorresp = branch.UnitFlag;
                        // Branch models go into the diameter dictionary keyed by UnitFlag, not
                        // into the model dictionary used by outdoor and indoor units.
                        modelDiaCorresp.diaCorrespDic.Add(branch.numCorresp, branch.Model);
                    }

                    foreach (ConnectPoint pipe in branch.connectPointList)
                    {
                        // Entrance pipes of a branch are skipped because the same pipe is counted
                        // from its upstream unit.
                        if (pipe.Position == "entrance")
                        {
                            continue;
                        }

                        // Branch exits follow the same rule as outdoor pipes: isMatch must be set
                        // and both diameters must be non-zero.
                        if (!(pipe.isMatch && pipe.LiquidTubeDiameter != 0 && pipe.GasTubeDiameter != 0))
                        {
                            continue;
                        }
                        ++numCorresp.pipeNum;

                        // Numbering continues the system's counter. If the outdoor pipes used P1
                        // and P2, the first labelled branch exit is P3.
                        pipe.numCorresp = "S" + numCorresp.systemNum + "_P" + numCorresp.pipeNum.ToString();


                        int lenX = pipe.headPoint.X - pipe.tailUnit.tailPoint.X;
                        if (lenX < 0)
                        {
                            lenX *= -1;
                        }

                        int lenY = pipe.headPoint.Y - pipe.tailUnit.tailPoint.Y;
                        if (lenY < 0)
                        {
                            lenY *= -1;
                        }
                        // The length and label format are the same as for outdoor pipes. For
                        // example, a 2.00 plan run with diameters 15.9 and 9.52 becomes "φ15.9;
                        // φ9.52; 3.00m".
                        string lenM = (CalcUtil.ConversionPlainToM(lenX + lenY) * 1.5f).ToString("F2");

                        string diaM = null;
                        diaM = "φ" + pipe.GasTubeDiameter + "; φ" + pipe.LiquidTubeDiameter + "; " + lenM + "m";
                        if (diaM != null)
                        {
                            modelDiaCorresp.diaCorrespDic.Add(pipe.numCorresp, diaM);
                        }

                    }
                }

                // Indoor units are counted and their models stored, but none of their connect
                // points are labelled in this method.
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    foreach (IDACUnit idac in room.IDACUnitList)
                    {
                        if (idac.SystemNum == null || !corrDic.ContainsKey(idac.SystemNum))
                        {
                            continue;
                        }
                        numCorresp = corrDic[idac.SystemNum];
                        ++numCorresp.indoorNum;

                        if (idac.Model != null)
                        {
                            // Storing through the indexer replaces an earlier value under the same
                            // key instead of throwing.
                            idac.numCorresp = idac.SystemNum;
                            modelDiaCorresp.modelCorrespDic[idac.numCorresp] = idac.Model;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，创建型号、管径对应关系有异常;BulidModelDiameterCorrespond()." + ex.ToString());
            }
        }

        /**
       * 描述：重新设定风口方向
       * 参数：
       * 1 指定的名称
       * 2 转向角度
       * 3 风口方向
       **/
        public static void ResetFanDirection(string unitName, int Corner, ref DirectionEnum fanDirection)
        {
            // Only the exact angles 0, 90, 180 and 270 set the direction. Any other value, such as
            // 45, -90 or 360, leaves fanDirection as it was passed in. For example, Corner 90
            // gives Right.
            try
            {


                //"up"
                if (Corner == 0)
                {
                    fanDirection = DirectionEnum.Top;
                }
                // 右 right
                else if (Corner == 90)
                {
                    fanDirection = DirectionEnum.Right;
                }
                // 下 down  
                else if (Corner == 180)
                {
                    fanDirection = DirectionEnum.Bottom;
                }
                // 左 left
                else if (Corner == 270)
                {
                    fanDirection = DirectionEnum.Left;
                }




            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新设定风口方向有异常;ResetFanDirection()." + ex.ToString());
            }
        }


        /**
        * 描述：判定室内机风口是否被堵住
        * 参数：
        * 1 floor 当前样板间
        * 2 idac 当前室内机
        **/
        public static void IsIDACFanDirection(VALVAFEN.Project.ProjectInfo project, Floor floor, IDACUnit idac)
        {
            // Passes the arguments on in the order idac, floor, project. The method returns
            // nothing and only adds logging around that call.
            try
            {
                RelocationIDACConnectPoints(idac, floor, project);
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，判断是否堵住内机风口有异常;IsIDACFanDirection()." + ex.ToString());
            }
        }



        /**
        * 描述：释放点击选择对象
        **/
        public static void ReleaseCorrespUnit()
        {
            try
            {
                // correspUnit is replaced with a new CorrespondUnit rather than set to null, so
                // code that reads it afterwards gets an object with default fields.
                correspUnit = new CorrespondUnit();
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，释放选中点有异常;ReleaseCorrespUnit()." + ex.ToString());
            }
        }

        /**
        * 描述：选型不通过，清空已选设备的型号
        * 参数：
        * 1 project 当前工程
        * 2 systemNum 系统编号
        **/
        public static void ResetDeviceModel(VALVAFEN.Project.ProjectInfo project, string systemNum)
        {
            // Every floor of the project is scanned, so the failed system is cleared on all
            // floors, not just the current one.
            try
            {

                if (project.AllFloor.Count > 0)
                {
                    foreach (Floor floor in project.AllFloor)
                    {
                        if (floor.ODACUnitList != null)
                        {
                            if (floor.ODACUnitList.Count > 0)
                            {

                                foreach (ODACUnit odacUnit in floor.ODACUnitList)
                                {
                                    // The comparison is string equality. A null systemNum
                                    // therefore matches outdoor units whose SystemNum is also
                                    // null.
                                    if (odacUnit.SystemNum == systemNum)
                                    {
                                        odacUnit.numCorresp = null;
                                        odacUnit.Model = null;

                                        foreach (ConnectPoint connectPoint in odacUnit.connectPointList)
                                        {
                                            // Clearing numCorresp removes the label key from the
                                            // pipe. The dictionaries filled by
                                            // BulidModelDiameterCorrespond are not touched here.
                                            connectPoint.numCorresp = null;
                                            // Zero diameters make the numbering pass skip these
                                            // pipes until a new selection fills them in.
                                            connectPoint.LiquidTubeDiameter = 0;
                                            connectPoint.GasTubeDiameter = 0;
                                        }

                                        // Only the first outdoor unit per floor with this system
                                        // number is cleared; the break leaves any later one
                                        // untouched.
                                        break;
                                    }

                                }
                            }
                        }

                        if (floor.BranchUnitList != null)
                        {
                            if (floor.BranchUnitList.Count > 0)
                            {

                                foreach (BranchUnit branchUnit in floor.BranchUnitList)
                                {
                                    // Branches and indoor units that have no system number are
                                    // cleared too, not only those of the failed system.
                                    if (branchUnit.SystemNum == systemNum || branchUnit.SystemNum == null)
                                    {
                                        // Zero diameters keep these branch exits out of the next
                                        // numbering pass, which requires both diameters to be
                                        // non-zero.
                                        branchUnit.numCorresp = null;
                                        branchUnit.Model = null;

                                        foreach (ConnectPoint connectPoint in branchUnit.connectPointList)
                                        {
                                            connectPoint.numCorresp = null;
                                            connectPoint.LiquidTubeDiameter = 0;
                                            connectPoint.GasTubeDiameter = 0;
                                        }
                                    }

                                }
                            }
                        }

                        if (floor.AllRoomUnit.Count > 0)
                        {
                            foreach (RoomUnit room in floor.AllRoomUnit)
                            {
                                if (room.IDACUnitList != null)
                                {
                                    if (room.IDACUnitList.Count > 0)
                                    {

                                        foreach (IDACUnit idacUnit in room.IDACUnitList)
                                        {
                                            if (idacUnit.SystemNum == systemNum || idacUnit.SystemNum == null)
                                            {
                                                // Indoor units lose only their label key and model;
                                                // their connect points are not changed.
                                                idacUnit.numCorresp = null;
                                                idacUnit.Model = null;
                                            }

                                        }
                                    }
                                }
                            }

                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，选型不通过时，清空已选设备的型号有异常;ResetDeviceModel()." + ex.ToString());
            }
        }


        /// <summary>
        /// 有删除已有系统时，需要删除对应连接管
        /// </summary>
        /// <param name="floor"></param>
        public static void DeleteFloor(VALVAFEN.Project.ProjectInfo project, Floor floor, ref bool isMatching)
        {
            // Calls DeleteRelatedConnectPoint for every unit kind the floor holds: outdoor units,
            // both branch lists, generators, water tanks with their linked water pipe units,
            // radiant floor heating units and indoor units. isMatching is passed by ref through
            // each call, so its final value is whatever the last call left.
            try
            {



                // This method itself takes no unit out of the floor lists. The lists are used
                // without null checks, so a null list throws, and the catch skips every kind that
                // comes after it.
                if (floor.ODACUnitList.Count > 0)
                {
                    foreach (ODACUnit odacUnit in floor.ODACUnitList)
                    {

                        DeleteRelatedConnectPoint(project, floor, odacUnit, ref isMatching);
                         

                    }

                }

                if (floor.BranchUnitList.Count > 0)
                {
                    foreach (BranchUnit branchUnit in floor.BranchUnitList)
                    {

                        DeleteRelatedConnectPoint(project, floor, branchUnit, ref isMatching);
                       

                    }

                }

                if (floor.BranchTUnitList.Count > 0)
                {
                    foreach (BranchUnit branchUnit in floor.BranchTUnitList)
                    {

                        DeleteRelatedConnectPoint(project, floor, branchUnit, ref isMatching);
                       

                    }

                }

                if (floor.GeneratorUntiList.Count > 0)
                {
                    foreach (GeneratorUnti generatorUnit in floor.GeneratorUntiList)
                    {

                        DeleteRelatedConnectPoint(project, floor, generatorUnit, ref isMatching);

                    }

                }

                if (floor.WaterTankUnitList.Count > 0)
                {
                    foreach (WaterTankUnit waterTankUnit in floor.WaterTankUnitList)
                    {

                        DeleteRelatedConnectPoint(project, floor, waterTankUnit, ref isMatching);

                        // A water tank's linked water pipe unit, when present, is handled right
                        // after the tank itself.
                        if (waterTankUnit.WaterPipeLinkUnit != null)
                        {
                            DeleteRelatedConnectPoint(project, floor, waterTankUnit.WaterPipeLinkUnit, ref isMatching);
                        }
                    }

                }


                if (floor.RadiantFloorHeatingUnitList.Count > 0)
                {
                    foreach (RadiantFloorHeatingUnit radiantUnit in floor.RadiantFloorHeatingUnitList)
                    {

                        DeleteRelatedConnectPoint(project, floor, radiantUnit, ref isMatching);

                    }

                }


                // Rooms are only walked for their indoor units; the rooms have no connect points
                // handled here.
                if (floor.AllRoomUnit.Count > 0)
                {
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        if (room.IDACUnitList.Count > 0)
                        {
                            foreach (IDACUnit idacUnit in room.IDACUnitList)
                            {

                                DeleteRelatedConnectPoint(project, floor, idacUnit, ref isMatching);

                            }

                        }
                    }

                }



            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除系统后,释放已连接的连接管有异常;DeleteFloor()." + ex.ToString());
            }
        }


        /// <summary>
        /// 移动特定连接管
        /// </summary>
        /// <param name="offsetX">X方向上的移动偏移量</param>
        /// <param name="offsetY">Y方向上的移动偏移量</param>
        /// <param name="conLine">需要修改的连接管</param>
        /// <param name="conLineList">连接管清单</param>
        public static void MoveSpecialConnectLine(int offsetX, int offsetY, ConnectLine conLine, List<ConnectLine> conLineList)
        {
            // Shifts one segment of a prime connecting line across its own direction by the
            // offset. It then drags the touching ends of sibling segments of the same prime line,
            // so the polyline stays joined.
            try
            {

                // Lines marked not movable are left exactly as they are.
                if (!conLine.isCanMoved)
                {
                    return;
                }

                //从集合中移除长度为0的连接管，因在画图时未进入此函数，会导致永远不会被删除            
                if (IsNeedRedraw(conLine, conLineList))
                {
                    // The prime points are copied first because the loop below may remove conLine
                    // itself from the list.
                    Point primeHeadPointOld = conLine.primeHeadPoint;
                    Point primeTailPointOld = conLine.primeTailPoint;

                    for (int i = 0; i < conLineList.Count; i++)
                    {
                        // Unlike RemoveConnectedConLine, only lines with the same head-to-tail
                        // direction are removed here.
                        if ((conLineList[i].primeHeadPoint == primeHeadPointOld && conLineList[i].primeTailPoint == primeTailPointOld))
                        {
                            conLineList.Remove(conLineList[i]);
                            i--;
                        }
                    }

                    // Setting the static flag makes this and later calls check whether the line is
                    // still in the list before moving it.
                    isGetConLineAgain = true;
                }


                // After a rebuild has been requested, a line the list still holds is not moved in
                // this call.
                if (isGetConLineAgain && IsConnectLineExited(conLine, conLineList))
                {
                    return;
                }


                //记录要移动的连接管
                int newConLineCordinateX = 0;
                int newConLineCordinateY = 0;

                //记录要移动的连接管附件的连接管
                int newCordinateX = 0;
                int newCordinateY = 0;

                // The old end points are saved before the move so neighbouring segments can still
                // be found by where they joined.
                Point primeHeadPoint = conLine.headPoint;
                // The head and tail before the move are saved under these names. The sibling
                // checks below compare against them, not against the prime points.
                Point primeTailPoint = conLine.tailPoint;

                //当前连接管是竖向时
                if (conLine.headPoint.X == conLine.tailPoint.X)
                {
                    // A vertical segment (same X) moves sideways by offsetX only, and a horizontal
                    // one (same Y) by offsetY only. Subtracting means a positive offset moves left
                    // or up. For example, head (100,50), tail (100,200) and offsetX 10 become
                    // (90,50)-(90,200).
                    newConLineCordinateX = conLine.headPoint.X - offsetX;
                    newCordinateX = conLine.tailPoint.X - offsetX;
                    conLine.headPoint = new Point(newConLineCordinateX, conLine.headPoint.Y);
                    conLine.tailPoint = new Point(newCordinateX, conLine.tailPoint.Y);
                }
                else if (conLine.headPoint.Y == conLine.tailPoint.Y)
                {
                    newConLineCordinateY = conLine.headPoint.Y - offsetY;
                    newCordinateY = conLine.tailPoint.Y - offsetY;
                    conLine.headPoint = new Point(conLine.headPoint.X, newConLineCordinateY);
                    conLine.tailPoint = new Point(conLine.tailPoint.X, newCordinateY);
                }

                //设置相关连接管的坐标
                foreach (ConnectLine item in conLineList)
                {
                    //主体连接管需相同
                    if (item.primeHeadPoint != conLine.primeHeadPoint
                        || item.primeTailPoint != conLine.primeTailPoint
                        || item == conLine)
                    {
                        // Only other segments of the same prime line are adjusted; the moved
                        // segment itself is skipped.
                        continue;
                    }

                    //附加移动连接管，头点相连时
                    if (item.headPoint == primeHeadPoint || item.headPoint == primeTailPoint)
                    {
                        //竖向时
                        if (item.headPoint.X == item.tailPoint.X)
                        {
                            // A sibling that joined at an old end runs across the moved segment,
                            // so only its shared end moves, along the sibling's own axis. For
                            // example, a vertical sibling whose head touched a horizontal segment
                            // moved by offsetY 15 gets that head's Y reduced by 15, which
                            // stretches or shortens it.
                            newCordinateY = item.headPoint.Y - offsetY;
                            item.headPoint = new Point(item.headPoint.X, newCordinateY);
                        }
                        //横向时
                        else if (item.headPoint.Y == item.tailPoint.Y)
                        {
                            newCordinateX = item.headPoint.X - offsetX;
                            item.headPoint = new Point(newCordinateX, item.headPoint.Y);
                        }

                        // A sibling matched at its head is not checked at its tail as well.
                        continue;
                    }

                    //当点击位置为附加移动连接管的尾部点时
                    if (item.tailPoint == primeHeadPoint || item.tailPoint == primeTailPoint)
                    {
                        //竖向时
                        if (item.headPoint.X == item.tailPoint.X)
                        {
                            // The tail case mirrors the head case: only the tail point moves, and
                            // the far end of the sibling stays fixed.
                            newCordinateY = item.tailPoint.Y - offsetY;
                            item.tailPoint = new Point(item.tailPoint.X, newCordinateY);
                        }
                        //横向时
                        else if (item.headPoint.Y == item.tailPoint.Y)
                        {
                            newCordinateX = item.tailPoint.X - offsetX;
                            item.tailPoint = new Point(newCordinateX, item.tailPoint.Y);
                        }
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，移动特定连接管有异常;MoveSpecialConnectLine()." + ex.ToString());
            }

        }


        /// <summary>
        /// 判断是否需要删除连接管
        /// </summary>
        /// <param name="conLine"></param>
        /// <param name="conLineList"></param>
        /// <returns></returns>
        private static bool IsNeedRedraw(ConnectLine conLine, List<ConnectLine> conLineList)
        {
            // A redraw is needed when the selected segment starts at the prime head, ends at the
            // prime tail, or is vertical on the same X as the prime tail.
            try
            {


                //当前选中的主体连接管的长度为0时，需重新获取
                if (conLine.headPoint == conLine.primeHeadPoint || conLine.tailPoint == conLine.primeTailPoint
                    || (conLine.headPoint.X == conLine.tailPoint.X && conLine.tailPoint.X == conLine.primeTailPoint.X))
                {

                    // For example, a segment from (40,0) to (40,90) with prime tail (40,120)
                    // shares X 40 and returns true here.
                    return true;
                }

                foreach (ConnectLine item in conLineList)
                {
                    // Siblings are found by an exact match of both prime points, in the same
                    // direction only.
                    if (item.primeHeadPoint != conLine.primeHeadPoint || item.primeTailPoint != conLine.primeTailPoint)
                    {
                        continue;
                    }

                    // Any zero-length segment in the same prime line also triggers a rebuild.
                    if (item.headPoint == item.tailPoint)
                    {
                        return true;
                    }

                }

                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，判断是否需重新绘制连接管有异常;IsNeedRedraw()." + ex.ToString());
                // On an exception no redraw is requested, so the caller goes on to move the line.
                return false;
            }
        }


        /// <summary>
        /// 有删除全部空调与连管
        /// </summary>
        /// <param name="floor"></param>
        public static void DeleteFloorAllAC(VALVAFEN.Project.ProjectInfo project, Floor floor, ref bool isMatching)
        {
            // Clears outdoor units, both branch lists and each room's indoor units from the floor,
            // in that order. Each unit is followed by its connect-point cleanup and line cleanup.
            // The rooms themselves stay, and the generators, water tanks and radiant units that
            // DeleteFloor visits are not touched here.
            try
            {




                if (floor.ODACUnitList != null)
                {
                    // The "i--, i++" pair leaves i at 0, so each pass always takes the first
                    // remaining outdoor unit after the previous one was removed; the loop ends
                    // only when the list is empty.
                    for (int i = 0; i < floor.ODACUnitList.Count; i--, i++)
                    {
                        ODACUnit tempODAC = floor.ODACUnitList[i];
                        // The unit is taken out of the floor list before its connect points and
                        // lines are cleared, so the cleanup calls run against a floor that no
                        // longer holds it.
                        floor.ODACUnitList.Remove(tempODAC);
                        DeleteRelatedConnectPoint(project, floor, tempODAC, ref isMatching);
                        // RemoveConnectLine runs after DeleteRelatedConnectPoint. It uses the
                        // unit's own connect points as prime line ends to remove lines from
                        // floor.conLineList.
                        RemoveConnectLine(tempODAC, floor, project);
                        // Forces the next move to re-read connecting lines, because the line list
                        // changed under any line the user may be dragging.
                        isGetConLineAgain = true;
                    }



                }
                if (floor.BranchUnitList != null)
                {
                    for (int i = 0; i < floor.BranchUnitList.Count; i--, i++)
                    {
                        BranchUnit tempBranch = floor.BranchUnitList[i];
                        floor.BranchUnitList.Remove(tempBranch);
                        DeleteRelatedConnectPoint(project, floor, tempBranch, ref isMatching);
                        RemoveConnectLine(tempBranch, floor, project);
                        isGetConLineAgain = true;
                    }

                }

                // BranchTUnitList is emptied the same way as BranchUnitList, one unit at a time
                // from the front.
                if (floor.BranchTUnitList != null)
                {
                    for (int i = 0; i < floor.BranchTUnitList.Count; i--, i++)
                    {
                        BranchUnit tempBranch = floor.BranchTUnitList[i];
                        floor.BranchTUnitList.Remove(tempBranch);
                        DeleteRelatedConnectPoint(project, floor, tempBranch, ref isMatching);
                        RemoveConnectLine(tempBranch, floor, project);
                        isGetConLineAgain = true;
                    }

                }

                if (floor.AllRoomUnit != null)
                {
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        if (room.IDACUnitList != null)
                        {

                            // Same index pattern as above: i stays 0 and the list shrinks until
                            // every indoor unit in the room is removed.
                            for (int i = 0; i < room.IDACUnitList.Count; i--, i++)
                            {
                                IDACUnit tempIdac = room.IDACUnitList[i];
                                room.IDACUnitList.Remove(tempIdac);
                                DeleteRelatedConnectPoint(project, floor, tempIdac, ref isMatching);
                                RemoveConnectLine(tempIdac, floor, project);
                                isGetConLineAgain = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除所选系统内的所有空调与分歧管、连管有异常;DeleteFloorAllAC()." + ex.ToString());
            }

        }


        /// <summary>
        /// 重新设置样板间中对象系统编号
        /// </summary>
        /// <param name="floor"></param>
        public static void ResetFloorNumForUnits(Floor floor)
        {
            // Stamps the floor's Num on every outdoor unit, branch, room and indoor unit and on
            // their tail units. It also rewrites each non-empty system number so that it starts
            // with the floor name, using GetNewSysNum.
            try
            {

                if (floor == null)
                {
                    return;
                }

                //设置室外机系统编号
                if (floor.ODACUnitList != null)
                {
                    foreach (ODACUnit odacUnit in floor.ODACUnitList)
                    {
                        odacUnit.floorNum = floor.Num;
                        // The floor number is also copied onto each connected tail unit, so later
                        // lookups that filter by floorNum still find the pipe ends.
                        ResetCorrespondUnitFloorNum(odacUnit.connectPointList, floor.Num);

                        // Null and empty system numbers are left as they are. GetNewSysNum also
                        // returns whitespace-only numbers unchanged.
                        if (odacUnit.SystemNum != null)
                        {
                            if (odacUnit.SystemNum.Length > 0)
                            {
                                odacUnit.SystemNum = GetNewSysNum(odacUnit.SystemNum, floor.FloorName);
                            }
                        }

                    }
                }

                //设置分歧管系统编号
                if (floor.BranchUnitList != null)
                {
                    foreach (BranchUnit branchUtit in floor.BranchUnitList)
                    {
                        branchUtit.floorNum = floor.Num;
                        ResetCorrespondUnitFloorNum(branchUtit.connectPointList, floor.Num);
                        if (branchUtit.SystemNum != null)
                        {
                            if (branchUtit.SystemNum.Length > 0)
                            {
                                branchUtit.SystemNum = GetNewSysNum(branchUtit.SystemNum, floor.FloorName);
                            }
                        }

                    }
                }


                if (floor.BranchTUnitList != null)
                {
                    foreach (BranchUnit branchUtit in floor.BranchTUnitList)
                    {
                        branchUtit.floorNum = floor.Num;
                        ResetCorrespondUnitFloorNum(branchUtit.connectPointList, floor.Num);
                        if (branchUtit.SystemNum != null)
                        {
                            if (branchUtit.SystemNum.Length > 0)
                            {
                                branchUtit.SystemNum = GetNewSysNum(branchUtit.SystemNum, floor.FloorName);
                            }
                        }

                    }
                }



                //设置室内机系统编号
                if (floor.AllRoomUnit != null)
                {
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        // Rooms get the floor number but have no system number to rewrite.
                        room.floorNum = floor.Num;
                        if (room.IDACUnitList != null)
                        {
                            foreach (IDACUnit idac in room.IDACUnitList)
                            {
                                idac.floorNum = floor.Num;
                                ResetCorrespondUnitFloorNum(idac.connectPointList, floor.Num);
                                if (idac.SystemNum != null)
                                {
                                    if (idac.SystemNum.Length > 0)
                                    {
                                        idac.SystemNum = GetNewSysNum(idac.SystemNum, floor.FloorName);
                                    }
                                }

                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新设置样板间中对象系统编号时有异常;ResetFloorNumForUnits()." + ex.ToString());
            }

        }

        /// <summary>
        /// 重新设置连接点中部件系统编号
        /// </summary>
        /// <param name="pointList"></param>
        /// <param name="floorNum"></param>
        private static void ResetCorrespondUnitFloorNum(List<ConnectPoint> pointList, int floorNum)
        {
            try
            {
                // A null list is ignored, and points without a tail unit are skipped.
                if (pointList != null)
                {
                    foreach (ConnectPoint cPoint in pointList)
                    {
                        if (cPoint.tailUnit != null)
                        {
                            cPoint.tailUnit.floorNum = floorNum;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新设置连接点中部件系统编号有异常;ResetCorrespondUnitFloorNum()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获取新系统编号,防止新旧系统冲突了
        /// </summary>
        /// <param name="oldSysNum"></param>
        /// <param name="floorName"></param>
        /// <returns></returns>
        private static string GetNewSysNum(string oldSysNum, string floorName)
        {
            try
            {

                // Blank system numbers or floor names are returned unchanged.
                if (string.IsNullOrWhiteSpace(oldSysNum) || string.IsNullOrWhiteSpace(floorName))
                {
                    return oldSysNum;
                }
                string newSysNum = oldSysNum;
                // Keeps the text after the last "_" and puts the floor name in front, e.g. "F1_3"
                // on floor "F2" becomes "F2_3"; with no "_" the whole number is kept as the
                // suffix.
                int startIndex = oldSysNum.LastIndexOf("_");
                // A trailing "_" leaves an empty suffix, so "A_" on floor "F2" becomes "F2_".
                // Running the method again with the same floor name gives the same result, because
                // only the part after the last "_" is kept: "F2_7" stays "F2_7".
                string tempStr = oldSysNum.Substring(startIndex + 1, oldSysNum.Length - 1 - startIndex);
                //建立唯一系统编号对应关系
                newSysNum = floorName + "_" + tempStr;

                return newSysNum;
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，重新设置样板间中对象系统编号时有异常;ResetFloorNumForUnits()." + ex.ToString());
                return oldSysNum;
            }
        }

        /// <summary>
        /// Looks up the position of strEn in numEn and returns the entry of numEnCN at that
        /// position; an unknown value gives an empty string.
        /// </summary>
        public static string GetNumbCNByEn(string strEn)
        {
            string numbCN = string.Empty;
            // n counts the numEn entries checked before the match and is then used as the index
            // into numEnCN, so numEnCN must have an entry at that index. If strEn appears more
            // than once, the first match wins.
            int n = 0;
            foreach (var item in numEn)
            {
                if (item == strEn)
                {
                    numbCN = numEnCN[n];
                    break;
                }
                n++;
            }
            return numbCN;
        }

        /// <summary>
        /// 获取模式转换器的连接点
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="currChooseRoom"></param>
        public static void GetModeConvertPoints(ref ModeConvertUnit unit, RoomUnit currChooseRoom)
        {
            // Appends one inlet and SplitCount outlets to unit.connectPointList without clearing
            // it first, so calling it twice on the same unit adds the points twice. Every point
            // gets its own new CorrespondUnit as tailUnit.
            try
            {
                // Capacity is the inlet plus one per outlet; these lists are not used further, as
                // the points go straight into unit.connectPointList.
                List<ConnectPoint> points = new List<ConnectPoint>(unit.SplitCount + 1);
                List<CorrespondUnit> units = new List<CorrespondUnit>(unit.SplitCount + 1);

                // Point is a struct, so tempPoint is a copy, and changing it does not move Origin.
                Point tempPoint = new Point(unit.Origin.X, unit.Origin.Y);

                //模式转换器连接点
                ConnectPoint tempCPoint = new ConnectPoint();
                CorrespondUnit tempCUnit = new CorrespondUnit();

                //入口连接点
                tempCPoint.Position = "entrance";
                tempCPoint.conUnitName = "modeconvert";
                tempCPoint.conUnitTowards = "left";
                if (currChooseRoom != null)
                {
                    tempCPoint.roomNum = currChooseRoom.Num;
                }

                // The inlet sits on the left edge at half the length.
                tempPoint.Y += unit.Length / 2;
                // For example, Origin (100,200) with Length 120 puts the inlet at (100,260).
                tempCPoint.headPoint = tempPoint;
                tempCPoint.tailUnit = tempCUnit;

                unit.connectPointList.Add(tempCPoint);

                //出口连接点
                for (int i = 0; i < unit.SplitCount; i++)
                {
                    tempCPoint = new ConnectPoint();
                    tempCUnit = new CorrespondUnit();

                    // The outlet name comes from numEn by index, so SplitCount must not go past
                    // the length of numEn.
                    tempCPoint.Position = "exit_" + DrawConnectLines.numEn[i];
                    tempCPoint.conUnitName = "modeconvert";
                    tempCPoint.conUnitTowards = "right";
                    if (currChooseRoom != null)
                    {
                        tempCPoint.roomNum = currChooseRoom.Num;
                    }

                    // Each outlet starts again from Origin, and adding Width puts its X on the
                    // right edge of the converter.
                    tempPoint = new Point(unit.Origin.X, unit.Origin.Y);
                    tempPoint.X += unit.Width;

                    // Outlets are spread evenly down the right edge, each at the middle of its
                    // slot: with Length 120 and SplitCount 3 they sit at 20, 60 and 100. Integer
                    // division drops remainders, and SplitCount 0 adds no outlets.
                    tempPoint.Y += unit.Length / unit.SplitCount * (i + 1) - unit.Length / unit.SplitCount / 2;
                    tempCPoint.headPoint = tempPoint;
                    tempCPoint.tailUnit = tempCUnit;

                    // Outlets follow the inlet in the list, so index 0 is always the entrance and
                    // index i + 1 is outlet i.
                    unit.connectPointList.Add(tempCPoint);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one rethrows so the caller knows the converter
                // has no usable points; only the message of the original exception is kept.
                throw new Exception("获取模式转换器的连接点的时候出错了！" + ex.Message);
            }
        }

    }
}
