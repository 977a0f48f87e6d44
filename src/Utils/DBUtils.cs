/*
 * Reads database rows into DataTables: GetTableList and GetParameters paste their arguments into a
 * select statement and pass it to GetTablesBySql, which gets a connection from HiConnection for
 * the connection string and runs the text through HIOleDBAdapter.Select.
 */
using System.Data;
using Zalvalix.MelveTec.Software.DriveScan.Database;

namespace Zalvalix.MelveTec.Software.DriveScan.Utils
{
    public class DBUtils
    {
        /// <summary>
        /// 取得代码表（TableDetail）中一个table_no的各行
        /// </summary>
        public static DataTable GetTableList(string connectionString, string tableNo)
        {
            // tableNo goes into the text unquoted: "3" gives "... where table_no = 3 order by
            // item_no".
            return GetTablesBySql(connectionString, "select * from TableDetail where table_no = " + tableNo + " order by item_no");
        }

        public static DataTable GetParameters(string connectionString, string groupNo, string parNo)
        {
            return GetTablesBySql(connectionString, "select * from ResourceMaster where GroupNo = " + groupNo + " and ParNo = " + parNo);
        }

        public static DataTable GetTablesBySql(string connectionString, string sql)
        {
            return new HIOleDBAdapter(new HiConnection().GetConnection(connectionString)).Select(sql, "", "");
        }
    }
}
