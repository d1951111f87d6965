/*
 * Returns the whole language table through one shared adapter, fetched from the database on each
 * call.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 语言表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class LanguageTypeHelper
    {
        private static readonly LanguageTypeTableAdapter adapter = new LanguageTypeTableAdapter();

        public static db5DataSet.LanguageTypeDataTable GetAll()
        {
            return adapter.GetData();
        }

    }
}
