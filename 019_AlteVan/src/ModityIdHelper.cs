/*
 * Maps an outdoor series and model name to a capacity-correction category from the modifyID table.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机能力修正分类表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class ModityIdHelper
    {
        private static readonly modifyIDTableAdapter adapter = new modifyIDTableAdapter();

        /// <summary>
        /// 系列与型号的修正分类；没有时为 0
        /// </summary>
        public static int GetSortId(string seriesName, string modelName)
        {
            // Series and model must both match exactly. With no match, 0 is returned, and callers
            // receive it as an ordinary category value.
            db5DataSet.modifyIDRow row = adapter.GetData().FirstOrDefault(p => p.SeriesName == seriesName && p.ModelName == modelName);
            return row == null ? 0 : row.SortId;
        }

    }
}
