/*
 * Reads and writes the fresh-air unit static-pressure table through one shared adapter. Each write
 * is true only when rows changed.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 新风机静压表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class NewWindPressureHelper
    {
        private static readonly NewWindPressureTableAdapter adapter = new NewWindPressureTableAdapter();

        public static db5DataSet.NewWindPressureDataTable Get()
        {
            return adapter.GetData();
        }

        public static bool Add(db5DataSet.NewWindPressureRow row)
        {
            // Inserts by handing a new row in Added state to Update.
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
