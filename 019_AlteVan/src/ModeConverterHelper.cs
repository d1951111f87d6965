/*
 * Queries mode-converter models through one shared adapter: all rows, one model for a frequency,
 * or an area's models with enough branches.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 模式转换器型号表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class ModeConverterHelper
    {
        private static readonly ModeConverterModelTableAdapter adapter = new ModeConverterModelTableAdapter();

        public static List<db5DataSet.ModeConverterModelRow> GetData()
        {
            return adapter.GetData().ToList();
        }

        public static db5DataSet.ModeConverterModelRow GetModeByFrequecy(string model, int frequency)
        {
            // Null when no row has both this model and this frequency.
            return adapter.GetData().FirstOrDefault(p => p.Model == model && p.Frequency == frequency);
        }

        /// <summary>
        /// 按区域取分支数不少于 splitCount 的型号，小的在前
        /// </summary>
        public static List<db5DataSet.ModeConverterModelRow> GetModeConverterModelByAreaId(int areaId, int splitCount)
        {
            // The smallest fitting converter comes first: needing 3 branches among models with 2,
            // 4 and 6 gives 4, then 6.
            return adapter.GetData().Where(p => p.AreaId == areaId && p.SplitCount >= splitCount).OrderBy(p => p.SplitCount).ToList();
        }

    }
}
