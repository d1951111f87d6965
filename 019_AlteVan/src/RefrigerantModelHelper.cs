/*
 * Thin static wrapper over one shared adapter for reading, filtering by type, saving and deleting
 * rows of the refrigerant model table.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 冷媒追加量型号表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class RefrigerantModelHelper
    {
        private static readonly RefrigerantModelTableAdapter adapter = new RefrigerantModelTableAdapter();

        public static db5DataSet.RefrigerantModelDataTable GetData()
        {
            return adapter.GetData();
        }

        public static List<db5DataSet.RefrigerantModelRow> GetDataByType(int type)
        {
            // Filters in memory after loading the whole table, and returns an empty list when no
            // row has that type.
            return adapter.GetData().Where(p => p.Type == type).ToList();
        }

        /// <summary>
        /// Add and Update make the identical call and differ only in name. Each returns true when
        /// the adapter reports a positive count.
        /// </summary>
        public static bool Add(DataRow row)
        {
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
