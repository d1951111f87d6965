using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 系统检查表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class SysCheckHelper
    {
        private static readonly SysCheckTableAdapter adapter = new SysCheckTableAdapter();

        public static List<db5DataSet.SysCheckRow> getDataByModel(string model)
        {
            return adapter.GetData().Where(p => p.Model == model).ToList();
        }

    }
}
