using System;
using System.IO;
using Zalvalix.MelveTec.Software.DriveScan.Database;

namespace DriveScan.Tests
{
    static class TestDatabase
    {
        /// <summary>
        /// A fresh database file made from db/DriveScan.sql (and the given SQL), as its connection string
        /// </summary>
        public static string Create(string sql = "")
        {
            // A new file name per call keeps tests from sharing data.
            string cs = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var conn = new HiConnection().GetConnection(cs);
            conn.Open();
            // The extra SQL runs after the schema script, so it can use the tables the script
            // creates.
            new HIOleDBAdapter(conn).UpdateSql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DriveScan.sql")) + sql, null);
            conn.Close();
            return cs;
        }
    }
}
