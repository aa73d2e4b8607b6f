// Replacement for Devart dotConnect for PostgreSQL (Devart.Data.PostgreSql), written for this project.
// Only the members the project calls; the work is handed on to Npgsql.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public enum SslMode { Disable, Prefer, Require }

    /// <summary>SSL settings of a connection; the code sets them as Mode and as SslMode.</summary>
    public class SslOptions
    {
        readonly PgSqlConnectionStringBuilder b;
        internal SslOptions(PgSqlConnectionStringBuilder b) { this.b = b; }
        public SslMode Mode
        {
            get { return b.ContainsKey("sslmode") ? (SslMode)Enum.Parse(typeof(SslMode), (string)b["sslmode"], true) : SslMode.Disable; }
            set { b["sslmode"] = value.ToString(); }
        }
        public SslMode SslMode { get { return Mode; } set { Mode = value; } }
    }

    /// <summary>Connection string in the keys the code writes; Server/Host, User Id etc. fold into one key each.</summary>
    public class PgSqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        public PgSqlConnectionStringBuilder() { }
        public PgSqlConnectionStringBuilder(string connectionString) { ConnectionString = connectionString; }

        static string Key(string k)
        {
            k = k.Trim().ToLowerInvariant();
            switch (k)
            {
                case "server": case "data source": return "host";
                case "user": case "userid": case "username": case "user name": return "user id";
                case "charset": return "character set";
                case "ssl mode": return "sslmode";
                default: return k;
            }
        }
        public override object this[string keyword] { get { return base[Key(keyword)]; } set { base[Key(keyword)] = value; } }
        public override bool ContainsKey(string keyword) { return base.ContainsKey(Key(keyword)); }
        public override bool Remove(string keyword) { return base.Remove(Key(keyword)); }

        string Get(string k) { object v; return TryGetValue(Key(k), out v) ? Convert.ToString(v) : null; }
        public string Host { get { return Get("host"); } set { this["host"] = value; } }
        public int Port { get { return Get("port") == null ? 5432 : int.Parse(Get("port")); } set { this["port"] = value; } }
        public string UserId { get { return Get("user id"); } set { this["user id"] = value; } }
        public string Password { get { return Get("password"); } set { this["password"] = value; } }
        public string Database { get { return Get("database"); } set { this["database"] = value; } }
        public string Schema { get { return Get("schema"); } set { this["schema"] = value; } }

        /// <summary>The same settings in Npgsql's keys. Schema becomes the search path of every session;
        /// SSL, when used, takes the server's certificate without checking it.</summary>
        internal string ToNpgsql()
        {
            var n = new NpgsqlConnectionStringBuilder();
            foreach (string k in Keys)
            {
                string v = Convert.ToString(this[k]);
                switch (k)
                {
                    case "user id": n.Username = v; break;
                    case "schema": n.SearchPath = v; break;
                    case "character set": n.ClientEncoding = v; break;
                    // Unicode and Commit Timeout stay in the string but are dropped here, so
                    // setting them has no effect. dotConnect's Unicode switches the session to
                    // UTF-8, which Npgsql uses anyway unless Character Set names another encoding.
                    case "unicode": case "commit timeout": break;
                    case "sslmode":
                        var m = (SslMode)Enum.Parse(typeof(SslMode), v, true);
                        n.SslMode = m == SslMode.Require ? Npgsql.SslMode.Require : m == SslMode.Prefer ? Npgsql.SslMode.Prefer : Npgsql.SslMode.Disable;
                        n.TrustServerCertificate = m != SslMode.Disable;
                        break;
                    // Any other key goes to Npgsql's builder as it stands, and that builder throws
                    // ArgumentException for a keyword it does not know. So a dotConnect-only
                    // keyword not mapped above makes Open fail, where dotConnect accepts it.
                    default: n[k] = v; break;
                }
            }
            return n.ConnectionString;
        }
    }

    /// <summary>Lets PgSqlConnection give Database a setter (DbConnection's is read-only).</summary>
    public abstract class PgSqlConnectionBase : DbConnection
    {
        public override string Database { get { return GetDatabase(); } }
        protected abstract string GetDatabase();
    }

    /// <summary>
    /// GetSchema is not overridden, so it throws NotSupportedException as DbConnection's does,
    /// whereas dotConnect's connection returns its metadata collections.
    /// </summary>
    public class PgSqlConnection : PgSqlConnectionBase
    {
        readonly PgSqlConnectionStringBuilder b = new PgSqlConnectionStringBuilder();
        internal readonly NpgsqlConnection Inner = new NpgsqlConnection();

        public PgSqlConnection() { SslOptions = new SslOptions(b); Inner.StateChange += (s, e) => OnStateChange(e); }
        public PgSqlConnection(string connectionString) : this() { ConnectionString = connectionString; }

        public override string ConnectionString { get { return b.ConnectionString; } set { b.ConnectionString = value ?? ""; } }
        public string Host { get { return b.Host; } set { b.Host = value; } }
        public int Port { get { return b.Port; } set { b.Port = value; } }
        public string UserId { get { return b.UserId; } set { b.UserId = value; } }
        public string Password { get { return b.Password; } set { b.Password = value; } }
        public new string Database { get { return b.Database; } set { b.Database = value; } }
        protected override string GetDatabase() { return b.Database; }
        public string Schema { get { return b.Schema; } set { b.Schema = value; } }
        public string Charset { get { return (string)(b.ContainsKey("character set") ? b["character set"] : null); } set { b["character set"] = value; } }
        public bool Unicode { get { return b.ContainsKey("unicode") && Convert.ToBoolean(b["unicode"]); } set { b["unicode"] = value; } }
        public int CommitTimeout { get { return b.ContainsKey("commit timeout") ? Convert.ToInt32(b["commit timeout"]) : 0; } set { b["commit timeout"] = value; } }
        public SslOptions SslOptions { get; }
        // Set by the form designer.
        public string Name { get; set; }
        public object Owner { get; set; }

        public override string DataSource { get { return b.Host; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        protected override DbProviderFactory DbProviderFactory { get { return PgSqlProviderFactory.Instance; } }

        /// <summary>Opening a connection that is already open keeps it as it is.</summary>
        public override void Open()
        {
            if (State == ConnectionState.Open) return;
            Inner.ConnectionString = b.ToNpgsql();
            PgSqlException.Run(() => { Inner.Open(); return 0; });
        }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName)
        {
            Database = databaseName;
            if (State == ConnectionState.Open) { Close(); Open(); }
        }
        /// <summary>Asks the server for an answer over the open connection.</summary>
        public void Ping()
        {
            using (var c = new NpgsqlCommand("SELECT 1", Inner)) PgSqlException.Run(() => c.ExecuteScalar());
        }
        protected override DbCommand CreateDbCommand() { return new PgSqlCommand { Connection = this }; }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new PgSqlTransaction(this, PgSqlException.Run(() => Inner.BeginTransaction(isolationLevel)));
        }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public class PgSqlTransaction : DbTransaction
    {
        readonly PgSqlConnection conn;
        internal readonly NpgsqlTransaction Inner;
        internal PgSqlTransaction(PgSqlConnection conn, NpgsqlTransaction inner) { this.conn = conn; Inner = inner; }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return conn; } }
        public override void Commit() { PgSqlException.Run(() => { Inner.Commit(); return 0; }); }
        public override void Rollback() { PgSqlException.Run(() => { Inner.Rollback(); return 0; }); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>The factory found under the invariant name Devart.Data.PostgreSql.</summary>
    public sealed class PgSqlProviderFactory : DbProviderFactory
    {
        /// <summary>
        /// CreateDataAdapter and CreateCommandBuilder are not overridden, so they give null as in
        /// DbProviderFactory, whereas dotConnect's factory returns its PgSqlDataAdapter and
        /// PgSqlCommandBuilder.
        /// </summary>
        public static readonly PgSqlProviderFactory Instance = new PgSqlProviderFactory();
        public override DbConnection CreateConnection() { return new PgSqlConnection(); }
        public override DbCommand CreateCommand() { return new PgSqlCommand(); }
        public override DbParameter CreateParameter() { return new PgSqlParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new PgSqlConnectionStringBuilder(); }
    }
}
