/*
 * Reads and writes the accessory table through one shared adapter. Each read loads the whole table
 * and filters it in memory.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 附件（控制器等）表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class AccessoryHelper
    {
        private static readonly AccessoryTableAdapter adapter = new AccessoryTableAdapter();

        public static List<db5DataSet.AccessoryRow> GetConctrolByAreaId(int areaId)
        {
            return adapter.GetData().Where(p => p.AreaId == areaId).ToList();
        }

        public static List<db5DataSet.AccessoryRow> GetConctrolByModel(int areaId, int isFan)
        {
            return adapter.GetData().Where(p => p.AreaId == areaId && p.IsFan == isFan).ToList();
        }

        public static db5DataSet.AccessoryDataTable GetAll()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// Update writes a row according to its RowState, so a new row is inserted only when it is
        /// in the Added state. The method returns true when at least one row was written.
        /// </summary>
        public static bool Add(db5DataSet.AccessoryRow row)
        {
            return adapter.Update(row) > 0;
        }

        public static bool Update(DataRow row)
        {
            return adapter.Update(row) > 0;
        }

        /// <summary>
        /// Returns false when no row has that id.
        /// </summary>
        public static bool Delete(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

    }
}
