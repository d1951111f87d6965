/*
 * Reads hot-water generator rows and saves new or changed ones through one shared typed adapter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 热水发生器表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class HW_GeneratorHelper
    {
        private static readonly HW_GeneratorTableAdapter adapter = new HW_GeneratorTableAdapter();

        public static db5DataSet.HW_GeneratorRow GetFirstRow()
        {
            return adapter.GetData().FirstOrDefault();
        }

        /// <summary>
        /// 按类型（1 发生器，2 转换器）与频率取第一台
        /// </summary>
        public static db5DataSet.HW_GeneratorRow GetRow(bool isChina, int type, double frequency)
        {
            // The isChina test excludes only the other market's code. With isChina true, rows with
            // IsCN 0 or 1 match and only 2 is skipped. Frequency must equal Freq exactly.
            return adapter.GetData().FirstOrDefault(p => p.Type == type && p.Freq == frequency && (isChina ? p.IsCN != 2 : p.IsCN != 1));
        }

        public static db5DataSet.HW_GeneratorDataTable GetAll()
        {
            return adapter.GetData();
        }

        public static bool Add(db5DataSet.HW_GeneratorRow row)
        {
            // Inserts only when the row's RowState is Added, because the adapter picks the command
            // from it.
            return adapter.Update(row) > 0;
        }

    }
}
