/*
 * Shows a dialog that adds, edits or deletes one row of TableMst. The four-string constructor puts
 * it in edit mode: Load fills the fields and locks the table number, and that ReadOnly flag later
 * decides whether OK inserts or updates and whether Delete deletes anything. New numbers are
 * checked against existing rows with a count query before the insert. Every write goes through
 * UpdateTableMst, which opens its own connection and runs the statement inside a transaction. The
 * name column depends on the language setting: name_cn for zh-CHS, name otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Zalvalix.MelveTec.Software.DriveScan.Properties;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public class RegisterTable : DialogBaseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label11;
        private MyNumber numTableNo;
        private System.Windows.Forms.Label label1;
        private MyTextBox txtName;
        private System.Windows.Forms.Label label2;
        private MyTextBox txtDescription;
        private MyButton btnOk;
        private MyButton btnCancel;
        private MyButton btnDelete;

        /// <summary>
        /// An empty string means new-record mode; any non-empty value makes Load switch the form to
        /// edit mode.
        /// </summary>
        private string strTableNo = "";
        private string strTableName = "";
        private string strDescription = "";

        public RegisterTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// New-record constructor: the three table fields stay empty, so the table number remains
        /// editable.
        /// </summary>
        public RegisterTable(string strDatabase)
            : this()
        {
            this.DataBaseConnecteString = strDatabase;
        }

        /// <summary>
        /// Edit-mode constructor: the passed values are only stored here and copied into the
        /// controls in Load, after InitializeComponent has created them.
        /// </summary>
        public RegisterTable(string strDatabase,string _strTableNo, string _strTableName, string _strDescription)
            : this()
        {
            this.DataBaseConnecteString = strDatabase;
            this.strTableNo = _strTableNo;
            this.strTableName = _strTableName;
            this.strDescription = _strDescription;
        }
        /// <summary>
        /// OK CLICK 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string strSql = "";
            // Each required field is checked in turn; the field turns red, the message is shown,
            // then it is set to yellow and focused, and nothing is written.
            if (numTableNo.Text.Length == 0)
            {
                numTableNo.BackColor = Color.Red;
                if (Settings.Default.language == "zh-CHS")
                {
                    MessageBoxUtils.ShowErrMsg("UE10001", new string[] { "编号" });
                }
                else
                {
                    MessageBoxUtils.ShowErrMsg("UE10001", new string[] { "TableNo" });
                }
                numTableNo.BackColor = Color.Yellow;
                numTableNo.Focus();
                return;
            }
            if (txtName.Text.Length == 0)
            {
                txtName.BackColor = Color.Red;
                if (Settings.Default.language == "zh-CHS")
                {
                    MessageBoxUtils.ShowErrMsg("UE10001", new string[] { "名称" });
                }
                else
                {
                    MessageBoxUtils.ShowErrMsg("UE10001", new string[] { "Name" });
                }
                txtName.BackColor = Color.Yellow;
                txtName.Focus();
                return;
            }

            string strName = this.txtName.Text;
            string strRmk = this.txtDescription.Text;
            double dTableNo;
            // Parsing uses the invariant culture, so "12.5" reads the same under any UI culture;
            // text that does not parse shows E00008 and saves nothing.
            if (!TryParseTableNo(this.numTableNo.Text, out dTableNo))
            {
                MessageBoxUtils.ShowErrMsg("E00008");
                return;
            }

            // ReadOnly acts as the mode flag set in Load: an editable number means a new record, a
            // locked one means an update of the existing row.
            if (!numTableNo.ReadOnly)
            {
                HiConnection con = new HiConnection();

                System.Data.OleDb.OleDbConnection Conn = con.GetConnection(this.DataBaseConnecteString);
                try
                {
                   
                    Conn.Open();

                    // OleDb binds ? placeholders by position, so the parameter name here has no
                    // effect; only the order of added parameters matters.
                    System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("select count(*) from TableMst where table_no=?", Conn);
                    cmd.Parameters.AddWithValue("@table_no", dTableNo);
                    // Any existing row with this number blocks the insert; the finally block still
                    // closes the connection on this early return.
                    int icount = Convert.ToInt32(cmd.ExecuteScalar());
                    if(icount > 0)
                    {
                        numTableNo.BackColor = Color.Red;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10002", new string[] { "编号" });
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10002", new string[] { "TableNo" });
                        }
                        numTableNo.BackColor = Color.Yellow;
                        numTableNo.Focus();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // A failure while checking for duplicates aborts the save, so the insert is
                    // never attempted on an unverified number.
                    LogUtils.SetErrLog(ex);
                    MessageBoxUtils.ShowErrMsg("E00008");
                    return;
                }
                finally
                {
                    Conn.Close();
                }

                // On insert, only the language's own name column is filled; the other name column
                // is not set by this statement.
                if (Settings.Default.language == "zh-CHS")
                {
                    strSql = "insert into TableMst(table_no, name_cn, use_yn, rmk) values(?,?,'Y',?)";
                }
                else
                {
                    strSql = "insert into TableMst(table_no, name, use_yn, rmk) values(?,?,'Y',?)";
                }
                // Arguments follow the placeholder order table_no, name, rmk; use_yn is always
                // inserted as 'Y'.
                if (!UpdateTableMst(strSql, dTableNo, strName, strRmk))
                    return;
            }
            else
            {
                if (Settings.Default.language == "zh-CHS")
                {
                    strSql = "update TableMst set name_cn =?, rmk=? where  table_no=?";
                }
                else
                {
                    strSql = "update TableMst set name =?, rmk=? where  table_no=?";
                }
                // The update places table_no last because its placeholder sits in the where clause
                // after name and rmk.
                if (!UpdateTableMst(strSql, strName, strRmk, dTableNo))
                    return;
            }

            // This point is reached only after a successful write; every failure path above
            // returns and leaves the dialog open for correction.
            Close();
            this.Dispose();

            this.DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// 执行对TableMst表的操作
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        private bool UpdateTableMst(string strSql)
        {
            // Forwards an empty array, so the statement runs with no parameters bound.
            return UpdateTableMst(strSql, new object[0]);
        }

        /// <summary>
        /// 执行对TableMst表的操作（带参数）
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        private bool UpdateTableMst(string strSql, params object[] values)
        {
            // Each call opens a fresh connection and closes it in finally; values are added as
            // @p0, @p1 and so on, in the order given, to match the positional placeholders.
            HiConnection con = new HiConnection();

            System.Data.OleDb.OleDbConnection Conn = con.GetConnection(this.DataBaseConnecteString);
            System.Data.OleDb.OleDbTransaction trans = null;

            try
            {
                Conn.Open();

                //开始事务
                trans = Conn.BeginTransaction();
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(strSql, Conn, trans);
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                int icount = cmd.ExecuteNonQuery();

                // Zero affected rows, for example an update or delete whose table_no matches no
                // row, counts as failure: E00005 is shown and the method returns false before
                // Commit.
                if (icount == 0)
                {
                    MessageBoxUtils.ShowErrMsg("E00005");
                    return false;
                }

                trans.Commit();

            }
            catch (Exception ex)
            {
                LogUtils.SetErrLog(ex);
                MessageBoxUtils.ShowErrMsg("E00008");
                // trans is still null when Open or BeginTransaction threw, so there is nothing to
                // roll back in that case.
                if (trans != null)
                    trans.Rollback();
                return false;
            }
            finally
            {
                Conn.Close();
            }

            return true;
        }

        private static bool TryParseTableNo(string text, out double tableNo)
        {
            // NumberStyles.Float accepts a sign, surrounding whitespace, a decimal point and an
            // exponent, so " -3 " gives -3 and "1e3" gives 1000.
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out tableNo);
        }

        #region Form Load

        private void RegisterTable_Load(object sender, EventArgs e)
        {
            // A table number passed to the constructor selects edit mode; otherwise focus goes
            // straight to the empty number field.
            if (this.strTableNo.Length > 0)
            {
                // The number is locked because it is the key used in the where clause of both the
                // update and the delete.
                numTableNo.ReadOnly = true;
                numTableNo.BackColor = System.Drawing.SystemColors.Control;
                numTableNo.Text = this.strTableNo;
                txtName.Text = this.strTableName;
                txtDescription.Text = this.strDescription;
                txtName.Focus();
            }
            else
            {
                numTableNo.Focus();
            }

        }

        #endregion
        /// <summary>
        /// 取消按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult in this handler, unlike the OK and Delete paths.
            Close();
            this.Dispose();
        }

        /// <summary>
        /// 删除按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string strSql = "";
            // Uses the same empty-number check as OK, so Delete on a blank new form stops here
            // with the required-field message.
            if (numTableNo.Text.Length == 0)
            {
                numTableNo.BackColor = Color.Red;
                if (Settings.Default.language == "zh-CHS")
                {
                    MessageBoxUtils.ShowErrMsg("UE10001", new string[] { "编号" });
                }
                else
                {
                    MessageBoxUtils.ShowErrMsg("UE10001", new string[] { "TableNo" });
                }
                numTableNo.BackColor = Color.Yellow;
                numTableNo.Focus();
                return;
            }

            // Only edit mode deletes a row; in new-record mode with a number typed, the dialog
            // closes and reports OK without touching the database.
            if (numTableNo.ReadOnly)
            {
                double dTableNo;
                if (!TryParseTableNo(this.numTableNo.Text, out dTableNo))
                {
                    MessageBoxUtils.ShowErrMsg("E00008");
                    return;
                }
                // Removes every TableMst row whose table_no equals the parsed number.
                strSql = "delete from TableMst  where  table_no=?";
                if (!UpdateTableMst(strSql, dTableNo))
                    return;
            }
            
            Close();
            this.Dispose();

            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterTable));
            this.label11 = new System.Windows.Forms.Label();
            this.numTableNo = new MyNumber(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new MyTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txtDescription = new MyTextBox(this.components);
            this.btnOk = new MyButton(this.components);
            this.btnCancel = new MyButton(this.components);
            this.btnDelete = new MyButton(this.components);
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // numTableNo
            // 
            this.numTableNo.AllowSpace = false;
            this.numTableNo.Combo = null;
            resources.ApplyResources(this.numTableNo, "numTableNo");
            this.numTableNo.IsAllowDecimal = false;
            this.numTableNo.IsRequired = true;
            this.numTableNo.Name = "numTableNo";
            this.numTableNo.Patten = "\\d|\\d+\\.\\d+";
            this.numTableNo.ShowToolTip = true;
            this.numTableNo.ValueType = Properties.Resources.traceVolt;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtName
            // 
            this.txtName.AllowSpace = true;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.IsRequired = true;
            this.txtName.Name = "txtName";
            this.txtName.ShowToolTip = true;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtDescription
            // 
            this.txtDescription.AllowSpace = true;
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.IsRequired = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ShowToolTip = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.IsCanDraw = false;
            this.btnOk.Led = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.Par = null;
            this.btnOk.POint = new System.Drawing.Point(0, 0);
            this.btnOk.ToolTipString = null;
            this.btnOk.ToolTipString_CN = null;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.WhetherSelected = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.IsCanDraw = false;
            this.btnCancel.Led = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Par = null;
            this.btnCancel.POint = new System.Drawing.Point(0, 0);
            this.btnCancel.ToolTipString = null;
            this.btnCancel.ToolTipString_CN = null;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.WhetherSelected = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.IsCanDraw = false;
            this.btnDelete.Led = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Par = null;
            this.btnDelete.POint = new System.Drawing.Point(0, 0);
            this.btnDelete.ToolTipString = null;
            this.btnDelete.ToolTipString_CN = null;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.WhetherSelected = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // RegisterTable
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.numTableNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label11);
            this.Name = "RegisterTable";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.RegisterTable_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
