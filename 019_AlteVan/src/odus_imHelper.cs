/*
 * Runs a name lookup and pre-import cleanup on odus_im through one shared static adapter; each
 * call reloads through GetData and filters in memory.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 英制室外机表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class odus_imHelper
    {
        private static readonly odus_imTableAdapter adapter = new odus_imTableAdapter();

        public static db5DataSet.odus_imRow getoudsByName(string name)
        {
            return adapter.GetData().FirstOrDefault(p => p.Name == name);
        }

        /// <summary>
        /// 导入前删除同键的旧记录
        /// </summary>
        public static bool Updataodus(string name, string seriesName, string funcType, string freq, string volt)
        {
            // All five keys compare as exact text, so a Volt that differs only by a trailing space
            // leaves the old row in place. ToList runs before deleting so the table isn't changed
            // while it is enumerated.
            List<db5DataSet.odus_imRow> rows = adapter.GetData().Where(p => p.Name == name && p.SeriesName == seriesName && p.FuncType == funcType && p.Freq == freq && p.Volt == volt).ToList();
            foreach (db5DataSet.odus_imRow row in rows)
                row.Delete();
            if (rows.Count > 0)
                adapter.Update(rows.ToArray());
            return true;
        }

    }
}
