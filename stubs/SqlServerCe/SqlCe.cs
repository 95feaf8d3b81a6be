// Stand-in for SQL Server Compact's ADO.NET provider (System.Data.SqlServerCe), the phone's local
// database under LINQ to SQL. It hands every call on to SQLite through Mono.Data.Sqlite, rewriting
// only the SQL that SQLite lacks. LINQ to SQL picks its SQL CE mode by these type names.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Interna;

        public SqlCeConnection(string connectionString) { Interna = new SqliteConnection(connectionString); }

        public override string ConnectionString { get => Interna.ConnectionString; set => Interna.ConnectionString = value; }
        public override string Database => Interna.Database;
        public override string DataSource => Interna.DataSource;
        public override string ServerVersion => Interna.ServerVersion;
        public override ConnectionState State => Interna.State;
        public override void ChangeDatabase(string databaseName) => Interna.ChangeDatabase(databaseName);
        public override void Close() => Interna.Close();
        public override void Open() => Interna.Open();
        /// <summary>
        /// The isolation level asked for is ignored here, unlike SQL CE, which begins the
        /// transaction at that level.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            new SqlCeTransaction(this, Interna.BeginTransaction());
        protected override DbCommand CreateDbCommand() => new SqlCeCommand { Connection = this };
        protected override void Dispose(bool disposing) { if (disposing) Interna.Dispose(); base.Dispose(disposing); }
    }

    public class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection conexion;
        internal readonly SqliteTransaction Interna;

        internal SqlCeTransaction(SqlCeConnection conexion, SqliteTransaction interna) { this.conexion = conexion; Interna = interna; }

        public override IsolationLevel IsolationLevel => Interna.IsolationLevel;
        protected override DbConnection DbConnection => conexion;
        public override void Commit() => Interna.Commit();
        public override void Rollback() => Interna.Rollback();
    }

    public class SqlCeCommand : DbCommand
    {
        private static readonly Regex Identidad = new Regex(@"Int NOT NULL IDENTITY", RegexOptions.IgnoreCase);
        private static readonly Regex ClavePrimaria = new Regex(@",\s*CONSTRAINT \[[^\]]*\] PRIMARY KEY \([^)]*\)", RegexOptions.IgnoreCase);
        private static readonly Regex UltimaIdentidad = new Regex(@"CONVERT\([^@]*@@IDENTITY\)", RegexOptions.IgnoreCase);
        private static readonly Regex Primeras = new Regex(@"^(\s*SELECT) TOP \(([^)]+)\)", RegexOptions.IgnoreCase);

        private readonly SqliteCommand interna = new SqliteCommand();
        private SqlCeConnection conexion;
        private SqlCeTransaction transaccion;

        /// <summary>
        /// Getting CommandText gives back the rewritten SQL here, not the text that was set, unlike
        /// SQL CE, which returns what it was given.
        /// </summary>
        public override string CommandText { get => interna.CommandText; set => interna.CommandText = Reescribir(value); }
        public override int CommandTimeout { get => interna.CommandTimeout; set => interna.CommandTimeout = value; }
        public override CommandType CommandType { get => interna.CommandType; set => interna.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => interna.UpdatedRowSource; set => interna.UpdatedRowSource = value; }
        protected override DbParameterCollection DbParameterCollection => interna.Parameters;

        protected override DbConnection DbConnection
        {
            get => conexion;
            set { conexion = (SqlCeConnection)value; interna.Connection = conexion?.Interna; }
        }

        protected override DbTransaction DbTransaction
        {
            get => transaccion;
            set { transaccion = (SqlCeTransaction)value; interna.Transaction = transaccion?.Interna; }
        }

        /// <summary>SQL CE's identity column, its @@IDENTITY and a leading SELECT TOP (n), in SQLite's words.
        /// A TOP inside a subquery (Take(2).Count()) stays unsupported.</summary>
        private static string Reescribir(string sql)
        {
            if (sql == null) return null;
            // Both patterns must match before anything changes, because SQLite allows only one
            // primary key per table: for example, [Id] Int NOT NULL IDENTITY becomes [Id] INTEGER
            // PRIMARY KEY AUTOINCREMENT, and , CONSTRAINT [PK_T] PRIMARY KEY ([Id]) is cut out.
            if (Identidad.IsMatch(sql) && ClavePrimaria.IsMatch(sql))
                sql = ClavePrimaria.Replace(Identidad.Replace(sql, "INTEGER PRIMARY KEY AUTOINCREMENT"), "");
            Match primeras = Primeras.Match(sql);
            if (primeras.Success)
                sql = primeras.Groups[1].Value + sql.Substring(primeras.Length) + " LIMIT " + primeras.Groups[2].Value;
            return UltimaIdentidad.Replace(sql, "last_insert_rowid()");
        }

        public override void Cancel() => interna.Cancel();
        public override int ExecuteNonQuery() => interna.ExecuteNonQuery();
        public override object ExecuteScalar() => interna.ExecuteScalar();
        public override void Prepare() => interna.Prepare();
        protected override DbParameter CreateDbParameter() => interna.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) =>
            new SqlCeDataReader(interna.ExecuteReader(behavior));
    }

    public class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader interno;

        internal SqlCeDataReader(SqliteDataReader interno) { this.interno = interno; }

        public override object this[int ordinal] => interno[ordinal];
        public override object this[string name] => interno[name];
        public override int Depth => interno.Depth;
        public override int FieldCount => interno.FieldCount;
        public override bool HasRows => interno.HasRows;
        public override bool IsClosed => interno.IsClosed;
        public override int RecordsAffected => interno.RecordsAffected;
        public override bool GetBoolean(int ordinal) => interno.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => interno.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => interno.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => interno.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => interno.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => interno.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => interno.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => interno.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => interno.GetDouble(ordinal);
        public override Type GetFieldType(int ordinal) => interno.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => interno.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => interno.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => interno.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => interno.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => interno.GetInt64(ordinal);
        public override string GetName(int ordinal) => interno.GetName(ordinal);
        public override int GetOrdinal(string name) => interno.GetOrdinal(name);
        /// <summary>An Int column read as text, as SQL CE gives it to a string member.</summary>
        public override string GetString(int ordinal) => Convert.ToString(interno.GetValue(ordinal));
        public override object GetValue(int ordinal) => interno.GetValue(ordinal);
        public override int GetValues(object[] values) => interno.GetValues(values);
        public override bool IsDBNull(int ordinal) => interno.IsDBNull(ordinal);
        public override bool NextResult() => interno.NextResult();
        public override bool Read() => interno.Read();
        public override System.Collections.IEnumerator GetEnumerator() => interno.GetEnumerator();
        public override void Close() => interno.Close();
    }

    public class SqlCeEngine : IDisposable
    {
        private readonly string cadenaConexion;

        public SqlCeEngine(string connectionString) { cadenaConexion = connectionString; }

        /// <summary>Opening SQLite on a missing file creates it.</summary>
        public void CreateDatabase()
        {
            // Opening a file that already exists just opens it here, unlike SQL CE, whose
            // CreateDatabase throws when the database file already exists.
            using (var conexion = new SqliteConnection(cadenaConexion)) conexion.Open();
        }

        public void Dispose() { }
    }
}
