/*
 * Looks up a cooling or heating correction factor from pipe length and fall height. Each call
 * loads the whole table, keeps the rows of the given type whose fall and length both reach the
 * requested values, and returns the coefficient of the lowest such bracket. It returns 1 when no
 * bracket covers them.
 */
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 配管长度与落差修正系数（制冷、制热落差修正系数表）。
/// </summary>
namespace AlteVan
{
    public class PipeFallHelper
    {
        private static readonly CoolingFallHeightCoefficienTableAdapter coolAdapter = new CoolingFallHeightCoefficienTableAdapter();
        private static readonly HeatingFallHeightCoefficienTableAdapter heatAdapter = new HeatingFallHeightCoefficienTableAdapter();

        /// <summary>
        /// 该类别中落差与管长都不小于所给值的第一档系数；没有时为 1
        /// </summary>
        public static float GetCoolModifyFactor(int sortId, float maxDistance, float maxFall)
        {
            // Example: take rows (fall 10, length 100, 0.9) and (fall 20, length 100, 0.88), with
            // fall 8 and distance 60 requested. Both rows pass, fall 10 sorts first, and the
            // result is 0.9.
            db5DataSet.CoolingFallHeightCoefficienRow row = coolAdapter.GetData().Where(p => p.Type == sortId && p.FallHeight >= maxFall && p.PipeLength >= maxDistance)
                .OrderBy(p => p.FallHeight).ThenBy(p => p.PipeLength).FirstOrDefault();
            return row == null ? 1f : (float)row.Coefficien;
        }

        /// <summary>
        /// Applies the same bracket rule as the cooling lookup, but over the heating table.
        /// </summary>
        public static float GetHeatModifyFactor(int sortId, float maxDistance, float maxFall)
        {
            db5DataSet.HeatingFallHeightCoefficienRow row = heatAdapter.GetData().Where(p => p.Type == sortId && p.FallHeight >= maxFall && p.PipeLength >= maxDistance)
                .OrderBy(p => p.FallHeight).ThenBy(p => p.PipeLength).FirstOrDefault();
            return row == null ? 1f : (float)row.Coefficien;
        }
    }
}
