/*
 * Static lookup tables and settings, plus walkers over a floor's pipe connection graph and the
 * hot-water length and fall-height checks built on them. Each walker takes a connect point, finds
 * the first unit of one kind (translator, branch, water tank or generator) that has a connect
 * point whose headPoint equals the given point's tailUnit.tailPoint, and adds that unit's
 * PipingLength. Some walkers then follow the unit's other connected legs and add the shortest or
 * longest of them. The check methods compare a measured length with a limit from NPOIHelper, where
 * "-" means no limit was found. FuncCalc runs one named calculation on a floor and returns its
 * result as text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteVan;
using System.Xml.Linq;
using System.Linq;
using VALVAFEN.Comm;
using VALVAFEN.Room;
using GarsaLin.Test;
using VALVAFEN.ACSystem;
using VALVAFEN;
using VALVAFEN.ModelView;
using System.Data;
using VALVAFEN.Common;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// Shared static tables for every FloorCalculator call. They start null, so code that reads
        /// them has to cope with null until something fills them.
        /// </summary>
        private static DataTable DistributionRate_C_Dt = null;
        private static DataTable Odoor_DBT_C_Dt = null;
        private static DataTable InWBT_C_Dt = null;
        private static DataTable DistributionRate_H_Dt = null;
        private static DataTable Odoor_DBT_H_Dt = null;
        private static DataTable Odoor_WBT_H_Dt = null;
        private static DataTable InDBT_H_Dt = null;
        private static DataTable FallHeight_Dt = null;
        private static DataTable PipeLength_Dt = null;
        private static DataTable Capacity_Dt = null;
        private static DataTable RelativeHumidity = null;
        private static DataTable InDBT_C = null;
        private static DataTable InDBT_H = null;
        private static DataTable Odoor_DBT_C = null;
        private static DataTable Odoor_DBT_H = null;
        private static XDocument _xDoc = null;
        /// <summary>
        /// Evaluated once when the type is initialised, from the application's startup folder with
        /// a backslash-separated relative part.
        /// </summary>
        private static string path = Application.StartupPath + "\\Xml\\coefficient.xml";
        /// <summary>
        /// Holds both the semicolon and the comma, so a split on this array treats either one as a
        /// separator.
        /// </summary>
        private static char[] split_Char = new char[] { ';', ',' };
        private static DataTable m_dtModelChanged = null;

        #region private static DataTable mdtRelativeHumidity_SH;  湿度
        private static DataTable mdtRelativeHumidity_SH = null;
        #endregion
        #region private static DataTable mdtInDBT_C_SH = null;    室内干球温度 制冷
        static DataTable mdtInDBT_C_SH = null;
        #endregion
        #region private static DataTable mdtOdoor_DBT_C_SH = null; 室外干球温度 制冷
        static DataTable mdtOdoor_DBT_C_SH = null;
        #endregion

        #region private static DataTable mdtDUSCapacity_SH = null;  双冷
        static DataTable mdtDUSCapacity_SH = null;
        #endregion
        #region private static Dictionary<int, DataTable> mdicDUSCapacity_SH = null; 双冷
        static Dictionary<int, DataTable> mdicDUSCapacity_SH = null;
        #endregion
        #region private static Dictionary<Floor, List<View_IDUS>> mdicEquivalentFarestIDAC = null
        /// <summary>
        /// 用于记录出风面连接主管道要求管径管册时最远端的idu
        /// </summary>
        static Dictionary<Floor, List<View_IDUS>> mdicEquivalentFarestIDAC = null;
        #endregion
        #region private static Dictionary<Floor, List<View_IDUS>> mdicActualFarestIDAC = null
        /// <summary>
        /// 用于记录出风面连接主管道要求液管管径实际管册时最远端的idu
        /// </summary>
        static Dictionary<Floor, List<View_IDUS>> mdicActualFarestIDAC = null;
        #endregion
        #region public static bool bRefreshForMainPanel
        /// <summary>
        /// 重算后用于刷新画面标志
        /// </summary>
        public static bool bRefreshForMainPanel = true;
        #endregion

        #region SC150602
        /// <summary>
        /// Tables in this group also start null and are shared by all floors through static state.
        /// </summary>
        private static DataTable HeatingMatchCoefficientDt = null;
        #endregion
        private static DataTable CollingMatchCoefficientDt = null;
        #region SC150602
        private static DataTable HeatingFallHeightCoefficienDt = null;
        #endregion
        private static DataTable CoolingFallHeightCoefficienDt = null;
        /// <summary>
        /// Typed table from db5DataSet. Unlike the plain DataTable fields it carries that dataset's
        /// column layout.
        /// </summary>
        private static db5DataSet.FrostingCoefficientDataTable FrostingCoefficientDt = null;

        /// <summary>
        /// Finds the first translator fed by cpValue and adds its PipingLength; in equivalent mode
        /// (tfActualLength false) it also adds L plus ElbowPipe times BackNum. It then adds the
        /// shortest branch leg leaving that translator, measured with GetMinBranchPipingLength.
        /// Example: PipingLength 5, ElbowPipe 2, and L and BackNum converted to 1 and 0.5 give 5 +
        /// 1 + 1 = 7; branch legs of 3 and 8 add 3, so the result is 10. If no translator matches,
        /// the result is 0.
        /// </summary>
        private static double GetMinTranslatorPipingLength(Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue, bool tfActualLength)
        {
            double minTranslatorPipingLength = 0;
            // Fixed allowance and per-elbow allowance, both converted through UnitCode.LengthUnit
            // so they match the floor's length values.
            double L = 1d.ToConstConvert(UnitCode.LengthUnit);
            double BackNum = 0.5.ToConstConvert(UnitCode.LengthUnit);

            bool bfind = false;

            ConnectPoint tmpConn;
            double Tmin, Tval;

            foreach (TranslatorUnit item in _Floor.TranslatorUnitList)
            {
                bfind = false;
                foreach (ConnectPoint conn in item.connectPointList)
                {
                    tmpConn = conn;

                    // A match means this translator's inlet is the point cpValue leads to, which
                    // is how the upstream leg is linked to the translator.
                    if (tmpConn.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        minTranslatorPipingLength += item.PipingLength;

                        if (!tfActualLength)
                        {
                            minTranslatorPipingLength += L + item.ElbowPipe * BackNum;
                        }
                        bfind = true;
                        break;
                    }
                }
                if (bfind)
                {
                    // -1 marks that no branch leg has been measured yet, so the first measured leg
                    // becomes the minimum whatever its value.
                    Tmin = -1;

                    foreach (ConnectPoint point in item.connectPointList)
                    {
                        tmpConn = point;

                        // Skips the inlet point so the walk does not turn back toward the outdoor
                        // unit.
                        if (tmpConn.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            // Only legs with a connected tail unit and a non-empty tail point are
                            // followed.
                            if (tmpConn.tailUnit != null && !tmpConn.tailUnit.tailPoint.IsEmpty)
                            {
                                if (tmpConn.tailUnit.conUnitName == "branch")
                                {
                                    Tval = GetMinBranchPipingLength(_Floor, tmpConn, tfActualLength);

                                    if (Tmin < 0)
                                    {
                                        Tmin = Tval;
                                    }
                                    else if (Tval < Tmin)
                                    {
                                        Tmin = Tval;
                                    }
                                }
                            }
                        }
                    }
                    minTranslatorPipingLength += Tmin;
                    // Only the first translator that matches is used, and the outer loop stops
                    // here.
                    break;
                }
            }
            return minTranslatorPipingLength;
        }

        /// <summary>
        /// Works like GetMinTranslatorPipingLength but adds the longest branch leg instead of the
        /// shortest. It also records, in idus, the indoor units that GetBranchPipingLength reports
        /// for the longest leg. Those units are kept for the leg with the greatest length, and
        /// units from equally long legs are appended after them. mark is only passed through to
        /// GetBranchPipingLength.
        /// </summary>
        private static double GetTranslatorPipingLength(Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue, bool tfActualLength, ref List<View_IDUS> idus, int mark)
        {
            double translatorPipingLength = 0;
            double L = 1d.ToConstConvert(UnitCode.LengthUnit);
            double BackNum = 0.5.ToConstConvert(UnitCode.LengthUnit);

            bool bfind = false;

            ConnectPoint tmpConn;

            double Tmax, Tval;
            List<View_IDUS> lst_Idus;

            View_IDUS mdl;

            foreach (TranslatorUnit item in _Floor.TranslatorUnitList)
            {
                bfind = false;
                foreach (ConnectPoint conn in item.connectPointList)
                {
                    tmpConn = conn;

                    if (tmpConn.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        translatorPipingLength += item.PipingLength;

                        if (!tfActualLength)
                        {
                            translatorPipingLength += L + item.ElbowPipe * BackNum;
                        }
                        bfind = true;

                        break;
                    }
                }
                if (bfind)
                {
                    // Tmax starts at 0, so a leg only counts as longest if its length is above
                    // zero. The caller's idus list is cleared only when such a leg appears, so its
                    // previous content stays if none does.
                    Tmax = 0;
                    // A fresh list collects the units of each measured leg before they are copied
                    // into idus.
                    lst_Idus = new List<View_IDUS>();
                    foreach (ConnectPoint point in item.connectPointList)
                    {
                        tmpConn = point;

                        if (tmpConn.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (tmpConn.tailUnit != null && !tmpConn.tailUnit.tailPoint.IsEmpty)
                            {
                                if (tmpConn.tailUnit.conUnitName == "branch")
                                {
                                    Tval = GetBranchPipingLength(_Floor, tmpConn, tfActualLength, ref lst_Idus, mark);

                                    // Example: legs of 4, 6 and 6. The first leg replaces idus
                                    // with its units. The second is longer, so idus is replaced
                                    // with the second leg's units. The third ties, so its units
                                    // are appended, and Tmax ends at 6.
                                    if (Tval > Tmax)
                                    {
                                        idus.Clear();
                                        foreach (View_IDUS curIdus in lst_Idus)
                                        {
                                            mdl = curIdus;
                                            idus.Add(mdl);
                                        }
                                        // Emptied after copying so the next leg's call starts from
                                        // an empty collection.
                                        lst_Idus.Clear();
                                        Tmax = Tval;
                                    }
                                    else if (Tmax == Tval)
                                    {
                                        foreach (View_IDUS curIdus in lst_Idus)
                                        {
                                            mdl = curIdus;
                                            idus.Add(mdl);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The longest leg found, or 0 if there was none, is added to the translator's
                    // own length.
                    translatorPipingLength += Tmax;
                    break;
                }
            }

            return translatorPipingLength;
        }

        /// <summary>
        /// Returns only the PipingLength of the first translator fed by cpValue, with no elbow
        /// allowance and no downstream legs. It returns 0 when no translator matches.
        /// </summary>
        private static double GetLenfromOdusToTranslator(Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue)
        {
            double LenValue = 0;

            bool bfind = false;
            foreach (TranslatorUnit item in _Floor.TranslatorUnitList)
            {
                bfind = false;
                foreach (ConnectPoint conn in item.connectPointList)
                {
                    if (conn.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        bfind = true;
                        break;
                    }
                }
                if (bfind)
                {
                    LenValue = item.PipingLength;
                    break;
                }
            }

            return LenValue;
        }

        /// <summary>
        /// Longest route from any outdoor unit on the floor, through its first translator or
        /// branch, on toward the kind of target named by typeName. Each outdoor unit's connected
        /// legs are measured and the maximum over all units and legs is returned. Example: one unit
        /// with legs of 12 and 9 and another with a leg of 15 gives 15. A null floor, or a floor
        /// with no matching legs, gives 0.
        /// </summary>
        private static double GetLenFmOdusToWtankOrBranch(Floor _Floor, string typeName)
        {
            double LenA = 0;

            if (_Floor != null)
            {
                double Lenb, Lenc;
                foreach (ODACUnit item in _Floor.ODACUnitList)
                {
                    Lenb = 0;
                    foreach (ConnectPoint conn in item.connectPointList)
                    {
                        Lenc = 0;
                        if (conn.tailUnit != null && !conn.tailUnit.tailPoint.IsEmpty)
                        {
                            // The tail unit's conUnitName decides which walker measures the leg.
                            // Legs to other kinds of unit add 0.
                            if (conn.tailUnit.conUnitName == "translator")
                            {
                                Lenc = GetLenOdusToTranslator(_Floor, conn, typeName);
                            }
                            else if (conn.tailUnit.conUnitName == "branch")
                            {
                                Lenc = GetLenOdusToFirstBranch(_Floor, conn, typeName);
                            }
                        }

                        if (Lenc > Lenb)
                        {
                            Lenb = Lenc;
                        }
                    }
                    if (Lenb > LenA)
                    {
                        LenA = Lenb;
                    }
                }
            }
            return LenA;
        }

        /// <summary>
        /// Adds the PipingLength of the translator reached from cpValue, then the longest next leg
        /// of the kind requested. With "watertank" the next leg is measured by
        /// GetWatertankPipingLength in actual mode, so no elbow allowance is included. With
        /// "branch" it is the PipingLength of the first branch. Any other typeName adds nothing
        /// past the translator.
        /// </summary>
        private static double GetLenOdusToTranslator(Floor _Floor, ConnectPoint cpValue, string typeName)
        {
            double length = 0;

            bool bfind;

            ConnectPoint tmpConn;
            double Lenc, Lenval;

            foreach (TranslatorUnit item in _Floor.TranslatorUnitList)
            {
                bfind = false;
                foreach (ConnectPoint conn in item.connectPointList)
                {
                    tmpConn = conn;

                    if (tmpConn.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        length += item.PipingLength;
                        bfind = true;
                        break;
                    }
                }
                if (bfind)
                {
                    // Lenc starts at 0, so when no leg of the requested kind exists only the
                    // translator length is returned.
                    Lenc = 0;
                    foreach (ConnectPoint point in item.connectPointList)
                    {
                        tmpConn = point;

                        if (tmpConn.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (tmpConn.tailUnit != null && !tmpConn.tailUnit.tailPoint.IsEmpty)
                            {
                                if (typeName == "watertank")
                                {
                                    if (tmpConn.tailUnit.conUnitName == "watertank")
                                    {
                                        Lenval = GetWatertankPipingLength(_Floor, tmpConn, true);
                                        if (Lenval > Lenc)
                                        {
                                            Lenc = Lenval;
                                        }
                                    }
                                }
                                else if (typeName == "branch")
                                {
                                    if (tmpConn.tailUnit.conUnitName == "branch")
                                    {
                                        Lenval = GetFirstBranchLen(_Floor, tmpConn);
                                        if (Lenval > Lenc)
                                        {
                                            Lenc = Lenval;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    length += Lenc;

                    break;
                }
            }
            return length;
        }

        /// <summary>
        /// Same pattern as GetLenOdusToTranslator but starting at a branch unit. typeName "branch"
        /// adds the longest next-branch length. "generator" adds the longest generator
        /// PipingLength. "watertank" adds the longest route through a generator on to its water
        /// tank. Example: branch 4 with generator legs of 2 and 3 under "generator" gives 7.
        /// </summary>
        private static double GetLenOdusToFirstBranch(Floor _Floor, ConnectPoint cpValue, string typeName)
        {
            double LenValue = 0;

            bool bfind;

            ConnectPoint tmpConn;
            double Lenc, Lenval;
            foreach (BranchUnit item in _Floor.BranchUnitList)
            {
                bfind = false;
                foreach (ConnectPoint conn in item.connectPointList)
                {
                    tmpConn = conn;

                    if (tmpConn.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        LenValue += item.PipingLength;
                        bfind = true;
                        break;
                    }
                }
                if (bfind)
                {
                    Lenc = 0;
                    foreach (ConnectPoint point in item.connectPointList)
                    {
                        tmpConn = point;

                        if (tmpConn.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (tmpConn.tailUnit != null && !tmpConn.tailUnit.tailPoint.IsEmpty)
                            {
                                if (typeName == "branch")
                                {
                                    if (tmpConn.tailUnit.conUnitName == "branch")
                                    {
                                        Lenval = GetFirstBranchLen(_Floor, tmpConn);
                                        if (Lenval > Lenc)
                                        {
                                            Lenc = Lenval;
                                        }
                                    }
                                }
                                if (typeName == "generator")
                                {
                                    if (tmpConn.tailUnit.conUnitName == "generator")
                                    {
                                        Lenval = GetgeneratorLen(_Floor, tmpConn);
                                        if (Lenval > Lenc)
                                        {
                                            Lenc = Lenval;
                                        }
                                    }
                                }

                                // For "watertank", the target is reached through a generator, so
                                // the leg checked here is a generator leg, not a water tank leg.
                                if (typeName == "watertank")
                                {
                                    if (tmpConn.tailUnit.conUnitName == "generator")
                                    {
                                        Lenval = GetgeneratorLenThenWt(_Floor, tmpConn);
                                        if (Lenval > Lenc)
                                        {
                                            Lenc = Lenval;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    LenValue += Lenc;

                    break;
                }
            }
            return LenValue;
        }

        /// <summary>
        /// Adds the PipingLength of the first water tank fed by cpValue, plus the equivalent
        /// allowance when tfActualLength is false. It does not walk further, because a water tank
        /// is treated as the end of the route.
        /// </summary>
        private static double GetWatertankPipingLength(Floor _Floor, VALVAFEN.ACSystem.ConnectPoint cpValue, bool tfActualLength)
        {
            double watertankPipingLength = 0;
            // The fixed allowance here is converted from 0, not from the 1 used by the translator
            // walkers, so the converted 0 and the elbow term make up the equivalent extra.
            double L = 0d.ToConstConvert(UnitCode.LengthUnit);
            double BackNum = 0.5.ToConstConvert(UnitCode.LengthUnit);

            bool bfind = false;
            foreach (WaterTankUnit item in _Floor.WaterTankUnitList)
            {
                bfind = false;
                foreach (ConnectPoint conn in item.connectPointList)
                {
                    if (conn.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        watertankPipingLength += item.PipingLength;

                        if (!tfActualLength)
                        {
                            watertankPipingLength += L + item.ElbowPipe * BackNum;
                        }
                        bfind = true;
                        break;
                    }
                }
                if (bfind)
                {
                    break;
                }
            }
            return watertankPipingLength;
        }

        /// <summary>
        /// PipingLength of the first branch unit fed by cpValue. It returns 0 when none matches.
        /// </summary>
        private static double GetFirstBranchLen(Floor _Floor, ConnectPoint cpValue)
        {
            double LenValue = 0.0;

            bool bfind;

            foreach (BranchUnit item in _Floor.BranchUnitList)
            {
                bfind = false;
                foreach (ConnectPoint conn in item.connectPointList)
                {
                    if (conn.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        LenValue = LenValue + item.PipingLength;
                        bfind = true;
                        break;
                    }
                }
                if (bfind)
                {
                    break;
                }
            }
            return LenValue;
        }

        /// <summary>
        /// PipingLength of the first generator fed by cpValue. It returns 0 when none matches.
        /// </summary>
        private static double GetgeneratorLen(Floor _Floor, ConnectPoint cpValue)
        {
            double LenValue = 0.0;

            bool bfind;

            foreach (GeneratorUnti item in _Floor.GeneratorUntiList)
            {
                bfind = false;
                foreach (ConnectPoint conn in item.connectPointList)
                {
                    if (conn.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        LenValue = LenValue + item.PipingLength;
                        bfind = true;
                        break;
                    }
                }
                if (bfind)
                {
                    break;
                }
            }
            return LenValue;
        }

        /// <summary>
        /// Generator length plus the longest water tank leg leaving that generator, measured in
        /// actual mode. Example: generator 3 with tank legs of 2 and 4 gives 7. Without a tank leg,
        /// only the generator length is returned.
        /// </summary>
        private static double GetgeneratorLenThenWt(Floor _Floor, ConnectPoint cpValue)
        {
            double LenValue = 0.0;

            bool bfind;
            ConnectPoint tmpPoint;
            double Lent1, Lenval;
            foreach (GeneratorUnti item in _Floor.GeneratorUntiList)
            {
                bfind = false;
                foreach (ConnectPoint conn in item.connectPointList)
                {
                    tmpPoint = conn;
                    if (tmpPoint.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        LenValue = LenValue + item.PipingLength;
                        bfind = true;
                        break;
                    }
                }
                if (bfind)
                {
                    Lent1 = 0.0;
                    foreach (ConnectPoint point in item.connectPointList)
                    {
                        tmpPoint = point;

                        if (tmpPoint.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (tmpPoint.tailUnit != null && !tmpPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                if (tmpPoint.tailUnit.conUnitName == "watertank")
                                {
                                    Lenval = GetWatertankPipingLength(_Floor, tmpPoint, true);
                                    if (Lenval > Lent1)
                                    {
                                        Lent1 = Lenval;
                                    }
                                }
                            }
                        }
                    }
                    LenValue += Lent1;

                    break;
                }
            }
            return LenValue;
        }

        /// <summary>
        /// Runs only when the floor has generators, and it reads floor.ODACUnitList[0], so at least
        /// one outdoor unit must exist. The limit lookup depends on whether that unit's Name is in
        /// NPOIHelper.odusModels_B. A limit of "-" means none was found, and the check passes.
        /// Otherwise, a longest outdoor-unit-to-generator length above the limit shows a localized
        /// message and returns false. A length equal to the limit passes. Example: limit "30" and
        /// measured 32 give false.
        /// </summary>
        public static bool CheckMaxLenOdusToGen_HWater(Floor floor)
        {
            string Maxvalue = "-";
            string strMsg = "";
            if (floor.GeneratorUntiList != null && floor.GeneratorUntiList.Count > 0)
            {
                if (NPOIHelper.odusModels_B.Contains(floor.ODACUnitList[0].Name))
                {
                    Maxvalue = NPOIHelper.Maxvalue(floor, 26, false);
                    strMsg = Localization.GetShonMsg("24048");
                }
                else
                {
                    Maxvalue = NPOIHelper.Maxvalue_HWaterGenerator(floor, 23, "发生器", false);
                    strMsg = Localization.GetShonMsg("24042");
                }

                if (Maxvalue != "-")
                {
                    double dmaxVal = VALVAFEN.Common.Utiltity.ConvertDouble(Maxvalue);

                    double dodu_genotor = GetMaxLenOdusToGen_HWater(floor);

                    if (dodu_genotor > dmaxVal)
                    {
                        // The limit is converted to the output length unit and given its unit
                        // symbol, then placed in the localized message.
                        string msg = string.Format(strMsg, ((dmaxVal.ToOutputUnit(UnitCode.LengthUnit, false)).ToString() + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)));
                        MessageBox.Show(msg);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Only outdoor models outside NPOIHelper.odusModels_B get a limit here. For the others
        /// Maxvalue stays "-" and the method returns true without measuring. A
        /// generator-to-first-branch length above the limit shows the message and returns false.
        /// </summary>
        public static bool CheckLenBranchToGen_HWater(Floor floor)
        {
            string Maxvalue = "-";
            string strMsg = "";
            if (floor.GeneratorUntiList != null && floor.GeneratorUntiList.Count > 0)
            {
                if (!NPOIHelper.odusModels_B.Contains(floor.ODACUnitList[0].Name))
                {

                    Maxvalue = NPOIHelper.Maxvalue_HWaterGenerator(floor, 25, "发生器", false);
                    strMsg = Localization.GetShonMsg("24043");
                }

                if (Maxvalue != "-")
                {
                    double dodu_branch = GetLenFrmGatorToFstBrnch_HWater(floor);

                    double dmaxVal = VALVAFEN.Common.Utiltity.ConvertDouble(Maxvalue);

                    if (dodu_branch > dmaxVal)
                    {
                        string msg = string.Format(strMsg, ((dmaxVal.ToOutputUnit(UnitCode.LengthUnit, false)).ToString() + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)));
                        MessageBox.Show(msg);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the length limit for the leg that ends at a water tank, together with the message
        /// to show. Translators take precedence over generators. With neither present, "-" is
        /// returned and showMsg and id are left unchanged. id always equals the message key used
        /// for showMsg.
        /// </summary>
        private static string getLimitLenFromTranslatorORGeneratorToWaterTank(Floor _Floor, ref string showMsg, ref int id)
        {
            string[] odusModels_B = NPOIHelper.odusModels_B;
            string showLight = "接发生器";
            string Maxvalue = "-";
            if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count > 0)
            {
                Maxvalue = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 15, "接转接器", false);
                showMsg = Localization.GetShonMsg("24039");
                id = 24039;
            }
            else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count > 0)
            {
                // Both generator cases use the same lookup index and message and differ only in
                // which NPOIHelper lookup is called.
                if (odusModels_B.Contains(_Floor.ODACUnitList[0].Name))
                {
                    Maxvalue = NPOIHelper.Maxvalue(_Floor, 24, false);
                    showMsg = Localization.GetShonMsg("24040");
                    id = 24040;
                }
                else
                {
                    Maxvalue = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 24, showLight, false);
                    showMsg = Localization.GetShonMsg("24040");
                    id = 24040;
                }
            }
            return Maxvalue;
        }

        /// <summary>
        /// Fall-height counterpart of the length-limit lookup. It only searches when the floor has
        /// water tanks, and otherwise returns "-" without touching showMsg or id. These lookups
        /// pass true as the last argument, where the length-limit lookups pass false.
        /// </summary>
        private static string getLimitFallFromTranslatorORGeneratorToWaterTank(Floor _Floor, ref string showMsg, ref int id)
        {
            string Maxvalue = "-";

            string[] odusModels_B = NPOIHelper.odusModels_B;

            if (_Floor.WaterTankUnitList != null && _Floor.WaterTankUnitList.Count() > 0)
            {
                if (_Floor.TranslatorUnitList != null && _Floor.TranslatorUnitList.Count() > 0)
                {
                    showMsg = Localization.GetShonMsg("24046");
                    id = 24046;
                    Maxvalue = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 16, "接转接器", true);
                }
                else if (_Floor.GeneratorUntiList != null && _Floor.GeneratorUntiList.Count() > 0)
                {
                    showMsg = Localization.GetShonMsg("24047");
                    id = 24047;
                    if (odusModels_B.Contains(_Floor.ODACUnitList[0].Name))
                    {
                        Maxvalue = NPOIHelper.Maxvalue(_Floor, 22, true);
                    }
                    else
                    {
                        Maxvalue = NPOIHelper.Maxvalue_HWaterGenerator(_Floor, 22, "接发生器", true);
                    }
                }
            }

            return Maxvalue;
        }

        /// <summary>
        /// Runs the calculation selected by Func and returns its result as text. s takes precedence
        /// if a case sets it. Otherwise ret is returned if it moved off the -65535 sentinel, and
        /// bRet is returned if not. Example: FirstCondition leaves s empty and ret at -65535, so
        /// the text is bRet, such as "True". A TestFunction value with no case returns "False".
        /// </summary>
        public static string FuncCalc(Floor floor, TestFunction Func)
        {
            string s = string.Empty;
            // -65535 is the sentinel for "no numeric result" that the final formatting checks.
            double ret = -65535;
            bool bRet = false;

            string showMsg = string.Empty;
            int id = -1;
            switch (Func)
            {
                case TestFunction.GetTotalPipeLength_Actual:
                    ret = GetTotalPipeLength(floor, true);
                    break;
                case TestFunction.GetTotalPipeLength_Equivalent:
                    ret = GetTotalPipeLength(floor, false);
                    break;
                case TestFunction.GetMaxTotalPipingLength_Actual:
                    ret = GetMaxTotalPipingLength(floor, true);
                    break;
                case TestFunction.GetMaxTotalPipingLength_Equivalent:
                    ret = GetMaxTotalPipingLength(floor, false);
                    break;
                // Formats the longest and shortest total piping lengths and their difference, for
                // example "40-25=15".
                case TestFunction.ThirdCondition_Actual:
                    double dmax = GetMaxTotalPipingLength(floor, true);
                    double dmin = GetMinTotalPipingLength(floor, true);
                    s = string.Format("{0}-{1}={2}", dmax, dmin, dmax - dmin);
                    break;
                case TestFunction.ThirdCondition_Equivalent:
                    double dmaxA = GetMaxTotalPipingLength(floor, false);
                    double dminA = GetMinTotalPipingLength(floor, false);
                    s = string.Format("{0}-{1}={2}", dmaxA, dminA, dmaxA - dminA);
                    break;
                case TestFunction.GetFirstLength:
                    ret = GetFirstLength(floor);
                    break;
                case TestFunction.GetMaxFallHeight:
                    ret = GetMaxFallHeight(floor);
                    break;
                case TestFunction.GetMinFallHeight:
                    ret = GetMinFallHeight(floor);
                    break;
                case TestFunction.IDULengthVolid:
                    bRet = IDULengthVolid(floor);
                    s = bRet.ToString();
                    break;
                case TestFunction.FirstCondition:
                    bRet = FirstCondition(floor);
                    break;
                case TestFunction.SecondCondition:
                    bRet = SecondCondition(floor);
                    break;
                case TestFunction.GetTotalPipeLen_HWater:
                    ret = GetTotalPipeLen_HWater(floor);
                    break;
                case TestFunction.GetMaxPipingLength_HWater_Actual:
                    ret = GetMaxPipingLength_HWater(floor, true);
                    break;
                case TestFunction.GetMaxPipingLength_HWater_Equivalent:
                    ret = GetMaxPipingLength_HWater(floor, false);
                    break;
                case TestFunction.GetFirstPipingLen_HWater:
                    ret = GetFirstPipingLen_HWater(floor);
                    break;
                case TestFunction.GetMainPipingLenForGen_HWater:
                    ret = GetMainPipingLenForGen_HWater(floor);
                    break;
                case TestFunction.GetLenFrmGeatorToWt_HWater:
                    // The limit lookup also fills showMsg and id. Here only the limit value is
                    // used.
                    string strmaxVal = getLimitLenFromTranslatorORGeneratorToWaterTank(floor, ref showMsg, ref id);

                    if (strmaxVal != "-")
                    {
                        double dmaxVal = VALVAFEN.Common.Utiltity.ConvertDouble(strmaxVal);

                        // "Test" and -1 are passed straight to the check. The text returned shows
                        // the check result next to the limit.
                        bRet = GetLenFrmGeatorToWt_HWater(floor, dmaxVal, "Test", -1);

                        s = string.Format("{0}  ≤ {1}", bRet, dmaxVal);
                    }
                    else
                    {
                        // Fallback text used when the limit lookup returns "-".
                        s = "限制值查找失败";
                    }
                    break;
                case TestFunction.GetLenFmFirstBrchToIdusWithTranslator_HWater:
                    ret = GetLenFmFirstBrchToIdusWithTranslator_HWater(floor);
                    break;
                case TestFunction.GetLenFmFirstBrchToIdus_HWater:
                    ret = GetLenFmFirstBrchToIdus_HWater(floor);
                    break;
                case TestFunction.GetLenFmOdusToGenor_HWater:
                    ret = GetLenFmOdusToGenor_HWater(floor);
                    break;
                case TestFunction.GetLenFrmGatorToFstBrnch_HWater:
                    ret = GetLenFrmGatorToFstBrnch_HWater(floor);
                    break;
                case TestFunction.GetIdusLengthGap_HWater:
                    ret = GetIdusLengthGap_HWater(floor);
                    break;
                case TestFunction.GetIDULengthVolid_HWater:
                    bRet = GetIDULengthVolid_HWater(floor);
                    break;
                case TestFunction.GetIdusFallHeight_Max:
                    ret = GetIdusFallHeight(floor, true);
                    break;
                case TestFunction.GetIdusFallHeight_Min:
                    ret = GetIdusFallHeight(floor, false);
                    break;
                case TestFunction.GetFallHOdusToTranOrGen_HWater:
                    ret = GetFallHOdusToTranOrGen_HWater(floor);
                    break;
                case TestFunction.CheckFallHeiGenWtank:
                    // Same pattern as the length check, but the limit comes from the fall-height
                    // lookup and is passed to CheckFallHeiGenWtank.
                    string strmaxVal1 = getLimitFallFromTranslatorORGeneratorToWaterTank(floor, ref showMsg, ref id);

                    if (strmaxVal1 != "-")
                    {
                        double dmaxVal1 = VALVAFEN.Common.Utiltity.ConvertDouble(strmaxVal1);

                        bRet = CheckFallHeiGenWtank(floor, dmaxVal1);

                        s = string.Format("{0}  ≤ {1}", bRet, dmaxVal1);
                    }
                    else
                    {
                        s = "限制值查找失败";
                    }
                    break;
                case TestFunction.GetMaxLenOdusToGen_HWater:
                    ret = GetMaxLenOdusToGen_HWater(floor);
                    break;
                case TestFunction.GetAllGeneratorLen:
                    ret = GetAllGeneratorLen(floor);
                    break;
            }
            // Cases that already produced text, such as ThirdCondition, IDULengthVolid and the two
            // limit checks, skip the numeric and boolean fallbacks.
            if (string.IsNullOrEmpty(s))
            {
                if (ret != -65535)
                {
                    s = ret.ToString();
                }
                else
                {
                    s = bRet.ToString();
                }
            }
            return s;
        }

        /// <summary>
        /// Starts at 1. Like tfDecreaseOdu below, it is static and shared by all floors.
        /// </summary>
        private static double mdouProjectModification = 1;

        private static bool tfDecreaseOdu = false;

        #region private static  List<BranchModelRow> branchModel = null;
        /// <summary>
        /// Typed branch-model rows from db5DataSet. The list starts null.
        /// </summary>
        private static List<db5DataSet.BranchModelRow> branchModel = null;
        #endregion
    }
}
