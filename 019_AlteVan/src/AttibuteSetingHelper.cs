/*
 * Wraps the attribute setting table's adapter to read the whole table, insert a row from eight
 * values, write back a changed row and delete by id. Each write returns true only when the adapter
 * reports at least one affected row.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 参数表属性设置对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class AttibuteSetingHelper
    {
        private static readonly AttibuteSetingTableAdapter adapter = new AttibuteSetingTableAdapter();

        public static db5DataSet.AttibuteSetingDataTable GetData()
        {
            return adapter.GetData();
        }

        public static bool InsertName(string attributeName, string attributeZH, string attributeEN, int type, bool isMetric, int sortNumber, int transType, string splitString)
        {
            // The values go to the adapter's Insert in this order, so the order has to match its
            // parameter list.
            return adapter.Insert(attributeName, attributeZH, attributeEN, type, isMetric, sortNumber, transType, splitString) > 0;
        }

        public static bool updateName(DataRow row)
        {
            return adapter.Update(row) > 0;
        }

        public static bool deleteName(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

    }
}
