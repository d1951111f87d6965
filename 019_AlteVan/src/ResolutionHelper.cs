/*
 * Builds the catalogue of selectable equipment categories for one area and function type, packaged
 * as a Resolution object. A lazily created shared instance serves the calls, and GetResolutions
 * reads the first Resolution row and fills its lists by calling the per-category methods. Most of
 * those methods call GetIds to turn the enabled display-series rows for a type code, area and
 * function type into a comma-separated id list. They then select the matching displayed rows from
 * an indoor-serial, branch-sort or mode-converter table and copy their columns into typed items.
 * The static IsOpen switch is shared by every id-based lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using IxdaRa;
using VALVAFEN.Common;
using IxdaRa.machine;

namespace AlteVan
{
    /// <summary>
    /// 分辨率帮助类
    /// </summary>
    public class ResolutionHelper
    {
        /// <summary>
        /// ResolutionHelper instance
        /// </summary>
        private static ResolutionHelper _instance;
        private bool isOpenSeries = true;

        /// <summary>
        /// 构造方法
        /// </summary>
        private ResolutionHelper() { }

        /// <summary>
        /// Read by GetIds on every call; setting it to false makes GetIds return an empty string,
        /// so every id-based list (indoor, branch, translator, generator, mode convert) comes back
        /// empty while water tank and floor heating lists are unaffected.
        /// </summary>
        public static bool IsOpen = true;

        /// <summary>
        /// ResolutionHelper实例化对象
        /// </summary>
        /// <returns></returns>
        public static ResolutionHelper GetInstance()
        {
            // Creates the instance on first request only; there is no locking, so two threads
            // calling at the same moment could each construct one.
            if (_instance == null)
                _instance = new ResolutionHelper();
            return _instance;
        }

        /// <summary>
        /// 查找代
        /// </summary>
        /// <returns></returns>
        private List<int> _getGenerations()
        {
            // Always yields a single generation, 1, matching the Generation value hard-coded on
            // every branch, translator, generator and mode-convert item below.
            return new List<int>() { 1 };
        }

        /// <summary>
        /// 查找ids
        /// </summary>
        /// <param name="type"></param>
        /// <param name="areaId"></param>
        /// <param name="funType"></param>
        /// <returns></returns>
        public string GetIds(int type, int areaId, int funType)
        {
            // Returning empty here is what the callers test with IsNullOrWhiteSpace to
            // short-circuit to an empty list.
            if (!IsOpen)
                return string.Empty;
            // The display-series table is the lookup that maps a type code (1, 2, 3, 4, 6, 9, 10,
            // 12 in this class) plus area and function type to the SeriesId values that should be
            // offered.
            DataTable dtData = DisplaySeriesHelper.Getdata();
            StringBuilder ids = new StringBuilder();
            // All three numbers are written into the filter as integers, and only rows whose
            // IsEnabled column compares equal to the text 'True' are kept.
            DataRow[] rows = dtData.Select(string.Format("Type={0} and areaId={1} and FunType={2} and IsEnabled='True' ", type,areaId,funType));
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow dr = rows[i];
                // A comma goes before every id except the first, so rows with SeriesId 3, 7 and 12
                // give "3,7,12", ready to drop into an "Id in(...)" filter; no matching rows give
                // an empty string.
                if (i > 0)
                {
                    ids.Append(",");
                }
                ids.Append(dr["SeriesId"].ToString());
            }
            return ids.ToString();
        }

        /// <summary>
        /// 根据条件查找Resolution
        /// </summary>
        /// <param name="waterHeaterType">1:热水器 2:地热</param>
        /// <param name="frequency">50:工频</param>
        /// <param name="areaId"></param>
        /// <param name="funType"></param>
        /// <returns></returns>
        public List<Resolution> GetResolutions(int waterHeaterType, string frequency, int areaId, int funType)
        {
            // The list holds at most one Resolution, and it stays empty when the Resolution table
            // has no rows.
            List<Resolution> items = new List<Resolution>();

            //reso
            AlteVan.db5DataSetTableAdapters.ResolutionTableAdapter resoAdapter = new AlteVan.db5DataSetTableAdapters.ResolutionTableAdapter();
            var dataTable = resoAdapter.GetData();
            if (dataTable.Rows.Count > 0)
            {
                // Only the first Resolution row is used; any further rows are ignored.
                DataRow dr = dataTable.Rows[0];
                Resolution sort = new Resolution();
                // int.Parse throws if the Id column is empty or not numeric.
                sort.ID = int.Parse(dr["Id"].ToString());
                sort.Level = dr["Level"].ToString();

                try
                {
                    // Indoor series (type 6) and the two branch categories (types 1 and 2) are
                    // filled for every function type.
                    sort.IndoorSorts = GetIndoorSerial(waterHeaterType, frequency, areaId, funType);
                    sort.BranchYSorts = GetBranch(areaId, funType, "1");
                    sort.BranchTSorts = GetBranch(areaId, funType, "2");

                    // Function type 4 adds branch type 3, translators (9), generators (10) and
                    // water pipe links (12), plus tank and floor-heating lists chosen by
                    // waterHeaterType.
                    if (funType == 4)
                    {
                        sort.BranchGSorts = GetBranch(areaId, funType, "3");

                        //translator
                        sort.TranslatorSorts = GetTranslator(areaId, funType, "9");

                        //generator
                        sort.Generators = GetGenerator(areaId, funType, "10");

                        //类型12为连接补水管，水箱和地暖按条件添加
                        sort.WaterPipeLinkSorts = GetBranch(areaId, funType, "12");
                        // waterHeaterType 1 adds only the tank list, 2 adds only floor heating,
                        // and any other value, such as 0 or 3, adds both.
                        if(waterHeaterType == 1)//加水箱
                        {
                            sort.WaterTankSorts = GetWaterTank();
                        }
                        else if (waterHeaterType == 2)//只加地暖机
                        {
                            sort.RadiantFloorHeatingSorts = GetRadiantFloorHeating();
                        }
                        else //都加
                        {
                            sort.WaterTankSorts = GetWaterTank();
                            sort.RadiantFloorHeatingSorts = GetRadiantFloorHeating();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // Mode converters are added only for function type 3, outside the try block, so
                // any exception from GetModeConvert propagates directly.
                if (funType == 3)
                    //ModeConver
                    sort.ModeConvertSorts = GetModeConvert(areaId, funType);

                // The Resolution is added even when every category list came back empty.
                items.Add(sort);
            }
            return items;
        }

        /// <summary>
        /// 类型:6
        /// </summary>
        /// <param name="areaId"></param>
        /// <param name="funType"></param>
        /// <returns></returns>
        public List<IndoorSerial> GetIndoorSerial(int waterHeaterType, string frequency, int areaId, int funType)
        {
            DataRow[] rows = null;
            List<IndoorSerial> items = new List<IndoorSerial>();
            try
            {
                //获取所有的室内机序列名
                DataTable dataTable = IndoorSerialManager.GetIndoorSerial();

                // Type code 6 picks the indoor series entries configured for this area and
                // function type.
                string ids = GetIds(6, areaId, funType);
                if (string.IsNullOrWhiteSpace(ids))
                    return items;
                if (ids != string.Empty)
                {
                    // For ids "3,7" the filter starts as "Id in(3,7) and IsDisPlay = 1  and
                    // Level=1 and Id <> 20", so only displayed level-1 rows are kept and id 20 is
                    // always dropped.
                    string filter = string.Format("Id in({0}) and IsDisPlay = 1  and Level=1", ids);
                    filter += " and Id <> 20";

                    // The two exclusions are checked independently, so both can apply. A
                    // non-numeric frequency makes int.Parse throw a FormatException. A null
                    // frequency skips straight to the water-heater check.
                    if (frequency != null && int.Parse(frequency) == 50)//工频时去除变频盒
                    {
                        filter += " and Id<>15";
                    }
                    if (waterHeaterType == 2)//地热时去除新风主机
                    {
                        filter += " and Id <> 19";
                    }
                    // With frequency "50" and waterHeaterType 2 the filter ends "... and Id <> 20
                    // and Id<>15 and Id <> 19".
                    rows = dataTable.Select(filter);
                }
                foreach (DataRow dr in rows)
                {
                    IndoorSerial item = new IndoorSerial();
                    // ID and Series_Model are both taken from the ID column, one parsed to int and
                    // one kept as text.
                    item.ID = int.Parse(dr["ID"].ToString());
                    item.ImgName = dr["ImageName"].ToString();
                    item.Level = dr["Level"].ToString();
                    item.Serial = dr["Serial"].ToString();
                    item.SubSerial = dr["SubSerial"].ToString();
                    item.SubSerialEN = dr["SubSerialEN"].ToString();
                    item.lang_id = dr["lang_id"].ToString();
                    // A DataRow indexer gives DBNull rather than null for a missing value, and
                    // DBNull converts to an empty string, so Remark ends up empty either way.
                    item.Remark = dr["Remark"] == null ? "" : dr["Remark"].ToString();
                    // An empty DisplayOrder gives 0; any other text is passed to
                    // Utiltity.ConvertInt.
                    item.DisplayOrder = ((dr["DisplayOrder"] != null) && dr["DisplayOrder"].ToString().Length != 0)
                                            ? Utiltity.ConvertInt(dr["DisplayOrder"].ToString())
                                            : 0;
                    item.Series_Model = dr["ID"].ToString();
                    items.Add(item);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return items;
        }

        /// <summary>
        /// 类型:1 2 
        /// </summary>
        /// <param name="areaId"></param>
        /// <param name="funType"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<BranchSort> GetBranch(int areaId, int funType, string type)
        {
            List<BranchSort> items = new List<BranchSort>();
            AlteVan.db5DataSetTableAdapters.BranchSortTableAdapter ta = new AlteVan.db5DataSetTableAdapters.BranchSortTableAdapter();
            // The type code arrives as a string and is parsed here, so a non-numeric type throws a
            // FormatException before any query runs.
            string ids = GetIds(int.Parse(type), areaId, funType);
            if (string.IsNullOrWhiteSpace(ids))
                return items;
            DataRow[] rows = null;
            if (ids != string.Empty)
            {
                // Only rows whose Id is in the configured list and whose IsDisPlay is 1 are kept;
                // the full branch table is loaded and then filtered in memory.
                rows = ta.GetData().Select(string.Format("Id in({0})  and  IsDisPlay=1", ids));
            }

            if (rows != null)
            {
                foreach (DataRow row in rows)
                {
                    BranchSort item = new BranchSort();
                    item.ID = int.Parse(row["ID"].ToString());
                    item.Level = row["Level"].ToString();
                    item.SortCN = row["SortCN"].ToString();
                    item.Sort = row["Sort"].ToString();
                    item.SortEN = row["SortEN"].ToString();
                    item.ImgName = row["ImageName"].ToString();
                    // Generation is fixed at 1 for every branch item, whatever the row contains.
                    item.Generation = 1;
                    item.DisplayOrder = ((row["DisplayOrder"] != null) && row["DisplayOrder"].ToString().Length != 0)
                                            ? Utiltity.ConvertInt(row["DisplayOrder"].ToString())
                                            : 0;
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// 类型:9
        /// </summary>
        /// <param name="areaId"></param>
        /// <param name="funType"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<TranslatorSort> GetTranslator(int areaId, int funType, string type)
        {
            List<TranslatorSort> items = new List<TranslatorSort>();
            AlteVan.db5DataSetTableAdapters.BranchSortTableAdapter ta = new AlteVan.db5DataSetTableAdapters.BranchSortTableAdapter();
            // Translators are read from the same branch-sort table as GetBranch, selected by the
            // ids configured under type code 9.
            string ids = GetIds(int.Parse(type), areaId, funType);
            if (string.IsNullOrWhiteSpace(ids))
                return items;
            DataRow[] rows = null;
            if (ids != string.Empty)
            {
                rows = ta.GetData().Select(string.Format("Id in({0})   and  IsDisPlay=1", ids));
            }
            // rows is always assigned here, because an empty id list already returned above.
            foreach (DataRow row in rows)
            {
                TranslatorSort item = new TranslatorSort();
                item.ID = int.Parse(row["ID"].ToString());
                item.Level = row["Level"].ToString();
                item.SortCN = row["SortCN"].ToString();
                item.Sort = row["Sort"].ToString();
                item.SortEN = row["SortEN"].ToString();
                item.ImgName = row["ImageName"].ToString();
                item.Generation = 1;
                item.DisplayOrder = ((row["DisplayOrder"] != null) && row["DisplayOrder"].ToString().Length != 0)
                                        ? Utiltity.ConvertInt(row["DisplayOrder"].ToString())
                                        : 0;
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// 类型:10
        /// </summary>
        /// <param name="areaId"></param>
        /// <param name="funType"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<GeneratorSort> GetGenerator(int areaId, int funType, string type)
        {
            List<GeneratorSort> items = new List<GeneratorSort>();
            AlteVan.db5DataSetTableAdapters.BranchSortTableAdapter ta = new AlteVan.db5DataSetTableAdapters.BranchSortTableAdapter();
            // Generators also come from the branch-sort table, selected by the ids configured
            // under type code 10; only the item type differs from GetTranslator.
            string ids = GetIds(int.Parse(type), areaId, funType);
            if (string.IsNullOrWhiteSpace(ids))
                return items;
            DataRow[] rows = null;
            if (ids != string.Empty)
            {
                rows = ta.GetData().Select(string.Format("Id in({0})  and  IsDisPlay=1", ids));
            }
            foreach (DataRow row in rows)
            {
                GeneratorSort item = new GeneratorSort();
                item.ID = int.Parse(row["ID"].ToString());
                item.Level = row["Level"].ToString();
                item.SortCN = row["SortCN"].ToString();
                item.Sort = row["Sort"].ToString();
                item.SortEN = row["SortEN"].ToString();
                item.ImgName = row["ImageName"].ToString();
                item.Generation = 1;
                item.DisplayOrder = ((row["DisplayOrder"] != null) && row["DisplayOrder"].ToString().Length != 0)
                                        ? Utiltity.ConvertInt(row["DisplayOrder"].ToString())
                                        : 0;
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// 水箱
        /// </summary>
        /// <returns></returns>
        public List<WaterTankSort> GetWaterTank()
        {
            List<WaterTankSort> items = new List<WaterTankSort>();
            DataTable dataTable = IndoorSerialManager.GetIndoorSerial();
            // Tanks are matched by Serial alone, so the result does not depend on area, function
            // type, IsOpen or the display flag.
            DataRow[] rows = dataTable.Select(string.Format("Serial='{0}'", "WaterIn"));
            foreach (DataRow dr in rows)
            {
                WaterTankSort item = new WaterTankSort();
                item.ID = int.Parse(dr["ID"].ToString());
                item.ImgName = dr["ImageName"].ToString();
                item.Level = dr["Level"].ToString();
                item.Serial = dr["Serial"].ToString();
                item.SubSerial = dr["SubSerial"].ToString();
                item.SubSerialEN = dr["SubSerialEN"].ToString();
                item.Remark = dr["Remark"] == null ? "" : dr["Remark"].ToString();
                item.DisplayOrder = ((dr["DisplayOrder"] != null) && dr["DisplayOrder"].ToString().Length != 0)
                                        ? Utiltity.ConvertInt(dr["DisplayOrder"].ToString())
                                        : 0;
                items.Add(item);
            }
            return items;
        }

        public List<RadiantFloorHeatingSort> GetRadiantFloorHeating()
        {
            List<RadiantFloorHeatingSort> items = new List<RadiantFloorHeatingSort>();
            DataTable dataTable = IndoorSerialManager.GetIndoorSerial();
            // Same lookup as GetWaterTank, but for rows whose Serial is FloorHeating.
            DataRow[] rows = dataTable.Select(string.Format("Serial='{0}'", "FloorHeating"));
            foreach (DataRow dr in rows)
            {
                RadiantFloorHeatingSort item = new RadiantFloorHeatingSort();
                item.ID = int.Parse(dr["ID"].ToString());
                item.ImgName = dr["ImageName"].ToString();
                item.Level = dr["Level"].ToString();
                item.Serial = dr["Serial"].ToString();
                item.SubSerial = dr["SubSerial"].ToString();
                item.SubSerialEN = dr["SubSerialEN"].ToString();
                item.Remark = dr["Remark"] == null ? "" : dr["Remark"].ToString();
                item.DisplayOrder = ((dr["DisplayOrder"] != null) && dr["DisplayOrder"].ToString().Length != 0)
                                        ? Utiltity.ConvertInt(dr["DisplayOrder"].ToString())
                                        : 0;
                items.Add(item);
            }
            return items;
        }

        public List<ModeConvertSort> GetModeConvert(int areaId, int funType)
        {
            List<ModeConvertSort> items = new List<ModeConvertSort>();
            AlteVan.db5DataSetTableAdapters.ModeConverterSortTableAdapter ta = new AlteVan.db5DataSetTableAdapters.ModeConverterSortTableAdapter();
            // This first selection of all displayed rows is replaced below, because an empty id
            // list returns early and a non-empty one re-queries the table.
            DataRow[] rows = ta.GetData().Select("IsDisPlay=1");
            // Mode converters use type code 4 in the display-series table, while function type 3
            // is the one that triggers this call from GetResolutions.
            string ids = GetIds(4, areaId, funType);
            if (string.IsNullOrWhiteSpace(ids))
                return items;
            if (ids != string.Empty)
            {
                // The table adapter is queried a second time here, and only displayed rows whose
                // Id is in the configured list are kept.
                rows = ta.GetData().Select(string.Format("Id in({0}) and IsDisPlay=1", ids));
            }

            foreach (DataRow row in rows)
            {
                ModeConvertSort item = new ModeConvertSort();
                item.ID = int.Parse(row["ID"].ToString());
                item.Level = row["Level"].ToString();
                item.Sort = row["Sort"].ToString();
                item.SortEN = row["SortEN"].ToString();
                item.ImgName = row["ImageName"].ToString();
                // SplitCount must hold an integer; int.Parse throws on an empty or non-numeric
                // value.
                item.SplitCount = int.Parse(row["SplitCount"].ToString()); ;
                item.Generation = 1;
                item.DisplayOrder = ((row["DisplayOrder"] != null) && row["DisplayOrder"].ToString().Length != 0)
                                        ? Utiltity.ConvertInt(row["DisplayOrder"].ToString())
                                        : 0;
                items.Add(item);
            }
            return items;
        }
    }
}
