// Stand-in for SQL Server, which cannot be had on this machine: an ADO.NET provider that runs the
// T-SQL that LINQ to SQL sends on SQLite (Mono.Data.Sqlite). SQLite takes the [bracketed] names and
// @p parameters as they are; only what it lacks is supplied here: the dbo schema (the database
// file is attached as "dbo"), NEWID(), and the OUTPUT INSERTED insert, which becomes INSERT ...
// RETURNING. A database file that does not exist yet is created from the schema file named in the
// connection string ("Data Source=file.db;Schema=schema.sql").
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();
        public override DbConnection CreateConnection() { return new SqlServerConnection(); }
    }

    [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class NewIdFunction : SqliteFunction
    {
        public override object Invoke(object[] args) { return Guid.NewGuid().ToString(); }
    }

    public sealed class SqlServerConnection : DbConnection
    {
        readonly SqliteConnection inner = new SqliteConnection("Data Source=:memory:;BinaryGUID=False");

        static SqlServerConnection()
        {
            SqliteFunction.RegisterFunction(typeof(NewIdFunction));
        }

        public override string ConnectionString { get; set; }
        /// <summary>
        /// Always "dbo", whatever the connection string names, while SqlConnection reports the
        /// database it is currently using.
        /// </summary>
        public override string Database { get { return "dbo"; } }
        public override string DataSource { get { return Setting("Data Source"); } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }

        string Setting(string key)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            return builder.ContainsKey(key) ? (string)builder[key] : null;
        }

        public override void Open()
        {
            var file = Path.GetFullPath(DataSource);
            bool isNew = !File.Exists(file);
            inner.Open();
            using (var attach = new SqliteCommand("ATTACH DATABASE @file AS dbo", inner))
            {
                attach.Parameters.AddWithValue("@file", file);
                attach.ExecuteNonQuery();
            }
            if (isNew && Setting("Schema") != null)
                using (var schema = new SqliteCommand(File.ReadAllText(Setting("Schema")), inner))
                    schema.ExecuteNonQuery();
        }

        public override void Close() { inner.Close(); }
        /// <summary>
        /// Throws for every name, unlike SqlConnection, which switches the open connection to the
        /// named database.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return new SqlServerTransaction(this, inner.BeginTransaction()); }
        protected override DbCommand CreateDbCommand() { return new SqlServerCommand(inner.CreateCommand()); }
    }

    public sealed class SqlServerTransaction : DbTransaction
    {
        readonly DbConnection connection;
        internal readonly SqliteTransaction Inner;
        internal SqlServerTransaction(DbConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }
        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public sealed class SqlServerCommand : DbCommand
    {
        static readonly Regex OutputInsert = new Regex(
            @"^\s*DECLARE @output TABLE\(.*?\)\s*(INSERT INTO .*?)\s*OUTPUT INSERTED\.(.*?) INTO @output\s*(.*?)\s*SELECT .*? FROM @output\s*$",
            RegexOptions.Singleline);
        readonly SqliteCommand inner;

        internal SqlServerCommand(SqliteCommand inner) { this.inner = inner; }

        /// <summary>The T-SQL as sent; what runs on SQLite is rewritten from it where SQLite lacks the form.</summary>
        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        /// <summary>
        /// Only stored: a command always runs on the SQLite connection it was created from, while
        /// setting a SqlCommand's Connection changes where it runs.
        /// </summary>
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        SqliteCommand Prepared()
        {
            var match = OutputInsert.Match(CommandText);
            inner.Transaction = (DbTransaction as SqlServerTransaction)?.Inner;
            inner.CommandText = match.Success ? match.Groups[1].Value + " " + match.Groups[3].Value + " RETURNING " + match.Groups[2].Value : CommandText;
            return inner;
        }

        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Does nothing, unlike SqlCommand, which prepares the statement on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Prepared().ExecuteReader(behavior); }
        public override int ExecuteNonQuery() { return Prepared().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Prepared().ExecuteScalar(); }
    }
}
