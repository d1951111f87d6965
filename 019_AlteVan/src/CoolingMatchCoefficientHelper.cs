/*
 * Reads cooling match correction coefficients and looks up the TC factor for a given match
 * percentage.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 制冷配比修正系数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class CoolingMatchCoefficientHelper
    {
        private static readonly CoolingMatchCoefficientTableAdapter adapter = new CoolingMatchCoefficientTableAdapter();

        public static db5DataSet.CoolingMatchCoefficientDataTable GetCoolingMatchCoefficient()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 室外干球、室内湿球下配比不小于 percent 的第一档能力系数（TC）；没有时为 1
        /// </summary>
        public static double GetGetCoolingMatchCoefficient(double percent, double outDBT, double inWBT, double inDBT)
        {
            // Rows at or above percent are kept and ranked by DistributionRate ascending. For
            // example, percent 105 with rates 100, 110 and 120 picks 110. Above the highest rate
            // no row remains, and the caller gets 1.
            db5DataSet.CoolingMatchCoefficientRow row = adapter.GetData().Where(p => p.Odoor_DBT == outDBT && p.InDBT == inWBT && p.DistributionRate >= percent).OrderBy(p => p.DistributionRate).FirstOrDefault();
            return row == null ? 1 : row.TC;
        }

    }
}
