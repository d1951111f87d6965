/*
 * Builds and serves per-floor piping data for a drawn layout. RefleshDataSource first calls
 * RefleshRelationship, which records for every joined unit which unit feeds its entrance. It then
 * fills the static DataSource table with one row per pipe run, holding liquid and gas diameters,
 * length and elbow count, each looked up from two cached tube tables by capacity and a numeric
 * type code. The tables, the id-to-unit dictionary and the size prefix and separator are all
 * static and shared, so each refresh replaces what the previous floor left. The Get… methods only
 * read these tables by FLOOR and UNIT, so they return nothing useful until a refresh has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using AlteVan;
using VALVAFEN.Project;
using VALVAFEN.Common;
using System.Text.RegularExpressions;
using VALVAFEN.Comm;
using VALVAFEN;

namespace GarsaLin.Common
{
    /// <summary>
    /// Apart from its static members the class holds no state. Creating an instance only makes sure
    /// the two static tables exist with their columns, and every other member is static, so callers
    /// mostly use the type without an instance.
    /// </summary>
    public class PipingHelper
    {
        /// <summary>
        /// Column names read from rows of the two tube lookup tables: the liquid diameter, the
        /// first gas diameter and the second gas diameter. The second gas cell may be blank, and
        /// blank versus filled decides whether a size string gets two or three parts.
        /// </summary>
        private static string strLColumnName = "LTubeDiameter";
        private static string strGColumnName = "GTubeDiameter1";
        private static string strG2ColumnName = "GTubeDiameter2";
        /// <summary>
        /// TOTALLENGTH keeps the raw length in internal units, while LENGTH holds the same length
        /// as display text with two decimals and a unit symbol. UpdatePipingDia and callers that
        /// need a number should read TOTALLENGTH, not LENGTH.
        /// </summary>
        public const string strLengthColumnName = "TOTALLENGTH";
        public const string strLiquidColumnName = "LIQUID";
        /// <summary>
        /// Prefix written before each diameter and separator written between diameters in every
        /// SIZE string. GetPipingSize and RefleshDataSource reset them to "Φ" and "/" when
        /// UnitConversion.m_bDimensionsMm is set, and to an empty prefix and ";" otherwise. Because
        /// they are static, any size text built after a unit switch but before the next reset still
        /// uses the old pair.
        /// </summary>
        public static string strGJ = "Φ";
        public static string strGJSPLIT = "/";
        /// <summary>
        /// Lazily loaded caches of the two tube lookup tables. They start empty, are filled by the
        /// first lookup that finds them with zero rows, and are then kept for the life of the
        /// process, so changes to the source data are not seen again.
        /// </summary>
        private static System.Data.DataTable dt_Odus = new System.Data.DataTable();
        private static System.Data.DataTable dt_Idus = new System.Data.DataTable();
        /// <summary>
        /// Only creates whichever static table is still null. It never clears rows, so making a new
        /// instance keeps all the data left by an earlier refresh.
        /// </summary>
        public PipingHelper()
        {
            if (PipingHelper.DataSource == null)
            {
                IniDataSource();
            }
            if (PipingHelper.DataRelationship == null)
            {
                IniDataRelationship();
            }

        }

        /// <summary>
        /// Turns the id strings in relationship rows back into unit objects. odac units are keyed
        /// by SystemNum and every other unit by UnitId.ToString(). RefleshRelationship clears and
        /// rebuilds the dictionary, and the two stream lookups read it.
        /// </summary>
        public static Dictionary<string, object> dictRelationShip = new Dictionary<string, object>();
        /// <summary>
        /// One row per pipe run of the last refreshed floor, filled by RefleshDataSource. The
        /// lookup methods read it, and GetPipingDataRowInfo hands out its live rows.
        /// </summary>
        public static System.Data.DataTable DataSource;
        /// <summary>
        /// Parent links of the last refreshed floor. UNIT is the child's id and PARENT the id of
        /// the unit feeding its entrance. LINKTO tells which entrance of a branchG unit the row was
        /// made for.
        /// </summary>
        public static System.Data.DataTable DataRelationship;

        /// <summary>
        /// Columns added by name alone are string columns, so every value stored in this table is
        /// text.
        /// </summary>
        private static void IniDataRelationship()
        {
            DataRelationship = new System.Data.DataTable();
            DataRelationship.Columns.Add("FLOOR");
            DataRelationship.Columns.Add("UNIT");
            DataRelationship.Columns.Add("PARENT");
            DataRelationship.Columns.Add("LINKTO");
        }

        /// <summary>
        /// Every column but TYPE is a string column, so numbers assigned later, such as lengths,
        /// are stored as their text. TYPE is an int that defaults to 0 and is set to 1 only for
        /// pipe-link, tank and floor-heating rows.
        /// </summary>
        private static void IniDataSource()
        {
            DataSource = new System.Data.DataTable();
            DataSource.Columns.Add("FLOOR");
            DataSource.Columns.Add("UNIT");
            DataSource.Columns.Add("SIZE");
            DataSource.Columns.Add("LENGTH");
            DataSource.Columns.Add("LOCATION");
            DataSource.Columns.Add(strLiquidColumnName);
            DataSource.Columns.Add("GASLOW");
            DataSource.Columns.Add("GASHIGH");
            DataSource.Columns.Add(strLengthColumnName);
            DataSource.Columns.Add("NELBOWS");
            DataSource.Columns.Add("LINKTO");
            var newCol = new DataColumn("TYPE", typeof(int));   //type, 0表示正常的, 1表示内机组类型
            newCol.DefaultValue = 0;
            DataSource.Columns.Add(newCol);
        }

        /// <summary>
        /// Rebuilds DataRelationship and dictRelationShip for one floor, with one loop per unit
        /// list. The entrance point tells, through tailUnit.conUnitName, what kind of unit it is
        /// joined to. The parent is the unit of that kind owning a point whose headPoint equals the
        /// entrance's tailUnit.tailPoint. An unjoined unit gets no row and is not registered, while
        /// a unit joined to a kind its loop does not handle is registered without a row. When no
        /// candidate matches, the row is still added with PARENT left empty.
        /// </summary>
        public static void RefleshRelationship(VALVAFEN.Room.Floor floor)
        {
            // Only the relationship table is created here. DataSource is left as it is, so this
            // method can run before any instance exists.
            if (PipingHelper.DataRelationship == null)
            {
                IniDataRelationship();
            }

            // Both collections are cleared together, so no unit from the previous floor can still
            // be reached through an old row.
            dictRelationShip.Clear();
            DataRelationship.Clear();

            // odac units are registered under SystemNum, which is the value that odac-linked rows
            // write as PARENT. Dictionary.Add throws if two odac units share a SystemNum.
            foreach (var odac in floor.ODACUnitList)
            {
                dictRelationShip.Add(odac.SystemNum, odac);
            }

            DataRow dr;
            // A mode-convert unit can hang from the odac or from a branch unit. A mode-convert
            // unit joined to any other kind is only registered in the dictionary and gets no row.
            foreach (var unit in floor.ModeConvertUnitList)
            {
                // The predicate is built on first use and then reused for every candidate unit. It
                // captures this unit's entrance, so every search compares against the same joined
                // position.
                Predicate<ConnectPoint> prefunc = null;
                // List.Find returns null when a unit has no point named "entrance", and the next
                // line reads its tailUnit. Each unit in these lists is therefore expected to carry
                // an entrance point.
                var cpEntrance = unit.connectPointList.Find(o => o.Position == "entrance");
                // A missing tail, or a tail whose point is Point.Empty, means the unit is not
                // joined. Such a unit is skipped before it is registered, so lookups by its id
                // find nothing.
                if (cpEntrance.tailUnit == null || cpEntrance.tailUnit.tailPoint.IsEmpty) continue;

                // conUnitName is compared with fixed lowercase strings using ordinary
                // case-sensitive equality. A kind spelled with different casing falls through
                // every case and produces no row.
                if (cpEntrance.tailUnit.conUnitName == "odac")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    // PARENT is always the SystemNum of the first odac on the floor, whichever
                    // odac the entrance actually touches. GetDownStreamObjByID therefore finds
                    // these children only under that SystemNum.
                    dr["PARENT"] = floor.ODACUnitList[0].SystemNum;
                    DataRelationship.Rows.Add(dr);
                }
                else if (cpEntrance.tailUnit.conUnitName == "branch")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    // Candidates are scanned in list order, and the first branch owning a point at
                    // the joined position wins. The break keeps later units from overwriting
                    // PARENT. If nothing matches, the row is still added with no PARENT.
                    foreach (var branch in floor.BranchUnitList)
                    {
                        ConnectPoint unitToPoint = null;
                        if (prefunc == null)
                        {
                            // The joint is matched by position. The parent is the unit that owns a
                            // point whose headPoint lies where this entrance's tail ends.
                            prefunc = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                        }
                        unitToPoint = branch.connectPointList.Find(prefunc);
                        if (unitToPoint != null)
                        {
                            dr["PARENT"] = branch.UnitId.ToString();
                            break;
                        }

                    }
                    DataRelationship.Rows.Add(dr);
                }

                // The ContainsKey check keeps a repeated id from making Dictionary.Add throw. The
                // first unit registered under an id stays.
                if (!dictRelationShip.ContainsKey(unit.UnitId.ToString())) dictRelationShip.Add(unit.UnitId.ToString(), unit);
            }
            // A branch unit may hang from the odac, another branch, a mode-convert unit or a
            // translator. Each case searches the matching unit list with the same head-point test,
            // and each case has its own predicate variable.
            foreach (var unit in floor.BranchUnitList)
            {
                Predicate<ConnectPoint> prefunc = null;
                Predicate<ConnectPoint> prefunc1 = null;
                Predicate<ConnectPoint> prefunc2 = null;
                var cpEntrance = unit.connectPointList.Find(o => o.Position == "entrance");
                if (cpEntrance.tailUnit == null || cpEntrance.tailUnit.tailPoint.IsEmpty) continue;

                if (cpEntrance.tailUnit.conUnitName == "odac")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    dr["PARENT"] = floor.ODACUnitList[0].SystemNum;
                    DataRelationship.Rows.Add(dr);
                }
                else if (cpEntrance.tailUnit.conUnitName == "branch")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    foreach (var branch in floor.BranchUnitList)
                    {
                        ConnectPoint unitToPoint = null;
                        if (prefunc == null)
                        {
                            prefunc = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                        }
                        unitToPoint = branch.connectPointList.Find(prefunc);
                        if (unitToPoint != null)
                        {
                            dr["PARENT"] = branch.UnitId.ToString();
                            break;
                        }
                    }
                    DataRelationship.Rows.Add(dr);
                }
                else if (cpEntrance.tailUnit.conUnitName == "modeconvert")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    foreach (var mode in floor.ModeConvertUnitList)
                    {
                        ConnectPoint unitToPoint = null;
                        if (prefunc1 == null)
                        {
                            prefunc1 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                        }
                        unitToPoint = mode.connectPointList.Find(prefunc1);
                        if (unitToPoint != null)
                        {
                            dr["PARENT"] = mode.UnitId.ToString();
                            break;
                        }
                    }
                    DataRelationship.Rows.Add(dr);
                }
                else if (cpEntrance.tailUnit.conUnitName == "translator")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    foreach (var translator in floor.TranslatorUnitList)
                    {
                        ConnectPoint unitToPoint = null;
                        if (prefunc2 == null)
                        {
                            prefunc2 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                        }
                        unitToPoint = translator.connectPointList.Find(prefunc2);
                        if (unitToPoint != null)
                        {
                            dr["PARENT"] = translator.UnitId.ToString();
                            break;
                        }
                    }
                    DataRelationship.Rows.Add(dr);
                }

                if (!dictRelationShip.ContainsKey(unit.UnitId.ToString())) dictRelationShip.Add(unit.UnitId.ToString(), unit);
            }

            // A branchT unit is linked only under the odac or a branch unit. A branchT joined
            // elsewhere is registered without a row.
            foreach (var unit in floor.BranchTUnitList)
            {
                Predicate<ConnectPoint> prefunc = null;
                var cpEntrance = unit.connectPointList.Find(o => o.Position == "entrance");
                if (cpEntrance.tailUnit == null || cpEntrance.tailUnit.tailPoint.IsEmpty) continue;

                if (cpEntrance.tailUnit.conUnitName == "odac")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    dr["PARENT"] = floor.ODACUnitList[0].SystemNum;
                    DataRelationship.Rows.Add(dr);
                }
                else if (cpEntrance.tailUnit.conUnitName == "branch")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    foreach (var branch in floor.BranchUnitList)
                    {
                        ConnectPoint unitToPoint = null;
                        if (prefunc == null)
                        {
                            prefunc = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                        }
                        unitToPoint = branch.connectPointList.Find(prefunc);
                        if (unitToPoint != null)
                        {
                            dr["PARENT"] = branch.UnitId.ToString();
                            break;
                        }

                    }
                    DataRelationship.Rows.Add(dr);
                }

                if (!dictRelationShip.ContainsKey(unit.UnitId.ToString())) dictRelationShip.Add(unit.UnitId.ToString(), unit);
            }

            // A branchG unit can have two entrances, "entrance" and "entrance_second", and each
            // joined one makes its own row. One unit can therefore own two rows with the same
            // UNIT, and GetUpStreamObjByID then finds two rows and returns null for it.
            foreach (var unit in floor.BranchGUnitList)
            {
                var listEntrance = unit.connectPointList.Where(o => o.Position == "entrance" || o.Position == "entrance_second").ToList();
                foreach (var cpEntrance in listEntrance)
                {
                    // The predicates are reset for each entrance because each one captures that
                    // entrance's joined position.
                    Predicate<ConnectPoint> prefunc1 = null;
                    Predicate<ConnectPoint> prefunc2 = null;

                    if (cpEntrance.tailUnit == null || cpEntrance.tailUnit.tailPoint.IsEmpty) continue;
                    // LINKTO records which kind of joint produced the row: "branch" for the branch
                    // case and "entrance_second" for the odac case. Unlike the other loops, an
                    // odac-joined entrance does not take the odac's SystemNum as PARENT. Its
                    // PARENT is searched among branch units, as in the branch case, and stays
                    // empty when no branch point sits at that position.
                    if (cpEntrance.tailUnit.conUnitName == "branch")
                    {
                        dr = DataRelationship.NewRow();
                        dr["FLOOR"] = floor.FloorId.ToString();
                        dr["UNIT"] = unit.UnitId.ToString();
                        dr["LINKTO"] = "branch";
                        foreach (var branch in floor.BranchUnitList)
                        {
                            ConnectPoint unitToPoint = null;
                            if (prefunc1 == null)
                            {
                                prefunc1 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                            }
                            unitToPoint = branch.connectPointList.Find(prefunc1);
                            if (unitToPoint != null)
                            {
                                dr["PARENT"] = branch.UnitId.ToString();
                                break;
                            }

                        }
                        DataRelationship.Rows.Add(dr);
                    }
                    else if (cpEntrance.tailUnit.conUnitName == "odac")
                    {
                        dr = DataRelationship.NewRow();
                        dr["FLOOR"] = floor.FloorId.ToString();
                        dr["UNIT"] = unit.UnitId.ToString();
                        dr["LINKTO"] = "entrance_second";
                        foreach (var branch in floor.BranchUnitList)
                        {
                            ConnectPoint unitToPoint = null;
                            if (prefunc2 == null)
                            {
                                prefunc2 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                            }
                            unitToPoint = branch.connectPointList.Find(prefunc2);
                            if (unitToPoint != null)
                            {
                                dr["PARENT"] = branch.UnitId.ToString();
                                break;
                            }

                        }
                        DataRelationship.Rows.Add(dr);
                    }
                }
                if (!dictRelationShip.ContainsKey(unit.UnitId.ToString())) dictRelationShip.Add(unit.UnitId.ToString(), unit);

            }

            // A translator is linked only under the odac. A translator joined anywhere else is
            // registered without a row.
            foreach (var unit in floor.TranslatorUnitList)
            {
                ConnectPoint cpEntrance = unit.connectPointList.Find(o => o.Position == "entrance");
                if (cpEntrance.tailUnit == null || cpEntrance.tailUnit.tailPoint.IsEmpty) continue;

                if (cpEntrance.tailUnit.conUnitName == "odac")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    dr["PARENT"] = floor.ODACUnitList[0].SystemNum;
                    DataRelationship.Rows.Add(dr);
                }

                if (!dictRelationShip.ContainsKey(unit.UnitId.ToString())) dictRelationShip.Add(unit.UnitId.ToString(), unit);
            }
            
            // The tank's pipe link gets its own relationship row under the link's UnitId, with a
            // generator or translator parent. A link with no joined entrance is skipped, as in the
            // other loops (a tank copied by its dialog holds an empty link).
            foreach (var unit in floor.WaterTankUnitList)
            {
                Predicate<ConnectPoint> prefunc1 = null;
                Predicate<ConnectPoint> prefunc2 = null;

                if (unit.WaterPipeLinkUnit == null)
                    continue;

                var cpEntrance = unit.WaterPipeLinkUnit.connectPointList.Find(o => o.Position == "entrance");
                if (cpEntrance == null || cpEntrance.tailUnit == null) continue;
                // A pipe link's parent is either a generator or a translator. The link's UnitId,
                // not the tank's, is stored in UNIT and used as the dictionary key, so the tank
                // itself can get a separate parent in the later tank loop.
                if (cpEntrance.tailUnit.conUnitName == "generator")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.WaterPipeLinkUnit.UnitId.ToString();
                    foreach (var generator in floor.GeneratorUntiList)
                    {
                        ConnectPoint unitToPoint = null;
                        if (prefunc1 == null)
                        {
                            prefunc1 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                        }
                        unitToPoint = generator.connectPointList.Find(prefunc1);
                        if (unitToPoint != null)
                        {
                            dr["PARENT"] = generator.UnitId.ToString();
                            break;
                        }

                    }
                    DataRelationship.Rows.Add(dr);

                }
                else if (cpEntrance.tailUnit.conUnitName == "translator")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.WaterPipeLinkUnit.UnitId.ToString();
                    foreach (var translator in floor.TranslatorUnitList)
                    {
                        ConnectPoint unitToPoint = null;
                        if (prefunc2 == null)
                        {
                            prefunc2 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                        }

                        unitToPoint = translator.connectPointList.Find(prefunc2);
                        if (unitToPoint != null)
                        {
                            dr["PARENT"] = translator.UnitId.ToString();
                            break;
                        }

                    }
                    DataRelationship.Rows.Add(dr);
                }

                if (!dictRelationShip.ContainsKey(unit.WaterPipeLinkUnit.UnitId.ToString())) dictRelationShip.Add(unit.WaterPipeLinkUnit.UnitId.ToString(), unit.WaterPipeLinkUnit);
            }

            // A generator hangs from a branch or a branchG unit. The branchG case searches
            // BranchGUnitList for the matching outlet, using a predicate separate from the branch
            // case.
            foreach (var unit in floor.GeneratorUntiList)
            {
                Predicate<ConnectPoint> prefunc1 = null;
                Predicate<ConnectPoint> prefunc2 = null;


                var cpEntrance = unit.connectPointList.Find(o => o.Position == "entrance");
                if (cpEntrance.tailUnit == null || cpEntrance.tailUnit.tailPoint.IsEmpty) continue;

                if (cpEntrance.tailUnit.conUnitName == "branch")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    foreach (var branch in floor.BranchUnitList)
                    {
                        ConnectPoint unitToPoint = null;
                        if (prefunc1 == null)
                        {
                            prefunc1 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                        }
                        unitToPoint = branch.connectPointList.Find(prefunc1);
                        if (unitToPoint != null)
                        {
                            dr["PARENT"] = branch.UnitId.ToString();
                            break;
                        }

                    }
                    DataRelationship.Rows.Add(dr);
                }
                else if (cpEntrance.tailUnit.conUnitName == "branchG")
                {
                    dr = DataRelationship.NewRow();
                    dr["FLOOR"] = floor.FloorId.ToString();
                    dr["UNIT"] = unit.UnitId.ToString();
                    foreach (var branch in floor.BranchGUnitList)
                    {
                        ConnectPoint unitToPoint = null;
                        if (prefunc2 == null)
                        {
                            prefunc2 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                        }
                        unitToPoint = branch.connectPointList.Find(prefunc2);
                        if (unitToPoint != null)
                        {
                            dr["PARENT"] = branch.UnitId.ToString();
                            break;
                        }

                    }
                    DataRelationship.Rows.Add(dr);
                }

                if (!dictRelationShip.ContainsKey(unit.UnitId.ToString())) dictRelationShip.Add(unit.UnitId.ToString(), unit);

            }
            

            // Here the tank's first connect point is taken as its entrance without checking its
            // Position, and a tank with no points is skipped. The tank can be fed by a water pipe
            // link, a generator or a translator.
            foreach (var unit in floor.WaterTankUnitList)
            {
                if (unit.connectPointList.Count > 0)
                {
                    Predicate<ConnectPoint> prefunc1 = null;
                    Predicate<ConnectPoint> prefunc2 = null;
                    Predicate<ConnectPoint> prefunc3 = null;

                    var cpEntrance = unit.connectPointList[0];
                    if (cpEntrance.tailUnit != null &&  !cpEntrance.tailUnit.tailPoint.IsEmpty)
                    {
                        if (cpEntrance.tailUnit.conUnitName == "waterPipeLink")
                        {
                            dr = DataRelationship.NewRow();
                            dr["FLOOR"] = floor.FloorId.ToString();
                            dr["UNIT"] = unit.UnitId.ToString();
                            // Every tank's pipe link is searched, not only this tank's own, so a
                            // tank fed from another tank's link gets that link as PARENT. Tanks
                            // without a link are passed over.
                            foreach (var waterTank in floor.WaterTankUnitList)
                            {
                                if (waterTank.WaterPipeLinkUnit!=null)
                                {
                                    ConnectPoint unitToPoint = null;

                                    if (prefunc1 == null)
                                    {
                             
                                            prefunc1 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                        
                                    }
                                    unitToPoint = waterTank.WaterPipeLinkUnit.connectPointList.Find(prefunc1);
                                    if (unitToPoint != null)
                                    {
                                        dr["PARENT"] = waterTank.WaterPipeLinkUnit.UnitId.ToString();
                                        break;
                                    }
                                }

                            }
                            DataRelationship.Rows.Add(dr);
                        }
                        else if (cpEntrance.tailUnit.conUnitName == "generator")
                        {
                            dr = DataRelationship.NewRow();
                            dr["FLOOR"] = floor.FloorId.ToString();
                            dr["UNIT"] = unit.UnitId.ToString();

                            foreach (var generator in floor.GeneratorUntiList)
                            {
                                ConnectPoint unitToPoint = null;
                                if (prefunc2 == null)
                                {
                                    prefunc2 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                }
                                unitToPoint = generator.connectPointList.Find(prefunc2);
                                if (unitToPoint != null)
                                {
                                    dr["PARENT"] = generator.UnitId.ToString();
                                    break;
                                }
                            }
                            DataRelationship.Rows.Add(dr);
                        }
                        else if (cpEntrance.tailUnit.conUnitName == "translator")
                        {
                            dr = DataRelationship.NewRow();
                            dr["FLOOR"] = floor.FloorId.ToString();
                            dr["UNIT"] = unit.UnitId.ToString();

                            foreach (var translator in floor.TranslatorUnitList)
                            {
                                ConnectPoint unitToPoint = null;
                                if (prefunc3 == null)
                                {
                                    prefunc3 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                }
                                unitToPoint = translator.connectPointList.Find(prefunc3);
                                if (unitToPoint != null)
                                {
                                    dr["PARENT"] = translator.UnitId.ToString();
                                    break;
                                }
                            }
                            DataRelationship.Rows.Add(dr);
                        }

                        // Registration happens only inside the joined check, so a tank whose first
                        // point is unjoined stays out of the dictionary.
                        if (!dictRelationShip.ContainsKey(unit.UnitId.ToString())) dictRelationShip.Add(unit.UnitId.ToString(), unit);
                    }
                }
            }

            // Floor-heating units follow the same rules as tanks. The first point is the entrance,
            // and the parent can be any tank's water pipe link or a generator.
            foreach (var unit in floor.RadiantFloorHeatingUnitList)
            {
                if (unit.connectPointList.Count > 0)
                {
                    Predicate<ConnectPoint> prefunc1 = null;
                    Predicate<ConnectPoint> prefunc2 = null;

                    var cpEntrance = unit.connectPointList[0];
                    if (cpEntrance.tailUnit != null && !cpEntrance.tailUnit.tailPoint.IsEmpty)
                    {

                        if (cpEntrance.tailUnit.conUnitName == "waterPipeLink")
                        {
                            dr = DataRelationship.NewRow();
                            dr["FLOOR"] = floor.FloorId.ToString();
                            dr["UNIT"] = unit.UnitId.ToString();
                            foreach (var waterTank in floor.WaterTankUnitList)
                            {
                                if (waterTank.WaterPipeLinkUnit != null)
                                {
                                    ConnectPoint unitToPoint = null;

                                    if (prefunc1 == null)
                                    {

                                        prefunc1 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);

                                    }
                                    unitToPoint = waterTank.WaterPipeLinkUnit.connectPointList.Find(prefunc1);
                                    if (unitToPoint != null)
                                    {
                                        dr["PARENT"] = waterTank.WaterPipeLinkUnit.UnitId.ToString();
                                        break;
                                    }
                                }

                            }
                            DataRelationship.Rows.Add(dr);
                        }
                        else if (cpEntrance.tailUnit.conUnitName == "generator")
                        {
                            dr = DataRelationship.NewRow();
                            dr["FLOOR"] = floor.FloorId.ToString();
                            dr["UNIT"] = unit.UnitId.ToString();

                            foreach (var generator in floor.GeneratorUntiList)
                            {
                                ConnectPoint unitToPoint = null;
                                if (prefunc2 == null)
                                {
                                    prefunc2 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                }
                                unitToPoint = generator.connectPointList.Find(prefunc2);
                                if (unitToPoint != null)
                                {
                                    dr["PARENT"] = generator.UnitId.ToString();
                                    break;
                                }
                            }
                            DataRelationship.Rows.Add(dr);
                        }

                        if (!dictRelationShip.ContainsKey(unit.UnitId.ToString())) dictRelationShip.Add(unit.UnitId.ToString(), unit);
                    }
                }
            }


            // idac units are reached through each room unit, and their first connect point is
            // taken as the entrance. The parent can be the first odac, a branchT, a branch, a
            // mode-convert unit or a translator. Any other kind gets no row but is still
            // registered.
            foreach (var roomunit in floor.AllRoomUnit)
            {
                foreach (var idac in roomunit.IDACUnitList)
                {
                    if (idac.connectPointList.Count > 0)
                    {
                        Predicate<ConnectPoint> prefunc1 = null;
                        Predicate<ConnectPoint> prefunc2 = null;
                        Predicate<ConnectPoint> prefunc3 = null;
                        Predicate<ConnectPoint> prefunc4 = null;

                        var cpEntrance = idac.connectPointList[0];
                        if (cpEntrance.tailUnit != null && !cpEntrance.tailUnit.tailPoint.IsEmpty)
                        {
                            if (cpEntrance.tailUnit.conUnitName == "odac")
                            {
                                dr = DataRelationship.NewRow();
                                dr["FLOOR"] = floor.FloorId.ToString();
                                dr["UNIT"] = idac.UnitId.ToString();
                                dr["PARENT"] = floor.ODACUnitList[0].SystemNum;
                                DataRelationship.Rows.Add(dr);
                            }
                            else if (cpEntrance.tailUnit.conUnitName == "branchT")
                            {
                                dr = DataRelationship.NewRow();
                                dr["FLOOR"] = floor.FloorId.ToString();
                                dr["UNIT"] = idac.UnitId.ToString();
                                foreach (var branch in floor.BranchTUnitList)
                                {
                                    ConnectPoint unitToPoint = null;
                                    if (prefunc1 == null)
                                    {
                                        prefunc1 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                    }
                                    unitToPoint = branch.connectPointList.Find(prefunc1);
                                    if (unitToPoint != null)
                                    {
                                        dr["PARENT"] = branch.UnitId.ToString();
                                        break;
                                    }
                                }
                                DataRelationship.Rows.Add(dr);
                            }
                            else if (cpEntrance.tailUnit.conUnitName == "branch")
                            {
                                dr = DataRelationship.NewRow();
                                dr["FLOOR"] = floor.FloorId.ToString();
                                dr["UNIT"] = idac.UnitId.ToString();
                                foreach (var branch in floor.BranchUnitList)
                                {
                                    ConnectPoint unitToPoint = null;
                                    if (prefunc2 == null)
                                    {
                                        prefunc2 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                    }
                                    unitToPoint = branch.connectPointList.Find(prefunc2);
                                    if (unitToPoint != null)
                                    {
                                        dr["PARENT"] = branch.UnitId.ToString();
                                        break;
                                    }
                                }
                                DataRelationship.Rows.Add(dr);
                            }
                            else if (cpEntrance.tailUnit.conUnitName == "modeconvert")
                            {
                                dr = DataRelationship.NewRow();
                                dr["FLOOR"] = floor.FloorId.ToString();
                                dr["UNIT"] = idac.UnitId.ToString();
                                foreach (var branch in floor.ModeConvertUnitList)
                                {
                                    ConnectPoint unitToPoint = null;
                                    if (prefunc3 == null)
                                    {
                                        prefunc3 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                    }
                                    unitToPoint = branch.connectPointList.Find(prefunc3);
                                    if (unitToPoint != null)
                                    {
                                        dr["PARENT"] = branch.UnitId.ToString();
                                        break;
                                    }
                                }
                                DataRelationship.Rows.Add(dr);
                            }

                            else if (cpEntrance.tailUnit.conUnitName == "translator")
                            {
                                dr = DataRelationship.NewRow();
                                dr["FLOOR"] = floor.FloorId.ToString();
                                dr["UNIT"] = idac.UnitId.ToString();
                                foreach (var branch in floor.TranslatorUnitList)
                                {
                                    ConnectPoint unitToPoint = null;
                                    if (prefunc4 == null)
                                    {
                                        prefunc4 = new Predicate<ConnectPoint>(p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                    }
                                    unitToPoint = branch.connectPointList.Find(prefunc4);
                                    if (unitToPoint != null)
                                    {
                                        dr["PARENT"] = branch.UnitId.ToString();
                                        break;
                                    }
                                }
                                DataRelationship.Rows.Add(dr);
                            }

                            if (!dictRelationShip.ContainsKey(idac.UnitId.ToString())) dictRelationShip.Add(idac.UnitId.ToString(), idac);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Overwrites LENGTH of the first DataSource row whose FLOOR and UNIT match. TOTALLENGTH is
        /// left unchanged. Nothing happens when the table has not been created or no row matches.
        /// </summary>
        internal static void SetChildOdusLine(VALVAFEN.Room.Floor currChooseFloor, string odusName, string strLength)
        {
            if (PipingHelper.DataSource == null)
            {
                return;
            }
            DataRow[] drs = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}' ", currChooseFloor.FloorId, odusName));
            if (drs.Length > 0)
            {
                drs[0]["LENGTH"] = strLength;
            }
        }

        /// <summary>
        /// Returns the units whose PARENT equals strUnitId, in row order. For an odac the id to
        /// pass is its SystemNum; for every other unit it is UnitId.ToString(). Ids missing from
        /// dictRelationShip are skipped. An empty list comes back when the unit has no children or
        /// no relationship table exists.
        /// </summary>
        public static List<object> GetDownStreamObjByID(string strUnitId)
        {
            List<object> objlist = new List<object>();
            if (DataRelationship != null)
            {
                DataRow[] drs = DataRelationship.Select(string.Format("[PARENT] = '{0}'", strUnitId));
                foreach (DataRow dr in drs)
                {
                    if (dictRelationShip.ContainsKey(dr["UNIT"].ToString()))
                    {
                        objlist.Add(dictRelationShip[dr["UNIT"].ToString()]);
                    }
                }
            }
            return objlist;
        }

        /// <summary>
        /// Returns the parent unit only when exactly one row has UNIT equal to strUnitId. Zero rows
        /// or two rows, as for a branchG joined at both entrances, give null. A PARENT that stayed
        /// empty or is not in the dictionary also gives null.
        /// </summary>
        public static object GetUpStreamObjByID(string strUnitId)
        {
            object obj = null;
            if (DataRelationship != null)
            {
                DataRow[] drs = DataRelationship.Select(string.Format("UNIT = '{0}'", strUnitId));
                if (drs.Length == 1)
                {
                    if (dictRelationShip.ContainsKey(drs[0]["PARENT"].ToString()))
                    {
                        obj = dictRelationShip[drs[0]["PARENT"].ToString()];
                    }
                }
            }
            return obj;

        }



        /// <summary>
        /// Returns the first row of the cached odus tube table for an area, a type code and a
        /// capacity, or null. When PlugConfig is active for the floor, the area is forced to 2 and,
        /// unless the AREA setting is "2", the capacity is first multiplied by 3.412. Otherwise an
        /// AREA of "2" keeps area 2 and anything else becomes area 1.
        /// </summary>
        private static System.Data.DataRow GetOdusTubeTieRow(VALVAFEN.Room.Floor floor, double CoolCap, int i_Type)
        {
            // The table is reloaded whenever it holds no rows. An empty result from the helper is
            // therefore fetched again on every call instead of being cached.
            if (PipingHelper.dt_Odus.Rows.Count == 0)
            {
                dt_Odus = AlteVan.OdusTubeTieHelper.GetOdusTubeTie();
            }
            if (dt_Odus != null && dt_Odus.Rows.Count > 0)
            {
                string strRow = string.Empty;
                if (PlugConfig.IsActive(floor))
                {
                    strRow = "AreaId={0}".FormatWith(2);
                    if (VALVAFEN.Common.LocalSetting.SettingPar.AREA != "2")
                    {
                        // CoolCap is a value parameter, so scaling it here does not change the
                        // caller's capacity.
                        CoolCap = CoolCap * 3.412;
                    }
                }
                else
                {
                    if (VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2")
                    {
                        strRow = "AreaId={0}".FormatWith(2);
                    }
                    else
                    {
                        strRow = "AreaId={0}".FormatWith(1);
                    }
                }
                // The range test is exclusive below and inclusive above. Example: with a capacity
                // of 10, an active plug config and AREA "1", the filter asks for AreaId=2 and the
                // given Type, with 34.12 (as formatted by DTConvertNumberString) tested as
                // MinEnergy < x <= MaxEnergy. A row ending at 34.12 matches, and a row starting at
                // 34.12 does not.
                strRow = strRow + " and Type=" + i_Type + " and" + "(MinEnergy<{0} and {0}<=MaxEnergy)".FormatWith(VALVAFEN.Common.Utiltity.DTConvertNumberString(CoolCap));
                DataRow[] drs = dt_Odus.Select(strRow);
                // When several rows match, the first in table order is returned.
                if (drs.Length > 0) return drs.First();
            }
            return null;
        }

        /// <summary>
        /// Uses the same area and 3.412 rule as GetOdusTubeTieRow, but selects only by AreaId and
        /// Type and then checks the energy range in code, row by row. A blank MinEnergy or
        /// MaxEnergy cell therefore acts as an open bound.
        /// </summary>
        private static System.Data.DataRow GetIdusBranchTubeTieRowBykW(VALVAFEN.Room.Floor floor, double d_kW, int i_Type)
        {
            if (PipingHelper.dt_Idus.Rows.Count == 0)
            {
                dt_Idus = AlteVan.IdusBranchTubeTieHelper.GetIdusBranchTubeTie();
            }
            // Holds the ConvertInt result of the AREA setting. Only the value 2 survives the
            // mapping below; anything else becomes 1.
            int i_areaId = VALVAFEN.Common.Utiltity.ConvertInt(LocalSetting.SettingPar.AREA);
            if (PlugConfig.IsActive(floor))
            {
                i_areaId = 2;
                if (LocalSetting.SettingPar.AREA != "2")
                {
                    d_kW = d_kW * 3.412;
                }

            }
            else
            {
                if (i_areaId == 2)
                {
                    i_areaId = 2;
                }
                else
                {
                    i_areaId = 1;
                }

            }
            // Rows keep table order, and the loop returns the first row whose range contains d_kW.
            // The method returns null when no row fits.
            DataRow[] drs = dt_Idus.Select("AreaId = " + i_areaId + " and Type=" + i_Type);
            foreach (DataRow dr in drs)
            {
                // b_less stays true unless a lower bound exists and d_kW is not above it; b_great
                // works the same way for the upper bound. Example: for rows 0–2.2 and 2.2–5.6,
                // d_kW 2.2 picks the first row, because 2.2 is above 0 and not above 2.2. d_kW 0
                // matches neither row.
                bool b_less = true;
                bool b_great = true;
                if (!string.IsNullOrEmpty(dr["MinEnergy"].ToString()))
                {
                    if (d_kW > VALVAFEN.Common.Utiltity.ConvertDouble(dr["MinEnergy"].ToString()))
                    {
                    }
                    else
                    {
                        b_less = false;
                    }
                }
                if (!string.IsNullOrEmpty(dr["MaxEnergy"].ToString()))
                {
                    if (d_kW <= VALVAFEN.Common.Utiltity.ConvertDouble(dr["MaxEnergy"].ToString()))
                    {
                    }
                    else
                    {
                        b_great = false;
                    }
                }
                if (b_less && b_great)
                {
                    return dr;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds display size text from a tube row: prefix, liquid, separator, prefix, first gas,
        /// plus a third part for the second gas when that cell is not blank. Example: liquid 9.52
        /// and gas 15.9 in millimetre mode give "Φ9.52/Φ15.9" if ToDimensionOutputUnit returns the
        /// values unchanged. In the other mode the prefix is empty and ";" separates the parts.
        /// </summary>
        private static string GetPipingSize(System.Data.DataRow drTmp)
        {
            // Resets the shared prefix and separator from the current dimension setting, so the
            // text built below matches that setting.
            if (UnitConversion.m_bDimensionsMm)
            {
                strGJ = "Φ";
                strGJSPLIT = "/";
            }
            else
            {
                strGJ = "";
                strGJSPLIT = ";";
            }


            string strSize = string.Empty;
            if (string.IsNullOrEmpty(drTmp[strG2ColumnName].ToString()))
            {
                strSize = strGJ + ObjectExtensions.ToDimensionOutputUnit(drTmp[strLColumnName], UnitCode.DimensionUnit) + strGJSPLIT + strGJ
              + ObjectExtensions.ToDimensionOutputUnit(drTmp[strGColumnName], UnitCode.DimensionUnit);
            }
            else
            {
                strSize = strGJ + ObjectExtensions.ToDimensionOutputUnit(drTmp[strLColumnName], UnitCode.DimensionUnit) + strGJSPLIT + strGJ
               + ObjectExtensions.ToDimensionOutputUnit(drTmp[strGColumnName], UnitCode.DimensionUnit) + strGJSPLIT + strGJ
               + ObjectExtensions.ToDimensionOutputUnit(drTmp[strG2ColumnName], UnitCode.DimensionUnit);
            }
            return strSize;
        }

        /// <summary>
        /// Creates and adds one DataSource row for unit from a tube row, and returns it so callers
        /// can overwrite LOCATION. It returns null when the table or the tube row is null. LOCATION
        /// starts as the unit's SystemNum. linkTo is stored in LINKTO. When linkTo is
        /// "entrance_second", a BranchGUnit or GeneratorUnti switches to its OdacPipingLength and
        /// to the second gas size only.
        /// </summary>
        private static System.Data.DataRow AddPipeRow(DataTable pipeDt, DataRow pipeDr, BaseUnit unit, Floor floor, string linkTo = null)
        {
            if (pipeDt != null && pipeDr != null)
            {
                string strDimensionL = ObjectExtensions.ToDimensionOutputUnit(pipeDr[strLColumnName], UnitCode.DimensionUnit);
                string strDimensionG = ObjectExtensions.ToDimensionOutputUnit(pipeDr[strGColumnName], UnitCode.DimensionUnit);
                string strDimensionG2 = string.Empty;
                // The second gas diameter is converted only when its cell is not blank. A blank
                // cell leaves strDimensionG2 empty, which selects the two-part size below.
                if (!String.IsNullOrEmpty(pipeDr[strG2ColumnName].ToString()))
                {
                    strDimensionG2 = ObjectExtensions.ToDimensionOutputUnit(pipeDr[strG2ColumnName], UnitCode.DimensionUnit);
                }
                double length = unit.PipingLength;

                if (unit is BranchGUnit)
                {
                    if (linkTo == "entrance_second")
                        length = (unit as BranchGUnit).OdacPipingLength;
                }
                else if (unit is GeneratorUnti)
                {
                    if (linkTo == "entrance_second")
                        length = (unit as GeneratorUnti).OdacPipingLength;
                }
                DataRow dr = pipeDt.NewRow();
                dr["FLOOR"] = floor.FloorId.ToString();
                dr["UNIT"] = unit.UnitId;

                // The comparison with "0" is made on the converted text, so a zero second gas also
                // gives a two-part size. Example: with L 9.52, G 15.9 and G2 28.6 in mm mode, a
                // plain unit gets three parts. A BranchGUnit gets "Φ9.52/Φ15.9" on its main row
                // and just "Φ28.6" on its "entrance_second" row.
                if (string.IsNullOrEmpty(strDimensionG2) || strDimensionG2 == "0")
                {
                    dr["SIZE"] = strGJ + strDimensionL + strGJSPLIT + strGJ + strDimensionG;

                }
                else
                {
                    dr["SIZE"] = strGJ + strDimensionL + strGJSPLIT + strGJ + strDimensionG + strGJSPLIT + strGJ + strDimensionG2;

                    if (unit is BranchGUnit)
                    {
                        dr["SIZE"] = strGJ + strDimensionL + strGJSPLIT + strGJ + strDimensionG;
                        if (linkTo == "entrance_second")
                        {
                            dr["SIZE"] = strGJ + strDimensionG2;
                        }
                    }

                    else if ((unit is GeneratorUnti) && floor.BranchGUnitList.Count == 0)
                    {

                        dr["SIZE"] = strGJ + strDimensionL + strGJSPLIT + strGJ + strDimensionG;
                        if (linkTo == "entrance_second")
                        {
                            dr["SIZE"] = strGJ + strDimensionG2;
                        }
                    }

                }
                // LENGTH is display text with two decimals and the unit symbol, while TOTALLENGTH
                // below keeps the raw length of the same run.
                dr["LENGTH"] = ObjectExtensions.ToOutputUnit(length, UnitCode.LengthUnit).ToString("F2") + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                dr["LOCATION"] = unit.SystemNum;
                // The diameter columns follow the same split as SIZE. A second-entrance row
                // carries only GASHIGH, and a main BranchG row carries only liquid and low gas. A
                // generator's main row adds GASHIGH only when the floor has branchG units. Every
                // other unit gets all three columns.
                if (unit is BranchGUnit)
                {
                    if (linkTo == "entrance_second")
                    {
                        dr["GASHIGH"] = pipeDr[strG2ColumnName].ToString();
                    }
                    else
                    {
                        dr[strLiquidColumnName] = pipeDr[strLColumnName].ToString();
                        dr["GASLOW"] = pipeDr[strGColumnName].ToString();
                    }

                }
                else if (unit is GeneratorUnti)
                {
                    if (linkTo == "entrance_second")
                    {
                        dr["GASHIGH"] = pipeDr[strG2ColumnName].ToString();
                    }
                    else
                    {
                        dr[strLiquidColumnName] = pipeDr[strLColumnName].ToString();
                        dr["GASLOW"] = pipeDr[strGColumnName].ToString();
                        if (floor.BranchGUnitList.Count > 0)
                        {
                            dr["GASHIGH"] = pipeDr[strG2ColumnName].ToString();
                        }
                    }

                }
                else
                {
                    dr[strLiquidColumnName] = pipeDr[strLColumnName].ToString();
                    dr["GASLOW"] = pipeDr[strGColumnName].ToString();
                    dr["GASHIGH"] = pipeDr[strG2ColumnName].ToString();
                }

                dr[strLengthColumnName] = length;
                dr["NELBOWS"] = unit.ElbowPipe.ToString();
                dr["LINKTO"] = linkTo;

                pipeDt.Rows.Add(dr);
                return dr;
            }
            return null;
        }
        /// <summary>
        /// Rebuilds DataSource for one floor in a fixed order: relationships, the first odus's main
        /// pipe, the per-module pipes of every odus, generator and branchG pipes,
        /// translator-to-tank pipes, mode-convert, branch and branchT pipes, idac pipes, and
        /// finally pipe links, tanks and floor heating. Each sized row comes from a tube row looked
        /// up by capacity and a type code. That code is chosen from floor.IsHeatPump and from what
        /// the unit is joined to.
        /// </summary>
        public static void RefleshDataSource(Floor floor)
        {
            // The pair is set here as well as in GetPipingSize because several rows below build
            // size text directly from strGJ and strGJSPLIT before GetPipingSize is called.
            if (UnitConversion.m_bDimensionsMm)
            {
                strGJ = "Φ";
                strGJSPLIT = "/";
            }
            else
            {
                strGJ = "";
                strGJSPLIT = ";";
            }

            // Relationships are rebuilt first. A failure is logged with its stack trace and
            // rethrown before DataSource is touched, so the table keeps the previous floor's rows.
            try
            {
                RefleshRelationship(floor);
            }
            catch (Exception a)
            {
                Logger.WriteSystemlog("RefleshDataSource-RefleshRelationship 方法有异常：" + a.Message + Environment.NewLine + a.StackTrace);
                throw;
            }
            if (PipingHelper.DataSource == null)
            {
                IniDataSource();
            }
            // This clears the rows of every floor, not only this one, so the table only ever holds
            // the last refreshed floor. The FLOOR filters in the getters then only confirm the
            // match.
            DataSource.Rows.Clear();
            try
            {
                #region 室外机调取连接材料
                // Only the first ODUS view sizes the main pipe, so ViewODUSList must not be empty.
                // If no model is selected, the method returns with DataSource empty while the
                // relationships have already been rebuilt.
                View_ODUS odus_first = floor.ViewODUSList[0];
                db5DataSet.odusRow first = odus_first.GetSelectModelItem();
                if (first == null)
                {
                    return;
                }

                // The capacity is read from the digits of the selected model name through
                // GetUnitCap.
                double odusCap = GetUnitCap(first.Name);

                bool bNoTranslator = true;
                DataRow a;
                // drTmp is reused by most of the regions below. Each region resets or reassigns it
                // before reading it.
                DataRow drTmp = null;

                if (first != null)
                {
                    // Type code for the main pipe: on heat-recovery floors, 3 when the odus has
                    // module rows in ImgItemsList and 1 when it has none; 7 on HeatPumpWater
                    // floors; otherwise 6 or 4 by the same module test.
                    if (floor.IsHeatPump == (int)FunType.HeatRecovery)
                    {
                        if (odus_first.ImgItemsList.Rows.Count > 0)
                        {
                            drTmp = GetOdusTubeTieRow(floor, odusCap, 3);
                        }
                        else
                        {
                            drTmp = GetOdusTubeTieRow(floor, odusCap, 1);
                        }
                    }
                    else if (floor.IsHeatPump == (int)FunType.HeatPumpWater)
                    {
                        drTmp = GetOdusTubeTieRow(floor, odusCap, 7);
                    }
                    else
                    {
                        if (odus_first.ImgItemsList.Rows.Count > 0)
                        {
                            drTmp = GetOdusTubeTieRow(floor, odusCap, 6);
                        }
                        else
                        {
                            drTmp = GetOdusTubeTieRow(floor, odusCap, 4);
                        }
                    }

                    if (drTmp != null)
                    {
                        // Length of the main pipe, taken from whichever unit is joined straight to
                        // the odac. Kinds are searched in the order mode-convert, branch, branchT,
                        // idac, translator, stopping at the first hit. The length stays 0 when the
                        // odus has no connect points or no unit is found.
                        double odusLength = 0;
                        if (odus_first.OUT_Unit.connectPointList != null && odus_first.OUT_Unit.connectPointList.Count > 0)
                        {
                            bool bFound = false;
                            foreach (var mode in floor.ModeConvertUnitList)
                            {
                                foreach (var cp in mode.connectPointList)
                                {
                                    // Only the first "entrance" point of each unit is checked. The
                                    // break leaves the point loop whether or not that point was
                                    // joined to the odac.
                                    if (cp.Position == "entrance")
                                    {
                                        if (cp.tailUnit != null && cp.tailUnit.conUnitName == "odac")
                                        {
                                            //模块与室外机连接
                                            odusLength = mode.PipingLength;
                                            bFound = true;
                                        }
                                        break;
                                    }
                                }
                                if (bFound)
                                {
                                    break;
                                }
                            }
                            if (!bFound)
                            {
                                foreach (var unit in floor.BranchUnitList)
                                {
                                    foreach (var cp in unit.connectPointList)
                                    {
                                        if (cp.Position == "entrance")
                                        {
                                            if (cp.tailUnit != null && cp.tailUnit.conUnitName == "odac")
                                            {
                                                //分支与室外机连接
                                                odusLength = unit.PipingLength;
                                                bFound = true;
                                            }
                                            break;
                                        }
                                    }
                                    if (bFound)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (!bFound)
                            {
                                foreach (var unit in floor.BranchTUnitList)
                                {
                                    foreach (var cp in unit.connectPointList)
                                    {
                                        if (cp.Position == "entrance")
                                        {
                                            if (cp.tailUnit != null && cp.tailUnit.conUnitName == "odac")
                                            {
                                                //分支与室外机连接
                                                odusLength = unit.PipingLength;
                                                bFound = true;
                                            }
                                            break;
                                        }
                                    }
                                    if (bFound)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (!bFound)
                            {
                                #region 独立室内机
                                foreach (var roomunit in floor.AllRoomUnit)
                                {
                                    foreach (var idac in roomunit.IDACUnitList)
                                    {
                                        // For idac units the first connect point is treated as the
                                        // entrance. The length comes from the BranchLength of the
                                        // room's matching View_IDUS, so that view must exist or
                                        // the dereference throws.
                                        if (idac.connectPointList[0].tailUnit != null && idac.connectPointList[0].tailUnit.conUnitName == "odac")
                                        {
                                            //独立室内机与室外机连接
                                            odusLength = roomunit.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idac.UnitId).BranchLength;
                                            bFound = true;
                                            break;
                                        }
                                    }
                                    if (bFound)
                                    {
                                        break;
                                    }
                                }
                                #endregion
                            }
                            if (!bFound)
                            {
                                foreach (var unit in floor.TranslatorUnitList)
                                {
                                    foreach (var cp in unit.connectPointList)
                                    {
                                        if (cp.Position == "entrance")
                                        {
                                            if (cp.tailUnit != null && cp.tailUnit.conUnitName == "odac")
                                            {
                                                //转换模块与室外机连接
                                                odusLength = unit.PipingLength;
                                                // Records that the main pipe runs to a translator.
                                                // On HeatPumpWater floors, only then does the main
                                                // row show a second gas size.
                                                bNoTranslator = false;
                                                bFound = true;
                                            }
                                            break;
                                        }
                                    }
                                    if (bFound)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        string liquidSize = string.Empty;
                        string gasSize = string.Empty;
                        string gas2Size = string.Empty;

                        // A tube cell written as "A/B" carries two choices. The part after "/" is
                        // used when the main length, rounded to two decimals, is at least 90 after
                        // ToConstConvert for the length unit; the part before is used otherwise.
                        // Example: "9.52/12.7" gives 12.7 for a 95 run and 9.52 for a 40 run. A
                        // cell without "/" is used as it is.
                        if (drTmp[strLColumnName].ToString().Contains("/"))
                        {
                            if (VALVAFEN.Common.Utiltity.ConvertDouble(odusLength, 2) >= 90.0.ToConstConvert(UnitCode.LengthUnit))
                            {
                                liquidSize = drTmp[strLColumnName].ToString().Split('/')[1];
                            }
                            else
                            {
                                liquidSize = drTmp[strLColumnName].ToString().Split('/')[0];
                            }
                        }
                        else
                        {
                            liquidSize = drTmp[strLColumnName].ToString();
                        }

                        if (drTmp[strGColumnName].ToString().Contains("/"))
                        {
                            if (VALVAFEN.Common.Utiltity.ConvertDouble(odusLength, 2) >= 90.0.ToConstConvert(UnitCode.LengthUnit))
                            {
                                gasSize = drTmp[strGColumnName].ToString().Split('/')[1];
                            }
                            else
                            {
                                gasSize = drTmp[strGColumnName].ToString().Split('/')[0];
                            }

                        }
                        else
                        {
                            gasSize = drTmp[strGColumnName].ToString();

                        }

                        // The second gas cell may be empty. That leaves gas2Size empty, which
                        // makes the size two-part below.
                        if (drTmp[strG2ColumnName].ToString().Contains("/"))
                        {
                            if (VALVAFEN.Common.Utiltity.ConvertDouble(odusLength, 2) >= 90.0.ToConstConvert(UnitCode.LengthUnit))
                            {
                                gas2Size = drTmp[strG2ColumnName].ToString().Split('/')[1];
                            }
                            else
                            {
                                gas2Size = drTmp[strG2ColumnName].ToString().Split('/')[0];
                            }

                        }
                        else
                        {
                            gas2Size = drTmp[strG2ColumnName].ToString();

                        }

                        a = DataSource.NewRow();
                        a["FLOOR"] = floor.FloorId.ToString();
                        // UNIT is whatever OUT_Unit.ToString returns, not its UnitId. Lookups for
                        // this row must pass that same text.
                        a["UNIT"] = odus_first.OUT_Unit.ToString();
                        if (string.IsNullOrEmpty(gas2Size))
                        {
                            a["SIZE"] = strGJ + ObjectExtensions.ToDimensionOutputUnit(liquidSize, UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(gasSize, UnitCode.DimensionUnit);
                        }
                        else
                        {
                            if (floor.IsHeatPump == (int)FunType.HeatPumpWater)
                            {
                                if (!bNoTranslator)
                                {
                                    a["SIZE"] = strGJ + ObjectExtensions.ToDimensionOutputUnit(liquidSize, UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(gasSize, UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(gas2Size, UnitCode.DimensionUnit);
                                }
                                else
                                {
                                    a["SIZE"] = strGJ + ObjectExtensions.ToDimensionOutputUnit(liquidSize, UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(gasSize, UnitCode.DimensionUnit);
                                }
                            }
                            else
                            {
                                a["SIZE"] = strGJ + ObjectExtensions.ToDimensionOutputUnit(liquidSize, UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(gasSize, UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(gas2Size, UnitCode.DimensionUnit);
                            }
                        }
                        a["LENGTH"] = ObjectExtensions.ToOutputUnit(odusLength, UnitCode.LengthUnit).ToString("F2") + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                        // LOCATION is the odus SystemNum with "_1". A generator or branchG row for
                        // a second entrance later gets "_2" on the same SystemNum.
                        a["LOCATION"] = odus_first.OUT_Unit.SystemNum + "_1";

                        // On HeatPumpWater floors, GASHIGH is filled only when the main pipe runs
                        // to a translator, which matches the SIZE choice above.
                        if (floor.IsHeatPump == (int)FunType.HeatPumpWater)
                        {
                            a[strLiquidColumnName] = liquidSize;
                            a["GASLOW"] = gasSize;
                            if (!bNoTranslator)
                            {
                                a["GASHIGH"] = gas2Size;
                            }
                        }
                        else
                        {
                            a[strLiquidColumnName] = liquidSize;
                            a["GASLOW"] = gasSize;
                            a["GASHIGH"] = gas2Size;
                        }

                        a[strLengthColumnName] = odusLength.ToString();
                        // The elbow count for the main pipe comes from the floor calculator rather
                        // than from one unit.
                        a["NELBOWS"] = FloorCalculator.GetCurveNum(floor).ToString();
                        DataSource.Rows.Add(a);
                    }
                }
                #endregion

                // Fixed run length for every module pipe below, obtained from 2 through
                // ToInputUnit4. It is reassigned later for each mode-convert, branch and idac
                // unit, so it stays constant only within the odus region.
                double meterLength = 2.ToInputUnit4(UnitCode.LengthUnit);
                // Counter behind the "O_n" names. It runs across all odus views and is shared by
                // the module rows and the joint rows, so names stay unique within one refresh.
                int nameIndex = 0;

                #region 室外机到分支0
                foreach (View_ODUS odus in floor.ViewODUSList)
                {
                    // Only odus views with module rows in ImgItemsList get module pipes. Each
                    // module row adds one "O_n" pipe sized from that module's own capacity.
                    if (odus.ImgItemsList.Rows.Count > 0)
                    {
                        int c = 1;
                        for (int i = 0; i < odus.ImgItemsList.Rows.Count; i++)
                        {
                            AlteVan.db5DataSet.odusRow row = odus.ImgItemsList.Rows[i] as AlteVan.db5DataSet.odusRow;

                            string strTmpModel = row.Name;
                            double capTmp = GetUnitCap(strTmpModel);
                            if (strTmpModel == "-")
                            {
                                strTmpModel = row.NameCN;
                            }

                            DataRow drTube = null;
                            drTmp = null;

                            // The module pipe uses type 2 on heat-recovery and HeatPumpWater
                            // floors and type 5 otherwise. drTmp, looked up with type 8 on every
                            // floor kind except HeatPumpWater, only feeds the note appended to the
                            // first module.
                            if (floor.IsHeatPump == (int)FunType.HeatRecovery || floor.IsHeatPump == (int)FunType.HeatPumpWater)
                            {
                                if (drTube == null)
                                {
                                    drTube = GetOdusTubeTieRow(floor, capTmp, 2);
                                }

                                if (drTmp == null && floor.IsHeatPump == (int)FunType.HeatRecovery)
                                {
                                    drTmp = GetOdusTubeTieRow(floor, capTmp, 8);
                                }
                            }
                            else
                            {
                                if (drTube == null)
                                {
                                    drTube = GetOdusTubeTieRow(floor, capTmp, 5);
                                }

                                if (drTmp == null)
                                {
                                    drTmp = GetOdusTubeTieRow(floor, capTmp, 8);
                                }
                            }

                            if (drTube != null)
                            {
                                a = DataSource.NewRow();
                                a["FLOOR"] = floor.FloorId.ToString();
                                // The pre-increment makes the first name "O_1". UNIT and LOCATION
                                // share the name.
                                string name = "O_" + (++nameIndex).ToString();
                                a["UNIT"] = name;
                                string strTmp1 = ObjectExtensions.ToDimensionOutputUnit(drTube[strLColumnName], UnitCode.DimensionUnit);
                                string strG = ObjectExtensions.ToDimensionOutputUnit(drTube[strGColumnName], UnitCode.DimensionUnit);
                                string strG2 = ObjectExtensions.ToDimensionOutputUnit(drTube[strG2ColumnName], UnitCode.DimensionUnit);
                                string str = string.Empty;
                                if (string.IsNullOrEmpty(drTube[strG2ColumnName].ToString()))
                                {
                                    str = strGJ + strTmp1 + strGJSPLIT + strGJ + strG;
                                }
                                else
                                {
                                    str = strGJ + strTmp1 + strGJSPLIT + strGJ + strG + strGJSPLIT + strGJ + strG2;
                                }

                                // Only the first module row (i == 0) gets the appended note: the
                                // localized text for key 23049 followed by the liquid diameter
                                // from the type-8 row.
                                if (drTmp != null && i == 0)
                                {
                                    string strtest = ObjectExtensions.ToDimensionOutputUnit(drTmp[strLColumnName], UnitCode.DimensionUnit);
                                    str += strGJSPLIT + Localization.GetShonMsg("23049") + " " + strGJ + strtest;

                                }


                                a["SIZE"] = str;
                                a["LENGTH"] = ObjectExtensions.ToOutputUnit(meterLength, UnitCode.LengthUnit).ToString("F2") + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                                a["LOCATION"] = name;
                                a[strLiquidColumnName] = drTube[strLColumnName].ToString();
                                a["GASLOW"] = drTube[strGColumnName].ToString();
                                a["GASHIGH"] = drTube[strG2ColumnName].ToString();
                                a[strLengthColumnName] = meterLength;
                                // c is never changed, so every module row and joint row reports
                                // one elbow.
                                a["NELBOWS"] = c.ToString();
                                DataSource.Rows.Add(a);
                            }
                        }

                        // odusBranchCap is a running total of capacities up to and including row
                        // i. odusBranchCaps is rebuilt on each pass and sums only the rows before
                        // row i.
                        double odusBranchCap = 0;
                        for (int i = 0; i < odus.ImgItemsList.Rows.Count; i++)
                        {
                            AlteVan.db5DataSet.odusRow row = odus.ImgItemsList.Rows[i] as AlteVan.db5DataSet.odusRow;
                            bool bStart = true;

                            odusBranchCap += GetUnitCap(row.Name);

                            double odusBranchCaps = 0;
                            // Rows are compared by reference, and every row met before the current
                            // one counts. Example: capacities 10, 8 and 6 give odusBranchCap 10,
                            // 18, 24 and odusBranchCaps 0, 10, 18 for i = 0, 1, 2.
                            foreach (DataRow rows in odus.ImgItemsList.Rows)
                            {
                                if (row == rows)
                                {
                                    bStart = false;
                                    continue;
                                }
                                if (bStart)
                                {
                                    double odusBranchCap1 = 0;
                                    odusBranchCap1 = GetUnitCap(rows["Name"].ToString());
                                    odusBranchCaps += odusBranchCap1;
                                }
                            }

                            // From the second module on, the joint before that module gets a model
                            // for the running total. In the example, BranchsOfOdus[0] is chosen
                            // for 18 and BranchsOfOdus[1] for 24, so BranchsOfOdus must hold at
                            // least one entry fewer than the module rows. A zero total leaves the
                            // model untouched.
                            if (odusBranchCap != 0)
                            {
                                if (i > 0)
                                {
                                    if (floor.IsHeatPump == (int)FunType.HeatRecovery)
                                    {
                                        odus.BranchsOfOdus[i - 1].Model = FloorCalculator.GetBranchModel(floor, odusBranchCap, BranchType.Heat_Recovery_complex_Branch);
                                    }
                                    else
                                    {
                                        odus.BranchsOfOdus[i - 1].Model = FloorCalculator.GetBranchModel(floor, odusBranchCap, BranchType.Abnormal_complex_Branch);
                                    }
                                }
                            }

                            // From the third module on (i >= 2; the upper test always holds inside
                            // the loop) a joint pipe is added. It is sized from the capacity of
                            // all earlier modules, which is 18 for i = 2 in the example, using
                            // type 6 or 7 from the idus table and type 8 for the note.
                            if (i < odus.ImgItemsList.Rows.Count && i >= 2)
                            {

                                DataRow drTube = null;
                                drTmp = null;

                                if (floor.IsHeatPump == (int)FunType.HeatRecovery || floor.IsHeatPump == (int)FunType.HeatPumpWater)
                                {
                                    if (drTube == null)
                                    {
                                        drTube = GetIdusBranchTubeTieRowBykW(floor, odusBranchCaps, 6);
                                    }
                                    if (drTmp == null)
                                    {
                                        drTmp = GetOdusTubeTieRow(floor, odusBranchCaps, 8);
                                    }
                                }
                                else
                                {
                                    if (drTube == null)
                                    {
                                        drTube = GetIdusBranchTubeTieRowBykW(floor, odusBranchCaps, 7);
                                    }

                                    if (drTmp == null)
                                    {
                                        drTmp = GetOdusTubeTieRow(floor, odusBranchCaps, 8);
                                    }


                                }
                                if (drTube != null)
                                {
                                    string strTmpModel = row.Name;
                                    if (strTmpModel == "-")
                                    {
                                        strTmpModel = row.NameCN;
                                    }

                                    a = DataSource.NewRow();
                                    a["FLOOR"] = floor.FloorId.ToString();
                                    // UNIT is the module model name, or NameCN when the name is
                                    // "-", followed by "_BRANCH_" and the index. LOCATION
                                    // continues the "O_n" numbering, so with three modules this
                                    // row gets O_4.
                                    a["UNIT"] = strTmpModel + "_BRANCH_" + i.ToString();

                                    string str = string.Empty;

                                    if (string.IsNullOrEmpty(drTube[strG2ColumnName].ToString()))
                                    {
                                        str = strGJ + ObjectExtensions.ToDimensionOutputUnit(drTube[strLColumnName], UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(drTube[strGColumnName], UnitCode.DimensionUnit);
                                    }
                                    else
                                    {
                                        str = strGJ + ObjectExtensions.ToDimensionOutputUnit(drTube[strLColumnName], UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(drTube[strGColumnName], UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(drTube[strG2ColumnName], UnitCode.DimensionUnit);
                                    }
                                    // Unlike the module rows, every joint row appends the type-8
                                    // note whenever such a row is found.
                                    if (drTmp != null)
                                    {
                                        string strtest = ObjectExtensions.ToDimensionOutputUnit(drTmp[strLColumnName], UnitCode.DimensionUnit);
                                        str += strGJSPLIT + Localization.GetShonMsg("23049") + " " + strGJ + strtest;
                                    }


                                    a["SIZE"] = str;
                                    a["LENGTH"] = ObjectExtensions.ToOutputUnit(meterLength, UnitCode.LengthUnit).ToString("F2") + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                                    a["LOCATION"] = "O_" + (++nameIndex).ToString();
                                    a[strLiquidColumnName] = drTube[strLColumnName].ToString();
                                    a["GASLOW"] = drTube[strGColumnName].ToString();
                                    a["GASHIGH"] = drTube[strG2ColumnName].ToString();
                                    a[strLengthColumnName] = meterLength;
                                    a["NELBOWS"] = c.ToString();
                                    DataSource.Rows.Add(a);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 室外机到机组總市管
                // Handles generator pipes when the floor has both branchG units and generators.
                // The lookup passes the number of generators as the energy value with type 9, so
                // three generators pick the row whose range holds 3. That single row sizes every
                // generator.
                if (floor.BranchGUnitList.Count > 0 && floor.GeneratorUntiList.Count > 0)
                {

                    var drGend = GetIdusBranchTubeTieRowBykW(floor, floor.GeneratorUntiList.Count, 9);
                    if (drGend != null)
                    {
                        foreach (var branchg in floor.GeneratorUntiList)
                        {

                            // The row is added before the joint checks, so even an unjoined or
                            // odac-joined generator keeps a row. The continues below only skip the
                            // LOCATION step.
                            var dra = AddPipeRow(DataSource, drGend, branchg, floor, null);
                            string strLinkTo = string.Empty;
                            ConnectPoint cpnt = branchg.connectPointList.Find(c => c.Position == "entrance");
                            if (cpnt != null)
                            {
                                if (cpnt.tailUnit != null)
                                {
                                    if (cpnt.tailUnit.tailPoint.IsEmpty) continue;
                                    strLinkTo = cpnt.tailUnit.conUnitName;
                                    if (strLinkTo == "odac") continue;
                                }
                            }
                            if (strLinkTo == "branchG")
                            {
                                foreach (var unit in floor.BranchGUnitList)
                                {
                                    bool bFlag = false;
                                    int index1 = 0;
                                    // LOCATION is the branchG UnitFlag plus the position of the
                                    // matching outlet among its non-entrance points sorted by
                                    // headPoint.Y, counted from 0 here. Example: outlets at Y 10,
                                    // 20 and 30 with a match at Y 20 give "_1".
                                    foreach (var cp in unit.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            dra["LOCATION"] = unit.UnitFlag + "_" + index1;
                                            bFlag = true;
                                            break;
                                        }
                                        index1++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Generators on a floor without branchG units use type 8. Each may also add a
                // second row for an "entrance_second" joined to the odac.
                if (floor.BranchGUnitList.Count == 0 && floor.GeneratorUntiList.Count > 0)
                {

                    var drGend = GetIdusBranchTubeTieRowBykW(floor, floor.GeneratorUntiList.Count, 8);
                    if (drGend != null)
                    {
                        foreach (var branchg in floor.GeneratorUntiList)
                        {

                            var dra = AddPipeRow(DataSource, drGend, branchg, floor);
                            string strLinkTo = string.Empty;

                            ConnectPoint cpnt = branchg.connectPointList.Find(c => c.Position == "entrance");
                            if (cpnt != null)
                            {
                                if (cpnt.tailUnit != null)
                                {
                                    if (cpnt.tailUnit.tailPoint.IsEmpty) continue;
                                    strLinkTo = cpnt.tailUnit.conUnitName;
                                    if (strLinkTo == "odac") continue;
                                }
                            }
                            ConnectPoint cpntSecond = branchg.connectPointList.Find(c => c.Position == "entrance_second");
                            if (cpntSecond != null)
                            {
                                if (cpntSecond.tailUnit != null)
                                {
                                    // An unjoined second entrance skips the rest of this
                                    // generator, including the branch LOCATION below, although its
                                    // main row already exists.
                                    if (cpntSecond.tailUnit.tailPoint.IsEmpty) continue;
                                    string linkTo = cpntSecond.tailUnit.conUnitName;
                                    if (linkTo == "odac")
                                    {
                                        // Builds the second-entrance row from the same tube row
                                        // but with LINKTO "entrance_second", so AddPipeRow uses
                                        // OdacPipingLength and only the second gas size. Its
                                        // LOCATION pairs it with the main odus row's "_1".
                                        var dr1 = AddPipeRow(DataSource, drGend, branchg, floor, "entrance_second");
                                        dr1["LOCATION"] = odus_first.OUT_Unit.SystemNum + "_2";

                                    }
                                }
                            }
                            if (strLinkTo == "branch")
                            {
                                foreach (var unit in floor.BranchUnitList)
                                {
                                    bool bFlag = false;
                                    // Branch outlets are numbered from 1 here, unlike the 0 used
                                    // for branchG outlets above.
                                    int index1 = 1;
                                    foreach (var cp in unit.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            dra["LOCATION"] = unit.UnitFlag + "_" + index1;
                                            bFlag = true;
                                            break;
                                        }
                                        index1++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // BranchG units get their own rows whenever any exist, sized with type 8 and again
                // with the generator count as the energy value. On a floor that also has
                // generators, both this block and the first generator block run.
                if (floor.BranchGUnitList.Count > 0)
                {
                    var drGend = GetIdusBranchTubeTieRowBykW(floor, floor.GeneratorUntiList.Count, 8);
                    if (drGend != null)
                    {
                        foreach (var branchg in floor.BranchGUnitList)
                        {

                            var dra = AddPipeRow(DataSource, drGend, branchg, floor, null);

                            string strLinkTo = string.Empty;

                            ConnectPoint cpnt = branchg.connectPointList.Find(c => c.Position == "entrance");
                            if (cpnt != null)
                            {
                                if (cpnt.tailUnit != null)
                                {
                                    if (cpnt.tailUnit.tailPoint.IsEmpty) continue;
                                    strLinkTo = cpnt.tailUnit.conUnitName;
                                    if (strLinkTo == "odac") continue;
                                }
                            }
                            ConnectPoint cpntSecond = branchg.connectPointList.Find(c => c.Position == "entrance_second");
                            if (cpntSecond != null)
                            {
                                if (cpntSecond.tailUnit != null)
                                {
                                    if (cpntSecond.tailUnit.tailPoint.IsEmpty) continue;
                                    string linkTo = cpntSecond.tailUnit.conUnitName;
                                    if (linkTo == "odac")
                                    {
                                        var dr1 = AddPipeRow(DataSource, drGend, branchg, floor, "entrance_second");
                                        dr1["LOCATION"] = odus_first.OUT_Unit.SystemNum + "_2";

                                    }
                                }
                            }
                            if (strLinkTo == "branch")
                            {
                                foreach (var unit in floor.BranchUnitList)
                                {
                                    bool bFlag = false;
                                    int index1 = 1;
                                    foreach (var cp in unit.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            dra["LOCATION"] = unit.UnitFlag + "_" + index1;
                                            bFlag = true;
                                            break;
                                        }
                                        index1++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 转换模块到焓差板
                // Handles tanks fed from translators. Each tank gets a row from the type-10 tube
                // row looked up with a fixed energy value of 1, and the same lookup is repeated
                // for every tank.
                if (floor.TranslatorUnitList.Count > 0 && floor.WaterTankUnitList.Count > 0)
                {
                    foreach (var waterTank in floor.WaterTankUnitList)
                    {

                        var drWaterPipeLink = GetIdusBranchTubeTieRowBykW(floor, 1, 10);
                        if (drWaterPipeLink != null)
                        {
                            var dra = AddPipeRow(DataSource, drWaterPipeLink, waterTank, floor, null);

                            string strLinkTo = string.Empty;
                            ConnectPoint cpnt = waterTank.connectPointList.Find(c => c.Position == "entrance");
                            if (cpnt != null)
                            {
                                if (cpnt.tailUnit != null)
                                {
                                    if (cpnt.tailUnit.tailPoint.IsEmpty) continue;
                                    strLinkTo = cpnt.tailUnit.conUnitName;
                                    if (strLinkTo == "odac") continue;
                                }
                            }
                            if (strLinkTo == "translator")
                            {
                                foreach (var unit in floor.TranslatorUnitList)
                                {
                                    bool bFlag = false;
                                    int index1 = 1;
                                    foreach (var cp in unit.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            dra["LOCATION"] = unit.UnitFlag + "_" + index1;
                                            bFlag = true;
                                            break;
                                        }
                                        index1++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                    }
                }
                #endregion

                #region 各分支单位
                // Handles mode-convert pipes. The capacity is the sum of the loads on its outlets:
                // idac loads through GetIDACKw and branch loads through GetBranchKw, while other
                // kinds add nothing. An entrance with a tail but an empty point is not skipped
                // here.
                foreach (var unit in floor.ModeConvertUnitList)
                {
                    //室外机与模块之间管线已经生成
                    string strLinkTo = string.Empty;
                    ConnectPoint cpnt = unit.connectPointList.Find(c => c.Position == "entrance");
                    if (cpnt != null)
                    {
                        if (cpnt.tailUnit != null)
                        {

                            strLinkTo = cpnt.tailUnit.conUnitName;
                            if (strLinkTo == "odac") continue;
                        }
                    }
                    // Overwrites the shared meterLength with this unit's own length. LENGTH below
                    // uses it even when no size is found.
                    meterLength = unit.PipingLength;
                    double kw = 0;
                    foreach (var cp in unit.connectPointList)
                    {
                        if (cp.Position == "entrance")
                            continue;
                        if (cp.tailUnit != null)
                        {
                            if (!cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    double dbcap = 0;
                                    dbcap = FloorCalculator.GetIDACKw(floor, true, cp, true);
                                    kw += dbcap;
                                    continue;
                                }
                                if (cp.tailUnit.conUnitName == "branch")
                                {
                                    double dbcap = 0;
                                    dbcap = FloorCalculator.GetBranchKw(floor, true, cp, true);
                                    kw += dbcap;
                                    continue;
                                }

                            }
                        }
                    }

                    a = DataSource.NewRow();
                    a["FLOOR"] = floor.FloorId.ToString();
                    a["UNIT"] = unit.UnitId.ToString();
                    // With no load, the row is still added with an empty SIZE and only FLOOR, UNIT
                    // and LENGTH filled. A missing tube row gives the same result.
                    if (kw == 0)
                    {
                        a["SIZE"] = "";
                    }
                    else
                    {
                        drTmp = GetIdusBranchTubeTieRowBykW(floor, kw, 1);
                        if (drTmp != null)
                        {
                            a["SIZE"] = GetPipingSize(drTmp);
                            // LOCATION is set only when the parent is a branch unit. A
                            // mode-convert unit under any other kind gets none.
                            if (strLinkTo == "branch")
                            {
                                foreach (var branch in floor.BranchUnitList)
                                {
                                    bool bFlag = false;
                                    int index = 1;
                                    foreach (var cp in branch.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            a["LOCATION"] = branch.UnitFlag + "_" + index;
                                            bFlag = true;
                                            break;
                                        }
                                        index++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }
                            a[strLiquidColumnName] = drTmp[strLColumnName].ToString();
                            a["GASLOW"] = drTmp[strGColumnName].ToString();
                            a["GASHIGH"] = drTmp[strG2ColumnName].ToString();
                            a[strLengthColumnName] = meterLength;
                            a["NELBOWS"] = unit.ElbowPipe.ToString();


                        }
                        else
                        {
                            a["SIZE"] = "";
                        }
                    }
                    a["LENGTH"] = ObjectExtensions.ToOutputUnit(meterLength, UnitCode.LengthUnit).ToString("F2") + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                    DataSource.Rows.Add(a);
                }

                #endregion

                #region 各分支单位

                // Branch and branchT units are handled in one pass. Their load also counts branchT
                // and mode-convert outlets, through the matching floor calculator methods.
                List<BranchUnit> branchList = new List<BranchUnit>();
                branchList.AddRange(floor.BranchUnitList);
                branchList.AddRange(floor.BranchTUnitList);
                foreach (var unit in branchList)
                {
                    //室外机与分支之间管线已经生成
                    string strLinkTo = string.Empty;
                    ConnectPoint cpnt = unit.connectPointList.Find(c => c.Position == "entrance");
                    if (cpnt != null)
                    {
                        if (cpnt.tailUnit != null)
                        {

                            strLinkTo = cpnt.tailUnit.conUnitName;
                            if (strLinkTo == "odac") continue;
                        }
                    }
                    meterLength = unit.PipingLength;
                    double kw = 0;

                    foreach (var cp in unit.connectPointList)
                    {
                        if (cp.Position == "entrance")
                            continue;
                        if (cp.tailUnit != null)
                        {
                            if (!cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    double dbcap = 0;
                                    dbcap = FloorCalculator.GetIDACKw(floor, true, cp, true);
                                    kw += dbcap;
                                    continue;
                                }
                                if (cp.tailUnit.conUnitName == "branch")
                                {
                                    double dbcap = 0;
                                    dbcap = FloorCalculator.GetBranchKw(floor, true, cp, true);
                                    kw += dbcap;
                                    continue;
                                }
                                if (cp.tailUnit.conUnitName == "branchT")
                                {
                                    double dbcap = 0;
                                    dbcap = FloorCalculator.GetBranchTKw(floor, true, cp, true);
                                    kw += dbcap;
                                    continue;
                                }
                                if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    double dbcap = 0;
                                    dbcap = FloorCalculator.GetModeConvertKw(floor, true, cp, true);
                                    kw += dbcap;
                                    continue;
                                }

                            }
                        }
                    }

                    a = DataSource.NewRow();
                    a["FLOOR"] = floor.FloorId.ToString();
                    a["UNIT"] = unit.UnitId.ToString();
                    if (kw == 0)
                    {
                        a["SIZE"] = "";
                    }
                    else
                    {
                        drTmp = null;
                        // Type code: on heat-recovery floors, 2 when CheckModeConvertOfUnit holds
                        // for the branch and 1 otherwise; 12 on HeatPumpWater floors; 5 everywhere
                        // else.
                        if (floor.IsHeatPump == (int)FunType.HeatRecovery)
                        {
                            if (FloorCalculator.CheckModeConvertOfUnit(floor, unit))
                            {
                                drTmp = GetIdusBranchTubeTieRowBykW(floor, kw, 2);
                            }
                            else
                            {
                                drTmp = GetIdusBranchTubeTieRowBykW(floor, kw, 1);
                            }
                        }
                        else if (floor.IsHeatPump == (int)FunType.HeatPumpWater)
                        {
                            drTmp = GetIdusBranchTubeTieRowBykW(floor, kw, 12);
                        }
                        else
                        {
                            drTmp = GetIdusBranchTubeTieRowBykW(floor, kw, 5);
                        }
                        if (drTmp != null)
                        {
                            a["SIZE"] = GetPipingSize(drTmp);
                            if (strLinkTo == "branch")
                            {
                                foreach (var branch in floor.BranchUnitList)
                                {
                                    bool bFlag = false;
                                    int index = 1;
                                    foreach (var cp in branch.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            a["LOCATION"] = branch.UnitFlag + "_" + index;
                                            bFlag = true;
                                            break;
                                        }
                                        index++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }
                            else if (strLinkTo == "branchT")
                            {
                                foreach (var branch in floor.BranchTUnitList)
                                {
                                    bool bFlag = false;
                                    int index = 1;
                                    foreach (var cp in branch.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            a["LOCATION"] = branch.UnitFlag + "_" + index;
                                            bFlag = true;
                                            break;
                                        }
                                        index++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }
                            else if (strLinkTo == "modeconvert")
                            {
                                foreach (var modeconvert in floor.ModeConvertUnitList)
                                {
                                    bool bFlag = false;
                                    int index = 1;
                                    foreach (var cp in modeconvert.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            a["LOCATION"] = modeconvert.UnitFlag + "_" + index;
                                            bFlag = true;
                                            break;
                                        }
                                        index++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }
                            else if (strLinkTo == "translator")
                            {
                                foreach (var translator in floor.TranslatorUnitList)
                                {
                                    bool bFlag = false;
                                    int index = 1;
                                    foreach (var cp in translator.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            a["LOCATION"] = translator.UnitFlag + "_" + index;
                                            bFlag = true;
                                            break;
                                        }
                                        index++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }

                            a[strLiquidColumnName] = drTmp[strLColumnName].ToString();
                            a["GASLOW"] = drTmp[strGColumnName].ToString();
                            a["GASHIGH"] = drTmp[strG2ColumnName].ToString();
                            a[strLengthColumnName] = meterLength;
                            a["NELBOWS"] = unit.ElbowPipe.ToString();
                        }
                        else
                        {
                            a["SIZE"] = "";
                        }
                    }
                    a["LENGTH"] = ObjectExtensions.ToOutputUnit(meterLength, UnitCode.LengthUnit).ToString("F2") + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                    DataSource.Rows.Add(a);
                }



                #endregion

                #region 各内机

                // Adds one row per idac whose entrance is joined and not on the odac. Odac-joined
                // idacs are covered by the main row, and an empty tail point means no row at all.
                foreach (var roomunit in floor.AllRoomUnit)
                {
                    foreach (var idac in roomunit.IDACUnitList)
                    {
                        string strLinkTo = string.Empty;

                        ConnectPoint cpnt = idac.connectPointList.Find(c => c.Position == "entrance");
                        if (cpnt != null)
                        {
                            if (cpnt.tailUnit != null)
                            {
                                if (cpnt.tailUnit.tailPoint.IsEmpty) continue;
                                strLinkTo = cpnt.tailUnit.conUnitName;
                                if (strLinkTo == "odac") continue;
                            }
                        }

                        // The room's View_IDUS for this idac supplies both the branch length and
                        // the selected model. The capacity comes from the first selected model row
                        // and stays 0 when no model is selected.
                        meterLength = roomunit.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idac.UnitId).BranchLength;
                        double kw = 0;
                        View_IDUS idus = roomunit.ListViewIDUS.Find(i => i.IN_Unit.UnitId == idac.UnitId);
                        if (idus.SelectedModelItem.Rows.Count > 0)
                        {
                            AlteVan.db5DataSet.idusRow selectidus = (AlteVan.db5DataSet.idusRow)idus.SelectedModelItem.Rows[0];
                            kw = GetUnitCap(selectidus.Name);
                        }
                        a = DataSource.NewRow();
                        a["FLOOR"] = floor.FloorId.ToString();
                        a["UNIT"] = idac.UnitId.ToString();
                        if (kw == 0)
                        {
                            a["SIZE"] = "";
                        }
                        else
                        {
                            drTmp = null;
                            // The type depends on the entrance's parent kind. On heat-recovery
                            // floors it is 3 for mode-convert or branch parents, with no size
                            // otherwise. On HeatPumpWater floors it is 11 under a branch and 3
                            // under a translator. Elsewhere it is 4 for any parent.
                            if (floor.IsHeatPump == (int)FunType.HeatRecovery)
                            {
                                if (idac.connectPointList.Find(c => c.Position == "entrance").tailUnit.conUnitName == "modeconvert")
                                {
                                    drTmp = GetIdusBranchTubeTieRowBykW(floor, kw, 3);
                                }
                                else if (idac.connectPointList.Find(c => c.Position == "entrance").tailUnit.conUnitName == "branch")
                                {
                                    drTmp = GetIdusBranchTubeTieRowBykW(floor, kw, 3);
                                }
                            }
                            else if (floor.IsHeatPump == (int)FunType.HeatPumpWater)
                            {
                                if (idac.connectPointList.Find(c => c.Position == "entrance").tailUnit.conUnitName == "branch")
                                {
                                    drTmp = GetIdusBranchTubeTieRowBykW(floor, kw, 11);
                                }
                                else if (idac.connectPointList.Find(c => c.Position == "entrance").tailUnit.conUnitName == "translator")
                                {
                                    drTmp = GetIdusBranchTubeTieRowBykW(floor, kw, 3);
                                }
                            }
                            else
                            {
                                drTmp = GetIdusBranchTubeTieRowBykW(floor, kw, 4);
                            }

                            if (drTmp != null)
                            {
                                a["SIZE"] = GetPipingSize(drTmp);
                                if (strLinkTo == "branch")
                                {
                                    foreach (var branch in floor.BranchUnitList)
                                    {
                                        bool bFlag = false;
                                        int index = 1;
                                        foreach (var cp in branch.connectPointList.OrderBy(o => o.headPoint.Y))
                                        {
                                            if (cp.Position == "entrance")
                                                continue;
                                            if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                            {
                                                a["LOCATION"] = branch.UnitFlag + "_" + index;
                                                bFlag = true;
                                                break;
                                            }
                                            index++;
                                        }
                                        if (bFlag)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (strLinkTo == "branchT")
                                {
                                    foreach (var branch in floor.BranchTUnitList)
                                    {
                                        bool bFlag = false;
                                        int index = 1;
                                        foreach (var cp in branch.connectPointList.OrderBy(o => o.headPoint.Y))
                                        {
                                            if (cp.Position == "entrance")
                                                continue;
                                            if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                            {
                                                a["LOCATION"] = branch.UnitFlag + "_" + index;
                                                bFlag = true;
                                                break;
                                            }
                                            index++;
                                        }
                                        if (bFlag)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (strLinkTo == "modeconvert")
                                {
                                    foreach (var modeconvert in floor.ModeConvertUnitList)
                                    {
                                        bool bFlag = false;
                                        int index = 1;
                                        // Mode-convert and translator outlets are numbered in list
                                        // order, not sorted by headPoint.Y as for branch and
                                        // branchT parents.
                                        foreach (var cp in modeconvert.connectPointList)
                                        {
                                            if (cp.Position == "entrance")
                                                continue;
                                            if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                            {
                                                a["LOCATION"] = modeconvert.UnitFlag + "_" + index;
                                                bFlag = true;
                                                break;
                                            }
                                            index++;
                                        }
                                        if (bFlag)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (strLinkTo == "translator")
                                {
                                    foreach (var translator in floor.TranslatorUnitList)
                                    {
                                        bool bFlag = false;
                                        int index = 1;
                                        foreach (var cp in translator.connectPointList)
                                        {
                                            if (cp.Position == "entrance")
                                                continue;
                                            if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                            {
                                                a["LOCATION"] = translator.UnitFlag + "_" + index;
                                                bFlag = true;
                                                break;
                                            }
                                            index++;
                                        }
                                        if (bFlag)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // A liquid diameter of 6.35 or less from the table is raised to
                                // 9.52 when the run is longer than 10 after ToConstConvert.
                                // Example: a table value of 6.35 with a 12 run stores 9.52, and
                                // with an 8 run stores 6.35. LIQUID then holds the number, not the
                                // table text.
                                double cp1  = Utiltity.ConvertDouble(6.35);
                                double cp2 = Utiltity.ConvertDouble(9.52);
                                a[strLiquidColumnName] = (meterLength > 10.ToConstConvert(UnitCode.LengthUnit)) && (Utiltity.ConvertDouble(drTmp[strLColumnName]) <= cp1) ? cp2 : Utiltity.ConvertDouble(drTmp[strLColumnName]);
                                a["GASLOW"] = drTmp[strGColumnName].ToString();
                                a["GASHIGH"] = drTmp[strG2ColumnName].ToString();
                                a[strLengthColumnName] = meterLength;
                                a["NELBOWS"] = idus.CurveNum.ToString();
                                // SIZE is rebuilt from the stored columns so the raised liquid
                                // size shows, replacing the text set by GetPipingSize above. A
                                // GASHIGH that is empty or "-" gives two parts; any other value
                                // gives three.
                                if (a["GASHIGH"].ToString() == "" || a["GASHIGH"].ToString() == "-")
                                {
                                    a["SIZE"] = strGJ + ObjectExtensions.ToDimensionOutputUnit(Utiltity.ConvertDouble(a[strLiquidColumnName].ToString()), UnitCode.DimensionUnit)
                                   + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(Utiltity.ConvertDouble(a["GASLOW"].ToString()), UnitCode.DimensionUnit);
                                }
                                else
                                {
                                    a["SIZE"] = strGJ + ObjectExtensions.ToDimensionOutputUnit(Utiltity.ConvertDouble(a[strLiquidColumnName].ToString()), UnitCode.DimensionUnit)
                                   + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(Utiltity.ConvertDouble(a["GASLOW"].ToString()), UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(Utiltity.ConvertDouble(a["GASHIGH"].ToString()), UnitCode.DimensionUnit);
                                }
                            }
                            else
                            {
                                a["SIZE"] = "";
                            }
                        }
                        a["LENGTH"] = ObjectExtensions.ToOutputUnit(meterLength, UnitCode.LengthUnit).ToString("F2") + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                        DataSource.Rows.Add(a);
                    }
                }

                #endregion
                #region 机组位置信息
                // Handles water pipe link rows. Only links with a Model get a row, and its SIZE is
                // that Model text. TYPE 1 marks these rows and the tank and floor-heating rows
                // below.
                foreach (var waterTank in floor.WaterTankUnitList)
                {
                    var waterPipe = waterTank.WaterPipeLinkUnit;

                    if (waterPipe == null)
                        continue;

                    if (string.IsNullOrWhiteSpace(waterPipe.Model))
                        continue;

                    a = DataSource.NewRow();
                    a["FLOOR"] = floor.FloorId.ToString();
                    a["UNIT"] = waterPipe.UnitId;
                    a["SIZE"] = waterPipe.Model;
                    a["LENGTH"] = ObjectExtensions.ToOutputUnit(waterPipe.PipingLength, UnitCode.LengthUnit).ToString("F2")
                        + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                    var strLocation = "";

                    string strLinkTo = string.Empty;

                    ConnectPoint cpnt = waterPipe.connectPointList.Find(c => c.Position == "entrance");
                    if (cpnt != null)
                    {
                        if (cpnt.tailUnit != null)
                        {
                            // This continue drops the row: NewRow only creates it and it is never
                            // added, so a link whose entrance tail has no point gets no row.
                            if (cpnt.tailUnit.tailPoint.IsEmpty) continue;
                            strLinkTo = cpnt.tailUnit.conUnitName;
                        }
                    }
                    if (strLinkTo == "generator")
                    {
                        foreach (var branch in floor.GeneratorUntiList)
                        {
                            bool bFlag = false;
                            // For pipe links, generator outlets are numbered from 0. LOCATION
                            // stays empty when the parent is not a generator.
                            int index = 0;
                            foreach (var cp in branch.connectPointList.OrderBy(o => o.headPoint.Y))
                            {
                                if (cp.Position == "entrance")
                                    continue;
                                if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                {
                                    strLocation = branch.UnitFlag + "_" + index;
                                    bFlag = true;
                                    break;
                                }
                                index++;
                            }
                            if (bFlag)
                            {
                                break;
                            }
                        }
                    }
                    a["LOCATION"] = strLocation;
                    a[strLengthColumnName] = waterPipe.PipingLength;
                    a["NELBOWS"] = waterPipe.ElbowPipe;
                    a["TYPE"] = 1;//type, 0表示正常的, 1表示内机组类型
                    DataSource.Rows.Add(a);

                }
                // Tank rows are made only for named tanks whose coil type is WaterBoxInside. The
                // tube data comes from HW_WaterPipeHelper by tank name, and a missing record means
                // no row.
                foreach (var waterTank in floor.WaterTankUnitList)
                {
                    if (string.IsNullOrWhiteSpace(waterTank.Name))
                        continue;

                    if (waterTank.CoilPipeType == WaterBoxType.WaterBoxInside)
                    {
                        var hw_waterpipe = AlteVan.HW_WaterPipeHelper.GetDataByWaterTankModel(waterTank.Name);
                        if (hw_waterpipe != null)
                        {
                            a = DataSource.NewRow();
                            a["FLOOR"] = floor.FloorId.ToString();
                            a["UNIT"] = waterTank.UnitId;
                            a["SIZE"] = hw_waterpipe.PipeModel;
                            a["LENGTH"] = ObjectExtensions.ToOutputUnit(waterTank.PipingLength, UnitCode.LengthUnit).ToString("F2")
                                + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);

                            string strLinkTo = string.Empty;

                            ConnectPoint cpnt = waterTank.connectPointList.Find(c => c.Position == "entrance");
                            if (cpnt != null)
                            {
                                if (cpnt.tailUnit != null)
                                {
                                    // As above, continuing here discards a row that was created
                                    // but not yet added.
                                    if (cpnt.tailUnit.tailPoint.IsEmpty) continue;
                                    strLinkTo = cpnt.tailUnit.conUnitName;
                                    if (strLinkTo == "odac") continue;
                                }
                            }
                            if (strLinkTo == "generator")
                            {
                                foreach (var branch in floor.GeneratorUntiList)
                                {
                                    bool bFlag = false;
                                    int index = 1;
                                    foreach (var cp in branch.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            a["LOCATION"] = branch.UnitFlag + "_" + index;
                                            bFlag = true;
                                            break;
                                        }
                                        index++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }
                            else if (strLinkTo == "waterPipeLink")
                            {
                                foreach (var branch in floor.WaterTankUnitList)
                                {
                                    if (waterTank.WaterPipeLinkUnit == null)
                                        continue;

                                    bool bFlag = false;
                                    int index = 1;
                                    foreach (var cp in waterTank.WaterPipeLinkUnit.connectPointList.OrderBy(o => o.headPoint.Y))
                                    {
                                        if (cp.Position == "entrance")
                                            continue;
                                        if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                        {
                                            a["LOCATION"] = waterTank.WaterPipeLinkUnit.UnitFlag + "_" + index;
                                            bFlag = true;
                                            break;
                                        }
                                        index++;
                                    }
                                    if (bFlag)
                                    {
                                        break;
                                    }
                                }
                            }

                            a[strLengthColumnName] = waterTank.PipingLength;
                            a["NELBOWS"] = waterTank.ElbowPipe;
                            a["TYPE"] = 1;//type, 0表示正常的, 1表示内机组类型
                            DataSource.Rows.Add(a);
                        }
                    }
                }

                // Floor-heating rows are made only for units with a Model. The tube data is looked
                // up by the first tank's name when that tank is named, and from GetHW_WaterPipeRow
                // otherwise. Both are fetched again for every unit.
                foreach (var radiant_floorheating in floor.RadiantFloorHeatingUnitList)
                {
                    if (string.IsNullOrWhiteSpace(radiant_floorheating.Model))
                        continue;


                    AlteVan.db5DataSet.HW_WaterPipeRow hw_waterpipe = null;
                    if (floor.WaterTankUnitList != null
                        && floor.WaterTankUnitList.Count() > 0
                        && !string.IsNullOrWhiteSpace(floor.WaterTankUnitList[0].Name))
                    {
                        hw_waterpipe = AlteVan.HW_WaterPipeHelper.GetDataByWaterTankModel(floor.WaterTankUnitList[0].Name);
                    }
                    else
                    {
                        hw_waterpipe = AlteVan.HW_WaterPipeHelper.GetHW_WaterPipeRow();
                    }

                    if (hw_waterpipe != null)
                    {
                        a = DataSource.NewRow();
                        a["FLOOR"] = floor.FloorId.ToString();
                        a["UNIT"] = radiant_floorheating.UnitId;
                        a["SIZE"] = hw_waterpipe.PipeModel;
                        a["LENGTH"] = ObjectExtensions.ToOutputUnit(radiant_floorheating.PipingLength, UnitCode.LengthUnit).ToString("F2")
                            + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);


                        string strLinkTo = string.Empty;

                        ConnectPoint cpnt = radiant_floorheating.connectPointList.Find(c => c.Position == "entrance");
                        if (cpnt != null)
                        {
                            if (cpnt.tailUnit != null)
                            {
                                if (cpnt.tailUnit.tailPoint.IsEmpty) continue;
                                strLinkTo = cpnt.tailUnit.conUnitName;
                                if (strLinkTo == "odac") continue;
                            }
                        }
                        if (strLinkTo == "generator")
                        {
                            foreach (var branch in floor.GeneratorUntiList)
                            {
                                bool bFlag = false;
                                int index = 1;
                                foreach (var cp in branch.connectPointList.OrderBy(o => o.headPoint.Y))
                                {
                                    if (cp.Position == "entrance")
                                        continue;
                                    if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                    {
                                        a["LOCATION"] = branch.UnitFlag + "_" + index;
                                        bFlag = true;
                                        break;
                                    }
                                    index++;
                                }
                                if (bFlag)
                                {
                                    break;
                                }
                            }
                        }
                        else if (strLinkTo == "waterPipeLink")
                        {
                            // Here every tank's pipe link is searched, so a floor-heating unit fed
                            // from any tank's link gets that link's UnitFlag and outlet number.
                            foreach (var branch in floor.WaterTankUnitList)
                            {
                                if (branch.WaterPipeLinkUnit == null)
                                    continue;

                                bool bFlag = false;
                                int index = 1;
                                foreach (var cp in branch.WaterPipeLinkUnit.connectPointList.OrderBy(o => o.headPoint.Y))
                                {
                                    if (cp.Position == "entrance")
                                        continue;
                                    if (cp.headPoint == cpnt.tailUnit.tailPoint)
                                    {
                                        a["LOCATION"] = branch.WaterPipeLinkUnit.UnitFlag + "_" + index;
                                        bFlag = true;
                                        break;
                                    }
                                    index++;
                                }
                                if (bFlag)
                                {
                                    break;
                                }
                            }
                        }
                        a[strLengthColumnName] = radiant_floorheating.PipingLength;
                        a["NELBOWS"] = radiant_floorheating.ElbowPipe;
                        a["TYPE"] = 1;//type, 0表示正常的, 1表示内机组类型
                        DataSource.Rows.Add(a);
                    }
                }
                #endregion
                // Only HeatPumpWater floors get the gas step-up for long runs, and it edits the
                // rows just built.
                if (floor.IsHeatPump == (int)FunType.HeatPumpWater)
                {
                    UpdatePipingDia(floor, DataSource);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while building rows is rethrown. Rows added before the failure stay
                // in DataSource.
                throw ex;
            }
        }

        /// <summary>
        /// Builds a short label for a unit from its first row: "SIZE(LENGTH)/(NELBOWS)", or only
        /// SIZE when LENGTH is empty, or an empty string when there is no row or no SIZE. Example:
        /// SIZE "Φ9.52/Φ15.9", LENGTH "12.00m" and NELBOWS "3" give "Φ9.52/Φ15.9(12.00m)/(3)".
        /// </summary>
        public static string GetPipingSizeAndLength(VALVAFEN.Room.Floor floor, string UnitId)
        {
            string PipingSize = string.Empty;
            // Creating the table here means a lookup before any refresh returns an empty string
            // instead of throwing.
            if (PipingHelper.DataSource == null)
            {
                IniDataSource();
            }
            DataRow[] drs = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}' ", floor.FloorId, UnitId));
            if (drs.Length > 0)
            {
                if (!string.IsNullOrEmpty(drs[0]["SIZE"].ToString()))
                {
                    if (!string.IsNullOrEmpty(drs[0]["LENGTH"].ToString()))
                    {
                        PipingSize = drs[0]["SIZE"].ToString() + "(" + drs[0]["LENGTH"].ToString() + ")";
                        PipingSize = PipingSize + "/(" + drs[0]["NELBOWS"].ToString() + ")";
                    }
                    else
                    {
                        PipingSize = drs[0]["SIZE"].ToString();
                    }
                }
            }
            return PipingSize;
        }
        /// <summary>
        /// Builds the label from the ViewSetting switches in the order name, size, length, elbows;
        /// proj is not read. With every switch off the result is empty even when a row exists,
        /// while a row without LENGTH returns SIZE alone whatever the switches say. Example with
        /// name and size on: "B1_2:  Φ9.52/Φ15.9".
        /// </summary>
        public static string GetPipingSizeAndLength(VALVAFEN.Project.ProjectInfo proj, VALVAFEN.Room.Floor floor, string UnitId)
        {
            string PipingSize = string.Empty;
            if (PipingHelper.DataSource == null)
            {
                IniDataSource();
            }
            DataRow[] drs = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}' ", floor.FloorId, UnitId));
            if (drs.Length > 0)
            {
                if (!string.IsNullOrEmpty(drs[0]["SIZE"].ToString()))
                {
                    if (!string.IsNullOrEmpty(drs[0]["LENGTH"].ToString()))
                    {
                        if (ViewSetting.PipingName)
                        {
                            PipingSize += drs[0]["LOCATION"].ToString() + ":  ";
                        }
                        if (ViewSetting.Diameter)
                        {
                            PipingSize += drs[0]["SIZE"].ToString();
                        }
                        if (ViewSetting.PipingLength)
                        {
                            PipingSize = PipingSize + "(" + drs[0]["LENGTH"].ToString() + ")";
                        }
                        if (ViewSetting.Elbows)
                        {

                            PipingSize = PipingSize + "  (" + drs[0]["NELBOWS"].ToString() + ")";
                        }

                    }
                    else
                    {
                        PipingSize = drs[0]["SIZE"].ToString();
                    }
                }
            }
            return PipingSize;
        }
        /// <summary>
        /// Reports whether the floor has any row for the unit. The LINKTO-filtered query runs
        /// first, but the fallback without LINKTO makes the answer the same as testing the unit
        /// alone. proj is not read.
        /// </summary>
        public static bool GetPipingRight(VALVAFEN.Project.ProjectInfo proj, VALVAFEN.Room.Floor floor, string UnitId, string cpEntrance)
        {
            if (PipingHelper.DataSource == null)
            {
                IniDataSource();
            }
            DataRow[] drs = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}'  and LINKTO='{2}'", floor.FloorId, UnitId, cpEntrance));
            if (drs.Length == 0)
                drs = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}'", floor.FloorId, UnitId));
            if (drs.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the same label as the overload above, but prefers the row whose LINKTO equals
        /// cpEntrance, so a generator or branchG with two rows shows its "entrance_second" row when
        /// asked for it. Any other value, or a missing row, falls back to the unit's first row.
        /// Rows with an empty LINKTO never match the first query.
        /// </summary>
        public static string GetPipingSizeAndLength(VALVAFEN.Project.ProjectInfo proj, VALVAFEN.Room.Floor floor, string UnitId, string cpEntrance)
        {
            string PipingSize = string.Empty;
            if (PipingHelper.DataSource == null)
            {
                IniDataSource();
            }
            DataRow[] drs = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}'  and LINKTO='{2}'", floor.FloorId, UnitId, cpEntrance));
            if (drs.Length == 0)
                drs = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}'", floor.FloorId, UnitId));
            if (drs.Length > 0)
            {
                if (!string.IsNullOrEmpty(drs[0]["SIZE"].ToString()))
                {
                    if (!string.IsNullOrEmpty(drs[0]["LENGTH"].ToString()))
                    {
                        if (ViewSetting.PipingName)
                        {
                            PipingSize += drs[0]["LOCATION"].ToString() + ":  ";
                        }
                        if (ViewSetting.Diameter)
                        {
                            PipingSize += drs[0]["SIZE"].ToString();
                        }
                        if (ViewSetting.PipingLength)
                        {
                            PipingSize = PipingSize + "(" + drs[0]["LENGTH"].ToString() + ")";
                        }
                        if (ViewSetting.Elbows)
                        {

                            PipingSize = PipingSize + "  (" + drs[0]["NELBOWS"].ToString() + ")";
                        }

                    }
                    else
                    {
                        PipingSize = drs[0]["SIZE"].ToString();
                    }
                }
            }
            return PipingSize;
        }

        /// <summary>
        /// Returns LOCATION of the unit's first row, or an empty string when there is no row or the
        /// cell is empty.
        /// </summary>
        public static string GetPipingInfo(VALVAFEN.Room.Floor floor, string UnitId)
        {
            string Info = string.Empty;
            if (PipingHelper.DataSource == null)
            {
                IniDataSource();
            }
            DataRow[] drs = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}'", floor.FloorId, UnitId));
            if (drs.Length > 0)
            {
                if (!string.IsNullOrEmpty(drs[0]["LOCATION"].ToString()))
                {
                    Info = drs[0]["LOCATION"].ToString();
                }
            }
            return Info;
        }
        /// <summary>
        /// Returns a copy: Clone gives the same columns with no rows, and ImportRow copies each row
        /// of the floor. Changes to the result therefore never reach DataSource.
        /// </summary>
        public static DataTable GetPipingSizeAndLength(VALVAFEN.Room.Floor floor)
        {
            DataTable PipingSizeDt = new DataTable();
            if (PipingHelper.DataSource == null)
            {
                IniDataSource();
            }
            PipingSizeDt = PipingHelper.DataSource.Clone();
            DataRow[] drs = DataSource.Select(string.Format("FLOOR = '{0}'", floor.FloorId));
            foreach (DataRow dr in drs)
            {
                PipingSizeDt.ImportRow(dr);
            }
            return PipingSizeDt;
        }


        /// <summary>
        /// Returns the live row from DataSource, or null. Writing to it changes the shared table
        /// directly, unlike the copy above.
        /// </summary>
        public static DataRow GetPipingDataRowInfo(VALVAFEN.Room.Floor floor, string UnitId)
        {

            DataRow row = null;
            if (PipingHelper.DataSource == null)
            {
                IniDataSource();
            }
            DataRow[] drs = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}'", floor.FloorId, UnitId));
            if (drs.Length > 0)
            {
                row = drs[0];
            }
            return row;
        }



        #region 管径与当量长度计算
        /// <summary>
        /// Returns the first unit in FloorAllUnitList that owns a connect point whose joined tail
        /// point equals p, or null when none does. The unit found is the one on the other end of a
        /// joint at p.
        /// </summary>
        private static BaseUnit GetUnitByPoint(Floor floor, System.Drawing.Point p)
        {
            foreach (BaseUnit unit in floor.FloorAllUnitList)
            {
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.tailUnit != null && cp.tailUnit.tailPoint == p)
                    {
                        return unit;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Picks the first branch unit, in list order, that has a head point equal to a tail point
        /// of the first translator's points when the floor has translators, or of the first odac's
        /// points otherwise. Returns null when none matches. ODACUnitList must not be empty,
        /// because its first entry is read before the loop.
        /// </summary>
        private static BaseUnit GetFirstBranchUnit(Floor floor)
        {
            ODACUnit startodac = floor.ODACUnitList[0];
            foreach (BranchUnit unit in floor.BranchUnitList)
            {
                if (floor.TranslatorUnitList != null
                    && floor.TranslatorUnitList.Count > 0)
                {
                    foreach (ConnectPoint cp in floor.TranslatorUnitList[0].connectPointList)
                    {
                        foreach (ConnectPoint cp2 in unit.connectPointList)
                        {
                            if (cp.tailUnit != null && cp.tailUnit.tailPoint == cp2.headPoint)
                            {
                                return unit as BaseUnit;
                            }
                        }
                    }
                }
                else
                {
                    foreach (ConnectPoint cp in startodac.connectPointList)
                    {
                        foreach (ConnectPoint cp2 in unit.connectPointList)
                        {
                            if (cp.tailUnit != null && cp.tailUnit.tailPoint == cp2.headPoint)
                            {
                                return unit as BaseUnit;
                            }
                        }
                    }
                }


            }
            return null;
        }

        /// <summary>
        /// Walks upward from StartUnit. For each "entrance" point it finds the unit joined at that
        /// point's head and, unless it is EndUnit, appends it once to the static returnList and
        /// continues from it. The walk stops at EndUnit, which is never added, or when no unit is
        /// found. The caller must prepare returnList first.
        /// </summary>
        private static void GetIdusToUnit(Floor floor, BaseUnit StartUnit, BaseUnit EndUnit)
        {
            List<BaseUnit> allUnit = floor.FloorAllUnitList;
            foreach (ConnectPoint cp in StartUnit.connectPointList)
            {
                if (cp.Position == "entrance")
                {
                    BaseUnit newUnit = GetUnitByPoint(floor, cp.headPoint);
                    if (newUnit != null)
                    {
                        if (newUnit.UnitId != EndUnit.UnitId)
                        {
                            if (!returnList.Contains(newUnit)) returnList.Add(newUnit);
                            GetIdusToUnit(floor, newUnit, EndUnit);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared between GetIdusToUnit and GetPipingLength. GetPipingLength replaces it with a
        /// fresh list for each idac, and the walk fills that list.
        /// </summary>
        private static List<BaseUnit> returnList = new List<BaseUnit>();

        /// <summary>
        /// Collects, for every idac, the chain of units from it up to the first branch unit, and
        /// keeps the chains whose summed PipingLength exceeds 30 after ToConstConvert. Example:
        /// idac 12 + branch 10 + branch 9 = 31 is kept, while 12 + 10 = 22 is not. Without a first
        /// branch unit the result is empty.
        /// </summary>
        private static List<List<BaseUnit>> GetPipingLength(Floor floor)
        {
            double Count = 0;
            List<List<BaseUnit>> listAll = new List<List<BaseUnit>>();
            returnList.Clear();
            //获取所有单位
            List<BaseUnit> allUnit = floor.FloorAllUnitList;
            //获取第一个分支单位
            BaseUnit firstBranchUnit = GetFirstBranchUnit(floor);
            if (firstBranchUnit != null)
            {
                // idacs are chosen by UnitName "idac" from every unit on the floor.
                List<BaseUnit> idacList = allUnit.Where(o => o.UnitName == "idac").ToList();
                List<List<BaseUnit>> IdacToListAll = new List<List<BaseUnit>>();
                foreach (BaseUnit fromUnit in idacList)
                {
                    var startUnit = fromUnit;
                    var endUnit = firstBranchUnit;

                    // A fresh list for each idac keeps every stored chain separate. Adding the
                    // idac first means its own length is counted.
                    returnList = new List<BaseUnit>();
                    returnList.Add(startUnit);
                    GetIdusToUnit(floor, startUnit, endUnit);
                    IdacToListAll.Add(returnList);


                }
                foreach (List<BaseUnit> bb in IdacToListAll)
                {
                    Count = 0;
                    foreach (BaseUnit units in bb)
                    {
                        var startUnit = units;
                        Count += startUnit.PipingLength;
                    }
                    if (Count > 30.ToConstConvert(UnitCode.LengthUnit))
                    {
                        listAll.Add(bb);
                    }
                    // Writes each chain's total to the console.
                    Console.WriteLine("*****" + Count);

                }


            }
            return listAll;
        }
        /// <summary>
        /// Moves GASLOW one step up the diameter ladder for every row of each unit on a long chain,
        /// handling each unit once. Example: 15.9 becomes 19.05, while 44.5 (the last step) and any
        /// value not on the ladder stay as they are. SIZE is rebuilt as liquid plus the new gas,
        /// which drops any third part.
        /// </summary>
        public static void UpdatePipingDia(Floor floor, DataTable PipingDt)
        {
            double[] size = { 9.52, 12.7, 15.9, 19.05, 22.2, 25.4, 28.6, 31.8, 38.1, 41.3, 44.5 };
            List<List<BaseUnit>> listAll = GetPipingLength(floor);
            List<Guid> unitIdList = new List<Guid>();
            foreach (List<BaseUnit> bb in listAll)
            {
                foreach (BaseUnit unit in bb)
                {
                    if (unitIdList.Contains(unit.UnitId))
                    {
                        continue;
                    }
                    unitIdList.Add(unit.UnitId);
                    // Rows are matched by UNIT equal to the Guid's text, so "O_n" rows and the
                    // main odus row are never touched. A unit with two rows has both stepped.
                    DataRow[] drs = PipingDt.Select("UNIT='{0}'".FormatWith(unit.UnitId));
                    if (drs.Length > 0)
                    {
                        foreach (DataRow dr in drs)
                        {
                            // The loop stops one short of the end so that i + 1 stays in range. A
                            // value equal to the last entry is never matched and is left as it is.
                            for (int i = 0; i < size.Length - 1; i++)
                            {
                                // The comparison is an exact double comparison, so the stored
                                // value must equal a ladder entry exactly after ConvertDouble.
                                if (Utiltity.ConvertDouble(dr["GASLOW"]) == size[i])
                                {
                                    dr["GASLOW"] = size[i + 1];
                                    dr["SIZE"] = strGJ + ObjectExtensions.ToDimensionOutputUnit(dr[strLiquidColumnName], UnitCode.DimensionUnit) + strGJSPLIT + strGJ + ObjectExtensions.ToDimensionOutputUnit(dr["GASLOW"], UnitCode.DimensionUnit);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads a capacity from a model name. The text before the first "/" is cut down to its
        /// digits. Names containing "(U)" use that number directly, divided by 3.412 unless AREA is
        /// "2". Other names use the number divided by 10, multiplied by 3.412 when AREA is "2".
        /// Example: "X56/Y" gives 5.6, or 19.1072 with AREA "2". Digits anywhere before the slash
        /// are joined, so "A2B80" reads as 280 and gives 28.
        /// </summary>
        public static double GetUnitCap(string strName)
        {
            double Kw = 0;

            // A null or empty name gives 0.
            if (string.IsNullOrEmpty(strName)) return Kw;
            int slashIndex = strName.IndexOf('/');
            string modelCode = slashIndex >= 0 ? strName.Remove(slashIndex) : strName;
            modelCode = Regex.Replace(modelCode, "[^0-9]+", "");
            // The "(U)" test looks at the whole trimmed name, including text after the slash,
            // while the digits come only from the part before it.
            if (strName.Trim().Contains("(U)"))
            {
                Kw = Utiltity.ConvertDouble(modelCode);
                if (LocalSetting.SettingPar.AREA != "2")
                {
                    Kw = Kw / 3.412;
                }
            }
            else
            {
                Kw = Utiltity.ConvertDouble(modelCode) / 10.0;
                if (LocalSetting.SettingPar.AREA == "2")
                {
                    Kw = Kw * 3.412;
                }
            }

            return Kw;
        }

        /// <summary>
        /// 根据机型获取制冷制热
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static double GetUnitCapWithoutConvert(string strName)
        {
            // Uses the same digit extraction as GetUnitCap with no division and no area factor, so
            // "XYZ125/4" gives 125.
            double Kw = 0;

            if (string.IsNullOrEmpty(strName)) return Kw;
            int slashIndex = strName.IndexOf('/');
            string modelCode = slashIndex >= 0 ? strName.Remove(slashIndex) : strName;
            modelCode = Regex.Replace(modelCode, "[^0-9]+", "");
            Kw = Utiltity.ConvertDouble(modelCode);
            return Kw;
        }
    }
}
