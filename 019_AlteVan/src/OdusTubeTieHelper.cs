/*
 * Reads and writes the outdoor tube table through one shared adapter. Each write is true only when
 * rows changed.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机配管表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class OdusTubeTieHelper
    {
        private static readonly OdusTubeTieTableAdapter adapter = new OdusTubeTieTableAdapter();

        public static db5DataSet.OdusTubeTieDataTable GetOdusTubeTie()
        {
            return adapter.GetData();
        }

        public static bool Add(db5DataSet.OdusTubeTieRow row)
        {
            // Inserts by passing a new row in Added state to Update.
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
