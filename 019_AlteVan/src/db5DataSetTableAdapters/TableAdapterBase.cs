/*
 * Shared engine of the db5DataSet table adapters, driven by the column list a derived adapter
 * passes to the constructor. Three things are built on first use: the OleDb connection from the
 * application settings, the data adapter with its DELETE, INSERT and UPDATE commands, and the
 * command collection. In the collection, slot 0 is a SELECT of all columns and slot i+1 is the
 * i-th AddQuery. GetData and Select fill a new table on each call, and Execute runs non-query
 * commands. BeginTransaction and EndTransaction keep the connection open and attach one
 * transaction to every command run in between.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace AlteVan.db5DataSetTableAdapters
{
    /// <summary>
    /// What the table adapters of db5DataSet share: the adapter, connection, transaction and commands,
    /// Fill, GetData and Update, and the delete, insert and update commands, built from the table's
    /// columns (the first is the key `ID`). A table adapter names its table, its columns with their
    /// OleDb types ("ID Integer, Model VarWChar, ...") and its further queries.
    /// </summary>
    [DesignerCategory("code")]
    [DataObject(true)]
    [ToolboxItem(true)]
    public abstract class TableAdapterBase<TTable> : Component where TTable : DataTable, new()
    {
        private readonly string _tableName;
        /// <summary>
        /// Column names in declared order. The first is the key and is left out of the INSERT and
        /// SET lists.
        /// </summary>
        private readonly List<string> _columns = new List<string>();
        /// <summary>
        /// OleDb type for each column name, looked up when each parameter is built.
        /// </summary>
        private readonly Dictionary<string, OleDbType> _types = new Dictionary<string, OleDbType>();
        /// <summary>
        /// One entry per AddQuery call: the SQL text at index 0, then the parameter column names.
        /// </summary>
        private readonly List<string[]> _queries = new List<string[]>();
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;
        private OleDbCommand[] _commandCollection;
        private bool _clearBeforeFill;

        protected TableAdapterBase(string tableName, string columns)
        {
            this._tableName = tableName;
            // Entries are split on commas and trimmed, then split on single spaces, so "ID
            // Integer" gives name ID and type OleDbType.Integer. A doubled inner space leaves an
            // empty type token, and Enum.Parse throws on it, as it does on an unknown or
            // differently cased type name. A repeated column name throws in Dictionary.Add.
            foreach (string column in columns.Split(','))
            {
                string[] nameAndType = column.Trim().Split(' ');
                this._columns.Add(nameAndType[0]);
                this._types.Add(nameAndType[0], (OleDbType)Enum.Parse(typeof(OleDbType), nameAndType[1]));
            }
            // New adapters clear the target table before Fill by default.
            this.ClearBeforeFill = true;
        }

        /// <summary>Adds the next command after the SELECT of all columns: its SQL text, then the
        /// columns that its parameters stand for, in order ("Original_X" takes the type of X).</summary>
        protected void AddQuery(string commandText, params string[] parameters)
        {
            string[] query = new string[parameters.Length + 1];
            query[0] = commandText;
            parameters.CopyTo(query, 1);
            // Queries must be added before CommandCollection is first read. The collection is
            // built only once, so later queries get no command.
            this._queries.Add(query);
        }

        protected internal OleDbDataAdapter Adapter
        {
            get
            {
                if ((this._adapter == null))
                {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        internal OleDbConnection Connection
        {
            get
            {
                if ((this._connection == null))
                {
                    this.InitConnection();
                }
                return this._connection;
            }
            set
            {
                // Swapping the connection also moves every built command onto it. Reading Adapter
                // and CommandCollection here builds them first if needed.
                this._connection = value;
                if ((this.Adapter.InsertCommand != null))
                {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null))
                {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null))
                {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1))
                {
                    if ((this.CommandCollection[i] != null))
                    {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }

        internal OleDbTransaction Transaction
        {
            get
            {
                return this._transaction;
            }
            set
            {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1))
                {
                    // Setting null detaches every command from the transaction, as EndTransaction
                    // does after a commit or rollback.
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                if (((this.Adapter != null) && (this.Adapter.DeleteCommand != null)))
                {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) && (this.Adapter.InsertCommand != null)))
                {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) && (this.Adapter.UpdateCommand != null)))
                {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }

        /// <summary>
        /// 开始事务：之后的删除与插入在 EndTransaction 之前都在这一事务里
        /// </summary>
        internal void BeginTransaction()
        {
            // The connection stays open until EndTransaction, so Execute finds it open and leaves
            // it open between the commands of the batch. If the connection is already open, Open
            // throws.
            this.Connection.Open();
            this.Transaction = this.Connection.BeginTransaction();
        }

        /// <summary>
        /// commit 为真时提交事务，否则全部撤回；然后关闭连接
        /// </summary>
        internal void EndTransaction(bool commit)
        {
            // Needs a prior BeginTransaction. Without one, Transaction is null and this call
            // throws.
            if (commit)
                this.Transaction.Commit();
            else
                this.Transaction.Rollback();
            this.Transaction = null;
            this.Connection.Close();
        }

        protected OleDbCommand[] CommandCollection
        {
            get
            {
                if ((this._commandCollection == null))
                {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        public bool ClearBeforeFill
        {
            get
            {
                return this._clearBeforeFill;
            }
            set
            {
                this._clearBeforeFill = value;
            }
        }

        private OleDbCommand NewCommand(string commandText)
        {
            OleDbCommand command = new OleDbCommand();
            command.Connection = this.Connection;
            command.CommandText = commandText;
            command.CommandType = CommandType.Text;
            return command;
        }

        private OleDbParameter NewParameter(string name, string sourceColumn, DataRowVersion sourceVersion)
        {
            OleDbType type;
            if (!this._types.TryGetValue(name, out type))
            {
                // Falls back to the column after the Original_ prefix, so Original_ID takes the
                // type of ID. A name that is neither a column nor prefixed this way throws.
                type = this._types[name.Substring("Original_".Length)];
            }
            // Size, precision and scale are 0, and the parameter is not nullable. sourceVersion
            // chooses between the row's Current and Original value.
            return new OleDbParameter(name, type, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), sourceColumn, sourceVersion, false, null);
        }

        private void InitAdapter()
        {
            this._adapter = new OleDbDataAdapter();
            DataTableMapping tableMapping = new DataTableMapping();
            // Fill names its result table "Table", so this maps it onto the typed table with
            // same-named columns.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = this._tableName;
            foreach (string column in this._columns)
            {
                tableMapping.ColumnMappings.Add(column, column);
            }
            this._adapter.TableMappings.Add(tableMapping);

            // Takes every column after the key. With ID, Model, Name this gives INSERT INTO `T`
            // (`Model`, `Name`) VALUES (?, ?) and UPDATE `T` SET `Model` = ?, `Name` = ? WHERE
            // (`ID` = ?).
            List<string> values = this._columns.GetRange(1, this._columns.Count - 1);
            this._adapter.DeleteCommand = this.NewCommand("DELETE FROM `" + this._tableName + "` WHERE (`ID` = ?)");
            this._adapter.DeleteCommand.Parameters.Add(this.NewParameter("Original_ID", "ID", DataRowVersion.Original));
            this._adapter.InsertCommand = this.NewCommand("INSERT INTO `" + this._tableName + "` (`" + string.Join("`, `", values) + "`) VALUES (" + string.Join(", ", values.ConvertAll(column => "?")) + ")");
            this._adapter.UpdateCommand = this.NewCommand("UPDATE `" + this._tableName + "` SET `" + string.Join("` = ?, `", values) + "` = ? WHERE (`ID` = ?)");
            // OleDb binds the ? markers by position, so parameters are added in the same column
            // order as the SQL. Original_ID comes last for UPDATE.
            foreach (string column in values)
            {
                this._adapter.InsertCommand.Parameters.Add(this.NewParameter(column, column, DataRowVersion.Current));
                this._adapter.UpdateCommand.Parameters.Add(this.NewParameter(column, column, DataRowVersion.Current));
            }
            this._adapter.UpdateCommand.Parameters.Add(this.NewParameter("Original_ID", "ID", DataRowVersion.Original));
        }

        private void InitConnection()
        {
            this._connection = new OleDbConnection();
            this._connection.ConnectionString = AlteVan.Properties.Settings.Default.db5ConnectionString;
        }

        private void InitCommandCollection()
        {
            // One slot more than the number of queries, for the SELECT of all columns at index 0.
            this._commandCollection = new OleDbCommand[this._queries.Count + 1];
            this._commandCollection[0] = this.NewCommand("SELECT " + string.Join(", ", this._columns) + " FROM " + this._tableName);
            for (int i = 0; i < this._queries.Count; i++)
            {
                string[] query = this._queries[i];
                this._commandCollection[i + 1] = this.NewCommand(query[0]);
                for (int p = 1; p < query.Length; p++)
                {
                    this._commandCollection[i + 1].Parameters.Add(this.NewParameter(query[p], query[p], DataRowVersion.Current));
                }
            }
        }

        private static void SetValues(OleDbCommand command, object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                // Values bind by position, and null becomes DBNull. Parameters beyond the given
                // values keep whatever value they last had. Passing more values than parameters
                // throws.
                command.Parameters[i].Value = values[i] ?? DBNull.Value;
            }
        }

        /// <summary>Fills a new table by the query at index, with the given values (null as DBNull).</summary>
        protected TTable Select(int index, params object[] values)
        {
            // The shared adapter's SelectCommand is switched to the chosen query before each fill.
            this.Adapter.SelectCommand = this.CommandCollection[index];
            SetValues(this.Adapter.SelectCommand, values);
            // A new table is made on each call, so earlier results are never cleared or merged.
            TTable dataTable = new TTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>Runs the command with the given values (null as DBNull), opening the connection
        /// for the call where it is closed.</summary>
        protected int Execute(OleDbCommand command, params object[] values)
        {
            SetValues(command, values);
            OleDbConnection connection = command.Connection;
            ConnectionState previousConnectionState = connection.State;
            // Opens the connection only if it is closed. The finally block closes it only if it
            // was closed before, so a transaction's connection stays open.
            if (((connection.State & ConnectionState.Open) != ConnectionState.Open))
            {
                connection.Open();
            }
            try
            {
                int returnValue = command.ExecuteNonQuery();
                return returnValue;
            }
            finally
            {
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    connection.Close();
                }
            }
        }

        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(TTable dataTable)
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true))
            {
                // With ClearBeforeFill false, the fetched rows are added to the rows already in
                // the table.
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public virtual TTable GetData()
        {
            return this.Select(0);
        }

        public virtual int Update(TTable dataTable)
        {
            // Runs INSERT, UPDATE or DELETE for each changed row according to its RowState, and
            // returns the number of rows affected. Unchanged rows are skipped.
            return this.Adapter.Update(dataTable);
        }

        public virtual int Update(db5DataSet dataSet)
        {
            // Only the table named by this adapter inside the data set is written.
            return this.Adapter.Update(dataSet, this._tableName);
        }

        public virtual int Update(DataRow dataRow)
        {
            // Wraps the single row in an array so the same per-RowState path applies.
            return this.Adapter.Update(new DataRow[] { dataRow });
        }

        public virtual int Update(DataRow[] dataRows)
        {
            return this.Adapter.Update(dataRows);
        }
    }
}
