// Stand-in for System.Data.OleDb on SQLite: Mono's OleDb is not implemented and Linux has no Jet/ACE
// provider, so these types hand the work to Mono.Data.Sqlite. The connection string's "Data Source"
// names the SQLite file; Provider and other Jet parts are ignored. '?' parameters bind by position
// (Mono.Data.Sqlite maps parameters whose names the SQL does not hold onto the '?' by their index).
// Access's '&' string concatenation (outside quotes) is given to SQLite as '||'.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Sqlite = new SqliteConnection("Data Source=" + b["Data Source"]);
        }

        public void Open() => Sqlite.Open();

        public void Close() => Sqlite.Close();

        public OleDbTransaction BeginTransaction() => new OleDbTransaction(Sqlite.BeginTransaction());

        internal static string Sql(string sql) => Regex.Replace(sql, "('[^']*')|&", m => m.Groups[1].Success ? m.Value : "||");
    }

    public sealed class OleDbTransaction
    {
        internal readonly SqliteTransaction Sqlite;

        internal OleDbTransaction(SqliteTransaction t) => Sqlite = t;

        public void Commit() => Sqlite.Commit();

        public void Rollback() => Sqlite.Rollback();
    }

    public sealed class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand cmd;

        public OleDbCommand(string sql, OleDbConnection conn, OleDbTransaction trans = null)
        {
            cmd = new SqliteCommand(OleDbConnection.Sql(sql), conn.Sqlite, trans?.Sqlite);
        }

        /// <summary>
        /// Hands back the SQLite parameter collection, where System.Data.OleDb gives an
        /// OleDbParameterCollection of OleDbParameter objects.
        /// </summary>
        public SqliteParameterCollection Parameters => cmd.Parameters;

        public int ExecuteNonQuery() => cmd.ExecuteNonQuery();

        public object ExecuteScalar() => cmd.ExecuteScalar();

        public void Dispose() => cmd.Dispose();
    }

    public sealed class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter da;

        public OleDbDataAdapter(string sql, OleDbConnection conn) => da = new SqliteDataAdapter(OleDbConnection.Sql(sql), conn.Sqlite);

        public int Fill(DataTable dt) => da.Fill(dt);
    }
}
