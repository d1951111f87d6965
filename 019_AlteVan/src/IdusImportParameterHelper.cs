/*
 * Maps indoor model names to picture names for import, and supports adding, editing, deleting and
 * clearing that mapping.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室内机导入参数维护数据交互类
/// </summary>
namespace AlteVan
{
    public class IdusImportParameterHelper
    {
        private static readonly IdusImportParameterTableAdapter adapter = new IdusImportParameterTableAdapter();

        public static db5DataSet.IdusImportParameterDataTable GetData()
        {
            return adapter.GetData();
        }

        public static string GetPicName(string name)
        {
            // Both sides are trimmed, so " ABC " matches "ABC". name must not be null, and no
            // IdusName in the table may be null, because Trim is called on both.
            db5DataSet.IdusImportParameterRow row = adapter.GetData().FirstOrDefault(p => p.IdusName.Trim() == name.Trim());
            // "-" is returned when no model name matches.
            return row == null ? "-" : row.PictureName;
        }

        public static bool Updata(DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        public static bool deleteByID(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

        public static bool AddToDB(string name, string picName)
        {
            return adapter.Insert(name, picName) > 0;
        }

        public static bool Dataclear()
        {
            // An empty table counts as already cleared. Without this check, DeleteAllData would
            // affect zero rows and the method would report failure.
            if (adapter.GetData().Count == 0)
                return true;
            return adapter.DeleteAllData() > 0;
        }

    }
}
