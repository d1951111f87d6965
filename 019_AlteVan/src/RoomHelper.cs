/*
 * Reads and writes room-type load rows through one shared table adapter, and every read reloads
 * the full table. Both add paths go through the private Insert. BeginTransaction and
 * EndTransaction let a caller wrap DeleteAll and a run of imports in one transaction.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 房间类型（负荷指标）表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class RoomHelper
    {
        private static readonly RoomTableAdapter adapter = new RoomTableAdapter();

        public static db5DataSet.RoomDataTable GetRoomDataTable()
        {
            return adapter.GetData();
        }

        /// <summary>
        /// 按列表类型取房间（SortNumber 排序）
        /// </summary>
        public static List<db5DataSet.RoomRow> GetRoomList(int listType)
        {
            return adapter.GetData().Where(p => p.ListType == listType).OrderBy(p => p.SortNumber).ToList();
        }

        /// <summary>
        /// 按筛选条件取房间行
        /// </summary>
        public static List<DataRow> GetRoomList(string filter)
        {
            // filter uses DataTable.Select expression syntax, such as "ListType = 1", over a
            // freshly loaded table.
            return adapter.GetData().Select(filter).ToList();
        }

        public static db5DataSet.RoomRow GetDataByRoomID(int roomId)
        {
            // Returns null when no row has this RoomId.
            return adapter.GetData().FirstOrDefault(p => p.RoomId == roomId);
        }

        public static bool AddRoom(string typeChinese, string coolLoad, string windLoad, string heatLoad, string remark, int roomId, int sortNumber, string langId, int listType)
        {
            // The Chinese name also fills the English name, and the max load is left empty.
            return Insert(typeChinese, typeChinese, coolLoad, windLoad, heatLoad, remark, "", roomId, sortNumber, langId, listType);
        }

        public static bool ImportRoom(string typeChinese, string typeEnglish, string coolLoad, string windLoad, string heatLoad, string remark, string maxLoadRemark, string maxLoad, int roomId, int sortNumber, int listType)
        {
            // listType is passed as the language id as well.
            return Insert(typeChinese, typeEnglish, coolLoad, windLoad, heatLoad, remark, maxLoad, roomId, sortNumber, listType.ToString(), listType);
        }

        private static bool Insert(string typeChinese, string typeEnglish, string coolLoad, string windLoad, string heatLoad, string remark, string maxLoad, int roomId, int sortNumber, string langId, int listType)
        {
            int lang;
            // A langId that does not parse becomes 0.
            int.TryParse(langId, out lang);
            // heatLoad is passed before windLoad, the reverse of this method's parameter order.
            // roomId is passed again as text at the end.
            return adapter.Insert(typeChinese, typeEnglish, coolLoad, heatLoad, windLoad, maxLoad, roomId, sortNumber, listType, lang, remark, roomId.ToString()) > 0;
        }

        public static bool UpdateRoom(DataRow row)
        {
            return adapter.Update(row) > 0;
        }

        public static bool DeleteByID(int id)
        {
            return adapter.DeleteById(id) > 0;
        }

        public static bool DeleteAll()
        {
            // Zero rows deleted still counts as success, so an empty table returns true.
            return adapter.DeleteAll() >= 0;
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
