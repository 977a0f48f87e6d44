/*
 * Returns a new, unshared OleDbConnection on each call, so each caller owns and disposes its own.
 */
using System.Data.OleDb;

namespace Zalvalix.MelveTec.Software.DriveScan.Database
{
    public class HiConnection
    {
        /// <summary>
        /// 取得数据库连接（由调用者打开/关闭）
        /// </summary>
        public OleDbConnection GetConnection(string connectionString)
        {
            return new OleDbConnection(connectionString);
        }
    }
}
