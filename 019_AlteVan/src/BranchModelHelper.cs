/*
 * Reads and writes the branch model table through one shared adapter, loading the whole table on
 * each call and filtering it in memory or through DataTable.Select. Lookups return either a typed
 * row list or a DataTable cloned from the table's schema. One Update writes back a given row; the
 * other rewrites every row that matches an original key.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 分歧管型号表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class BranchModelHelper
    {
        private static readonly BranchModelTableAdapter adapter = new BranchModelTableAdapter();

        public static db5DataSet.BranchModelDataTable GetBranchModel()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 按区域、类型、分支数取分歧管型号
        /// </summary>
        public static DataTable GetBranchModel(int areaId, int type, int splitCount)
        {
            DataTable table = adapter.GetData();
            DataTable result = table.Clone();
            // The numbers go straight into the filter text: areaId 2, type 1 and splitCount 3 give
            // "AreaId=2 and Type=1 and SplitCount=3".
            foreach (DataRow row in table.Select(string.Format("AreaId={0} and Type={1} and SplitCount={2}", areaId, type, splitCount)))
                result.ImportRow(row);
            return result;
        }

        /// <summary>
        /// 按区域、类型取配给该室外机型号（OdusModels 中列出）的分歧管
        /// </summary>
        public static DataTable GetBranchModel(int areaId, int type, string odusModel)
        {
            DataTable table = adapter.GetData();
            DataTable result = table.Clone();
            // OdusModels is split on ',' and compared exactly. In "A, B" the second entry is " B"
            // with a leading space, so it does not match "B".
            foreach (db5DataSet.BranchModelRow row in adapter.GetData().Where(p => p.AreaId == areaId && p.Type == type && p.OdusModels.Split(',').Contains(odusModel)))
                result.ImportRow(row);
            return result;
        }

        public static List<db5DataSet.BranchModelRow> GetBranchModelByArea(string areaId)
        {
            int area;
            // A non-numeric or null areaId leaves area at 0, so the result holds the rows with
            // AreaId 0, if there are any.
            int.TryParse(areaId, out area);
            return adapter.GetData().Where(p => p.AreaId == area).ToList();
        }

        public static bool Add(int areaId, string branchModel, string loadMax, string loadMin, int splitCount, int type, string odusModels)
        {
            return adapter.Insert(areaId, branchModel, branchModel, loadMax, loadMin, splitCount, type, odusModels) > 0;
        }

        public static bool Update(DataRow row)
        {
            return adapter.Update(row) > 0;
        }

        /// <summary>
        /// 按原区域、型号、类型找到记录并改写
        /// </summary>
        public static bool Update(int areaId, string branchModel, string loadMax, string loadMin, int type, int originalAreaId, string originalBranchModel, int splitCount, int originalType, string odusModels)
        {
            // Every row that matches the original area, model and type is rewritten, so duplicates
            // all receive the same new values.
            List<db5DataSet.BranchModelRow> rows = adapter.GetData().Where(p => p.AreaId == originalAreaId && p.BranchModel == originalBranchModel && p.Type == originalType).ToList();
            foreach (db5DataSet.BranchModelRow row in rows)
            {
                row.AreaId = areaId;
                row.BranchModel = branchModel;
                row.LoadMax = loadMax;
                row.LoadMin = loadMin;
                row.Type = type;
                row.SplitCount = splitCount;
                row.OdusModels = odusModels;
            }
            // When nothing matches, the adapter is not called and the result is false.
            return rows.Count > 0 && adapter.Update(rows.ToArray()) > 0;
        }

        public static bool Delete(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

    }
}
