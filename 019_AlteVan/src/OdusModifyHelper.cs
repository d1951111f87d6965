/*
 * Looks up a capacity value Q in the modify table by an exact match on five fields.
 */
using System;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;


/// <summary>
/// 文件功能说明：室外机指定制热制冷能力表维护对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class OdusModifyHelper
    {
        private static readonly odusmodifyTableAdapter adapter = new odusmodifyTableAdapter();

        /// <summary>
        /// 通过室内温度，室外温度，能力系数，类别获取能力
        /// </summary>
        /// <param name="inDB"></param>
        /// <param name="outDB"></param>
        /// <param name="i_prcent"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static double GetCapByParam(int sortId, double inDB,double outDB,double i_prcent,int type)
        {
           // All five fields must equal the arguments exactly, doubles included, so outDB 35
           // matches a stored 35.0 but not 35.05. The first matching row in table order is used,
           // and 0 is returned when no row matches.
           db5DataSet.odusmodifyRow row= adapter.GetData().Where(p => p.Type==type&&p.OutName==sortId&& p.InTemp == inDB && p.OutTemp == outDB &&p.Capacity==i_prcent).FirstOrDefault();

           if (row != null)
           {
               return row.Q;
           }
           return 0;
        }
    }
}
