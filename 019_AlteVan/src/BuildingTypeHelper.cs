/*
 * Reads and edits building-type rows through one shared typed table adapter. Results come back as
 * a plain DataTable or as a list of typed rows, filtered by use type and sorted by display order.
 * Each read calls GetData again, so it reflects the database at the time of the call.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 建筑类型表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class BuildingTypeHelper
    {
        private static readonly BuildingTypeTableAdapter adapter = new BuildingTypeTableAdapter();

        /// <summary>
        /// 按用途取建筑类型表（0 负荷，1 地暖）
        /// </summary>
        public static DataTable GetBuilding(int type)
        {
            DataTable table = adapter.GetData();
            DataTable result = table.Clone();
            // Select applies the filter and the sort string, and Clone copies only the schema, so
            // result holds just the matching rows. For example, type 1 keeps the rows with Type=1,
            // ordered by Display_Order.
            foreach (DataRow row in table.Select("Type=" + type, "Display_Order"))
                result.ImportRow(row);
            return result;
        }

        public static List<db5DataSet.BuildingTypeRow> GetRoomList(int type)
        {
            // The same filter and order as GetBuilding, but the typed rows stay attached to the
            // freshly loaded table instead of being copied.
            return adapter.GetData().Where(p => p.Type == type).OrderBy(p => p.Display_Order).ToList();
        }

        public static bool AddBuildingType(string buildingTypeCh, string remark, string buildingTypeEn, int buildingTypeId, int displayOrder, int type)
        {
            // Success means the insert affected at least one row.
            return adapter.Insert(buildingTypeCh, buildingTypeEn, buildingTypeId, displayOrder, type, remark, buildingTypeId) > 0;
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
