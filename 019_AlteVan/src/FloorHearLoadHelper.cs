/*
 * Reads and edits floor-heating load rows through one shared typed adapter. Each row ties a room
 * and a building type to a capacity with its minimum and maximum.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 地暖负荷表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class FloorHearLoadHelper
    {
        private static readonly FH_CapacityTableAdapter adapter = new FH_CapacityTableAdapter();

        public static db5DataSet.FH_CapacityDataTable GetTable()
        {
            return adapter.GetData();
        }

        public static List<db5DataSet.FH_CapacityRow> GetList()
        {
            // The list holds the typed rows themselves, which stay attached to the freshly loaded
            // table.
            return adapter.GetData().ToList();
        }

        public static bool Add(int roomId, int buildingTypeId, double capacity, string description, int type, double capacityMin, double capacityMax)
        {
            // Arguments go to Insert in column order; success means at least one row was written.
            return adapter.Insert(roomId, buildingTypeId, capacity, description, type, capacityMin, capacityMax) > 0;
        }

        public static bool Update(DataRow row)
        {
            return adapter.Update(row) > 0;
        }

        public static bool Delete(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

    }
}
