/*
 * Runs SQL text against the db5 database over OleDb, opening a new connection for each call and
 * disposing it afterwards. ExecuteSQL and DeleteFromDB5 both go through Execute and return the
 * rows affected. The batch method runs every statement on one connection inside one transaction.
 */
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

        /// <summary>
        /// 一批 SQL 在一个事务里执行；有一条失败则全部撤回并返回 false
        /// </summary>
        public static bool insertToDB5ByBatch(List<string> sqls)
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(AlteVan.Properties.Settings.Default.db5ConnectionString))
            {
                connection.Open();
                System.Data.OleDb.OleDbTransaction transaction = connection.BeginTransaction();
                try
                {
                    // An empty list commits an empty transaction and returns true.
                    foreach (string sql in sqls)
                        using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(sql, connection))
                        {
                            command.Transaction = transaction;
                            command.ExecuteNonQuery();
                        }
                    transaction.Commit();
                    return true;
                }
                catch (System.Data.Common.DbException)
                {
                    // Only DbException, which includes OleDbException, is caught and turned into a
                    // rollback and false. Other exceptions propagate out of the method.
                    transaction.Rollback();
                    return false;
                }
            }
        }

        private static int Execute(string sql)
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(AlteVan.Properties.Settings.Default.db5ConnectionString))
            using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(sql, connection))
            {
                connection.Open();
                // ExecuteNonQuery returns the rows affected for INSERT, UPDATE and DELETE, and -1
                // for other statements.
                return command.ExecuteNonQuery();
            }
        }

    }
}
