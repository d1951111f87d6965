// Stand-in for the Access engine (Jet OLE DB): the System.Data.OleDb members the adapters call, handing the SQL on to SQLite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Empty = 0, SmallInt = 2, Integer = 3, Single = 4, Double = 5, Currency = 6, Date = 7, BSTR = 8,
        Boolean = 11, Variant = 12, Decimal = 14, TinyInt = 16, UnsignedTinyInt = 17, BigInt = 20,
        Guid = 72, Binary = 128, Char = 129, WChar = 130, Numeric = 131, DBDate = 133, DBTimeStamp = 135,
        VarChar = 200, LongVarChar = 201, VarWChar = 202, LongVarWChar = 203, VarBinary = 204, LongVarBinary = 205
    }

    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString = "";
        private SqliteConnection inner;
        // the commands whose readers were handed out: disposed on Close, so no SQLite statement is left to the finalizer thread
        internal readonly List<SqliteCommand> ReaderCommands = new List<SqliteCommand>();

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { this.connectionString = connectionString; }

        public override string ConnectionString { get { return connectionString; } set { connectionString = value ?? ""; } }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return FilePath(); } }
        /// <summary>
        /// This stub gives a fixed text even while closed, unlike the real OleDbConnection, which
        /// throws InvalidOperationException when closed and otherwise reports the provider's
        /// version.
        /// </summary>
        public override string ServerVersion { get { return "SQLite"; } }
        public override ConnectionState State { get { return inner == null ? ConnectionState.Closed : inner.State; } }
        internal SqliteConnection Inner { get { return inner; } }

        /// <summary>The file named by "Data Source=", with |DataDirectory| resolved as ADO.NET does.</summary>
        private string FilePath()
        {
            string source = "db5.mdb";
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    source = part.Substring(eq + 1).Trim();
            }
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
            if (string.IsNullOrEmpty(dir))
                dir = AppDomain.CurrentDomain.BaseDirectory;
            source = source.Replace("|DataDirectory|", dir.TrimEnd('/', '\\') + "/").Replace('\\', '/');
            return Path.GetFullPath(source);
        }

        public override void Open()
        {
            // Opening an already open connection does nothing in this stub, while the real
            // OleDbConnection throws InvalidOperationException.
            if (inner != null && inner.State == ConnectionState.Open)
                return;
            string path = FilePath();
            // A missing or empty file is made into a new database here, whereas Jet fails with an
            // OleDbException when the database file does not exist.
            if (!File.Exists(path) || new FileInfo(path).Length == 0)
            {
                // A new database is made from the SQL text shipped beside it (db5.sql), in a file of
                // its own that then takes the database's name, so no other connection sees it half made.
                string script = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + ".sql");
                if (!File.Exists(script))
                    script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db5.sql");
                string made = path + "." + Guid.NewGuid().ToString("N");
                using (SqliteConnection maker = new SqliteConnection("Data Source=" + made + ";Version=3"))
                {
                    maker.Open();
                    if (File.Exists(script))
                        using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(script), maker))
                            cmd.ExecuteNonQuery();
                }
                lock (typeof(OleDbConnection))
                {
                    if (!File.Exists(path) || new FileInfo(path).Length == 0)
                    {
                        File.Delete(path);
                        File.Move(made, path);
                    }
                }
                File.Delete(made);
            }
            inner = new SqliteConnection("Data Source=" + path + ";Version=3");
            inner.Open();
        }

        public override void Close()
        {
            if (inner != null)
            {
                ReaderCommands.ForEach(c => c.Dispose());
                ReaderCommands.Clear();
                inner.Close();
                inner.Dispose();
                inner = null;
            }
        }

        public override void ChangeDatabase(string databaseName) { }
        public new OleDbTransaction BeginTransaction() { return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified); }
        /// <summary>
        /// The isolation level is ignored here and SQLite's default is used, while the real
        /// connection starts the transaction at the level asked for.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return new OleDbTransaction(this, inner.BeginTransaction()); }
        public new OleDbCommand CreateCommand() { return new OleDbCommand("", this); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;
        internal readonly SqliteTransaction Inner;
        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }
        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private OleDbConnection connection;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; this.connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get { return connection; } set { connection = value; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (OleDbConnection)value; } }
        public new OleDbParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        public new OleDbTransaction Transaction { get; set; }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (OleDbTransaction)value; } }

        /// <summary>The SQLite command: each ? outside quotes becomes @pN, bound to the Nth parameter.</summary>
        private SqliteCommand Build()
        {
            if (connection == null || connection.Inner == null)
                throw new InvalidOperationException("The connection is not open.");
            StringBuilder sql = new StringBuilder();
            string text = CommandText ?? "";
            char quote = '\0';
            int n = 0;
            foreach (char c in text)
            {
                if (quote != '\0') { if (c == quote) quote = '\0'; sql.Append(c); continue; }
                if (c == '\'' || c == '"') { quote = c; sql.Append(c); continue; }
                if (c == '?') { sql.Append("@p").Append(n++); continue; }
                sql.Append(c);
            }
            SqliteCommand cmd = new SqliteCommand(sql.ToString(), connection.Inner);
            if (Transaction != null)
                cmd.Transaction = Transaction.Inner;
            // Parameters are bound only by position, one for each ? mark, whatever their names.
            // Apart from those marks, the SQL text goes to SQLite as written, so Access-only
            // syntax is not translated as Jet would accept it.
            for (int i = 0; i < n && i < parameters.Count; i++)
            {
                object value = parameters[i].Value ?? DBNull.Value;
                cmd.Parameters.Add(new SqliteParameter("@p" + i, value));
            }
            return cmd;
        }

        public override int ExecuteNonQuery() { using (SqliteCommand cmd = Build()) return cmd.ExecuteNonQuery(); }
        public override object ExecuteScalar() { using (SqliteCommand cmd = Build()) return cmd.ExecuteScalar(); }
        public new DbDataReader ExecuteReader() { return ExecuteDbDataReader(CommandBehavior.Default); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand cmd = Build();
            connection.ReaderCommands.Add(cmd);
            return cmd.ExecuteReader(behavior);
        }
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public OleDbParameter(string name, OleDbType dataType) { ParameterName = name; OleDbType = dataType; }
        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, byte precision, byte scale,
            string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value)
        {
            ParameterName = parameterName; OleDbType = dbType; Size = size; Direction = direction;
            SourceColumn = sourceColumn; SourceVersion = sourceVersion; SourceColumnNullMapping = sourceColumnNullMapping; Value = value;
        }

        /// <summary>
        /// OleDbType and DbType are separate fields in this stub, and neither reaches SQLite, which
        /// sees only Value. In the real class, setting one also sets the other, and the type
        /// decides how the value is sent.
        /// </summary>
        public OleDbType OleDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public new OleDbParameter this[int index] { get { return items[index]; } set { items[index] = value; } }
        /// <summary>
        /// An unknown name gives -1 here, so the list throws ArgumentOutOfRangeException, whereas
        /// the real collection throws IndexOutOfRangeException.
        /// </summary>
        public new OleDbParameter this[string name] { get { return items[IndexOf(name)]; } set { items[IndexOf(name)] = value; } }
        public OleDbParameter Add(OleDbParameter value) { items.Add(value); return value; }
        public OleDbParameter AddWithValue(string name, object value) { return Add(new OleDbParameter(name, value)); }
        public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((OleDbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf((OleDbParameter)value); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { items.Remove((OleDbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        public override object SyncRoot { get { return items; } }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection) { SelectCommand = new OleDbCommand(selectCommandText, connection); }

        public new OleDbCommand SelectCommand { get { return (OleDbCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new OleDbCommand InsertCommand { get { return (OleDbCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new OleDbCommand UpdateCommand { get { return (OleDbCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        public new OleDbCommand DeleteCommand { get { return (OleDbCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }
    }
}
