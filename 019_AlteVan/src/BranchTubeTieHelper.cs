/*
 * Maps an indoor load to branch tube diameters using the indoor branch tube tie table. The table
 * is read once, when the single instance is first made, and reused for every later lookup.
 */
using System.Globalization;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;
using IxdaRa;

/// <summary>
/// 支管管径：由室内机支管配管表按能力区间取。
/// </summary>
namespace AlteVan
{
    public class BranchTubeTieHelper
    {
        private static BranchTubeTieHelper _instance;
        private readonly db5DataSet.IdusBranchTubeTieDataTable _table;

        private BranchTubeTieHelper()
        {
            _table = new IdusBranchTubeTieTableAdapter().GetData();
        }

        public static BranchTubeTieHelper GetInstance()
        {
            if (_instance == null)
                _instance = new BranchTubeTieHelper();
            return _instance;
        }

        /// <summary>
        /// 能力落在 (MinEnergy, MaxEnergy] 的第一行（空的一端不限）；没有时为 null
        /// </summary>
        public BranchTubeTie GetTubeTieByEnergy(float energy)
        {
            // MinEnergy is exclusive and MaxEnergy inclusive, and a blank bound leaves that side
            // open. With rows "" to "2.8" and "2.8" to "5.6", an energy of 2.8 takes the first
            // row.
            db5DataSet.IdusBranchTubeTieRow row = _table.FirstOrDefault(p => (p.MinEnergy == "" || energy > Parse(p.MinEnergy)) && (p.MaxEnergy == "" || energy <= Parse(p.MaxEnergy)));
            if (row == null)
                return null;
            // Only GTubeDiameter1 supplies the gas size. A cell that is not a number with a '.'
            // decimal makes Parse throw FormatException.
            return new BranchTubeTie { LTubeDiamter = Parse(row.LTubeDiameter), GTubeDiameter = Parse(row.GTubeDiameter1) };
        }

        private static float Parse(string s)
        {
            return float.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
