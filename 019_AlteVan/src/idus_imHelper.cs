/*
 * Runs lookups and pre-import cleanup on the idus_im table through one shared static adapter. Each
 * method calls GetData afresh and filters the returned rows in memory with LINQ, so no result is
 * kept between calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 英制室内机表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class idus_imHelper
    {
        private static readonly idus_imTableAdapter adapter = new idus_imTableAdapter();

        /// <summary>
        /// 按型号、频率、制冷量取
        /// </summary>
        public static db5DataSet.idus_imRow getidusByNameCap1(string name, string freq, double coolCap)
        {
            return adapter.GetData().FirstOrDefault(p => p.Name == name && p.Freq == freq && p.CoolCap == coolCap);
        }

        /// <summary>
        /// 同上，型号也可为中文名
        /// </summary>
        public static db5DataSet.idus_imRow getidusByNameCap2(string name, string freq, double coolCap)
        {
            return adapter.GetData().FirstOrDefault(p => (p.Name == name || p.NameCN == name) && p.Freq == freq && p.CoolCap == coolCap);
        }

        /// <summary>
        /// 导入前删除同键的旧记录
        /// </summary>
        public static bool UpdataIdus(string name, string seriesName, string funcType, string className, string freq, string coolCap)
        {
            // ToList collects the matches first, because deleting rows while the table is still
            // being enumerated would change the collection mid-loop. An empty coolCap skips the
            // capacity test, so the old rows are removed whatever their capacity.
            List<db5DataSet.idus_imRow> rows = adapter.GetData().Where(p => p.Name == name && p.SeriesName == seriesName && p.FuncType == funcType && p.Class == className && p.Freq == freq && (coolCap == "" || p.CoolCap.ToString() == coolCap)).ToList();
            foreach (db5DataSet.idus_imRow row in rows)
                row.Delete();
            // Only the deleted rows go to Update, and nothing is sent when no row matched.
            if (rows.Count > 0)
                adapter.Update(rows.ToArray());
            return true;
        }

    }
}
