/*
 * Looks up how many indoor units an outdoor series can connect at a given capacity.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机最大连接室内机数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class MaxIDUConnCountHelper
    {
        private static readonly MaxIDUConnCountTableAdapter adapter = new MaxIDUConnCountTableAdapter();

        /// <summary>
        /// 该系列中能力不小于 capacity 的第一档的最大连接数；没有时为 0
        /// </summary>
        public static int GetMaxIDUConnCount(int seriesType, double capacity)
        {
            // Picks the smallest Capacity step at or above the input. With steps 10, 20 and 30, a
            // capacity of 12 gives the 20 row; above 30 nothing matches and 0 is returned.
            db5DataSet.MaxIDUConnCountRow row = adapter.GetData().Where(p => p.SeriesType == seriesType && capacity <= p.Capacity).OrderBy(p => p.Capacity).FirstOrDefault();
            return row == null ? 0 : row.MaxCount;
        }

    }
}
