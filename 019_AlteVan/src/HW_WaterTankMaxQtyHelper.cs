/*
 * Looks up how many water tanks an outdoor unit model can carry, and edits those limits through
 * one shared typed adapter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机可带水箱数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class HW_WaterTankMaxQtyHelper
    {
        private static readonly HW_WaterTankMaxQtyTableAdapter adapter = new HW_WaterTankMaxQtyTableAdapter();

        /// <summary>
        /// 室外机可带水箱数；没有记录时为 0
        /// </summary>
        public static int GetWaterTankQty(string odusModel)
        {
            // The first row with an exactly equal model wins. An unknown model gives 0, the same
            // as a stored limit of 0.
            db5DataSet.HW_WaterTankMaxQtyRow row = adapter.GetData().FirstOrDefault(p => p.OdusModel == odusModel);
            return row == null ? 0 : row.MaxQty;
        }

        public static db5DataSet.HW_WaterTankMaxQtyDataTable GetAll()
        {
            return adapter.GetData();
        }

        public static bool Add(db5DataSet.HW_WaterTankMaxQtyRow row)
        {
            // Saves according to the row's RowState, so a new row must be in the Added state to be
            // inserted.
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
