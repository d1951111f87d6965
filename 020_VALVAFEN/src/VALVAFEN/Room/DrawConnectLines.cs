/*
 * Keeps track of which connect points of units on a floor are paired, and removes the pipe lines
 * drawn between them. Each ConnectPoint carries a CorrespondUnit record in tailUnit. A link exists
 * when one point's tailUnit.conUnitGUID holds the other point's ConnectPointID, and tailPoint
 * holds that partner's headPoint. ConnectTwoUnit writes those GUIDs for two points and then calls
 * SetCorresp, which rebuilds the full records on both sides; CloseRelatedPoint refreshes or clears
 * one unit's links by searching the floor's unit lists. The removal methods delete lines whose
 * original ends sit on given coordinates, ClearACBranchConLine applies them to a room's IDACUnit
 * and RadiantFloorHeatingUnit entries, and the static flag isGetConLineAgain is raised after such
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GarsaLin.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Project;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using System.Windows.Forms;
using VALVAFEN.UndoSupport;
namespace VALVAFEN.Room
{
    /// <summary>
    /// 室内机的接管
    /// </summary>
    public partial class DrawConnectLines
    {
        private static ConnectLine conLine = null;
        /// <summary>
        /// Shared match record: ClearCorrespondUnit replaces it with a new instance and
        /// ChangeCorrespondUnit shifts its tailPoint. The out parameter of SetUnit and the locals
        /// of the same name in CloseRelatedPoint shadow it, so those methods never touch this
        /// field.
        /// </summary>
        private static CorrespondUnit correspUnit;
        public static FrmMain mMainForm;

        public static UndoManager m_undoManager;
        /// <summary>
        /// Set to true by ClearACBranchConLine (once per unit processed) and by ConnectTwoUnit
        /// after a successful relink; the comment in ConnectTwoUnit ties it to fetching the related
        /// connect lines again.
        /// </summary>
        public static bool isGetConLineAgain = false;
        /// <summary>
        /// Index i holds the English word for digit i, so numEn[7] is "seven"; numEnCN holds the
        /// matching digit characters at the same indexes, so numEnCN[7] is "7".
        /// </summary>
        public static string[] numEn = new string[] { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
        public static string[] numEnCN = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        /// <summary>
        /// Odd ordinals as words: index k names position 2k+1, so index 0 is the first, index 2 the
        /// fifth, and the last index, 44, the eighty-ninth.
        /// </summary>
        static string[] numEnOdd = new string[] {"first", "third", "fifth", "seventh", "ninth",
                                                 "eleventh","thirteenth","fiftteenth","seventeenth","nineteenth",
                                                 "twentyfirst","twentythird","twentyfifth","twentyseventh","twentyninth",
                                                 "thirtyfirst","thirtythird","thirtyfifth","thirtyseventh","thirtyninth",
                                                 "fortyfirst","fortythird","fortyfifth","fortyseventh","fortyninth",
                                                 "fiftyfirst","fiftythird","fiftyfifth","fiftyseventh","fiftyninth",
                                                 "sixtyfirst","sixtythird","sixtyfifth","sixtyseventh","sixtyninth",
                                                 "seventyfirst","seventythird","seventyfifth","seventyseventh","seventyninth",
                                                 "eightyfirst","eightythird","eightyfifth","eightyseventh","eightyninth" };

        /// <summary>
        /// Even ordinals paired with numEnOdd: index k names position 2k+2, so index 0 is the
        /// second and index 44 the ninetieth; together the two arrays cover positions 1 to 90.
        /// </summary>
        static string[] numEnEven = new string[] {"second", "fourth", "sixth", "eighth", "tenth",
                                                 "twelfth","foureenth","sixteenth","eightreenth","twentieth",
                                                 "twentysecond","twentyfourth","twentysixth","twentyeighth","thirtieth",
                                                 "thirtysecond","thirtyfourth","thirtysixth","thirtyeighth","fortieth",
                                                 "fortysecond","fortyfourth","fortysixth","fortyeighth","fiftieth",
                                                 "fiftysecond","fiftyfourth","fiftysixth","fiftyeighth","sixtieth",
                                                 "sixtysecond","sixtyfourth","sixtysixth","sixtyeighth","seventieth",
                                                 "seventysecond","seventyfourth","seventysixth","seventyeighth","eightieth",
                                                 "eightysecond","eightyfourth","eightysixth","eightyeighth","ninetieth" };

        /// <summary>
        /// 清除匹配信息
        /// </summary>
        public static void ClearCorrespondUnit()
        {
            // Replaces the record with a new instance instead of null, so later reads of the field
            // find an object rather than a null reference.
            correspUnit = new CorrespondUnit();
        }

        #region 设置匹配的信息－－>private static void SetUnit(ConnectPoint startpConnectPoint, BaseUnit unit, Floor mfloor, out CorrespondUnit correspUnit)

        /// <summary>
        /// 设置匹配的信息
        /// </summary>
        private static void SetUnit(ConnectPoint startpConnectPoint, BaseUnit unit, Floor mfloor, out CorrespondUnit correspUnit)
        {
            // Builds one side of a link. Num, Sort, Generation, Level, ID, SystemNum and UnitId
            // come from the unit, and the floor number comes from mfloor. Position, name,
            // direction and point ID come from the connect point, whose headPoint becomes
            // tailPoint. Unlike the later builders, SystemNum is copied even when blank.
            correspUnit = new CorrespondUnit();
            correspUnit.Num = unit.Num;
            correspUnit.subSerial = unit.Sort;
            correspUnit.floorNum = mfloor.Num;
            correspUnit.Generation = unit.Generation;
            correspUnit.Level = unit.Level;
            correspUnit.subSeriesID = unit.ID;
            correspUnit.Position = startpConnectPoint.Position;
            correspUnit.conUnitName = startpConnectPoint.conUnitName;
            correspUnit.conUnitTowards = startpConnectPoint.conUnitTowards;
            correspUnit.tailPoint = startpConnectPoint.headPoint;
            correspUnit.SystemNum = unit.SystemNum;//系统编号
            correspUnit.conUnitGUID = startpConnectPoint.ConnectPointID;//叠加连线后跟随必须
            correspUnit.UnitId = unit.UnitId;
        }

        #endregion

        /// <summary>
        /// Moves the shared record's stored partner position by an offset. It only acts when a
        /// match is in progress, a record exists and its tail is set.
        /// </summary>
        public static void ChangeCorrespondUnit(int xValue, int yValue, bool isMatching)
        {
            // The offsets are subtracted, not added: a tailPoint of (120,80) with xValue 20 and
            // yValue -10 becomes (100,90).
            if (isMatching)
            {
                if (correspUnit != null)
                {
                    // Point.IsEmpty is true only at (0,0), which here marks a record with no
                    // partner; such a tail is left at the origin instead of being shifted to a
                    // real coordinate.
                    if (!correspUnit.tailPoint.IsEmpty)
                    {
                        correspUnit.tailPoint = new Point(correspUnit.tailPoint.X - xValue, correspUnit.tailPoint.Y - yValue);
                    }
                }
            }
        }

        /// <summary>
        /// Re-resolves each link held by baseUnit's connect points against the current floor. For a
        /// linked point, it searches the floor's unit lists for the point whose ConnectPointID
        /// equals the stored conUnitGUID. It refreshes the stored tail position from that point and
        /// rebuilds the partner's record so it points back. A link whose partner is not found is
        /// reset to a blank record, unmatched and unselected.
        /// </summary>
        public static void CloseRelatedPoint(BaseUnit baseUnit, Floor mfloor)
        {
            try
            {              
                // Only baseUnit's own points drive the search; partner points elsewhere on the
                // floor are rewritten as a side effect when their ID matches.
                foreach (ConnectPoint cp1 in baseUnit.connectPointList)
                {
                    if (cp1.tailUnit == null) continue;

                    // Such a point keeps whatever record it has, so it is neither refreshed nor
                    // reset by the steps below.
                    if (cp1.tailUnit.tailPoint.IsEmpty) //如果匹配点的尾端为空,那么该点肯定不是匹配的，跳到下一点继续查找
                        continue;

                    #region 如果匹配点的尾端不为空
 
                    // Becomes true once any list yields a match, and most later lists are then
                    // skipped, which fixes the search order. Within one list the loops do not stop
                    // at a match, so every point there with the same ID is rewritten.
                    bool ifOut = false;

                    BranchUnit branchU;
                    BranchUnit branchT;

                    VALVAFEN.ACSystem.ConnectPoint cp;
                    // This local shadows the static correspUnit, so nothing in this method changes
                    // the shared record.
                    CorrespondUnit correspUnit;

                    #region 查找所有的分歧管(分歧管，模式转换器，异方大)
                    // BranchGUnitList and BranchUnitList are both scanned without checking ifOut,
                    // so a match in the first list does not stop the second list from being
                    // searched.
                    if (mfloor.BranchGUnitList.Count > 0)
                    {
                        foreach (BranchGUnit bu in mfloor.BranchGUnitList)
                        {
                            foreach (ConnectPoint cp2 in bu.connectPointList)
                            {                                
                                cp = cp2;
                                // Only points that already hold a record can act as partners; a
                                // point with a null tailUnit is never re-linked here.
                                if (cp.tailUnit == null) continue;

                                if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                {
                                    // Refreshes the partner position stored on cp1's side from the
                                    // partner's current head point, so cp1 follows a partner that
                                    // has moved.
                                    cp1.tailUnit.tailPoint = cp.headPoint;
                                    // The partner's new record takes its identity fields from the
                                    // partner's own unit (bu), and position, name, direction, head
                                    // point and ID from cp1, which makes it point back at cp1.
                                    correspUnit = new CorrespondUnit();
                                    correspUnit.Num = bu.Num;
                                    correspUnit.subSerial = bu.Sort;
                                    correspUnit.floorNum = mfloor.Num;
                                    correspUnit.Generation = bu.Generation;
                                    correspUnit.Level = bu.Level;
                                    correspUnit.subSeriesID = bu.ID;
                                    correspUnit.Position = cp1.Position;
                                    correspUnit.conUnitName = cp1.conUnitName;
                                    correspUnit.conUnitTowards = cp1.conUnitTowards;
                                    correspUnit.tailPoint = cp1.headPoint;

                                    // SystemNum is copied only when it has visible text; otherwise
                                    // the record keeps whatever the CorrespondUnit constructor
                                    // leaves there.
                                    if (!string.IsNullOrWhiteSpace(bu.SystemNum))
                                    {
                                        correspUnit.SystemNum = bu.SystemNum;//系统编号
                                    }                                   
                                    correspUnit.conUnitGUID = cp1.ConnectPointID;

                                    // The partner gets a brand-new record and is flagged matched,
                                    // while cp1 keeps its existing record object, whose tailPoint
                                    // was updated above.
                                    cp.tailUnit = correspUnit;
                                    cp.isMatch = true;
                                    ifOut = true;
                                }
                            }
                        }
                    }
                    if (mfloor.BranchUnitList.Count > 0)
                    {
                        branchU = null;
                        foreach (BranchUnit bu in mfloor.BranchUnitList)
                        {
                            branchU = bu;
                            foreach (ConnectPoint cp2 in branchU.connectPointList)
                            {
                                cp = cp2;
                                if (cp.tailUnit == null) continue;

                                if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                {
                                    cp1.tailUnit.tailPoint = cp.headPoint;
                                    correspUnit = new CorrespondUnit();
                                    correspUnit.Num = branchU.Num;
                                    correspUnit.subSerial = branchU.Sort;
                                    correspUnit.floorNum = mfloor.Num;
                                    correspUnit.Generation = branchU.Generation;
                                    correspUnit.Level = branchU.Level;
                                    correspUnit.subSeriesID = branchU.ID;
                                    correspUnit.Position = cp1.Position;
                                    correspUnit.conUnitName = cp1.conUnitName;
                                    correspUnit.conUnitTowards = cp1.conUnitTowards;
                                    correspUnit.tailPoint = cp1.headPoint;

                                    if (!string.IsNullOrWhiteSpace(branchU.SystemNum))
                                    {
                                        correspUnit.SystemNum = branchU.SystemNum;//系统编号
                                    }
                                    correspUnit.conUnitGUID = cp1.ConnectPointID;

                                    cp.tailUnit = correspUnit;
                                    cp.isMatch = true;
                                    ifOut = true;
                                }
                            }
                        }
                    }
                    // From here each list is searched only while no earlier list has matched:
                    // BranchTUnitList, ModeConvertUnitList, ODACUnitList, then the IDAC units of
                    // every room.
                    if (!ifOut && mfloor.BranchTUnitList.Count > 0)
                    {
                        branchT = null;
                        foreach (BranchUnit bu in mfloor.BranchTUnitList)
                        {
                            branchT = bu;
                            foreach (ConnectPoint cp2 in branchT.connectPointList)
                            {                                
                                cp = cp2;
                                if (cp.tailUnit == null) continue;

                                if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                {
                                    cp1.tailUnit.tailPoint = cp.headPoint;
                                    correspUnit = new CorrespondUnit();
                                    correspUnit.Num = branchT.Num;
                                    correspUnit.subSerial = branchT.Sort;
                                    correspUnit.floorNum = mfloor.Num;
                                    correspUnit.Generation = branchT.Generation;
                                    correspUnit.Level = branchT.Level;
                                    correspUnit.subSeriesID = branchT.ID;
                                    correspUnit.Position = cp1.Position;
                                    correspUnit.conUnitName = cp1.conUnitName;
                                    correspUnit.conUnitTowards = cp1.conUnitTowards;
                                    correspUnit.tailPoint = cp1.headPoint;

                                    if (!string.IsNullOrWhiteSpace(branchT.SystemNum))
                                    {
                                        correspUnit.SystemNum = branchT.SystemNum;//系统编号
                                    }
                                    correspUnit.conUnitGUID = cp1.ConnectPointID;

                                    cp.tailUnit = correspUnit;
                                    cp.isMatch = true;
                                    ifOut = true;
                                }
                            }
                        }
                    }
                    if (!ifOut && mfloor.ModeConvertUnitList.Count > 0)
                    {
                        foreach (ModeConvertUnit cu in mfloor.ModeConvertUnitList)
                        {
                            foreach (ConnectPoint cp2 in cu.connectPointList)
                            {                                
                                cp = cp2;
                                if (cp.tailUnit == null) continue;

                                if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                {
                                    cp1.tailUnit.tailPoint = cp.headPoint;
                                    correspUnit = new CorrespondUnit();
                                    correspUnit.Num = cu.Num;
                                    correspUnit.subSerial = cu.Sort;
                                    correspUnit.floorNum = mfloor.Num;
                                    correspUnit.Generation = cu.Generation;
                                    correspUnit.Level = cu.Level;
                                    correspUnit.subSeriesID = cu.ID;
                                    correspUnit.Position = cp1.Position;
                                    correspUnit.conUnitName = cp1.conUnitName;
                                    correspUnit.conUnitTowards = cp1.conUnitTowards;
                                    correspUnit.tailPoint = cp1.headPoint;

                                    if (!string.IsNullOrWhiteSpace(cu.SystemNum))
                                    {
                                        correspUnit.SystemNum = cu.SystemNum;//系统编号
                                    }
                                    correspUnit.conUnitGUID = cp1.ConnectPointID;

                                    cp.tailUnit = correspUnit;
                                    cp.isMatch = true;
                                    ifOut = true;
                                }
                            }
                        }
                    }
                    if (!ifOut && mfloor.ODACUnitList.Count > 0)
                    {
                        foreach (ODACUnit ou in mfloor.ODACUnitList)
                        {
                            foreach (ConnectPoint cp2 in ou.connectPointList)
                            {                                
                                cp = cp2;
                                if (cp.tailUnit == null) continue;

                                if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                {
                                    cp1.tailUnit.tailPoint = cp.headPoint;
                                    correspUnit = new CorrespondUnit();
                                    correspUnit.Num = ou.Num;
                                    // ODAC, IDAC, water tank and radiant units supply Serial as
                                    // subSerial, while branch, mode convert, generator and
                                    // translator units supply Sort.
                                    correspUnit.subSerial = ou.Serial;
                                    correspUnit.floorNum = mfloor.Num;
                                    correspUnit.Generation = ou.Generation;
                                    correspUnit.Level = ou.Level;
                                    correspUnit.subSeriesID = ou.ID;
                                    correspUnit.Position = cp1.Position;
                                    correspUnit.conUnitName = cp1.conUnitName;
                                    correspUnit.conUnitTowards = cp1.conUnitTowards;
                                    correspUnit.tailPoint = cp1.headPoint;

                                    if (!string.IsNullOrWhiteSpace(ou.SystemNum))
                                    {
                                        correspUnit.SystemNum = ou.SystemNum;//系统编号
                                    }
                                    correspUnit.conUnitGUID = cp1.ConnectPointID;

                                    cp.tailUnit = correspUnit;
                                    cp.isMatch = true;
                                    ifOut = true;
                                }
                            }
                        }
                    }
                    // IDAC units are reached through each room in AllRoomUnit rather than a
                    // floor-level list, hence the extra loop level.
                    if (!ifOut)
                    {
                        foreach (RoomUnit roomUnit in mfloor.AllRoomUnit)
                        {
                            foreach (IDACUnit idac1 in roomUnit.IDACUnitList)
                            {
                                foreach (ConnectPoint cp2 in idac1.connectPointList)
                                {                                   
                                    cp = cp2;
                                    if (cp.tailUnit == null) continue;

                                    if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                    {
                                        cp1.tailUnit.tailPoint = cp.headPoint;
                                        correspUnit = new CorrespondUnit();
                                        correspUnit.Num = idac1.Num;
                                        correspUnit.subSerial = idac1.Serial;
                                        correspUnit.floorNum = mfloor.Num;
                                        correspUnit.Generation = idac1.Generation;
                                        correspUnit.Level = idac1.Level;
                                        correspUnit.subSeriesID = idac1.ID;
                                        correspUnit.Position = cp1.Position;
                                        correspUnit.conUnitName = cp1.conUnitName;
                                        correspUnit.conUnitTowards = cp1.conUnitTowards;
                                        correspUnit.tailPoint = cp1.headPoint;

                                        if (!string.IsNullOrWhiteSpace(idac1.SystemNum))
                                        {
                                            correspUnit.SystemNum = idac1.SystemNum;//系统编号
                                        }
                                        correspUnit.conUnitGUID = cp1.ConnectPointID;

                                        cp.tailUnit = correspUnit;
                                        cp.isMatch = true;
                                        ifOut = true;
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    #region 查找所有的卡匹配的单元 
                    // Second group: water tanks, radiant units, generators and translators, each
                    // searched only while nothing has matched yet.
                    if (!ifOut && mfloor.WaterTankUnitList.Count > 0)
                    {
                        foreach (WaterTankUnit wu in mfloor.WaterTankUnitList)
                        {
                            foreach (ConnectPoint cp2 in wu.connectPointList)
                            {                                
                                cp = cp2;
                                if (cp.tailUnit == null) continue;

                                if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                {
                                    cp1.tailUnit.tailPoint = cp.headPoint;
                                    correspUnit = new CorrespondUnit();
                                    correspUnit.Num = wu.Num;
                                    correspUnit.subSerial = wu.Serial;
                                    correspUnit.floorNum = mfloor.Num;
                                    correspUnit.Generation = wu.Generation;
                                    correspUnit.Level = wu.Level;
                                    correspUnit.subSeriesID = wu.ID;
                                    correspUnit.Position = cp1.Position;
                                    correspUnit.conUnitName = cp1.conUnitName;
                                    correspUnit.conUnitTowards = cp1.conUnitTowards;
                                    correspUnit.tailPoint = cp1.headPoint;

                                    if (!string.IsNullOrWhiteSpace(wu.SystemNum))
                                    {
                                        correspUnit.SystemNum = wu.SystemNum;//系统编号
                                    }
                                    correspUnit.conUnitGUID = cp1.ConnectPointID;

                                    cp.tailUnit = correspUnit;
                                    cp.isMatch = true;
                                    ifOut = true;
                                }
                            }
                            // A tank's attached WaterPipeLinkUnit is searched as well, but the
                            // rebuilt partner record carries the tank's Num, Serial, ID and other
                            // identity fields, not the link unit's.
                            if (wu.WaterPipeLinkUnit != null)
                            {
                                foreach (ConnectPoint cp2 in wu.WaterPipeLinkUnit.connectPointList)
                                {                                    
                                    cp = cp2;
                                    if (cp.tailUnit == null) continue;

                                    if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                    {
                                        cp1.tailUnit.tailPoint = cp.headPoint;
                                        correspUnit = new CorrespondUnit();
                                        correspUnit.Num = wu.Num;
                                        correspUnit.subSerial = wu.Serial;
                                        correspUnit.floorNum = mfloor.Num;
                                        correspUnit.Generation = wu.Generation;
                                        correspUnit.Level = wu.Level;
                                        correspUnit.subSeriesID = wu.ID;
                                        correspUnit.Position = cp1.Position;
                                        correspUnit.conUnitName = cp1.conUnitName;
                                        correspUnit.conUnitTowards = cp1.conUnitTowards;
                                        correspUnit.tailPoint = cp1.headPoint;

                                        if (!string.IsNullOrWhiteSpace(wu.SystemNum))
                                        {
                                            correspUnit.SystemNum = wu.SystemNum;//系统编号
                                        }
                                        correspUnit.conUnitGUID = cp1.ConnectPointID;

                                        cp.tailUnit = correspUnit;
                                        cp.isMatch = true;
                                        ifOut = true;
                                    }
                                }
                            }
                        }
                    }
                    if (!ifOut && mfloor.RadiantFloorHeatingUnitList.Count > 0)
                    {
                        foreach (RadiantFloorHeatingUnit rad in mfloor.RadiantFloorHeatingUnitList)
                        {
                            foreach (ConnectPoint cp2 in rad.connectPointList)
                            {                                
                                cp = cp2;
                                if (cp.tailUnit == null) continue;

                                if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                {
                                    cp1.tailUnit.tailPoint = cp.headPoint;
                                    correspUnit = new CorrespondUnit();
                                    correspUnit.Num = rad.Num;
                                    correspUnit.subSerial = rad.Serial;
                                    correspUnit.floorNum = mfloor.Num;
                                    correspUnit.Generation = rad.Generation;
                                    correspUnit.Level = rad.Level;
                                    correspUnit.subSeriesID = rad.ID;
                                    correspUnit.Position = cp1.Position;
                                    correspUnit.conUnitName = cp1.conUnitName;
                                    correspUnit.conUnitTowards = cp1.conUnitTowards;
                                    correspUnit.tailPoint = cp1.headPoint;

                                    if (!string.IsNullOrWhiteSpace(rad.SystemNum))
                                    {
                                        correspUnit.SystemNum = rad.SystemNum;//系统编号
                                    }
                                    correspUnit.conUnitGUID = cp1.ConnectPointID;

                                    cp.tailUnit = correspUnit;
                                    cp.isMatch = true;
                                    ifOut = true;
                                }
                            }
                        }
                    }
                    if (!ifOut && mfloor.GeneratorUntiList.Count > 0)
                    {
                        foreach (GeneratorUnti gen in mfloor.GeneratorUntiList)
                        {
                            foreach (ConnectPoint cp2 in gen.connectPointList)
                            {                               
                                cp = cp2;
                                if (cp.tailUnit == null) continue;

                                if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                {
                                    cp1.tailUnit.tailPoint = cp.headPoint;
                                    correspUnit = new CorrespondUnit();
                                    correspUnit.Num = gen.Num;
                                    correspUnit.subSerial = gen.Sort;
                                    correspUnit.floorNum = mfloor.Num;
                                    correspUnit.Generation = gen.Generation;
                                    correspUnit.Level = gen.Level;
                                    correspUnit.subSeriesID = gen.ID;
                                    correspUnit.Position = cp1.Position;
                                    correspUnit.conUnitName = cp1.conUnitName;
                                    correspUnit.conUnitTowards = cp1.conUnitTowards;
                                    correspUnit.tailPoint = cp1.headPoint;

                                    if (!string.IsNullOrWhiteSpace(gen.SystemNum))
                                    {
                                        correspUnit.SystemNum = gen.SystemNum;//系统编号
                                    }
                                    correspUnit.conUnitGUID = cp1.ConnectPointID;

                                    cp.tailUnit = correspUnit;
                                    cp.isMatch = true;
                                    ifOut = true;
                                }
                            }
                        }
                    }
                    if (!ifOut && mfloor.TranslatorUnitList.Count > 0)
                    {
                        foreach (TranslatorUnit tran in mfloor.TranslatorUnitList)
                        {
                            foreach (ConnectPoint cp2 in tran.connectPointList)
                            {                                
                                cp = cp2;
                                if (cp.tailUnit == null) continue;

                                if (cp1.tailUnit.conUnitGUID == cp.ConnectPointID)
                                {
                                    cp1.tailUnit.tailPoint = cp.headPoint;
                                    correspUnit = new CorrespondUnit();
                                    correspUnit.Num = tran.Num;
                                    correspUnit.subSerial = tran.Sort;
                                    correspUnit.floorNum = mfloor.Num;
                                    correspUnit.Generation = tran.Generation;
                                    correspUnit.Level = tran.Level;
                                    correspUnit.subSeriesID = tran.ID;
                                    correspUnit.Position = cp1.Position;
                                    correspUnit.conUnitName = cp1.conUnitName;
                                    correspUnit.conUnitTowards = cp1.conUnitTowards;
                                    correspUnit.tailPoint = cp1.headPoint;

                                    if (!string.IsNullOrWhiteSpace(tran.SystemNum))
                                    {
                                        correspUnit.SystemNum = tran.SystemNum;//系统编号
                                    }
                                    correspUnit.conUnitGUID = cp1.ConnectPointID;

                                    cp.tailUnit = correspUnit;
                                    cp.isMatch = true;
                                    ifOut = true;
                                }
                            }
                        }
                    }
                    #endregion

                    // No partner was found in any list, so cp1's link is dropped: it gets a blank
                    // record and loses its match and selection flags.
                    if (!ifOut)
                    {
                        cp1.tailUnit = new CorrespondUnit();
                        cp1.isMatch = false;
                        cp1.isSelected = false;                      
                    }
                    #endregion
                }
             }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed; points processed before it keep their
                // updated records, and the remaining points are left untouched.
                Logger.Write("撤销重做Delete命令中,清除内机重置系统匹配点时异常,CloseIDACRelatedPoint()." + ex.ToString());
            }
        }

        /// <summary>  
        /// 逻辑相连设备 设置匹配关系  若有则链接
        /// </summary>
        /// <param name="unitCurr">当前操作单元</param>
        /// <param name="floor">楼层</param>
        public static void SetCorresp(BaseUnit unitCurr, Floor floor)
        {
            // Candidate partners are all units returned by GetFloorAllUnitList; for each linked
            // point of unitCurr, the first unit holding the point named by its conUnitGUID wins.
            List<BaseUnit> unitList = floor.GetFloorAllUnitList();
            foreach (ConnectPoint connectP in unitCurr.connectPointList)
            {
                // A point without a record has no GUID to follow and is skipped.
                if (connectP.tailUnit == null) continue;                
                foreach (BaseUnit unitSelect in unitList)
                {
                    bool isSetCorresp = false;

                    foreach (ConnectPoint connPoint in unitSelect.connectPointList)
                    {
                        if (connPoint.tailUnit == null) continue;
                       
                        // Worked case: point A of unitCurr at (100,50) holds a conUnitGUID equal
                        // to point B's ID, with B at (300,80). Afterwards B's record has tailPoint
                        // (100,50) and A's ID, A's record has tailPoint (300,80) and B's ID, and
                        // both points are flagged matched.
                        if (connectP.tailUnit.conUnitGUID == connPoint.ConnectPointID) //说明2单元匹配
                        {
                            connectP.tailUnit.tailPoint = connPoint.headPoint;
                            // B's new record takes its identity from unitSelect (B's own unit) and
                            // its position data and ID from A, so it points back at A.
                            CorrespondUnit cu = new CorrespondUnit();
                            cu.Num = unitSelect.Num;
                            cu.subSerial = unitSelect.Sort;
                            cu.floorNum = floor.Num;
                            cu.Generation = unitSelect.Generation;
                            cu.Level = unitSelect.Level;
                            cu.subSeriesID = unitSelect.ID;
                            cu.Position = connectP.Position;
                            cu.conUnitName = connectP.conUnitName;
                            cu.conUnitTowards = connectP.conUnitTowards;
                            cu.tailPoint = connectP.headPoint;
                            if (!string.IsNullOrWhiteSpace(unitSelect.SystemNum))
                            {
                                cu.SystemNum = unitSelect.SystemNum;//系统编号
                            }
                            cu.conUnitGUID = connectP.ConnectPointID;
                            connPoint.tailUnit = cu;
                            connPoint.isMatch = true;

                            connPoint.tailUnit.tailPoint = connectP.headPoint; 
                            // A's record is rebuilt the same way from unitCurr and B, replacing
                            // the record whose conUnitGUID was used for the match above.
                            CorrespondUnit cu2 = new CorrespondUnit();
                            cu2.Num = unitCurr.Num;
                            cu2.subSerial = unitCurr.Sort;
                            cu2.floorNum = floor.Num;
                            cu2.Generation = unitCurr.Generation;
                            cu2.Level = unitCurr.Level;
                            cu2.subSeriesID = unitCurr.ID;
                            cu2.Position = connPoint.Position;
                            cu2.conUnitName = connPoint.conUnitName;
                            cu2.conUnitTowards = connPoint.conUnitTowards;
                            cu2.tailPoint = connPoint.headPoint;
                            if (!string.IsNullOrWhiteSpace(unitCurr.SystemNum))
                            {
                                cu2.SystemNum = unitCurr.SystemNum; 
                            }
                            cu2.conUnitGUID = connPoint.ConnectPointID; 
                            connectP.tailUnit = cu2;
                            connectP.isMatch = true;
                            isSetCorresp = true;
                            // Only the first matching point is linked; the outer break then moves
                            // on to unitCurr's next connect point.
                            break;
                        }
                    }
                    
                    if (isSetCorresp)
                    {
                        break;
                    }
                                            
                }               
            }           
        }

        #region 删除管线  RemoveConnectLine(Point pValue,Floor mfloor)
        /// <summary>
        /// 删除管线
        /// </summary>
        /// <param name="pValue">头值</param>
        /// <param name="mfloor">楼层</param>
        public static void RemoveConnectLine(Point pValue,Floor mfloor,ProjectInfo project)
        {
            try
            {
                // A line matches when either its original head or its original tail sits exactly
                // on pValue; there is no tolerance, so the coordinates must be equal.
                for (int i = 0; i < mfloor.conLineList.Count; i++)
                {
                    if (mfloor.conLineList[i].primeHeadPoint == pValue
                        || mfloor.conLineList[i].primeTailPoint == pValue)
                    {
                        // The matched line is passed whole to DeleteConnectLine, then its two
                        // original ends are passed to DeleteConnectedConLine to clear the lines
                        // joined at them.
                        DeleteConnectLine(mfloor.conLineList[i], mfloor,project);
                        DeleteConnectedConLine(mfloor.conLineList[i].primeHeadPoint, mfloor.conLineList[i].primeTailPoint, mfloor,project);
                        // i is stepped back so the same slot is read again; this relies on the
                        // calls above removing the matched line from conLineList, so the next line
                        // moves into slot i.
                        i--;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so lines removed before the exception stay
                // removed and the scan stops there.
                Logger.Write("DrawConnectLines类中，删除相连连接管有异常;RemoveConnectedConLine()." + ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 删除连接管-简单的删除
        /// </summary>
        /// <param name="pValue"></param>
        /// <param name="mfloor"></param>
        /// <param name="project"></param>
        public static void RemoveConnectLineSimply(Point pValue, Floor mfloor, ProjectInfo project)
        {
            try
            {
                for (int i = 0; i < mfloor.conLineList.Count; i++)
                {
                    if (mfloor.conLineList[i].primeHeadPoint == pValue
                        || mfloor.conLineList[i].primeTailPoint == pValue)
                    {                        
                        // Unlike RemoveConnectLine, only DeleteConnectedConLine is called, with
                        // the matched line's two original ends; the same step-back on i applies.
                        DeleteConnectedConLine(mfloor.conLineList[i].primeHeadPoint, mfloor.conLineList[i].primeTailPoint, mfloor, project);
                        i--;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除相连连接管有异常;RemoveConnectedConLine()." + ex.ToString());
            }
        }

        #region  清除分歧管接有的连接管

        /// <summary>
        /// Removes the links and pipe lines of each IDACUnit and RadiantFloorHeatingUnit in
        /// curRoom. For each unit, it drops related match points, removes lines on the unit body,
        /// and then removes lines ending at each partner position held in the unit's point records.
        /// </summary>
        public static void ClearACBranchConLine(RoomUnit curRoom, Floor mfloor, ProjectInfo mproj, ref bool isMatching)
        {
            try
            {
                foreach (IDACUnit idacUnit in curRoom.IDACUnitList)
                {
                    // isMatching is passed by reference, so any change made by
                    // DeleteRelatedConnectPoint reaches the caller, and each later unit sees the
                    // value left by the previous one.
                    DeleteRelatedConnectPoint(mproj, mfloor, idacUnit, ref isMatching);//删除相连匹配点                 
                    RemoveConnectLine(idacUnit, mfloor, mproj); //删除连入内机主体的连接管

                    #region 删除连入内机的的连接管 
                    foreach (ConnectPoint cp in idacUnit.connectPointList)
                    {
                        if (cp.tailUnit != null)
                        {
                            // tailPoint holds the partner's head position, so this removes lines
                            // whose original head or tail lies at the far end of the link; an
                            // empty (0,0) tail is skipped.
                            if (!cp.tailUnit.tailPoint.IsEmpty)
                            {                                
                                RemoveConnectLine(cp.tailUnit.tailPoint, mfloor, mproj);
                            }
                        }
                    }
                    #endregion
                    // Set inside the loop, so the flag is raised only when the room has at least
                    // one unit in this list or the next.
                    isGetConLineAgain = true;
                }

                // The same three steps are repeated for the room's ListFloorHeatUnit entries.
                foreach (RadiantFloorHeatingUnit floorUnit in curRoom.ListFloorHeatUnit) 
                {
                    DeleteRelatedConnectPoint(mproj, mfloor, floorUnit, ref isMatching);
                    RemoveConnectLine(floorUnit, mfloor, mproj); //删除连入内机主体的连接管                    

                    #region 删除连入地暖的的连接管 
                    foreach (ConnectPoint cp in floorUnit.connectPointList)
                    {
                        if (cp.tailUnit != null)
                        {
                            if (!cp.tailUnit.tailPoint.IsEmpty)
                            {
                                RemoveConnectLine(cp.tailUnit.tailPoint, mfloor, mproj);
                            }
                        }
                    }
                    #endregion
                    isGetConLineAgain = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends both loops; units already processed keep their removals, and
                // the error is only logged.
                Logger.Write("撤销重做Delete命令中清除连接管时异常,ClearACBranchConLine()." + ex.ToString());
            }
        }

        #endregion 

        #region 获取连接点

        public static ConnectPoint GetConnectPoint(Floor floor, System.Drawing.Point point)
        {
            // Reads FloorAllUnitList in its stored order, so when units overlap, the first unit in
            // that order holding a point at the coordinate decides the result.
            List<BaseUnit> listAllUnit = floor.FloorAllUnitList;
            foreach (BaseUnit unit in listAllUnit)
            {
                // IsChoose acts as a pre-filter: a point on a unit that does not accept the
                // coordinate is never returned, even if its headPoint matches. A null result means
                // no unit passes the filter with an exact headPoint match.
                if (unit.IsChoose(point.X, point.Y))
                {
                    foreach (ConnectPoint cp in unit.connectPointList)
                    {
                        if (cp.headPoint == point)
                        {
                            return cp;
                        }
                    }
                }
            }
            return null;
        }

        public static UndoConnectPoint GetUndoConnectPoint(Floor floor, System.Drawing.Point pointHead, System.Drawing.Point pointTail)
        {
            // Each end is looked up on its own, so equal coordinates would resolve both ends to
            // the same live point.
            ConnectPoint connectPointHead = GetConnectPoint(floor, pointHead);
            ConnectPoint connectPointTail = GetConnectPoint(floor, pointTail);
            // Both ends must resolve to live points; if either lookup returns null, no undo record
            // is made and null is returned.
            if(connectPointHead != null && connectPointTail != null)
                return new UndoConnectPoint(connectPointHead,connectPointTail);
            return null;
        }
        #endregion

        /// <summary>
        /// Relinks two connect points. It finds the live points at the same head coordinates as the
        /// given ones, cross-writes their tail positions and GUIDs, and then lets SetCorresp
        /// rebuild the full records.
        /// </summary>
        public static void ConnectTwoUnit(Floor floor,ConnectPoint pointHeadUndo,ConnectPoint pointTailUndo)
        {
            //检查是否匹配,进行重新匹配
            BaseUnit unitHead = null,unitTail = null;
            ConnectPoint connectHead = null,connectTail = null;
            // Live points are located by headPoint coordinates, not by reference, so the passed
            // points only need to carry the right positions.
            List<BaseUnit> listAllUnit = floor.FloorAllUnitList;
            foreach (BaseUnit unit in listAllUnit)
            {
                // Once a point is found, its unit is no longer replaced; until then unitHead
                // follows the loop, so a non-null connectHead always comes paired with the unit
                // that holds it.
                if (connectHead == null)
                {
                    connectHead = unit.connectPointList.Find(delegate (ConnectPoint cp)
                    { return cp.headPoint == pointHeadUndo.headPoint; });
                    unitHead = unit;
                }
                if (connectTail == null)
                {
                    connectTail = unit.connectPointList.Find(delegate (ConnectPoint cp)
                    { return cp.headPoint == pointTailUndo.headPoint; });
                    unitTail = unit;
                }
            }
            // Both records must already exist: tailUnit is dereferenced on both points without a
            // null check.
            if (unitHead != null && unitTail != null && connectHead != null && connectTail != null)
            {
                connectHead.tailUnit.tailPoint = connectTail.headPoint;
                connectTail.tailUnit.tailPoint = connectHead.headPoint;
                connectTail.isMatch = connectHead.isMatch = true;
                // The GUIDs are written before SetCorresp because that method finds partners only
                // through conUnitGUID; without them it would not pair these two points.
                connectHead.tailUnit.conUnitGUID = connectTail.ConnectPointID;
                connectTail.tailUnit.conUnitGUID = connectHead.ConnectPointID;
                // Starting from unitHead is enough here, because SetCorresp rewrites both sides of
                // each link it finds, including the tail point's record.
                SetCorresp(unitHead, floor);

                //强制去重新获得关联的连接线
                isGetConLineAgain = true;              
            }
        }

        #region 绘制连接点详细信息

        public static void PaintRelatedInfo(Graphics g, BaseUnit baseUnit, bool isShown)
        {
           try
            {
                // The pen, font and brush are created once per call and shared by every point
                // drawn below.
                Pen pMatch = new Pen(Color.Blue, 2.0F);
                Font myFont = new Font("Arial", 8);
                SolidBrush brush = new SolidBrush(Color.Blue);
                // Each point gets up to three independent marks: a blue mark when selected, a red
                // mark when highlighted but not matched, and a text label on branch units that are
                // shown, matched and have a nonzero gas or liquid tube diameter.
                foreach (ConnectPoint cp in baseUnit.connectPointList)
                {
                    if (cp.isSelected)
                    {                                        
                        GDIHelper.DrawEllipse(g, pMatch, cp.headPoint.X, cp.headPoint.Y, 1, 1);
                    }
                    // Both conditions are needed, so a highlighted point that is already matched
                    // gets no red mark.
                    if (cp.isHighlight && !cp.isMatch)//匹配管高亮显示
                    {                       
                        Pen pHightLight = new Pen(Color.Red, 4);
                        GDIHelper.DrawEllipse(g, pHightLight, cp.headPoint.X - 3, cp.headPoint.Y - 3, 4, 4);
                    }

                    //绘制connectTube上的匹配的编号                    
                    if (baseUnit is BranchUnit && isShown == true && cp.isMatch == true && (cp.GasTubeDiameter != 0 || cp.LiquidTubeDiameter != 0))
                    {
                        //正方向
                        if (cp.Position == "exit_first")
                        {
                            // The numCorresp label is drawn up and to the right of the head: a
                            // head at (200,100) puts the text at (212,85).
                            GDIHelper.DrawString(g,cp.numCorresp, myFont, brush, new Point(cp.headPoint.X + 12, cp.headPoint.Y - 15));
                        }
                        //负方向
                        if (cp.Position == "exit_second")
                        {
                            // The second exit's label sits just below and to the right: a head at
                            // (200,100) gives (210,101). Positions other than these two get no
                            // label.
                            GDIHelper.DrawString(g, cp.numCorresp, myFont, brush, new Point(cp.headPoint.X + 10, cp.headPoint.Y + 1));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are logged and not rethrown; points after the failing one in this
                // unit are not drawn during this call.
                Logger.Write("DrawConnectLines类中，绘制分歧管相关信息有异常;PaintBranchRelatedInfo()." + ex.ToString());
            }
        }

        #endregion
    }
}
