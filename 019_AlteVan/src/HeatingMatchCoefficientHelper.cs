/*
 * Reads and edits heating match correction coefficients, and looks up the TC factor for a match
 * percentage.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 制热配比修正系数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class HeatingMatchCoefficientHelper
    {
        private static readonly HeatingMatchCoefficientTableAdapter adapter = new HeatingMatchCoefficientTableAdapter();

        public static db5DataSet.HeatingMatchCoefficientDataTable GetHeatingMatchCoefficient()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 室外湿球、室内干球下配比不小于 percent 的第一档能力系数（TC）；没有时为 1
        /// </summary>
        public static double GetHeatingMatchCoefficient(double percent, double outDBT, double outWBT, double inDBT)
        {
            // Here the keys are outdoor wet-bulb and indoor dry-bulb, and the lowest
            // DistributionRate at or above percent wins. For example, 95 with rates 90, 100 and
            // 110 picks 100. Above the top rate no row remains, and the result is 1.
            db5DataSet.HeatingMatchCoefficientRow row = adapter.GetData().Where(p => p.Odoor_WBT == outWBT && p.InDBT == inDBT && p.DistributionRate >= percent).OrderBy(p => p.DistributionRate).FirstOrDefault();
            return row == null ? 1 : row.TC;
        }

        public static bool Add(db5DataSet.HeatingMatchCoefficientRow row)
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
