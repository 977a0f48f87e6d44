/*
 * Edits the parameter definitions stored in ResourceMaster, one group at a time. The left grid
 * lists ResourceGroup rows; selecting one loads that group's parameters into the right grid,
 * joined to TableDetail and TableMst for display names. The grid is the working copy, and
 * dtparameter keeps the rows as loaded: IsChanged compares the grid against it, and EditUpdateData
 * rewrites it from the grid before UpdateResourceMst writes its changes in one transaction. A save
 * must pass RequiredCheck and RelevanceCheck first and is followed by a reload, so the grid and
 * dtparameter match again. If there are unsaved edits, switching groups asks whether to save them,
 * and reactivating the form skips its reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Const;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Zalvalix.MelveTec.Software.DriveScan.Properties;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Derives from BaseForm, which supplies DataBaseConnecteString and the virtual
    /// EditingControl_KeyPress overridden below. The form must run as an MDI child of an MmainForm,
    /// because Form_Load casts MdiParent to that type and later code reads language column names
    /// from it.
    /// </summary>
    public class ParameterMaster : BaseForm
    {
        /// <summary>
        /// Names the seventeen GridDetail columns in display order, from the delete checkbox at 0
        /// to Seq at 16. The methods here address cells by the matching integers rather than by
        /// these names, so reordering the designer columns would mean changing every numeric index
        /// as well.
        /// </summary>
        public enum PARAM_INDEX
        {
            STATUS,
            NO,
            NAME,
            TBL,
            TABLE,
            TABLE_NO,
            SCALE,
            TYPE,
            UNIT,
            MODE,
            MIN,
            MAX,
            DEFAULT,
            LEVEL,
            ONLINE,
            READONLY,
            SEQ
        }

        /// <summary>
        /// Names the four GridGroup columns. SetGroupridData fills them this way: 0 holds the group
        /// number prefixed with "P", 1 the localized group name, 2 the raw GroupNo that queries
        /// use, and 3 the remark.
        /// </summary>
        public enum GROUP_INDEX
        {
            P_NO,
            NAME,
            NO,
            RMK
        }

        /// <summary>
        /// The rows captured by the Copy menu item and read by Paste. It stays null until the first
        /// Copy, and the context menu checks that to decide whether Paste is enabled.
        /// </summary>
        private DataGridViewSelectedRowCollection selectedRows;

        /// <summary>
        /// The MDI parent, set in Form_Load. Its Language_Lib supplies the database column names
        /// (sname, sGroupName, sParName) that select the language-specific name columns in queries
        /// and DataRow lookups, and it carries the reload flags that are raised after a save.
        /// </summary>
        private MmainForm mainForm;

        private IContainer components;

        private Panel panel1;

        private SplitContainer splitContainer1;

        private Panel panel3;

        private Panel panel2;

        private MyDataGrid GridGroup;

        private MyDataGrid GridDetail;

        private MyButton btnDown;

        private MyButton btnUp;

        private MyButton btnDownD;

        private MyButton btnUpD;

        private MyButton btnSave;

        private Panel panel5;

        private Panel panel6;

        private ContextMenuStrip contextMenuStrip_copyRow;

        private ToolStripMenuItem toolStrip_CopyRow;

        private ToolStripMenuItem toolStrip_PasteROw;

        private DataGridViewTextBoxColumn colGroupNo;

        private DataGridViewTextBoxColumn colGroupName;

        private Panel panel4;

        private DataGridViewTextBoxColumn Column2;

        private DataGridViewTextBoxColumn Column3;

        private MyButton btnExport;

        private MyButton btnEmport;

        private OpenFileDialog openFileDialog;

        private SaveFileDialog savaFilrDialog;

        private ContextMenuStrip contextMenu_EditGroup;

        private ToolStripMenuItem toolStripMenuItem_copyTo;

        private ToolStripMenuItem toolStripMenuItem_delete;

        private ToolStripMenuItem toolStripMenuItem_replace;

        /// <summary>
        /// The WHERE clause for the displayed group, in the form " where a.GroupNo = 7". Save and
        /// delete reuse it to reload the same group after writing.
        /// </summary>
        private string strWhere = "";

        /// <summary>
        /// The ResourceGroup rows from the last GetGroupMaster call, which replaces this table on
        /// each load.
        /// </summary>
        private DataTable dtGroup = new DataTable();

        /// <summary>
        /// Lookup rows keyed by table_no, filled on demand while SetParGridData builds table
        /// parameters. It is cleared on every fill, so each distinct lookup table is queried once
        /// per load rather than once per row.
        /// </summary>
        private Dictionary<string, DataTable> tableNoList = new Dictionary<string, DataTable>();

        /// <summary>
        /// The ResourceMaster rows of the displayed group. A grid row links to its DataRow through
        /// the Seq value in column 16; new grid rows have no Seq and no DataRow until
        /// EditUpdateData adds one.
        /// </summary>
        private DataTable dtparameter = new DataTable();

        /// <summary>
        /// The number of the group whose parameters are shown; it is empty before the first load.
        /// EditUpdateData builds the GroupNo and ParNo of every saved row from it, and
        /// SetGroupridData uses it to restore the selection after a reload.
        /// </summary>
        private string currentGroupNo = "";

        private string sMacroGroupNo = "26";

        private DataGridViewCheckBoxColumn ParDel;

        private DataGridViewTextBoxColumn ParNo;

        private DataGridViewTextBoxColumn ParName;

        private DataGridViewCheckBoxColumn IsTable;

        private DataGridViewTextBoxColumn TableN;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewComboBoxColumn col_Scale;

        private DataGridViewComboBoxColumn Type;

        private DataGridViewComboBoxColumn ParUnit;

        private DataGridViewComboBoxColumn WriteMode;

        private DataGridViewTextBoxColumn ParMin;

        private DataGridViewTextBoxColumn ParMax;

        private DataGridViewTextBoxColumn ParDefault;

        private DataGridViewComboBoxColumn Accesslvl;

        private DataGridViewCheckBoxColumn ParOnline;

        private DataGridViewCheckBoxColumn ReadOnly;

        private DataGridViewTextBoxColumn Seq;

        /// <summary>
        /// Builds the controls only. DataBaseConnecteString keeps whatever BaseForm gives it unless
        /// the string overload is used.
        /// </summary>
        public ParameterMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the connection string that every query, save and child dialog on this form uses.
        /// </summary>
        public ParameterMaster(string strDataBase)
            : this()
        {
            DataBaseConnecteString = strDataBase;
        }

        /// <summary>
        /// Binds five combo columns to TableDetail lookup lists before any parameter rows exist:
        /// table 101 to scale (column 6), 102 to type (7), 103 to access level (13), 100 to unit
        /// (8) and 200 to mode (9). These are the same table numbers GetResourcePar joins on, so
        /// stored codes match the item values. isRequired true leaves out the blank item, so each
        /// cell must hold one of the listed codes.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // Double buffering reduces flicker while the grids repaint during large refills.
            SetStyle(ControlStyles.DoubleBuffer, value: true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, value: true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, value: true);
            // A form without an MDI parent leaves mainForm null, and the Language_Lib access on
            // the following lines then throws.
            mainForm = (MmainForm)base.MdiParent;
            DataTable tableList = DBUtils.GetTableList(DataBaseConnecteString, "101");
            ComboBindColumn(tableList, "item_no", mainForm.Language_Lib.sname, 6, isRequired: true);
            tableList = DBUtils.GetTableList(DataBaseConnecteString, "102");
            ComboBindColumn(tableList, "item_no", mainForm.Language_Lib.sname, 7, isRequired: true);
            tableList = DBUtils.GetTableList(DataBaseConnecteString, "103");
            ComboBindColumn(tableList, "item_no", mainForm.Language_Lib.sname, 13, isRequired: true);
            tableList = DBUtils.GetTableList(DataBaseConnecteString, "100");
            ComboBindColumn(tableList, "item_no", mainForm.Language_Lib.sname, 8, isRequired: true);
            tableList = DBUtils.GetTableList(DataBaseConnecteString, "200");
            ComboBindColumn(tableList, "item_no", mainForm.Language_Lib.sname, 9, isRequired: true);
            // Subscribed here rather than in the designer, so the handler is attached only after
            // the combo columns have their data sources.
            GridDetail.EditingControlShowing += dgvDetails_EditingControlShowing;
        }

        /// <summary>
        /// Runs each time the grid shows an editor. Text editors get the KeyDown handler. Only a
        /// combo editor opened on the mode column (9) gets the handler that resets min, max and
        /// default when the mode changes.
        /// </summary>
        private void dgvDetails_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                dataGridViewTextBoxEditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                dataGridViewTextBoxEditingControl.KeyDown += EditingControl_KeyDown;
            }

            if (!(e.Control is DataGridViewComboBoxEditingControl) || GridDetail.CurrentCell.OwningColumn.Index != 9)
            {
                return;
            }

            DataGridViewComboBoxEditingControl dataGridViewComboBoxEditingControl = (DataGridViewComboBoxEditingControl)e.Control;
            // The grid reuses one editing control across edits, so detaching first keeps a single
            // SelectedIndexChanged subscription instead of one more per edit.
            dataGridViewComboBoxEditingControl.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
            dataGridViewComboBoxEditingControl.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// Sets min, max and default of the current row to "0" whenever the mode selection changes.
        /// Values typed under the old mode may be in a different base: CheckTextInputValue parses
        /// mode 0 as binary, 1 as octal and 3 as hexadecimal, so old text could be invalid or mean
        /// another number.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int rowIndex = GridDetail.CurrentCell.RowIndex;
            GridDetail[10, rowIndex].Value = "0";
            GridDetail[11, rowIndex].Value = "0";
            GridDetail[12, rowIndex].Value = "0";
        }

        /// <summary>
        /// Reads the row's type, scale and mode before EndEdit commits the edit. For a non-table
        /// row whose min, max or default cell is current, it hands the key to
        /// CommonUtils.GridKeyPress together with those three values and the editor.
        /// </summary>
        protected override void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl =
                sender as DataGridViewTextBoxEditingControl;
            string typeText = GetCellText(GridDetail[7, GridDetail.CurrentCell.RowIndex].Value);
            string scaleText = GetCellText(GridDetail[6, GridDetail.CurrentCell.RowIndex].Value);
            string modeText = GetCellText(GridDetail[9, GridDetail.CurrentCell.RowIndex].Value);
            GridDetail.EndEdit();
            GetCellText(GridDetail.CurrentCell.Value);
            _ = GridDetail.CurrentCell.ColumnIndex;
            int rowIndex = GridDetail.CurrentCell.RowIndex;
            double scale = 1.0;
            CommonUtils.GetScale(scaleText, ref scale);
            // Column 3 must hold a value here, because ToString on a null cell throws. Every row
            // that SetParGridData builds or the insert buttons add sets this cell to a bool.
            if (!Convert.ToBoolean(GridDetail[3, rowIndex].Value.ToString()) &&
                (GridDetail.CurrentCell.ColumnIndex == 10 || GridDetail.CurrentCell.ColumnIndex == 11 ||
                 GridDetail.CurrentCell.ColumnIndex == 12))
            {
                CommonUtils.GridKeyPress(e, scaleText, modeText, typeText, GridDetail, dataGridViewTextBoxEditingControl);
            }
        }

        /// <summary>
        /// Reloads the group list with the given filter, ordered by GroupNo; every caller passes ""
        /// so all groups load. It closes the connection before refilling GridGroup through
        /// SetGroupridData.
        /// </summary>
        private void GetGroupMaster(string strWhere)
        {
            OleDbConnection connection = new HiConnection().GetConnection(DataBaseConnecteString);
            HIOleDBAdapter hIOleDBAdapter = new HIOleDBAdapter(connection);
            string[] fields = { "Seq", "GroupNo", "GroupName", "GroupName_cn", "rmk" };
            dtGroup.Clear();
            dtGroup = hIOleDBAdapter.Select("ResourceGroup", fields, strWhere, " order by GroupNo");
            connection.Close();
            SetGroupridData(dtGroup);
        }

        /// <summary>
        /// Rebuilds GridGroup from the table. SelectionChanged is detached for the whole rebuild,
        /// because clearing rows, adding rows and setting CurrentCell all change the selection, and
        /// each change would otherwise run the save prompt and reload parameters.
        /// </summary>
        private void SetGroupridData(DataTable dtGroup)
        {
            GridGroup.SelectionChanged -= GridGroup_SelectionChanged;
            GridGroup.Rows.Clear();
            bool currentGroupFound = false;
            for (int i = 0; i < dtGroup.Rows.Count; i++)
            {
                GridGroup.Rows.Add();
                GridGroup.Rows[i].Cells[2].Value = dtGroup.Rows[i]["GroupNo"].ToString();
                GridGroup.Rows[i].Cells[1].Value = dtGroup.Rows[i][mainForm.Language_Lib.sGroupName].ToString();
                GridGroup.Rows[i].Cells[0].Value = "P" + dtGroup.Rows[i]["GroupNo"].ToString();
                GridGroup.Rows[i].Cells[3].Value = dtGroup.Rows[i]["rmk"].ToString();
                // Restores the selection to the group that was shown before, so a reload does not
                // jump to another group.
                if (currentGroupNo == dtGroup.Rows[i]["GroupNo"].ToString())
                {
                    GridGroup.CurrentCell = GridGroup[0, i];
                    currentGroupFound = true;
                }
            }

            // If the previous group no longer exists, for example after a delete, or on the first
            // load, currentGroupNo becomes the first row's number. With groups 1, 3, 5 and a
            // previous value of "4" it becomes "1". An empty table leaves it unchanged.
            if (!currentGroupFound && GridGroup.RowCount > 0)
            {
                currentGroupNo = GridGroup[2, 0].Value.ToString();
            }

            GridGroup.SelectionChanged += GridGroup_SelectionChanged;
        }

        /// <summary>
        /// Loads one group's parameters with a single query. ResourceMaster is left-joined to
        /// ResourceGroup, to five TableDetail subsets for the display names of scale (101), type
        /// (102), unit (100), access level (103) and mode (200), to the row of the parameter's own
        /// lookup table that matches its default, and to TableMst for that table's name. Each name
        /// column comes from Language_Lib.sname, and each join is wrapped in its own parentheses
        /// around the previous ones.
        /// </summary>
        private void GetResourcePar(string strWhere)
        {
            OleDbConnection connection = new HiConnection().GetConnection(DataBaseConnecteString);
            HIOleDBAdapter hIOleDBAdapter = new HIOleDBAdapter(connection);
            string sql =
                " select a.Seq,a.ParNo,a.ParName,a.ParName_cn,a.GroupNo,b." + mainForm.Language_Lib.sGroupName +
                                      ",a.Load,a.istable,a.table_no,h." + mainForm.Language_Lib.sname +
                                      " as table_name,a.scale,c." + mainForm.Language_Lib.sname +
                                      " as scale_n,a.type,d." + mainForm.Language_Lib.sname + " as type_n,a.Unit,e." +
                                      mainForm.Language_Lib.sname + " as unit_n,a.Mode,t." +
                                      mainForm.Language_Lib.sname +
                                      " as Mode_n,a.min_v,a.max_v,a.Default_v,f." + mainForm.Language_Lib.sname +
                                      " as Default_n,a.Online,a.ReadOnly,a.AccessLvl,g." +
                                      mainForm.Language_Lib.sname +
                                      " as AccessLvl_n,a.UpdateTime " +
                                      " from " +
                                      " (((((((( ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo) " +
                                      "  left outer join (SELECT  item_no, " + mainForm.Language_Lib.sname +
                                      " FROM TableDetail TableDetail_1 where  (table_no = 101)) c on a.scale = c.item_no )" +
                                      "  left outer join (SELECT  item_no, " + mainForm.Language_Lib.sname +
                                      " FROM TableDetail TableDetail_1 where  (table_no = 102)) d on a.type = d.item_no )" +
                                      "  left outer join (SELECT  item_no, " + mainForm.Language_Lib.sname +
                                      " FROM TableDetail TableDetail_1 where  (table_no = 100)) e on a.unit = e.item_no )" +
                                      "  left outer join (SELECT  item_no, " + mainForm.Language_Lib.sname +
                                      " FROM TableDetail TableDetail_1 where  (table_no = 103)) g on a.AccessLvl = g.item_no)" +
                                      "  left outer join (SELECT  item_no, " + mainForm.Language_Lib.sname +
                                      " FROM TableDetail TableDetail_1 where  (table_no = 200)) t on a.Mode = t.item_no)" +
                                      "  left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no )" +
                                      "  left outer join TableMst h on a.table_no = h.table_no) ";
            // The table is replaced rather than merged, so pending DataRow edits from a failed
            // save are dropped here.
            dtparameter.Clear();
            // Ordering by ParNo makes grid row order follow parameter number, and EditUpdateData
            // assigns numbers by grid position when saving.
            dtparameter = hIOleDBAdapter.Select(sql, strWhere, " order by ParNo");
            connection.Close();
            // Detached while rows are added so GridDetail_CellEnter does not rewrite mode or input
            // lengths in the middle of the fill.
            GridDetail.CellEnter -= GridDetail_CellEnter;
            SetParGridData(dtparameter);
            GridDetail.CellEnter += GridDetail_CellEnter;
        }

        /// <summary>
        /// Rebuilds GridDetail from the parameter table, one grid row per DataRow. Seq goes into
        /// column 16 as the link back to the DataRow. The table flag decides the cell types: table
        /// parameters get a button in column 4 and a combo default in column 12, while plain
        /// parameters get text cells and their stored numbers converted for display. Fields common
        /// to both kinds are written after the branch.
        /// </summary>
        private void SetParGridData(DataTable dtparameter)
        {
            GridDetail.Rows.Clear();
            GridDetail.EndEdit();
            string text = "";
            tableNoList.Clear();
            double scaleFactor = 0.0;
            for (int i = 0; i < dtparameter.Rows.Count; i++)
            {
                GridDetail.Rows.Add();
                DataGridViewRow dataGridViewRow = GridDetail.Rows[i];
                dataGridViewRow.Cells[0].Value = false;
                dataGridViewRow.Cells[16].Value = dtparameter.Rows[i]["Seq"].ToString();
                string parNo = dtparameter.Rows[i]["ParNo"].ToString();
                // CommonUtils.AddressConvertToParameteer turns the stored ParNo into dotted text,
                // and only the part after the first dot is shown. A result of "3.12" shows as
                // "12"; a result with no dot makes index 1 throw.
                parNo = CommonUtils.AddressConvertToParameteer(parNo);
                string[] parNoParts = parNo.Split('.');
                dataGridViewRow.Cells[1].Value = parNoParts[1];
                dataGridViewRow.Cells[1].Style.BackColor = Const.Const.BackColor.ReadOnly;
                dataGridViewRow.Cells[1].ReadOnly = true;
                dataGridViewRow.Cells[2].Value = dtparameter.Rows[i][mainForm.Language_Lib.sParName].ToString();
                dataGridViewRow.Cells[8].Value = dtparameter.Rows[i]["Unit"].ToString();
                dataGridViewRow.Cells[9].Value = dtparameter.Rows[i]["Mode"].ToString();
                dataGridViewRow.Cells[5].Value = dtparameter.Rows[i]["table_no"].ToString();
                string mode;
                string scale;
                DataGridViewTextBoxCell textBoxCell;
                // istable must read "True" or "False". Convert.ToBoolean throws on other text,
                // including the empty string a DBNull value produces.
                if (Convert.ToBoolean(dtparameter.Rows[i]["istable"].ToString()))
                {
                    text = dtparameter.Rows[i]["table_no"].ToString();
                    // The first row of a given lookup table queries it; later rows with the same
                    // table_no reuse the cached rows.
                    if (!tableNoList.Keys.Contains(text))
                    {
                        DataTable tableList = DBUtils.GetTableList(DataBaseConnecteString, text);
                        tableNoList.Add(text, tableList);
                    }

                    // Clone copies only the columns; the loop copies the rows, so this row works
                    // from its own copy of the cached items.
                    DataTable tableItems = tableNoList[text].Clone();
                    foreach (DataRow itemRow in tableNoList[text].Rows)
                    {
                        tableItems.Rows.Add(itemRow.ItemArray);
                    }

                    DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
                    ComboBindComboCell(tableItems, "item_no", mainForm.Language_Lib.sname, dataGridViewComboBoxCell, isRequired: true);
                    // The default is selected only if it is non-empty and one of the table's item
                    // numbers. The filter compares item_no unquoted, so the default must be
                    // numeric text. Otherwise the cell stays empty, and RequiredCheck reports it
                    // before any save.
                    if (dtparameter.Rows[i]["Default_v"].ToString() != "" &&
                        tableItems.Select($"item_no ={dtparameter.Rows[i]["Default_v"]}").Length > 0)
                    {
                        dataGridViewComboBoxCell.Value = dtparameter.Rows[i]["Default_v"].ToString();
                    }

                    // Column 12 becomes a combo, so a table parameter's default is chosen from the
                    // table items. Column 4 becomes a button showing the table name, which
                    // GridDetail_CellContentClick recognises by cell type to open the table
                    // picker.
                    dataGridViewRow.Cells[12] = dataGridViewComboBoxCell;
                    DataGridViewButtonCell dataGridViewButtonCell = new DataGridViewButtonCell();
                    dataGridViewButtonCell.Value = dtparameter.Rows[i]["table_name"].ToString();
                    dataGridViewRow.Cells[4] = dataGridViewButtonCell;
                    // Table parameters take no scale, type, mode, unit, min or max from the user,
                    // so those cells are locked and shaded.
                    GridDetail[6, i].ReadOnly = true;
                    GridDetail[6, i].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[7, i].ReadOnly = true;
                    GridDetail[7, i].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[9, i].ReadOnly = true;
                    GridDetail[9, i].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[8, i].ReadOnly = true;
                    GridDetail[8, i].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[10, i].ReadOnly = true;
                    GridDetail[10, i].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[11, i].ReadOnly = true;
                    GridDetail[11, i].Style.BackColor = Const.Const.BackColor.ReadOnly;
                }
                else
                {
                    // Plain parameter: stored min, max and default are converted to display text
                    // using mode and type with CommonUtils.NumberInvertor, then formatted with the
                    // scale through CommonUtils.FormartValue.
                    mode = dtparameter.Rows[i]["Mode"].ToString();
                    string type = dtparameter.Rows[i]["type"].ToString();
                    scale = dtparameter.Rows[i]["Scale"].ToString();
                    textBoxCell = new DataGridViewTextBoxCell();
                    dataGridViewRow.Cells[12] = textBoxCell;
                    text = dtparameter.Rows[i]["Min_v"].ToString();
                    CommonUtils.NumberInvertor(ref text, mode, type);
                    dataGridViewRow.Cells[10].Value =
                        CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), text);
                    text = dtparameter.Rows[i]["Max_v"].ToString();
                    CommonUtils.NumberInvertor(ref text, mode, type);
                    dataGridViewRow.Cells[11].Value =
                        CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), text);
                    text = dtparameter.Rows[i]["Default_v"].ToString();
                    CommonUtils.NumberInvertor(ref text, mode, type);
                    // In mode "2" the stored default is the typed value multiplied by the scale
                    // factor, so it is divided back here. With a factor of 10, a stored 125 shows
                    // as 12.5. Min and max are stored unscaled and are not divided.
                    if (mode == "2")
                    {
                        CommonUtils.GetScale(scale, ref scaleFactor);
                        text = (double.Parse(text) / scaleFactor).ToString();
                    }

                    dataGridViewRow.Cells[12].Value =
                        CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), text);
                    textBoxCell = new DataGridViewTextBoxCell();
                    dataGridViewRow.Cells[4] = textBoxCell;
                    GridDetail[6, i].ReadOnly = false;
                    GridDetail[6, i].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[7, i].ReadOnly = false;
                    GridDetail[7, i].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[9, i].ReadOnly = false;
                    GridDetail[9, i].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[8, i].ReadOnly = false;
                    GridDetail[8, i].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[10, i].ReadOnly = false;
                    GridDetail[10, i].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[11, i].ReadOnly = false;
                    GridDetail[11, i].Style.BackColor = Const.Const.BackColor.Default;
                    // Input lengths for min, max and default are set through
                    // CommonUtils.GridMaxLenSetting from the row's mode and type;
                    // GridDetail_CellEnter sets them again when a cell is entered.
                    CommonUtils.GridMaxLenSetting(GridDetail[11, i], mode, type);
                    CommonUtils.GridMaxLenSetting(GridDetail[10, i], mode, type);
                    CommonUtils.GridMaxLenSetting(GridDetail[12, i], mode, type);
                }

                // Written for both kinds of row. DataTable column lookup ignores case, so "mode"
                // and "Mode" read the same column.
                dataGridViewRow.Cells[13].Value = dtparameter.Rows[i]["AccessLvl"].ToString();
                dataGridViewRow.Cells[14].Value = Convert.ToBoolean(dtparameter.Rows[i]["Online"].ToString());
                dataGridViewRow.Cells[15].Value = Convert.ToBoolean(dtparameter.Rows[i]["ReadOnly"].ToString());
                dataGridViewRow.Cells[3].Value = Convert.ToBoolean(dtparameter.Rows[i]["istable"].ToString());
                dataGridViewRow.Cells[6].Value = dtparameter.Rows[i]["scale"].ToString();
                dataGridViewRow.Cells[7].Value = dtparameter.Rows[i]["type"].ToString();
                dataGridViewRow.Cells[9].Value = dtparameter.Rows[i]["mode"].ToString();
            }
        }

        /// <summary>
        /// Turns a cell value into text, with null becoming "". A DBNull value also becomes ""
        /// through its ToString, so unset and null cells both compare as empty strings throughout
        /// this form.
        /// </summary>
        private string GetCellText(object _obj)
        {
            if (_obj != null)
            {
                return _obj.ToString();
            }
            return "";
        }

        /// <summary>
        /// Binds a combo column to a two-column value/name list built from a lookup table. The
        /// drop-down width is the larger of column 12's width and 8 pixels per character of the
        /// longest name: a 20-character name gives 160, which wins over a 100-pixel column. Column
        /// 12's width is the base for every column bound here.
        /// </summary>
        private void ComboBindColumn(DataTable dtGroup, string value, string name, int colIndex, bool isRequired)
        {
            DataTable comboItems = new DataTable();
            comboItems.Columns.Add("value");
            comboItems.Columns.Add("name");
            if (!isRequired)
            {
                // When a choice is optional, an empty first item lets the user clear the cell.
                comboItems.Rows.Add("", "");
            }

            int defaultColumnWidth = GridDetail.Columns[12].Width;
            int maxNameWidth = 0;

            for (int i = 0; i < dtGroup.Rows.Count; i++)
            {
                DataRow itemRow = comboItems.NewRow();
                itemRow["value"] = dtGroup.Rows[i][value].ToString();
                itemRow["name"] = dtGroup.Rows[i][name].ToString();
                if (itemRow["name"].ToString().Length > maxNameWidth)
                {
                    maxNameWidth = itemRow["name"].ToString().Length;
                }

                comboItems.Rows.Add(itemRow);
            }

            maxNameWidth *= 8;
            if (defaultColumnWidth > maxNameWidth)
            {
                ((DataGridViewComboBoxColumn)GridDetail.Columns[colIndex]).DropDownWidth = defaultColumnWidth;
            }
            else
            {
                ((DataGridViewComboBoxColumn)GridDetail.Columns[colIndex]).DropDownWidth = maxNameWidth;
            }

            ((DataGridViewComboBoxColumn)GridDetail.Columns[colIndex]).DataSource = comboItems;
            ((DataGridViewComboBoxColumn)GridDetail.Columns[colIndex]).DisplayMember = "name";
            ((DataGridViewComboBoxColumn)GridDetail.Columns[colIndex]).ValueMember = "value";
        }

        /// <summary>
        /// Same list building and width rule as ComboBindColumn, for a single cell. SetParGridData
        /// and the table picker use it for the per-row default combos, whose items differ by lookup
        /// table.
        /// </summary>
        private void ComboBindComboCell(DataTable dtGroup, string value, string name, DataGridViewComboBoxCell cellComboBox,
            bool isRequired)
        {
            DataTable comboItems = new DataTable();
            comboItems.Columns.Add("value");
            comboItems.Columns.Add("name");
            if (!isRequired)
            {
                comboItems.Rows.Add("", "");
            }

            int defaultColumnWidth = GridDetail.Columns[12].Width;
            int maxNameWidth = 0;

            DataRow itemRow;
            for (int i = 0; i < dtGroup.Rows.Count; i++)
            {
                itemRow = comboItems.NewRow();
                itemRow["value"] = dtGroup.Rows[i][value].ToString();
                itemRow["name"] = dtGroup.Rows[i][name].ToString();
                if (itemRow["name"].ToString().Length > maxNameWidth)
                {
                    maxNameWidth = itemRow["name"].ToString().Length;
                }

                comboItems.Rows.Add(itemRow);
            }

            maxNameWidth *= 8;
            if (defaultColumnWidth > maxNameWidth)
            {
                cellComboBox.DropDownWidth = defaultColumnWidth;
            }
            else
            {
                cellComboBox.DropDownWidth = maxNameWidth;
            }

            cellComboBox.DisplayMember = "name";
            cellComboBox.ValueMember = "value";
            cellComboBox.DataSource = comboItems;
        }

        /// <summary>
        /// Runs when the group selection moves. If the detail grid has unsaved edits and the user
        /// confirms, the edits are validated and saved first; a failed check re-enters edit mode
        /// and leaves the grid as it is. A failed save stops before loading the new group. If the
        /// user declines, the edits are lost when the new group's rows replace the grid.
        /// </summary>
        private void GridGroup_SelectionChanged(object sender, EventArgs e)
        {
            if (IsChanged() && MessageBoxUtils.ShowConfirmId("UI10007") == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                GridDetail.EndEdit();
                if (!RequiredCheck())
                {
                    GridDetail.BeginEdit(selectAll: true);
                    return;
                }

                if (!RelevanceCheck())
                {
                    GridDetail.BeginEdit(selectAll: true);
                    return;
                }

                EditUpdateData();
                if (!UpdateResourceMst())
                {
                    return;
                }
            }

            Cursor = Cursors.WaitCursor;
            // Column 2 holds the bare GroupNo; column 0 only shows it with a "P" prefix.
            string groupNo = GetCellText(GridGroup.Rows[GridGroup.CurrentCell.RowIndex].Cells[2].Value);
            strWhere = " where a.GroupNo = " + groupNo;
            currentGroupNo = groupNo;
            GetResourcePar(strWhere);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reports whether the grid differs from dtparameter and stops at the first difference. A
        /// row ticked for deletion, a row without a parameter number (newly inserted), a Seq
        /// missing from the table, or any differing name, flag, code or checkbox text counts as a
        /// change. Numeric cells are first converted back to stored form so they compare in the
        /// same form as the database values.
        /// </summary>
        private bool IsChanged()
        {
            DataRow[] savedRows = null;
            string typeText = "";
            string modeText = "";
            string scaleText = "";
            double scale = 0.0;
            string valueText = "";
            for (int i = 0; i < GridDetail.RowCount; i++)
            {
                // Column 0 must be non-null; SetParGridData and both insert buttons set it to
                // false.
                if (Convert.ToBoolean(GridDetail[0, i].Value.ToString()))
                {
                    return true;
                }

                // Inserted rows have no parameter number until a save assigns one, so they count
                // as a change here, and the Seq filter below gets a value for every row that
                // reaches it.
                if (GetCellText(GridDetail[1, i].Value).Length == 0)
                {
                    return true;
                }

                string seqText = GetCellText(GridDetail[16, i].Value);
                savedRows = dtparameter.Select("Seq=" + seqText);
                if (savedRows.Length == 0)
                {
                    return true;
                }

                // Bool cells and bool DataTable columns both render as "True" or "False", so the
                // checkbox columns can be compared as text.
                if (savedRows[0][mainForm.Language_Lib.sParName].ToString() != GetCellText(GridDetail[2, i].Value) ||
                    savedRows[0]["istable"].ToString() != GetCellText(GridDetail[3, i].Value) ||
                    savedRows[0]["table_no"].ToString() != GetCellText(GridDetail[5, i].Value) ||
                    savedRows[0]["scale"].ToString() != GetCellText(GridDetail[6, i].Value) ||
                    savedRows[0]["type"].ToString() != GetCellText(GridDetail[7, i].Value) ||
                    savedRows[0]["Unit"].ToString() != GetCellText(GridDetail[8, i].Value) ||
                    savedRows[0]["Mode"].ToString() != GetCellText(GridDetail[9, i].Value) ||
                    savedRows[0]["AccessLvl"].ToString() != GetCellText(GridDetail[13, i].Value) ||
                    savedRows[0]["Online"].ToString() != GetCellText(GridDetail[14, i].Value) ||
                    savedRows[0]["ReadOnly"].ToString() != GetCellText(GridDetail[15, i].Value))
                {
                    return true;
                }

                typeText = GetCellText(GridDetail[7, i].Value);
                modeText = GetCellText(GridDetail[9, i].Value);
                scaleText = GetCellText(GridDetail[6, i].Value);
                // Only plain parameters have converted min and max; table rows store them as raw
                // text and are compared only on the default.
                if (!Convert.ToBoolean(GetCellText(GridDetail[3, i].Value)))
                {
                    valueText = GetCellText(GridDetail[10, i].Value);
                    CommonUtils.NumberConvertor(ref valueText, modeText, typeText);
                    if (!Compare(valueText, savedRows[0]["Min_v"].ToString(), modeText))
                    {
                        return true;
                    }

                    valueText = GetCellText(GridDetail[11, i].Value);
                    CommonUtils.NumberConvertor(ref valueText, modeText, typeText);
                    if (!Compare(valueText, savedRows[0]["Max_v"].ToString(), modeText))
                    {
                        return true;
                    }
                }

                // The default is compared for both kinds of row. The text is first passed through
                // CommonUtils.NumberConvertor, the same call EditUpdateData uses when saving, so
                // both sides are in stored form.
                valueText = GetCellText(GridDetail[12, i].Value);
                CommonUtils.NumberConvertor(ref valueText, modeText, typeText);
                // Mirrors the save rule: with a scale factor of 10, a displayed 12.5 becomes 125
                // before it is compared with the stored Default_v.
                if (modeText == "2" && valueText.Length != 0)
                {
                    CommonUtils.GetScale(scaleText, ref scale);
                    valueText = (double.Parse(valueText) * scale).ToString();
                }

                if (!Compare(valueText, savedRows[0]["Default_v"].ToString(), modeText))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Equality used by IsChanged. In mode "2" both empty counts as equal, one empty as
        /// unequal, and otherwise the values are compared as doubles, so "1.50" equals "1.5". In
        /// every other mode the strings must match exactly, so "0010" and "10" differ.
        /// </summary>
        private bool Compare(string value_1, string value_2, string strmode)
        {
            if (strmode == "2")
            {
                if (value_1.Length == 0 && value_2.Length == 0)
                {
                    return true;
                }

                if (value_1.Length == 0 && value_2.Length != 0)
                {
                    return false;
                }

                if (value_1.Length != 0 && value_2.Length == 0)
                {
                    return false;
                }

                if (value_1.Length != 0 && value_2.Length != 0 && double.Parse(value_1) != double.Parse(value_2))
                {
                    return false;
                }

                return true;
            }

            if (value_1 != value_2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles clicks in the table-flag column and the table button column. Ticking the flag
        /// locks the numeric cells, puts an empty combo in column 12 and a button showing the
        /// SELECT_TABLE text in column 4. Unticking unlocks them, puts back a text default of "0"
        /// and clears the button. The items stay empty until a table is picked, and RequiredCheck
        /// refuses a save while the button still shows the prompt.
        /// </summary>
        private void GridDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3 && e.RowIndex != -1)
            {
                // EditedFormattedValue is read because the checkbox's Value has not been committed
                // yet when CellContentClick fires.
                bool isTableChecked =
                    Convert.ToBoolean(((DataGridViewCheckBoxCell)GridDetail[e.ColumnIndex, e.RowIndex])
                        .EditedFormattedValue);
                if (isTableChecked)
                {
                    GridDetail[9, e.RowIndex].ReadOnly = true;
                    GridDetail[9, e.RowIndex].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[6, e.RowIndex].ReadOnly = true;
                    GridDetail[6, e.RowIndex].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[7, e.RowIndex].ReadOnly = true;
                    GridDetail[7, e.RowIndex].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[8, e.RowIndex].ReadOnly = true;
                    GridDetail[8, e.RowIndex].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[10, e.RowIndex].ReadOnly = true;
                    GridDetail[10, e.RowIndex].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[11, e.RowIndex].ReadOnly = true;
                    GridDetail[11, e.RowIndex].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
                    GridDetail[12, e.RowIndex] = dataGridViewComboBoxCell;
                    DataGridViewButtonCell dataGridViewButtonCell = new DataGridViewButtonCell();
                    dataGridViewButtonCell.Value = mainForm.Language_Lib.SELECT_TABLE;
                    GridDetail[4, e.RowIndex] = dataGridViewButtonCell;
                }
                else
                {
                    GridDetail[9, e.RowIndex].ReadOnly = false;
                    GridDetail[9, e.RowIndex].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[6, e.RowIndex].ReadOnly = false;
                    GridDetail[6, e.RowIndex].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[7, e.RowIndex].ReadOnly = false;
                    GridDetail[7, e.RowIndex].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[8, e.RowIndex].ReadOnly = false;
                    GridDetail[8, e.RowIndex].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[10, e.RowIndex].ReadOnly = false;
                    GridDetail[10, e.RowIndex].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[11, e.RowIndex].ReadOnly = false;
                    GridDetail[11, e.RowIndex].Style.BackColor = Const.Const.BackColor.Default;
                    DataGridViewTextBoxCell dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
                    dataGridViewTextBoxCell.Value = "0";
                    GridDetail[12, e.RowIndex] = dataGridViewTextBoxCell;
                    dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
                    // Column 5 keeps its table number after unticking; EditUpdateData writes
                    // DBNull for table_no on every non-table row anyway.
                    GridDetail[4, e.RowIndex] = dataGridViewTextBoxCell;
                }
            }
            else if (e.ColumnIndex == 4 && e.RowIndex != -1 && GridDetail[4, e.RowIndex] is DataGridViewButtonCell)
            {
                List<string> tableInfo = new List<string>();
                ShowTable showTable = new ShowTable(DataBaseConnecteString, ref tableInfo);
                if (showTable.ShowDialog(this) == DialogResult.OK)
                {
                    DataTable tableList = DBUtils.GetTableList(DataBaseConnecteString, tableInfo[0]);
                    DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
                    ComboBindComboCell(tableList, "item_no", mainForm.Language_Lib.sname, dataGridViewComboBoxCell, isRequired: true);
                    GridDetail[12, e.RowIndex] = dataGridViewComboBoxCell;
                    GridDetail[4, e.RowIndex].Value = tableInfo[1];
                    GridDetail[4, e.RowIndex].ToolTipText = tableInfo[1];
                    GridDetail[5, e.RowIndex].Value = tableInfo[0];
                }
            }
        }

        /// <summary>
        /// Inserts an empty parameter row above the current row, or at the top of an empty grid,
        /// and starts editing its name. The delete, table, online and readonly cells are set to
        /// false and the unit to "0", because other code reads them with Convert.ToBoolean or
        /// ToString and a null would throw. ParNo and Seq stay empty, which marks the row as new
        /// for IsChanged and EditUpdateData.
        /// </summary>
        private void btnUpD_Click(object sender, EventArgs e)
        {
            if (GridDetail.RowCount > 0)
            {
                int rowIndex = GridDetail.CurrentCell.RowIndex;
                GridDetail.Rows.Insert(rowIndex, 1);
                GridDetail[0, rowIndex].Value = false;
                GridDetail[3, rowIndex].Value = false;
                GridDetail[8, rowIndex].Value = "0";
                GridDetail[14, rowIndex].Value = false;
                GridDetail[15, rowIndex].Value = false;
                GridDetail.CurrentCell = GridDetail[2, rowIndex];
            }
            else
            {
                GridDetail.Rows.Insert(0, 1);
                GridDetail[0, 0].Value = false;
                GridDetail[3, 0].Value = false;
                GridDetail[8, 0].Value = "0";
                GridDetail[14, 0].Value = false;
                GridDetail[15, 0].Value = false;
                GridDetail.CurrentCell = GridDetail[2, 0];
            }

            GridDetail.BeginEdit(selectAll: true);
        }

        /// <summary>
        /// Same as btnUpD_Click but inserts below the current row, and does not start editing the
        /// new row.
        /// </summary>
        private void btnDownD_Click(object sender, EventArgs e)
        {
            if (GridDetail.RowCount > 0)
            {
                int rowIndex = GridDetail.CurrentCell.RowIndex;
                GridDetail.Rows.Insert(rowIndex + 1, 1);
                GridDetail[0, rowIndex + 1].Value = false;
                GridDetail[3, rowIndex + 1].Value = false;
                GridDetail[8, rowIndex + 1].Value = "0";
                GridDetail[14, rowIndex + 1].Value = false;
                GridDetail[15, rowIndex + 1].Value = false;
                GridDetail.CurrentCell = GridDetail[2, rowIndex + 1];
            }
            else
            {
                GridDetail.Rows.Insert(0, 1);
                GridDetail[0, 0].Value = false;
                GridDetail[3, 0].Value = false;
                GridDetail[8, 0].Value = "0";
                GridDetail[14, 0].Value = false;
                GridDetail[15, 0].Value = false;
                GridDetail.CurrentCell = GridDetail[2, 0];
            }
        }

        /// <summary>
        /// Copy needs at least one selected row. Paste also needs an earlier Copy, since
        /// selectedRows stays null until then.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (GridDetail.SelectedRows.Count == 0)
            {
                toolStrip_CopyRow.Enabled = false;
                toolStrip_PasteROw.Enabled = false;
                return;
            }

            toolStrip_CopyRow.Enabled = true;
            if (selectedRows != null)
            {
                toolStrip_PasteROw.Enabled = true;
            }
            else
            {
                toolStrip_PasteROw.Enabled = false;
            }
        }

        /// <summary>
        /// Captures the current selection as the source for later pastes and enables Paste right
        /// away.
        /// </summary>
        private void toolStrip_CopyRow_Click(object sender, EventArgs e)
        {
            selectedRows = GridDetail.SelectedRows;
            toolStrip_PasteROw.Enabled = true;
        }

        /// <summary>
        /// Pastes copied rows over the selected ones. It copies name, table flag, table button and
        /// number, scale through access level and online, but not parameter number, readonly or
        /// Seq. Targets therefore keep their identity and are saved as updates to their own rows. A
        /// table source also gives the target a new button cell and a combo built from a copy of
        /// the source's items, and locks the same cells as a table row.
        /// </summary>
        private void toolStrip_PasteROw_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = GridDetail.SelectedRows;
            if (selectedRows.Count <= 0 || this.selectedRows == null)
            {
                return;
            }

            int i;
            DataGridViewButtonCell dataGridViewButtonCell;
            DataTable sourceItems;
            DataTable copiedItems;
            DataGridViewComboBoxCell dataGridViewComboBoxCell;
            if (this.selectedRows.Count == 1)
            {
                // One copied row is written into every selected row.
                for (i = 0; i < selectedRows.Count; i++)
                {
                    selectedRows[i].Cells[2].Value = this.selectedRows[0].Cells[2].Value;
                    selectedRows[i].Cells[3].Value = this.selectedRows[0].Cells[3].Value;
                    if (Convert.ToBoolean(selectedRows[i].Cells[3].Value.ToString()))
                    {
                        dataGridViewButtonCell = new DataGridViewButtonCell();
                        selectedRows[i].Cells[4] = dataGridViewButtonCell;
                        selectedRows[i].Cells[4].Value = this.selectedRows[0].Cells[4].Value;
                        selectedRows[i].Cells[5].Value = this.selectedRows[0].Cells[5].Value;
                        sourceItems = (DataTable)((DataGridViewComboBoxCell)this.selectedRows[0].Cells[12]).DataSource;
                        copiedItems = sourceItems.Clone();
                        foreach (DataRow itemRow in sourceItems.Rows)
                        {
                            copiedItems.Rows.Add(itemRow.ItemArray);
                        }

                        dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
                        dataGridViewComboBoxCell.DataSource = copiedItems;
                        dataGridViewComboBoxCell.DisplayMember = "name";
                        dataGridViewComboBoxCell.ValueMember = "value";
                        selectedRows[i].Cells[12] = dataGridViewComboBoxCell;
                        selectedRows[i].Cells[6].ReadOnly = true;
                        selectedRows[i].Cells[6].Style.BackColor = Const.Const.BackColor.ReadOnly;
                        selectedRows[i].Cells[7].ReadOnly = true;
                        selectedRows[i].Cells[7].Style.BackColor = Const.Const.BackColor.ReadOnly;
                        selectedRows[i].Cells[9].ReadOnly = true;
                        selectedRows[i].Cells[9].Style.BackColor = Const.Const.BackColor.ReadOnly;
                        selectedRows[i].Cells[8].ReadOnly = true;
                        selectedRows[i].Cells[8].Style.BackColor = Const.Const.BackColor.ReadOnly;
                        selectedRows[i].Cells[10].ReadOnly = true;
                        selectedRows[i].Cells[10].Style.BackColor = Const.Const.BackColor.ReadOnly;
                        selectedRows[i].Cells[11].ReadOnly = true;
                        selectedRows[i].Cells[11].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    }

                    selectedRows[i].Cells[6].Value = this.selectedRows[0].Cells[6].Value;
                    selectedRows[i].Cells[7].Value = this.selectedRows[0].Cells[7].Value;
                    selectedRows[i].Cells[9].Value = this.selectedRows[0].Cells[9].Value;
                    selectedRows[i].Cells[8].Value = this.selectedRows[0].Cells[8].Value;
                    selectedRows[i].Cells[10].Value = this.selectedRows[0].Cells[10].Value;
                    selectedRows[i].Cells[11].Value = this.selectedRows[0].Cells[11].Value;
                    selectedRows[i].Cells[12].Value = this.selectedRows[0].Cells[12].Value;
                    selectedRows[i].Cells[13].Value = this.selectedRows[0].Cells[13].Value;
                    selectedRows[i].Cells[14].Value = this.selectedRows[0].Cells[14].Value;
                }

                return;
            }

            if (this.selectedRows.Count <= 1)
            {
                return;
            }

            // Several copied rows are paired with targets by position, up to the smaller count.
            // Copying 3 rows onto 5 selected rows fills the first 3 targets and leaves the other 2
            // unchanged.
            int pasteCount = selectedRows.Count > this.selectedRows.Count ? this.selectedRows.Count : selectedRows.Count;
            for (i = 0; i < pasteCount; i++)
            {
                selectedRows[i].Cells[2].Value = this.selectedRows[i].Cells[2].Value;
                selectedRows[i].Cells[3].Value = this.selectedRows[i].Cells[3].Value;
                if (Convert.ToBoolean(selectedRows[i].Cells[3].Value.ToString()))
                {
                    dataGridViewButtonCell = new DataGridViewButtonCell();
                    selectedRows[i].Cells[4] = dataGridViewButtonCell;
                    selectedRows[i].Cells[4].Value = this.selectedRows[i].Cells[4].Value;
                    selectedRows[i].Cells[5].Value = this.selectedRows[i].Cells[5].Value;
                    sourceItems = (DataTable)((DataGridViewComboBoxCell)this.selectedRows[i].Cells[12]).DataSource;
                    copiedItems = sourceItems.Clone();
                    foreach (DataRow itemRow in sourceItems.Rows)
                    {
                        copiedItems.Rows.Add(itemRow.ItemArray);
                    }

                    dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
                    dataGridViewComboBoxCell.DataSource = copiedItems;
                    dataGridViewComboBoxCell.DisplayMember = "name";
                    dataGridViewComboBoxCell.ValueMember = "value";
                    selectedRows[i].Cells[12] = dataGridViewComboBoxCell;
                    selectedRows[i].Cells[6].ReadOnly = true;
                    selectedRows[i].Cells[6].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    selectedRows[i].Cells[7].ReadOnly = true;
                    selectedRows[i].Cells[7].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    selectedRows[i].Cells[9].ReadOnly = true;
                    selectedRows[i].Cells[9].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    selectedRows[i].Cells[8].ReadOnly = true;
                    selectedRows[i].Cells[8].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    selectedRows[i].Cells[10].ReadOnly = true;
                    selectedRows[i].Cells[10].Style.BackColor = Const.Const.BackColor.ReadOnly;
                    selectedRows[i].Cells[11].ReadOnly = true;
                    selectedRows[i].Cells[11].Style.BackColor = Const.Const.BackColor.ReadOnly;
                }

                selectedRows[i].Cells[6].Value = this.selectedRows[i].Cells[6].Value;
                selectedRows[i].Cells[7].Value = this.selectedRows[i].Cells[7].Value;
                selectedRows[i].Cells[9].Value = this.selectedRows[i].Cells[9].Value;
                selectedRows[i].Cells[8].Value = this.selectedRows[i].Cells[8].Value;
                selectedRows[i].Cells[10].Value = this.selectedRows[i].Cells[10].Value;
                selectedRows[i].Cells[11].Value = this.selectedRows[i].Cells[11].Value;
                selectedRows[i].Cells[12].Value = this.selectedRows[i].Cells[12].Value;
                selectedRows[i].Cells[13].Value = this.selectedRows[i].Cells[13].Value;
                selectedRows[i].Cells[14].Value = this.selectedRows[i].Cells[14].Value;
            }
        }

        /// <summary>
        /// Validates min, max and default of plain parameters before the edit is committed. The
        /// cell being edited contributes its pending FormattedValue and the other two their stored
        /// values. A lone "-" counts as 0, so a half-typed negative number is not parsed as
        /// invalid.
        /// </summary>
        private void GridDetail_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex <= -1 || (e.ColumnIndex != 11 && e.ColumnIndex != 10 && e.ColumnIndex != 12) ||
                Convert.ToBoolean(GetCellText(GridDetail[3, e.RowIndex].Value)))
            {
                return;
            }

            int rowIndex = GridDetail.CurrentCell.RowIndex;
            int columnIndex = GridDetail.CurrentCell.ColumnIndex;
            string minText = GetCellText(GridDetail[10, rowIndex].Value);
            string maxText = GetCellText(GridDetail[11, rowIndex].Value);
            string defaultText = GetCellText(GridDetail[12, rowIndex].Value);
            GetCellText(GridDetail[7, rowIndex].Value);
            GetCellText(GridDetail[6, rowIndex].Value);
            if (e.ColumnIndex == 11)
            {
                maxText = GetCellText(e.FormattedValue);
                if (maxText == "-")
                {
                    maxText = "0";
                }
            }
            else if (e.ColumnIndex == 10)
            {
                minText = GetCellText(e.FormattedValue);
                if (minText == "-")
                {
                    minText = "0";
                }
            }
            else if (e.ColumnIndex == 12)
            {
                defaultText = GetCellText(e.FormattedValue);
                if (defaultText == "-")
                {
                    defaultText = "0";
                }
            }

            double scale = 1.0;
            string scaleText = GetCellText(GridDetail[6, rowIndex].Value);
            CommonUtils.GetScale(scaleText, ref scale);
            string modeText = GetCellText(GridDetail[9, rowIndex].Value);
            // In mode "2" each non-empty value multiplied by the scale factor must be a whole
            // number. With a factor of 10, 12.35 gives 123.5 and the edit is cancelled. The cast
            // to long throws OverflowException if the scaled value is outside the long range.
            if (modeText == "2")
            {
                if (minText.Length > 0)
                {
                    decimal scaledMin = Convert.ToDecimal(minText) * (decimal)scale;
                    if (scaledMin != (long)scaledMin)
                    {
                        // The error colour shows while the modal message is open and is replaced
                        // by the Current colour once it closes. Focus then returns to the
                        // offending cell and e.Cancel keeps the editor open.
                        GridDetail[10, rowIndex].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10014", mainForm.Language_Lib.sMin, mainForm.Language_Lib.sScale);
                        GridDetail[10, rowIndex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[10, rowIndex];
                        e.Cancel = true;
                        return;
                    }
                }

                if (maxText.Length > 0)
                {
                    decimal scaledMax = Convert.ToDecimal(maxText) * (decimal)scale;
                    if (scaledMax != (long)scaledMax)
                    {
                        GridDetail[11, rowIndex].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10014", mainForm.Language_Lib.sMax, mainForm.Language_Lib.sScale);
                        GridDetail[11, rowIndex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[11, rowIndex];
                        e.Cancel = true;
                        return;
                    }
                }

                if (defaultText.Length > 0)
                {
                    decimal scaledDefault = Convert.ToDecimal(defaultText) * (decimal)scale;
                    if (scaledDefault != (long)scaledDefault)
                    {
                        GridDetail[12, rowIndex].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10014", mainForm.Language_Lib.sDefault, mainForm.Language_Lib.sScale);
                        GridDetail[12, rowIndex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[12, rowIndex];
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Commits the pending edit, marks saved rows ticked for deletion as deleted, writes the
        /// changes and reloads on success. Other unsaved grid edits are not written on this path,
        /// and the reload replaces them. Any exception is logged and shown as one generic error.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                GridDetail.EndEdit();
                EditDeleteData();
                if (UpdateResourceMst())
                {
                    GetResourcePar(strWhere);
                }
            }
            catch (Exception exception)
            {
                LogUtils.SetErrLog(exception, "E99999");
                MessageBoxUtils.ShowErrMsg("E99999");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rows that are not ticked, and ticked rows without a parameter number, are skipped, since
        /// a new row has no DataRow to delete. Delete only marks a loaded row as Deleted, so
        /// GetChanges returns it and UpdateResourceMst sends the deletion.
        /// </summary>
        private void EditDeleteData()
        {
            for (int i = 0; i < GridDetail.RowCount; i++)
            {
                if (!Convert.ToBoolean(GridDetail[0, i].Value.ToString()) ||
                    GetCellText(GridDetail[1, i].Value).Length <= 0)
                {
                    continue;
                }

                DataRow[] savedRows = dtparameter.Select("Seq=" + GetCellText(GridDetail[16, i].Value));
                savedRows[0].Delete();
            }
        }

        /// <summary>
        /// Runs the save steps in order. EndEdit puts the last typed value into its cell,
        /// RequiredCheck and RelevanceCheck block invalid rows, EditUpdateData copies the grid into
        /// dtparameter, and UpdateResourceMst writes it. Then the group is reloaded and the
        /// parent's reload flags are raised. A failed check re-enters edit mode and changes
        /// nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                GridDetail.EndEdit();
                if (!RequiredCheck())
                {
                    GridDetail.BeginEdit(selectAll: true);
                    return;
                }

                if (!RelevanceCheck())
                {
                    GridDetail.BeginEdit(selectAll: true);
                    return;
                }

                EditUpdateData();
                if (!UpdateResourceMst())
                {
                    return;
                }

                GetResourcePar(strWhere);
                // Both flags are set on the MDI parent only after a write has succeeded.
                mainForm.ExcuteMainFrameFormRedingPar = true;
                mainForm.ExcuteTerminalFormRedingPar = true;
            }
            catch (Exception exception)
            {
                LogUtils.SetErrLog(exception, "E99999");
                MessageBoxUtils.ShowErrMsg("E99999");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the pending changes in dtparameter in one transaction. It first runs
        /// CommonUtils.FilerDataTable on the table by reference. If nothing changed it returns true
        /// without connecting. A zero count from the adapter returns false without committing. An
        /// exception shows a message, rolls back, logs and returns false. Nothing here accepts the
        /// changes; callers reload after success, which replaces the table.
        /// </summary>
        private bool UpdateResourceMst()
        {
            CommonUtils.FilerDataTable(ref dtparameter);
            if (dtparameter.GetChanges() != null)
            {
                OleDbConnection connection = new HiConnection().GetConnection(DataBaseConnecteString);
                HIOleDBAdapter hIOleDBAdapter = new HIOleDBAdapter(connection);
                connection.Open();
                OleDbTransaction oleDbTransaction = connection.BeginTransaction();
                try
                {
                    if (hIOleDBAdapter.UpdateResourceMst(dtparameter.GetChanges(), oleDbTransaction) == 0)
                    {
                        return false;
                    }

                    oleDbTransaction.Commit();
                }
                catch (Exception exception)
                {
                    MessageBoxUtils.ShowErrMsg("E00005");
                    oleDbTransaction.Rollback();
                    LogUtils.SetErrLog(exception);
                    return false;
                }
                finally
                {
                    if (connection != null)
                    {
                        connection.Close();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Copies every grid row into dtparameter in grid order. Ticked rows are deleted if they
        /// were saved, and they do not use up a number. Each kept row is renumbered from
        /// currentGroupNo and its position through ParameterConvertTOAddress, so rows A, B (ticked)
        /// and C get positions 0 and 1. Rows with a Seq update their DataRow; rows without one
        /// become new DataRows.
        /// </summary>
        private void EditUpdateData()
        {
            int parIndex = 0;
            string defaultText = "";
            string minText = "";
            string maxText = "";
            string scaleText = "";
            string typeText = "";
            string modeText = "";
            string unitText = "";
            string accessLevelText = "";
            for (int i = 0; i < GridDetail.RowCount; i++)
            {
                if (Convert.ToBoolean(GridDetail[0, i].Value.ToString()))
                {
                    if (GetCellText(GridDetail[1, i].Value).Length > 0)
                    {
                        DataRow[] savedRows = dtparameter.Select("Seq=" + GetCellText(GridDetail[16, i].Value));
                        savedRows[0].Delete();
                    }

                    continue;
                }

                // A Seq in column 16 means the row came from the database and has a matching
                // DataRow; rows inserted with the buttons have none.
                if (GetCellText(GridDetail[16, i].Value).Length > 0)
                {
                    DataRow[] savedRows = dtparameter.Select("Seq=" + GetCellText(GridDetail[16, i].Value));
                    savedRows[0]["ParNo"] =
                        CommonUtils.ParameterConvertTOAddress(currentGroupNo + "." + parIndex);
                    savedRows[0]["GroupNo"] = currentGroupNo;
                    savedRows[0][mainForm.Language_Lib.sParName] = GetCellText(GridDetail[2, i].Value);
                    // The flag is stored as "True" or "False" text and converted to the column's
                    // type by the DataTable.
                    savedRows[0]["istable"] = GetCellText(GridDetail[3, i].Value);
                    // Table parameter: the lookup table number and the default item value from the
                    // combo are stored as they are. Blank scale, type, unit and mode become
                    // DBNull. Min and max text is stored without conversion.
                    if (Convert.ToBoolean(GetCellText(GridDetail[3, i].Value)))
                    {
                        savedRows[0]["table_no"] = GetCellText(GridDetail[5, i].Value);
                        savedRows[0]["Default_v"] = GetCellText(GridDetail[12, i].Value);
                        scaleText = GetCellText(GridDetail[6, i].Value);
                        if (scaleText.Length == 0)
                        {
                            savedRows[0]["scale"] = DBNull.Value;
                        }
                        else
                        {
                            savedRows[0]["scale"] = scaleText;
                        }

                        typeText = GetCellText(GridDetail[7, i].Value);
                        if (typeText.Length == 0)
                        {
                            savedRows[0]["type"] = DBNull.Value;
                        }
                        else
                        {
                            savedRows[0]["type"] = typeText;
                        }

                        unitText = GetCellText(GridDetail[8, i].Value);
                        if (unitText.Length == 0)
                        {
                            savedRows[0]["Unit"] = DBNull.Value;
                        }
                        else
                        {
                            savedRows[0]["Unit"] = unitText;
                        }

                        modeText = GetCellText(GridDetail[9, i].Value);
                        if (modeText.Length == 0)
                        {
                            savedRows[0]["Mode"] = DBNull.Value;
                        }
                        else
                        {
                            savedRows[0]["Mode"] = modeText;
                        }

                        minText = GetCellText(GridDetail[10, i].Value);
                        if (minText.Length == 0)
                        {
                            minText = "";
                        }

                        maxText = GetCellText(GridDetail[11, i].Value);
                        if (maxText.Length == 0)
                        {
                            maxText = "";
                        }

                        savedRows[0]["Min_v"] = minText;
                        savedRows[0]["Max_v"] = maxText;
                    }
                    else
                    {
                        savedRows[0]["table_no"] = DBNull.Value;
                        scaleText = GetCellText(GridDetail[6, i].Value);
                        if (scaleText.Length == 0)
                        {
                            scaleText = "0";
                        }

                        savedRows[0]["scale"] = scaleText;
                        typeText = GetCellText(GridDetail[7, i].Value);
                        if (typeText.Length == 0)
                        {
                            typeText = "0";
                        }

                        savedRows[0]["type"] = typeText;
                        unitText = GetCellText(GridDetail[8, i].Value);
                        if (unitText.Length == 0)
                        {
                            unitText = "0";
                        }

                        savedRows[0]["Unit"] = unitText;
                        modeText = GetCellText(GridDetail[9, i].Value);
                        if (modeText.Length == 0)
                        {
                            modeText = "2";
                        }

                        if (modeText != "2")
                        {
                            scaleText = "0";
                        }

                        // This second write is the one that counts, because it applies the rule
                        // that only mode "2" keeps a scale.
                        savedRows[0]["scale"] = scaleText;
                        savedRows[0]["Mode"] = modeText;
                        minText = GetCellText(GridDetail[10, i].Value);
                        if (minText.Length == 0)
                        {
                            minText = "0";
                        }

                        maxText = GetCellText(GridDetail[11, i].Value);
                        if (maxText.Length == 0)
                        {
                            maxText = "0";
                        }

                        defaultText = GetCellText(GridDetail[12, i].Value);
                        if (defaultText.Length == 0)
                        {
                            defaultText = "0";
                        }

                        CommonUtils.NumberConvertor(ref minText, modeText, typeText);
                        CommonUtils.NumberConvertor(ref maxText, modeText, typeText);
                        CommonUtils.NumberConvertor(ref defaultText, modeText, typeText);
                        savedRows[0]["Min_v"] = minText;
                        savedRows[0]["Max_v"] = maxText;
                        double scale = 1.0;
                        // Only in mode "2" is the default multiplied by the scale factor; with a
                        // factor of 10, "12.5" is stored as 125. SetParGridData divides it back on
                        // load. Other modes store the converted default times 1.
                        if (modeText == "2")
                        {
                            CommonUtils.GetScale(scaleText, ref scale);
                        }

                        savedRows[0]["Default_v"] = double.Parse(defaultText) * scale;
                    }

                    accessLevelText = GetCellText(GridDetail[13, i].Value);
                    if (accessLevelText.Length == 0)
                    {
                        accessLevelText = "0";
                    }

                    savedRows[0]["AccessLvl"] = accessLevelText;
                    savedRows[0]["Online"] = GetCellText(GridDetail[14, i].Value);
                    savedRows[0]["ReadOnly"] = GetCellText(GridDetail[15, i].Value);
                    // Local time of the save is stamped on every kept row, changed or not.
                    savedRows[0]["UpdateTime"] = DateTime.Now;
                }
                else
                {
                    // New DataRow for an inserted or never-saved row. Seq is not set here.
                    DataRow newRow = dtparameter.NewRow();
                    newRow["ParNo"] =
                        CommonUtils.ParameterConvertTOAddress(currentGroupNo + "." + parIndex);
                    newRow["GroupNo"] = currentGroupNo;
                    newRow[mainForm.Language_Lib.sParName] = GetCellText(GridDetail[2, i].Value);
                    newRow["istable"] = GetCellText(GridDetail[3, i].Value);
                    if (Convert.ToBoolean(GetCellText(GridDetail[3, i].Value)))
                    {
                        newRow["table_no"] = GetCellText(GridDetail[5, i].Value);
                        newRow["Default_v"] = GetCellText(GridDetail[12, i].Value);
                        scaleText = GetCellText(GridDetail[6, i].Value);
                        if (scaleText.Length == 0)
                        {
                            newRow["scale"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["scale"] = scaleText;
                        }

                        typeText = GetCellText(GridDetail[7, i].Value);
                        if (typeText.Length == 0)
                        {
                            newRow["type"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["type"] = typeText;
                        }

                        unitText = GetCellText(GridDetail[8, i].Value);
                        if (unitText.Length == 0)
                        {
                            newRow["Unit"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["Unit"] = unitText;
                        }

                        minText = GetCellText(GridDetail[10, i].Value);
                        if (minText.Length == 0)
                        {
                            minText = "";
                        }

                        newRow["Min_v"] = minText;
                        maxText = GetCellText(GridDetail[11, i].Value);
                        if (maxText.Length == 0)
                        {
                            maxText = "";
                        }

                        newRow["Max_v"] = maxText;
                    }
                    else
                    {
                        newRow["table_no"] = DBNull.Value;
                        scaleText = GetCellText(GridDetail[6, i].Value);
                        if (scaleText.Length == 0)
                        {
                            scaleText = "0";
                        }

                        newRow["scale"] = scaleText;
                        typeText = GetCellText(GridDetail[7, i].Value);
                        if (typeText.Length == 0)
                        {
                            typeText = "0";
                        }

                        newRow["type"] = typeText;
                        // Unlike the saved-row branch, a blank unit is stored as empty text rather
                        // than "0". Both insert buttons fill the unit with "0".
                        newRow["Unit"] = GetCellText(GridDetail[8, i].Value);
                        modeText = GetCellText(GridDetail[9, i].Value);
                        if (modeText.Length == 0)
                        {
                            modeText = "2";
                        }

                        newRow["Mode"] = modeText;
                        if (modeText != "2")
                        {
                            scaleText = "0";
                        }

                        newRow["scale"] = scaleText;
                        minText = GetCellText(GridDetail[10, i].Value);
                        if (minText.Length == 0)
                        {
                            minText = "0";
                        }

                        maxText = GetCellText(GridDetail[11, i].Value);
                        if (maxText.Length == 0)
                        {
                            maxText = "0";
                        }

                        defaultText = GetCellText(GridDetail[12, i].Value);
                        if (defaultText.Length == 0)
                        {
                            defaultText = "0";
                        }

                        CommonUtils.NumberConvertor(ref minText, modeText, typeText);
                        CommonUtils.NumberConvertor(ref maxText, modeText, typeText);
                        CommonUtils.NumberConvertor(ref defaultText, modeText, typeText);
                        newRow["Max_v"] = maxText;
                        newRow["Min_v"] = minText;
                        // Here GetScale runs for every mode, with scaleText already forced to "0"
                        // unless the mode is "2".
                        double scale = 1.0;
                        CommonUtils.GetScale(scaleText, ref scale);
                        newRow["Default_v"] = double.Parse(defaultText) * scale;
                    }

                    accessLevelText = GetCellText(GridDetail[13, i].Value);
                    if (accessLevelText.Length == 0)
                    {
                        accessLevelText = "0";
                    }

                    newRow["AccessLvl"] = accessLevelText;
                    newRow["Online"] = GetCellText(GridDetail[14, i].Value);
                    newRow["ReadOnly"] = GetCellText(GridDetail[15, i].Value);
                    newRow["UpdateTime"] = DateTime.Now;
                    dtparameter.Rows.Add(newRow);
                }

                // Counts only kept rows, so the numbers are contiguous in grid order.
                parIndex++;
            }
        }

        /// <summary>
        /// Runs CheckTextInputValue on every row that is neither ticked for deletion nor a table
        /// parameter, and stops at the first failure. Convert.ToBoolean on a null object returns
        /// false, so unset checkbox cells pass as false here.
        /// </summary>
        private bool RelevanceCheck()
        {
            for (int i = 0; i < GridDetail.RowCount; i++)
            {
                string minText = GetCellText(GridDetail[10, i].Value);
                string maxText = GetCellText(GridDetail[11, i].Value);
                string typeText = GetCellText(GridDetail[7, i].Value);
                string modeText = GetCellText(GridDetail[9, i].Value);
                string defaultText = GetCellText(GridDetail[12, i].Value);
                if (!Convert.ToBoolean(GridDetail[0, i].Value) && !Convert.ToBoolean(GridDetail[3, i].Value) &&
                    !CheckTextInputValue(i, minText, maxText, typeText, modeText, defaultText))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks one plain row's min, max and default against its type. Blanks count as "0". In
        /// mode "2" each value times the scale factor must be whole. Values in modes 0, 1 and 3 are
        /// then read as binary, octal and hexadecimal, and a digit outside the base makes
        /// Convert.ToInt64 throw. Each value times the factor must fit the type's range, and min
        /// may not exceed max.
        /// </summary>
        private bool CheckTextInputValue(int rowindex, string min, string max, string type, string mode,
            string defaultValue)
        {
            if (min.Length == 0)
            {
                min = "0";
            }

            if (max.Length == 0)
            {
                max = "0";
            }

            if (type.Length == 0)
            {
                type = "0";
            }

            if (defaultValue.Length == 0)
            {
                defaultValue = "0";
            }

            double scaleFactor = 1.0;
            string scaleText = GetCellText(GridDetail[6, rowindex].Value);
            CommonUtils.GetScale(scaleText, ref scaleFactor);
            // The whole-number rule applies only to types 0 to 3 in mode "2". The same rule is
            // checked per cell in GridDetail_CellValidating.
            if (type == "0" || type == "1" || type == "2" || type == "3")
            {
                if (mode == "2")
                {
                    decimal scaledValue = Convert.ToDecimal(min) * (decimal)scaleFactor;
                    if (scaledValue != (long)scaledValue)
                    {
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10014", mainForm.Language_Lib.sMin, mainForm.Language_Lib.sScale);
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[10, rowindex];
                        return false;
                    }

                    scaledValue = Convert.ToDecimal(max) * (decimal)scaleFactor;
                    if (scaledValue != (long)scaledValue)
                    {
                        GridDetail[11, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10014", mainForm.Language_Lib.sMax, mainForm.Language_Lib.sScale);
                        GridDetail[11, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[11, rowindex];
                        return false;
                    }

                    scaledValue = Convert.ToDecimal(defaultValue) * (decimal)scaleFactor;
                    if (scaledValue != (long)scaledValue)
                    {
                        GridDetail[12, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10014", mainForm.Language_Lib.sDefault, mainForm.Language_Lib.sScale);
                        GridDetail[12, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[12, rowindex];
                        return false;
                    }
                }
            }

            // Turns base-2, base-8 or base-16 text into decimal text, so the range checks can
            // parse every mode with double.Parse. Mode 0 "101" becomes "5" and mode 3 "FF" becomes
            // "255". Mode "2" text is already decimal and is left as typed.
            switch (mode)
            {
                case "0":
                {
                    long minNumber = Convert.ToInt64(min, 2);
                    min = minNumber.ToString();
                    long maxNumber = Convert.ToInt64(max, 2);
                    max = maxNumber.ToString();
                    long defaultNumber = Convert.ToInt64(defaultValue, 2);
                    defaultValue = defaultNumber.ToString();
                    break;
                }
                case "1":
                {
                    long minNumber = Convert.ToInt64(min, 8);
                    min = minNumber.ToString();
                    long maxNumber = Convert.ToInt64(max, 8);
                    max = maxNumber.ToString();
                    long defaultNumber = Convert.ToInt64(defaultValue, 8);
                    defaultValue = defaultNumber.ToString();
                    break;
                }
                case "3":
                {
                    long minNumber = Convert.ToInt64(min, 16);
                    min = minNumber.ToString();
                    long maxNumber = Convert.ToInt64(max, 16);
                    max = maxNumber.ToString();
                    long defaultNumber = Convert.ToInt64(defaultValue, 16);
                    defaultValue = defaultNumber.ToString();
                    break;
                }
            }

            // Ranges by type: 0 is signed 16-bit (-32768 to 32767), 1 unsigned 16-bit (0 to
            // 65535), 2 signed 32-bit and 3 unsigned 32-bit (0 to 4294967295). With a scale factor
            // of 1, a type 0 max typed as hex "FFFF" becomes 65535 and is rejected. A type outside
            // 0 to 3 is not range-checked.
            switch (type)
            {
                case "0":
                    if (double.Parse(min) * scaleFactor < 0.0 - Math.Pow(2.0, 15.0) ||
                        double.Parse(min) * scaleFactor > Math.Pow(2.0, 15.0) - 1.0)
                    {
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        // The zh-CHS setting labels the field with the localized min and scale
                        // words; other languages get a fixed English label. The message id and
                        // limits are the same.
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sMin + " *" + mainForm.Language_Lib.sScale + "】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 15.0)), Convert.ToString(Math.Pow(2.0, 15.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Min * Scale】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 15.0)), Convert.ToString(Math.Pow(2.0, 15.0) - 1.0));
                        }

                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[10, rowindex];
                        return false;
                    }

                    if (double.Parse(max) * scaleFactor < 0.0 - Math.Pow(2.0, 15.0) ||
                        double.Parse(max) * scaleFactor > Math.Pow(2.0, 15.0) - 1.0)
                    {
                        GridDetail[11, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sMax + " *" + mainForm.Language_Lib.sScale + "】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 15.0)), Convert.ToString(Math.Pow(2.0, 15.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Max * Scale】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 15.0)), Convert.ToString(Math.Pow(2.0, 15.0) - 1.0));
                        }

                        GridDetail[11, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[11, rowindex];
                        return false;
                    }

                    if (double.Parse(defaultValue) * scaleFactor < 0.0 - Math.Pow(2.0, 15.0) ||
                        double.Parse(defaultValue) * scaleFactor > Math.Pow(2.0, 15.0) - 1.0)
                    {
                        GridDetail[12, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sDefault + " *" + mainForm.Language_Lib.sScale + "】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 15.0)), Convert.ToString(Math.Pow(2.0, 15.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Default * Scale】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 15.0)), Convert.ToString(Math.Pow(2.0, 15.0) - 1.0));
                        }

                        GridDetail[12, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[12, rowindex];
                        return false;
                    }

                    // Min and max are compared unscaled, after base conversion. Scaling both by
                    // the same positive factor keeps their order.
                    if (double.Parse(min) > double.Parse(max))
                    {
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10006");
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[10, rowindex];
                        return false;
                    }

                    break;
                case "1":
                    if (double.Parse(min) * scaleFactor > Math.Pow(2.0, 16.0) - 1.0 || double.Parse(min) * scaleFactor < 0.0)
                    {
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sMin + " * " + mainForm.Language_Lib.sScale + "】", "0",
                                Convert.ToString(Math.Pow(2.0, 16.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Min * Scale】", "0",
                                Convert.ToString(Math.Pow(2.0, 16.0) - 1.0));
                        }

                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[10, rowindex];
                        return false;
                    }

                    if (double.Parse(max) * scaleFactor > Math.Pow(2.0, 16.0) - 1.0 || double.Parse(max) * scaleFactor < 0.0)
                    {
                        GridDetail[11, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sMax + " * " + mainForm.Language_Lib.sScale + "】", "0",
                                Convert.ToString(Math.Pow(2.0, 16.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Max * Scale】", "0",
                                Convert.ToString(Math.Pow(2.0, 16.0) - 1.0));
                        }

                        GridDetail[11, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[11, rowindex];
                        return false;
                    }

                    // For the unsigned types the default is checked only against the upper limit,
                    // while min and max are also checked against 0.
                    if (double.Parse(defaultValue) * scaleFactor > Math.Pow(2.0, 16.0) - 1.0)
                    {
                        GridDetail[12, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sDefault + " * " + mainForm.Language_Lib.sScale + "】", "0",
                                Convert.ToString(Math.Pow(2.0, 16.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Default * Scale】", "0",
                                Convert.ToString(Math.Pow(2.0, 16.0) - 1.0));
                        }

                        GridDetail[12, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[12, rowindex];
                        return false;
                    }

                    if (double.Parse(min) > double.Parse(max))
                    {
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10006");
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[10, rowindex];
                        return false;
                    }

                    break;
                case "2":
                    if (double.Parse(min) * scaleFactor < 0.0 - Math.Pow(2.0, 31.0) ||
                        double.Parse(min) * scaleFactor > Math.Pow(2.0, 31.0) - 1.0)
                    {
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sMin + " * " + mainForm.Language_Lib.sScale + "】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 31.0)), Convert.ToString(Math.Pow(2.0, 31.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Min * Scale】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 31.0)), Convert.ToString(Math.Pow(2.0, 31.0) - 1.0));
                        }

                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[10, rowindex];
                        return false;
                    }

                    if (double.Parse(max) * scaleFactor < 0.0 - Math.Pow(2.0, 31.0) ||
                        double.Parse(max) * scaleFactor > Math.Pow(2.0, 31.0) - 1.0)
                    {
                        GridDetail[11, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sMax + " * " + mainForm.Language_Lib.sScale + "】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 31.0)), Convert.ToString(Math.Pow(2.0, 31.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Max * Scale】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 31.0)), Convert.ToString(Math.Pow(2.0, 31.0) - 1.0));
                        }

                        GridDetail[11, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[11, rowindex];
                        return false;
                    }

                    if (double.Parse(defaultValue) * scaleFactor < 0.0 - Math.Pow(2.0, 31.0) ||
                        double.Parse(defaultValue) * scaleFactor > Math.Pow(2.0, 31.0) - 1.0)
                    {
                        GridDetail[12, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sDefault + " * " + mainForm.Language_Lib.sScale + "】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 31.0)), Convert.ToString(Math.Pow(2.0, 31.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Default * Scale】",
                                Convert.ToString(0.0 - Math.Pow(2.0, 31.0)), Convert.ToString(Math.Pow(2.0, 31.0) - 1.0));
                        }

                        GridDetail[12, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[12, rowindex];
                        return false;
                    }

                    if (double.Parse(min) > double.Parse(max))
                    {
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10006");
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[10, rowindex];
                        return false;
                    }

                    break;
                case "3":
                    if (double.Parse(min) * scaleFactor > Math.Pow(2.0, 32.0) - 1.0 || double.Parse(min) * scaleFactor < 0.0)
                    {
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sMin + " * " + mainForm.Language_Lib.sScale + "】", "0",
                                Convert.ToString(Math.Pow(2.0, 32.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Min * Scale】", "0", Convert.ToString(Math.Pow(2.0, 32.0) - 1.0));
                        }

                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[10, rowindex];
                        return false;
                    }

                    if (double.Parse(max) * scaleFactor > Math.Pow(2.0, 32.0) - 1.0 || double.Parse(max) * scaleFactor < 0.0)
                    {
                        GridDetail[11, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sMax + " * " + mainForm.Language_Lib.sScale + "】", "0",
                                Convert.ToString(Math.Pow(2.0, 32.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Max * Scale】", "0", Convert.ToString(Math.Pow(2.0, 32.0) - 1.0));
                        }

                        GridDetail[11, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[11, rowindex];
                        return false;
                    }

                    if (double.Parse(defaultValue) * scaleFactor > Math.Pow(2.0, 32.0) - 1.0)
                    {
                        GridDetail[12, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        if (Settings.Default.language == "zh-CHS")
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【" + mainForm.Language_Lib.sDefault + " * " + mainForm.Language_Lib.sScale + "】", "0",
                                Convert.ToString(Math.Pow(2.0, 32.0) - 1.0));
                        }
                        else
                        {
                            MessageBoxUtils.ShowErrMsg("UE10011","【Default * Scale】", "0",
                                Convert.ToString(Math.Pow(2.0, 32.0) - 1.0));
                        }

                        GridDetail[12, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[12, rowindex];
                        return false;
                    }

                    if (double.Parse(min) > double.Parse(max))
                    {
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10006");
                        GridDetail[10, rowindex].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.CurrentCell = GridDetail[10, rowindex];
                        return false;
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// Checks the plain table rows that are not ticked for deletion. A button still showing the
        /// SELECT_TABLE prompt means no lookup table was picked, and an empty default means no item
        /// was chosen. The first failure is reported with the cell briefly coloured, and the grid
        /// takes focus.
        /// </summary>
        private bool RequiredCheck()
        {
            for (int i = 0; i < GridDetail.RowCount; i++)
            {
                if (!Convert.ToBoolean(GridDetail[0, i].Value) && Convert.ToBoolean(GridDetail[3, i].Value))
                {
                    if (GetCellText(GridDetail[4, i].Value) == mainForm.Language_Lib.SELECT_TABLE)
                    {
                        GridDetail[4, i].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10001", mainForm.Language_Lib.sTable);
                        GridDetail[4, i].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.Focus();
                        return false;
                    }

                    if (GetCellText(GridDetail[12, i].Value).Length == 0)
                    {
                        GridDetail[12, i].Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10001", mainForm.Language_Lib.sDefault);
                        GridDetail[12, i].Style.BackColor = Const.Const.BackColor.Current;
                        GridDetail.Focus();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Opens GroupEdition on the current group with editing disabled, then reloads both grids.
        /// With no current group row, the ?. chain passes null for name and remark.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            GroupEdition groupEdition = new GroupEdition(DataBaseConnecteString, currentGroupNo,
                GridGroup.CurrentRow?.Cells[1].Value.ToString(), GridGroup.CurrentRow?.Cells[3].Value.ToString(), isCanEdit: false);
            groupEdition.ShowDialog();
            RefreshGroupDataGrid();
        }

        /// <summary>
        /// Opens GroupEdition with a proposed group number one above the current group ("5" gives
        /// "6"), or "0" when the list is empty. Name and remark of the current row go along,
        /// editing is disabled, and both grids are reloaded afterwards.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            int nextRowIndex = 0;
            nextRowIndex = GridGroup.RowCount <= 0 ? 0 : GridGroup.CurrentCell.RowIndex;

            nextRowIndex++;
            GroupEdition groupEdition = new GroupEdition(DataBaseConnecteString,
                (GridGroup.RowCount <= 0 ? 0 : int.Parse(currentGroupNo) + 1).ToString(), GridGroup.CurrentRow?.Cells[1].Value.ToString(),
                GridGroup.CurrentRow?.Cells[3].Value.ToString(), isCanEdit: false);
            groupEdition.ShowDialog();
            RefreshGroupDataGrid();
        }

        /// <summary>
        /// Opens GroupEdition on the current group with editing enabled and reloads afterwards.
        /// CurrentRow is read without a null check here.
        /// </summary>
        private void GridGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GroupEdition groupEdition = new GroupEdition(DataBaseConnecteString, currentGroupNo,
                GridGroup.CurrentRow.Cells[1].Value.ToString(), GridGroup.CurrentRow.Cells[3].Value.ToString(), isCanEdit: true);
            groupEdition.ShowDialog();
            RefreshGroupDataGrid();
        }

        /// <summary>
        /// Loads the "ParameterMaster" sheet of a chosen .xls file through ExcelUtil and replaces
        /// dtparameter with it, then refills the grid. The database is not touched until a save.
        /// Because dtparameter itself is replaced, the imported rows become the baseline for
        /// IsChanged and the table that EditUpdateData edits. A null result shows an info message
        /// and leaves everything as it was.
        /// </summary>
        private void btnEmport_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "Excel WorkSheet (*.xls)|*.xls";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FileName = "ParameterMaster.XLS";
            openFileDialog.InitialDirectory = Application.StartupPath + "\\expImp\\Excel\\";
            DialogResult dialogResult = openFileDialog.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                DataTable importedTable = new ExcelUtil().OpenExcel(openFileDialog.FileName, true, "ParameterMaster");
                if (importedTable != null)
                {
                    dtparameter.Rows.Clear();
                    dtparameter = importedTable;
                }
                else
                {
                    MessageBoxUtils.ShowInfoId("UI10006");
                    return;
                }

                SetParGridData(dtparameter);
                MessageBoxUtils.ShowInfoId("UI10003");
            }
        }

        /// <summary>
        /// Writes dtparameter to the chosen .xls file as a sheet named ParameterMaster. That is the
        /// table as last loaded or imported, so grid edits not yet saved are not included.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            dtparameter.TableName = "ParameterMaster";
            savaFilrDialog.Filter = "Excel WorkSheet (*.xls)|*.xls";
            savaFilrDialog.FilterIndex = 2;
            savaFilrDialog.RestoreDirectory = true;
            savaFilrDialog.FileName = "ParameterMaster.XLS";
            savaFilrDialog.InitialDirectory = Application.StartupPath + "\\expImp\\Excel\\";
            DialogResult dialogResult = savaFilrDialog.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                dtparameter.TableName = "ParameterMaster";
                new ExcelUtil().SaveExcel(dtparameter, "", savaFilrDialog.FileName, dtparameter.TableName);
            }
        }

        /// <summary>
        /// Runs whenever the form gains focus. With unsaved edits it does nothing, so switching
        /// windows does not discard them. Otherwise it reloads the groups and the selected group's
        /// parameters, picking up changes made by the group dialogs or elsewhere.
        /// </summary>
        private void ParameterMaster_Activated(object sender, EventArgs e)
        {
            if (IsChanged())
            {
                return;
            }

            GetGroupMaster("");
            if (GridGroup.RowCount > 0)
            {
                // SetGroupridData has already moved CurrentCell to the restored group, so this
                // reads that group's number.
                string groupNo = GetCellText(GridGroup.Rows[GridGroup.CurrentCell.RowIndex].Cells[2].Value);
                strWhere = " where a.GroupNo = " + groupNo;
                currentGroupNo = groupNo;
                GetResourcePar(strWhere);
            }
        }

        /// <summary>
        /// Moving focus to the group grid and back, together with EndEdit, commits any cell still
        /// being edited when the row header is clicked.
        /// </summary>
        private void GridDetail_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridGroup.Focus();
            GridDetail.EndEdit();
            GridDetail.Focus();
        }

        /// <summary>
        /// Closes the form and releases its resources; a disposed instance cannot be shown again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Prepares a plain row's numeric cells when any cell of it is entered; table rows are
        /// skipped. A blank mode becomes "2" with min, max and default unlocked. Otherwise the
        /// cells' input length is set from type and mode; a blank type counts as "0".
        /// </summary>
        private void GridDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = GridDetail.CurrentCell.RowIndex;
            // A row whose table flag has no value yet is skipped, because Convert.ToBoolean on the
            // resulting empty string would throw.
            if (GridDetail[3, rowIndex].Value == null ||
                Convert.ToBoolean(GetCellText(GridDetail[3, rowIndex].Value)))
            {
                return;
            }

            string modeText = GetCellText(GridDetail[9, rowIndex].Value);
            if (modeText.Length == 0)
            {
                GridDetail[9, rowIndex].Value = "2";
                GridDetail[10, rowIndex].ReadOnly = false;
                GridDetail[11, rowIndex].ReadOnly = false;
                GridDetail[12, rowIndex].ReadOnly = false;
                GridDetail[10, rowIndex].Style.BackColor = Const.Const.BackColor.Default;
                GridDetail[11, rowIndex].Style.BackColor = Const.Const.BackColor.Default;
                GridDetail[12, rowIndex].Style.BackColor = Const.Const.BackColor.Default;
                return;
            }

            string typeText = GetCellText(GridDetail[7, rowIndex].Value);
            switch (typeText.Length)
            {
                case 0:
                    typeText = "0";
                    break;
            }

            if (!(typeText == "0") && !(typeText == "1"))
            {
                if (!(typeText == "2") && !(typeText == "3"))
                {
                    return;
                }

                switch (modeText)
                {
                    case "0":
                        ((DataGridViewTextBoxCell)GridDetail[10, rowIndex]).MaxInputLength = 32;
                        ((DataGridViewTextBoxCell)GridDetail[11, rowIndex]).MaxInputLength = 32;
                        ((DataGridViewTextBoxCell)GridDetail[12, rowIndex]).MaxInputLength = 32;
                        break;
                    case "1":
                        ((DataGridViewTextBoxCell)GridDetail[10, rowIndex]).MaxInputLength = 12;
                        ((DataGridViewTextBoxCell)GridDetail[11, rowIndex]).MaxInputLength = 12;
                        ((DataGridViewTextBoxCell)GridDetail[12, rowIndex]).MaxInputLength = 12;
                        break;
                    case "2":
                        if (typeText == "0")
                        {
                            ((DataGridViewTextBoxCell)GridDetail[10, rowIndex]).MaxInputLength = 11;
                            ((DataGridViewTextBoxCell)GridDetail[11, rowIndex]).MaxInputLength = 11;
                            ((DataGridViewTextBoxCell)GridDetail[12, rowIndex]).MaxInputLength = 11;
                        }
                        else
                        {
                            ((DataGridViewTextBoxCell)GridDetail[10, rowIndex]).MaxInputLength = 10;
                            ((DataGridViewTextBoxCell)GridDetail[11, rowIndex]).MaxInputLength = 10;
                            ((DataGridViewTextBoxCell)GridDetail[12, rowIndex]).MaxInputLength = 10;
                        }

                        break;
                    case "3":
                        ((DataGridViewTextBoxCell)GridDetail[10, rowIndex]).MaxInputLength = 8;
                        ((DataGridViewTextBoxCell)GridDetail[11, rowIndex]).MaxInputLength = 8;
                        ((DataGridViewTextBoxCell)GridDetail[12, rowIndex]).MaxInputLength = 8;
                        break;
                }
            }
            else
            {
                // Types 0 and 1 (16-bit): 16 binary digits, 4 hexadecimal digits, and in mode "2"
                // five decimal digits, plus one character for the sign of signed type 0, as in
                // -32768.
                switch (modeText)
                {
                    case "0":
                        ((DataGridViewTextBoxCell)GridDetail[10, rowIndex]).MaxInputLength = 16;
                        ((DataGridViewTextBoxCell)GridDetail[11, rowIndex]).MaxInputLength = 16;
                        ((DataGridViewTextBoxCell)GridDetail[12, rowIndex]).MaxInputLength = 16;
                        break;
                    case "1":
                        ((DataGridViewTextBoxCell)GridDetail[10, rowIndex]).MaxInputLength = 6;
                        ((DataGridViewTextBoxCell)GridDetail[11, rowIndex]).MaxInputLength = 6;
                        ((DataGridViewTextBoxCell)GridDetail[12, rowIndex]).MaxInputLength = 6;
                        break;
                    case "2":
                        if (typeText == "0")
                        {
                            ((DataGridViewTextBoxCell)GridDetail[10, rowIndex]).MaxInputLength = 6;
                            ((DataGridViewTextBoxCell)GridDetail[11, rowIndex]).MaxInputLength = 6;
                            ((DataGridViewTextBoxCell)GridDetail[12, rowIndex]).MaxInputLength = 6;
                        }
                        else
                        {
                            ((DataGridViewTextBoxCell)GridDetail[10, rowIndex]).MaxInputLength = 5;
                            ((DataGridViewTextBoxCell)GridDetail[11, rowIndex]).MaxInputLength = 5;
                            ((DataGridViewTextBoxCell)GridDetail[12, rowIndex]).MaxInputLength = 5;
                        }

                        break;
                    case "3":
                        ((DataGridViewTextBoxCell)GridDetail[10, rowIndex]).MaxInputLength = 4;
                        ((DataGridViewTextBoxCell)GridDetail[11, rowIndex]).MaxInputLength = 4;
                        ((DataGridViewTextBoxCell)GridDetail[12, rowIndex]).MaxInputLength = 4;
                        break;
                }
            }
        }

        /// <summary>
        /// Opens ChangeGroupNoForm to copy the current group, then reloads both grids from the
        /// database.
        /// </summary>
        private void toolStripMenuItem_copyTo_Click(object sender, EventArgs e)
        {
            ChangeGroupNoForm changeGroupNoForm = new ChangeGroupNoForm(DataBaseConnecteString, ChangeGroupNoForm.TASK.COPY,
                currentGroupNo);
            changeGroupNoForm.ShowDialog();
            RefreshGroupDataGrid();
        }

        /// <summary>
        /// Opens ChangeGroupNoForm to delete the current group, then reloads. If the group is gone,
        /// SetGroupridData switches currentGroupNo to the first remaining group.
        /// </summary>
        private void toolStripMenuItem_delete_Click(object sender, EventArgs e)
        {
            ChangeGroupNoForm changeGroupNoForm = new ChangeGroupNoForm(DataBaseConnecteString, ChangeGroupNoForm.TASK.DELETE,
                currentGroupNo);
            changeGroupNoForm.ShowDialog();
            RefreshGroupDataGrid();
        }

        /// <summary>
        /// Opens ChangeGroupNoForm to replace the current group, then reloads both grids.
        /// </summary>
        private void toolStripMenuItem_replace_Click(object sender, EventArgs e)
        {
            ChangeGroupNoForm changeGroupNoForm = new ChangeGroupNoForm(DataBaseConnecteString,
                ChangeGroupNoForm.TASK.REPLACE, currentGroupNo);
            changeGroupNoForm.ShowDialog();
            RefreshGroupDataGrid();
        }

        /// <summary>
        /// Reloads the group list, then the parameters of currentGroupNo, which SetGroupridData may
        /// have moved to the first group. Unlike the Activated handler, it does not check for
        /// unsaved edits, so the reload replaces them.
        /// </summary>
        private void RefreshGroupDataGrid()
        {
            GetGroupMaster("");
            if (GridGroup.RowCount > 0)
            {
                strWhere = " where a.GroupNo = " + currentGroupNo;
                GetResourcePar(strWhere);
            }
        }

        /// <summary>
        /// After an editable min, max or default text cell of a mode "2" row is committed, its text
        /// is reformatted with the row's scale through FormartValue, so typed values look like the
        /// values SetParGridData loads.
        /// </summary>
        private void GridDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as MyDataGrid;
            if (dataGridView.CurrentCell.ColumnIndex == 11 || dataGridView.CurrentCell.ColumnIndex == 10 ||
                dataGridView.CurrentCell.ColumnIndex == 12)
            {
                if (!dataGridView.CurrentCell.ReadOnly &&
                    dataGridView.CurrentCell is DataGridViewTextBoxCell &&
                    GetCellText(dataGridView[9, e.RowIndex].Value) == "2")
                {
                    string scaleText = GetCellText(dataGridView[6, e.RowIndex].Value);
                    dataGridView.CurrentCell.Value =
                        CommonUtils.FormartValue(scaleText, dataGridView.CurrentCell.EditedFormattedValue.ToString());
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the context menus and other
        /// components, before the base form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a split container with the group grid and its two GroupEdition
        /// buttons on the left, and the detail grid with its insert, save, import and export
        /// buttons on the right. The seventeen detail columns are added in PARAM_INDEX order, and
        /// the context menus handle row copy and paste and group copy, delete and replace.
        /// GridDetail uses EditOnEnter, so entering a cell opens its editor at once, and the
        /// CellEnter and EditingControlShowing handlers run on plain navigation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterMaster));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.GridGroup = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.colGroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenu_EditGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_copyTo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_replace = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnUp = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnDown = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.GridDetail = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnUpD = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnSave = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnDownD = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnEmport = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnExport = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.contextMenuStrip_copyRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStrip_CopyRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_PasteROw = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.savaFilrDialog = new System.Windows.Forms.SaveFileDialog();
            this.ParDel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ParNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsTable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TableN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Scale = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ParUnit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.WriteMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ParMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParDefault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Accesslvl = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ParOnline = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ReadOnly = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridGroup)).BeginInit();
            this.contextMenu_EditGroup.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDetail)).BeginInit();
            this.panel5.SuspendLayout();
            this.contextMenuStrip_copyRow.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.panel6);
            this.splitContainer1.Panel2.Controls.Add(this.panel5);
            this.splitContainer1.Panel2.Font = null;
            // 
            // panel3
            // 
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = null;
            this.panel3.Controls.Add(this.GridGroup);
            this.panel3.Font = null;
            this.panel3.Name = "panel3";
            // 
            // GridGroup
            // 
            this.GridGroup.AccessibleDescription = null;
            this.GridGroup.AccessibleName = null;
            this.GridGroup.AllowUserToAddRows = false;
            this.GridGroup.AllowUserToDeleteRows = false;
            this.GridGroup.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridGroup, "GridGroup");
            this.GridGroup.BackgroundColor = System.Drawing.Color.FloralWhite;
            this.GridGroup.BackgroundImage = null;
            this.GridGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GridGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGroupNo,
            this.colGroupName,
            this.Column2,
            this.Column3});
            this.GridGroup.ContextMenuStrip = this.contextMenu_EditGroup;
            this.GridGroup.Font = null;
            this.GridGroup.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.GridGroup.Name = "GridGroup";
            this.GridGroup.RowHeadersVisible = false;
            this.GridGroup.RowHeaderVisbleNumber = true;
            this.GridGroup.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.GridGroup.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.GridGroup.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.GridGroup.RowTemplate.Height = 20;
            this.GridGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridGroup.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridGroup_CellDoubleClick);
            this.GridGroup.SelectionChanged += new System.EventHandler(this.GridGroup_SelectionChanged);
            // 
            // colGroupNo
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colGroupNo.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.colGroupNo, "colGroupNo");
            this.colGroupNo.Name = "colGroupNo";
            this.colGroupNo.ReadOnly = true;
            this.colGroupNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGroupName
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colGroupName.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colGroupName, "colGroupName");
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.ReadOnly = true;
            this.colGroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // contextMenu_EditGroup
            // 
            this.contextMenu_EditGroup.AccessibleDescription = null;
            this.contextMenu_EditGroup.AccessibleName = null;
            resources.ApplyResources(this.contextMenu_EditGroup, "contextMenu_EditGroup");
            this.contextMenu_EditGroup.BackgroundImage = null;
            this.contextMenu_EditGroup.Font = null;
            this.contextMenu_EditGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_copyTo,
            this.toolStripMenuItem_delete,
            this.toolStripMenuItem_replace});
            this.contextMenu_EditGroup.Name = "contextMenu_CopyGroupInfo";
            // 
            // toolStripMenuItem_copyTo
            // 
            this.toolStripMenuItem_copyTo.AccessibleDescription = null;
            this.toolStripMenuItem_copyTo.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem_copyTo, "toolStripMenuItem_copyTo");
            this.toolStripMenuItem_copyTo.BackgroundImage = null;
            this.toolStripMenuItem_copyTo.Name = "toolStripMenuItem_copyTo";
            this.toolStripMenuItem_copyTo.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem_copyTo.Click += new System.EventHandler(this.toolStripMenuItem_copyTo_Click);
            // 
            // toolStripMenuItem_delete
            // 
            this.toolStripMenuItem_delete.AccessibleDescription = null;
            this.toolStripMenuItem_delete.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem_delete, "toolStripMenuItem_delete");
            this.toolStripMenuItem_delete.BackgroundImage = null;
            this.toolStripMenuItem_delete.Name = "toolStripMenuItem_delete";
            this.toolStripMenuItem_delete.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem_delete.Click += new System.EventHandler(this.toolStripMenuItem_delete_Click);
            // 
            // toolStripMenuItem_replace
            // 
            this.toolStripMenuItem_replace.AccessibleDescription = null;
            this.toolStripMenuItem_replace.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem_replace, "toolStripMenuItem_replace");
            this.toolStripMenuItem_replace.BackgroundImage = null;
            this.toolStripMenuItem_replace.Name = "toolStripMenuItem_replace";
            this.toolStripMenuItem_replace.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem_replace.Click += new System.EventHandler(this.toolStripMenuItem_replace_Click);
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.btnUp);
            this.panel2.Controls.Add(this.btnDown);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // btnUp
            // 
            this.btnUp.AccessibleDescription = null;
            this.btnUp.AccessibleName = null;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Font = null;
            this.btnUp.IsCanDraw = false;
            this.btnUp.Led = null;
            this.btnUp.Name = "btnUp";
            this.btnUp.Par = null;
            this.btnUp.POint = new System.Drawing.Point(0, 0);
            this.btnUp.ToolTipString = "Insert a Line [UP]";
            this.btnUp.ToolTipString_CN = "向上插入一行";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.WhetherSelected = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.AccessibleDescription = null;
            this.btnDown.AccessibleName = null;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Font = null;
            this.btnDown.IsCanDraw = false;
            this.btnDown.Led = null;
            this.btnDown.Name = "btnDown";
            this.btnDown.Par = null;
            this.btnDown.POint = new System.Drawing.Point(0, 0);
            this.btnDown.ToolTipString = "Insert a Line [DN]";
            this.btnDown.ToolTipString_CN = "向下插入一行";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.WhetherSelected = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // panel6
            // 
            this.panel6.AccessibleDescription = null;
            this.panel6.AccessibleName = null;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackgroundImage = null;
            this.panel6.Controls.Add(this.GridDetail);
            this.panel6.Font = null;
            this.panel6.Name = "panel6";
            // 
            // GridDetail
            // 
            this.GridDetail.AccessibleDescription = null;
            this.GridDetail.AccessibleName = null;
            this.GridDetail.AllowUserToAddRows = false;
            this.GridDetail.AllowUserToDeleteRows = false;
            this.GridDetail.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridDetail, "GridDetail");
            this.GridDetail.BackgroundColor = System.Drawing.Color.FloralWhite;
            this.GridDetail.BackgroundImage = null;
            this.GridDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.GridDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ParDel,
            this.ParNo,
            this.ParName,
            this.IsTable,
            this.TableN,
            this.Column1,
            this.col_Scale,
            this.Type,
            this.ParUnit,
            this.WriteMode,
            this.ParMin,
            this.ParMax,
            this.ParDefault,
            this.Accesslvl,
            this.ParOnline,
            this.ReadOnly,
            this.Seq});
            this.GridDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridDetail.ContextMenuStrip = this.contextMenuStrip_copyRow;
            this.GridDetail.Font = null;
            this.GridDetail.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.GridDetail.Name = "GridDetail";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.LightPink;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.GridDetail.RowHeaderVisbleNumber = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.GridDetail.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.GridDetail.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.GridDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.GridDetail.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.GridDetail.RowTemplate.Height = 20;
            this.GridDetail.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.GridDetail_CellValidating);
            this.GridDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDetail_CellEndEdit);
            this.GridDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDetail_CellEnter);
            this.GridDetail.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridDetail_RowHeaderMouseClick);
            this.GridDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDetail_CellContentClick);
            // 
            // panel5
            // 
            this.panel5.AccessibleDescription = null;
            this.panel5.AccessibleName = null;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackgroundImage = null;
            this.panel5.Controls.Add(this.btnUpD);
            this.panel5.Controls.Add(this.btnSave);
            this.panel5.Controls.Add(this.btnDownD);
            this.panel5.Controls.Add(this.btnEmport);
            this.panel5.Controls.Add(this.btnExport);
            this.panel5.Font = null;
            this.panel5.Name = "panel5";
            // 
            // btnUpD
            // 
            this.btnUpD.AccessibleDescription = null;
            this.btnUpD.AccessibleName = null;
            resources.ApplyResources(this.btnUpD, "btnUpD");
            this.btnUpD.Font = null;
            this.btnUpD.IsCanDraw = false;
            this.btnUpD.Led = null;
            this.btnUpD.Name = "btnUpD";
            this.btnUpD.Par = null;
            this.btnUpD.POint = new System.Drawing.Point(0, 0);
            this.btnUpD.ToolTipString = "Insert a Line [UP]";
            this.btnUpD.ToolTipString_CN = "向上插入一行";
            this.btnUpD.UseVisualStyleBackColor = true;
            this.btnUpD.WhetherSelected = false;
            this.btnUpD.Click += new System.EventHandler(this.btnUpD_Click);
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
            this.btnSave.POint = new System.Drawing.Point(0, 0);
            this.btnSave.ToolTipString = "Save";
            this.btnSave.ToolTipString_CN = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.WhetherSelected = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDownD
            // 
            this.btnDownD.AccessibleDescription = null;
            this.btnDownD.AccessibleName = null;
            resources.ApplyResources(this.btnDownD, "btnDownD");
            this.btnDownD.Font = null;
            this.btnDownD.IsCanDraw = false;
            this.btnDownD.Led = null;
            this.btnDownD.Name = "btnDownD";
            this.btnDownD.Par = null;
            this.btnDownD.POint = new System.Drawing.Point(0, 0);
            this.btnDownD.ToolTipString = "Insert a Line [DN]";
            this.btnDownD.ToolTipString_CN = "向下插入一行";
            this.btnDownD.UseVisualStyleBackColor = true;
            this.btnDownD.WhetherSelected = false;
            this.btnDownD.Click += new System.EventHandler(this.btnDownD_Click);
            // 
            // btnEmport
            // 
            this.btnEmport.AccessibleDescription = null;
            this.btnEmport.AccessibleName = null;
            resources.ApplyResources(this.btnEmport, "btnEmport");
            this.btnEmport.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.import_excel;
            this.btnEmport.Font = null;
            this.btnEmport.IsCanDraw = false;
            this.btnEmport.Led = null;
            this.btnEmport.Name = "btnEmport";
            this.btnEmport.Par = null;
            this.btnEmport.POint = new System.Drawing.Point(0, 0);
            this.btnEmport.ToolTipString = "Import Excel";
            this.btnEmport.ToolTipString_CN = null;
            this.btnEmport.UseVisualStyleBackColor = true;
            this.btnEmport.WhetherSelected = false;
            this.btnEmport.Click += new System.EventHandler(this.btnEmport_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleDescription = null;
            this.btnExport.AccessibleName = null;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.export_excel;
            this.btnExport.Font = null;
            this.btnExport.IsCanDraw = false;
            this.btnExport.Led = null;
            this.btnExport.Name = "btnExport";
            this.btnExport.Par = null;
            this.btnExport.POint = new System.Drawing.Point(0, 0);
            this.btnExport.ToolTipString = "Export Excel";
            this.btnExport.ToolTipString_CN = null;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.WhetherSelected = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // contextMenuStrip_copyRow
            // 
            this.contextMenuStrip_copyRow.AccessibleDescription = null;
            this.contextMenuStrip_copyRow.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip_copyRow, "contextMenuStrip_copyRow");
            this.contextMenuStrip_copyRow.BackgroundImage = null;
            this.contextMenuStrip_copyRow.Font = null;
            this.contextMenuStrip_copyRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_CopyRow,
            this.toolStrip_PasteROw});
            this.contextMenuStrip_copyRow.Name = "contextMenuStrip1";
            this.contextMenuStrip_copyRow.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStrip_CopyRow
            // 
            this.toolStrip_CopyRow.AccessibleDescription = null;
            this.toolStrip_CopyRow.AccessibleName = null;
            resources.ApplyResources(this.toolStrip_CopyRow, "toolStrip_CopyRow");
            this.toolStrip_CopyRow.BackgroundImage = null;
            this.toolStrip_CopyRow.Name = "toolStrip_CopyRow";
            this.toolStrip_CopyRow.ShortcutKeyDisplayString = null;
            this.toolStrip_CopyRow.Click += new System.EventHandler(this.toolStrip_CopyRow_Click);
            // 
            // toolStrip_PasteROw
            // 
            this.toolStrip_PasteROw.AccessibleDescription = null;
            this.toolStrip_PasteROw.AccessibleName = null;
            resources.ApplyResources(this.toolStrip_PasteROw, "toolStrip_PasteROw");
            this.toolStrip_PasteROw.BackgroundImage = null;
            this.toolStrip_PasteROw.Name = "toolStrip_PasteROw";
            this.toolStrip_PasteROw.ShortcutKeyDisplayString = null;
            this.toolStrip_PasteROw.Click += new System.EventHandler(this.toolStrip_PasteROw_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackgroundImage = null;
            this.panel4.Controls.Add(this.splitContainer1);
            this.panel4.Font = null;
            this.panel4.Name = "panel4";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // savaFilrDialog
            // 
            resources.ApplyResources(this.savaFilrDialog, "savaFilrDialog");
            // 
            // ParDel
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.NullValue = false;
            this.ParDel.DefaultCellStyle = dataGridViewCellStyle7;
            this.ParDel.Frozen = true;
            resources.ApplyResources(this.ParDel, "ParDel");
            this.ParDel.Name = "ParDel";
            // 
            // ParNo
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ParNo.DefaultCellStyle = dataGridViewCellStyle8;
            this.ParNo.Frozen = true;
            resources.ApplyResources(this.ParNo, "ParNo");
            this.ParNo.Name = "ParNo";
            this.ParNo.ReadOnly = true;
            this.ParNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParName
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            this.ParName.DefaultCellStyle = dataGridViewCellStyle9;
            this.ParName.Frozen = true;
            resources.ApplyResources(this.ParName, "ParName");
            this.ParName.MaxInputLength = 200;
            this.ParName.Name = "ParName";
            this.ParName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IsTable
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.NullValue = false;
            this.IsTable.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.IsTable, "IsTable");
            this.IsTable.Name = "IsTable";
            // 
            // TableN
            // 
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TableN.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.TableN, "TableN");
            this.TableN.Name = "TableN";
            this.TableN.ReadOnly = true;
            this.TableN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // col_Scale
            // 
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            this.col_Scale.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.col_Scale, "col_Scale");
            this.col_Scale.Name = "col_Scale";
            this.col_Scale.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Type
            // 
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            this.Type.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ParUnit
            // 
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            this.ParUnit.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.ParUnit, "ParUnit");
            this.ParUnit.Name = "ParUnit";
            this.ParUnit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // WriteMode
            // 
            resources.ApplyResources(this.WriteMode, "WriteMode");
            this.WriteMode.Name = "WriteMode";
            // 
            // ParMin
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            this.ParMin.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.ParMin, "ParMin");
            this.ParMin.Name = "ParMin";
            this.ParMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParMax
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.White;
            this.ParMax.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.ParMax, "ParMax");
            this.ParMax.Name = "ParMax";
            this.ParMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParDefault
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            this.ParDefault.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.ParDefault, "ParDefault");
            this.ParDefault.Name = "ParDefault";
            this.ParDefault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Accesslvl
            // 
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
            this.Accesslvl.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.Accesslvl, "Accesslvl");
            this.Accesslvl.Name = "Accesslvl";
            this.Accesslvl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ParOnline
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle19.NullValue = false;
            this.ParOnline.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.ParOnline, "ParOnline");
            this.ParOnline.Name = "ParOnline";
            this.ParOnline.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ReadOnly
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.NullValue = false;
            this.ReadOnly.DefaultCellStyle = dataGridViewCellStyle20;
            this.ReadOnly.FillWeight = 105F;
            resources.ApplyResources(this.ReadOnly, "ReadOnly");
            this.ReadOnly.Name = "ReadOnly";
            this.ReadOnly.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Seq
            // 
            resources.ApplyResources(this.Seq, "Seq");
            this.Seq.Name = "Seq";
            // 
            // ParameterMaster
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.Name = "ParameterMaster";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Activated += new System.EventHandler(this.ParameterMaster_Activated);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridGroup)).EndInit();
            this.contextMenu_EditGroup.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridDetail)).EndInit();
            this.panel5.ResumeLayout(false);
            this.contextMenuStrip_copyRow.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
