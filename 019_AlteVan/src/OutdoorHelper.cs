/*
 * Reads the outdoor-series table, keyed by Outdoor_ID, for lists, an area filter and single-field
 * lookups. The model-selection part of this class uses the series name and IsStandard lookups.
 * Each call reloads the table through the shared adapter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机系列（Outdoor）表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public partial class OutdoorHelper
    {
        /// <summary>
        /// Shared by both parts of this partial class.
        /// </summary>
        private static readonly OutdoorTableAdapter adapter = new OutdoorTableAdapter();

        public static db5DataSet.OutdoorDataTable GetList()
        {
            return adapter.GetData();
        }

        public static List<db5DataSet.OutdoorRow> GetOutdoorRowList()
        {
            return adapter.GetData().OrderBy(p => p.DisplayOrder).ToList();
        }

        public static DataTable GetDataByArealId(int areaId)
        {
            DataTable table = adapter.GetData();
            // Clone copies only the schema, so the matching rows are imported into an empty table
            // with the same columns.
            DataTable result = table.Clone();
            // Builds a DataTable.Select expression: areaId 3 gives "AreaID=3", and the rows come
            // back sorted by DisplayOrder.
            foreach (DataRow row in table.Select("AreaID=" + areaId, "DisplayOrder"))
                result.ImportRow(row);
            return result;
        }

        public static int GetIsStandardByOutdoorID(int outdoorId)
        {
            db5DataSet.OutdoorRow row = adapter.GetData().FirstOrDefault(p => p.Outdoor_ID == outdoorId);
            // An unknown id gives 0.
            return row == null ? 0 : row.IsStandard;
        }

        /// <summary>
        /// 系列对应的室外机 SeriesName；没有时为空串
        /// </summary>
        public static string GetOdusSeriesByOutdoorId(int outdoorId)
        {
            db5DataSet.OutdoorRow row = adapter.GetData().FirstOrDefault(p => p.Outdoor_ID == outdoorId);
            // This value is matched against odus SeriesName in GetOutdoorsForModelSelecting.
            return row == null ? string.Empty : row.OdusSeries;
        }

        public static string GetOdusSeriesNameByOutdoorId(int outdoorId)
        {
            db5DataSet.OutdoorRow row = adapter.GetData().FirstOrDefault(p => p.Outdoor_ID == outdoorId);
            // Reads the series' English name; an unknown id gives an empty string.
            return row == null ? string.Empty : row.Name_English;
        }

    }
}
