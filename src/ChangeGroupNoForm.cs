/*
 * Copies, deletes or swaps a parameter group in the ResourceGroup and ResourceMaster tables, as
 * chosen by the TASK given to the constructor. The Load handler shapes the dialog for that task.
 * btnBegin_Click validates the group numbers, checks that the groups exist through
 * HIOleDBAdapter.GetCount, and then runs every write inside one OleDbTransaction. The transaction
 * is committed on success and rolled back on any exception.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using System.Data.OleDb;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Logs;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class ChangeGroupNoForm : DialogBaseForm
    {
        /// <summary>
        /// The operation this dialog performs; it is fixed at construction and read by both the
        /// Load and Begin handlers.
        /// </summary>
        public enum TASK
        {
            COPY,
            DELETE,
            REPLACE
        };

        private TASK currentTask;

        /// <summary>
        /// Group number pre-filled into the source box when the dialog loads.
        /// </summary>
        String currentGroupNo = "";
        public ChangeGroupNoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the task,
        /// connection string and group number are stored for the Load and Begin handlers.
        /// </summary>
        public ChangeGroupNoForm(String _dataBaseConnecteString, TASK _task, string _groupNo)
            : this()
        {
            DataBaseConnecteString = _dataBaseConnecteString;
            currentTask = _task;
            currentGroupNo = _groupNo;
        }

        /// <summary>
        /// Sets the title, its colour and the label between the two number boxes from the task and
        /// the language setting; the message text for each language is hard-coded here.
        /// </summary>
        private void CopyGroupInfoForm_Load(object sender, EventArgs e)
        {
            if (currentTask == TASK.COPY || currentTask == TASK.REPLACE)
            {
                GetGroupInfo();
            }
            numSource.Text = currentGroupNo;
            lblTip.Text = MessageBoxUtils.GetTipMessage("UT10001");
            // 根据具体功能设置界面显示
            if (currentTask == TASK.COPY)
            {
                if (Properties.Settings.Default.language == "zh-CHS")
                {
                    lblTitle.Text = "复制";
                    lblStatus.Text = "复制到";
                }
                else
                {
                    lblTitle.Text = "Copy";
                    lblStatus.Text = "Copy to";
                }
                lblTitle.BackColor = System.Drawing.Color.Lime;
            }
            else if (currentTask == TASK.DELETE)
            {
                if (Properties.Settings.Default.language == "zh-CHS")
                {
                    lblTitle.Text = "删除";
                }
                else
                {
                    lblTitle.Text = "Delete";
                }
                lblTitle.BackColor = System.Drawing.Color.Gray;
                // Delete acts on the source group only, so the destination label and box are
                // hidden.
                lblStatus.Visible = false;
                numDest.Visible = false;
            }
            else if (currentTask == TASK.REPLACE)
            {
                if (Properties.Settings.Default.language == "zh-CHS")
                {
                    lblTitle.Text = "替换";
                }
                else
                {
                    lblTitle.Text = "Replace";
                }
                lblTitle.BackColor = System.Drawing.Color.GreenYellow;
                // Replace swaps two groups, so a two-way arrow stands between the boxes instead of
                // a caption.
                lblStatus.Text = "＜＝＞";
            }
        }

        private Boolean GetGroupInfo()
        {
            return true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {

            // Close is called before Dispose, so the form's closing events still run.
            this.Close();
            this.Dispose();
        }



        /// <summary>
        /// Validates input first, then checks that the groups exist, and only then writes. Each
        /// failed check shows a message, moves focus to the offending box and returns before any
        /// change is made.
        /// </summary>
        private void btnBegin_Click(object sender, EventArgs e)
        {
            String dstGroupNo = this.numDest.Text;
            String srcGroupNo = this.numSource.Text;

            // 检查参数有效性
            if (currentTask == TASK.COPY || currentTask == TASK.REPLACE)
            {
                // The empty check comes first because the range test below parses the text.
                if (dstGroupNo.Length == 0)
                {
                    if (Properties.Settings.Default.language == "zh-CHS")
                    {
                        MessageBoxUtils.ShowErrMsg("UE10001", new string[] { "参数组号" });
                    }
                    else
                    {
                        MessageBoxUtils.ShowErrMsg("UE10001", new string[] { "GroupNo" });
                    }
                    numDest.Focus();
                    return;
                }
                // A destination is accepted only in 0–49 or 100–119. For example, 60 fails both
                // ranges and is rejected, while 105 fails the first range but passes the second
                // and is kept.
                if ((0 > int.Parse(dstGroupNo) || int.Parse(dstGroupNo) > 49)
                    && (119 < int.Parse(dstGroupNo) || int.Parse(dstGroupNo) < 100))
                {
                    MessageBoxUtils.ShowErrMsg("UE10023", new string[] { "0", 49.ToString(), 100.ToString(), 119.ToString() });
                    numDest.Focus();
                    return;
                }
            }

            int parsedSrcGroupNo;
            // Delete skips the destination checks, so the source is the only number validated for
            // every task.
            if (!int.TryParse(srcGroupNo, out parsedSrcGroupNo))
            {
                MessageBoxUtils.ShowErrMsg("UE10025", new string[] { srcGroupNo });
                numSource.Focus();
                return;
            }

            // 执行复制
            OleDbTransaction transaction = null;
            OleDbConnection connection = null;
            try
            {
                connection = new HiConnection().GetConnection(DataBaseConnecteString);
                HIOleDBAdapter hiOleDbAdapter = new HIOleDBAdapter(connection);
                // 存在判断
                Boolean isConfirm = false;
                // Copy needs an existing source. If the destination already holds a group, the
                // user must confirm that it will be overwritten.
                if (currentTask == TASK.COPY)//复制
                {
                    String whereStr = " where groupNo =" + srcGroupNo;
                    int count = hiOleDbAdapter.GetCount("ResourceGroup", whereStr);
                    if (count == 0)
                    {
                        MessageBoxUtils.ShowErrMsg("UE10025", new string[] { srcGroupNo });
                        numSource.Focus();
                        return;
                    }
                    whereStr = " where groupNo =" + dstGroupNo;
                    count = hiOleDbAdapter.GetCount("ResourceGroup", whereStr);
                    if (count != 0)
                    {
                        isConfirm = true;
                        // 确认覆盖
                        if (MessageBoxUtils.ShowConfirmId("UI10009", new string[] { dstGroupNo }) != DialogResult.OK)
                        {
                            return;
                        }
                        // Copying a group onto itself stops here after the confirmation, with no
                        // change made.
                        if (int.Parse(dstGroupNo) == parsedSrcGroupNo)
                        {
                            MessageBoxUtils.ShowInfoId("UI10010");
                            return;
                        }
                    }

                    count = hiOleDbAdapter.GetCount("ResourceGroup", " where groupNo=" + dstGroupNo);
                }
                else if (currentTask == TASK.DELETE)//删除
                {
                    String whereStr = " where groupNo =" + srcGroupNo;
                    int count = hiOleDbAdapter.GetCount("ResourceGroup", whereStr);
                    if (count == 0)
                    {
                        MessageBoxUtils.ShowErrMsg("UE10025", new string[] { srcGroupNo });
                        numSource.Focus();
                        return;
                    }
                }
                else if (currentTask == TASK.REPLACE)//替换
                {
                    String whereStr = " where groupNo =" + srcGroupNo;
                    int count = hiOleDbAdapter.GetCount("ResourceGroup", whereStr);
                    if (count == 0)
                    {
                        MessageBoxUtils.ShowErrMsg("UE10025", new string[] { srcGroupNo });
                        numSource.Focus();
                        return;
                    }
                    whereStr = " where groupNo =" + dstGroupNo;
                    count = hiOleDbAdapter.GetCount("ResourceGroup", whereStr);
                    if (count == 0)
                    {
                        MessageBoxUtils.ShowErrMsg("UE10025", new string[] { dstGroupNo });
                        numDest.Focus();
                        return;
                    }
                }
                    // 执行的真正操作
                    connection.Open();

                    // Each branch starts its own transaction, so all writes for a task commit or
                    // roll back together.
                    if (currentTask == TASK.COPY)
                    {
                        transaction = connection.BeginTransaction();
                        // When the destination already existed, its rows are removed first so the
                        // inserts below do not leave two groups under one number.
                        if (isConfirm)
                        {
                            // 先删除已存在的数据
                            String sql = "delete from ResourceGroup where groupNo=" + dstGroupNo;
                            hiOleDbAdapter.UpdateSql(sql, transaction);
                            sql = "delete from ResourceMaster where groupNo=" + dstGroupNo;
                            hiOleDbAdapter.UpdateSql(sql, transaction);
                        }

                        int intGroupNo = System.Convert.ToInt32(dstGroupNo);
                        int intSrcGroupNo = System.Convert.ToInt32(srcGroupNo);
                        int intStart;
                        // Maps a group number to the base of its parameter-number block. Groups
                        // 100 and up start at 1000 in steps of 100; lower groups start at 5000.
                        if (intSrcGroupNo >= 100)
                        {
                            intStart = (intSrcGroupNo - 100) * 100 + 1000;
                        }
                        else
                        {
                            intStart = intSrcGroupNo * 100 + 5000;
                        }

                        int intEnd;
                        if (intGroupNo >= 100)
                        {
                            intEnd = (intGroupNo - 100) * 100 + 1000;
                        }
                        else
                        {
                            intEnd = intGroupNo * 100 + 5000;
                        }

                        // For example, source 3 gives a base of 5300 and destination 101 gives
                        // 1100, so diff is -4200 and parameter 5305 is copied as 1105.
                        int diff = intEnd - intStart;
                        // Copies every ResourceMaster row of the source, shifting ParNo by diff
                        // and setting GroupNo to the destination.
                        String sql1 = "insert into ResourceMaster( ParNo, ParName,ParName_cn, GroupNo, Load, istable, table_no, scale, type, Unit, Mode, Min_v, Max_v, Default_v, Online, ReadOnly, AccessLvl, UpdateTime, BaseParNo) "
                            + "  select ParNo + " + diff + " as ParNo, ParName, ParName_cn, '" + dstGroupNo + "', Load, istable, table_no, scale, type, Unit, Mode, Min_v, Max_v, Default_v, Online, ReadOnly, AccessLvl, UpdateTime, BaseParNo from ResourceMaster where GroupNo = " + srcGroupNo;
                        hiOleDbAdapter.UpdateSql(sql1, transaction);
                        // Copies the group header row and appends "_Copy" to both names.
                        sql1 = "insert into ResourceGroup(GroupNo, GroupName,GroupName_cn, rmk, ver) select  '" + dstGroupNo + "', GroupName &'_Copy' as GroupName, GroupName_cn &'_Copy' as GroupName_cn, rmk, ver from ResourceGroup where groupNo =" + srcGroupNo;
                        hiOleDbAdapter.UpdateSql(sql1, transaction);
                    }
                    else if (currentTask == TASK.DELETE)
                    {
                        // Deletes the group header and its parameter rows in one transaction.
                        transaction = connection.BeginTransaction();
                        String sql = "delete from ResourceGroup where groupNo=" + srcGroupNo;
                        hiOleDbAdapter.UpdateSql(sql, transaction);
                        sql = "delete from ResourceMaster where groupNo=" + srcGroupNo;
                        hiOleDbAdapter.UpdateSql(sql, transaction);
                    }
                    else if (currentTask == TASK.REPLACE)
                    {
                        // 替换处理
                        String sql = "select  seq from ResourceGroup ";
                        // Both groups were checked to exist above, so Rows[0] is present in each
                        // result.
                        DataTable srcTable = hiOleDbAdapter.Select(sql, "where groupNo =" + srcGroupNo, "");
                        DataTable dstTable = hiOleDbAdapter.Select(sql, "where groupNo =" + dstGroupNo, "");
                        // The header rows are updated by seq rather than by groupNo, so the second
                        // update cannot match the row the first one just moved.
                        String sql1 = "update ResourceGroup set groupNo =" + dstGroupNo + " where seq=" + srcTable.Rows[0]["seq"].ToString();
                        String sql2 = "update ResourceGroup set groupNo =" + srcGroupNo + " where seq=" + dstTable.Rows[0]["seq"].ToString();

                        sql = "select  seq, parNo,ParName,ParName_cn, GroupNo, Load, istable, table_no, scale, type, Unit, Mode, Min_v, Max_v, Default_v, Online, ReadOnly, AccessLvl, UpdateTime, BaseParNo from ResourceMaster ";
                        DataTable srcMstTable = hiOleDbAdapter.Select(sql, "where groupNo =" + srcGroupNo, "");
                        DataTable dstMstTable = hiOleDbAdapter.Select(sql, "where groupNo =" + dstGroupNo, "");

                        // Offset between the two groups' parameter addresses, as returned by
                        // CommonUtils.ParameterConvertTOAddress for each "group.0" string.
                        int intDiffNo = int.Parse(CommonUtils.ParameterConvertTOAddress(dstGroupNo + ".0")) - int.Parse(CommonUtils.ParameterConvertTOAddress(srcGroupNo + ".0"));
                        // The parameter rows are renumbered in memory: source rows gain the offset
                        // and move to the destination group, and destination rows lose it and move
                        // to the source group.
                        foreach (DataRow row in srcMstTable.Rows)
                        {
                            row["groupNo"] = dstGroupNo;
                            row["ParNo"] = int.Parse(row["ParNo"].ToString()) + intDiffNo;
                        }
                        foreach (DataRow row in dstMstTable.Rows)
                        {
                            row["groupNo"] = srcGroupNo;
                            row["ParNo"] = int.Parse(row["ParNo"].ToString()) - intDiffNo;
                        }

                        // The reads above run before the transaction starts, and only the writes
                        // are enlisted in it.
                        transaction = connection.BeginTransaction();
                        hiOleDbAdapter.UpdateSql(sql2, transaction);
                        hiOleDbAdapter.UpdateSql(sql1, transaction);
                        hiOleDbAdapter.UpdateResourceMst(srcMstTable, transaction);
                        hiOleDbAdapter.UpdateResourceMst(dstMstTable, transaction);
                    }
                    // Every TASK value starts a transaction above, so it is set by this point.
                    transaction.Commit();
                }
            catch (Exception ex)
            {
                // The transaction stays null if the failure came before any branch started one, so
                // there is nothing to roll back then.
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                MessageBoxUtils.ShowErrMsg("UE10024");
                LogUtils.SetErrLog(ex, "UE10024");
                // Returning here skips the success message at the end.
                return;
            }
            finally
            {
                // Runs on success, on error, and on every early return inside the try block, so
                // the connection is closed in all cases.
                if (connection != null)
                {
                    connection.Close();
                }
            }

            // Reached only after a commit.
            MessageBoxUtils.ShowInfoId("UI10010");
        }

    }
}
