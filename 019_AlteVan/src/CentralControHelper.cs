/*
 * Reads and edits central-controller rows through one shared typed adapter. Each read reloads the
 * whole table and filters it in memory by unit type, name or ID.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 集中控制器表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class CentralControHelper
    {
        private static readonly CentralControlTableAdapter adapter = new CentralControlTableAdapter();

        public static db5DataSet.CentralControlDataTable GetAll()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 按机组类型（0 国内，1 海外）取控制器，同名只取一个
        /// </summary>
        public static List<db5DataSet.CentralControlRow> GetContral(int unitType)
        {
            // GroupBy keeps the first row for each Chinese name in table order, so the list has
            // one entry per controller name.
            return adapter.GetData().Where(p => p.UnitType == unitType).GroupBy(p => p.ControlNameCN).Select(g => g.First()).ToList();
        }

        /// <summary>
        /// 按控制器名称与机组类型取各型号
        /// </summary>
        public static List<db5DataSet.CentralControlRow> GetContralModel(string controlNameCN, int unitType)
        {
            // The given name is compared with both the Chinese and the English column, so a name
            // in either language finds its models.
            return adapter.GetData().Where(p => p.UnitType == unitType && (p.ControlNameCN == controlNameCN || p.ControlNameEN == controlNameCN)).ToList();
        }

        public static db5DataSet.CentralControlRow GetControl(int id)
        {
            // FindByID looks up the primary key and returns null when no row has that ID.
            return adapter.GetData().FindByID(id);
        }

        public static bool Add(db5DataSet.CentralControlRow row)
        {
            // The adapter's Update picks insert, update or delete from the row's RowState, so a
            // new row must be in the Added state to be inserted.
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
