/*
 * Keeps one shared, sorted list of distinct copper pipe diameters parsed from the Caliber column
 * of the piping thickness table. Size lookups against that list use a 0.001 tolerance.
 */
using System.Collections.Generic;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;
using IxdaRa;

/// <summary>
/// 铜管规格：由配管壁厚表中的管径得出。
/// </summary>
namespace AlteVan
{
    public class CuTubeHelper
    {
        private static CuTubeHelper _instance;
        private readonly List<float> _diameters;

        private CuTubeHelper()
        {
            // Parsing uses the invariant culture, so '9.52' reads the same under any locale. A
            // non-numeric caliber throws, and no instance is created.
            _diameters = new PipingThicknessTableAdapter().GetData().Select(p => float.Parse(p.Caliber, System.Globalization.CultureInfo.InvariantCulture)).Distinct().OrderBy(d => d).ToList();
        }

        public static CuTubeHelper GetInstance()
        {
            if (_instance == null)
                _instance = new CuTubeHelper();
            return _instance;
        }

        /// <summary>
        /// 不小于所给管径的最小规格；没有时为 null
        /// </summary>
        public CuTube GetCuTubeByDiameter(float diameter)
        {
            // The list is ascending, so the first remaining entry is the smallest fitting size.
            // The tolerance lets 9.5199 still match 9.52.
            return Create(_diameters.Where(d => d >= diameter - 0.001f));
        }

        /// <summary>
        /// 比所给管径大一级的规格；没有时为 null
        /// </summary>
        public CuTube GetMoreCuTube(float diameter)
        {
            // With sizes 6.35, 9.52 and 12.7, a diameter of 9.52 gives 12.7 here.
            // GetCuTubeByDiameter gives 9.52 for the same input, and 12.7 for 9.6.
            return Create(_diameters.Where(d => d > diameter + 0.001f));
        }

        private static CuTube Create(IEnumerable<float> diameters)
        {
            if (!diameters.Any())
                return null;
            return new CuTube { Diameter = diameters.First() };
        }
    }
}
