/*
 * Lets the user edit the application groups of one application type in a grid and write the edits
 * back to the ApplicationGroup table. On load, InitForm reads that type's group rows into
 * dtparameter and SetDataData copies them into the grid. The up and down buttons insert blank rows
 * above or below the current row. Saving walks the grid and turns each row into a delete, insert
 * or update on dtparameter, renumbering the kept rows as it goes. Only the changed rows are then
 * sent to the database in one transaction, and the grid is reloaded from the table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Const;
using Zalvalix.MelveTec.Software.DriveScan.Logs;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public class ApplicationGroup : DialogBaseForm
    {
        /// <summary>
        /// Application type passed by the caller. It is kept as text, parsed to an integer for the
        /// query filter and stored unchanged into new rows.
        /// </summary>
        string appType = "";

        #region GRID_INDEX enum
        /// <summary>
        /// Values are the grid's column positions and match the order in which Column4, Column1,
        /// Column2 and Column3 are added to dataGrid in InitializeComponent.
        /// </summary>
        public enum GRID_INDEX
        {
            /// <summary>
            /// 删除
            /// </summary>
            DEL = 0
            /// <summary>
            /// 组号
            /// </summary>
            ,NO = 1
            /// <summary>
            /// 组名
            /// </summary>
            ,NAME = 2
            /// <summary>
            /// 描述
            /// </summary>
            ,CAPTION = 3
         }
        #endregion

        public ApplicationGroup()
        {
            InitializeComponent();
        }

        public ApplicationGroup(string strDatabase, string _appType)
            : this()
        {
            this.appType = _appType;
            this.DataBaseConnecteString = strDatabase;

        }

        private void ApplicationGroup_Load(object sender, EventArgs e)
        {
            InitForm();
        }

        private void InitForm()
        {
            HiConnection GetConnection = new HiConnection();
            OleDbConnection Connection =GetConnection.GetConnection(DataBaseConnecteString);
            HIOleDBAdapter oledbAdapter = new HIOleDBAdapter(Connection);


            //应用组信息
            string SQL = " select "
                              + " Seq,AppType,FolderNo,FolderName, Description "
                              + " from ApplicationGroup ";
            //Start ------- 此段勿删！
            dtparameter = new DataTable();
            dtparameter.Clear();
            int appTypeNo;
            // If the text is not an integer, TryParse leaves appTypeNo at 0, so the query then
            // asks for AppType = 0.
            int.TryParse(appType, out appTypeNo);
            string RecipSWhere = " where AppType = " + appTypeNo;
            dtparameter = oledbAdapter.Select(SQL, RecipSWhere, " order by AppType, FolderNo");
            Connection.Close();
            //End ------- 此段勿删！

            SetDataData(dtparameter);

        }

        /// <summary>
        /// Holds the rows as last loaded or saved. Its row states (unchanged, modified, added,
        /// deleted) are what btnSave_Click sends to the database, and the grid is rebuilt from it
        /// after a load or after AcceptChanges.
        /// </summary>
        DataTable dtparameter;

        //数据填充
        private void SetDataData(DataTable dtparameter)
        {
            dataGrid.Rows.Clear();
            for (int i = 0; i < dtparameter.Rows.Count; i++)
            {
                dataGrid.Rows.Add();
                // Every row gets an explicit false in the delete column, because btnSave_Click
                // calls ToString on that value.
                dataGrid[(int)GRID_INDEX.DEL, i].Value = false;                                         //删除
                // The No column keeps the stored FolderNo. btnSave_Click treats a row with an
                // empty No as new and uses a filled one as a key into dtparameter.
                this.dataGrid[(int)GRID_INDEX.NO, i].Value = this.dtparameter.Rows[i]["FolderNo"].ToString();             //组号
                this.dataGrid[(int)GRID_INDEX.NAME, i].Value = this.dtparameter.Rows[i]["FolderName"].ToString();        //组名
                this.dataGrid[(int)GRID_INDEX.CAPTION, i].Value = this.dtparameter.Rows[i]["Description"].ToString();   //描述
            }
        }

        private void close_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void rowInsert_Click(object sender, EventArgs e)
        {
            MyButton bt=sender as MyButton;
            //判断表格中是否有数据
            if (dataGrid.Rows.Count == 0)
            {
                // An empty grid has no current cell to measure from, so one row is added and its
                // Name cell is selected.
                dataGrid.Rows.Add();
                dataGrid.CurrentCell = dataGrid[(int)GRID_INDEX.NAME, 0];
                dataGrid[(int)GRID_INDEX.DEL, 0].Value = false;
                return;
            }
            //取得指针位置
            int i = dataGrid.CurrentCell.RowIndex;

            // Both insert buttons share this handler and are told apart by name. btnUp inserts at
            // the current row index, pushing the current row down, while btnDown inserts just
            // after it; with current row 2, btnUp gives a new row 2 and btnDown a new row 3.
            if (bt.Name == btnUp.Name)
            {
                dataGrid.Rows.Insert(i, 1);
                dataGrid[(int)GRID_INDEX.DEL, i].Value = false;
                dataGrid.CurrentCell = dataGrid[(int)GRID_INDEX.NAME, i];//设置当前单元格
            }
            else if (bt.Name == btnDown.Name)
            {
                dataGrid.Rows.Insert(i+1, 1);
                dataGrid[(int)GRID_INDEX.DEL, i+1].Value = false;
                dataGrid.CurrentCell = dataGrid[(int)GRID_INDEX.NAME, i + 1];//设置当前单元格
            }            
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dataGrid.Rows.Count == 0)
            {
                return;
            }
            int count = 0; 
            DataRow[] dr = null;
            DataRow newRow = null;
            string foldNo = "";
            //遍历表格将表格数据插入到dataTable中，最后更新数据
            for (int i = 0; i < dataGrid.Rows.Count; i++)
            {
                foldNo = this.GetCellText(dataGrid[(int)GRID_INDEX.NO, i].Value);
                //如果需要删除的，则在表格中获取里面的行 删除
                if (Convert.ToBoolean(dataGrid[(int)GRID_INDEX.DEL, i].Value.ToString()))
                {
                    if (foldNo.Length > 0)
                    {
                        // Searching only OriginalRows matches on the FolderNo loaded from the
                        // database. Rows already renumbered earlier in this loop are therefore
                        // still found by their old number, and rows added in this loop are never
                        // matched.
                        dr = dtparameter.Select("FolderNo = " + foldNo, "", DataViewRowState.OriginalRows);
                        if (dr.Length > 0)
                        {
                            dr[0].Delete();
                        }
                    }
                }
                else 
                {
                    //插入新插入的行
                    if (foldNo.Length == 0)
                    {
                        newRow = dtparameter.NewRow();
                        newRow["AppType"] = appType;
                        newRow["FolderNo"] = count;
                        newRow["FolderName"] = GetCellText(dataGrid[(int)GRID_INDEX.NAME, i].Value);
                        newRow["Description"] = GetCellText(dataGrid[(int)GRID_INDEX.CAPTION, i].Value);
                        dtparameter.Rows.Add(newRow);
                    }
                    //更新数据
                    else
                    {
                        dr = dtparameter.Select("FolderNo = " + foldNo, "", DataViewRowState.OriginalRows);
                        if (dr.Length > 0)
                        {
                            dr[0]["FolderNo"] = count;
                            dr[0]["FolderName"] = GetCellText(dataGrid[(int)GRID_INDEX.NAME, i].Value);
                            dr[0]["Description"] = GetCellText(dataGrid[(int)GRID_INDEX.CAPTION, i].Value);
                        }
                    }
                    // count advances only for kept rows, so FolderNo becomes 0, 1, 2 in grid order
                    // with deleted rows skipped. For grid rows A (No 0), B (No 1, Del ticked) and
                    // a new row C, A keeps 0, B is deleted and C is added as 1.
                    count++;
                }
            }
            //去空格
            CommonUtils.FilerDataTable(ref dtparameter);
            // GetChanges returns null when nothing was deleted, added or modified, and the
            // database is then not touched.
            if (dtparameter.GetChanges() != null)
            {
                //更新应用组到数据库
                HiConnection GetConnection = new HiConnection();
                OleDbConnection dbConnect = GetConnection.GetConnection(DataBaseConnecteString);
                HIOleDBAdapter QueryAdapter = new HIOleDBAdapter(dbConnect);

                dbConnect.Open();
                OleDbTransaction Trans = dbConnect.BeginTransaction();

                try
                {
                    //批量更新
                    int rc = QueryAdapter.UpdateApplicationGroup(dtparameter.GetChanges(), Trans);

                    if (rc == 0)
                    {
                        return;
                    }


                    Trans.Commit();
                }
                catch (Exception ex)
                {
                    // RejectChanges returns dtparameter to its loaded state. The grid is not
                    // redrawn on this path, so it still shows the user's edits.
                    dtparameter.RejectChanges();	        //保存不成功回退
                    MessageBoxUtils.ShowErrMsg("E00005");
                    Trans.Rollback();
                    LogUtils.SetErrLog(ex);
                    return;
                }
                finally
                {
                    if (dbConnect != null)
                    {
                        dbConnect.Close();
                    }
                }
            }

            // AcceptChanges makes the saved values the new originals for the next save's
            // OriginalRows lookups, and deleted rows leave the table before the grid is redrawn.
            dtparameter.AcceptChanges();

            SetDataData(dtparameter);
        }

        /// <summary>
        /// 获取单元格内容
        /// </summary>
        /// <param name="_obj"></param>
        /// <returns></returns>
        private string GetCellText(object _obj)
        {
            // null becomes an empty string, so an untouched cell counts as empty in the length
            // checks.
            return _obj == null ? "" : _obj.ToString();
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private MyButton btnUp;
        private MyButton btnDown;
        private MyButton btnSave;
        private MyButton btnClose;
        private MyDataGrid dataGrid;
        private DataGridViewCheckBoxColumn Column4;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.btnUp = new MyButton(this.components);
            this.btnDown = new MyButton(this.components);
            this.btnSave = new MyButton(this.components);
            this.btnClose = new MyButton(this.components);
            this.dataGrid = new MyDataGrid(this.components);
            this.Column4 = new DataGridViewCheckBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = Properties.Resources.Bitmap_up;
            this.btnUp.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnUp.IsCanDraw = false;
            this.btnUp.Led = null;
            this.btnUp.Location = new Point(146, 3);
            this.btnUp.Name = "btnUp";
            this.btnUp.Par = null;
            this.btnUp.POint = new Point(0, 0);
            this.btnUp.Size = new Size(40, 40);
            this.btnUp.TabIndex = 0;
            this.btnUp.ToolTipString = "Insert to Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.WhetherSelected = false;
            this.btnUp.Click += new EventHandler(this.rowInsert_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = Properties.Resources.Bitmap1;
            this.btnDown.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnDown.IsCanDraw = false;
            this.btnDown.Led = null;
            this.btnDown.Location = new Point(185, 3);
            this.btnDown.Name = "btnDown";
            this.btnDown.Par = null;
            this.btnDown.POint = new Point(0, 0);
            this.btnDown.Size = new Size(40, 40);
            this.btnDown.TabIndex = 1;
            this.btnDown.ToolTipString = "Insert to Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.WhetherSelected = false;
            this.btnDown.Click += new EventHandler(this.rowInsert_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = Properties.Resources.save_all;
            this.btnSave.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnSave.IsCanDraw = false;
            this.btnSave.Led = null;
            this.btnSave.Location = new Point(224, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Par = null;
            this.btnSave.POint = new Point(0, 0);
            this.btnSave.Size = new Size(40, 40);
            this.btnSave.TabIndex = 2;
            this.btnSave.ToolTipString = null;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.WhetherSelected = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnClose.IsCanDraw = false;
            this.btnClose.Led = null;
            this.btnClose.Location = new Point(291, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Par = null;
            this.btnClose.POint = new Point(0, 0);
            this.btnClose.Size = new Size(40, 40);
            this.btnClose.TabIndex = 3;
            this.btnClose.ToolTipString = null;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.WhetherSelected = false;
            this.btnClose.Click += new EventHandler(this.close_Click);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.BackgroundColor = Color.FloralWhite;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.Column4,
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGrid.GridColor = SystemColors.ControlDarkDark;
            this.dataGrid.Location = new Point(3, 44);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowHeadersWidth = 20;
            this.dataGrid.RowHeaderVisbleNumber = true;
            this.dataGrid.RowTemplate.DefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.dataGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Wheat;
            this.dataGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dataGrid.RowTemplate.Height = 23;
            this.dataGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGrid.Size = new Size(434, 413);
            this.dataGrid.TabIndex = 4;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Del";
            this.Column4.Name = "Column4";
            this.Column4.Width = 30;
            // 
            // Column1
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "No";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 40;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Name";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 140;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Description";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 200;
            // 
            // ApplicationGroup
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.ClientSize = new Size(444, 471);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Name = "ApplicationGroup";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ApplicationGroup";
            this.Load += new EventHandler(this.ApplicationGroup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
