// Stand-in for SQL Server: hands LINQ to SQL's T-SQL on to SQLite, changing what SQLite can't read.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs
{
    public class SqlServerConnection : DbConnection
    {
        internal readonly SqliteConnection Inner;
        public SqlServerConnection(string connectionString) { Inner = new SqliteConnection(connectionString); }
        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        /// <summary>
        /// Fixed in this stub; SqlConnection reports the connected server's real version.
        /// </summary>
        public override string ServerVersion => "10.00.0000";
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string name) => Inner.ChangeDatabase(name);
        public override void Close() => Inner.Close();
        public override void Open() => Inner.Open();
        protected override DbTransaction BeginDbTransaction(IsolationLevel level) => new SqlServerTransaction { Conn = this, Inner = Inner.BeginTransaction() };
        protected override DbCommand CreateDbCommand() => new SqlServerCommand { Connection = this };
    }

    public class SqlServerTransaction : DbTransaction
    {
        internal SqlServerConnection Conn;
        internal SqliteTransaction Inner;
        protected override DbConnection DbConnection => Conn;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();
    }

    public class SqlServerCommand : DbCommand
    {
        readonly SqliteCommand inner = new SqliteCommand();
        SqlServerConnection conn;
        SqlServerTransaction tran;
        public override string CommandText
        {
            get => inner.CommandText;
            // Unlike SqlCommand, which keeps the text as given, this stub rewrites a leading TOP
            // (n) into a trailing LIMIT n and swaps the SCOPE_IDENTITY query for SQLite's
            // last_insert_rowid().
            set => inner.CommandText = Regex.Replace(value, @"^SELECT TOP \((\d+)\) (.*)", "SELECT $2 LIMIT $1", RegexOptions.Singleline)
                .Replace("SELECT CONVERT(Int,SCOPE_IDENTITY()) AS [value]", ";SELECT last_insert_rowid()");
        }
        /// <summary>
        /// Stored only; unlike SqlCommand, no timeout reaches the query.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get => conn; set { conn = (SqlServerConnection)value; inner.Connection = conn?.Inner; } }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => tran; set { tran = (SqlServerTransaction)value; inner.Transaction = tran?.Inner; } }
        public override void Cancel() => inner.Cancel();
        public override int ExecuteNonQuery() => inner.ExecuteNonQuery();
        public override object ExecuteScalar() => inner.ExecuteScalar();
        public override void Prepare() => inner.Prepare();
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => inner.ExecuteReader(behavior);
    }
}
