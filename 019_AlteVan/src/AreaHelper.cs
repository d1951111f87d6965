/*
 * Reads the area table through one shared adapter, loading it fresh on every call, and writes one
 * changed row back.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 区域表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class AreaHelper
    {
        private static readonly areaTableAdapter adapter = new areaTableAdapter();

        public static db5DataSet.areaDataTable Getdata()
        {
            return adapter.GetData();
        }

        public static List<db5DataSet.areaRow> GetAreaList()
        {
            return adapter.GetData().ToList();
        }

        /// <summary>
        /// 按区域代码取区域；没有时为 null
        /// </summary>
        public static db5DataSet.areaRow GetAreaInfoByID(int areaId)
        {
            return adapter.GetData().FirstOrDefault(p => p.Area_ID == areaId);
        }

        public static bool UpdateArea(db5DataSet.areaRow row)
        {
            // Returns false when the row has no pending change, because Update then writes
            // nothing.
            return adapter.Update(row) > 0;
        }
    }
}
