/*
 * Provides breaker-capacity rows for indoor units: the whole table, a range lookup by area, and
 * insert, update and delete. Each write returns true only when at least one row changed.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室内机断路器容量表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class IdusCapacityHelper
    {
        private static readonly IdusCapacityTableAdapter adapter = new IdusCapacityTableAdapter();

        public static db5DataSet.IdusCapacityDataTable GetAll()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 按区域取容量落在范围内的记录
        /// </summary>
        public static List<db5DataSet.IdusCapacityRow> GetAllIdusCapacity(double capacity, int areaId)
        {
            // Both bounds are inclusive: with MinCapacity 2.8 and MaxCapacity 5.6, inputs of 2.8
            // and 5.6 both match. Overlapping ranges can yield several rows, and no match gives an
            // empty list.
            return adapter.GetData().Where(p => p.Area_ID == areaId && capacity >= p.MinCapacity && capacity <= p.MaxCapacity).ToList();
        }

        public static bool Add(int areaId, double maxCapacity, double idusCapacity, double minCapacity, double conductingSectional, double groundSectional, double type)
        {
            // The arguments reach Insert with maxCapacity before minCapacity, so callers must keep
            // that order.
            return adapter.Insert(areaId, maxCapacity, idusCapacity, minCapacity, conductingSectional, groundSectional, type) > 0;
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
