/*
 * Reads and edits design-condition rows through one shared typed adapter. Each row holds indoor
 * and outdoor dry-bulb, wet-bulb and humidity values as strings.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 设计工况表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class DesignConditionHelper
    {
        private static readonly DesignConditionTableAdapter adapter = new DesignConditionTableAdapter();

        public static db5DataSet.DesignConditionDataTable Get()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 按冷暖类型与工况（0 制冷，1 制热）取
        /// </summary>
        public static List<db5DataSet.DesignConditionRow> Getdata(int funcType, int isCooling)
        {
            // Both keys must match exactly; when no row fits, the result is an empty list rather
            // than null.
            return adapter.GetData().Where(p => p.FuncType == funcType && p.IsCooling == isCooling).ToList();
        }

        public static bool Add(int isCooling, string outDBT, string outWBT, string inDBT, string inWBT, string inRelativeHumidity, int funcType, string outRelativeHumidity)
        {
            // Temperature and humidity values are passed through as text. True means at least one
            // row was inserted.
            return adapter.Insert(isCooling, outDBT, outWBT, inDBT, inWBT, inRelativeHumidity, funcType, outRelativeHumidity) > 0;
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
