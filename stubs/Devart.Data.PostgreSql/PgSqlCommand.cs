// Replacement for Devart dotConnect for PostgreSQL (Devart.Data.PostgreSql), written for this project.
// Only the members the project calls; the work is handed on to Npgsql.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;

namespace Devart.Data.PostgreSql
{
    /// <summary>A server or connection error; ErrorCode is the SQLSTATE (e.g. "3D000").</summary>
    public class PgSqlException : DbException
    {
        public PgSqlException(string message, string errorCode, Exception inner) : base(message, inner) { ErrorCode = errorCode; }
        public new string ErrorCode { get; }

        /// <summary>Runs f; Npgsql's errors come out as PgSqlException with the server's own message text.</summary>
        internal static T Run<T>(Func<T> f)
        {
            try { return f(); }
            catch (PostgresException e) { throw new PgSqlException(e.MessageText, e.SqlState, e); }
            catch (NpgsqlException e) { throw new PgSqlException((e.InnerException ?? e).Message, "", e); }
            catch (System.Net.Sockets.SocketException e) { throw new PgSqlException(e.Message, "", e); }
        }
    }

    public class PgSqlCommand : DbCommand
    {
        readonly NpgsqlCommand cmd = new NpgsqlCommand();
        PgSqlConnection conn;
        PgSqlTransaction tx;

        public PgSqlCommand() { }
        public PgSqlCommand(string commandText) { CommandText = commandText; }
        public PgSqlCommand(string commandText, PgSqlConnection connection) { CommandText = commandText; conn = connection; }

        public override string CommandText { get { return cmd.CommandText; } set { cmd.CommandText = value; } }
        public override int CommandTimeout { get { return cmd.CommandTimeout; } set { cmd.CommandTimeout = value; } }
        public override CommandType CommandType { get { return cmd.CommandType; } set { cmd.CommandType = value; } }
        /// <summary>
        /// Starts as UpdateRowSource.None, the enum's zero value, whereas ADO.NET commands,
        /// dotConnect's among them, start as Both; so a DbDataAdapter update writes no returned
        /// values back into the row unless this is set.
        /// </summary>
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        /// <summary>Kept for the callers; Npgsql sends every command unprepared unless asked.</summary>
        public bool UnpreparedExecute { get; set; }
        public new PgSqlConnection Connection { get { return conn; } set { conn = value; } }
        protected override DbConnection DbConnection { get { return conn; } set { conn = (PgSqlConnection)value; } }
        protected override DbTransaction DbTransaction { get { return tx; } set { tx = (PgSqlTransaction)value; } }
        public new PgSqlParameterCollection Parameters { get; } = new PgSqlParameterCollection();
        protected override DbParameterCollection DbParameterCollection { get { return Parameters; } }
        // Set by the form designer.
        public string Name { get; set; }
        public object Owner { get; set; }

        protected override DbParameter CreateDbParameter() { return new PgSqlParameter(); }
        public override void Cancel() { cmd.Cancel(); }
        public override void Prepare() { Bind(); PgSqlException.Run(() => { cmd.Prepare(); return 0; }); }

        void Bind()
        {
            cmd.Connection = conn?.Inner;
            cmd.Transaction = tx?.Inner;
            cmd.Parameters.Clear();
            foreach (PgSqlParameter p in Parameters) cmd.Parameters.Add(p.ToNpgsql());
        }
        T Exec<T>(Func<T> f)
        {
            Bind();
            T r = PgSqlException.Run(f);
            for (int i = 0; i < Parameters.Count; i++)
                if (Parameters[i].Direction != ParameterDirection.Input) Parameters[i].Value = cmd.Parameters[i].Value;
            return r;
        }
        public override int ExecuteNonQuery() { return Exec(() => cmd.ExecuteNonQuery()); }
        public override object ExecuteScalar() { return Exec(() => cmd.ExecuteScalar()); }
        public new PgSqlDataReader ExecuteReader() { return (PgSqlDataReader)ExecuteDbDataReader(CommandBehavior.Default); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return new PgSqlDataReader(Exec(() => cmd.ExecuteReader(behavior))); }
        protected override void Dispose(bool disposing) { if (disposing) cmd.Dispose(); base.Dispose(disposing); }
    }

    public class PgSqlParameter : DbParameter
    {
        DbType? dbType;
        public PgSqlParameter() { }
        public PgSqlParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }

        public override DbType DbType { get { return dbType ?? DbType.Object; } set { dbType = value; } }
        public override void ResetDbType() { dbType = null; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        internal NpgsqlParameter ToNpgsql()
        {
            var p = new NpgsqlParameter(ParameterName, Value ?? DBNull.Value) { Direction = Direction, IsNullable = IsNullable };
            if (dbType.HasValue) p.DbType = dbType.Value;
            if (Size > 0) p.Size = Size;
            if (Precision > 0) p.Precision = Precision;
            if (Scale > 0) p.Scale = Scale;
            // A Guid without a set type goes as an untyped literal, so that the server reads it as the
            // column's type (UserSyncWebApp writes Guids into text columns).
            if (!dbType.HasValue && Value is Guid) { p.NpgsqlDbType = NpgsqlDbType.Unknown; p.Value = Value.ToString(); }
            return p;
        }
    }

    public class PgSqlParameterCollection : DbParameterCollection
    {
        readonly List<PgSqlParameter> list = new List<PgSqlParameter>();

