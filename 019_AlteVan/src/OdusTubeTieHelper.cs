using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机配管表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class OdusTubeTieHelper
    {
        private static readonly OdusTubeTieTableAdapter adapter = new OdusTubeTieTableAdapter();

        public static db5DataSet.OdusTubeTieDataTable GetOdusTubeTie()
        {
            return adapter.GetData();
        }

    }
}
