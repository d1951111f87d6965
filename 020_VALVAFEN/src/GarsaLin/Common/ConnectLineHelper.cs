/*
 * Wires pipe connections between the units on one Floor and creates, moves and deletes the helper
 * units those connections need. GetLineObjects turns every unit that still has a free connect
 * point into a LineObject holding its free entrance and exit counts and a SortId. LinkLine walks
 * those records in SortId order and sends each one to a type-specific Connect method. That method
 * pairs each free exit with the first later-sorted record of an allowed type, binds the two points
 * through ConnectRelaUnit and ComUpUnit, and often recurses into the child. AutoCreateUnit,
 * Delete, SetNewUnitValue and ResetPosition share the static mBranchUnitFirst_Org: Delete stores a
 * clone of the removed ODAC-fed branch, and the next AutoCreateUnit reuses it and then clears it.
 * AutoCreateDefaultIDAC separately builds rooms that each hold one recommended IDACUnit.
 */
using VALVAFEN;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using IxdaRa;
using AlteVan;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace GarsaLin.Common
{
    /// <summary>
    /// Holds only static members, so the cached recommendation table, the isMatching flag and the
    /// stored branch clone are shared by every caller in the process.
    /// </summary>
    public class ConnectLineHelper
    {
        /// <summary>
        /// 线路对象类型
        /// </summary>
        public enum LineObjectType
        {
            /// <summary>
            /// 室外机
            /// </summary>
            ODU = 0,
            /// <summary>
            /// 一拖一分支器
            /// </summary>
            Branch = 1,
            /// <summary>
            /// 水箱
            /// </summary>
            WaterTank = 2,
            /// <summary>
            /// PE_RT
            /// </summary>
            PE_RT = 3,
            /// <summary>
            /// 发生器
            /// </summary>
            Generator = 4,
            /// <summary>
            /// 转换器
            /// </summary>
            Translator = 5,
            /// <summary>
            /// 一拖一多分支器
            /// </summary>
            BranchG = 6,
            /// <summary>
            /// 水箱连接器
            /// </summary>
            WaterPipe = 7,
            /// <summary>
            /// 室内机
            /// </summary>
            IDU=8,
        }
        /// <summary>
        /// 线路对象
        /// </summary>
        protected class LineObject
        {
            /// <summary>
            /// 线路对象类型
            /// </summary>
            private LineObjectType mLineObjectType;
            /// <summary>
            /// 线路对象类型
            /// </summary>
            public LineObjectType LineObjectType
            {
                get { return mLineObjectType; }
                set { mLineObjectType = value; }
            }
            /// <summary>
            /// 对象GUID
            /// </summary>
            private Guid mobjGUID;
            /// <summary>
            /// 对象GUID
            /// </summary>
            public Guid objGUID
            {
                get { return mobjGUID; }
                set { mobjGUID = value; }
            }
            /// <summary>
            /// 对象位置
            /// </summary>
            private Point mLocation;
            /// <summary>
            /// 对象位置
            /// </summary>
            public Point Location
            {
                get { return mLocation; }
                set { mLocation = value; }
            }
            /// <summary>
            /// 未连接的入口数
            /// </summary>
            private int mUpStream;
            /// <summary>
            /// 未连接的入口数
            /// </summary>
            public int UpStream
            {
                // Counts free entrance points when the record is built. ConnectRelaUnit decrements
                // it after each link, and every target search requires it to be above zero, so a
                // record fed once stops being offered as a child.
                get { return mUpStream; }
                set { mUpStream = value; }
            }
            /// <summary>
            /// 未连接的出口数
            /// </summary>
            private int mDownStream;
            /// <summary>
            /// 未连接的出口数
            /// </summary>
            public int DownStream
            {
                // Counts free exit points. Each Connect method returns at once when it is zero or
                // less, and ConnectRelaUnit lowers it after each link, so a record already wired
                // during recursion is skipped when LinkLine reaches it later.
                get { return mDownStream; }
                set { mDownStream = value; }
            }
            /// <summary>
            /// 排序ID
            /// </summary>
            private int mSortId;
            /// <summary>
            /// 排序ID
            /// </summary>
            public int SortId
            {
                // Link direction follows this number: every search except ConnectWaterPipe's
                // accepts only records with a larger SortId than the parent. GetLineObjects
                // renumbers it to change which unit a free exit finds first.
                get { return mSortId; }
                set { mSortId = value; }
            }
            /// <summary>
            /// 线圈管板
            /// </summary>
            private WaterBoxType mCoilPipeType;
            /// <summary>
            /// 线圈管板
            /// </summary>
            public WaterBoxType CoilPipeType
            {
                get { return mCoilPipeType; }
                set { mCoilPipeType = value; }
            }
            /// <summary>
            /// 第几个水箱连接器，用于判断是连到水箱还是水地暖
            /// </summary>
            private int mWaterPipeIndex;

            /// <summary>
            /// Set only on WaterPipe records, from 1 for the first water tank that has a
            /// WaterPipeLinkUnit. ConnectWaterPipe reads it to decide which exit goes to the tank
            /// and which goes to the PE_RT record; indexes above 2 match nothing there.
            /// </summary>
            public int WaterPipeIndex
            {
                get { return mWaterPipeIndex; }
                set { mWaterPipeIndex = value; }
            }
        }
        /// <summary>
        /// 获取生成的机组数量
        /// </summary>
        /// <param name="iFloorHeatCount">地暖盘管数量</param>
        /// <param name="iWaterCount">水箱数量</param>
        /// <param name="iGeneratorCount">返回发生器数量</param>
        /// <param name="iSTCount">返回转换器数量</param>
        internal static void GetAddCount(int iFloorHeatCount, int iWaterCount, ref int iGeneratorCount, ref int  iSTCount)
        {
            // The larger of the two counts becomes the generator count and the smaller becomes the
            // ST count. For example, 3 floor heat coils and 1 tank give 3 generators and 1 ST;
            // equal counts of 2 and 2 give 2 of each.
            iGeneratorCount = iFloorHeatCount > iWaterCount ? iFloorHeatCount : iWaterCount;
            iSTCount = iFloorHeatCount > iWaterCount ? iWaterCount : iFloorHeatCount;

        }
        /// <summary>
        /// 连线
        /// </summary>
        /// <param name="floor"></param>
        public static void LinkLine(Floor floor)
        {
            try
            {
                // A null floor returns before the redraw flag at the end is set.
                if (floor == null) return;
                //获取所有需要连线活得元素，并给这些要素确定连线顺序
                List<LineObject> lineObjs = GetLineObjects(floor);
                //按照连线顺序连线
                lineObjs = lineObjs.OrderBy(o => o.SortId).ToList();
                for (int i = 0; i < lineObjs.Count; i++)
                {
                
                    LineObject obj = lineObjs[i];
                    // WaterTank, PE_RT and IDU records have no case here. They only receive links,
                    // as children of the records handled below.
                    if (obj.LineObjectType == LineObjectType.Branch)
                    {
                        //先连接第一号的分歧接头（独立分支的父对象）
                        if (i == 0)
                        {
                            //不用检索父对象
                            ConnectBranch(floor, lineObjs, obj, true);

                        }
                        else
                        {
                            //检索父对象
                            ConnectBranch(floor, lineObjs, obj);
                        }
                    }
                    else if (obj.LineObjectType == LineObjectType.BranchG)
                    {
                        ConnectBranchG(floor, lineObjs, obj);
                    }
                    else if(obj.LineObjectType == LineObjectType.Generator)
                    {
                        ConnectGenerator(floor, lineObjs, obj);
                    }
                    else if(obj.LineObjectType == LineObjectType.Translator)
                    {
                        ConnectTranslator(floor, lineObjs, obj);
                    }
                    else if(obj.LineObjectType == LineObjectType.ODU)
                    {
                        ConnectODU(floor, lineObjs, obj);
                    }
                    else if(obj.LineObjectType == LineObjectType.WaterPipe)
                    {
                        ConnectWaterPipe(floor, lineObjs, obj);
                    }
                }
                // Set only after every record has been processed. An exception thrown part way
                // through leaves the flag unchanged, although the links made before the failure
                // stay in place.
                DrawConnectLines.isGetConLineAgain = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Links a water pipe link unit's two exits. For the first link unit (WaterPipeIndex 1),
        /// exit_first goes to a WaterTank and exit_second to a PE_RT; the second link unit (index
        /// 2) swaps them. Unlike the other Connect methods, this search does not require a larger
        /// SortId, so any record with a free entrance can be chosen.
        /// </summary>
        private static void ConnectWaterPipe(Floor floor, List<LineObject> lineObjs, LineObject lineObjParent)
        {
            if (lineObjParent.DownStream <=0) return;
            VALVAFEN.ACSystem.BaseUnit Pfirst = null;
            // Link units live on water tanks, so they are found through the tank list. The loop
            // has no break, so if several tanks hold the same link unit, the last one wins.
            foreach (VALVAFEN.ACSystem.WaterTankUnit item in floor.WaterTankUnitList)
            {
                if (item.WaterPipeLinkUnit != null && item.WaterPipeLinkUnit.UnitId == lineObjParent.objGUID)
                {
                    Pfirst = item.WaterPipeLinkUnit;
                }
            }
            if (Pfirst == null) return;
            foreach (VALVAFEN.ACSystem.ConnectPoint p in Pfirst.connectPointList)
            {
                // Only the exact "entrance" position is skipped. Any other position that is
                // neither exit_first nor exit_second leaves nextLineObj null and is passed over
                // below.
                if (p.Position == "entrance") continue;
                // A point counts as taken only when it has a tailUnit whose tailPoint is not
                // empty. The same test is used in GetLineObjects to count free points.
                if (p.tailUnit != null && !p.tailUnit.tailPoint.IsEmpty) continue;
                LineObject nextLineObj = null;
                if (p.Position == "exit_first")
                {
                    nextLineObj = lineObjs.Find(
                        p1 => p1.UpStream > 0 && (
                        (lineObjParent.WaterPipeIndex == 1 && p1.LineObjectType == LineObjectType.WaterTank) ||
                        (lineObjParent.WaterPipeIndex == 2 && p1.LineObjectType == LineObjectType.PE_RT)
                        ));
                }
                else if (p.Position == "exit_second")
                {
                    nextLineObj = lineObjs.Find(
                        p1 => p1.UpStream > 0 && (
                        (lineObjParent.WaterPipeIndex == 1 && p1.LineObjectType == LineObjectType.PE_RT) ||
                        (lineObjParent.WaterPipeIndex == 2 && p1.LineObjectType == LineObjectType.WaterTank)
                        ));
                }
                if (nextLineObj == null) continue;
                VALVAFEN.ACSystem.BaseUnit Nfirst = null;
                if (nextLineObj.LineObjectType == LineObjectType.WaterTank)
                {
                    // The WaterTank record's objGUID is the tank's UnitId, while the link unit
                    // itself was matched through WaterPipeLinkUnit.UnitId. The two lookups
                    // therefore search different id spaces.
                    Nfirst = floor.WaterTankUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                }
                else if (nextLineObj.LineObjectType == LineObjectType.PE_RT)
                {
                    Nfirst = floor.RadiantFloorHeatingUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                }
                if (Nfirst == null) continue;
                ConnectRelaUnit(floor, lineObjs, lineObjParent, Pfirst, p, nextLineObj, Nfirst);
            }
        }
        /// <summary>
        /// Wires each free exit of a Branch to the first later record of type Branch, Generator,
        /// BranchG or IDU. Branch, Generator and BranchG children are wired in turn right away
        /// through recursion, so a chain of branches is filled depth-first before the next exit of
        /// this branch is tried.
        /// </summary>
        private static void ConnectBranch(Floor floor, List<LineObject> lineObjs, LineObject lineObj, bool tfFirstBranch =false)
        {
            if (lineObj.DownStream <= 0) return;
            VALVAFEN.ACSystem.BaseUnit Pfirst = floor.BranchUnitList.Find(p => p.UnitId == lineObj.objGUID);
            if (Pfirst == null) return;
            foreach (VALVAFEN.ACSystem.ConnectPoint p in Pfirst.connectPointList)
            {
                if (p.Position == "entrance") continue;
                if (p.tailUnit != null && !p.tailUnit.tailPoint.IsEmpty) continue;
                // Find returns a single candidate per exit and does not look past it. If that
                // candidate is an IDU but this exit is exit_first, no other candidate is tried and
                // the exit stays free in this pass.
                LineObject nextLineObj = lineObjs.Find(
                    p1 => p1.objGUID != lineObj.objGUID && 
                    p1.SortId >lineObj.SortId  && p1.UpStream >0 
                    && (
                    p1.LineObjectType == LineObjectType.Branch || 
                    p1.LineObjectType == LineObjectType.Generator ||
                    p1.LineObjectType == LineObjectType.BranchG 
                    || p1.LineObjectType == LineObjectType.IDU 
                    )
                    );
                if (nextLineObj == null) continue;
                if (nextLineObj.LineObjectType == LineObjectType.Branch)
                {
                    // 检查接出点是不是可以接入
                    VALVAFEN.ACSystem.BranchUnit Nfirst = floor.BranchUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                    if (Nfirst == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, Nfirst);
                    // The recursion shares the same list and counts. When LinkLine later reaches
                    // the child record, its DownStream may already be zero, so the child is not
                    // wired twice.
                    ConnectBranch(floor, lineObjs, nextLineObj);
                }
                else if (nextLineObj.LineObjectType == LineObjectType.WaterTank)
                {
                    continue;
                }
                else if (nextLineObj.LineObjectType == LineObjectType.PE_RT)
                {
                    continue;
                }
                else if (nextLineObj.LineObjectType == LineObjectType.Generator)
                {
                    VALVAFEN.ACSystem.BaseUnit first = floor.GeneratorUntiList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                    if (first == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, first);
                    ConnectGenerator(floor, lineObjs, nextLineObj);
                }
                else if (nextLineObj.LineObjectType == LineObjectType.BranchG)
                {
                    VALVAFEN.ACSystem.BaseUnit first = floor.BranchGUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                    if (first == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, first);
                    ConnectBranchG(floor, lineObjs, nextLineObj);
                }
                else if (nextLineObj.LineObjectType == LineObjectType.IDU && p.Position == "exit_second")
                {
                    VALVAFEN.ACSystem.IDACUnit idu = null;
                    // The IDACUnit is found by scanning the floor's AllViewIDUS for the view whose
                    // IN_Unit has the record's GUID. The loop stops at the first hit.
                    foreach (View_IDUS viewIDU in floor.AllViewIDUS)
                    {
                        if (viewIDU.IN_Unit.UnitId == nextLineObj.objGUID)
                        {
                            idu = viewIDU.IN_Unit;
                            break;
                        }
                    }
                    if (idu == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, idu);
                }
                 
            }
        }
        /// <summary>
        /// Binds the parent's exit point to the child's first free point whose Position starts with
        /// "entrance", then lowers the parent's DownStream and the child's UpStream by one. The
        /// break limits this to one link per call. If the child has no free entrance, nothing
        /// changes and the parent exit stays free.
        /// </summary>
        private static void ConnectRelaUnit(Floor floor, List<LineObject> lineObjALL, LineObject lineObjParent, VALVAFEN.ACSystem.BaseUnit unitParent, VALVAFEN.ACSystem.ConnectPoint pointParent, LineObject nextLineObj, VALVAFEN.ACSystem.BaseUnit unitNext)
        {
            if (unitNext == null) return;
            foreach (VALVAFEN.ACSystem.ConnectPoint p in unitNext.connectPointList)
            {
                if (!p.Position.StartsWith("entrance")) continue;
                if (p.tailUnit != null && !p.tailUnit.tailPoint.IsEmpty) continue;
                ComUpUnit(floor, unitParent, pointParent, unitNext, p);
                lineObjParent.DownStream--;
                nextLineObj.UpStream--;
                break;
            }
        }
        /// <summary>
        /// Wires each free exit of a BranchG to the first later record that is not another BranchG.
        /// Only a Generator found this way is linked and then recursed into; any other type found
        /// leaves that exit unused in this pass.
        /// </summary>
        private static void ConnectBranchG(Floor floor, List<LineObject> lineObjs, LineObject lineObjParent)
        {
            if (lineObjParent.DownStream <= 0) return;
            VALVAFEN.ACSystem.BaseUnit unitParent = floor.BranchGUnitList.Find(p => p.UnitId == lineObjParent.objGUID);
            if (unitParent == null) return;
            foreach (VALVAFEN.ACSystem.ConnectPoint pointParent in unitParent.connectPointList)
            {
                // Checking the "entrance" prefix skips every entrance variant, including
                // entrance_second, which GetLineObjects leaves out of the counts for BranchG
                // units.
                if (pointParent.Position.StartsWith("entrance")) continue;
                if (pointParent.tailUnit != null && !pointParent.tailUnit.tailPoint.IsEmpty) continue;
                LineObject nextLineObj = lineObjs.Find(p1 =>
                p1.objGUID != lineObjParent.objGUID &&
                p1.SortId > lineObjParent.SortId &&
                p1.UpStream > 0 &&
                p1.LineObjectType != LineObjectType.BranchG);
                if (nextLineObj == null) continue;
                if (nextLineObj.LineObjectType == LineObjectType.Generator)
                {
                    VALVAFEN.ACSystem.BaseUnit first = floor.GeneratorUntiList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                    if (first == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObjParent, unitParent, pointParent, nextLineObj, first);
                    ConnectGenerator(floor, lineObjs, nextLineObj);
                }
            }
        }
        /// <summary>
        /// Makes the link two-way by giving each point a CorrespondUnit that describes the other
        /// end. pointParent.tailUnit names the child's point and unit, and pointNext.tailUnit names
        /// the parent's. Each record's tailPoint is copied from the other point's headPoint, and
        /// the "taken" test elsewhere reads exactly that tailPoint.
        /// </summary>
        private static void ComUpUnit(Floor floor, VALVAFEN.ACSystem.BaseUnit unitParent, VALVAFEN.ACSystem.ConnectPoint pointParent, VALVAFEN.ACSystem.BaseUnit unitNext, VALVAFEN.ACSystem.ConnectPoint pointNext)
        {
            // 填充对应单元信息
            VALVAFEN.ACSystem.CorrespondUnit cu = new VALVAFEN.ACSystem.CorrespondUnit();
            cu.Num = unitNext.Num;
            // The child-side record carries an empty subSerial, while the parent-side record built
            // below takes unitParent.Sort.
            cu.subSerial = "";
            // 楼层与楼层流水号
            cu.floorNum = floor.Num;
            cu.Generation = unitNext.Generation;
            cu.Level = unitNext.Level;
            cu.subSeriesID = unitNext.ID;
            cu.Position = pointNext.Position;
            cu.conUnitName = pointNext.conUnitName;
            cu.conUnitTowards = pointNext.conUnitTowards;
            // If pointNext.headPoint is an empty Point, the parent point still gets a tailUnit,
            // but the free-point test treats the point as free again.
            cu.tailPoint = pointNext.headPoint;

            if (unitNext.SystemNum != null)
            {
                cu.SystemNum = unitNext.SystemNum;
            }
            // conUnitGUID holds the ConnectPointID of the other point, not a unit id.
            cu.conUnitGUID = pointNext.ConnectPointID;

            //目前配管信息自动生成、自动连接线时，继承节点工程设计的数值
            pointParent.isMatch = true;
            pointParent.isSelected = false;
            pointParent.roomNum = cu.roomNum;
            pointParent.tailUnit = cu;


            // 填充对应单元信息
            VALVAFEN.ACSystem.CorrespondUnit _cu2 = new VALVAFEN.ACSystem.CorrespondUnit();
            _cu2.subSerial = unitParent.Sort;
            _cu2.floorNum = floor.Num;
            // Only the record stored on the child's entrance point is marked isDrawConLine false.
            // The record on the parent's exit keeps the CorrespondUnit default.
            _cu2.isDrawConLine = false;

            _cu2.Position = pointParent.Position;
            _cu2.conUnitName = pointParent.conUnitName;
            _cu2.conUnitTowards = pointParent.conUnitTowards;
            _cu2.tailPoint = pointParent.headPoint;
            _cu2.Generation = unitParent.Generation;
            _cu2.Level = unitParent.Level;
            _cu2.subSeriesID = unitParent.ID;
            // Unlike the child-side record, this one copies the parent unit's RoomNum.
            _cu2.roomNum = unitParent.RoomNum;

            if (unitParent.SystemNum != null)
            {
                _cu2.SystemNum = unitParent.SystemNum;
            }
            _cu2.conUnitGUID = pointParent.ConnectPointID;


            pointNext.tailUnit = _cu2;
            pointNext.isMatch = true;
            pointNext.isSelected = false;
            if (unitNext.PipingLength == 0)
            {
                unitNext.PipingLength = 0;
            }
            if (unitNext is VALVAFEN.ACSystem.GeneratorUnti)
            {
                VALVAFEN.ACSystem.GeneratorUnti gUnit = unitNext as VALVAFEN.ACSystem.GeneratorUnti;
                if (gUnit.OdacPipingLength == 0)
                {
                    gUnit.OdacPipingLength = 0;
                }
            }
            if (unitNext is VALVAFEN.ACSystem.BranchGUnit)
            {
                VALVAFEN.ACSystem.BranchGUnit gUnit = unitNext as VALVAFEN.ACSystem.BranchGUnit;
                if (gUnit.OdacPipingLength == 0)
                {
                    gUnit.OdacPipingLength = 0;
                }
            }
            if (unitNext.ElbowPipe == 0)
            {
                unitNext.ElbowPipe = 0;
            }
        }
        /// <summary>
        /// 发生器
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="lineObjs"></param>
        /// <param name="lineObj"></param>
        private static void ConnectGenerator(Floor floor, List<LineObject> lineObjs, LineObject lineObj)
        {
            // Wires each free generator exit to the first later WaterTank, WaterPipe or PE_RT
            // record. A WaterPipe child is recursed into right away so its two exits are wired
            // while this call is still running.
            if (lineObj.DownStream <= 0) return;
            VALVAFEN.ACSystem.BaseUnit Pfirst = floor.GeneratorUntiList.Find(p => p.UnitId == lineObj.objGUID);
            if (Pfirst == null) return;
            foreach (VALVAFEN.ACSystem.ConnectPoint p in Pfirst.connectPointList)
            {
                if (p.Position.StartsWith("entrance")) continue;
                if (p.tailUnit != null && !p.tailUnit.tailPoint.IsEmpty) continue;
                LineObject nextLineObj = lineObjs.Find(
                       p1 => p1.objGUID != lineObj.objGUID &&
                       p1.SortId > lineObj.SortId && p1.UpStream > 0 &&
                       (p1.LineObjectType == LineObjectType.WaterTank ||
                       p1.LineObjectType == LineObjectType.WaterPipe ||
                       p1.LineObjectType == LineObjectType.PE_RT)
                       );
                if (nextLineObj == null) continue;
                if (nextLineObj.LineObjectType == LineObjectType.Branch)
                {
                    //不允许接发生器
                }
                else if (nextLineObj.LineObjectType == LineObjectType.WaterTank)
                {
                    VALVAFEN.ACSystem.BaseUnit first = floor.WaterTankUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                    if (first == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, first);
                }
                else if (nextLineObj.LineObjectType == LineObjectType.PE_RT)
                {
                    VALVAFEN.ACSystem.BaseUnit first = floor.RadiantFloorHeatingUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                    if (first == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, first);
                }
                else if (nextLineObj.LineObjectType == LineObjectType.WaterPipe)
                {
                    // The link unit is found through the tanks that hold it, with no break. If
                    // none matches, first stays null and ConnectRelaUnit returns without linking,
                    // while ConnectWaterPipe below runs anyway.
                    VALVAFEN.ACSystem.BaseUnit first = null;
                    foreach (VALVAFEN.ACSystem.WaterTankUnit item in floor.WaterTankUnitList)
                    {
                        if (item.WaterPipeLinkUnit != null && item.WaterPipeLinkUnit.UnitId == nextLineObj.objGUID)
                        {
                            first = item.WaterPipeLinkUnit;
                        }
                    }
                    ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, first);
                    ConnectWaterPipe(floor, lineObjs, nextLineObj);
                }
            }
        }
        /// <summary>
        /// 转换器
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="lineObjs"></param>
        /// <param name="lineObjParent"></param>
        private static void ConnectTranslator(Floor floor, List<LineObject> lineObjs, LineObject lineObjParent)
        {
            // Routes a translator's exits by position. exit_second may take a Branch or an IDU,
            // and exit_first may take a WaterTank, a PE_RT or a WaterPipe. A candidate whose type
            // does not fit the exit's position is passed over, and no second candidate is searched
            // for.
            if (lineObjParent.DownStream <= 0) return;
            VALVAFEN.ACSystem.BaseUnit Pfirst = floor.TranslatorUnitList.Find(p => p.UnitId == lineObjParent.objGUID);
            if (Pfirst == null) return;
            foreach (VALVAFEN.ACSystem.ConnectPoint p in Pfirst.connectPointList)
            {
                if (p.Position == "entrance") continue;
                if (p.tailUnit != null && !p.tailUnit.tailPoint.IsEmpty) continue;
                LineObject nextLineObj = lineObjs.Find(
                        p1 => p1.objGUID != lineObjParent.objGUID &&
                        p1.SortId > lineObjParent.SortId &&
                        p1.UpStream > 0 &&
                        p1.LineObjectType != LineObjectType.Translator
                        );
                if (nextLineObj == null) continue;
                if (nextLineObj.LineObjectType == LineObjectType.Branch&& p.Position == "exit_second")
                {
                    // 检查接出点是不是可以接入
                    VALVAFEN.ACSystem.BranchUnit Nfirst = floor.BranchUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                    if (Nfirst == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObjParent, Pfirst, p, nextLineObj, Nfirst);
                    lineObjParent.DownStream--;
                    nextLineObj.UpStream--;
                    // Linking a Branch ends the whole loop over the translator's points. The
                    // branch is not recursed into here; LinkLine wires it when it reaches the
                    // Branch record, which the translator reordering in GetLineObjects places
                    // later.
                    break;
                }
                else if (nextLineObj.LineObjectType == LineObjectType.IDU && p.Position == "exit_second")
                {
                    VALVAFEN.ACSystem.IDACUnit idu = null;
                    // Unlike ConnectBranch, this scan has no break, so the last matching view is
                    // used.
                    foreach (View_IDUS viewIDU in floor.AllViewIDUS)
                    {
                        if (viewIDU.IN_Unit.UnitId == nextLineObj.objGUID)
                        {
                            idu = viewIDU.IN_Unit;
                        }
                    }
                    if (idu == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObjParent, Pfirst, p, nextLineObj, idu);
                }
                else if (nextLineObj.LineObjectType == LineObjectType.WaterTank && p.Position == "exit_first")
                {
                    VALVAFEN.ACSystem.BaseUnit first = floor.WaterTankUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                    if (first == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObjParent, Pfirst, p, nextLineObj, first);
                }else if (nextLineObj.LineObjectType == LineObjectType.PE_RT && p.Position == "exit_first")
                {
                    VALVAFEN.ACSystem.BaseUnit first = floor.RadiantFloorHeatingUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                    if (first == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObjParent, Pfirst, p, nextLineObj, first);
                }else if (nextLineObj.LineObjectType == LineObjectType.WaterPipe && p.Position == "exit_first")
                {
                    VALVAFEN.ACSystem.BaseUnit first = null;
                    foreach (VALVAFEN.ACSystem.WaterTankUnit item in floor.WaterTankUnitList)
                    {
                        if (item.WaterPipeLinkUnit != null && item.WaterPipeLinkUnit.UnitId == nextLineObj.objGUID)
                        {
                            first = item.WaterPipeLinkUnit;
                            break;
                        }
                    }
                    if (first == null) continue;
                    ConnectRelaUnit(floor, lineObjs, lineObjParent, Pfirst, p, nextLineObj, first);
                }
            }
        }
        /// <summary>
        /// 室外机
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="lineObjs"></param>
        /// <param name="lineObj"></param>
        private static void ConnectODU(Floor floor, List<LineObject> lineObjs, LineObject lineObj)
        {
            if (lineObj.DownStream <= 0) return;
            // ODU records were built with the unit's FloorId as objGUID, so the lookup matches on
            // FloorId, not UnitId.
            VALVAFEN.ACSystem.BaseUnit Pfirst = floor.ODACUnitList.Find(p => p.FloorId == lineObj.objGUID);
            if (Pfirst == null) return;
            foreach (VALVAFEN.ACSystem.ConnectPoint p in Pfirst.connectPointList)
            {
                if (p.Position == "entrance") continue;
                if (p.tailUnit != null && !p.tailUnit.tailPoint.IsEmpty) continue;
                // exit_first takes the first later non-ODU record. Only a Branch or a Translator
                // is linked there, and each is recursed into at once.
                if (p.Position == "exit_first")
                {
                    LineObject nextLineObj = lineObjs.Find(
                       p1 => p1.objGUID != lineObj.objGUID &&
                       p1.SortId > lineObj.SortId && p1.UpStream > 0 &&
                       (p1.LineObjectType != LineObjectType.ODU));
                    if (nextLineObj == null) continue;
                    if (nextLineObj.LineObjectType == LineObjectType.Branch)
                    {
                        // 检查接出点是不是可以接入
                        VALVAFEN.ACSystem.BranchUnit Nfirst = floor.BranchUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                        if (Nfirst == null) continue;
                        ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, Nfirst);
                        ConnectBranch(floor, lineObjs, nextLineObj);
                    }else if (nextLineObj.LineObjectType == LineObjectType.Translator)
                    {
                        VALVAFEN.ACSystem.BaseUnit first = floor.TranslatorUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                        if (first == null) continue;
                        ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, first);
                        ConnectTranslator(floor, lineObjs, nextLineObj);
                    }
                   
                }
                else if (p.Position == "exit_second")
                {
                    // This search has no UpStream check. If the BranchG found has no free
                    // entrance, ConnectRelaUnit links nothing and the generator fallback below is
                    // not tried.
                    LineObject nextLineObj = lineObjs.Find(
                       p1 => p1.objGUID != lineObj.objGUID &&
                       p1.SortId > lineObj.SortId &&  p1.LineObjectType == LineObjectType.BranchG);
                    if (nextLineObj != null)
                    {
                        VALVAFEN.ACSystem.BranchGUnit first = floor.BranchGUnitList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                        if (first == null) continue;
                        ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, first);
                    }
                    else
                    {
                        //当前楼层没有需要连分歧器的节点，看看有没有发生器，有的话直接相连
                        nextLineObj = lineObjs.Find(
                            p1 => p1.objGUID != lineObj.objGUID &&
                            p1.SortId > lineObj.SortId && p1.LineObjectType == LineObjectType.Generator);
                        // The direct ODU-to-generator link is made only when the floor has exactly
                        // one generator. With several generators, the link is expected to go
                        // through a BranchG instead.
                        if (nextLineObj != null && floor.GeneratorUntiList.Count == 1)
                        {
                            VALVAFEN.ACSystem.GeneratorUnti first = floor.GeneratorUntiList.Find(p1 => p1.UnitId == nextLineObj.objGUID);
                            if (first == null) continue;
                            ConnectRelaUnit(floor, lineObjs, lineObj, Pfirst, p, nextLineObj, first);
                        }
                    }
                       
                }
            }
        }
        /// <summary>
        /// 获取线路对象
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        private static List<LineObject> GetLineObjects(Floor floor)
        {
            // Builds the records in a fixed group order and numbers them 1, 2, 3 as they are
            // added: ODU, Branch, BranchG, Generator, Translator, WaterPipe, WaterTank, PE_RT,
            // IDU. A unit with neither a free entrance nor a free exit gets no record and no
            // number. The two blocks at the end then renumber groups depending on whether the
            // floor has translators or generators.
            List<LineObject> list = new List<LineObject>();
            // 顺序号
            int iSortId = 0;

            #region 设置元素顺位
            //室外机放置在第一个位置
            foreach (VALVAFEN.ACSystem.ODACUnit unit in floor.ODACUnitList)
            {
                LineObject obj = new LineObject();
                obj.LineObjectType = LineObjectType.ODU;
                obj.objGUID = unit.FloorId;
                obj.Location = unit.Origin;
                obj.UpStream = 0;
                obj.DownStream = 0;
                foreach (var item in unit.connectPointList)
                {
                    VALVAFEN.ACSystem.ConnectPoint p = item;
                    // For most groups only the exact "entrance" counts as upstream, and every
                    // other position, whatever its name, counts as a free exit.
                    if (p.Position == "entrance")
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.UpStream++;
                        }
                    }
                    else
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.DownStream++;
                        }
                    }
                }
                // The counter advances only for kept records, so the numbers have no gaps.
                if (obj.UpStream > 0 || obj.DownStream >0)
                {
                    obj.SortId = ++iSortId;
                    list.Add(obj);
                }
                
            }
            //主branch放在第一个位置
            floor.BranchUnitList = floor.BranchUnitList.OrderByDescending(p=>p.IsFirst).ToList();
            // 一拖一分支器
            foreach (VALVAFEN.ACSystem.BranchUnit unit in floor.BranchUnitList)
            {
                LineObject obj = new LineObject();
                obj.LineObjectType = LineObjectType.Branch;
                obj.objGUID = unit.UnitId;
                obj.Location = unit.Origin;
                obj.UpStream = 0;
                obj.DownStream = 0;
                foreach (var item in unit.connectPointList)
                {
                    VALVAFEN.ACSystem.ConnectPoint p = item;
                    if (p.Position == "entrance")
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.UpStream++;
                        }
                    }
                    else
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.DownStream++;
                        }
                    }
                }
                if (obj.UpStream > 0 || obj.DownStream > 0)
                {
                    obj.SortId = ++iSortId;
                    list.Add(obj);
                }
                
            }
            //一拖多分支器和发生器，放在branch后面
            foreach (VALVAFEN.ACSystem.BranchGUnit unit in floor.BranchGUnitList)
            {
                LineObject obj = new LineObject();
                obj.LineObjectType = LineObjectType.BranchG;
                obj.objGUID = unit.UnitId;
                obj.Location = unit.Origin;
                obj.UpStream = 0;
                obj.DownStream = 0;
                foreach (var item in unit.connectPointList)
                {
                    VALVAFEN.ACSystem.ConnectPoint p = item;
                    // For BranchG and Generator units, entrance_second is counted in neither
                    // direction. Only other positions starting with "entrance" add to UpStream.
                    if (p.Position == "entrance_second")
                    {

                    }else if (p.Position.StartsWith("entrance"))
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.UpStream++;
                        }
                    }
                    else
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.DownStream++;
                        }
                    }
                }
                if (obj.UpStream > 0 || obj.DownStream > 0)
                {
                    obj.SortId = ++iSortId;
                    list.Add(obj);
                }
                
            }
            // 发生器
            foreach (VALVAFEN.ACSystem.GeneratorUnti unit in floor.GeneratorUntiList)
            {
                LineObject obj = new LineObject();
                obj.LineObjectType = LineObjectType.Generator;
                obj.objGUID = unit.UnitId;
                obj.Location = unit.Origin;
                obj.UpStream = 0;
                obj.DownStream = 0;
                foreach (var item in unit.connectPointList)
                {
                    VALVAFEN.ACSystem.ConnectPoint p = item;
                    if (p.Position == "entrance_second")
                    {

                    }
                    else if (p.Position.StartsWith("entrance"))
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.UpStream++;
                        }
                    }
                    else
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.DownStream++;
                        }
                    }
                }
                if (obj.UpStream > 0 || obj.DownStream > 0)
                {
                    obj.SortId = ++iSortId;
                    list.Add(obj);
                }
                
            }
            // 转换器
            foreach (VALVAFEN.ACSystem.TranslatorUnit unit in floor.TranslatorUnitList)
            {
                LineObject obj = new LineObject();
                obj.LineObjectType = LineObjectType.Translator;
                obj.objGUID = unit.UnitId;
                obj.Location = unit.Origin;
                obj.UpStream = 0;
                obj.DownStream = 0;
                foreach (var item in unit.connectPointList)
                {
                    VALVAFEN.ACSystem.ConnectPoint p = item;
                    if (p.Position == "entrance")
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.UpStream++;
                        }
                    }
                    else
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.DownStream++;
                        }
                    }
                }
                if (obj.UpStream > 0 || obj.DownStream > 0)
                {
                    obj.SortId = ++iSortId;
                    list.Add(obj);
                }
                
            }
            //水箱连接器

            int iIndex = 0;
            // iIndex grows only for tanks that have a link unit, and it grows before the
            // free-point check. A link unit that is fully wired still uses up an index, so
            // WaterPipeIndex keeps matching its tank's position.
            foreach (VALVAFEN.ACSystem.WaterTankUnit unit in floor.WaterTankUnitList)
            {
                if (unit.WaterPipeLinkUnit == null)
                {
                    continue;
                }
                ++iIndex;
                LineObject obj = new LineObject();
                obj.LineObjectType = LineObjectType.WaterPipe;
                obj.objGUID = unit.WaterPipeLinkUnit.UnitId;
                obj.Location = unit.WaterPipeLinkUnit.Origin;
                obj.UpStream = 0;
                obj.DownStream = 0;
                obj.WaterPipeIndex = iIndex;
                foreach (var item in unit.WaterPipeLinkUnit.connectPointList)
                {
                    VALVAFEN.ACSystem.ConnectPoint p = item;
                    if (p.Position == "entrance")
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.UpStream++;
                        }
                    }
                    else
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.DownStream++;
                        }
                    }
                }
                if (obj.UpStream > 0 || obj.DownStream > 0)
                {
                    obj.SortId = ++iSortId;
                    list.Add(obj);
                }
            }
            //水箱元素
            foreach (VALVAFEN.ACSystem.WaterTankUnit unit in floor.WaterTankUnitList)
            {
                LineObject obj = new LineObject();
                obj.LineObjectType = LineObjectType.WaterTank;
                obj.objGUID = unit.UnitId;
                obj.Location = unit.Origin;
                obj.UpStream = 0;
                obj.DownStream = 0;
                obj.CoilPipeType = unit.CoilPipeType;
                foreach (var item in unit.connectPointList)
                {
                    VALVAFEN.ACSystem.ConnectPoint p = item;
                    if (p.Position == "entrance")
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.UpStream++;
                        }
                    }
                    else
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.DownStream++;
                        }
                    }
                }
                if (obj.UpStream > 0 || obj.DownStream > 0)
                {
                    obj.SortId = ++iSortId;
                    list.Add(obj);
                }
            }
            //地暖元素
            foreach (VALVAFEN.ACSystem.RadiantFloorHeatingUnit unit in floor.RadiantFloorHeatingUnitList)
            {
                LineObject obj = new LineObject();
                obj.LineObjectType = LineObjectType.PE_RT;
                obj.objGUID = unit.UnitId;
                obj.Location = unit.Origin;
                obj.UpStream = 0;
                obj.DownStream = 0;
                foreach (var item in unit.connectPointList)
                {
                    VALVAFEN.ACSystem.ConnectPoint p = item;
                    if (p.Position == "entrance")
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.UpStream++;
                        }
                    }
                    else
                    {
                        if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                        {
                            obj.DownStream++;
                        }
                    }
                }
                if (obj.UpStream > 0 || obj.DownStream > 0)
                {
                    obj.SortId = ++iSortId;
                    list.Add(obj);
                }
            }
                foreach (VALVAFEN.ModelView.View_IDUS  unit in floor.AllViewIDUS)
                {
                    LineObject obj = new LineObject();
                    obj.LineObjectType = LineObjectType.IDU;
                    obj.objGUID = unit.IN_Unit.UnitId;
                    obj.Location = unit.IN_Unit.Origin;
                    obj.UpStream = 0;
                    obj.DownStream = 0;
                    foreach (var item in unit.IN_Unit.connectPointList)
                    {
                        VALVAFEN.ACSystem.ConnectPoint p = item;
                        if (p.Position == "entrance")
                        {
                            if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                            {
                                obj.UpStream++;
                            }
                        }
                        else
                        {
                            if (p.tailUnit == null || p.tailUnit.tailPoint.IsEmpty)
                            {
                                obj.DownStream++;
                            }
                        }
                    }
                    if (obj.UpStream > 0 || obj.DownStream > 0)
                    {
                        obj.SortId = ++iSortId;
                        list.Add(obj);
                    }
                }
            #endregion
            #region 调整元素顺序
            // With translators present, each of these groups is renumbered after the current
            // highest number, in the order shown. For example, ODU 1, Branch 2, Translator 3,
            // WaterPipe 4, WaterTank 5, PE_RT 6, IDU 7 becomes Translator 8, WaterPipe 9,
            // WaterTank 10, PE_RT 11, Branch 12, IDU 13. The translator now comes before the
            // branch, and ODU, BranchG and Generator keep their numbers.
            if (floor.TranslatorUnitList.Count > 0)//如果有转换器，暖気排序往下移
            {
                list.Where(p => p.LineObjectType == LineObjectType.Translator).ToList().ForEach(p => p.SortId = ++iSortId);
                //水箱连接器提到转换器后
                list.Where(p => p.LineObjectType == LineObjectType.WaterPipe).ToList().ForEach(p => p.SortId = ++iSortId);
                //水箱提到水箱连接器的后面
                list.Where(p => p.LineObjectType == LineObjectType.WaterTank).ToList().ForEach(p => p.SortId = ++iSortId);
                //地暖提到水箱后面
                list.Where(p => p.LineObjectType == LineObjectType.PE_RT).ToList().ForEach(p => p.SortId = ++iSortId);
                //分支排序移动转换器后面
                list.Where(p => p.LineObjectType == LineObjectType.Branch).ToList().ForEach(p => p.SortId = ++iSortId);
                //室内机排到分支器后面
                list.Where(p => p.LineObjectType == LineObjectType.IDU).ToList().ForEach(p => p.SortId = ++iSortId);
            }
            // With generators present, the BranchG and Generator records are pulled up to sit
            // right after the first Branch record. Every record above that branch's number is
            // shifted up by 100 first. For example, ODU 1, Branch 2, Branch 3, Generator 4,
            // WaterTank 5 becomes Branch 103, WaterTank 105 and Generator 3. The generator is then
            // found before the second branch.
            if (floor.GeneratorUntiList.Count > 0)//如果有发生器，多分支等往下移动
            {
                var list1 = list.Where(p => p.LineObjectType == LineObjectType.Branch).ToList();
                if (list1.Count > 0)
                {
                    int iTemp = list1.First().SortId;
                    //分支等大于分支的序号往后移动100
                    list.Where(p => p.SortId > iTemp).ToList().ForEach(p => p.SortId += 100);
                    list.Where(p => p.LineObjectType == LineObjectType.BranchG).ToList().ForEach(p => p.SortId = ++iTemp);
                    list.Where(p => p.LineObjectType == LineObjectType.Generator).ToList().ForEach(p => p.SortId = ++iTemp);
                }
            }
                #endregion
                // Records are returned in build order, not SortId order. LinkLine sorts them
                // itself.
                return list;
        }
        /// <summary>
        /// 自动生成机组，返回新增的元素
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="iNeedTranslatorCount">转换器数量</param>
        /// <param name="iNeedGeneratorCount">发生器数量</param>
        /// <param name="iWaterTankCount">水箱数量</param>
        /// <param name="iFloorHeatCount">地暖</param>
        /// <param name="iBranchSTCount">水箱连接器数量</param>
        /// <param name="bIsGetGenerModel">是否设置发生器机型</param>
        public static List<VALVAFEN.ACSystem.BaseUnit> AutoCreateUnit(Floor floor, int iNeedTranslatorCount, int iNeedGeneratorCount, int iWaterTankCount, int iFloorHeatCount, int iBranchSTCount, bool bIsGetGenerModel)
        {
            // 室外机坐标
            Point odu0 = floor.ODACUnitList[0].Origin;
            // Reads floor.ODACUnitList[0] and the first entry of ACSysMag.acGroupList without
            // checks, so both must be non-empty. New units are laid out in a row at odu0.Y plus
            // unitInterval2: priX starts to the right of the anchor and moves past each placed
            // unit's Width plus unitInterval.
            List<Resolution> groups = ACSysMag.acGroupList;
            // 存储新增设备
            List<VALVAFEN.ACSystem.BaseUnit> newDevicelst = new List<VALVAFEN.ACSystem.BaseUnit>();


            // 单元间距
            int unitInterval = 150;
            int unitInterval2 = 100;

            // X坐标
            int priX = 0;

            // 目前最大流水号
            int iMax = 0;
            // Finds a branch whose entrance point is already linked to a unit named "odac".
            // First() throws if any branch in the list has no point named exactly "entrance".
            VALVAFEN.ACSystem.BranchUnit branc1 = floor.BranchUnitList.Find(p =>
            {
                VALVAFEN.ACSystem.ConnectPoint c1 = p.connectPointList.Where(a => a.Position == "entrance").First();
                if (c1.tailUnit != null && c1.tailUnit.conUnitName == "odac")
                {
                    return true;
                }
                return false;
            });
            //存在外机连接的，是小机
            if (branc1 != null)
            {
                // Marking this branch IsFirst makes GetLineObjects sort it ahead of the other
                // branches. The row then continues to its right instead of to the right of the
                // first ODAC unit.
                branc1.IsFirst = 1;
                priX = branc1.Origin.X + branc1.Width + unitInterval;
            }else
            {
                priX = floor.ODACUnitList[0].Origin.X +floor.ODACUnitList[0].Width + unitInterval;
            }
              
            //自动生成除外机外的节点
            if (iNeedTranslatorCount == 0 && branc1 ==null)
            {
                #region 分歧接头
                // A branch is created only when no translator is requested and no branch is
                // already fed by an ODAC unit. It is built either from the first branch sort of
                // the first group or as a clone of the branch Delete last removed.
                VALVAFEN.ACSystem.BranchUnit branc = new VALVAFEN.ACSystem.BranchUnit();
                if (mBranchUnitFirst_Org == null)
                {
                    List<BranchSort> branSorts = ACSysMag.acGroupList.FirstOrDefault().BranchYSorts;
                    BranchSort brancSort = branSorts.First();
                    branc.ID = brancSort.ID;
                    branc.Sort = brancSort.Sort;
                    branc.Generation = ACSysMag.acGroupList.FirstOrDefault().Generation;
                    branc.Level = ACSysMag.acGroupList.FirstOrDefault().Level;
                    branc.ImageName = brancSort.ImgName;
                    branc.floorNum = floor.Num;
                    branc.IsFirst =1;
                    // Numbers continue from the floor's highest branch Num. For example, existing
                    // 1 and 3 give Num 4 and the flag "B4".
                    iMax = floor.BranchUnitList.Count == 0 ? 0 : floor.BranchUnitList.Max(p => p.Num);
                    branc.Num = iMax + 1;
                    branc.SystemNum = branc.UnitFlag = "B" + branc.Num;
                }
                else
                {
                    branc = mBranchUnitFirst_Org.Clone() as VALVAFEN.ACSystem.BranchUnit;
                    // The clone gets an empty point list, which GetBranchConnectPoints then
                    // refills. The copy loop below restores the original ConnectPointIDs by index,
                    // so the regenerated list must hold at least as many points as the original,
                    // in the same order.
                    branc.connectPointList = new List<VALVAFEN.ACSystem.ConnectPoint>();
                }
                branc.Origin = new Point(priX, odu0.Y + unitInterval2);
                //生成这个元素的连接点
                DrawConnectLines.GetBranchConnectPoints(branc);
                if (mBranchUnitFirst_Org != null)
                {
                    for (int i = 0; i < mBranchUnitFirst_Org.connectPointList.Count; i++)
                    {
                        branc.connectPointList[i].ConnectPointID = mBranchUnitFirst_Org.connectPointList[i].ConnectPointID;
                        Console.WriteLine("test- " + branc.connectPointList[i].Position + "  " + mBranchUnitFirst_Org.connectPointList[i].ConnectPointID.ToString());
                    }
                      
                }
                
                newDevicelst.Add(branc);
                floor.BranchUnitList.Add(branc);
                #endregion
                priX = branc.Origin.X + branc.Width + unitInterval;
            }
            // A BranchG is added only when two or more generators are requested. It sits 25 lower
            // than the other row units.
            if (iNeedGeneratorCount >1)
            {
                #region 一拖多分支器
                List<BranchSort> branSortsg = ACSysMag.acGroupList.FirstOrDefault().BranchGSorts;
                BranchSort brancSortg = branSortsg.First();
                VALVAFEN.ACSystem.BranchGUnit branc = new VALVAFEN.ACSystem.BranchGUnit();
                branc.ID = brancSortg.ID;
                branc.Sort = brancSortg.Sort;
                branc.Generation = ACSysMag.acGroupList.FirstOrDefault().Generation;
                branc.Level = ACSysMag.acGroupList.FirstOrDefault().Level;
                branc.ImageName = brancSortg.ImgName;
                branc.Origin = new Point(priX, odu0.Y + unitInterval2 + 25);
                branc.floorNum = floor.Num;
                //生成这个元素的连接点
                DrawConnectLines.GetBranchConnectPoints(branc);
                branc.IsOnTheInside = false;
                branc.CanDelete = false;
                iMax = floor.BranchGUnitList.Count == 0 ? 0 : floor.BranchGUnitList.Max(p => p.Num);
                branc.Num = iMax + 1;
                branc.SystemNum = branc.UnitFlag = "G" + branc.Num;
                floor.BranchGUnitList.Add(branc);
                priX = branc.Origin.X + branc.Width + unitInterval;
                #endregion
                newDevicelst.Add(branc);
            }
            //创建发生器3P
            if (iNeedGeneratorCount > 0)
            {
                #region 发生器
                // Looks up the generator row for the current project and floor frequency. strModel
                // stays empty when no row is found, and it is written to the units only when
                // bIsGetGenerModel is true.
                AlteVan.db5DataSet.HW_GeneratorRow rowGenerator = AlteVan.HW_GeneratorHelper.GetRow(VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina, 1, VALVAFEN.Common.Utiltity.ConvertDouble(VALVAFEN.ModelView.View_Common.CurrentFloor.Frequency.ToNumber()));
                string strModel = rowGenerator == null ? "" : rowGenerator.NameCustomer.Trim();
                List<IxdaRa.GeneratorSort> gsort = ACSysMag.acGroupList.FirstOrDefault().Generators;
                IxdaRa.GeneratorSort ggg = gsort.Where(p => p.Sort == "Generator").First();
                VALVAFEN.ACSystem.GeneratorUnti gUnit_LastTemp = new VALVAFEN.ACSystem.GeneratorUnti();
                // The first generator takes the next slot in the row and moves priX along. Each
                // later generator goes straight below the previous one at its Y plus Length plus
                // 36. With a Length of 60 and a first Y of 200, the second lands at 296 and the
                // third at 392.
                for (int i = 0; i < iNeedGeneratorCount; i++)
                {
                    VALVAFEN.ACSystem.GeneratorUnti gUnit = new VALVAFEN.ACSystem.GeneratorUnti();
                    gUnit.ID = ggg.ID;
                    gUnit.Sort = ggg.Sort;
                    gUnit.Generation = ACSysMag.acGroupList.FirstOrDefault().Generation;
                    gUnit.Level = ACSysMag.acGroupList.FirstOrDefault().Level;
                    gUnit.ImageName = ggg.ImgName;


                    if (i == 0)
                    {
                        gUnit.Origin = new Point(priX, odu0.Y + unitInterval2);
                        priX = gUnit.Origin.X + gUnit.Width + unitInterval;
                    }
                    else
                    {
                        gUnit.Origin = new Point(gUnit_LastTemp.Origin.X, gUnit_LastTemp.Origin.Y + gUnit_LastTemp.Length + 36);
                    }

                    gUnit.floorNum = floor.Num;
                    // 生成这个元素的连接点
                    DrawConnectLines.GetGeneratorConnectPoints(ref gUnit);
                    gUnit.IsOnTheInside = false;
                    // Num is recomputed after each generator is added to the floor list, so a loop
                    // of three on a floor with no generators gives 1, 2, 3 and the flags
                    // "Generator1" to "Generator3".
                    iMax = floor.GeneratorUntiList.Count == 0 ? 0 : floor.GeneratorUntiList.Max(p => p.Num);
                    gUnit.Num = iMax + 1;
                    if (bIsGetGenerModel)
                    {
                        gUnit.Model = strModel;
                    }
                    gUnit.CanDelete = false;
                    gUnit.SystemNum = gUnit.UnitFlag = "Generator" + gUnit.Num;
                    floor.GeneratorUntiList.Add(gUnit);
                    gUnit_LastTemp = gUnit;
                    if (bIsGetGenerModel)
                    {
                        gUnit.SelectedModelItem.Clear();
                        gUnit.SelectedModelItem.ImportRow(rowGenerator);
                    }
                    newDevicelst.Add(gUnit);
                }
                #endregion
            }   
            // 添加转换器
            if (iNeedTranslatorCount > 0)
            {
                #region 转换器
                // Same lookup as for generators but with a different type argument. Unlike
                // generators, the translator always imports the row and takes strModel, with no
                // flag check.
                AlteVan.db5DataSet.HW_GeneratorRow rowTranslator = AlteVan.HW_GeneratorHelper.GetRow(VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina, 2, VALVAFEN.Common.Utiltity.ConvertDouble(VALVAFEN.ModelView.View_Common.CurrentFloor.Frequency.ToNumber()));
                string strModel = rowTranslator == null ? "" : rowTranslator.NameCustomer.Trim();
                List<IxdaRa.TranslatorSort> tsort = ACSysMag.acGroupList.FirstOrDefault().TranslatorSorts; 
                IxdaRa.TranslatorSort ttt = tsort.Where(p => p.Sort == "Translator").First();

                VALVAFEN.ACSystem.TranslatorUnit translatorUnit = new VALVAFEN.ACSystem.TranslatorUnit();
                translatorUnit.ID = ttt.ID;
                translatorUnit.Sort = ttt.Sort;
                translatorUnit.Generation = ACSysMag.acGroupList.FirstOrDefault().Generation;
                translatorUnit.Level = ACSysMag.acGroupList.FirstOrDefault().Level;
                translatorUnit.ImageName = ttt.ImgName;
                translatorUnit.Origin = new Point(priX, odu0.Y + unitInterval2);
                translatorUnit.floorNum = floor.Num;
                // 生成这个元素的连接点
                DrawConnectLines.GetTranslatorConnectPoints(ref translatorUnit);
                translatorUnit.IsOnTheInside = false;
                translatorUnit.CanDelete = false;
                iMax = floor.TranslatorUnitList.Count == 0 ? 0 : floor.TranslatorUnitList.Max(p => p.Num);
                translatorUnit.Num = iMax + 1;
                translatorUnit.SystemNum = translatorUnit.UnitFlag = string.Format("Translator{0}", translatorUnit.Num);
                translatorUnit.Model = strModel;
                floor.TranslatorUnitList.Add(translatorUnit);
                priX = translatorUnit.Origin.X + translatorUnit.Width + unitInterval;
                {
                    translatorUnit.SelectedModelItem.Clear();
                    translatorUnit.SelectedModelItem.ImportRow(rowTranslator);
                }
                newDevicelst.Add(translatorUnit);
                #endregion
            }
          

            #region 应对分散控制中才使用的，原来是放在最后并口的代码
            // 添加水箱连接器
            VALVAFEN.ACSystem.WaterPipeLinkUnit waterPipeLinkUnit = null;
            // Link units are created only if the first group defines a water pipe link sort. Each
            // new link is stacked down by unitInterval2 per index at the same X, and is attached
            // to the first tank that has no link yet. Because iMax is recomputed from the tanks on
            // every pass, attached links number 1, 2 and so on. If no tank is free, the link stays
            // unattached and the next one gets the same Num.
            if (ACSysMag.acGroupList.FirstOrDefault().WaterPipeLinkSorts.Count > 0)
            {
                iMax = 0;
                BranchSort branchSort = ACSysMag.acGroupList.FirstOrDefault().WaterPipeLinkSorts[0];
                for (int i = 0; i < iBranchSTCount; i++)
                {
                    waterPipeLinkUnit = new VALVAFEN.ACSystem.WaterPipeLinkUnit();
                    waterPipeLinkUnit.ID = branchSort.ID;
                    waterPipeLinkUnit.Sort = branchSort.Sort;
                    waterPipeLinkUnit.Generation = ACSysMag.acGroupList.FirstOrDefault().Generation;
                    waterPipeLinkUnit.Level = ACSysMag.acGroupList.FirstOrDefault().Level;
                    waterPipeLinkUnit.ImageName = branchSort.ImgName;
                    waterPipeLinkUnit.Origin = new Point(priX, odu0.Y + unitInterval2 * (i + 1));
                    waterPipeLinkUnit.floorNum = floor.Num;

                    floor.WaterTankUnitList.ForEach(p =>
                    {
                        if (p.WaterPipeLinkUnit != null)
                        {
                            iMax = iMax > p.WaterPipeLinkUnit.Num ? iMax : p.WaterPipeLinkUnit.Num;
                        }
                    }
                    );

                    waterPipeLinkUnit.CanDelete = false;
                    waterPipeLinkUnit.Num = iMax + 1;
                    waterPipeLinkUnit.SystemNum = waterPipeLinkUnit.UnitFlag = "WaterPipeLink" + waterPipeLinkUnit.Num;
                    DrawConnectLines.GetWaterPipeLinkConnectPoints(waterPipeLinkUnit);


                    // priX moves past the link column only after the last link, so all links share
                    // one X.
                    if (i == iBranchSTCount - 1)
                    {
                        priX = waterPipeLinkUnit.Origin.X + waterPipeLinkUnit.Width + unitInterval;
                    }
                    
                    var list = floor.WaterTankUnitList.Where(p => p.WaterPipeLinkUnit == null).ToList();
                    if (list.Count > 0)
                    {
                        list.First().WaterPipeLinkUnit = waterPipeLinkUnit;
                    }
                    newDevicelst.Add(waterPipeLinkUnit);
                }
            }

            #endregion

            //画水箱
            VALVAFEN.ACSystem.WaterTankUnit water = null;
            // The new tank is created with the "WaterIn" serial. It receives the last link unit
            // made above, or null if none were made.
            if (iWaterTankCount > 0)
            {
                #region 水箱
                List<WaterTankSort> waterTankSorts = ACSysMag.acGroupList.FirstOrDefault().WaterTankSorts;
                WaterTankSort waterSort = waterTankSorts.Where(p => p.Serial == "WaterIn").First();
                water = new VALVAFEN.ACSystem.WaterTankUnit();
                water.ID = waterSort.ID;
                water.Serial = waterSort.Serial;
                water.SubSerial = waterSort.SubSerial;
                water.SubSerialEN = waterSort.SubSerialEN;
                water.ImageName = waterSort.ImgName;
                water.Generation = waterSort.Generation;
                water.Level = waterSort.Level;
                water.floorNum = floor.Num;
                water.Origin = new Point(priX, odu0.Y + unitInterval2);
                iMax = floor.WaterTankUnitList.Count == 0 ? 0 : floor.WaterTankUnitList.Max(p => p.Num);
                water.Num = iMax + 1;
                water.SystemNum = water.UnitFlag = VALVAFEN.ACSystem.WaterTankUnit.M_strFlagName + water.Num;
                water.CanDelete = false;
                floor.WaterTankUnitList.Add(water);
                DrawConnectLines.GetWaterTankConnectPoints(ref water);
                water.WaterPipeLinkUnit = waterPipeLinkUnit;
                priX = water.Origin.X + water.Width + unitInterval;
                newDevicelst.Add(water);
                #endregion
            }
           
            // 地暖
                if (iFloorHeatCount > 0)
                {
                    #region 地暖
                    List<IxdaRa.machine.RadiantFloorHeatingSort> radiantSorts = ACSysMag.acGroupList.FirstOrDefault().RadiantFloorHeatingSorts;
                    IxdaRa.machine.RadiantFloorHeatingSort floorSort = radiantSorts.Where(p => p.Serial == "FloorHeating").First();


                    Point floorLocat = new Point(priX, odu0.Y + unitInterval2);

                    // When a tank was created, the floor heat room goes directly under it at the
                    // tank's X, its Y plus Length plus 12. Otherwise the room takes the next row
                    // slot.
                    if (water != null)
                    {
                        floorLocat = new Point(water.Origin.X, water.Origin.Y + water.Length + 12);
                    }

                    #region 地暖房间
                    int iRoomLength = 56;
                    RoomUnit roomUnit = new RoomUnit();
                    roomUnit.RoomUnitType = RoomUnitTypeEnum.FloorHeat;
                    roomUnit.lengthA = iRoomLength;
                    roomUnit.UnitId = Guid.NewGuid();
                    roomUnit.Origin = floorLocat;
                    roomUnit.RoomType = RoomTypeEnum.Rectangle;
                    roomUnit.FloorId = floor.FloorId;
                    roomUnit.UnitFlag = floor.FloorName + "_HeatRoom" + 1;
                    roomUnit.floorNum = floor.Num;
                    roomUnit.Num = 1;
                    roomUnit.CanDelete = false;
                    #endregion

                    for (int i = 0; i < iFloorHeatCount; i++)
                    {
                        VALVAFEN.ACSystem.RadiantFloorHeatingUnit heatingUnit = new VALVAFEN.ACSystem.RadiantFloorHeatingUnit();
                        heatingUnit.ID = floorSort.ID;
                        heatingUnit.Serial = floorSort.Serial;
                        heatingUnit.SubSerial = floorSort.SubSerial;
                        heatingUnit.SubSerialEN = floorSort.SubSerialEN;
                        heatingUnit.ImgName = floorSort.ImgName;
                        heatingUnit.Generation = floorSort.Generation;
                        heatingUnit.Level = floorSort.Level;

                        iMax = floor.RadiantFloorHeatingUnitList.Count == 0 ? 0 : floor.RadiantFloorHeatingUnitList.Max(p => p.Num);
                        heatingUnit.Num = iMax + 1;

                        // Heating units are stacked inside the room at X plus 7, and Y plus 12
                        // plus (Length plus 12) times i. With a Length of 40 the offsets are 12,
                        // 64 and 116. lengthA grows to Length times (i plus 1) plus 12 so the room
                        // encloses them.
                        heatingUnit.Origin = new Point(roomUnit.Origin.X + 7, roomUnit.Origin.Y + 12 + (heatingUnit.Length + 12) * i);
                        roomUnit.lengthA = heatingUnit.Length * (i + 1) + 12;
                        heatingUnit.floorNum = floor.Num;
                        heatingUnit.CanDelete = false;
                        heatingUnit.SystemNum = heatingUnit.UnitFlag = floor.FloorName + "_" + "FloorHeat" + heatingUnit.Num;

                        // 生成这个元素的连接点
                        DrawConnectLines.GetRadiantFloorHeatingConnectPoints(ref heatingUnit);
                        floor.RadiantFloorHeatingUnitList.Add(heatingUnit);
                        newDevicelst.Add(heatingUnit);
                    }
                    // The room is given the floor's whole RadiantFloorHeatingUnitList, including
                    // any heating units that existed before this call.
                    roomUnit.ListFloorHeatUnit = floor.RadiantFloorHeatingUnitList;
                    DrawRoomUnit.NewDrawRoom(roomUnit, "矩形房间");
                    roomUnit.Init();
                    floor.AllRoomUnit.Add(roomUnit);
                    #endregion
                }

            // The stored branch clone is used at most once. Clearing it here means a later
            // AutoCreateUnit without a fresh Delete builds the branch from the sort again.
            mBranchUnitFirst_Org = null;
            return newDevicelst;
        }
        private static VALVAFEN.ACSystem.BranchUnit mBranchUnitFirst_Org = null;
        /// <summary>
        /// 自动给发生器设置默认机型
        /// </summary>
        /// <param name="floor"></param>
        public static void SetGeneratorModel(Floor floor)
        {
            // Gives a model only to generators whose Model is blank, and only when the lookup
            // returns a non-empty name. Generators that already have a model keep it.
            AlteVan.db5DataSet.HW_GeneratorRow rowGN3P = AlteVan.HW_GeneratorHelper.GetRow(VALVAFEN.ModelView.View_Common.CurProjectInfo.IsChina, 1, VALVAFEN.Common.Utiltity.ConvertDouble(VALVAFEN.ModelView.View_Common.CurrentFloor.Frequency.ToNumber()));
            string strModel = rowGN3P == null ? "" : rowGN3P.NameCustomer.Trim();
            if(strModel != "")
            {
                foreach(VALVAFEN.ACSystem.GeneratorUnti unit in floor.GeneratorUntiList)
                {

                    if (!string.IsNullOrWhiteSpace(unit.Model)) continue;
                    unit.Model = strModel;
                    unit.SelectedModelItem.Clear();
                    unit.SelectedModelItem.ImportRow(rowGN3P);
                }
            }
            AlteVan.db5DataSet.HW_WaterPipeRow waterPipeRow = null;
            // A tank's link unit takes the PipeModel that matches the tank's Name. Tanks without a
            // link, with a blank Name, or with no matching row are left unchanged.
            foreach(VALVAFEN.ACSystem.WaterTankUnit unit in floor.WaterTankUnitList)
            {
                if (unit.WaterPipeLinkUnit == null) continue;
                if (string.IsNullOrWhiteSpace(unit.Name)) continue;
                waterPipeRow = AlteVan.HW_WaterPipeHelper.GetDataByWaterTankModel(unit.Name);
                if (waterPipeRow != null)
                {
                    unit.WaterPipeLinkUnit.Model = waterPipeRow.PipeModel;
                }
            }
        }
        /// <summary>
        /// 重新设置数值，主要是配管长度、落差、R2等值
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="lstDeleteOrg"></param>
        public static void SetNewUnitValue(Floor floor, List<VALVAFEN.ACSystem.BaseUnit> lstDeleteOrg)
        {
            // Carries values from deleted units over to the units that now exist, pairing them by
            // position: the i-th current unit of a kind takes from the i-th deleted unit with the
            // matching UnitName. Pairing stops at the shorter list, so with 2 current generators
            // and 1 deleted, only the first generator is updated.
            if (lstDeleteOrg == null || lstDeleteOrg.Count ==0) return;
            List<VALVAFEN.ACSystem.BaseUnit> tempB = lstDeleteOrg.Where(p => p.UnitName == "branchG").ToList();
            //排查分支器
            for (int i = 0; i < floor.BranchGUnitList.Count; i++)
            {
                if (tempB.Count - 1 < i) break;
                VALVAFEN.ACSystem.BranchGUnit bUnit = floor.BranchGUnitList[i];
                VALVAFEN.ACSystem.BaseUnit oldBunit = tempB[i];
                bUnit.Model = oldBunit.Model;
                bUnit.UnitFlag = oldBunit.UnitFlag;
            }
            //获取发生器
            List<VALVAFEN.ACSystem.BaseUnit> tempG = lstDeleteOrg.Where(p => p.UnitName == "generator").ToList();
            //排查发生器
            for (int i = 0; i < floor.GeneratorUntiList.Count; i++)
            {
                if (tempG.Count - 1 < i) break;
                VALVAFEN.ACSystem.GeneratorUnti gUnit = floor.GeneratorUntiList[i];
                VALVAFEN.ACSystem.GeneratorUnti oldGunit = tempG[i] as VALVAFEN.ACSystem.GeneratorUnti;
                gUnit.PipingLength = oldGunit.PipingLength;
                gUnit.FallHeight = oldGunit.FallHeight;
                gUnit.ElbowPipe = oldGunit.ElbowPipe;
                gUnit.UnitFlag = oldGunit.UnitFlag;
                gUnit.OdacPipingLength = oldGunit.OdacPipingLength;
                // The model row and Model are copied only when the old unit had a selected row.
                // Otherwise the new unit keeps whatever AutoCreateUnit gave it.
                if (oldGunit.SelectedModelItem.Rows.Count > 0)
                {
                    AlteVan.db5DataSet.HW_GeneratorRow gRow = oldGunit.SelectedModelItem.Rows[0] as AlteVan.db5DataSet.HW_GeneratorRow;
                    gUnit.SelectedModelItem.Clear();
                    gUnit.SelectedModelItem.ImportRow(gRow);
                    string strModel = gRow == null ? "" : gRow.NameCustomer.Trim();
                    gUnit.Model = oldGunit.Model;
                } 
                    
            }
            //获取转换器
            List<VALVAFEN.ACSystem.BaseUnit> tempT = lstDeleteOrg.Where(p => p.UnitName == "translator").ToList();
            //排查转换器
            for (int i = 0; i < floor.TranslatorUnitList.Count; i++)
            {
                if (tempT.Count - 1 < i) break;
                VALVAFEN.ACSystem.TranslatorUnit tUnit = floor.TranslatorUnitList[i];
                VALVAFEN.ACSystem.TranslatorUnit oldTunit = tempT[i] as VALVAFEN.ACSystem.TranslatorUnit;
                tUnit.PipingLength = oldTunit.PipingLength;
                tUnit.FallHeight = oldTunit.FallHeight;
                tUnit.ElbowPipe = oldTunit.ElbowPipe;
                tUnit.UnitFlag = oldTunit.UnitFlag;
                if (oldTunit.SelectedModelItem.Rows.Count > 0)
                {
                    AlteVan.db5DataSet.HW_GeneratorRow gRow = oldTunit.SelectedModelItem.Rows[0] as AlteVan.db5DataSet.HW_GeneratorRow;
                    tUnit.SelectedModelItem.Clear();
                    tUnit.SelectedModelItem.ImportRow(gRow);
                    string strModel = gRow == null ? "" : gRow.NameCustomer.Trim();
                    tUnit.Model = oldTunit.Model;
                }

            }

            //获取水箱连接器
            List<VALVAFEN.ACSystem.BaseUnit> tempW = lstDeleteOrg.Where(p => p.UnitName == "waterPipeLink").ToList();
            for (int i = 0; i < floor.WaterTankUnitList.Count; i++)
            {
                // Pairs link units through the tank list. The loop ends at the first tank with no
                // link unit, even if later tanks have one.
                if (floor.WaterTankUnitList[i].WaterPipeLinkUnit == null || tempW.Count - 1 < i) break;
                VALVAFEN.ACSystem.WaterPipeLinkUnit wUnit = floor.WaterTankUnitList[i].WaterPipeLinkUnit;
                VALVAFEN.ACSystem.BaseUnit oldWUnit = tempW[i];
                wUnit.UnitFlag = oldWUnit.UnitFlag;
                wUnit.Model = oldWUnit.Model;
                wUnit.PipingLength = oldWUnit.PipingLength;
                wUnit.ElbowPipe = oldWUnit.ElbowPipe;
            }
        }
        /// <summary>
        /// Moves existing units into rows to the right of the first ODAC unit. Each move sets
        /// IsFrameChoose on just that unit, calls DrawRoomUnit.UpdateFrameChoose with its old and
        /// new origin, then clears the flag. priY rises by one with each row move, so the targets
        /// get Y values such as 310, 311 and 312.
        /// </summary>
        public static void ResetPosition(ProjectInfo currProject, Floor currChooseFloor)
        {
            List<Guid> lstWater = new List<Guid>();
            // 单元间距
            int unitInterval = 150;
            int unitInterval2 = 100;
            //首先，首先确定机组在第一排
            //1.1如果分支器是独立的，那么从他开始调整
            int priX = 0,priY= 0;
            // The row's Y is 10 below the bottom of the first ODAC unit, and its X is unitInterval
            // past that unit's right edge.
            priY = currChooseFloor.ODACUnitList[0].Origin.Y + currChooseFloor.ODACUnitList[0].Length + 10;
            priX = currChooseFloor.ODACUnitList[0].Origin.X + currChooseFloor.ODACUnitList[0].Width + unitInterval;
            //存在外机连接的，是小机
            VALVAFEN.ACSystem.BranchUnit branc = currChooseFloor.BranchUnitList.Find(bra =>
            {
                // Same lookup as in AutoCreateUnit: a branch whose entrance already leads to
                // "odac". First() throws if any branch has no point named exactly "entrance".
                VALVAFEN.ACSystem.ConnectPoint c1 = bra.connectPointList.Where(a => a.Position == "entrance").First();
                if (c1.tailUnit != null && c1.tailUnit.conUnitName == "odac")
                {
                    return true;
                }
                return false;
            });
            Point ptN;
            Point ptO;
            if (branc!=null)
            {
                ptN = new Point(priX,priY++);
                ptO = branc.Origin;
                branc.IsFrameChoose = true;
                DrawRoomUnit.UpdateFrameChoose(currProject,currChooseFloor, ptO, ptN);
                branc.IsFrameChoose = false;
                priX = branc.Origin.X + branc.Width + unitInterval;
            }
            //转换器是第二排
            foreach (VALVAFEN.ACSystem.TranslatorUnit item in currChooseFloor.TranslatorUnitList)
            {
                ptN = new Point(priX, priY++);
                ptO = item.Origin;
                item.IsFrameChoose = true;
                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, ptO, ptN);
                item.IsFrameChoose = false;
                priX = item.Origin.X + item.Width + unitInterval;
            }
            //一拖多分支器
            foreach (VALVAFEN.ACSystem.BranchGUnit item in currChooseFloor.BranchGUnitList)
            {
                ptN = new Point(priX, priY++);
                ptO = item.Origin;
                item.IsFrameChoose = true;
                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, ptO, ptN);
                item.IsFrameChoose = false;
                priX = item.Origin.X + item.Width + unitInterval;
            }
            int iTemp = 0;
            // 发生器
            VALVAFEN.ACSystem.GeneratorUnti gUnit1=null;
            foreach (VALVAFEN.ACSystem.GeneratorUnti gUnit in currChooseFloor.GeneratorUntiList)
            {
                ptN= new Point(priX, priY++);
                // Only the first generator takes a row slot. Each later one is moved under the
                // previous generator at its Y plus Length plus 36, the same stacking
                // AutoCreateUnit uses.
                if (iTemp == 0)
                {
                    priX = gUnit.Origin.X + gUnit.Width + unitInterval;
                }
                else
                {
                    ptN =new Point(gUnit1.Origin.X,gUnit1.Origin.Y + gUnit1.Length + 36);
                }
                ptO = gUnit.Origin;
                gUnit.IsFrameChoose = true;
                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, ptO, ptN);
                gUnit.IsFrameChoose = false;
                // priX ends up at whichever is further right: the value set earlier, or the moved
                // generator's right edge.
                priX = priX > gUnit.Origin.X + gUnit.Width ? priX : gUnit.Origin.X + gUnit.Width;

                iTemp++;
                gUnit1 = gUnit;
            }
            ptO = new Point();
            // 预先将地暖移动到指定位置
            currChooseFloor.RadiantFloorHeatingUnitList.ForEach(ra => ra.IsFrameChoose = false);
            foreach (VALVAFEN.ACSystem.WaterTankUnit item in currChooseFloor.WaterTankUnitList)
            {
                // lstWater makes sure a link unit shared by several tanks is moved only once. The
                // first link goes to the current slot, and each later one goes 112 below the
                // previous link's origin.
                if (item.WaterPipeLinkUnit != null && !lstWater.Contains(item.WaterPipeLinkUnit.UnitId))
                {
                    ptN =new Point(priX ,priY);
                    if (!ptO.IsEmpty)
                    {
                        ptN = new Point(ptO.X, ptO.Y + unitInterval2 + 12);
                    }
                    ptO = item.WaterPipeLinkUnit.Origin;
                    item.WaterPipeLinkUnit.IsFrameChoose = true;
                    DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, ptO, ptN);
                    item.WaterPipeLinkUnit.IsFrameChoose = false;
                    lstWater.Add(item.WaterPipeLinkUnit.UnitId);
                    // After the first link, the tank column starts unitInterval to its right and
                    // at its Y.
                    if (lstWater.Count == 1)
                    {
                        priX = item.WaterPipeLinkUnit.Origin.X + item.WaterPipeLinkUnit.Width + unitInterval;
                        priY = item.WaterPipeLinkUnit.Origin.Y;
                    }
                    ptO = item.WaterPipeLinkUnit.Origin;
                    // Refreshes the link unit's Model from the tank's Name the same way
                    // SetGeneratorModel does.
                    if (!string.IsNullOrWhiteSpace(item.Name))
                    {
                       AlteVan.db5DataSet.HW_WaterPipeRow waterPipeRow = AlteVan.HW_WaterPipeHelper.GetDataByWaterTankModel(item.Name);
                        if (waterPipeRow != null)
                        {
                            item.WaterPipeLinkUnit.Model = waterPipeRow.PipeModel;
                        }
                    }
                    
                }
            }
            if (priY == 0) return;
            // Tanks start unitInterval2 below the link row.
            priY = priY + unitInterval2;
            bool TFRoom = false;
            VALVAFEN.ACSystem.WaterTankUnit wnew = null;
            // Tanks are moved into one column, each 12 below the previous tank's bottom. Only the
            // first time a floor heat room exists is it moved directly below the tank just placed.
            // priY then jumps below the room, so later tanks go under the room.
            for (int i = 0; i < currChooseFloor.WaterTankUnitList.Count; i++)
            {
                wnew = currChooseFloor.WaterTankUnitList[i];
                ptO = wnew.Origin;
                wnew.IsFrameChoose = true;
                ptN = new Point(priX, priY++);
                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, ptO, ptN);
                wnew.IsFrameChoose = false;
                priY = wnew.Origin.Y + wnew.Length + 12;
                if (!TFRoom)
                {
                    ptN = new Point(wnew.Origin.X, priY);
                    RoomUnit roomN= FloorHeatRoomPosition(currProject, currChooseFloor, ptN);
                    if (roomN != null)
                    {
                        priY = roomN.Origin.Y + roomN.lengthB + unitInterval2/2;
                        TFRoom = true;
                    }
                }
                
            }
            // With no tanks, or if no tank placement moved the room, the floor heat room is placed
            // at the current slot instead.
            if (!TFRoom)
            {
                ptN = new Point(priX, priY++);
                RoomUnit roomN = FloorHeatRoomPosition(currProject, currChooseFloor, ptN);
                if (roomN != null)
                {
                    priY = roomN.Origin.Y + roomN.lengthB + 12 ;
                    TFRoom = true;
                }
            }
        }
        /// <summary>
        /// 定位地暖房间，返回房间，指定房间左上点坐标
        /// </summary>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="pp"></param>
        /// <returns></returns>
        private static RoomUnit FloorHeatRoomPosition(VALVAFEN.Project.ProjectInfo project, Floor floor, Point pp)
        {
            // Acts on the first room of type FloorHeat and returns null when there is none. The
            // room is shifted by the offset from its origin to pp, and its heating units are then
            // set back to the stacking used in AutoCreateUnit, relative to the moved origin.
            RoomUnit _RoomUnit = floor.AllRoomUnit.Find(p => p.RoomUnitType == RoomUnitTypeEnum.FloorHeat);
            if (_RoomUnit == null)
            {
                return _RoomUnit;
            }

            int offX = pp.X - _RoomUnit.Origin.X;
            int offY = pp.Y - _RoomUnit.Origin.Y;
            DrawRoomUnit.UpdateDrawBase(project, floor, _RoomUnit, offX, offY);
            for (int i = 0; i < _RoomUnit.ListFloorHeatUnit.Count; i++)
            {
                VALVAFEN.ACSystem.RadiantFloorHeatingUnit ra = _RoomUnit.ListFloorHeatUnit[i];
                Point p1 = ra.Origin;
                ra.IsFrameChoose = true;
                Point p2 = new Point(_RoomUnit.Origin.X + 7, _RoomUnit.Origin.Y + 12 + (ra.Length + 12) * i);
                DrawRoomUnit.UpdateFrameChoose(project, floor, p1, p2);
                ra.IsFrameChoose = false;
            }
            return _RoomUnit;
        }


        /// <summary>
        /// 查找子对象（分支器等）
        /// </summary>
        /// <param name="strUnitId"></param>
        /// <param name="dicToDelete"></param>
        public static Dictionary<string, object> GetListDelete(string strUnitId, ref Dictionary<string, object> dicToDelete)
        {
            // Recursively collects the units downstream of strUnitId into dicToDelete, keyed by
            // UnitId string. Types are matched on ToString(), which gives the full type name
            // unless a class overrides it. Dictionary.Add throws on a key already present; only
            // ModeConvertUnit entries are checked first. IDACUnit, tank and floor heat units are
            // reached but not collected or followed.
            List<object> list = PipingHelper.GetDownStreamObjByID(strUnitId);
            foreach (var obj in list)
            {
                if (obj.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                {
                    VALVAFEN.ACSystem.BranchUnit branch = obj as VALVAFEN.ACSystem.BranchUnit;
                    dicToDelete.Add(branch.UnitId.ToString(), branch);
                    GetListDelete(branch.UnitId.ToString(),ref dicToDelete);
                }
                else if (obj.ToString() == "VALVAFEN.ACSystem.ModeConvertUnit")
                {
                    VALVAFEN.ACSystem.ModeConvertUnit converter = obj as VALVAFEN.ACSystem.ModeConvertUnit;
                    if (!dicToDelete.ContainsKey(converter.UnitId.ToString()))
                        dicToDelete.Add(converter.UnitId.ToString(), converter);
                }
                else if (obj.ToString() == "VALVAFEN.ACSystem.TranslatorUnit")
                {
                    VALVAFEN.ACSystem.TranslatorUnit converter = obj as VALVAFEN.ACSystem.TranslatorUnit;
                    dicToDelete.Add(converter.UnitId.ToString(), converter);
                    GetListDelete(converter.UnitId.ToString(), ref dicToDelete);
                }
                else if (obj.ToString() == "VALVAFEN.ACSystem.GeneratorUnti")
                {
                    VALVAFEN.ACSystem.GeneratorUnti converter = obj as VALVAFEN.ACSystem.GeneratorUnti;
                    dicToDelete.Add(converter.UnitId.ToString(), converter);
                    GetListDelete(converter.UnitId.ToString(), ref dicToDelete);
                }
                else if (obj.ToString() == "VALVAFEN.ACSystem.IDACUnit")
                {
                    
                }
                else if (obj.ToString() == "VALVAFEN.ACSystem.RadiantFloorHeatingUnit")
                {
                    
                }
                else if (obj.ToString() == "VALVAFEN.ACSystem.WaterTankUnit")
                {
                    
                }
                else if (obj.ToString() == "VALVAFEN.ACSystem.BranchGUnit")
                {
                    VALVAFEN.ACSystem.BranchGUnit branch = obj as VALVAFEN.ACSystem.BranchGUnit;
                    dicToDelete.Add(branch.UnitId.ToString(), branch);
                    GetListDelete(branch.UnitId.ToString(), ref dicToDelete);
                }
                else if (obj.ToString() == "VALVAFEN.ACSystem.WaterPipeLinkUnit")
                {
                    VALVAFEN.ACSystem.WaterPipeLinkUnit wUnit = obj as VALVAFEN.ACSystem.WaterPipeLinkUnit;
                    dicToDelete.Add(wUnit.UnitId.ToString(), wUnit);
                    GetListDelete(wUnit.UnitId.ToString(), ref dicToDelete);
                }
            }
            return dicToDelete;
        }
        /// <summary>
        /// 获取发生器，顺便删除
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="dicToDelete"></param>
        public static void GetListDelete(Floor currChooseFloor, ref Dictionary<string, object> dicToDelete)
        {
            // Adds every generator on the floor that is not already collected, so generators are
            // deleted even when they are not downstream of the starting unit.
            foreach (VALVAFEN.ACSystem.GeneratorUnti unit in currChooseFloor.GeneratorUntiList)
            {
                if (!dicToDelete.ContainsKey(unit.UnitId.ToString()))
                    dicToDelete.Add(unit.UnitId.ToString(), unit);
            }
        }
        /// <summary>
        /// 删除选中的对象
        /// </summary>
        /// <param name="currProject"></param>
        /// <param name="currChooseFloor"></param>
        /// <param name="list"></param>
        /// <param name="iNeedTranslatorCount"></param>
        public static List<VALVAFEN.ACSystem.BaseUnit> Delete(VALVAFEN.Project.ProjectInfo currProject,Floor currChooseFloor,Dictionary<string,object> list, int iNeedTranslatorCount)
        {
            // Deletes the collected units and returns them for SetNewUnitValue. A branch is
            // deleted only when its entrance leads to "odac"; that branch is also cloned into
            // mBranchUnitFirst_Org for the next AutoCreateUnit, and other branches in the
            // dictionary are left in place. The returned list follows the dictionary's enumeration
            // order, which SetNewUnitValue relies on when pairing by index.
            List<VALVAFEN.ACSystem.BaseUnit> lstDeleteOrg = new List<VALVAFEN.ACSystem.BaseUnit>();
            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {
                    if (item.Value.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                    {
                        VALVAFEN.ACSystem.BranchUnit branch = item.Value as VALVAFEN.ACSystem.BranchUnit;
                        VALVAFEN.ACSystem.ConnectPoint c1 = branch.connectPointList.Where(p => p.Position == "entrance").First();
                        if (c1.tailUnit.conUnitName == "odac")
                        {
                            mBranchUnitFirst_Org = branch.Clone() as VALVAFEN.ACSystem.BranchUnit;
                            DeleteBranch(currProject, currChooseFloor, branch);
                            lstDeleteOrg.Add(branch);
                        }
                    }
                    else if (item.Value.ToString() == "VALVAFEN.ACSystem.TranslatorUnit")
                    {
                        DeleteTranslator(currProject, currChooseFloor, item.Value as VALVAFEN.ACSystem.TranslatorUnit);
                        lstDeleteOrg.Add(item.Value as VALVAFEN.ACSystem.BaseUnit);
                    }
                    else if (item.Value.ToString() == "VALVAFEN.ACSystem.GeneratorUnti")
                    {
                        DeleteGenerator(currProject, currChooseFloor, item.Value as VALVAFEN.ACSystem.GeneratorUnti);
                        lstDeleteOrg.Add(item.Value as VALVAFEN.ACSystem.BaseUnit);
                    }
                    else if (item.Value.ToString() == "VALVAFEN.ACSystem.BranchGUnit")
                    {
                        DeleteBranchG(currProject, currChooseFloor, item.Value as VALVAFEN.ACSystem.BranchGUnit);
                        lstDeleteOrg.Add(item.Value as VALVAFEN.ACSystem.BaseUnit);
                    }
                    else if (item.Value.ToString() == "VALVAFEN.ACSystem.WaterPipeLinkUnit")
                    {
                        DeleteWaterPipeLinkUnit(currProject, currChooseFloor, item.Value as VALVAFEN.ACSystem.WaterPipeLinkUnit);
                        lstDeleteOrg.Add(item.Value as VALVAFEN.ACSystem.BaseUnit);
                    }
                }
            }
            return lstDeleteOrg;
        }
        /// <summary>
        /// Takes the branch out of the floor list and removes its related connect points and
        /// connection lines through DrawConnectLines. It also raises the redraw flag.
        /// </summary>
        private static void DeleteBranch(VALVAFEN.Project.ProjectInfo currProject, Floor currChooseFloor, VALVAFEN.ACSystem.BranchUnit branch)
        {
            List<VALVAFEN.ACSystem.BranchUnit> list = currChooseFloor.BranchUnitList;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].UnitId == branch.UnitId)
                {
                    list.Remove(branch);
                    i--;
                }
                DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, branch, ref ConnectLineHelper.isMatching);
                DrawConnectLines.RemoveConnectLine(branch, currChooseFloor, currProject);
                DrawConnectLines.isGetConLineAgain = true;
            }
        }
        private static void DeleteBranchG(VALVAFEN.Project.ProjectInfo currProject, Floor currChooseFloor, VALVAFEN.ACSystem.BranchGUnit branch)
        {
            List<VALVAFEN.ACSystem.BranchGUnit> list = currChooseFloor.BranchGUnitList;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].UnitId == branch.UnitId)
                {
                    list.Remove(branch);
                    i--;
                }
                DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, branch, ref ConnectLineHelper.isMatching);
                DrawConnectLines.RemoveConnectLine(branch, currChooseFloor, currProject);
                DrawConnectLines.isGetConLineAgain = true;

            }
        }
        private static void DeleteGenerator(VALVAFEN.Project.ProjectInfo currProject, Floor currChooseFloor, VALVAFEN.ACSystem.GeneratorUnti generator)
        {
            List<VALVAFEN.ACSystem.GeneratorUnti> list = currChooseFloor.GeneratorUntiList;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].UnitId == generator.UnitId)
                {
                    list.Remove(generator);
                    i--;
                    DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, generator, ref ConnectLineHelper.isMatching);
                    DrawConnectLines.RemoveConnectLine(generator, currChooseFloor, currProject);
                    DrawConnectLines.isGetConLineAgain = true;
                }
            }
        }
        private static void DeleteTranslator(VALVAFEN.Project.ProjectInfo currProject, Floor currChooseFloor, VALVAFEN.ACSystem.TranslatorUnit generator)
        {
            List<VALVAFEN.ACSystem.TranslatorUnit> list = currChooseFloor.TranslatorUnitList;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].UnitId == generator.UnitId)
                {
                    list.Remove(generator);
                    i--;
                }
                DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, generator, ref ConnectLineHelper.isMatching);
                DrawConnectLines.RemoveConnectLine(generator, currChooseFloor, currProject);
                DrawConnectLines.isGetConLineAgain = true;
            }
        }
        /// <summary>
        /// Link units are kept only on their tanks, so deleting one means clearing its points and
        /// lines and then detaching it from every tank that holds it.
        /// </summary>
        private static void DeleteWaterPipeLinkUnit(VALVAFEN.Project.ProjectInfo currProject, Floor currChooseFloor, VALVAFEN.ACSystem.WaterPipeLinkUnit unit)
        {


            foreach (VALVAFEN.ACSystem.WaterTankUnit item in currChooseFloor.WaterTankUnitList)
            {
                if (item.WaterPipeLinkUnit == null || item.WaterPipeLinkUnit.UnitId != unit.UnitId) continue;
                DrawConnectLines.DeleteRelatedConnectPoint(currProject, currChooseFloor, unit, ref ConnectLineHelper.isMatching);
                DrawConnectLines.RemoveConnectLine(unit, currChooseFloor, currProject);
                DrawConnectLines.isGetConLineAgain = true;
                item.WaterPipeLinkUnit = null;
            }
        }
        #region 私有成员
        /// <summary>
        /// Passed by reference to DrawConnectLines.DeleteRelatedConnectPoint on every delete, so
        /// its value carries over between calls.
        /// </summary>
        private static bool isMatching = false;
        /// <summary>
        /// Loaded on first use by AutoCreateDefaultIDAC and kept for the life of the process.
        /// </summary>
        private static AlteVan.db5DataSet.IdusRecommendDataTable dtIdusRecommend = null;
        #endregion
        #region 自动创建默认室内机
        /// <summary>
        /// 自动为每个房间放一个室内机
        /// </summary>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="iOdacLength"></param>
        public static void AutoCreateDefaultIDAC(VALVAFEN.Project.ProjectInfo project, Floor floor, int iOdacLength)
        {
            // Every room created here starts at the same origin. That origin moves to 405, 300
            // when the current floor's WaterHeaterType is above zero.
            int top = 210;
            int left = 810;
            if (VALVAFEN.ModelView.View_Common.CurrentFloor.WaterHeaterType > 0)
            {
                left = 405;
                top = 300;
            }
            // Only the first room row is used, for every room. If the list is empty, strRoomName
            // stays unset and each room is skipped below.
            List<AlteVan.db5DataSet.RoomRow> roomInfo = AlteVan.RoomHelper.GetRoomList(0);

            int odusSeries = floor.OdusSeries;


            int iRoomLength = 56;
            int iUint = 12;
            for (int i = 0; i < project.RoomNumber; i++)
            {
                RoomUnit roomUnit = new RoomUnit();
                roomUnit.lengthA = iRoomLength;
                roomUnit.UnitId = Guid.NewGuid();
                Point ptn = new Point(left, top);
                roomUnit.Origin = ptn;
                roomUnit.RoomType = RoomTypeEnum.Rectangle;
                roomUnit.FloorId = floor.FloorId;


                roomUnit.UnitFlag = floor.FloorName + "_Room_" + (i + 1);


                if (roomInfo.Count > 0)
                {
                    roomUnit.strRoomName = VALVAFEN.Comm.Localization.Lang == "lang-zh" ? roomInfo[0].Type_Chinese : roomInfo[0].Type_English;
                    roomUnit.RoomNameID = roomInfo[0].RoomId;
                }
                roomUnit.floorNum = floor.Num;
                // The floor's room counter rises before the name check. A skipped room still uses
                // up a number but is not added to the floor.
                floor.RoomNum = floor.RoomNum + 1;
                roomUnit.Num = floor.RoomNum;
                // 获取此通常房间需要的室内机种类和个数
                if (string.IsNullOrWhiteSpace(roomUnit.strRoomName)) continue;
                #region 查找默认的室内机
                if (dtIdusRecommend == null)
                {
                    dtIdusRecommend = AlteVan.IdusRecommendHelper.GetIdusRecommend();
                }
                string strArea = PlugConfig.GetAreaIDFromPlugConfig(floor);
                // Selects recommendations for the floor's area and the first room type, ordered by
                // DisPlay. The first row whose IndoorSerialId matches an indoor sort ID in any
                // group creates the room's only IDACUnit; the three breaks stop all loops once it
                // is found.
                DataRow[] dataTable = dtIdusRecommend.Select(string.Format("AreaId = {0} and RoomId = {1}", VALVAFEN.Common.Utiltity.ConvertInt(strArea), roomInfo[0].RoomId), "DisPlay");

                bool bFound = false;
                foreach (DataRow item in dataTable)
                {
                    foreach (IxdaRa.Resolution group in ACSysMag.acGroupList)
                    {
                        if (group.IndoorSorts == null) continue;

                        foreach (IxdaRa.IndoorSerial typeBranc in group.IndoorSorts)
                        {
                            if (typeBranc.ID.ToString().Trim() != item["IndoorSerialId"].ToString().Trim()) continue;
                            VALVAFEN.ACSystem.IDACUnit unitIdus = new VALVAFEN.ACSystem.IDACUnit();
                            unitIdus.UnitId = Guid.NewGuid();
                            unitIdus.ID = typeBranc.ID;
                            unitIdus.Serial = typeBranc.Serial;
                            unitIdus.SubSerial = typeBranc.SubSerial;
                            unitIdus.SubSerialEN = typeBranc.SubSerialEN;
                            unitIdus.ImgName = typeBranc.ImgName;
                            unitIdus.Generation = typeBranc.Generation;
                            unitIdus.Level = group.Level;
                            // The unit sits 7 in from the room's left. Its Y offset is 12 plus
                            // iOdacLength plus 12.
                            unitIdus.Origin = new Point(roomUnit.Origin.X + 7, roomUnit.Origin.Y + iUint + (iOdacLength + iUint));
                            roomUnit.lengthA = unitIdus.Length + 12;//只显示一行，最后一行忽略。多画一行
                            // IsWindIDUS is 1 for the "NewWind" serial, 2 for "AHUKIT", and 0 for
                            // any other.
                            if (typeBranc.Serial == "NewWind") unitIdus.IsWindIDUS = 1;
                            else if (typeBranc.Serial == "AHUKIT") unitIdus.IsWindIDUS = 2;
                            else unitIdus.IsWindIDUS = 0;
                            unitIdus.floorNum = roomUnit.floorNum;
                            // 生成这个元素的连接点
                            DrawConnectLines.GetIDACConnectPoints(ref unitIdus,roomUnit);
                            // Num counts within the room, so the first unit of room 3 on a floor
                            // with FloorName F1 gets SystemNum "F1_Room_3_IDU_1".
                            unitIdus.Num = roomUnit.IDACUnitList.Count + 1;
                            unitIdus.SystemNum = string.Format("{0}_IDU_{1}", roomUnit.UnitFlag, unitIdus.Num);
                            roomUnit.IDACUnitList.Add(unitIdus);
                            View_IDUS view_IDUS = new View_IDUS(unitIdus, project, floor, roomUnit);
                            roomUnit.ListViewIDUS.Add(view_IDUS);

                            bFound = true;
                            break;
                        }
                        if (bFound) break;
                    }
                    if (bFound) break;
                }
                #endregion


                string strAr = string.Empty;
                // The room is drawn and initialised even when no recommendation matched and it
                // holds no unit.
                DrawRoomUnit.NewDrawRoom(roomUnit, "矩形房间");
                roomUnit.Init();
                //添加室内机
                VALVAFEN.ModelView.View_Common.InitUnitRoom(roomUnit);
                floor.AllRoomUnit.Add(roomUnit);
            }
        }
        
        #endregion

    }
}
