/*
 * Reads and edits hot-water tank volume rows through one shared typed adapter. Each write reports
 * success when at least one row is affected.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 热水水箱容积表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class HW_WaterBoxVolHelper
    {
        private static readonly HW_WaterBoxVolTableAdapter adapter = new HW_WaterBoxVolTableAdapter();

        public static db5DataSet.HW_WaterBoxVolDataTable GetAll()
        {
            return adapter.GetData();
        }

        public static bool Add(db5DataSet.HW_WaterBoxVolRow row)
        {
            // Add and Update both call the adapter's Update, which inserts only if the row is in
            // the Added state.
            return adapter.Update(row) > 0;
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
