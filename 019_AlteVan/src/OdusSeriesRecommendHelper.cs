/*
 * Lists the recommended outdoor series for a heating or cooling type and an area.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机系列推荐表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class OdusSeriesRecommendHelper
    {
        private static readonly OdusSeriesRecommendTableAdapter adapter = new OdusSeriesRecommendTableAdapter();

        public static List<db5DataSet.OdusSeriesRecommendRow> GetoudsList(int funcType, int areaId)
        {
            // Both filters must match exactly; no match gives an empty list, not null.
            return adapter.GetData().Where(p => p.FuncType == funcType && p.AreaId == areaId).ToList();
        }

    }
}
