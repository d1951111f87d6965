/*
 * Reads and edits two tables: water tanks through one adapter, and the links between tanks and
 * outdoor units through a second. Each call reloads its table. Tank lookups filter by area class,
 * and link rows are added, changed and deleted one at a time.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 热水水箱表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class HW_WaterTankHelper
    {
        private static readonly HW_WaterTankTableAdapter adapter = new HW_WaterTankTableAdapter();
        /// <summary>
        /// A separate adapter for the tank and outdoor-unit link table; only the WaterTankOdus
        /// methods use it.
        /// </summary>
        private static readonly HW_WaterTank_OdusTableAdapter odusAdapter = new HW_WaterTank_OdusTableAdapter();

        public static db5DataSet.HW_WaterTankRow GetFirstRow()
        {
            return adapter.GetData().FirstOrDefault();
        }

        public static db5DataSet.HW_WaterTankDataTable GetDataByClass(string areaClass)
        {
            db5DataSet.HW_WaterTankDataTable result = new db5DataSet.HW_WaterTankDataTable();
            // Class must equal areaClass exactly. Matching rows are copied into a new typed table,
            // which is empty when none match.
            foreach (db5DataSet.HW_WaterTankRow row in adapter.GetData().Where(p => p.Class == areaClass))
                result.ImportRow(row);
            return result;
        }

        public static List<db5DataSet.HW_WaterTank_OdusRow> GetWaterTankOdus()
        {
            return odusAdapter.GetData().ToList();
        }

        public static db5DataSet.HW_WaterTankDataTable GetAll()
        {
            return adapter.GetData();
        }

        public static bool Add(db5DataSet.HW_WaterTankRow row)
        {
            // The adapter inserts the row only if its RowState is Added; otherwise it updates or
            // deletes it.
            return adapter.Update(row) > 0;
        }

        public static db5DataSet.HW_WaterTank_OdusDataTable GetWaterTankOdusTable()
        {
            return odusAdapter.GetData();
        }

        public static bool AddWaterTankOdus(db5DataSet.HW_WaterTank_OdusRow row)
        {
            return odusAdapter.Update(row) > 0;
        }

        public static bool UpdateWaterTankOdus(DataRow row)
        {
            return odusAdapter.Update(row) > 0;
        }

        public static bool DeleteWaterTankOdus(int id)
        {
            return odusAdapter.DeleteById(id) > 0;
        }

    }
}
