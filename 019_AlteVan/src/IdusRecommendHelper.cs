/*
 * Gives static access to the indoor recommendation table through one shared adapter. Reads reload
 * the table, and writes return true when a row was affected.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 室内机推荐表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class IdusRecommendHelper
    {
        private static readonly IdusRecommendTableAdapter adapter = new IdusRecommendTableAdapter();

        public static db5DataSet.IdusRecommendDataTable GetIdusRecommend()
        {
            return adapter.GetData();
        }

        public static bool Add(db5DataSet.IdusRecommendRow row)
        {
            // Adding works by passing a new row in Added state to Update, which turns it into an
            // insert.
            return adapter.Update(row) > 0;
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
