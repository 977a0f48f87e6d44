/*
 * Lets the user edit a saved list of parameters, each with a colour and a value range, kept in a
 * data file under the application's sharedLocalData folder. On load the saved table is read, or an
 * empty one with the same string columns is built. Its descriptive fields are then refreshed from
 * ResourceMaster in the database and copied into grid_pra1. Double-clicking the first column picks
 * a parameter through ShowParameter and fills that row from the database, and double-clicking the
 * colour column picks a colour. Saving derives each minimum from its maximum, rebuilds dtparameter
 * from the grid, writes it back and sets BChange; grid and table are linked only by these copy
 * steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Microsoft.Win32;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public class ConfigParWave : DialogBaseForm
    {
        /// <summary>
        /// Supplies the database connection string and the language-specific column names
        /// (Language_Lib) used in the ResourceMaster queries; only the two-argument constructor
        /// sets it.
        /// </summary>
        private MmainForm mainForm = null;

        /// <summary>
        /// Set to true only after a save has written the file without an exception; it is never
        /// reset here.
        /// </summary>
        private bool bChange = false;

        public bool BChange
        {
            get { return bChange; }
            set { bChange = value; }
        }

        private Dictionary<int, Dictionary<string, List<string>>> DParameter = new
            Dictionary<int, Dictionary<string, List<string>>>();

        /// <summary>
        /// Working copy of the parameter list: filled by Load_Parameter, shown by SetData, and
        /// replaced wholesale by UpdataDtEdit on save.
        /// </summary>
        private DataTable dtparameter;

        /// <summary>
        /// File that Load_Parameter reads and btnSave_Click writes; it is resolved relative to the
        /// executable's folder, not the current directory.
        /// </summary>
        private string strParDataTableFileName = Application.StartupPath + "\\sharedLocalData\\WaveCommonParName.data";

        /// <summary>
        /// Column positions in grid_pra1 that every grid access goes through. The designer column
        /// names do not match these meanings (position 6 is the check-box column used as SHOW, and
        /// position 7 is the one read as MAX), so the numbers here are what count when columns are
        /// reordered.
        /// </summary>
        public enum PARAM_INDEX
        {
            PAR = 0,
            NAME = 1,
            VALUE = 2,
            COLOR = 3,
            PARNO = 4,
            GROUPNO = 5,
            SHOW = 6,
            MAX = 7,
            SCALE = 8,
            TYPE = 9,
            TABLENO = 10,
            MIN = 11,
            UNIT = 12,
            MODE = 13,
        }

        public ConfigParWave()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the connection string in the base form's DataBaseConnecteString, which
        /// GettingParInfoForParNo and ShowParameter use, while ReLoadParameters takes its
        /// connection string from MainForm.
        /// </summary>
        public ConfigParWave(string strDataBase, MmainForm MainForm)
        {
            InitializeComponent();
            this.DataBaseConnecteString = strDataBase;
            mainForm = MainForm;
        }

        /// <summary>
        /// The table comes from the file if it exists, otherwise from the current field, and falls
        /// back to an empty table when both give null. It is refreshed from the database and then
        /// shown in plain-name mode (bFromWave false).
        /// </summary>
        private void Load_Parameter(bool isinit)
        {
            if (CommonUtils.isFileExist(this.strParDataTableFileName,CommonUtils.FILE_TYPE.DATA))
            {
                
                XmlConfigProvider<DataTable> xml = new XmlConfigProvider<DataTable>(strParDataTableFileName);
                dtparameter = xml.GetConfig();
            }

            if (dtparameter == null)
            {
                CreateEmptyParameterDatatable(ref dtparameter);
            }
            ReLoadParameters(dtparameter,mainForm);
            SetData(dtparameter, grid_pra1,false);
        }

        /// <summary>
        /// Builds the schema that saved files and UpdataDtEdit's Clone share; every column is a
        /// string, and rows are always accessed by column name, so this order need not match the
        /// grid's column order.
        /// </summary>
        public static void CreateEmptyParameterDatatable(ref DataTable _dt)
        {
            _dt = new DataTable();
            _dt.TableName = "dtparameter";

            _dt.Columns.Add("Par", typeof(String));
            _dt.Columns.Add("ParNo", typeof(String));
            _dt.Columns.Add("GroupNo", typeof(String));
            _dt.Columns.Add("ParName", typeof(String));
            _dt.Columns.Add("Color", typeof(String));
            _dt.Columns.Add("Scale", typeof(String));
            _dt.Columns.Add("type", typeof(String));
            _dt.Columns.Add("table_no", typeof(String));
            _dt.Columns.Add("Mode", typeof(String));
            _dt.Columns.Add("UnitN", typeof(String));

            _dt.Columns.Add("Max_v", typeof(String));
            _dt.Columns.Add("Min_v", typeof(String));
            
        }
      

        /// <summary>
        /// Refreshes ParName, UnitN, type, Scale, Mode and table_no of each row from
        /// ResourceMaster, using a single query for all rows. Max_v, Min_v, GroupNo, Par and Color
        /// keep their saved values. Rows whose ParNo does not parse as a long are left untouched,
        /// and an empty table returns before any connection is opened.
        /// </summary>
        public static void ReLoadParameters(DataTable dataTable ,MmainForm amainForm)
        {
            if (dataTable.Rows.Count == 0)
            {
                return;
            }
            // For ParNo values "12" and "abc" the loop turns this into " where (1=1)  OR (a.ParNo
            // =12 )"; the non-numeric row adds nothing.
            string paraSQL = " where (1=1) ";
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                long parNoValue;
                if (!long.TryParse(dataTable.Rows[i]["ParNo"].ToString().Trim(), out parNoValue))
                {
                    continue;
                }
                paraSQL += " OR (a.ParNo =" + parNoValue.ToString() + " )";
            }

            var conn = new HiConnection().GetConnection(amainForm.DataBaseConnecteString);
            HIOleDBAdapter adapter = new HIOleDBAdapter(conn);
            // The name column and the joined unit name (taken from TableDetail entries with
            // table_no 100) come from Language_Lib, so the text follows the current language.
            string sql = "select a.ParNo,a." + amainForm.Language_Lib.sParName + ",a.GroupNo,a.table_no,a.Mode,a.Unit,b." + amainForm.Language_Lib.sname + " as UnitN,a.type,a.Scale, a.Min_v,a.Max_v from ResourceMaster a left join "+
                " (SELECT  item_no, "+amainForm.Language_Lib.sname+" FROM TableDetail TableDetail_1 where  (table_no = 100)) b "+
                "on a.Unit = b.item_no";

            conn.Open();
			DataTable dtAll = adapter.Select(sql, paraSQL, "");
            conn.Close();

            // When the query returns nothing, the table is left as loaded and AcceptChanges is not
            // called.
            if (dtAll.Rows.Count == 0)
            {
                return;
            }
            string p;
            DataRow[] rows = null;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string thisgroupNo = dataTable.Rows[i]["GroupNo"].ToString();
                p = dataTable.Rows[i]["ParNo"].ToString();
                long pValue;
                if (!long.TryParse(p.Trim(), out pValue))
                {
                    continue;
                }
                // The filter is built from the parsed long, so it always compares as a number;
                // when several rows match, only the first is used.
                rows = dtAll.Select("ParNo=" + pValue.ToString());
                if (rows.Length > 0)
                {
                    dataTable.Rows[i]["ParName"] = rows[0][amainForm.Language_Lib.sParName];
                    dataTable.Rows[i]["UnitN"] = rows[0]["UnitN"];
                    dataTable.Rows[i]["type"] = rows[0]["type"];
                    dataTable.Rows[i]["Scale"] = rows[0]["Scale"];
                    dataTable.Rows[i]["Mode"] = rows[0]["Mode"];
                    dataTable.Rows[i]["table_no"] = rows[0]["table_no"];
                }
            }

            // Marks the refreshed values as unchanged, so these updates do not appear as pending
            // edits.
            dataTable.AcceptChanges();
        }

        /// <summary>
        /// Rebuilds the grid from the table, one grid row per table row and in the same order. With
        /// bFromWave set, the name cell reads "[Par] ParName", for example "[1.23] Speed", and
        /// takes the row's colour. Every filled row gets SHOW "1".
        /// </summary>
        public static void SetData(DataTable dtparameter, MyDataGrid dataGrid,bool bFromWave)
        {
            dataGrid.Rows.Clear();
            for (int i = 0; i < dtparameter.Rows.Count; i++)
            {
                dataGrid.Rows.Add();
                if (bFromWave)
                {
                    //在表格中显示的Par的信息
                    dataGrid.Rows[i].Cells[(int)PARAM_INDEX.NAME].Value = "[" + dtparameter.Rows[i]["Par"].ToString().Trim() + "] " + dtparameter.Rows[i]["ParName"].ToString().Trim();
                    dataGrid.Rows[i].Cells[(int)PARAM_INDEX.NAME].Style.BackColor = ColorTranslator.FromHtml(dtparameter.Rows[i]["Color"].ToString());
                }
                else
                {
                    dataGrid.Rows[i].Cells[(int)PARAM_INDEX.NAME].Value = dtparameter.Rows[i]["ParName"].ToString().Trim();
                }
                //在表格中显示的ParNo的信息
                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.PARNO].Value = dtparameter.Rows[i]["ParNo"].ToString().Trim();
                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.PAR].Value = dtparameter.Rows[i]["Par"].ToString().Trim();
                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.GROUPNO].Value = dtparameter.Rows[i]["GroupNo"].ToString().Trim();

                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.TYPE].Value = dtparameter.Rows[i]["type"].ToString().Trim();
                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.MIN].Value = dtparameter.Rows[i]["Min_v"].ToString().Trim();
                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.MAX].Value = dtparameter.Rows[i]["Max_v"].ToString().Trim();
                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.SCALE].Value = dtparameter.Rows[i]["Scale"].ToString().Trim();

                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.MODE].Value = dtparameter.Rows[i]["Mode"].ToString().Trim();
                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.UNIT].Value = dtparameter.Rows[i]["UnitN"].ToString().Trim();
                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.TABLENO].Value = dtparameter.Rows[i]["table_no"].ToString().Trim();

                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.COLOR].Style.BackColor = ColorTranslator.FromHtml(dtparameter.Rows[i]["Color"].ToString());
                dataGrid.Rows[i].Cells[(int)PARAM_INDEX.SHOW].Value = "1";
            }
            // Pads the grid to at least four rows so that new parameters can be picked; for
            // example, one data row gets three blank rows. Blank rows have no Par, so UpdataDtEdit
            // drops them again.
            if (dtparameter.Rows.Count < 4)
            {
                for (int i = 0; i < 4 - dtparameter.Rows.Count; i++)
                {
                    dataGrid.Rows.Add();
                }
            }
        }

        /// <summary>
        /// Turns a null cell value into an empty string so that the grid readers can call Trim and
        /// Length without a null check.
        /// </summary>
        private String GetCellText(object _obj)
        {
            if (_obj != null)
                return _obj.ToString();
            return "";
        }

        /// <summary>
        /// 根据参数号获得范围
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="dataGrid"></param>
        /// <param name="strPar"></param>
        /// <param name="strTag"></param>
        /// <returns></returns>
        private bool GettingParInfoForParNo(int rowIndex, MyDataGrid dataGrid, string strPar, string strTag)
        {
            var conn = new HiConnection().GetConnection(DataBaseConnecteString);
            HIOleDBAdapter adapter = new HIOleDBAdapter(conn);
            string sql = "select a.ParNo,a."+mainForm.Language_Lib.sParName+",a.GroupNo,a.table_no,a.Mode,a.Unit,b." + mainForm.Language_Lib.sname + " as UnitN,a.type,a.Scale, a.Min_v,a.Max_v,a.Default_v from ResourceMaster a left join " +
                " (SELECT  item_no, " + mainForm.Language_Lib.sname + " FROM TableDetail TableDetail_1 where  (table_no = 100)) b " +
                "on a.Unit = b.item_no";

            conn.Open();
            string[] temp = strPar.Split('.');
            string address = CommonUtils.ParameterConvertTOAddress(strPar);
            long addressValue;
            if (!long.TryParse(address, out addressValue))
            {
                conn.Close();
                MessageBoxUtils.ShowErrMsg("UE10012");
                return false;
            }
            DataTable dt = adapter.Select(sql, " where a.ParNo=" + addressValue.ToString(), "");
            conn.Close();
            if (dt.Rows.Count == 0)
            {
                MessageBoxUtils.ShowErrMsg("UE10012");
                return false;
            }

            // A null name marks a row that had no parameter before, so it gets a default Lime
            // colour; re-picking on a filled row keeps the colour the user chose.
            if (dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.NAME].Value == null)
            {
                dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.COLOR].Style.BackColor = Color.Lime;
            }
            dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.NAME].Value = dt.Rows[0][mainForm.Language_Lib.sParName].ToString().Trim();
            dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.UNIT].Value = dt.Rows[0]["UnitN"].ToString().Trim();
            dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.PARNO].Value = dt.Rows[0]["ParNo"].ToString().Trim();
            dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.GROUPNO].Value = dt.Rows[0]["GroupNo"].ToString().Trim();
            dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.TYPE].Value = dt.Rows[0]["type"].ToString().Trim();
            dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.MIN].Value = dt.Rows[0]["Min_v"].ToString().Trim();
            dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.MAX].Value = dt.Rows[0]["Max_v"].ToString().Trim();
            dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.SCALE].Value = dt.Rows[0]["Scale"].ToString().Trim();
            dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.MODE].Value = dt.Rows[0]["Mode"].ToString().Trim();
            dataGrid.Rows[rowIndex].Cells[(int)PARAM_INDEX.TABLENO].Value = dt.Rows[0]["table_no"].ToString().Trim();
            return true;
        }

        #region  event
        /// <summary>
        /// Column 0 (PAR) and column 3 (COLOR) are read-only in the designer, so this handler is
        /// the only way the user can set them.
        /// </summary>
        private void grid_pra1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            MyDataGrid dataGrid = sender as MyDataGrid;

            if (e.ColumnIndex == 0)
            {
                ///设置参数信息
                if (e.RowIndex > -1)
                {
                    string groupNO = "";
                    string parNo = "";
                    // Seeds the dialog with the row's current GroupNo and ParNo. On OK the pick is
                    // read from dt.Rows[1], so this relies on the dialog leaving a second row in
                    // the table it received by ref.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("GroupNo", typeof(String));
                    dt.Columns.Add("ParNo", typeof(String));
                    dt.Rows.Add(GetCellText(dataGrid[(int)PARAM_INDEX.GROUPNO, e.RowIndex].Value), GetCellText(dataGrid[(int)PARAM_INDEX.PARNO, e.RowIndex].Value));
                    ShowParameter parInfo = new ShowParameter(DataBaseConnecteString, ref dt);
                    string tt = GetCellText(dataGrid.CurrentCell.Value);
                    if (parInfo.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        groupNO = dt.Rows[1][0].ToString();
                        parNo = dt.Rows[1][1].ToString();
                        // For group 3 and par 15 the Par cell becomes "3.15", the same text that
                        // is then passed on for the database lookup.
                        dataGrid[0, e.RowIndex].Value = groupNO + "." + parNo;
                        // Commits the edit and moves the current cell off column 0 before the
                        // row's other cells are overwritten.
                        dataGrid.EndEdit();
                        dataGrid.CurrentCell = dataGrid[(int)PARAM_INDEX.NAME, e.RowIndex];
                        GettingParInfoForParNo(e.RowIndex, dataGrid, groupNO + "." + parNo, tt);
                    }
                }
            }
            else if (e.ColumnIndex == 3)
            {
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Sets the colour on the current cell, which becomes the colour that
                    // UpdataDtEdit stores as HTML text.
                    dataGrid.CurrentCell.Style.BackColor = colorDialog1.Color;
                }
            }
        }

        private void btnColse_Click(object sender, EventArgs e)
        {
            this.Close();
            base.Dispose();
        }

        /// <summary>
        /// Validation runs on the grid cells before the table is rebuilt, so the saved Max_v and
        /// Min_v are the normalised values. If writing fails, the exception text is shown and
        /// BChange keeps its value.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string show = "0";
            for (int i = 0; i < grid_pra1.Rows.Count; i++)
            {
                if (grid_pra1.Rows[i].Cells[(int)PARAM_INDEX.MAX].Value == null)
                {
                    grid_pra1.Rows[i].Cells[(int)PARAM_INDEX.MAX].Value = "0";
                    show = "0";
                }
                show = grid_pra1.Rows[i].Cells[(int)PARAM_INDEX.MAX].Value.ToString().Trim();
                if (show.Length == 0)
                {
                    grid_pra1.Rows[i].Cells[(int)PARAM_INDEX.MAX].Value = "0";
                    show = "0";
                }
                // Every range is made symmetric around zero: a MAX of "50" gives a MIN of "-50",
                // and a blank or null MAX becomes "0" with a MIN of "-0".
                grid_pra1.Rows[i].Cells[(int)PARAM_INDEX.MIN].Value = "-" + show;
            }
            try
            {
                dtparameter.TableName = "dtparameter";
                UpdataDtEdit(ref dtparameter, grid_pra1);
                XmlConfigProvider<DataTable> xml = new XmlConfigProvider<DataTable>(this.strParDataTableFileName);
                xml.SetConfig(dtparameter);
                BChange = true;
            }
            catch (Exception ex)
            { MessageBox.Show(this, ex.Message); }
        }

        /// <summary>
        /// Replaces the caller's table with a new one of the same schema, holding only the grid
        /// rows whose Par cell is not blank, in grid order. Colours are stored with
        /// ColorTranslator.ToHtml so that SetData can read them back with FromHtml.
        /// </summary>
        private void UpdataDtEdit(ref DataTable dtupdate, MyDataGrid dataGrid)
        {
            DataTable dtTemp = dtupdate.Clone();
            DataRow dr = null;
            string strPar = "";
            for (int i = 0; i < dataGrid.Rows.Count; i++)
            {
                strPar = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.PAR].Value).Trim();
                if (strPar.Length > 0)
                {
                    dr = dtTemp.NewRow();
                    dr["Par"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.PAR].Value); //参数编号Par
                    dr["ParNo"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.PARNO].Value);
                    dr["GroupNo"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.GROUPNO].Value);
                    dr["ParName"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.NAME].Value);
                    dr["Color"] = ColorTranslator.ToHtml(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.COLOR].Style.BackColor);//颜色
                    dr["Scale"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.SCALE].Value);
                    dr["type"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.TYPE].Value);
                    dr["table_no"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.TABLENO].Value);
                    dr["Mode"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.MODE].Value);
                    dr["UnitN"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.UNIT].Value);

                    dr["Max_v"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.MAX].Value);
                    dr["Min_v"] = GetCellText(dataGrid.Rows[i].Cells[(int)PARAM_INDEX.MIN].Value);

                    dtTemp.Rows.Add(dr);
                }
            }
            dtupdate = dtTemp;
            dtupdate.AcceptChanges();
        }
        #endregion

        /// <summary>
        /// The table is loaded before the EditingControlShowing handler is attached, so filling the
        /// grid starts no editing-control setup here.
        /// </summary>
        private void ConfigParWave_Load_2(object sender, EventArgs e)
        {            
            Load_Parameter(true);
            this.grid_pra1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvDetails_EditingControlShowing);
        }
        /// <summary>
        /// Each time a text-box editor is shown, it is stored in the base form's EditingControl and
        /// gets the KeyDown handler.
        /// </summary>
        private void dgvDetails_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                this.EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
            }
        }

        /// <summary>
        /// For grid columns 7 (MAX) and 11 (MIN) only, key presses go to CommonUtils.GridKeyPress
        /// along with the row's Scale text.
        /// </summary>
        protected override void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            MyDataGrid dataGrid = grid_pra1;
            if (dataGrid.CurrentCell.ColumnIndex == 7 || dataGrid.CurrentCell.ColumnIndex == 11)
            {
                CommonUtils.GridKeyPress(e, GetCellText(dataGrid[(int)PARAM_INDEX.SCALE, dataGrid.CurrentCell.RowIndex].Value), "2", "3", dataGrid, (DataGridViewTextBoxEditingControl)sender);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid does not let users add or delete rows and enters edit mode
        /// on cell entry, so its row count comes only from SetData. Save, close and the
        /// double-click handler are wired here, and the Load event starts the data loading.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigParWave));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnColse = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.grid_pra1 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFontColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParNo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grid_pra1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnColse
            // 
            this.btnColse.AccessibleDescription = null;
            this.btnColse.AccessibleName = null;
            resources.ApplyResources(this.btnColse, "btnColse");
            this.btnColse.BackgroundImage = null;
            this.btnColse.Font = null;
            this.btnColse.IsCanDraw = false;
            this.btnColse.Led = null;
            this.btnColse.Name = "btnColse";
            this.btnColse.Par = null;
            this.btnColse.POint = new System.Drawing.Point(0, 0);
            this.btnColse.ToolTipString = null;
            this.btnColse.ToolTipString_CN = null;
            this.btnColse.UseVisualStyleBackColor = true;
            this.btnColse.WhetherSelected = false;
            this.btnColse.Click += new System.EventHandler(this.btnColse_Click);
            // 
            // grid_pra1
            // 
            this.grid_pra1.AccessibleDescription = null;
            this.grid_pra1.AccessibleName = null;
            this.grid_pra1.AllowUserToAddRows = false;
            this.grid_pra1.AllowUserToDeleteRows = false;
            this.grid_pra1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.grid_pra1, "grid_pra1");
            this.grid_pra1.BackgroundColor = System.Drawing.Color.White;
            this.grid_pra1.BackgroundImage = null;
            this.grid_pra1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid_pra1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid_pra1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_pra1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.Column2,
            this.Column3,
            this.Column4,
            this.colLineColor,
            this.colFontColor,
            this.ParNo,
            this.GroupNo,
            this.Name_S,
            this.Column5,
            this.Column6,
            this.Column1,
            this.Column7,
            this.Mode});
            this.grid_pra1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grid_pra1.Font = null;
            this.grid_pra1.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.grid_pra1.Name = "grid_pra1";
            this.grid_pra1.RowHeaderVisbleNumber = true;
            this.grid_pra1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.grid_pra1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.grid_pra1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.grid_pra1.RowTemplate.Height = 20;
            this.grid_pra1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grid_pra1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_pra1_CellDoubleClick);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // colLineColor
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            this.colLineColor.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.colLineColor, "colLineColor");
            this.colLineColor.Name = "colLineColor";
            this.colLineColor.ReadOnly = true;
            this.colLineColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLineColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFontColor
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.colFontColor.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colFontColor, "colFontColor");
            this.colFontColor.Name = "colFontColor";
            this.colFontColor.ReadOnly = true;
            this.colFontColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFontColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParNo
            // 
            resources.ApplyResources(this.ParNo, "ParNo");
            this.ParNo.Name = "ParNo";
            this.ParNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ParNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // GroupNo
            // 
            resources.ApplyResources(this.GroupNo, "GroupNo");
            this.GroupNo.Name = "GroupNo";
            // 
            // Name_S
            // 
            resources.ApplyResources(this.Name_S, "Name_S");
            this.Name_S.Name = "Name_S";
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            // 
            // Mode
            // 
            resources.ApplyResources(this.Mode, "Mode");
            this.Mode.Name = "Mode";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = null;
            this.btnSave.AccessibleName = null;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackgroundImage = null;
            this.btnSave.Font = null;
            this.btnSave.IsCanDraw = false;
            this.btnSave.Led = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.Par = null;
            this.btnSave.POint = new System.Drawing.Point(0, 0);
            this.btnSave.ToolTipString = null;
            this.btnSave.ToolTipString_CN = null;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.WhetherSelected = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ConfigParWave
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grid_pra1);
            this.Controls.Add(this.btnColse);
            this.Font = null;
            this.Name = "ConfigParWave";
            this.Load += new System.EventHandler(this.ConfigParWave_Load_2);
            ((System.ComponentModel.ISupportInitialize)(this.grid_pra1)).EndInit();
            this.ResumeLayout(false);

        }

        private ColorDialog colorDialog1;
        private MyButton btnColse;
        private MyDataGrid grid_pra1;
        private MyButton btnSave;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn colLineColor;
        private DataGridViewTextBoxColumn colFontColor;
        private DataGridViewCheckBoxColumn ParNo;
        private DataGridViewTextBoxColumn GroupNo;
        private DataGridViewTextBoxColumn Name_S;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Mode;
        private IContainer components;
    }
}
