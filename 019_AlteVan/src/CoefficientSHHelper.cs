/*
 * Reads and edits the sensible-heat-ratio correction rows through one shared table adapter. Every
 * read reloads the whole table with GetData and filters it in memory. BeginTransaction and
 * EndTransaction bracket a batch of deletes and inserts on that adapter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 显热比修正系数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class CoefficientSHHelper
    {
        private static readonly CoefficientSHTableAdapter adapter = new CoefficientSHTableAdapter();

        public static db5DataSet.CoefficientSHDataTable GetDataBySerial(string serial)
        {
            db5DataSet.CoefficientSHDataTable result = new db5DataSet.CoefficientSHDataTable();
            // serial is matched against GroupID, not the Serial column, so every row of the group
            // is copied. Rows with a null GroupID are skipped.
            foreach (db5DataSet.CoefficientSHRow row in adapter.GetData().Where(p => !p.IsGroupIDNull() && p.GroupID.ToString() == serial))
                result.ImportRow(row);
            return result;
        }

        public static int GetGroupID(string serial)
        {
            db5DataSet.CoefficientSHRow row = adapter.GetData().FirstOrDefault(p => p.Serial == serial);
            // Uses the first row whose Serial matches, and returns 0 when there is none.
            return row == null ? 0 : row.GroupID;
        }

        /// <summary>
        /// 按系列、能力、相对湿度、室外干球取行，按室内干球取列；没有时为 1（不修正）
        /// </summary>
        public static double GetCoefficientSH(string serial, double capacity, double relativeHumidity, double outDBT, double inDBT)
        {
            db5DataSet.CoefficientSHDataTable table = adapter.GetData();
            db5DataSet.CoefficientSHRow row = table.FirstOrDefault(p => p.Serial == serial && p.Capacity == capacity && p.I_RelHumid == relativeHumidity && p.Odoor_DBT == outDBT);
            // The indoor dry-bulb picks a column by name, so inDBT 27 reads column InDBT_27. The
            // four row keys must each match exactly, as doubles.
            string column = "InDBT_" + inDBT;
            if (row == null || !table.Columns.Contains(column) || row.IsNull(column))
                return 1;
            return (double)row[column];
        }

        public static bool Insert(db5DataSet.CoefficientSHRow row)
        {
            // A row without a GroupID joins the group named by its own Serial. That Serial must
            // parse as an integer, or int.Parse throws.
            if (row.IsGroupIDNull())
                row.GroupID = int.Parse(row.Serial);
            // The row must still be detached. Adding it puts it in the Added state, so Update runs
            // the INSERT.
            row.Table.Rows.Add(row);
            return adapter.Update(row) > 0;
        }

        public static bool Update(DataRow row)
        {
            return adapter.Update(row) > 0;
        }

        public static bool DeleteByID(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

        public static bool DeleteBySerial(string serial)
        {
            // Zero deletions still count as success, so an unknown serial returns true.
            return adapter.DeleteBySerial(serial) >= 0;
        }

        /// <summary>
        /// 开始事务：之后的删除与插入在 EndTransaction 之前都在这一事务里
        /// </summary>
        public static void BeginTransaction()
        {
            adapter.BeginTransaction();
        }

        /// <summary>
        /// commit 为真时提交事务，否则全部撤回；然后关闭连接
        /// </summary>
        public static void EndTransaction(bool commit)
        {
            adapter.EndTransaction(commit);
        }

    }
}
