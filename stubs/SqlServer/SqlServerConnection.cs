// SQL Server stand-in: the connection and command the SQL Server code gets. They wrap a SQLite
// connection and command; the command turns its T-SQL into SQLite's dialect when it runs (TSql)
// and takes System.Data.SqlClient.SqlParameter objects, which SQLite's own command refuses.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Transactions;
using IsolationLevel = System.Data.IsolationLevel;

namespace VELTADEX.Stubs.SqlServer
{
    /// <summary>
    /// SqlServerConnection and SqlServerCommand pass the work to a SQLite connection and command. A
    /// command's T-SQL is translated (TSql) just before each run, parameters of any provider are
    /// copied into SQLiteParameters, and SQLite's constraint failures come back reworded in SQL
    /// Server's words.
    /// </summary>
    public sealed class SqlServerConnection : DbConnection
    {
        internal readonly SQLiteConnection Inner = new SQLiteConnection();

        public SqlServerConnection()
        {
            Inner.StateChange += (sender, e) => OnStateChange(e);
        }

        internal static DbConnection Unwrap(DbConnection connection) =>
            connection is SqlServerConnection wrapper ? wrapper.Inner : connection;

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override int ConnectionTimeout => Inner.ConnectionTimeout;
        protected override DbProviderFactory DbProviderFactory => SqlServerFactory.Instance;

        public override void Open()
        {
            // Unlike SqlConnection, which fails on a database that does not exist, opening here
            // first makes the file from the schema script.
            SqlServerDatabase.EnsureCreated(Inner.ConnectionString);
            Inner.Open();
            // SQL Server keeps the schema's references; SQLite only when asked on each connection.
            using (var command = new SQLiteCommand("PRAGMA foreign_keys = ON", Inner))
                command.ExecuteNonQuery();
        }

        public override void Close() => Inner.Close();
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void EnlistTransaction(Transaction transaction) => Inner.EnlistTransaction(transaction);
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new SqlServerCommand(new SQLiteCommand(), false) { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlServerCommand : DbCommand
    {
        private readonly SQLiteCommand _inner;
        private readonly Parameters _parameters;
        // EF's own SQL is SQLite's already; the function imports' CommandText calls a routine.
        private readonly bool _generated;
        private SqlServerConnection _connection;

        internal SqlServerCommand(SQLiteCommand inner, bool generated)
        {
            _inner = inner;
            _generated = generated;
            _parameters = new Parameters(inner.Parameters);
        }

        public override string CommandText { get; set; }
        public override CommandType CommandType { get => _inner.CommandType; set => _inner.CommandType = value; }
        public override int CommandTimeout { get => _inner.CommandTimeout; set => _inner.CommandTimeout = value; }
        public override UpdateRowSource UpdatedRowSource { get => _inner.UpdatedRowSource; set => _inner.UpdatedRowSource = value; }
        public override bool DesignTimeVisible { get; set; }
        protected override DbParameterCollection DbParameterCollection => _parameters;
        protected override DbTransaction DbTransaction { get => _inner.Transaction; set => _inner.Transaction = (SQLiteTransaction)value; }

        protected override DbConnection DbConnection
        {
            get => _connection;
            set
            {
                _connection = (SqlServerConnection)value;
                _inner.Connection = _connection?.Inner;
            }
        }

        public override void Cancel() => _inner.Cancel();
        /// <summary>
        /// Does nothing, where SqlCommand.Prepare readies the statement on the server.
        /// </summary>
        public override void Prepare() { }
        /// <summary>
        /// Gives a SQLiteParameter, where SqlCommand.CreateParameter gives a SqlParameter.
        /// </summary>
        protected override DbParameter CreateDbParameter() => _inner.CreateParameter();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Translate();
            return Run(() => _inner.ExecuteReader(behavior));
        }

        public override int ExecuteNonQuery()
        {
            Translate();
            return Run(_inner.ExecuteNonQuery);
        }

        public override object ExecuteScalar()
        {
            Translate();
            return Run(_inner.ExecuteScalar);
        }

        /// <summary>
        /// A repeated unique value or a broken reference is refused in SQL Server's words, which the code reads.
        /// </summary>
        private T Run<T>(Func<T> execute)
        {
            // Only the message imitates SQL Server: the exception stays a SQLiteException, without
            // SqlException's error numbers or the index and constraint names. For example, 'UNIQUE
            // constraint failed: users.email' becomes a duplicate key row in object 'users'
            // (users.email).
            const string unique = "UNIQUE constraint failed: ";
            try
            {
                return execute();
            }
            catch (SQLiteException e) when (e.Message.Contains(unique))
            {
                var key = e.Message.Substring(e.Message.IndexOf(unique) + unique.Length);
                throw new SQLiteException(e.ResultCode, $"Cannot insert duplicate key row in object '{key.Split('.')[0]}' ({key}).");
            }
            catch (SQLiteException e) when (e.Message.Contains("FOREIGN KEY constraint failed"))
            {
                var statement = _inner.CommandText.TrimStart().Split(' ')[0].ToUpperInvariant();
                throw new SQLiteException(e.ResultCode, $"The {statement} statement conflicted with the {(statement == "DELETE" ? "REFERENCE" : "FOREIGN KEY")} constraint.");
            }
        }

        private void Translate()
        {
            _inner.CommandText = _generated ? CommandText : TSql.Translate(CommandText, _inner);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// SQLite's parameter collection, taking any DbParameter (SqlParameter included) as a
        /// SQLiteParameter of the same name, value and direction.
        /// </summary>
        private sealed class Parameters : DbParameterCollection
        {
            private readonly SQLiteParameterCollection _inner;

            public Parameters(SQLiteParameterCollection inner) => _inner = inner;

            private static SQLiteParameter Sqlite(object value) =>
                value as SQLiteParameter ?? (value is DbParameter p
                    ? new SQLiteParameter(p.ParameterName, p.Value ?? DBNull.Value) { Direction = p.Direction }
                    : (SQLiteParameter)value);

            public override int Count => _inner.Count;
            public override object SyncRoot => _inner.SyncRoot;
            public override int Add(object value) => _inner.Add(Sqlite(value));
            public override void AddRange(Array values) { foreach (var value in values) Add(value); }
            public override void Clear() => _inner.Clear();
            public override bool Contains(object value) => _inner.Contains(value);
            public override bool Contains(string value) => _inner.Contains(value);
            public override void CopyTo(Array array, int index) => _inner.CopyTo(array, index);
            public override IEnumerator GetEnumerator() => _inner.GetEnumerator();
            protected override DbParameter GetParameter(int index) => _inner[index];
            protected override DbParameter GetParameter(string parameterName) => _inner[parameterName];
            public override int IndexOf(object value) => _inner.IndexOf(value);
            public override int IndexOf(string parameterName) => _inner.IndexOf(parameterName);
            public override void Insert(int index, object value) => _inner.Insert(index, Sqlite(value));
            public override void Remove(object value) => _inner.Remove(value);
            public override void RemoveAt(int index) => _inner.RemoveAt(index);
            public override void RemoveAt(string parameterName) => _inner.RemoveAt(parameterName);
            protected override void SetParameter(int index, DbParameter value) => _inner[index] = Sqlite(value);
            protected override void SetParameter(string parameterName, DbParameter value) => _inner[parameterName] = Sqlite(value);
        }
    }
}
