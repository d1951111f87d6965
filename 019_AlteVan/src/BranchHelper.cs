/*
 * Looks up branch sort rows, loading the whole sort table on each call.
 */
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 分歧管分类表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public partial class BranchHelper
    {
        private static readonly BranchSortTableAdapter adapter = new BranchSortTableAdapter();

        /// <summary>
        /// 按类型取分歧管分类（1 Y 型，2 T 型，3 分配器 ...）
        /// </summary>
        public static DataTable GetBranchSortList(int type)
        {
            DataTable table = adapter.GetData();
            DataTable result = table.Clone();
            // Select filters on "Type=<n>" and sorts by DisplayOrder. Clone copies the schema
            // only, so ImportRow is needed to fill the result.
            foreach (DataRow row in table.Select("Type=" + type, "DisplayOrder"))
                result.ImportRow(row);
            return result;
        }

        /// <summary>
        /// 按分类名称取分类行；没有时为 null
        /// </summary>
        public static db5DataSet.BranchSortRow GetBranchSortByWhere(string sort)
        {
            // Returns the first row in table order when names repeat.
            return adapter.GetData().FirstOrDefault(p => p.Sort == sort);
        }
    }
}
