/*
 * Reads and edits heating capacity correction coefficients. Rows are keyed by indoor relative
 * humidity and outdoor dry-bulb, with one column per indoor temperature from 15 to 23, as the
 * insert arguments show.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 制热能力修正系数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class HeatingCoefficientHelper
    {
        private static readonly HeatingCoefficientTableAdapter adapter = new HeatingCoefficientTableAdapter();

        public static db5DataSet.HeatingCoefficientDataTable GetData()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 按相对湿度与室外干球取行，按列名（InDBT_..）取系数；没有时为 0
        /// </summary>
        public static double GetHeatingCoefficent(double relativeHumidity, double outDBT, string column)
        {
            db5DataSet.HeatingCoefficientDataTable table = adapter.GetData();
            // Keys are compared with exact equality, so only values present in the table find a
            // row. An unknown column name also yields 0 rather than throwing.
            db5DataSet.HeatingCoefficientRow row = table.FirstOrDefault(p => p.I_RelHumid == relativeHumidity && p.Odoor_DBT == outDBT);
            if (row == null || !table.Columns.Contains(column) || row.IsNull(column))
                return 0;
            // The cast assumes the cell holds a double; any other stored type throws.
            return (double)row[column];
        }

        public static bool addData(double relativeHumidity, double outDBT, double in15, double in16, double in17, double in18, double in19, double in20, double in21, double in22, double in23)
        {
            // Arguments go to Insert in column order, from 15 up to 23.
            return adapter.Insert(relativeHumidity, outDBT, in15, in16, in17, in18, in19, in20, in21, in22, in23) > 0;
        }

        public static bool UpData(DataRow row)
        {
            return adapter.Update(row) > 0;
        }

        public static bool ReMove(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

    }
}
