/*
 * Reads, adds and toggles the display flag of function types for each area. Every read reloads the
 * whole table through one shared adapter.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 区域功能类型表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class FunTypeHelper
    {
        private static readonly FunTypeTableAdapter adapter = new FunTypeTableAdapter();

        public static db5DataSet.FunTypeDataTable GetDataByAreaId(int areaId)
        {
            db5DataSet.FunTypeDataTable result = new db5DataSet.FunTypeDataTable();
            // ImportRow copies each matching row into a new, empty typed table, so the result can
            // be edited without touching the loaded table.
            foreach (db5DataSet.FunTypeRow row in adapter.GetData().Where(p => p.AreaId == areaId))
                result.ImportRow(row);
            return result;
        }

        /// <summary>
        /// 改写显示标记，返回改写的行数；该区域没有此类型时为 0
        /// </summary>
        public static int UpdateFunType(int isDisPlay, int areaId, int funTypeId)
        {
            db5DataSet.FunTypeRow row = adapter.GetData().FirstOrDefault(p => p.AreaId == areaId && p.FunTypeId == funTypeId);
            if (row == null)
                return 0;
            // The row comes from a fresh load, so setting IsDisPlay marks it Modified, and Update
            // writes just that change back.
            row.IsDisPlay = isDisPlay;
            return adapter.Update(row);
        }

        public static bool InsertFunType(int areaId, int funTypeId, string funTypeNameCN, string funTypeNameEN, int isDisPlay)
        {
            return adapter.Insert(areaId, funTypeId, funTypeNameCN, funTypeNameEN, isDisPlay) > 0;
        }

    }
}
