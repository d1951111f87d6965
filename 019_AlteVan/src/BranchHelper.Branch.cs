/*
 * Picks a branch model for a given load from the branch model table, which is read in full on each
 * call.
 */
using System.Globalization;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 按负荷选分歧管型号（IxdaRa 的 Branch）。
/// </summary>
namespace AlteVan
{
    public partial class BranchHelper
    {
        private static readonly BranchModelTableAdapter modelAdapter = new BranchModelTableAdapter();

        /// <summary>
        /// 该分类（BranchModel.Type）中负荷落在 (LoadMin, LoadMax] 的第一个型号（"-" 的一端不限）；没有时为 null
        /// </summary>
        public static IxdaRa.Branch GetBranchByEnergy(int branchSortId, float energy)
        {
            // LoadMin is exclusive and LoadMax inclusive: with "10" and "20", energy 10 is skipped
            // and 20 matches. Rows are tried in table order. A bound that is neither "-" nor a
            // number throws FormatException once a row of this Type reaches it.
            db5DataSet.BranchModelRow row = modelAdapter.GetData().FirstOrDefault(p => p.Type == branchSortId
                && (p.LoadMin == "-" || energy > double.Parse(p.LoadMin, CultureInfo.InvariantCulture))
                && (p.LoadMax == "-" || energy <= double.Parse(p.LoadMax, CultureInfo.InvariantCulture)));
            return row == null ? null : new IxdaRa.Branch { Model = row.BranchModel };
        }
    }
}