        public PgSqlParameter Add(PgSqlParameter value) { list.Add(value); return value; }
        public new PgSqlParameter this[int index] { get { return list[index]; } set { list[index] = value; } }
        public override int Add(object value) { list.Add((PgSqlParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { list.Clear(); }
        public override bool Contains(object value) { return list.Contains(value as PgSqlParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        public override int Count { get { return list.Count; } }
        public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return list[index]; }
        protected override DbParameter GetParameter(string parameterName) { return list[IndexOf(parameterName)]; }
        public override int IndexOf(object value) { return list.IndexOf(value as PgSqlParameter); }
        public override int IndexOf(string parameterName)
        {
            string n = parameterName.TrimStart('@', ':');
            return list.FindIndex(p => string.Equals(p.ParameterName?.TrimStart('@', ':'), n, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { list.Insert(index, (PgSqlParameter)value); }
        public override void Remove(object value) { list.Remove(value as PgSqlParameter); }
        public override void RemoveAt(int index) { list.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { list.RemoveAt(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { list[index] = (PgSqlParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = (PgSqlParameter)value; }
        public override object SyncRoot { get { return ((ICollection)list).SyncRoot; } }
    }

    /// <summary>
    /// Fetches every row of every result on execution, as dotConnect's FetchAll (true by default) does, so
    /// that further commands can run on the connection while the rows are read; errors come out as PgSqlException.
    /// </summary>
    public class PgSqlDataReader : DbDataReader
    {
        class Ergebnis { public string[] Namen, Typnamen; public Type[] Typen; public List<object[]> Zeilen = new List<object[]>(); }
        readonly List<Ergebnis> ergebnisse = new List<Ergebnis>();
        readonly int recordsAffected;
        int nr, zeile = -1;
        bool closed;
        internal PgSqlDataReader(NpgsqlDataReader r)
        {
            // The Npgsql reader is disposed as soon as every row has been fetched. With
            // CommandBehavior.CloseConnection, the connection therefore closes here, not when this
            // reader is closed as it would with dotConnect's reader.
            using (r)
                PgSqlException.Run(() =>
                {
                    do
                    {
                        var e = new Ergebnis { Namen = new string[r.FieldCount], Typnamen = new string[r.FieldCount], Typen = new Type[r.FieldCount] };
                        for (int i = 0; i < r.FieldCount; i++) { e.Namen[i] = r.GetName(i); e.Typnamen[i] = r.GetDataTypeName(i); e.Typen[i] = r.GetFieldType(i); }
                        while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); e.Zeilen.Add(v); }
                        ergebnisse.Add(e);
                    } while (r.NextResult());
                    return 0;
                });
            recordsAffected = r.RecordsAffected;
        }
        Ergebnis E { get { return ergebnisse[nr]; } }
        object W(int ordinal) { return E.Zeilen[zeile][ordinal]; }

        public override bool Read() { return ++zeile < E.Zeilen.Count; }
        public override bool NextResult()
        {
            if (nr + 1 == ergebnisse.Count) { zeile = E.Zeilen.Count; return false; }
            nr++; zeile = -1;
            return true;
        }
        public override bool HasRows { get { return E.Zeilen.Count > 0; } }
        public override int FieldCount { get { return E.Namen.Length; } }
        public override int Depth { get { return 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return recordsAffected; } }
        public override object this[int ordinal] { get { return W(ordinal); } }
        public override object this[string name] { get { return W(GetOrdinal(name)); } }
        public override string GetName(int ordinal) { return E.Namen[ordinal]; }
        public override int GetOrdinal(string name)
        {
            int i = Array.IndexOf(E.Namen, name);
            if (i < 0) i = Array.FindIndex(E.Namen, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException("Field not found in row: " + name);
            return i;
        }
        public override string GetDataTypeName(int ordinal) { return E.Typnamen[ordinal]; }
        public override Type GetFieldType(int ordinal) { return E.Typen[ordinal]; }
        public override object GetValue(int ordinal) { return W(ordinal); }
        public override int GetValues(object[] values) { int n = Math.Min(values.Length, FieldCount); Array.Copy(E.Zeilen[zeile], values, n); return n; }
        public override bool IsDBNull(int ordinal) { return W(ordinal) is DBNull; }
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(W(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(W(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return Teil((byte[])W(ordinal), dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return Convert.ToChar(W(ordinal)); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return Teil(((string)W(ordinal)).ToCharArray(), dataOffset, buffer, bufferOffset, length); }
        static long Teil<T>(T[] quelle, long offset, T[] ziel, int zielOffset, int laenge)
        {
            if (ziel == null) return quelle.Length;
            int n = (int)Math.Max(0, Math.Min(laenge, quelle.Length - offset));
            Array.Copy(quelle, offset, ziel, zielOffset, n);
            return n;
        }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(W(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(W(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(W(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(W(ordinal)); }
        public override Guid GetGuid(int ordinal) { return (Guid)W(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(W(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(W(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(W(ordinal)); }
        // Any column as text, null as empty text (the setup's support list reads all of pg_roles so).
        public override string GetString(int ordinal) { return Convert.ToString(W(ordinal)); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        /// <summary>
        /// This only sets IsClosed: Read and the getters still work on the fetched rows afterwards,
        /// whereas a closed ADO.NET reader refuses them with InvalidOperationException.
        /// </summary>
        public override void Close() { closed = true; }
    }
}
