/*
 * Reads and writes the imperial-unit conversion table through one shared adapter. Each write is
 * true only when rows changed.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 英制单位换算表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class ImperialUnitHelper
    {
        private static readonly ImperialUnitTableAdapter adapter = new ImperialUnitTableAdapter();

        public static db5DataSet.ImperialUnitDataTable GetAll()
        {
            return adapter.GetData();
        }

        public static bool Add(db5DataSet.ImperialUnitRow row)
        {
            // Uses the same Update call as editing; the row's state decides whether an insert
            // happens.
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
