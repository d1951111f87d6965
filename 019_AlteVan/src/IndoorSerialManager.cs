/*
 * Reads the indoor series table, either as the raw typed table or as a list in display order.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室内机系列表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class IndoorSerialManager
    {
        private static readonly IndoorSerialTableAdapter adapter = new IndoorSerialTableAdapter();

        public static db5DataSet.IndoorSerialDataTable GetIndoorSerial()
        {
            return adapter.GetData();
        }

        public static List<db5DataSet.IndoorSerialRow> Getdata()
        {
            // Sorted by ascending DisplayOrder; ties keep their table order, because OrderBy is
            // stable.
            return adapter.GetData().OrderBy(p => p.DisplayOrder).ToList();
        }
    }
}
