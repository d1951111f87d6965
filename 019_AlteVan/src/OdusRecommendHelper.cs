/*
 * Static methods over one shared adapter for the recommendation table, whose rows pair an area, an
 * indoor unit name, an outdoor unit name and a recommend flag. Most reads load the whole table and
 * filter it in memory, while GetOdusByIDU passes the area and indoor unit to an adapter query
 * instead. Each write returns true when at least one row is affected.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;


/// <summary>
/// 文件功能说明：推荐配机规则维护对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class OdusRecommendHelper
    {
        private static readonly OdusRecommendTableAdapter adapter = new OdusRecommendTableAdapter();

        /// <summary>
        /// 查看是否该室内机的配套关系是否首推
        /// </summary>
        /// <param name="IdusName"></param>
        /// <returns></returns>
        public static bool IsFirstRecommend(string IdusName) {

            // The name comparison is exact and case-sensitive, with no trimming. The result is
            // true when any row for this indoor unit has IsRecommend set.
            List<db5DataSet.OdusRecommendRow> li = adapter.GetData().Where(p => p.IdusName == IdusName&&p.IsRecommend == true).ToList();
  
            return li.Count > 0;

        }

        /// <summary>
        /// 是否存在该室内机
        /// </summary>
        /// <param name="IdusName"></param>
        /// <returns></returns>
        public static bool IsInRecommend(string IdusName) {
            // True for any row with this indoor unit name, whatever its IsRecommend value, so a
            // true from IsFirstRecommend implies a true here.
            List<db5DataSet.OdusRecommendRow> li = adapter.GetData().Where(p => p.IdusName == IdusName).ToList();

            return li.Count > 0;
        }

        /// <summary>
        /// 获取所有的实体机
        /// </summary>
        /// <returns>实体机</returns>
        public static db5DataSet.OdusRecommendDataTable GetOdusByIdus()
        {
            // Returns the full table with no indoor unit filter applied.
            return adapter.GetData();
        }
        /// <summary>
        /// 根据区域Id获取实体机
        /// </summary>
        /// <param name="AreaId">区域Id</param>
        /// <returns>实体机</returns>
        public static  List<db5DataSet.OdusRecommendRow> GetOdusById(int AreaId)
        {
            return adapter.GetData().Where(p => p.AreaId == AreaId).ToList();
            
        }
        /// <summary>
        /// 根据区域及室内机选择获取推荐的室外机
        /// </summary>
        /// <param name="AreaId">区域代码</param>
        /// <param name="idu">室内机型号</param>
        /// <returns>室外机</returns>
        public static List<db5DataSet.OdusRecommendRow> GetOdusByIDU(int AreaId, string idu)
        {            
            // Filtering happens in the adapter's query rather than in memory.
            return adapter.GetDataByAreaAndIDU(AreaId, idu).ToList();     
        }


        /// <summary>
        /// 增加记录
        /// </summary>
        /// <param name="areaid"></param>
        /// <param name="iduname"></param>
        /// <param name="oduname"></param>
        /// <param name="isreconmend"></param>
        /// <returns></returns>
        public static bool Add(int areaid,string iduname,string oduname,bool isreconmend) {
            return adapter.Insert(areaid, iduname, oduname, isreconmend) > 0;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static bool Update(System.Data.DataRow dr)
        {
            return adapter.Update(dr) > 0;
        }

        /// <summary>
        /// This overload passes every column value along with the id to the adapter's Delete, while
        /// the overload below deletes by id alone. Both return false when no row is removed.
        /// </summary>
        public static bool Delete(int id,int areaid, string iduname, string oduname, bool isreconmend)
        {
            return adapter.Delete(id,areaid, iduname, oduname, isreconmend)>0;
        }
        public static bool Delete(int id)
        {
            return adapter.DeleteById(id) > 0;
        }
    }
}
