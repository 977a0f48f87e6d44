/*
 * Runs SQL through an OleDbConnection passed in by the caller. Select builds its query by joining
 * its parts with spaces and fills a DataTable, and GetCount reads the first cell of a count query.
 * Each Update* method writes a DataTable's pending row changes to one fixed table through the
 * shared private Update. Writes run on the caller's transaction, so several tables can be
 * committed or rolled back together; they also need the connection already open.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace Zalvalix.MelveTec.Software.DriveScan.Database
{
    public class HIOleDBAdapter
    {
        private readonly OleDbConnection conn;

        public HIOleDBAdapter(OleDbConnection conn)
        {
            this.conn = conn;
        }

        public DataTable Select(string sql, string where, string orderBy)
        {
            var dt = new DataTable();
            // The parts are joined with single spaces, so where and orderBy must carry their own
            // keywords, e.g. " order by table_no". Fill opens a closed connection for the call and
            // closes it again afterwards.
            new OleDbDataAdapter(sql + " " + where + " " + orderBy, conn).Fill(dt);
            return dt;
        }

        public DataTable Select(string table, string[] fields, string where, string orderBy)
        {
            // Example: table "TableMst" with fields {"table_no","name"} gives "select
            // table_no,name from TableMst", and where and orderBy are appended after that.
            return Select("select " + string.Join(",", fields) + " from " + table, where, orderBy);
        }

        public int GetCount(string table, string where)
        {
            // A count(*) query returns one row with one column, so Rows[0][0] holds the number of
            // matching rows.
            return Convert.ToInt32(Select("select count(*) from " + table, where, "").Rows[0][0]);
        }

        public int UpdateSql(string sql, OleDbTransaction trans)
        {
            using (var cmd = new OleDbCommand(sql, conn, trans))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public int UpdateResourceMst(DataTable dt, OleDbTransaction trans)
        {
            // Only the listed columns that the DataTable actually has are written, and Seq is the
            // key matched against each changed row's original value.
            return Update(dt, trans, "ResourceMaster", "Seq", "ParNo", "ParName", "ParName_cn", "GroupNo", "Load",
                "istable", "table_no", "scale", "type", "Unit", "Mode", "Min_v", "Max_v", "Default_v", "Online",
                "ReadOnly", "AccessLvl", "UpdateTime", "BaseParNo");
        }

        public int UpdateApplicationGroup(DataTable dt, OleDbTransaction trans)
        {
            return Update(dt, trans, "ApplicationGroup", "Seq", "AppType", "FolderNo", "FolderName", "Description");
        }

        public int UpdateApplicationMaster(DataTable dt, OleDbTransaction trans)
        {
            return Update(dt, trans, "ApplicationMaster", "Seq_AM", "AppType", "FolderNo", "No", "GroupNo", "ParNo");
        }

        public int UpdateTableDetail(DataTable dt, OleDbTransaction trans)
        {
            return Update(dt, trans, "TableDetail", "seq", "table_no", "item_no", "extends", "name", "name_cn", "rmk");
        }

        /// <summary>
        /// 将DataTable中追加/变更/删除的行写入表（只写DataTable中有的列，key为主键）
        /// </summary>
        private int Update(DataTable dt, OleDbTransaction trans, string table, string key, params string[] columns)
        {
            // Where keeps the given column order, and the parameters below are added in that same
            // order. OleDb binds ? placeholders by position, not by name, so the two orders must
            // match.
            var cols = columns.Where(dt.Columns.Contains).ToArray();
            var count = 0;
            foreach (DataRow row in dt.Rows)
            {
                string sql;
                // With cols {a,b} and key k: insert into T([a],[b]) values(?,?); update T set
                // [a]=?,[b]=? where [k]=?; delete from T where [k]=?. Unchanged and detached rows
                // are skipped.
                if (row.RowState == DataRowState.Added)
                    sql = "insert into " + table + "([" + string.Join("],[", cols) + "]) values(" +
                          string.Join(",", cols.Select(c => "?")) + ")";
                else if (row.RowState == DataRowState.Modified)
                    sql = "update " + table + " set [" + string.Join("]=?,[", cols) + "]=? where [" + key + "]=?";
                else if (row.RowState == DataRowState.Deleted)
                    sql = "delete from " + table + " where [" + key + "]=?";
                else
                    continue;
                using (var cmd = new OleDbCommand(sql, conn, trans))
                {
                    if (row.RowState != DataRowState.Deleted)
                        foreach (var c in cols)
                            cmd.Parameters.AddWithValue(c, row[c]);
                    // The key is taken from the original version, so a row whose key value was
                    // edited is still found. Deleted rows have only an original version, which is
                    // why their column values are not read.
                    if (row.RowState != DataRowState.Added)
                        cmd.Parameters.AddWithValue(key, row[key, DataRowVersion.Original]);
                    // The total counts the rows the database reports as affected. Row states are
                    // not accepted here, so calling again writes the same changes again.
                    count += cmd.ExecuteNonQuery();
                }
            }
            return count;
        }
    }
}
