using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 新风机静压表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class NewWindPressureHelper
    {
        private static readonly NewWindPressureTableAdapter adapter = new NewWindPressureTableAdapter();

        public static db5DataSet.NewWindPressureDataTable Get()
        {
            return adapter.GetData();
        }

    }
}
