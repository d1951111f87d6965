/*
 * Reads the system check items and deletes them by ID through one shared static adapter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 系统检查项表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class SysCheckItemHelper
    {
        private static readonly SysCheckItemTableAdapter adapter = new SysCheckItemTableAdapter();

        public static db5DataSet.SysCheckItemDataTable getData()
        {
            return adapter.GetData();
        }

        public static List<db5DataSet.SysCheckItemRow> GetListByCheckID(int checkId)
        {
            // Sorts a check's items by SortNumber. The result is an empty list, not null, when the
            // check has no items.
            return adapter.GetData().Where(p => p.SysCheckId == checkId).OrderBy(p => p.SortNumber).ToList();
        }

        public static bool deletebyID(int id)
        {
            // True only when the delete reports at least one affected row.
            return adapter.DeleteById(id) > 0;
        }

    }
}
