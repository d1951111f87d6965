/*
 * Wraps one shared table adapter for the outdoor-unit import parameter table in static methods
 * that read rows, look up a picture name by unit name, and insert, update and delete rows. Every
 * method uses the same static adapter, so BeginTransaction, then deletes or inserts such as
 * Dataclear and AddToDB, then EndTransaction(commit) all run through one adapter instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室外机导入参数维护数据交互类
/// </summary>
namespace AlteVan
{
    public class OdusImportParameterHelper
    {
        private static readonly OdusImportParameterTableAdapter adapter = new OdusImportParameterTableAdapter();

        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns>全部室外机导入参数维护信息</returns>
        public static db5DataSet.OdusImportParameterDataTable GetData()
        {
            return adapter.GetData();
        }


        /// <summary>
        /// 根据名称查询图片名称
        /// </summary>
        /// <param name="Name">名称</param>
        /// <returns>图片名称</returns>
        public static string GetPicName(string Name)
        {
            // Loads the whole table and filters it in memory. Both sides are trimmed, so " X1"
            // matches a stored "X1 ", and a null Name throws.
            List<db5DataSet.OdusImportParameterRow> li = adapter.GetData().Where(p => p.OdusName.Trim() == Name.Trim()).ToList();

            if (li != null && li.Count > 0)
            {
                // When several rows share a name, the first row in table order wins.
                return li[0].PictureName;
            }
            else
            {
                return "-";
            }

        }


        public static bool Updata(System.Data.DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        public static bool deleteByID(int id)
        {
            return adapter.DeleteQueryByID(id) > 0;
        }

        public static bool AddToDB(string Name, string PicName)
        {

            return adapter.Insert(Name, PicName) > 0;
        }

        /// <summary>
        /// 删除室外机导入参数维护记录
        /// </summary>
        /// <returns>删除是否成功</returns>
        public static bool Dataclear()
        {
            //查询记录
            List<db5DataSet.OdusImportParameterRow> l = adapter.GetData().ToList();
            // An empty table counts as cleared. DeleteAllData would affect 0 rows there, and the >
            // 0 test would report failure.
            if (l == null || l.Count == 0)
                return true;

            return adapter.DeleteAllData() > 0;
        }

        /// <summary>
        /// 开始事务：之后的删除与插入在 EndTransaction 之前都在这一事务里
        /// </summary>
        public static void BeginTransaction()
        {
            adapter.BeginTransaction();
        }

        /// <summary>
        /// commit 为真时提交事务，否则全部撤回；然后关闭连接
        /// </summary>
        public static void EndTransaction(bool commit)
        {
            adapter.EndTransaction(commit);
        }


    }
}
