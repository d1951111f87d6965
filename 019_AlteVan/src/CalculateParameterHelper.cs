/*
 * Wraps the calculation-parameter table adapter. It reads the whole table, or the rows matching a
 * DataTable.Select filter string, and inserts, updates or deletes single rows. Each write reports
 * success as affected rows > 0.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 负荷计算参数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class CalculateParameterHelper
    {
        private static readonly CalculateParameterTableAdapter adapter = new CalculateParameterTableAdapter();

        public static db5DataSet.CalculateParameterDataTable GetAll()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 按筛选条件（如 ParaType=1）取参数行
        /// </summary>
        public static List<DataRow> GetCalculateParameterByTypeId(string filter)
        {
            // filter is a DataTable.Select expression such as "ParaType=1". An empty string
            // returns every row, and a malformed expression throws.
            return adapter.GetData().Select(filter).ToList();
        }

        public static DataTable GetCalculateParameterDtByTypeId(string filter)
        {
            DataTable table = adapter.GetData();
            // The returned rows are imported into a schema-only clone, so editing them leaves the
            // freshly loaded adapter table untouched.
            DataTable result = table.Clone();
            foreach (DataRow row in table.Select(filter))
                result.ImportRow(row);
            return result;
        }

        public static bool Add(string paraValue, string otherParaValue, string paraRangeMin, string paraRangeMax, string otherMin, string otherMax, string paraType, string calculateValue)
        {
            // All values are passed as text, in the column order the adapter's Insert expects.
            return adapter.Insert(paraValue, otherParaValue, paraRangeMin, paraRangeMax, otherMin, otherMax, paraType, calculateValue) > 0;
        }

        public static bool Update(DataRow row)
        {
            return adapter.Update(row) > 0;
        }

        public static bool Delete(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

    }
}
