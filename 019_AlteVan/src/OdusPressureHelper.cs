/*
 * Handles outdoor static-pressure rows through one shared adapter: the whole table, all rows as a
 * list, the rows for one outdoor model, and insert, update and delete.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机静压表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class OdusPressureHelper
    {
        private static readonly OdusPressureTableAdapter adapter = new OdusPressureTableAdapter();

        public static db5DataSet.OdusPressureDataTable AllData()
        {
            return adapter.GetData();
        }

        public static List<db5DataSet.OdusPressureRow> GetSeriesPressure()
        {
            return adapter.GetData().ToList();
        }

        public static List<db5DataSet.OdusPressureRow> GetData(string odusModel)
        {
            // Exact match on OdusModel; no match gives an empty list.
            return adapter.GetData().Where(p => p.OdusModel == odusModel).ToList();
        }

        public static bool AddData(int id, string series, string odusModel, string pressureOptional, string description, bool isRecommend)
        {
            // The id is passed straight to Insert as its first value. The result is true only when
            // Insert reports a written row.
            return adapter.Insert(id, series, odusModel, pressureOptional, description, isRecommend) > 0;
        }

        public static bool update(DataRow row)
        {
            return adapter.Update(row) > 0;
        }

        public static bool Delete(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

    }
}
