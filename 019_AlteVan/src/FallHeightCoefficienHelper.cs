/*
 * Generic helper shared by the cooling and heating fall-height tables. The type arguments pick the
 * adapter and its table. Both methods return schema-only clones filled with the rows of one series
 * type.
 */
using System.Data;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 落差修正系数表（制冷、制热各一张）对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class FallHeightCoefficienHelper<TAdapter, TTable>
        where TAdapter : TableAdapterBase<TTable>, new()
        where TTable : DataTable, new()
    {
        /// <summary>
        /// A static field in a generic class exists once per closed type, so the cooling and
        /// heating subclasses each hold their own adapter.
        /// </summary>
        private static readonly TAdapter adapter = new TAdapter();

        public static DataTable GetDataByType(int seriesType)
        {
            DataTable table = adapter.GetData();
            DataTable result = table.Clone();
            foreach (DataRow row in table.Select("Type=" + seriesType))
                result.ImportRow(row);
            return result;
        }

        /// <summary>
        /// 导入前要删除的行：该系列中符合条件的
        /// </summary>
        public static DataTable GetToDeleteData(int seriesType, string whereCriteria)
        {
            DataTable table = adapter.GetData();
            DataTable result = table.Clone();
            // The criteria are wrapped in parentheses so an 'or' inside them stays within the
            // series, for example "Type=2 and (A=1 or B=3)". A null or empty value filters by type
            // alone.
            string filter = "Type=" + seriesType + (string.IsNullOrEmpty(whereCriteria) ? "" : " and (" + whereCriteria + ")");
            foreach (DataRow row in table.Select(filter))
                result.ImportRow(row);
            return result;
        }

    }
}
