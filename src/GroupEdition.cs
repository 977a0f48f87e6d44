/*
 * A dialog that creates, renames, inserts before or deletes a resource group, keyed by number in
 * ResourceGroup, along with its ResourceMaster rows. The constructor stores the connection string
 * and the initial values, and Load copies them into the fields. OK and Delete check the number
 * against two blocks, 49 and below and 100–119, and then run all their writes in one OleDb
 * transaction. Each commits on success or rolls back on an exception, shows a message and closes
 * the connection. The language setting decides whether the Chinese or the default name column is
 * written.
 */
#region

using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Zalvalix.MelveTec.Software.DriveScan.Properties;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

#endregion

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class GroupEdition : DialogBaseForm
    {
        #region 声明变量

        /// <summary>
        /// Set from the constructor's isCanEdit argument. It decides whether Load fills in the name
        /// and comment, and whether OK on an existing number updates that group or inserts a new
        /// one before it.
        /// </summary>
        private bool isUpdate;
        /// <summary>
        /// The parameterless constructor leaves these empty, so Load then shows a blank group
        /// number.
        /// </summary>
        private string currentGroupNo = "";
        private string currentName = "";
        private string currentComment = "";

        #endregion

        #region 初始化窗口

        public GroupEdition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化组信息
        /// </summary>
        /// <param name="_dataBaseConnecteString"></param>
        /// <param name="_groupNo"></param>
        /// <param name="_name"></param>
        /// <param name="_comment"></param>
        /// <param name="_isUpdate"></param>
        public GroupEdition(string _dataBaseConnecteString, string _groupNo, string _name, string _comment, bool isCanEdit) :
            this()
        {
            // Both button handlers open their connection with this string.
            DataBaseConnecteString = _dataBaseConnecteString;
            currentGroupNo = _groupNo;
            isUpdate = isCanEdit;
            currentName = _name;
            currentComment = _comment;
        }

        /// <summary>
        /// The number is always shown. The name and comment are shown only in edit mode. Focus goes
        /// to the number field.
        /// </summary>
        private void GroupEdition_Load(object sender, EventArgs e)
        {
            numNo.Text = currentGroupNo;
            if (isUpdate)
            {
                txtName.Text = currentName;
                txtComment.Text = currentComment;
            }
            numNo.Focus();
        }
        #endregion

        #region button事件

        /// <summary>
        /// Closes and then disposes the form, so this instance cannot be shown again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var _no = numNo.Text;
            //验证
            if (_no.Length == 0)
            {
                // Only the field label passed to the message changes with the language.
                if (Settings.Default.language == "zh-CHS")
                {
                    MessageBoxUtils.ShowErrMsg("UE10001", new[] { "组号" });
                }
                else
                {
                    MessageBoxUtils.ShowErrMsg("UE10001", new[] { "GroupNo" });
                }
                numNo.Focus();
                return;
            }
            else if ((int.Parse(_no) > 49 && int.Parse(_no) < 100) || int.Parse(_no) > 119)
            {
                // Reached for numbers 50–99 or above 119, such as 75 or 120, while 110 passes. The
                // message is given the bounds of both blocks.
                MessageBoxUtils.ShowErrMsg("UE10023",
                                        new[] { "0", 49.ToString(), 100.ToString(), 119.ToString() });
                numNo.Focus();
                return;
            }

            OleDbTransaction trans = null;
            OleDbConnection conn = null;
            try
            {
                conn = new HiConnection().GetConnection(DataBaseConnecteString);
                var _adapter = new HIOleDBAdapter(conn);
                // The number is appended straight into the clause, so it must already be numeric
                // text.
                var _where = " where groupNo =" + _no;
                var _count = _adapter.GetCount("ResourceGroup",
                                               _where);
                // A missing group is reported and nothing is deleted. Returning inside try still
                // runs finally, which closes the connection.
                if (_count == 0)
                {
                    MessageBoxUtils.ShowErrMsg("UE10025", new[] { _no });
                    numNo.Focus();
                    return;
                }
                else
                {
                    if (MessageBoxUtils.ShowConfirmId("UI10009",
                                        new[] { _no }) != DialogResult.OK)
                    {
                        return;
                    }
                }

                // The connection is opened only after the count and the confirmation. Both deletes
                // share one transaction, so the group and its ResourceMaster rows are removed
                // together or, on any exception, rolled back together.
                conn.Open();
                trans = conn.BeginTransaction();
                string _sql = "delete from ResourceGroup where groupNo=" + _no;
                _adapter.UpdateSql(_sql, trans);
                _sql = "delete from ResourceMaster where groupNo=" + _no;
                _adapter.UpdateSql(_sql, trans);

                trans.Commit();
                MessageBoxUtils.ShowInfoId("UI10010");
            }
            catch (Exception ex)
            {
                // trans is null when the failure came before BeginTransaction, so there is nothing
                // to roll back.
                if (trans != null)
                {
                    trans.Rollback();
                }
                MessageBoxUtils.ShowErrMsg("E00005");
                LogUtils.SetErrLog(ex, "E00005");
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        // 确定
        private void btnOk_Click(object sender, EventArgs e)
        {
            var _no = numNo.Text;
            var _name = txtName.Text.Trim();
            var _comment = txtComment.Text.Trim();
            // An empty comment is stored as a single space.
            if (_comment.Length == 0)
            {
                _comment = " ";
            }

            //验证
            if (_no.Length == 0)
            {
                if (Settings.Default.language == "zh-CHS")
                {
                    MessageBoxUtils.ShowErrMsg("UE10001", new[] { "组号" });
                }
                else
                {
                    MessageBoxUtils.ShowErrMsg("UE10001", new[] { "GroupNo" });
                }
                numNo.Focus();
                return;
            }
            else if ((int.Parse(_no) > 49 && int.Parse(_no) < 100) || int.Parse(_no) > 119)
            {
                MessageBoxUtils.ShowErrMsg("UE10023",
                                        new[] { "0", 49.ToString(), 100.ToString(), 119.ToString() });
                numNo.Focus();
                return;
            }

            OleDbTransaction trans = null;
            OleDbConnection conn = null;
            try
            {
                conn = new HiConnection().GetConnection(DataBaseConnecteString);
                var _adapter = new HIOleDBAdapter(conn);
                var _where = " where groupNo =" + _no;
                var _count = _adapter.GetCount("ResourceGroup",
                                               _where);

                // Opened before the branch so that every branch's writes share one transaction.
                conn.Open();
                trans = conn.BeginTransaction();

                // No group with this number exists yet, so it is a plain insert. ver starts at 0.
                if (_count == 0)
                {
                    //插入
                    string _sql;
                    if (Settings.Default.language == "zh-CHS")
                    {
                        _sql =
                                "insert into ResourceGroup(GroupNo, GroupName_cn, rmk, ver) values(  " +
                                _no + ", ?, ?, 0)";
                    }
                    else
                    {
                        _sql =
                                "insert into ResourceGroup(GroupNo, GroupName, rmk, ver) values(  " +
                                _no + ", ?, ?, 0)";
                    }
                    ExecuteSql(conn, trans, _sql, _name, _comment);
                }
                else if (isUpdate)
                {
                    // An existing number opened for editing has its name and remark overwritten in
                    // place.
                    var _sql = "";
                    //判断那个跟新
                    if (Settings.Default.language == "zh-CHS")
                    {
                        _sql = "update ResourceGroup set groupName_cn =?, rmk =?  where groupNo =" + _no;
                    }
                    else
                    {
                        _sql = "update ResourceGroup set groupName =?, rmk =?  where groupNo =" + _no;
                    }
                   
                    ExecuteSql(conn, trans, _sql, _name, _comment);
                }
                else
                {
                    //插入更新
                    if (MessageBoxUtils.ShowConfirmId("UI10009", new[] { _no })
                        != DialogResult.OK)
                    {
                        // This branch has written nothing yet, so leaving here changes no data,
                        // and finally still closes the connection.
                        return;
                    }

                    //扩展
                    var _where1 = "";
                    // Limits the shift to the block that holds the number: 49 and below, or
                    // 100–119.
                    if (int.Parse(_no) <= 49)
                    {
                        _where1 = " and GroupNo <=" + 49;
                    }
                    else
                    {
                        _where1 = " and GroupNo >=" + 100 + " and GroupNo <=" + 119;
                    }

                    // Every row in the same block from _no upward moves up one number, and parNo
                    // rises by 100. For example, _no 10 turns groups 10–49 into 11–50.
                    var _sql = "update ResourceMaster set groupNo =groupNo + 1, parNo = parNo +"+100+" where groupNo >=" + _no +
                                _where1;
                    _adapter.UpdateSql(_sql,
                                       trans);

                    // ResourceGroup is shifted in the same way. This must come before the insert
                    // so that number _no is free and the new row does not clash with the old one.
                    _sql = "update ResourceGroup set groupNo =groupNo + 1  where groupNo >=" + _no +
                                _where1;
                    _adapter.UpdateSql(_sql,
                                       trans);

                    //插入
                    if (Settings.Default.language == "zh-CHS")
                    {
                        _sql = "insert into ResourceGroup(GroupNo, GroupName_cn, rmk, ver) values(" +
                                   _no + ", ?, ?, 0)";
                    }
                    else
                    {
                        _sql = "insert into ResourceGroup(GroupNo, GroupName, rmk, ver) values(" +
                                   _no + ", ?, ?, 0)";
                    }
                    // The new group takes the freed number with the entered name and comment.
                    ExecuteSql(conn, trans, _sql, _name, _comment);
                    //消除空余数据
                    var _where2 = "";
                    // The shift can push a block's last group past its end, such as 49 to 50 or
                    // 119 to 120. These deletes remove every row in 50–99 or above 119, which
                    // drops the group that was moved out.
                    if (int.Parse(_no) <= 49)
                    {
                        _where2 = " where GroupNo >" + 49 + " and GroupNo < " + 100; 
                    }
                    else
                    {
                        _where2 = " where GroupNo >" + 119;
                    }

                    _sql = "delete from ResourceMaster " + _where2;
                    _adapter.UpdateSql(_sql, trans);

                    _sql = "delete from ResourceGroup " + _where2;
                    _adapter.UpdateSql(_sql, trans);
                    
                }
                // A single commit covers whichever of the three branches ran.
                trans.Commit();
                MessageBoxUtils.ShowInfoId("UI10010");
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                MessageBoxUtils.ShowErrMsg("E00005");
                LogUtils.SetErrLog(ex, "E00005");
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }
        #endregion

        #region 数据库

        /// <summary>
        /// 执行带名称和备注参数的SQL
        /// </summary>
        private static void ExecuteSql(OleDbConnection conn, OleDbTransaction trans, string sql, string name, string comment)
        {
            // OleDb binds ? placeholders by position, not by name. The name must therefore be
            // added before the comment to match the column order in each statement. The command is
            // disposed here, while the caller still owns the connection and the transaction.
            using (var cmd = new OleDbCommand(sql, conn, trans))
            {
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@comment", comment);
                cmd.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
