using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class ODUSHelper
    {
        private static readonly odusTableAdapter adapter = new odusTableAdapter();

        /// <summary>
        /// 获取全部室外机
        /// </summary>
        public static db5DataSet.odusDataTable GetData()
        {
            return adapter.GetData();
        }

        public static db5DataSet.odusDataTable GetOdusData()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 第一行：导入时作为属性模板
        /// </summary>
        public static db5DataSet.odusRow GetFirstRow()
        {
            // Null when the table has no rows.
            return adapter.GetData().FirstOrDefault();
        }

        /// <summary>
        /// 按区域、系列、频率、冷暖类型取室外机；国内项目不取出口机型（IsCN=2），出口项目不取国内机型（IsCN=1）
        /// </summary>
        public static List<db5DataSet.odusRow> GetList(bool isChina, string areaId, string series, double frequency, double funcType, bool isMetric)
        {
            int area = ToInt(areaId);
            // With isChina true, rows with IsCN 2 are dropped and all others kept; with isChina
            // false, rows with IsCN 1 are dropped. The result is sorted by ascending CoolCap.
            return adapter.GetData().Where(p => p.AreaID == area && p.SeriesName == series && p.Freq == frequency && p.FuncType == funcType
                && (isChina ? p.IsCN != 2 : p.IsCN != 1)).OrderBy(p => p.CoolCap).ToList();
        }

        /// <summary>
        /// 按区域、型号、冷暖类型、频率取室外机
        /// </summary>
        public static db5DataSet.odusRow GetODUSByName(string areaId, string name, double funcType, double frequency, bool isMetric)
        {
            int area = ToInt(areaId);
            // Returns the first match or null; area text that does not parse becomes 0.
            return adapter.GetData().FirstOrDefault(p => p.AreaID == area && p.Name == name && p.FuncType == funcType && p.Freq == frequency);
        }

        public static db5DataSet.odusRow GetODUSByNameAndElectricType(string name, string frequency, string voltage, int phase)
        {
            double freq = ToDouble(frequency);
            // Voltage is compared as exact text, so "220" and "220V" do not match; the phase count
            // must also be equal.
            return adapter.GetData().FirstOrDefault(p => p.Name == name && p.Freq == freq && p.Volt == voltage && p.Phases == phase);
        }

        /// <summary>
        /// 新风用室外机：区域、系列、型号、冷暖类型、频率
        /// </summary>
        public static List<db5DataSet.odusRow> GetODUSForNewWind(string areaId, string series, string name, double funcType, double frequency)
        {
            int area = ToInt(areaId);
            // Returns every matching row, possibly none.
            return adapter.GetData().Where(p => p.AreaID == area && p.SeriesName == series && p.Name == name && p.FuncType == funcType && p.Freq == frequency).ToList();
        }

        public static List<db5DataSet.odusRow> GetodusByseries(string seriesName)
        {
            // Exact, case-sensitive series match; OutdoorHelper.GetOutdoorsForModelSelecting
            // builds its outdoor list from this call.
            return adapter.GetData().Where(p => p.SeriesName == seriesName).ToList();
        }

        public static List<db5DataSet.odusRow> GetodusByseriesName(string seriesName)
        {
            return adapter.GetData().Where(p => p.SeriesName == seriesName).ToList();
        }

        /// <summary>
        /// 导入前删除同型号、系列、冷暖类型、频率、电压的旧记录
        /// </summary>
        public static bool Updataodus(string name, string seriesName, double funcType, double freq, string volt)
        {
            // Voltage is part of the match, so two models with the same name but different Volt
            // text are removed separately; there is no capacity wildcard.
            List<db5DataSet.odusRow> rows = adapter.GetData().Where(p => p.Name == name && p.SeriesName == seriesName && p.FuncType == funcType
                && p.Freq == freq && p.Volt == volt).ToList();
            foreach (db5DataSet.odusRow row in rows)
                row.Delete();
            if (rows.Count > 0)
                adapter.Update(rows.ToArray());
            return true;
        }

        private static int ToInt(string s)
        {
            int i;
            // Null or non-numeric area text becomes 0.
            return int.TryParse(s, out i) ? i : 0;
        }

        private static double ToDouble(string s)
        {
            double d;
            // A frequency of "60" becomes 60.0; anything unparsable becomes 0.
            return double.TryParse(s, out d) ? d : 0;
        }
    }
}
