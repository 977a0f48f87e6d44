/*
 * Edits a list of user document names and descriptions kept in an XML file under sharedLocalData,
 * shown in a grid below a fixed, read-only default entry. Load reads the file into dtDocument and
 * SetDataGridData puts the default row at index 0, followed by one grid row per table row. Save
 * rebuilds dtDocument from grid rows 1 onward, writes it back to the file and redraws the grid.
 * Name cells accept only letters, digits, '@' and backspace, and a name already used in another
 * row is refused when the cell is validated.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Const;
using System.Data;
using Zalvalix.MelveTec.Software.DriveScan.Controls;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    // ユーザ文書名登録フォーム
    public class UserDocument : DialogBaseForm
    {
        //グリッド列インデックス
        public enum GRID_INDEX
        {
            /// <summary>
            /// 删除
            /// </summary>
            DEL = 0,
            /// <summary>
            /// 文書名
            /// </summary>
            NAME,
            /// <summary>
            /// 描述
            /// </summary>
            DES
        }

        /// <summary>
        /// Default User Document文件名
        /// </summary>
        private string strUserDocumentFileName = Application.StartupPath + @"\sharedLocalData\UserDocumentFileName.data";

        //ユーザ文書名
        DataTable dtDocument;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserDocument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserDocument_Load(object sender, EventArgs e)
        {
            // ユーザ文書登録ファイルより、取得する                                      
            XmlConfigProvider<DataTable> selconfig = new XmlConfigProvider<DataTable>(strUserDocumentFileName);
            // When GetConfig yields null, an empty table is built with the Name and Description
            // columns that SetDataGridData and btnSave_Click read and write.
            dtDocument = selconfig.GetConfig();

            if (dtDocument == null)
            {
                dtDocument = new DataTable();
                dtDocument.TableName = "dtDocument";
                dtDocument.Columns.Add("Name", typeof(string));
                dtDocument.Columns.Add("Description", typeof(string));
            }

            SetDataGridData();

            // The handler is attached here, after the grid is filled, and runs each time a cell
            // enters edit mode.
            grid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(grid_EditingControlShowing);
        }

        private void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if ((e.Control) is DataGridViewTextBoxEditingControl)
            {
                // Text cells hand their editing text box to the inherited EditingControl field and
                // get the inherited EditingControl_KeyDown handler attached.
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        protected override void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Name column is filtered; Description accepts any key.
            if (grid.CurrentCell.ColumnIndex == (int)GRID_INDEX.NAME)
            {
                //“文档名 栏   以文字列(程序英数字)方式输入进行。
                if ((e.KeyChar < 48 || e.KeyChar > 57) &&
                  (e.KeyChar != 64) &&
                  (e.KeyChar < 65 || e.KeyChar > 90) &&
                  (e.KeyChar < 97 || e.KeyChar > 122) &&
                  (e.KeyChar != 8))
                {
                    // Allowed character codes are 48–57 (digits), 64 ('@'), 65–90 (A–Z), 97–122
                    // (a–z) and 8 (backspace). Any other key is swallowed, so 'a' passes but '-'
                    // or a space does not.
                    e.Handled = true;
                }
            }
        }

        #region ユーザ文書名登録
        /// <summary>
        /// ユーザ文書名一覧設定
        /// </summary>
        private void SetDataGridData()
        {
            grid.Rows.Clear();
            grid.Rows.Add();
            // Row 0 is the built-in default entry. It is read-only, is never stored in dtDocument
            // and shifts every stored row down by one, so grid row i shows table row i - 1.
            grid.Rows[0].ReadOnly = true;
            grid[(int)GRID_INDEX.DEL, 0].Value = false;

            // The default row's text follows the language setting, and grid_CellValidating
            // compares it like any other name.
            if (Properties.Settings.Default.language == "zh-CHS")
            {
                grid[(int)GRID_INDEX.DES, 0].Value = "默认用户文档";
                grid[(int)GRID_INDEX.NAME, 0].Value = "默认参数";
            }
            else
            {
                grid[(int)GRID_INDEX.DES, 0].Value = "Default user document";
                grid[(int)GRID_INDEX.NAME, 0].Value = "Default Parameters";
            }

            grid.Rows[0].DefaultCellStyle.BackColor = Const.Const.BackColor.ReadOnly;

            for (int i = 1; i < dtDocument.Rows.Count + 1; i++)
            {
                grid.Rows.Add();
                grid[(int)GRID_INDEX.DEL, i].Value = false;
                grid[(int)GRID_INDEX.NAME, i].Value = dtDocument.Rows[i - 1]["Name"].ToString();
                grid[(int)GRID_INDEX.DES, i].Value = dtDocument.Rows[i - 1]["Description"].ToString();
            }
        }

        /// <summary>
        /// 保存ボタンクリックする時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The table is emptied and refilled from the grid rather than updated row by row; the
            // loop starts at 1 to leave out the default row.
            dtDocument.Rows.Clear();

            //文档信息重新插入
            DataRow row = null;
            for (int i = 1; i < this.grid.Rows.Count; i++)
            {
                // A row is saved only when its delete box is not ticked and its name is not empty,
                // so a blank added row is dropped on save.
                if (!Convert.ToBoolean(GetCellText(this.grid[(int)GRID_INDEX.DEL, i].Value)) &&
                      GetCellText(this.grid[(int)GRID_INDEX.NAME, i].Value).Length > 0)
                {
                    row = dtDocument.NewRow();
                    row["Name"] = GetCellText(this.grid[(int)GRID_INDEX.NAME, i].Value);
                    row["Description"] = GetCellText(this.grid[(int)GRID_INDEX.DES, i].Value);
                    dtDocument.Rows.Add(row);
                }
            }

            // AcceptChanges marks the rebuilt rows as unchanged before the table is written out.
            dtDocument.AcceptChanges();

            // ユーザ文書登録ファイルへ保存する
            XmlConfigProvider<DataTable> c = new XmlConfigProvider<DataTable>(strUserDocumentFileName);
            c.SetConfig(dtDocument);

            SetDataGridData();
        }

        /// <summary>
        /// 取消按钮点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 添加一行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRowAdd_Click(object sender, EventArgs e)
        {
            //判断表格中是否有数据
            if (this.grid.Rows.Count == 0)
            {
                this.grid.Rows.Insert(0, 1);
                this.grid[(int)GRID_INDEX.DEL, 0].Value = false;
                return;
            }
            // The new row goes just below the current one. Inserting below does not move the
            // current cell, so RowIndex + 1 on the next line still points at the new row. With row
            // 0 selected, the new row lands at index 1, ahead of the stored rows.
            this.grid.Rows.Insert(this.grid.CurrentCell.RowIndex + 1, 1);
            this.grid[(int)GRID_INDEX.DEL, this.grid.CurrentCell.RowIndex + 1].Value = false;
        }

        private string GetCellText(object _obj)
        {
            return _obj == null ? "" : _obj.ToString();
        }
        #endregion

        /// <summary>
        /// 単元格确定后的触发时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //如果为文档名列时
            if (e.ColumnIndex == (int)GRID_INDEX.NAME)
            {
                //获取单元格的文本
                string str = e.FormattedValue.ToString().Trim();
                //取得指针位置
                int index = e.RowIndex;
                //循环中储存单元格中的值
                object obj = "";
                // Every row, including the default row 0, is compared with the trimmed typed text,
                // so retyping the default name is refused too. The edited row itself is skipped by
                // index.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    obj = grid[(int)GRID_INDEX.NAME, i].Value;
                    //找到相同的文档名包含的行
                    if (obj != null && str == obj.ToString().Trim() && index != i)
                    {
                        MessageBoxUtils.ShowErrMsg("UE10031", new string[] { str });
                        // Cancel keeps the focus in the cell and CancelEdit restores its previous
                        // value. The loop stops at the first duplicate, so only one message is
                        // shown.
                        e.Cancel = true;
                        grid.CancelEdit();
                        break;
                    }
                }
            }
        }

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

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private MyDataGrid grid;
        private MyButton btnAdd;
        private MyButton btnSave;
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDocument));
            this.grid = new MyDataGrid(this.components);
            this.Column1 = new DataGridViewCheckBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.btnAdd = new MyButton(this.components);
            this.btnSave = new MyButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AccessibleDescription = null;
            this.grid.AccessibleName = null;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackgroundColor = Color.FloralWhite;
            this.grid.BackgroundImage = null;
            this.grid.BorderStyle = BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.grid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.grid.Font = null;
            this.grid.GridColor = SystemColors.ControlDarkDark;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.RowHeaderVisbleNumber = false;
            this.grid.RowTemplate.DefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.grid.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Wheat;
            this.grid.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.grid.RowTemplate.Height = 20;
            this.grid.CellValidating += new DataGridViewCellValidatingEventHandler(this.grid_CellValidating);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.MaxInputLength = 30;
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.MaxInputLength = 100;
            this.Column3.Name = "Column3";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = null;
            this.btnAdd.AccessibleName = null;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Font = null;
            this.btnAdd.IsCanDraw = false;
            this.btnAdd.Led = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Par = null;
            this.btnAdd.POint = new Point(0, 0);
            this.btnAdd.ToolTipString = "Add a new line ";
            this.btnAdd.ToolTipString_CN = "添加一行";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.WhetherSelected = false;
            this.btnAdd.Click += new EventHandler(this.btnRowAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = null;
            this.btnSave.AccessibleName = null;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Font = null;
            this.btnSave.IsCanDraw = false;
            this.btnSave.Led = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.Par = null;
            this.btnSave.POint = new Point(0, 0);
            this.btnSave.ToolTipString = "Save";
            this.btnSave.ToolTipString_CN = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.WhetherSelected = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // UserDocument
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grid);
            this.Font = null;
            this.Name = "UserDocument";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.UserDocument_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
