using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室内机表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class IDUSHelper
    {
        private static readonly idusTableAdapter adapter = new idusTableAdapter();

        /// <summary>
        /// 第一行：导入时作为属性模板
        /// </summary>
        public static db5DataSet.idusRow GetFirstRow()
        {
            // Null when the table has no rows.
            return adapter.GetData().FirstOrDefault();
        }

        /// <summary>
        /// 按型号（或中文名）、制冷量、频率取室内机
        /// </summary>
        public static db5DataSet.idusRow GetIDUSByName(string name, double coolCap, string freq)
        {
            // A frequency such as "50" becomes 50.0; text that does not parse becomes 0, which
            // then matches only rows whose Freq is 0.
            double f = ToDouble(freq);
            // The name may match either the model column or the Chinese name column.
            return adapter.GetData().FirstOrDefault(p => (p.Name == name || p.NameCN == name) && p.CoolCap == coolCap && p.Freq == f);
        }

        /// <summary>
        /// 按冷暖类型、系列、区域、频率取室内机
        /// </summary>
        public static List<db5DataSet.idusRow> GetIDUSRowByRClassAndSeries(bool isChina, double funcType, string series, string areaId, double freq, bool isNewSPLimit)
        {
            // Area text "3" becomes 3; a null or non-numeric id becomes 0.
            int area = ToInt(areaId);
            return adapter.GetData().Where(p => p.AreaID == area && p.SeriesName == series && p.FuncType == funcType && p.Freq == freq).OrderBy(p => p.CoolCap).ToList();
        }

        /// <summary>
        /// 按冷暖类型、区域、频率取室内机；isBuildingType 为 false 时不取民用风管机（Class=Home）
        /// </summary>
        public static List<db5DataSet.idusRow> GetIdusList(bool isChina, double funcType, string areaId, double frequency, bool isBuildingType)
        {
            int area = ToInt(areaId);
            // When isBuildingType is true the Class test is bypassed, so rows with Class Home stay
            // in the list.
            return adapter.GetData().Where(p => p.AreaID == area && p.FuncType == funcType && p.Freq == frequency && (isBuildingType || p.Class != "Home")).OrderBy(p => p.CoolCap).ToList();
        }

        public static List<db5DataSet.idusRow> GetListByNameCumsumer(string nameCustomer, int freq)
        {
            return adapter.GetData().Where(p => p.NameCustomer == nameCustomer && p.Freq == freq).ToList();
        }

        /// <summary>
        /// AHU KIT 对应的室内机行：型号为 KIT 的 Name
        /// </summary>
        public static db5DataSet.idusRow GetidusByAHUKIT(db5DataSet.KITModelRow kit, string frequency, bool isComponent)
        {
            double f = ToDouble(frequency);
            // Only rows of series AHUKIT whose Name equals the kit's Name qualify. kit must not be
            // null, because its Name is read inside the filter.
            return adapter.GetData().FirstOrDefault(p => p.SeriesName == "AHUKIT" && p.Name == kit.Name && p.Freq == f);
        }

        /// <summary>
        /// 导入前删除同型号、系列、冷暖类型、类别、频率（及制冷量，非零时）的旧记录
        /// </summary>
        public static bool UpdataIdus(string name, string seriesName, double funcType, string className, double freq, double coolCap)
        {
            // A coolCap of 0 acts as a wildcard. For example, 0 removes every capacity of that
            // model, while 7.1 removes only rows whose CoolCap is 7.1.
            List<db5DataSet.idusRow> rows = adapter.GetData().Where(p => p.Name == name && p.SeriesName == seriesName && p.FuncType == funcType
                && p.Class == className && p.Freq == freq && (coolCap == 0 || p.CoolCap == coolCap)).ToList();
            foreach (db5DataSet.idusRow row in rows)
                row.Delete();
            if (rows.Count > 0)
                adapter.Update(rows.ToArray());
            return true;
        }

        private static int ToInt(string s)
        {
            int i;
            return int.TryParse(s, out i) ? i : 0;
        }

        private static double ToDouble(string s)
        {
            double d;
            return double.TryParse(s, out d) ? d : 0;
        }
    }
}
