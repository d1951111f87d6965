/*
 * Returns the pipe wall-thickness rows for one caliber as a standalone table.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 配管壁厚表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class PipingThicknessHelper
    {
        private static readonly PipingThicknessTableAdapter adapter = new PipingThicknessTableAdapter();

        public static db5DataSet.PipingThicknessDataTable getPipingThickness(string caliber)
        {
            db5DataSet.PipingThicknessDataTable result = new db5DataSet.PipingThicknessDataTable();
            // The filter runs in memory after a full load and uses exact string equality.
            // ImportRow copies each match into the new table, and the result is empty when nothing
            // matches.
            foreach (db5DataSet.PipingThicknessRow row in adapter.GetData().Where(p => p.Caliber == caliber))
                result.ImportRow(row);
            return result;
        }

    }
}
