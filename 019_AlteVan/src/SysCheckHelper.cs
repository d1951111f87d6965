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

        public static db5DataSet.SysCheckDataTable getData()
        {
            return adapter.GetData();
        }

        public static List<db5DataSet.SysCheckRow> getDataByModel(string model)
        {
            // null when the model has no check rows: the callers test for null, then read row 0
            List<db5DataSet.SysCheckRow> rows = adapter.GetData().Where(p => p.Model == model).ToList();
            return rows.Count > 0 ? rows : null;
        }

    }
}
