/*
 * Reads and edits hot-water pipe rows, looked up by water tank model, through one shared typed
 * adapter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 热水水管表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class HW_WaterPipeHelper
    {
        private static readonly HW_WaterPipeTableAdapter adapter = new HW_WaterPipeTableAdapter();

        public static db5DataSet.HW_WaterPipeRow GetDataByWaterTankModel(string waterTankModel)
        {
            // The model name must match exactly, including case; null comes back when no row does.
            return adapter.GetData().FirstOrDefault(p => p.WaterTankModel == waterTankModel);
        }

        public static db5DataSet.HW_WaterPipeRow GetHW_WaterPipeRow()
        {
            // Returns the first row in load order, or null for an empty table.
            return adapter.GetData().FirstOrDefault();
        }

        public static db5DataSet.HW_WaterPipeDataTable GetAll()
        {
            return adapter.GetData();
        }

        public static bool Add(db5DataSet.HW_WaterPipeRow row)
        {
            // Inserts only when the row's RowState is Added, because the adapter picks the command
            // from it.
            return adapter.Update(row) > 0;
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
