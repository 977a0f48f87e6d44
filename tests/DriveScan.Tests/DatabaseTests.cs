/*
 * Exercises the code tables through HiConnection and HIOleDBAdapter on a database made by
 * TestDatabase.Create. One test writes a TableMst row and three TableDetail rows, then edits one
 * and deletes one, and checks the result through DBUtils.GetTableList; the other shows that a
 * rolled-back save leaves no row.
 */
using System;
using System.Data;
using System.IO;
using Xunit;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace DriveScan.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// xunit makes a new class instance for each test, so each test gets its own Create call.
        /// </summary>
        private readonly string cs = TestDatabase.Create();

        private static readonly string[] DetailFields = { "seq", "table_no", "item_no", "extends", "name", "name_cn", "rmk" };

        // saves the TableDetail rows' changes as EditTable.btnDetailUpdate_Click does
        private void SaveDetail(DataTable dt, bool commit)
        {
            // GetChanges passes only the added, modified and deleted rows; the caller chooses
            // whether the transaction commits or rolls back.
            var conn = new HiConnection().GetConnection(cs);
            conn.Open();
            var trans = conn.BeginTransaction();
            new HIOleDBAdapter(conn).UpdateTableDetail(dt.GetChanges(), trans);
            if (commit) trans.Commit(); else trans.Rollback();
            conn.Close();
        }

        private DataTable LoadDetail(string tableNo)
        {
            // tableNo is joined into the where clause as text; DetailFields sets the column order
            // that the Rows.Add values below follow.
            return new HIOleDBAdapter(new HiConnection().GetConnection(cs))
                .Select("TableDetail", DetailFields, " where table_no =" + tableNo, " order by table_no,item_no");
        }

        [Fact]
        public void CodeTableWrittenAndReadBack()
        {
            var conn = new HiConnection().GetConnection(cs);
            conn.Open();
            var trans = conn.BeginTransaction();
            new HIOleDBAdapter(conn).UpdateSql("insert into TableMst(table_no, name, use_yn, rmk) values(101,'Scale','Y','')", trans);
            trans.Commit();
            conn.Close();
            DataTable dt = LoadDetail("101");
            // Values follow DetailFields: seq left DBNull for the database, table 101, item 0,
            // then the name x1.
            dt.Rows.Add(DBNull.Value, 101, 0, null, "x1", null, "");
            dt.Rows.Add(DBNull.Value, 101, 1, null, "x10", null, "");
            dt.Rows.Add(DBNull.Value, 101, 2, null, "x100", null, "");
            SaveDetail(dt, true);

            // Reloading makes the rows Unchanged with their stored seq, so the next save sends
            // only the edit and the delete; rows come ordered by item_no, so index 1 is item 1.
            dt = LoadDetail("101");
            dt.Rows[1]["name"] = "x0.1";
            dt.Rows[2].Delete();
            SaveDetail(dt, true);

            DataTable list = DBUtils.GetTableList(cs, "101");
            Assert.Equal(2, list.Rows.Count);
            Assert.Equal("x1", list.Select("item_no = 0")[0]["name"]);
            Assert.Equal("x0.1", list.Select("item_no = 1")[0]["name"]);
            DataTable mst = new HIOleDBAdapter(new HiConnection().GetConnection(cs))
                .Select("TableMst", new[] { "seq", "table_no", "name", "use_yn", "rmk" }, "", " order by table_no");
            // Row 0 is Scale only while no TableMst row sorts before table 101.
            Assert.Equal("Scale", mst.Rows[0]["name"]);
        }

        [Fact]
        public void RolledBackSaveLeavesNoRow()
        {
            DataTable dt = LoadDetail("6");
            dt.Rows.Add(DBNull.Value, 6, 1, null, "off", null, "");
            // Table 6 is committed through the same path, so its count of 1 shows that the 0 for
            // table 5 comes from the rollback.
            SaveDetail(dt, true);
            dt = LoadDetail("5");
            dt.Rows.Add(DBNull.Value, 5, 1, null, "on", null, "");
            SaveDetail(dt, false);

            var adapter = new HIOleDBAdapter(new HiConnection().GetConnection(cs));
            Assert.Equal(0, adapter.GetCount("TableDetail", " where table_no =5"));
            Assert.Equal(1, adapter.GetCount("TableDetail", " where table_no =6"));
        }
    }
}
