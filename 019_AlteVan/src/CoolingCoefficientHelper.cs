/*
 * Reads and edits cooling capacity correction coefficients. Rows are keyed by indoor relative
 * humidity and outdoor dry-bulb, with one column per indoor temperature from 19 to 33, as the
 * insert arguments show.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 制冷能力修正系数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class CoolingCoefficientHelper
    {
        private static readonly CoolingCoefficientTableAdapter adapter = new CoolingCoefficientTableAdapter();

        public static db5DataSet.CoolingCoefficientDataTable GetData()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 按相对湿度与室外干球取行，按列名（InDBT_..）取系数；没有时为 0
        /// </summary>
        public static double GetCoolingCoefficient(double relativeHumidity, double outDBT, string column)
        {
            db5DataSet.CoolingCoefficientDataTable table = adapter.GetData();
            // Both keys must equal the stored values exactly, so a humidity or temperature lying
            // between table entries finds no row and yields 0.
            db5DataSet.CoolingCoefficientRow row = table.FirstOrDefault(p => p.I_RelHumid == relativeHumidity && p.Odoor_DBT == outDBT);
            if (row == null || !table.Columns.Contains(column) || row.IsNull(column))
                return 0;
            // The cast assumes the cell holds a double; a column of another stored type would
            // throw here.
            return (double)row[column];
        }

        public static bool AddData(double relativeHumidity, double outDBT, double in19, double in20, double in21, double in22, double in23, double in24, double in25, double in26, double in27, double in28, double in29, double in30, double in31, double in32, double in33)
        {
            return adapter.Insert(relativeHumidity, outDBT, in19, in20, in21, in22, in23, in24, in25, in26, in27, in28, in29, in30, in31, in32, in33) > 0;
        }

        public static bool UpData(DataRow row)
        {
            return adapter.Update(row) > 0;
        }

        public static bool Remove(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

    }
}
