/*
 * Lists, looks up, adds, edits and deletes KIT model rows through one shared table adapter. Each
 * call reloads the full table with GetData, then filters or finds rows in memory.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// AHU KIT 型号表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class KITModelHelper
    {
        private static readonly KITModelTableAdapter adapter = new KITModelTableAdapter();

        /// <summary>
        /// 按区域取 KIT；isComponent 为真时含组合 KIT
        /// </summary>
        public static List<db5DataSet.KITModelRow> GetDataListByClass(string areaId, bool isComponent)
        {
            int area;
            // An areaId that is not an integer leaves area at 0, so only rows with AreaID 0 are
            // returned.
            int.TryParse(areaId, out area);
            // With isComponent false, component rows are dropped. Results are sorted by CoolCap,
            // smallest first.
            return adapter.GetData().Where(p => p.AreaID == area && (isComponent || !p.IsComponent)).OrderBy(p => p.CoolCap).ToList();
        }

        /// <summary>
        /// 按型号与能力开关取（组合 KIT 如 "KIT-140+KIT-140"、"1+1"）
        /// </summary>
        public static db5DataSet.KITModelRow GetKIT(string model, string capSwitch)
        {
            return adapter.GetData().FirstOrDefault(p => p.Model == model && p.Cap_Switch == capSwitch);
        }

        /// <summary>
        /// 按型号与制冷量取 KIT；isPipingSearch 为真时取制冷量范围内的
        /// </summary>
        public static db5DataSet.KITModelRow GetKIT(string model, double coolCap, bool isPipingSearch)
        {
            // The piping range is inclusive at both ends: with CoolCap_Min 11.2 and CoolCap_Max
            // 14, a coolCap of 14 matches. Otherwise CoolCap must equal coolCap exactly. Returns
            // null when nothing matches.
            return adapter.GetData().FirstOrDefault(p => p.Model == model
                && (isPipingSearch ? (coolCap >= p.CoolCap_Min && coolCap <= p.CoolCap_Max) : p.CoolCap == coolCap));
        }

        /// <summary>
        /// 是否已有相同风量范围的 KIT（id 那一行本身除外）
        /// </summary>
        public static bool IsExit(double windVolMin, double windVolMax, int id)
        {
            // Pass the edited row's id so that row is not compared with itself. Both ends of the
            // range must match exactly.
            return adapter.GetData().Any(p => p.ID != id && p.WindVol_Min == windVolMin && p.WindVol_Max == windVolMax);
        }

        public static bool addToDb(string model, double coolCap, double heatCap, double windVolMin, double windVolMax, string cap, bool isComponent)
        {
            db5DataSet.KITModelDataTable table = new db5DataSet.KITModelDataTable();
            db5DataSet.KITModelRow row = table.NewKITModelRow();
            row.Model = model;
            // Name starts out as the model. Columns not set here keep the new row's defaults.
            row.Name = model;
            row.CoolCap = coolCap;
            row.HeatCap = heatCap;
            row.WindVol_Min = windVolMin;
            row.WindVol_Max = windVolMax;
            row.Cap = cap;
            row.IsComponent = isComponent;
            table.AddKITModelRow(row);
            // Update inserts the single Added row, and the method returns true when the database
            // reports it written.
            return adapter.Update(table) > 0;
        }

        public static bool Updata(int id, string model, decimal coolCap, decimal heatCap, double windVolMin, double windVolMax, string cap, bool isComponent)
        {
            // Reloads the table and finds the row by key, returning false when the id is not
            // found. Name is left as it was, unlike in addToDb.
            db5DataSet.KITModelRow row = adapter.GetData().FindByID(id);
            if (row == null)
                return false;
            row.Model = model;
            row.CoolCap = (double)coolCap;
            row.HeatCap = (double)heatCap;
            row.WindVol_Min = windVolMin;
            row.WindVol_Max = windVolMax;
            row.Cap = cap;
            row.IsComponent = isComponent;
            return adapter.Update(row) > 0;
        }

        public static bool DeleteData(int id)
        {
            return adapter.DeleteById(id) > 0;
        }
    }
}
