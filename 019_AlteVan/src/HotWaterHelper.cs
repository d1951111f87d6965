/*
 * Wraps the hot-water usage table in static calls; every read fetches the table from the database
 * again, and each write reports success only when at least one row was affected.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 热水用水量表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class HotWaterHelper
    {
        /// <summary>
        /// Shared by every call in this class and created once when the class is first used.
        /// </summary>
        private static readonly HW_WaterContentTableAdapter adapter = new HW_WaterContentTableAdapter();

        public static db5DataSet.HW_WaterContentDataTable GetTable()
        {
            return adapter.GetData();
        }

        public static bool Add(int buildingTypeId, double waterContent, int minWater, int maxWater, double maxUsageRate)
        {
            return adapter.Insert(buildingTypeId, waterContent, minWater, maxWater, maxUsageRate) > 0;
        }

        public static bool Update(DataRow row)
        {
            // Sends the change the row carries to the database; the row's state decides whether it
            // becomes an insert, an update or a delete.
            return adapter.Update(row) > 0;
        }

        public static bool Delete(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

    }
}
