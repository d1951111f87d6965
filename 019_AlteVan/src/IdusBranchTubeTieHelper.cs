/*
 * Gives static access to the indoor branch-tube table through one shared adapter. Add and Update
 * both call adapter.Update, which writes each row according to its row state.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室内机支管配管表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class IdusBranchTubeTieHelper
    {
        private static readonly IdusBranchTubeTieTableAdapter adapter = new IdusBranchTubeTieTableAdapter();

        public static db5DataSet.IdusBranchTubeTieDataTable GetIdusBranchTubeTie()
        {
            return adapter.GetData();
        }

        public static bool Add(db5DataSet.IdusBranchTubeTieRow row)
        {
            // Inserts only when the row is in Added state, meaning it was created from the table
            // and added to it.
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
