using System.Collections.Generic;
using System.Data;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 直接执行导入窗口拼出的 SQL。
/// </summary>
namespace AlteVan
{
    public class AccessHelper
    {

        public static int ExecuteSQL(string sql)
        {
            return Execute(sql);
        }

        public static int DeleteFromDB5(string sql)
        {
            return Execute(sql);
        }

        public static int insertToDB(string sql)
        {
            return Execute(sql);
        }

        private static int Execute(string sql)
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(AlteVan.Properties.Settings.Default.db5ConnectionString))
            using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

    }
}
