/*
 * Shows table master records in gridTable and the detail items of the selected master in
 * gridDetail, both read through HIOleDBAdapter from "TableMst" and "TableDetail". LoadTableMst
 * fills the master grid and then calls LoadTableDetail for the current master row. After that,
 * selection changes reload the details, and leaving a master row asks for confirmation when
 * DetailGridChanged finds unsaved edits. Saving validates gridDetail, merges it into dtTableDetail
 * as deletes, updates and inserts, writes the changed rows in one transaction, and reloads. The
 * language setting "zh-CHS" decides whether name_cn or name is shown and written, and
 * DataBaseConnecteString must be set before Load, because every load and save opens a new
 * connection from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Zalvalix.MelveTec.Software.DriveScan.Const;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Controls;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class EditTable : BaseForm
    {
        /// <summary>DataTable for table_mst</summary>
        private DataTable dtTableMst = new DataTable();
        /// <summary>DataTable for table_detail</summary>
        private DataTable dtTableDetail = new DataTable();

        /// <summary>
        /// constructor
        /// </summary>
        public EditTable()
        {
            // Builds both grids with their columns in the order that Table_INDEX and DETAIL_INDEX
            // assume, and wires the Load, SelectionChanged, RowLeave, DoubleClick and button Click
            // handlers used below.
            InitializeComponent();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="strDatabase">connection string</param>
        public EditTable(String strDatabase):this()
        {
            // Chains to the parameterless constructor first, so the controls exist before the
            // connection string is stored for later loads and saves.
            this.DataBaseConnecteString = strDatabase;
        }

        /// <summary>
        /// form load event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void EditTable_Load(object sender, EventArgs e)
        {
            // LoadTableMst has already logged the error and shown its message when it returns
            // false, so the form only closes itself here.
            if(!LoadTableMst())
            {
                this.Close();
                this.Dispose();
                return;
            }

            // Attached only after a successful load, so that each text editor the detail grid
            // shows gets the KeyPress filter below.
            this.gridDetail.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvDetails_EditingControlShowing);
        }


        /// <summary>
        /// EditingControlShowing Event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvDetails_EditingControlShowing(object sender,DataGridViewEditingControlShowingEventArgs e)
        {
            if(e.Control is DataGridViewTextBoxEditingControl)
            {
                // The editor shown for the current cell is kept in the EditingControl field, and
                // the key filter is attached to it.
                this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyPress += new KeyPressEventHandler(EditingControl_KeyPress);
            }

        }

        /// <summary>
        /// KeyPress Event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void EditingControl_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Only keystrokes in the value column (DETAIL_INDEX.VALUE, limited to 3 characters by
            // the designer) are filtered, and name and description accept any input.
            if (this.gridDetail.CurrentCell.ColumnIndex == (int)DETAIL_INDEX.VALUE)
            {
                DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl = sender as DataGridViewTextBoxEditingControl;
                // Whether the key is accepted is left to CommonUtils.GridKeyPress, which receives
                // the key event, the grid and the editor being typed into.
                CommonUtils.GridKeyPress(e, "0", "2", "0", this.gridDetail, dataGridViewTextBoxEditingControl);
            }

        }

        /// <summary>
        /// load table_detail data
        /// </summary>
        /// <param name="strTableNo">strTableNo</param>
        /// <returns>Boolean for load table_detail data OK or NOT</returns>
        private Boolean LoadTableDetail(string strTableNo)
        {
            // Opens a new connection for this load; the finally block closes it whether the select
            // succeeds or throws.
            OleDbConnection conn = (new HiConnection()).GetConnection(this.DataBaseConnecteString);
            try
            {
                conn.Open();
                HIOleDBAdapter dapter = new HIOleDBAdapter(conn);
                // The old rows are cleared, and the field is then replaced by the table that
                // Select returns.
                dtTableDetail.Clear();
                String strWhere = "";
                // An empty table number leaves out the where clause, so details of every table are
                // loaded; "3" gives " where table_no =3", with the number inserted unquoted.
                if (strTableNo.Length > 0)
                {
                    strWhere=" where table_no =" + strTableNo;
                }
                // Both branches fetch the same seven columns, including name and name_cn, and the
                // language only decides which name column SetTableDetail shows and the save
                // writes.
                if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                {
                    dtTableDetail = dapter.Select("TableDetail",
                        new String[] {
					"seq",
					"table_no",
					"item_no",
					"extends",
					"name",
					"name_cn",
					"rmk"},
                     strWhere,
                     " order by table_no,item_no"
				);
                }
                else
                {
                    dtTableDetail = dapter.Select("TableDetail",
                    new String[] {
					"seq",
					"table_no",
					"item_no",
					"extends",
					"name",
					"name_cn",
					"rmk"},
                     strWhere,
                     " order by table_no,item_no"
				);
                }
            }
            catch (Exception ex)
            {
                this.dtTableMst.Clear();
                LogUtils.SetErrLog(ex);
                // On failure false is returned before SetTableDetail runs, so gridDetail keeps the
                // rows it showed before.
                MessageBoxUtils.ShowErrMsg("E00008");
                return false;
            }
            finally 
            {
                conn.Close();
            }
            

            // The grid is refilled only after the connection has been closed in finally.
            this.SetTableDetail(dtTableDetail);

            // With at least one row, cell (0,0) becomes current; column 0 is the delete checkbox
            // column (DETAIL_INDEX.CHK), and its whole row is then selected.
            if (dtTableDetail.Rows.Count > 0)
            {
                this.gridDetail.CurrentCell = this.gridDetail[0, 0];
                this.gridDetail.CurrentRow.Selected = true;
            }

            // The callers in this form ignore this result; only the message box and the log report
            // a failure.
            return true;
        }


        /// <summary>
        /// set data to gridDetail
        /// </summary>
        /// <param name="dtTableDetail">dtTableDetail</param>
        private void SetTableDetail(DataTable dtTableDetail)
        {
            // The grid is rebuilt from scratch, so any unsaved edits, inserted rows or delete
            // ticks in gridDetail are lost.
            gridDetail.Rows.Clear();
            for (Int32 i = 0; i < dtTableDetail.Rows.Count; i++)
            {
                // The grid was just cleared, so the new row lands at index i and grid row i
                // matches data row i.
                this.gridDetail.Rows.Add();
                
                gridDetail.Rows[i].Cells[(int)DETAIL_INDEX.VALUE].Value = dtTableDetail.Rows[i]["item_no"].ToString();
                // Rows loaded from the database get a read-only value cell, while the insert
                // buttons make the value cell of new rows editable. The save and delete handlers
                // use this flag to tell stored rows from new ones.
                gridDetail.Rows[i].Cells[(int)DETAIL_INDEX.VALUE].ReadOnly = true;
                if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                {
                    // The name column is picked by language, and DetailGridChanged and the save
                    // compare and write the same column.
                    gridDetail.Rows[i].Cells[(int)DETAIL_INDEX.NAME].Value = dtTableDetail.Rows[i]["name_cn"].ToString();

                }
                else
                {
                    gridDetail.Rows[i].Cells[(int)DETAIL_INDEX.NAME].Value = dtTableDetail.Rows[i]["name"].ToString(); 
                }
                
                gridDetail.Rows[i].Cells[(int)DETAIL_INDEX.DESCRIPTION].Value = dtTableDetail.Rows[i]["rmk"].ToString();
                // Each row keeps the number of its owning table in the TABLE_NO column.
                gridDetail.Rows[i].Cells[(int)DETAIL_INDEX.TABLE_NO].Value = dtTableDetail.Rows[i]["table_no"].ToString();

            }

        }

        /// <summary>
        /// load table_mst data
        /// </summary>
        /// <returns>Boolean for load table_mst data OK or NOT</returns>
        private Boolean LoadTableMst()
        {
            // Same pattern as LoadTableDetail: a new connection, closed in finally.
            OleDbConnection conn = (new HiConnection()).GetConnection(this.DataBaseConnecteString);
            HIOleDBAdapter dapter;
            try
            {
                conn.Open();
                dapter = new HIOleDBAdapter(conn);
                dtTableMst.Clear();

                // Unlike the detail select, only the name column for the current language is
                // fetched, and SetTableMst reads that same column.
                if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                {
                    // An empty where clause loads every master row, ordered by table_no.
                    dtTableMst = dapter.Select("TableMst",
                    new String[] {
					"seq",
					"table_no",
					"name_cn",
					"use_yn",
					"rmk"},
                     "",
                     " order by table_no"
				);
                }
                else
                {
                    dtTableMst = dapter.Select("TableMst",
                     new String[] {
					"seq",
					"table_no",
					"name",
					"use_yn",
					"rmk"},
                      "",
                      " order by table_no"
				);
                }
            }
            catch (Exception ex)
            {
                // The master table is emptied, the exception logged and message E00008 shown, and
                // false makes EditTable_Load close the form.
                this.dtTableMst.Clear();
                LogUtils.SetErrLog(ex);
                MessageBoxUtils.ShowErrMsg("E00008");
                return false;
            }
            finally 
            {
                conn.Close();
            }
            
            // The master grid is filled only after the connection is closed, and before the first
            // detail load reads it.
            this.SetTableMst(dtTableMst);

            // With no master rows no detail load happens, so gridDetail stays as it was.
            if (dtTableMst.Rows.Count>0)
            {
                // Column 0 (Table_INDEX.No) of the row holding the current cell gives the table
                // number whose details are shown first.
                String strTableNo = gridTable[0, this.gridTable.CurrentCell.RowIndex].Value.ToString();
                // The result of the detail load is not checked, so LoadTableMst still returns true
                // if only the detail load failed.
                this.LoadTableDetail(strTableNo);
            }

            // Reached only when the master select succeeded.
            return true;
        }

        /// <summary>
        /// set data to gridTable
        /// </summary>
        /// <param name="dtTableMst">dtTableMst</param>
        private void SetTableMst(DataTable dtTableMst)
        {
            // SelectionChanged is detached while rows are cleared and added so that the rebuild
            // does not run gridTable_SelectionChanged; it is attached again once the grid is full,
            // and LoadTableMst then loads the details once.
            this.gridTable.SelectionChanged -= new EventHandler(gridTable_SelectionChanged);
            this.gridTable.Rows.Clear();

            for (Int32 i = 0; i < dtTableMst.Rows.Count; i++)
            {
                this.gridTable.Rows.Add();
                gridTable.Rows[i].Cells[(int)Table_INDEX.No].Value = dtTableMst.Rows[i]["table_no"].ToString();
                if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                {
                    gridTable.Rows[i].Cells[(int)Table_INDEX.NAME].Value = dtTableMst.Rows[i]["name_cn"].ToString();

                }
                else
                {
                    gridTable.Rows[i].Cells[(int)Table_INDEX.NAME].Value = dtTableMst.Rows[i]["name"].ToString(); 
                }
                gridTable.Rows[i].Cells[(int)Table_INDEX.DESCRIPTION].Value = dtTableMst.Rows[i]["rmk"].ToString();
            }

            // Reattaching here keeps exactly one subscription, matching the one removed at the
            // start.
            this.gridTable.SelectionChanged += new EventHandler(gridTable_SelectionChanged);
        }


        /// <summary>
        /// SelectionChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void gridTable_SelectionChanged(object sender,EventArgs e)
        {
            // gridTable uses FullRowSelect, so this reacts when the current row is selected and
            // loads the details for the table number in its column 0.
            if (this.gridTable.CurrentRow.Selected)
            {
                String strTableNo = gridTable[0, this.gridTable.CurrentCell.RowIndex].Value.ToString();
                this.LoadTableDetail(strTableNo);
            }
        }

        /// <summary>
        /// Whether GridDetail Changed
        /// </summary>
        /// <param name="rowIndex">the rowIndex of the grid</param>
        /// <returns>Boolean for Changed</returns>
        private Boolean DetailGridChanged(int rowIndex)
        {
            // The table number is read from the gridTable row given by the caller, which lets
            // RowLeave check the row being left rather than the one being entered.
            String strTableNo = GetText(gridTable[0, rowIndex].Value);
            // Walks gridDetail and returns true at the first row that differs from dtTableDetail.
            String strItemNo = "";
            for (Int32 i = 0; i < this.gridDetail.RowCount; i++)
            {
                // Rows with empty value, name and description are skipped, such as a row just
                // inserted but not yet typed into.
                if (GetText(gridDetail[(int)DETAIL_INDEX.VALUE, i].Value) == "" &&
                    GetText(gridDetail[(int)DETAIL_INDEX.NAME, i].Value)  == "" &&
                    GetText(gridDetail[(int)DETAIL_INDEX.DESCRIPTION, i].Value) =="")
                {
                    continue;
                }

                // A ticked delete box always counts as a change.
                if (Convert.ToBoolean(this.gridDetail[(int)DETAIL_INDEX.CHK, i].Value))
                {
                    return true;
                }

                strItemNo = GetText(gridDetail[(int)DETAIL_INDEX.VALUE, i].Value);
                // An empty value here means name or description is non-empty (blank rows were
                // skipped above), so the inner test is true and the row counts as a change.
                if (strItemNo.Length == 0)
                {
                    if (GetText(gridDetail[(int)DETAIL_INDEX.VALUE, i].Value).Length > 0 ||
                        GetText(gridDetail[(int)DETAIL_INDEX.NAME, i].Value).Length > 0 ||
                        GetText(gridDetail[(int)DETAIL_INDEX.DESCRIPTION, i].Value).Length > 0)
                    {
                        return true;
                    }
                }
                else
                {
                    // Looks up the stored row by table_no and item_no, with the value text
                    // inserted unquoted into the filter expression.
                    DataRow[] drs = dtTableDetail.Select("table_no=" + strTableNo + " and item_no=" + strItemNo);
                    if (drs.Length > 0)
                    {
                        // Compares the name column for the current language and the remark: stored
                        // name_cn "A" against grid text "B" returns true.
                        if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                        {
                            if (drs[0]["name_cn"].ToString() != GetText(gridDetail[(int)DETAIL_INDEX.NAME, i].Value) ||
                            drs[0]["rmk"].ToString() != GetText(gridDetail[(int)DETAIL_INDEX.DESCRIPTION, i].Value))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (drs[0]["name"].ToString() != GetText(gridDetail[(int)DETAIL_INDEX.NAME, i].Value) ||
                            drs[0]["rmk"].ToString() != GetText(gridDetail[(int)DETAIL_INDEX.DESCRIPTION, i].Value))
                            {
                                return true;
                            }
                        }
                        
                    }
                    else
                    {
                        // A value with no stored row under this table is a new item, which counts
                        // as a change.
                        return true;
                    }
                }


            }

            // No grid row differed from the loaded data.
            return false;
        }




        #region event
        /// <summary>
        /// btnTableInsert click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // RegisterTable opened with only the connection string registers a new master; on OK
            // the masters are reloaded, and with them the details of the current row.
            RegisterTable dlg = new RegisterTable(this.DataBaseConnecteString);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.LoadTableMst();
            }
        }


        /// <summary>
        /// btnTable Delete click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// gridTable doubleclick event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void gridTable_DoubleClick(object sender, EventArgs e)
        {
            // Number, name and description come from columns 0 to 2 of the current master row and
            // are passed to RegisterTable for editing; the designer also wires the Update button
            // to this handler.
            String strTableNo = gridTable[0, this.gridTable.CurrentCell.RowIndex].Value.ToString();
            String strTableName = gridTable[1, this.gridTable.CurrentCell.RowIndex].Value.ToString();
            String strTableDescription = gridTable[2, this.gridTable.CurrentCell.RowIndex].Value.ToString();
            RegisterTable dlg = new RegisterTable(this.DataBaseConnecteString, strTableNo, strTableName, strTableDescription);
            // On OK the masters are reloaded, which also reloads the details and discards unsaved
            // detail edits.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.LoadTableMst();
            }
        }

        /// <summary>
        /// btn add up click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnDetailInsertUp_Click(object sender, EventArgs e)
        {
            if (this.gridDetail.CurrentCell != null)
            {
                // Inserting at the current index pushes the current row down: with current row 2,
                // the new row becomes 2 and the old one moves to 3.
                int Index = this.gridDetail.CurrentCell.RowIndex;
                this.gridDetail.Rows.Insert(Index, 1);
                this.gridDetail.CurrentCell = this.gridDetail[(int)DETAIL_INDEX.VALUE, Index];

                // The new row's value cell is made editable, which is what later marks it as a new
                // row for the save and delete handlers.
                this.gridDetail.CurrentCell.ReadOnly = false;
                this.gridDetail.BeginEdit(true);

                // The current-cell color from Const marks the value cell being typed into.
                this.gridDetail.CurrentCell.Style.BackColor = Const.Const.BackColor.Current;
            }
            // An empty grid has no current cell, so the block above is skipped and the first row
            // is inserted at 0. After the block above runs, the count is at least 1 and this block
            // is skipped.
            if (this.gridDetail.Rows.Count == 0)
            {
                this.gridDetail.Rows.Insert(0, 1);
                this.gridDetail.CurrentCell = this.gridDetail[(int)DETAIL_INDEX.VALUE, 0];

                this.gridDetail.CurrentCell.ReadOnly = false;
                this.gridDetail.BeginEdit(true);

                this.gridDetail.CurrentCell.Style.BackColor = Const.Const.BackColor.Current;
            }

        }

        /// <summary>
        /// btn add down click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnDetailInsertDown_Click(object sender, EventArgs e)
        {
            if (this.gridDetail.CurrentCell != null)
            {
                // With current row 2, the new row goes to 3; on the last row, Index+1 equals the
                // row count, which Insert accepts as an append.
                int Index = this.gridDetail.CurrentCell.RowIndex;
                gridDetail.Rows.Insert(Index+1, 1);
                this.gridDetail.CurrentCell = this.gridDetail[(int)DETAIL_INDEX.VALUE, Index + 1];

                // As with inserting above, the editable value cell marks the row as new.
                this.gridDetail.CurrentCell.ReadOnly = false;
                this.gridDetail.BeginEdit(true);
                this.gridDetail.CurrentCell.Style.BackColor = Const.Const.BackColor.Current;
            }
            // Same empty-grid case as in btnDetailInsertUp_Click, placing the first row at index
            // 0.
            if (this.gridDetail.Rows.Count==0)
            {
                this.gridDetail.Rows.Insert(0, 1);
                this.gridDetail.CurrentCell = this.gridDetail[(int)DETAIL_INDEX.VALUE, 0];

                this.gridDetail.CurrentCell.ReadOnly = false;
                this.gridDetail.BeginEdit(true);
                this.gridDetail.CurrentCell.Style.BackColor = Const.Const.BackColor.Current;
            }
        }

        /// <summary>
        /// btn save click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnDetailUpdate_Click(object sender, EventArgs e)
        {
            // With an empty grid there is nothing to validate or save.
            if (this.gridDetail.Rows.Count == 0)
            {
                return;
            }

            String strItemNo="";
            // The first pass only validates. At the first problem it colors the value cell, shows
            // a message, puts that cell into edit mode and returns, so nothing is saved.
            for (Int32 i = 0; i < this.gridDetail.RowCount; i++)
            {
                if (GetText(this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Value) == "" &&
                    GetText(this.gridDetail[(int)DETAIL_INDEX.NAME, i].Value) =="" &&
                    GetText(this.gridDetail[(int)DETAIL_INDEX.DESCRIPTION, i].Value) == "")
                {
                    // Completely blank rows are ignored by both passes.
                    continue;
                }

                if (Convert.ToBoolean(this.gridDetail[(int)DETAIL_INDEX.CHK, i].Value))
                {
                    // Rows ticked for deletion are not validated.
                    continue;
                }

                if (GetText(this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Value) == "")
                {
                    // The error color shows while the message box is open and is replaced by the
                    // edit color once it closes.
                    this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Style.BackColor = Const.Const.BackColor.Error;
                    if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                    {
                        // UE10001 gets the field name in the current language.
                        MessageBoxUtils.ShowErrMsg("UE10001", new String[] { "值" });
                    }
                    else
                    {
                        MessageBoxUtils.ShowErrMsg("UE10001", new String[] { "Value" });
                    }
                    this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Style.BackColor = Const.Const.BackColor.Edit;

                    // Moves to the offending cell and starts editing so the user can fix it at
                    // once.
                    this.gridDetail.CurrentCell = this.gridDetail[(int)DETAIL_INDEX.VALUE, i];
                    this.gridDetail.BeginEdit(false);
                    return;
                }
                strItemNo = GetText(this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Value);
                try
                {
                    // Int32.Parse throws on text that is not an integer, such as "1a", which leads
                    // to message UE10009; "-1" and "05" pass.
                    Int32.Parse(strItemNo);
                }
                catch (Exception)
                {
                    this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Style.BackColor = Const.Const.BackColor.Error;
                    MessageBoxUtils.ShowErrMsg("UE10009");
                    this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Style.BackColor = Const.Const.BackColor.Edit;

                    this.gridDetail.CurrentCell = this.gridDetail[(int)DETAIL_INDEX.VALUE, i];
                    this.gridDetail.BeginEdit(false);
                    return;
                }

                // A read-only value cell belongs to a stored row, so only new rows go on to the
                // duplicate check.
                if (this.gridDetail[(int)DETAIL_INDEX.VALUE, i].ReadOnly)
                {
                    continue;
                }

                // Compares new row i with every other row j that is not ticked, not empty and
                // parses as an integer. Values are compared as numbers, so "05" and "5" both give
                // 5 and count as duplicates.
                for (Int32 j = 0; j < this.gridDetail.RowCount; j++)
                {
                    if (Convert.ToBoolean(this.gridDetail[(int)DETAIL_INDEX.CHK, j].Value))
                    {
                        continue;
                    }

                    if (GetText(this.gridDetail[(int)DETAIL_INDEX.VALUE, j].Value).Length == 0)
                    {
                        continue;
                    }

                    Int32 valueJ;
                    if (!Int32.TryParse(GetText(this.gridDetail[(int)DETAIL_INDEX.VALUE, j].Value), out valueJ))
                    {
                        continue;
                    }

                    // Row i is known to parse here, because the Int32.Parse check above would have
                    // returned otherwise.
                    if (Int32.Parse(GetText(this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Value)) == valueJ)
                    {
                        if (i != j)
                        {
                            if (this.gridDetail[(int)DETAIL_INDEX.VALUE, i].ReadOnly)
                            {
                                this.gridDetail[(int)DETAIL_INDEX.VALUE, j].Style.BackColor = Const.Const.BackColor.Error;
                                if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                                {
                                    MessageBoxUtils.ShowErrMsg("UE10002", new String[] { "值" });
                                }
                                else
                                {
                                    MessageBoxUtils.ShowErrMsg("UE10002", new String[] { "Value" });
                                }
                                
                                this.gridDetail[(int)DETAIL_INDEX.VALUE, j].Style.BackColor = Const.Const.BackColor.Edit;

                                this.gridDetail.CurrentCell = this.gridDetail[(int)DETAIL_INDEX.VALUE, j];
                                this.gridDetail.BeginEdit(false);
                            }
                            else
                            {
                                this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Style.BackColor = Const.Const.BackColor.Error;
                                if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                                {
                                    MessageBoxUtils.ShowErrMsg("UE10002", new String[] { "值" });
                                }
                                else
                                {
                                    MessageBoxUtils.ShowErrMsg("UE10002", new String[] { "Value" });
                                }
                                this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Style.BackColor = Const.Const.BackColor.Edit;

                                this.gridDetail.CurrentCell = this.gridDetail[(int)DETAIL_INDEX.VALUE, i];
                                this.gridDetail.BeginEdit(false);
                            }
                           

                            // Save stops at the first duplicate reported with UE10002, without
                            // writing anything.
                            return;
                        }

                    }
                }
            }

            String strTableNo;
            String strItemNo1;
            // All detail writes go under the table number of the current master row.
            strTableNo = gridTable[0, this.gridTable.CurrentCell.RowIndex].Value.ToString();
            // The second pass merges the validated grid into dtTableDetail; the DataRow states
            // record which rows to delete, update or insert.
            for (Int32 i = 0; i < this.gridDetail.RowCount; i++)
            {
                if (GetText(this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Value) == "" &&
                    GetText(this.gridDetail[(int)DETAIL_INDEX.NAME, i].Value) =="" &&
                    GetText(this.gridDetail[(int)DETAIL_INDEX.DESCRIPTION, i].Value) == "")
                {
                    continue;
                }

                // For a row with only name or description filled, the value is empty here.
                strItemNo1 = GetText(this.gridDetail[(int)DETAIL_INDEX.VALUE, i].Value);


                // For a ticked row, the matching stored row is marked deleted. A ticked new row
                // has no stored match, so it is simply not written.
                if (Convert.ToBoolean(this.gridDetail[(int)DETAIL_INDEX.CHK, i].Value))
                {
                    //delete
                    DataRow[] drs = dtTableDetail.Select("table_no=" + strTableNo + " and item_no=" + strItemNo1);
                    if (drs.Length>0)
                    {
                        drs[0].Delete();
                    }
                }
                else
                {
                    //update
                    DataRow[] drs = dtTableDetail.Select("table_no=" + strTableNo + " and item_no=" + strItemNo1);
                    // For an existing item, only the name column for the current language and the
                    // remark are overwritten; the other language's name stays as loaded.
                    if (drs.Length > 0)
                    {
                        if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                        {
                            
                            drs[0]["name_cn"]=GetText(this.gridDetail[(int)DETAIL_INDEX.NAME, i].Value);
                            
                        }
                        else
                        {
                            drs[0]["name"] = GetText(this.gridDetail[(int)DETAIL_INDEX.NAME, i].Value);
                        }
                        drs[0]["rmk"] = GetText(this.gridDetail[(int)DETAIL_INDEX.DESCRIPTION, i].Value);
                    }
                    else
                    {
                        // Values with no stored row become new rows holding table_no, item_no, the
                        // language's name and rmk; seq and extends keep the column defaults.
                        DataRow dr = dtTableDetail.NewRow();
                        dr["table_no"] = strTableNo;
                        dr["item_no"] = strItemNo1;
                        if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                        {
                            
                            dr["name_cn"] = GetText(this.gridDetail[(int)DETAIL_INDEX.NAME, i].Value);
                        }
                        else
                        {
                            dr["name"] = GetText(this.gridDetail[(int)DETAIL_INDEX.NAME, i].Value);
                        }
                        dr["rmk"] = GetText(this.gridDetail[(int)DETAIL_INDEX.DESCRIPTION, i].Value);
                        // The added row is in the Added state, so GetChanges below includes it.
                        dtTableDetail.Rows.Add(dr);
                    }
                }


            }


            // filter modify column
            CommonUtils.FilerDataTable(ref this.dtTableDetail);

            // GetChanges returns null when no row was added, modified or deleted, so no connection
            // is opened when nothing changed.
            if (this.dtTableDetail.GetChanges() != null)
            {
                OleDbConnection conn = null;

                //Transaction
                OleDbTransaction svaeTranscation=null;

                try
                {
                    conn = (new HiConnection()).GetConnection(this.DataBaseConnecteString);
                    conn.Open();

                    //start
                    svaeTranscation = conn.BeginTransaction();

                    // The adapter is built on the same connection that owns the transaction.
                    HIOleDBAdapter dapter = new HIOleDBAdapter(conn);

                    // Only the changed rows are passed, together with the transaction, so all
                    // writes commit or roll back together.
                    dapter.UpdateTableDetail(this.dtTableDetail.GetChanges(), svaeTranscation);

                    // Rows are accepted only after the commit succeeds, so their states reset to
                    // Unchanged to match the database.
                    svaeTranscation.Commit();
                    dtTableDetail.AcceptChanges();
                }
                catch (Exception ex)
                {
                    // On failure the in-memory changes are reverted, the user is told with E00005
                    // and the error logged. The transaction is rolled back if it was started, and
                    // the method returns without reloading.
                    dtTableDetail.RejectChanges();
                    MessageBoxUtils.ShowErrMsg("E00005");
                    LogUtils.SetErrLog(ex);
                    if (svaeTranscation != null)
                    {
                        svaeTranscation.Rollback();
                    }
                    return;
                }
                finally
                {
                    // conn stays null when GetConnection throws, and then there is nothing to
                    // close.
                    if (conn != null)
                    {
                        conn.Close();
                    }
                }
            }


            //Table_No
            this.LoadTableDetail(strTableNo);
        }


        /// <summary>
        /// convert object to string
        /// </summary>
        /// <param name="obj">object</param>
        /// <returns>toString Value</returns>
        private String GetText(object obj)
        {
            // Null becomes "", so an empty cell compares equal to "" in every blank test above.
            if (obj == null)
            {
                return "";
            }
            return obj.ToString();
        }

        /// <summary>
        /// btn delete
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnDetailDel_Click(object sender, EventArgs e)
        {
            // Acts on the row holding the current cell, with three outcomes: remove a blank row,
            // toggle the delete mark on a stored row, or remove a new row after confirmation.
            int selectedIndex = this.gridDetail.CurrentCell.RowIndex;

             // A completely blank row is removed without asking.
             if (GetText(gridDetail[(int)DETAIL_INDEX.VALUE, selectedIndex].Value) == "" &&
                GetText(gridDetail[(int)DETAIL_INDEX.NAME, selectedIndex].Value) == "" &&
                GetText(gridDetail[(int)DETAIL_INDEX.DESCRIPTION, selectedIndex].Value) == "")
            {
                gridDetail.Rows.Remove(gridDetail.Rows[selectedIndex]);
                return;
            }


             // A stored row already showing the ReadOnly color is unmarked by setting its
             // background back to white.
             if (gridDetail.Rows[selectedIndex].DefaultCellStyle.BackColor == Zalvalix.MelveTec.Software.DriveScan.Const.Const.BackColor.ReadOnly)
            {
                this.gridDetail.Rows[selectedIndex].DefaultCellStyle.BackColor = Color.White;
                return;
            }

            // Column 1 is DETAIL_INDEX.VALUE; a read-only value means a stored row, which gets the
            // ReadOnly color as a mark instead of being removed.
            if (gridDetail[1, selectedIndex].ReadOnly)
            {
                this.gridDetail.Rows[selectedIndex].DefaultCellStyle.BackColor = Const.Const.BackColor.ReadOnly;
                return;
            }
            else
            {
                // A new, unsaved row is removed only after the user confirms message UI10007.
                if (MessageBoxUtils.ShowConfirmId("UI10007") == DialogResult.OK)
                {
                    // delete  grid 
                    gridDetail.Rows.Remove(gridDetail.Rows[selectedIndex]);
                }
            }



        }


        /// <summary>
        /// CellLeave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void gridTable_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }


        /// <summary>
        /// RowLeave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void gridTable_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // e.RowIndex is the master row being left, so its details are compared with the rows
            // still shown in gridDetail.
            if (DetailGridChanged(e.RowIndex))
            {
                // When the user does not confirm UI10001, the current cell is set back to the row
                // being left so the edits stay visible.
                if (MessageBoxUtils.ShowConfirmId("UI10001") != DialogResult.OK)
                {
                    this.gridTable.CurrentCell = this.gridTable[e.ColumnIndex, e.RowIndex];
                    return;
                }
                else
                {
                    // On confirmation the move goes ahead, and gridTable_SelectionChanged then
                    // reloads the details, dropping the unsaved edits.
                    return;
                }
            }
        }


        /// <summary>
        /// close the form
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes and then disposes the form, as EditTable_Load does after a failed load.
            this.Close();
            this.Dispose();
        }


        /// <summary>
        /// Same null-to-empty conversion as GetText.
        /// </summary>
        private String GetCellText(Object _obj)
        {
            if (_obj != null)
            {
                return _obj.ToString();
            }
            return "";
        }
        #endregion
    }
}
