/*
 * Maintains indoor static-pressure data in two tables. Main rows are keyed by area, type, display
 * order and indoor series, and item rows point to a main row through IdusPressureId. A new main
 * row's ID is found by looking the row up again after the insert. Items copy the main row's
 * IndoorSerialId when they are added. Every call reloads its table through one of the two shared
 * adapters.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室内机静压表（主表 IdusPressure，明细 IdusPressureItem）对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class IdusPressureHelper
    {
        private static readonly IdusPressureTableAdapter adapter = new IdusPressureTableAdapter();
        private static readonly IdusPressureItemTableAdapter itemAdapter = new IdusPressureItemTableAdapter();

        public static db5DataSet.IdusPressureDataTable GetAllData()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 按区域与类型取静压主表
        /// </summary>
        public static List<db5DataSet.IdusPressureRow> GetIdusPressureDataTable(int areaId, int type)
        {
            // Ordered by DisPlay ascending, so the list follows the display-order column.
            return adapter.GetData().Where(p => p.AreaID == areaId && p.Type == type).OrderBy(p => p.DisPlay).ToList();
        }

        public static db5DataSet.IdusPressureItemDataTable GetIdusPressureItem()
        {
            return itemAdapter.GetData();
        }

        public static List<db5DataSet.IdusPressureItemRow> GetIdusPressureItemDataTable()
        {
            return itemAdapter.GetData().ToList();
        }

        /// <summary>
        /// 主表记录的 ID；没有时为 0
        /// </summary>
        public static int GetIDbyindoorid(int disPlay, int indoorSerialId, int areaId, int type)
        {
            // Returns the first match; if several rows share display order, series, area and type,
            // the ID returned depends on table order.
            db5DataSet.IdusPressureRow row = adapter.GetData().FirstOrDefault(p => p.DisPlay == disPlay && p.IndoorSerialId == indoorSerialId && p.AreaID == areaId && p.Type == type);
            return row == null ? 0 : row.ID;
        }

        /// <summary>
        /// 新增主表记录，返回其 ID（失败为 0）
        /// </summary>
        public static int AddDataToMain(int disPlay, int indoorSerialId, string remark, int areaId, int type)
        {
            // An Insert count of 0 means nothing was written, so 0 is returned without a lookup.
            if (adapter.Insert(disPlay, indoorSerialId, remark, areaId, type) == 0)
                return 0;
            // Insert does not return the new key, so the row is found again by the same four
            // values it was inserted with.
            return GetIDbyindoorid(disPlay, indoorSerialId, areaId, type);
        }

        public static bool updatePressure(int disPlay, int indoorSerialId, int id)
        {
            // FindByID searches the freshly loaded table by primary key; an unknown id returns
            // false without writing anything.
            db5DataSet.IdusPressureRow row = adapter.GetData().FindByID(id);
            if (row == null)
                return false;
            row.DisPlay = disPlay;
            row.IndoorSerialId = indoorSerialId;
            // Only DisPlay and IndoorSerialId change; every other column keeps its loaded value.
            return adapter.Update(row) > 0;
        }

        public static bool AddIdusPressureItem(int idusPressureId, string model, string defaultPressure, string pressureOptional, double capacityMin, double capacityMax, string desctiption)
        {
            db5DataSet.IdusPressureRow main = adapter.GetData().FindByID(idusPressureId);
            // A missing main row leaves serialId at 0 instead of stopping the insert.
            int serialId = main == null ? 0 : main.IndoorSerialId;
            // The final argument is the fixed value 50 for every new item.
            return itemAdapter.Insert(idusPressureId, model, defaultPressure, pressureOptional, capacityMin, capacityMax, desctiption, serialId, 50) > 0;
        }

        public static bool updateIdusPressureItem(int id, int idusPressureId, string model, string defaultPressure, string pressureOptional, double capacityMin, double capacityMax, string desctiption)
        {
            // An unknown item id returns false and writes nothing.
            db5DataSet.IdusPressureItemRow row = itemAdapter.GetData().FindByID(id);
            if (row == null)
                return false;
            row.IdusPressureId = idusPressureId;
            row.Model = model;
            row.DefaultPressure = defaultPressure;
            row.Pressure_Optional = pressureOptional;
            row.CapacityMin = capacityMin;
            row.CapacityMax = capacityMax;
            row.Desctiption = desctiption;
            // Every editable column is overwritten, including the parent link IdusPressureId.
            return itemAdapter.Update(row) > 0;
        }

        public static bool deleteIdusPressureItem(int id)
        {
            return itemAdapter.DeleteById(id) > 0;
        }
    }
}
