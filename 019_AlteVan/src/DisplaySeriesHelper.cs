/*
 * Reads and edits which areas and function types a product series is shown for, keyed by series ID
 * and type.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 系列显示设置表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class DisplaySeriesHelper
    {
        private static readonly DisplaySeriesTableAdapter adapter = new DisplaySeriesTableAdapter();

        public static db5DataSet.DisplaySeriesDataTable Getdata()
        {
            return adapter.GetData();
        }

        public static List<db5DataSet.DisplaySeriesRow> GetListByseriesID(int seriesId, int type)
        {
            return adapter.GetData().Where(p => p.SeriesId == seriesId && p.Type == type).ToList();
        }

        public static bool DeletBySeriesID(int seriesId, int type)
        {
            // Success is affected rows >= 0, so deleting a series that has no rows still reports
            // true.
            return adapter.DeleteBySeriesID(seriesId, type) >= 0;
        }

        public static bool addToDb(int type, int seriesId, int areaId, int funType, bool isEnabled)
        {
            return adapter.Insert(type, seriesId, areaId, funType, isEnabled) > 0;
        }
    }
}
