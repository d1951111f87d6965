/*
 * Reads and edits frosting coefficients, each tied to an outdoor dry-bulb temperature, through one
 * shared typed adapter. Writes report success when at least one row changes.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 结霜系数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class FrostingCoefficientHelper
    {
        private static readonly FrostingCoefficientTableAdapter adapter = new FrostingCoefficientTableAdapter();

        public static db5DataSet.FrostingCoefficientDataTable GetFrostingCoefficient()
        {
            return adapter.GetData();
        }

        public static bool AddFrostingCoefficient(double odoorDBT, double coefficient)
        {
            return adapter.Insert(odoorDBT, coefficient) > 0;
        }

        public static bool UpdateFrostingCoefficient(DataRow row)
        {
            // The adapter writes the row according to its RowState, so an unchanged row affects
            // nothing and returns false.
            return adapter.Update(row) > 0;
        }

        public static bool DeleteFrostingCoefficient(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

    }
}
