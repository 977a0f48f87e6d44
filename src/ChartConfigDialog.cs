/*
 * Dialog for configuring eight chart trace channels: each row shows a channel's linked parameter,
 * div, offset, binary-trace choice, colours and identifiers. On load it queries the group-49
 * parameters from the database, fills the grid and the per-row metadata in DParameter, and takes
 * the starting values either from the query (when the saved-settings file is missing) or from the
 * caller's table. Save copies the grid back into that table, writes the table to an XML file and
 * sends the values to the device over the owner form's serial link as CRC-framed write commands,
 * then sends one fixed command if that succeeds. A background read requests the group from the
 * device and refreshes the grid from the latest samples in the shared sample dictionary. Key
 * presses and cell validation in the div and offset columns use DParameter's type, scale, mode and
 * range for that row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Zalvalix.MelveTec.Software.DriveScan.Properties;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using System.Data;
using System.IO;
using System.Data.OleDb;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class ChartConfigDialog : DialogBaseForm
    {
        /// <summary>
        /// 枚举,GRID列名称
        /// </summary>
        public enum GRID_INDEX : int
        {
            /// <summary>
            /// The grid's columns must sit in this order. The casts give DIV = 2 and OFFSET = 3,
            /// which match the literal 2 and 3 checked in the key handler and in validation.
            /// WriteToInv's k+1 mapping also relies on this order, pairing each row's four
            /// parameters with LINK through BINARY_TRACE (columns 1 to 4).
            /// </summary>
            NAME,
            LINK,
            DIV,
            OFFSET,
            BINARY_TRACE,
            LINE_COLOR,
            FONT_COLOR,
            PARNO,
            GROUPNO,
            NAME_S,
            TYPE,
            SCALE,
            MODE,
        }
        /// <summary>
        /// Per-channel settings table handed in by reference. The dialog reads Color, Font, ParNo,
        /// GroupNo, ParName, Load, Div, Offset and Binary_trace from rows 0 to 7. It writes edits
        /// back into the same object the caller holds, so saved changes are visible to the caller.
        /// </summary>
        DataTable dtParameter;
        /// <summary>
        /// Owner form used for serial writes, the Modbus address, the CRC table and the response
        /// status. Only the four-argument constructor sets it, so the refresh and save paths need
        /// that constructor.
        /// </summary>
        MmainForm mainForm;
        /// <summary>
        /// Backs BChange. It is set true when Save starts and reset to false when a link value
        /// fails its check or saving throws.
        /// </summary>
        bool bChange = false;
        /// <summary>
        /// Set in FormClosing and polled by the background read, so the read stops touching the
        /// grid once the dialog is closing.
        /// </summary>
        bool isClosed = false;
        /// <summary>
        /// Sample store keyed by device address, then by parameter name, holding a list of values;
        /// the grid shows the last value of each list. It is the same dictionary object the caller
        /// passed, so the Clear in the background read also empties the caller's copy.
        /// </summary>
        Dictionary<string, Dictionary<String, List<double>>> AllWaveData_ListChar;
        /// <summary>
        /// Per-row parameter metadata filled in SetParGridData: row index, then ParNo, then a list
        /// in the order type, scale, Mode, min_v, max_v, istable, table_no. Readers index the list
        /// by those positions (for example [2] is Mode and [4] is max_v), so the Add order must not
        /// change.
        /// </summary>
        Dictionary<int, Dictionary<string, List<String>>> DParameter = new Dictionary<int, Dictionary<string, List<String>>>();
        /// <summary>
        /// The existence of this file decides first-run behaviour in SetParGridData, and Save
        /// writes the parameter table to it as XML.
        /// </summary>
        string strWaveFormTrace_Grid1 = Application.StartupPath + "\\sharedLocalData\\WaveFormTrace_Grid1.data";
        string strWaveFormTrace_Grid2 = Application.StartupPath + "\\sharedLocalData\\WaveFormTrace_Grid2.data";
        string strWaveFormTrace_Grid3 = Application.StartupPath + "\\sharedLocalData\\WaveFormTrace_Grid3.data";
        string strWaveFormTrace_Grid4 = Application.StartupPath + "\\sharedLocalData\\WaveFormTrace_Grid4.data";
        /// <summary>
        /// Tells the caller whether the last Save went through; see bChange for when it is set and
        /// reset.
        /// </summary>
        public bool BChange
        {
            get { return bChange; }
            set { bChange = value; }
        }
        public ChartConfigDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the dialog without an owner form or sample dictionary, so mainForm and
        /// AllWaveData_ListChar stay null. The refresh and save paths that use them require the
        /// four-argument constructor.
        /// </summary>
        public ChartConfigDialog(ref DataTable _dtParameter,string strDataBase)
        {
            InitializeComponent();
            dtParameter = _dtParameter;
            DataBaseConnecteString = strDataBase;
        }
        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        public ChartConfigDialog(ref DataTable _dtParameter,string strDataBase,MmainForm MainForm,Dictionary<string, Dictionary<String, List<double>>> AllWaveData_List)
        {
            // Keeps references to the caller's table, owner form and sample dictionary rather than
            // copies. Edits made here and the Clear in the background read therefore act on the
            // caller's objects.
            InitializeComponent();
            dtParameter = _dtParameter;
            DataBaseConnecteString = strDataBase;
            mainForm = MainForm;
            AllWaveData_ListChar = AllWaveData_List;
        }
        private void ChartConfigDialog_Load(object sender, EventArgs e)
        {
            // Loads the group-49 parameters that are not read-only. The result feeds
            // SetParGridData, which expects its rows in GroupNo, ParNo order at fixed offsets.
            GetResourcePar(" where a.GroupNo = 49  and readonly = false");
            // Hooked only after the grid is filled, so that each edited text cell's editor gets a
            // KeyDown handler from the base form.
            grid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvDetails_EditingControlShowing);
        }

        /// <summary>
        /// Runs each time a cell enters edit mode. Only text-box editors are captured, so combo
        /// columns get no extra key handling.
        /// </summary>
        void dgvDetails_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //获得Grid当前编辑单元格
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // Stored in the inherited EditingControl field for the base form's key handling.
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        /// <summary>
        /// Passes key presses in the DIV and OFFSET columns to CommonUtils.GridKeyPress, together
        /// with that cell's type, scale and mode. These are looked up in DParameter under a key
        /// derived from the row: row 3 looks up "9919" in the DIV column and "9935" in the OFFSET
        /// column. That key must exist for the row, as added from the query result.
        /// </summary>
        protected override void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            MyDataGrid grdSource = grid;
            int icurrentRow = 0;
            string strValue = "9916";
            if (grid.CurrentCell.ColumnIndex == 2 || grid.CurrentCell.ColumnIndex == 3)
            {
                int iRow = grid.CurrentCell.RowIndex;
                if (grid.CurrentCell.ColumnIndex == 2)
                {
                    icurrentRow = 9916 + iRow;
                    strValue = icurrentRow.ToString();
                }
                if (grid.CurrentCell.ColumnIndex == 3)
                {
                    icurrentRow = 9932 + iRow;
                    strValue = icurrentRow.ToString();
                }
                // List positions follow the Add order in SetParGridData: [0] type, [1] scale, [2]
                // Mode.
                string strType = DParameter[iRow][strValue][0];
                string strMode = DParameter[iRow][strValue][2];
                string strScale = DParameter[iRow][strValue][1];
                CommonUtils.GridKeyPress(e, strScale, strMode, strType, grdSource, (DataGridViewTextBoxEditingControl)sender);
            }
        }

        /// <summary>
        /// 通过参数将数据库DATABASE中的参数表中的数据读出来
        /// </summary>
        /// <param name="strWhere"></param>
        private void GetResourcePar(String strWhere)
        {
            // Builds the localized parameter query, restores the saved chart line width into the
            // combo box, reads the rows matching strWhere and hands them to SetParGridData.
            DataTable dtparameter1 = new DataTable();
            HiConnection conn = new HiConnection();
            OleDbConnection db = conn.GetConnection(DataBaseConnecteString);
            HIOleDBAdapter adap = new HIOleDBAdapter(db);
            string strDisplayField;
            // A Chinese UI picks the _cn name columns; every other language setting uses the plain
            // name columns. The joins are the same either way.
            if (Properties.Settings.Default.language == "zh-CHS")
            {
                // Each left outer join adds a display name from TableDetail for one coded column
                // (scale, type, unit, mode, access level). Parameters with no matching detail row
                // still come back, with null names.
                strDisplayField = " select a.Seq,a.ParNo,a.ParName_cn,a.GroupNo,b.GroupName_cn,a.Load,a.istable,a.table_no,h.name_cn as table_name,a.scale,c.name_cn as scale_n,a.type,d.name_cn as type_n,a.Unit,e.name_cn as unit_n,a.Mode,j.name_cn as mode_n,a.min_v,a.max_v,a.Default_v,f.name_cn as Default_n,a.Online,a.ReadOnly,a.BaseParNo,a.AccessLvl,g.name_cn as AccessLvl_n,a.UpdateTime  from  ((((((((" +
                " ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo) " +
                "  left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1  where  (table_no = 101)) c on a.scale = c.item_no " +
                " ) left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1  where  (table_no = 102)) d on a.type = d.item_no " +
                " ) left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1  where  (table_no = 100)) e on a.unit = e.item_no " +
                " ) left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1  where  (table_no = 200)) j on a.mode = j.item_no " +
                " ) left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1  where  (table_no = 103)) g on a.AccessLvl = g.item_no) " +
                " left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no " +
                " ) left outer join TableMst h on a.table_no = h.table_no) ";
            }
            else 
            {
                strDisplayField = " select a.Seq,a.ParNo,a.ParName,a.GroupNo,b.GroupName,a.Load,a.istable,a.table_no,h.name as table_name,a.scale,c.name as scale_n,a.type,d.name as type_n,a.Unit,e.name as unit_n,a.Mode,j.name as mode_n,a.min_v,a.max_v,a.Default_v,f.name as Default_n,a.Online,a.ReadOnly,a.BaseParNo,a.AccessLvl,g.name as AccessLvl_n,a.UpdateTime  from  ((((((((" +
                " ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo) " +
                "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1  where  (table_no = 101)) c on a.scale = c.item_no " +
                " ) left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1  where  (table_no = 102)) d on a.type = d.item_no " +
                " ) left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1  where  (table_no = 100)) e on a.unit = e.item_no " +
                " ) left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1  where  (table_no = 200)) j on a.mode = j.item_no " +
                " ) left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1  where  (table_no = 103)) g on a.AccessLvl = g.item_no) " +
                " left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no " +
                " ) left outer join TableMst h on a.table_no = h.table_no) ";
            }
            dtparameter1.Clear();
            String strLineWidth = "";
            // The line width comes from the TRACE_CONFIG section of the INI file. A missing file
            // or an empty entry falls back to the second combo item (index 1).
            INIClass ini = new INIClass(CommonUtils.Get_INI_FileName());
            if (ini.ExistINIFile() == true)
            {
                strLineWidth = ini.IniReadValue("TRACE_CONFIG", "chartLineWidth");
            }
            if (strLineWidth.Length == 0)
            {
                cmbCharLineWitdh.SelectedIndex = 1;
            }
            else
            {
                cmbCharLineWitdh.SelectedItem = strLineWidth;

            }
            // The GroupNo, ParNo order matters, because SetParGridData picks rows by position (i,
            // i+16, i+32, i+51), not by ParNo.
            dtparameter1 = adap.Select(strDisplayField,strWhere," order by a.GroupNo, a.ParNo");
            // The connection is closed only after a successful Select; an exception from the query
            // skips this line.
            db.Close();
            SetParGridData(dtparameter1);
        }




        /// <summary>
        /// Fills the eight channel rows of the grid and DParameter from the query result and the
        /// caller's table. For channel i it uses query rows i (link), i+16 (div), i+32 (offset) and
        /// i+51 (binary trace), so the result needs at least 59 rows. Any exception, such as a
        /// short result or a duplicate ParNo within one row, ends the filling in the empty catch
        /// and leaves the remaining rows as they are.
        /// </summary>
        private void SetParGridData(DataTable dtparameter_DB)
        {
            #region//获取文件列表
            // A missing saved-settings file marks the first run: the file is created empty, and
            // div, offset and binary-trace values come from the query's Load column rather than
            // the caller's table. Later openings find the file and use the table instead.
            bool bIsExists = true;
            if (!File.Exists(strWaveFormTrace_Grid1))
            {
                bIsExists = false;
                // The using block disposes the stream at once, so the empty file isn't held open.
                using (File.Create(strWaveFormTrace_Grid1))
                {
                    //do nothing here;
                }
            }
            #endregion

            try
            {
                // Caches one option table per table_no, so each distinct code list is queried once
                // across all channels.
                Dictionary<string, DataTable> dicSource = new Dictionary<string, DataTable>();
                // The channel count is fixed at eight, matching the eight channel names below and
                // the eight-pass loops in SetParGridDataFromINV and WriteToInv.
                int dgvRows = 8;
                #region//通道内容设置
                //通道内容设置
                grid.Rows.Clear();
                grid.EndEdit();
                if (dgvRows == 0)
                    return;
                grid.Rows.Add(dgvRows);
                DataGridViewRow newRow;
                string strTableNo = "";
                dicSource.Clear();
                DataTable tempsource;
                DataGridViewComboBoxCell cboCell;
                string strFun_Type = "", strFun_Scale = "", strFun_Mode = "";
                string[] arrCHOrCN = new string[] { "CH1", "CH2", "CH3", "CH4", "CH5", "CH6", "CH7", "CH8" };
                string[] arrCN = new string[] { "通道1", "通道2", "通道3", "通道4", "通道5", "通道6", "通道7", "通道8" };
                string[] ChannalNameAr;
                // Channel labels follow the UI language; both arrays need dgvRows entries.
                if (Properties.Settings.Default.language == "zh-CHS")
                {
                    ChannalNameAr = arrCN;
                }
                else
                {
                    ChannalNameAr = arrCHOrCN;
                }
                for (int i = 0; i < dgvRows; i++)
                {
                    newRow = grid.Rows[i];
                    // DParameter gets one entry per row through Add, so it must be empty when this
                    // runs.
                    DParameter.Add(i,new Dictionary<string,List<string>>());
                    //添加通道名称
                    newRow.Cells[(int)GRID_INDEX.NAME].Value = ChannalNameAr[i];
                    //添加链接内容
                    strTableNo = dtparameter_DB.Rows[i]["table_no"].ToString();
                    if (!dicSource.Keys.Contains(strTableNo))
                    {
                        DataTable dt = DBUtils.GetTableList(DataBaseConnecteString, strTableNo);

                        dicSource.Add(strTableNo, dt);
                    }
                    // Each combo cell gets its own copy of the cached table's rows, built from a
                    // schema clone plus ItemArray copies.
                    tempsource = dicSource[strTableNo].Clone();
                    foreach (DataRow dr in dicSource[strTableNo].Rows)
                    {
                        tempsource.Rows.Add(dr.ItemArray);
                    }
                    cboCell = new DataGridViewComboBoxCell();
                    cboCell.Style.ForeColor = Color.Blue;
                    if (Properties.Settings.Default.language == "zh-CHS")
                    {
                        cboCell.DataSource = ComboBind(tempsource, "item_no", "name_cn");
                    }
                    else
                    {
                        cboCell.DataSource = ComboBind(tempsource, "item_no", "name");
                    }
                    // ComboBind's output has the columns value and name, which these two members
                    // point at. The cell's Value is therefore the item_no text.
                    cboCell.ValueMember = "value";
                    cboCell.DisplayMember = "name";
                    // The saved Load is applied only when it is non-empty and present among the
                    // options. The filter text is item_no = <Load>, so a Load of 5 matches the
                    // option whose item_no is 5; otherwise the cell stays empty.
                    if (dtParameter.Rows[i]["Load"].ToString() != "" && tempsource.Select("item_no =" + dtParameter.Rows[i]["Load"].ToString()).Length > 0)
                    {
                        cboCell.Value = dtParameter.Rows[i]["Load"].ToString();
                    }
                    grid.Rows[i].Cells[(int)GRID_INDEX.LINK] = cboCell;

                    // The link parameter (query row i) is the row's first entry, which WriteToInv
                    // pairs with the LINK column.
                    DParameter[i].Add(dtparameter_DB.Rows[i]["ParNo"].ToString(), new List<String>());
                    DParameter[i][dtparameter_DB.Rows[i]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i]["type"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i]["scale"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i]["Mode"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i]["min_v"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i]["max_v"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i]["istable"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i]["table_no"].ToString());

                    //添加DIV的开始
                    strFun_Mode = dtparameter_DB.Rows[i + 16]["Mode"].ToString();
                    // Query row i+16 holds channel i's div parameter; its Mode and Type drive the
                    // value conversion.
                    strFun_Type = dtparameter_DB.Rows[i + 16]["Type"].ToString();

                    //通道DIV数值转换(如果是初次启动，直接从INV里面去，如果不是初次启动，，则从材料库数据中取数据)
                    if (!bIsExists)
                    {
                        // First run: the query's Load is converted with NumberInvertor for this
                        // mode and type, then formatted by the row's scale. The result is written
                        // to both the caller's table and the grid so they agree.
                        strFun_Scale = dtparameter_DB.Rows[i + 16]["Load"].ToString();
                        CommonUtils.NumberInvertor(ref strFun_Scale, strFun_Mode, strFun_Type);
                        dtParameter.Rows[i]["Div"] = CommonUtils.FormartValue(dtparameter_DB.Rows[i + 16]["scale"].ToString(), strFun_Scale);
                        newRow.Cells[(int)GRID_INDEX.DIV].Value = CommonUtils.FormartValue(dtparameter_DB.Rows[i + 16]["scale"].ToString(), strFun_Scale);
                    }
                    else
                    {
                        // Later runs show the Div already stored in the caller's table, which Save
                        // keeps in step with the XML file.
                        strFun_Scale = dtParameter.Rows[i]["Div"].ToString();
                        newRow.Cells[(int)GRID_INDEX.DIV].Value = strFun_Scale;
                        dtParameter.Rows[i]["Div"] = strFun_Scale;
                    }

                    // Added second, so WriteToInv pairs it with the DIV column (k = 1 gives column
                    // 2).
                    DParameter[i].Add(dtparameter_DB.Rows[i + 16]["ParNo"].ToString(), new List<String>());
                    DParameter[i][dtparameter_DB.Rows[i + 16]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 16]["type"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 16]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 16]["scale"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 16]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 16]["Mode"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 16]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 16]["min_v"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 16]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 16]["max_v"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 16]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 16]["istable"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 16]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 16]["table_no"].ToString());

                    //添加DIV的结束

                    //添加偏移的开始
                    strFun_Mode = dtparameter_DB.Rows[i + 32]["Mode"].ToString();
                    // The offset follows the same pattern, taken from query row i+32.
                    strFun_Type = dtparameter_DB.Rows[i + 32]["Type"].ToString();

                    //通道偏移数值转换(如果是初次启动，直接从INV里面去，如果不是初次启动，，则从材料库数据中取数据)
                    if (!bIsExists)
                    {
                        strFun_Scale = dtparameter_DB.Rows[i + 32]["Load"].ToString();
                        CommonUtils.NumberInvertor(ref strFun_Scale, strFun_Mode, strFun_Type);
                        dtParameter.Rows[i]["Offset"] = CommonUtils.FormartValue(dtparameter_DB.Rows[i + 32]["scale"].ToString(), strFun_Scale);
                        newRow.Cells[(int)GRID_INDEX.OFFSET].Value = CommonUtils.FormartValue(dtparameter_DB.Rows[i + 32]["scale"].ToString(), strFun_Scale);
                    }
                    else
                    {
                        strFun_Scale = dtParameter.Rows[i]["Offset"].ToString();
                        newRow.Cells[(int)GRID_INDEX.OFFSET].Value = strFun_Scale;
                        dtParameter.Rows[i]["Offset"] = strFun_Scale;
                    }
                    // Third entry, paired with the OFFSET column.
                    DParameter[i].Add(dtparameter_DB.Rows[i + 32]["ParNo"].ToString(), new List<String>());
                    DParameter[i][dtparameter_DB.Rows[i + 32]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 32]["type"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 32]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 32]["scale"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 32]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 32]["Mode"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 32]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 32]["min_v"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 32]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 32]["max_v"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 32]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 32]["istable"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 32]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 32]["table_no"].ToString());

                    //添加二进制的开始
                    strTableNo = dtparameter_DB.Rows[i + 51]["table_no"].ToString();
                    #region//判断为了解决 综合里面使用二进制 因为没对生获的二进制选项判断赋值 造成 FCD专用里面的变量 指向不明的故障！
                    // The binary-trace options come from query row i+51's table_no and are cached
                    // like the link options.
                    if (!dicSource.Keys.Contains(strTableNo))
                    {
                        DataTable dt = DBUtils.GetTableList(DataBaseConnecteString, strTableNo);

                        dicSource.Add(strTableNo, dt);
                    }
                    tempsource = dicSource[strTableNo].Clone();
                    foreach (DataRow dr in dicSource[strTableNo].Rows)
                    {
                        tempsource.Rows.Add(dr.ItemArray);
                    }
                    #endregion
                    cboCell = new DataGridViewComboBoxCell();
                    cboCell.Style.ForeColor = Color.Blue;
                    if (Properties.Settings.Default.language == "zh-CHS")
                    {
                        cboCell.DataSource = ComboBind(tempsource, "item_no", "name_cn");
                    }
                    else
                    {
                        cboCell.DataSource = ComboBind(tempsource, "item_no", "name");
                    }
                    cboCell.ValueMember = "value";
                    cboCell.DisplayMember = "name";

                    #region//判断是否初次启动
                    // On later runs the stored Binary_trace is selected when it is one of the
                    // options. On the first run the query's Load for row i+51 is used instead,
                    // with the same non-empty and membership checks.
                    if (bIsExists)
                    {
                        if (dtParameter.Rows[i]["Binary_trace"].ToString() != "" && tempsource.Select("item_no =" + dtParameter.Rows[i]["Binary_trace"].ToString()).Length > 0)
                        {
                            cboCell.Value = dtParameter.Rows[i]["Binary_trace"].ToString();
                            dtParameter.Rows[i]["Binary_trace"]= dtParameter.Rows[i]["Binary_trace"].ToString();
                        }
                    }
                    else
                    {
                        if (dtparameter_DB.Rows[i+51]["Load"].ToString() != "" && tempsource.Select("item_no =" + dtparameter_DB.Rows[i + 51]["Load"].ToString()).Length > 0)
                        {
                            cboCell.Value = dtparameter_DB.Rows[i + 51]["Load"].ToString();
                        }
                    }

                    grid.Rows[i].Cells[(int)GRID_INDEX.BINARY_TRACE] = cboCell;

                    // Fourth entry, paired with the BINARY_TRACE column (column 4) in WriteToInv.
                    DParameter[i].Add(dtparameter_DB.Rows[i + 51]["ParNo"].ToString(), new List<String>());
                    DParameter[i][dtparameter_DB.Rows[i + 51]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 51]["type"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 51]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 51]["scale"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 51]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 51]["Mode"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 51]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 51]["min_v"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 51]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 51]["max_v"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 51]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 51]["istable"].ToString());
                    DParameter[i][dtparameter_DB.Rows[i + 51]["ParNo"].ToString()].Add(dtparameter_DB.Rows[i + 51]["table_no"].ToString());
                    //添加二进制的结束

                    //添加线条颜色
                    grid[(int)GRID_INDEX.LINE_COLOR, i].Style.BackColor = ColorTranslator.FromHtml(dtParameter.Rows[i]["Color"].ToString());
                    //添加字体颜色
                    grid[(int)GRID_INDEX.FONT_COLOR, i].Style.BackColor = ColorTranslator.FromHtml(dtParameter.Rows[i]["Font"].ToString());
                    //添加ParNo
                    grid[(int)GRID_INDEX.PARNO, i].Value = dtParameter.Rows[i]["ParNo"].ToString();
                    //添加GroupNo
                    grid[(int)GRID_INDEX.GROUPNO, i].Value =  dtParameter.Rows[i]["GroupNo"].ToString();
                    //添加Name_S
                    grid[(int)GRID_INDEX.NAME_S, i].Value = dtParameter.Rows[i]["ParName"].ToString();
                    #endregion
                }
                #endregion
            }
            catch (Exception)
            {
            }
        }



        //从inv中读取参数
        private void SetParGridDataFromINV()
        {
            // Refreshes the link, div and offset columns of all eight rows from the latest
            // samples. Row i uses parameters 49.i, 49.(i+16) and 49.(i+32), converted to addresses
            // and written to columns 1, 2 and 3; row 2, for example, uses 49.2, 49.18 and 49.34.
            // The binary-trace column is not refreshed here.
            string strIndex = "49";
            int icurrentRow = 0;
            // ParCount is reset to 0 on each pass, so the column arguments are always 1, 2 and 3.
            int ParCount = 0;
            string strPar = "";
            for (int i = 0; i < 8; i++)
            {
                ParCount = 0;
                icurrentRow = i;
                strPar = strIndex + "." + icurrentRow.ToString();
                strPar = CommonUtils.ParameterConvertTOAddress(strPar);
                SetParGrid_base(strPar, ParCount + 1, i);
                icurrentRow = i + 16;
                strPar = strIndex + "." + icurrentRow.ToString();
                strPar = CommonUtils.ParameterConvertTOAddress(strPar);
                SetParGrid_base(strPar, ParCount + 2, i);
                icurrentRow = i + 32;
                strPar = strIndex + "." + icurrentRow.ToString();
                strPar = CommonUtils.ParameterConvertTOAddress(strPar);
                SetParGrid_base(strPar, ParCount + 3, i);
            }

        }

        /// <summary>
        /// Writes one cell from the latest sample of one parameter. The address must be a
        /// DParameter key for the row, or nothing changes. It is turned back into parameter form to
        /// look up samples under the device address.
        /// </summary>
        private void SetParGrid_base(string strPar, int iColumn, int iRow)
        {
            string strFun_Scale = "";
            string strFun_Type = "";
            string strFun_Mode = "";
            if (DParameter[iRow].Keys.Contains(strPar))
            {
                strFun_Type = DParameter[iRow][strPar][0];
                strFun_Scale = DParameter[iRow][strPar][1];
                strFun_Mode = DParameter[iRow][strPar][2];
                string strPar1 = CommonUtils.AddressConvertToParameteer(strPar);

                string strFun_Value = "";
                double dExmultiple = 0.0;
                double d_res = 0.0;
                string value = "";
                // An empty Modbus address falls back to "1", the same default the fixed save frame
                // uses.
                string modbusEuqip = mainForm.ModbusAddress;
                if (modbusEuqip.Length == 0)
                {
                    modbusEuqip = Convert.ToString(1);

                }
                // Ensures a bucket exists for this address so the lookup below doesn't throw; this
                // adds an entry to the shared dictionary.
                if (!AllWaveData_ListChar.ContainsKey(modbusEuqip))
                {
                    AllWaveData_ListChar.Add(modbusEuqip, new Dictionary<String, List<Double>>());
                }
                if (AllWaveData_ListChar[modbusEuqip].Keys.Contains(strPar1))
                {
                    // Text cells show a number, while combo cells select an option.
                    if (grid[iColumn, iRow] is DataGridViewTextBoxCell)
                    {

                        // Only the last sample in the list is shown; Last requires the list to be
                        // non-empty.
                        d_res = AllWaveData_ListChar[modbusEuqip][strPar1].Last();
                        // Mode "2" values are divided by the scale's multiplier after
                        // ChangeDataType: a sample of 1234 with a multiplier of 100 shows as 12.34
                        // once FormartValue formats it. Other modes go through NumberInvertor
                        // instead.
                        if (strFun_Mode == "2")
                        {
                            CommonUtils.GetScale(strFun_Scale, ref dExmultiple);
                            CommonUtils.ChangeDataType(strFun_Type, ref d_res);
                            grid[iColumn, iRow].Value = CommonUtils.FormartValue(strFun_Scale, (d_res / dExmultiple).ToString());
                        }
                        else
                        {
                            value = d_res.ToString();
                            CommonUtils.NumberInvertor(ref value, strFun_Mode, strFun_Type);
                            grid[iColumn, iRow].Value = value;
                        }


                    }
                    else if (grid[iColumn, iRow] is DataGridViewComboBoxCell)
                    {
                        // The sample is rendered as text and parsed back with int.Parse, which
                        // requires it to format as a whole number; 3.0 becomes "3".
                        strFun_Value = int.Parse(AllWaveData_ListChar[modbusEuqip][strPar1].Last().ToString()).ToString();
                        DataTable tempsource1 = (grid[iColumn, iRow] as DataGridViewComboBoxCell).DataSource as DataTable;
                        // An option is selected only if its value column equals that number, so an
                        // unknown code leaves the current selection in place.
                        DataRow[] result1 = tempsource1.Select("value='" + strFun_Value + "'");
                        if (tempsource1!=null && result1.Length > 0)
                        {
                            grid[iColumn, iRow].Value = strFun_Value;

                        }
                    }
                    
                }
                else
                {
                    // When there is no sample for this parameter, the cell is cleared.
                    grid[iColumn, iRow].Value = "";
                }
            }

        }

        /// <summary>
        /// Turns a code table into the two-column value/name shape that combo cells bind to. An
        /// item_no of 5 with name "Alpha" becomes value "5" and name "[5] Alpha"; Save later stores
        /// that bracketed display text as ParName.
        /// </summary>
        private DataTable ComboBind(DataTable _dtSource, string value, string name)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("value");
            dt.Columns.Add("name");
            DataRow drTowls = null;
            for (int i = 0; i < _dtSource.Rows.Count; i++)
            {
                drTowls = dt.NewRow();
                drTowls["value"] = _dtSource.Rows[i][value].ToString();
                drTowls["name"] ="["+ _dtSource.Rows[i][value].ToString() + "] " + _dtSource.Rows[i][name].ToString();
                dt.Rows.Add(drTowls);
            }
            return dt;
        }

        /// <summary>
        /// Restores the line width and reapplies the colours and the ParNo, GroupNo and ParName
        /// cells for rows 0 to 7 from the caller's table. Any failure, such as fewer than eight
        /// rows or a colour string ColorTranslator can't parse, stops in the empty catch.
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                String strLineWidth="";
                INIClass ini = new INIClass(CommonUtils.Get_INI_FileName());
                if (ini.ExistINIFile() == true)
                {
                    strLineWidth = ini.IniReadValue("TRACE_CONFIG", "chartLineWidth");
                }
                if (strLineWidth.Length == 0)
                {
                    cmbCharLineWitdh.SelectedIndex = 1;
                }
                else
                {
                    cmbCharLineWitdh.SelectedItem = strLineWidth;

                }
                for (int i = 0; i < 8; i++)
                {
                    //添加线条颜色
                    grid[(int)GRID_INDEX.LINE_COLOR, i].Style.BackColor = ColorTranslator.FromHtml(dtParameter.Rows[i]["Color"].ToString());
                    //添加字体颜色
                    grid[(int)GRID_INDEX.FONT_COLOR, i].Style.BackColor = ColorTranslator.FromHtml(dtParameter.Rows[i]["Font"].ToString());
                    //添加ParNo
                    grid[(int)GRID_INDEX.PARNO, i].Value = dtParameter.Rows[i]["ParNo"].ToString();
                    //添加GroupNo
                    grid[(int)GRID_INDEX.GROUPNO, i].Value = dtParameter.Rows[i]["GroupNo"].ToString();
                    //添加Name_S
                    grid[(int)GRID_INDEX.NAME_S, i].Value = dtParameter.Rows[i]["ParName"].ToString();

                }
            }
            catch (Exception)
            {
            }
        }
        //插入一行,列包括btn
        private void btnIns_Click(object sender, EventArgs e)
        {
            // InsertCopy places a new row, based on the current row, directly below it.
            // CurrentCell must be set whenever the grid has rows.
            if (grid.RowCount > 0)
            {
                int fieldRow = grid.CurrentCell.RowIndex;
                int fieldColumn = grid.CurrentCell.ColumnIndex;
                grid.Rows.InsertCopy(fieldRow, fieldRow + 1);
            }
        }
        //添加一行列包括btn
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Inserts a blank row at the current row's position, pushing the current row down. An
            // empty grid gets its first row at index 0.
            if (grid.RowCount > 0)
            {
                int fieldRow = grid.CurrentCell.RowIndex;
                int fieldColumn = grid.CurrentCell.ColumnIndex;
                grid.Rows.Insert(fieldRow, 1);
            }
            else
            {
                grid.Rows.Insert(0, 1);
            }

        }
        //删除一行数据
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Removes the row holding the current cell; nothing happens on an empty grid.
            if (grid.RowCount > 0)
            {
                int fieldRow = grid.CurrentCell.RowIndex;
                int fieldColumn = grid.CurrentCell.ColumnIndex;
                grid.Rows.Remove(grid.Rows[fieldRow]);
            }
        }
        //关闭
        private void myButton1_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which stores the line width and stops the background read
            // before the form is disposed.
            this.Close();
            base.Dispose();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sends the grid's values for every row's DParameter entries to the device in write
        /// frames. Each entry adds four bytes: its two-byte address and a 16-bit value, high byte
        /// first. Entries are batched and flushed through ProcessByteList, and any failed send
        /// returns false at once. With four entries per row over eight rows the count reaches 32,
        /// so only the final flush sends.
        /// </summary>
        bool WriteToInv()//下限通用方法
        {
            List<byte> sendingList = new List<byte>();
            string strpar = "";
            string strValue = "";
            string strType = "";
            string strDate = "";
            string strMode = "";
            List<byte> intList = new List<byte>();
            // Multiplier for mode "2" values. It starts at 1 and keeps the last GetScale result
            // between entries, but is read only right after a mode "2" entry has set it.
            double d_exc_stand = 1;

            int i = 0;
            int j = 0;
            int k = 0;
            for (j = 0; j < 8; j++)
            {
                k = 0;
                foreach (KeyValuePair<string, List<String>> kpv in DParameter[j])
                {
                    // i counts entries across all rows and is not reset per row, so a batch can
                    // span rows.
                    i++;
                    strpar = kpv.Key;
                    strType = kpv.Value[0];
                    strDate = kpv.Value[1];
                    strMode = kpv.Value[2];
                    // Entry k of row j is read from column k+1. This relies on DParameter[j]
                    // enumerating in Add order: link, div, offset, binary trace.
                    strValue = GetCellText(grid[k + 1, j].Value);
                    if (strMode == "2")
                    {
                        CommonUtils.GetScale(strDate, ref d_exc_stand);
                    }
                    //处理并填充数据
                    byte[] cfunpar = CommonUtils.ConvertToByteArray(strpar);
                    intList.Add(cfunpar[0]);
                    intList.Add(cfunpar[1]);
                    ushort value = 0x00;
                    // An empty cell is sent as 0.
                    if (strValue.Length == 0)
                    {
                        value = 0;
                    }
                    else
                    {
                        if (strMode == "2")
                        {

                            // Mode "2" sends the shown value times the multiplier, truncated to
                            // ushort: 1.5 with a multiplier of 10 sends 15 as the bytes 0x00,
                            // 0x0F.
                            value = (ushort)((double.Parse(strValue) * d_exc_stand));

                        }
                        else
                        {
                            // Other modes pass the text through NumberConvertor before it is
                            // parsed and truncated to ushort.
                            CommonUtils.NumberConvertor(ref strValue, strMode, strType);
                            value = (ushort)(double.Parse(strValue));
                        }
                    }
                    intList.Add((byte)((value >> 8) & 0xFF));
                    intList.Add((byte)(value & 0xFF));
                    k++;
                    #region//每127个元素发送一次数据
                    // 127 entries make 508 payload bytes. ProcessByteList's count byte is then
                    // Count/4 = 127, which stays within a byte.
                    if (i == 127)
                    {
                        i = 0;
                        bool bWrite = ProcessByteList(sendingList,intList, false);
                        if (!bWrite)
                            return false;
                        // A new list starts the next batch; the list just sent is not reused.
                        intList = new List<byte>();
                    }
                    #endregion
                    
                }
            }
            #region//如果自然结束 发送剩余的数据
            // Any remaining entries are flushed. With none left the call is skipped, since
            // ProcessByteList reports an empty list as a failure.
            if (intList.Count != 0)
            {
                bool bWrite = ProcessByteList(sendingList, intList, false);
                if (!bWrite)
                    return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Null cell values become an empty string, so callers can test Length instead of null.
        /// </summary>
        string GetCellText(object _obj)
        {
            if (_obj != null)
            {
                return _obj.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Frames a payload and writes it to the serial port: device address, function byte (0x65
        /// for write, 0x64 for read), a count byte, the payload, then the CRC16 low byte first. The
        /// count is payload bytes / 4 for a write (address plus value) and / 2 for a read (address
        /// only). An empty payload returns false without sending; otherwise the result is
        /// WriteToSerial's.
        /// </summary>
        bool ProcessByteList(List<Byte> sendingList ,List<byte> intList, bool isRead)
        {
            if (intList.Count == 0)
            {
                return false;
            }
            // The parameter is replaced by a new list, so the caller's list stays untouched.
            sendingList = new List<byte>();
            // The address string is converted directly here, without the "1" fallback used in
            // btnSave_Click().
            sendingList.Add(Convert.ToByte(mainForm.ModbusAddress));
            uint FRAM_start = 0x00;
            if (intList.Count > 0)
            {
                if (!isRead)
                {
                    sendingList.Add((byte)0x65);
                    sendingList.Add(Convert.ToByte(intList.Count / 4));
                }
                else
                {
                    sendingList.Add((byte)0x64);
                    sendingList.Add(Convert.ToByte(intList.Count / 2));
                }
                sendingList.AddRange(intList);
                CommonUtils.WaitingSend(mainForm);
                // The CRC covers every byte built so far, indices 0 to Count-1, and is appended
                // low byte then high byte.
                ushort u16crc16 = CommonUtils.CalculateCrc16(sendingList.ToArray(), FRAM_start, (uint)(sendingList.Count - 1), mainForm.Crc16Table);
                sendingList.Add((byte)(u16crc16 & 0xFF));
                sendingList.Add((byte)((u16crc16 >> 8) & 0xFF));
                bool bFlag = mainForm.WriteToSerial(sendingList.ToArray(), 0, sendingList.Count, "TDX");
                if (!bFlag)
                {
                    return false;
                }
            }
            return true;
        }

      
        /// <summary>
        /// After a successful WriteToInv, sends a single fixed write frame: one entry setting
        /// parameter 104.0 to 1. It is framed with the device address (defaulting to "1"), the 0x65
        /// function, a count of 1 and the CRC.
        /// </summary>
        void btnSave_Click()
        {

            //串口数据变更为电磁发送命令				
            List<byte> cNew1 = new List<byte>();
            uint FRAM_start = 0x00;
            //文件头
            string modbusEuqip = mainForm.ModbusAddress;
            if (modbusEuqip.Length == 0)
            {
                modbusEuqip = Convert.ToString(1);

            }
            cNew1.Add(Convert.ToByte(modbusEuqip));
            cNew1.Add(0x65);
            cNew1.Add(0x01);
            byte[] cFun = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress("104.0"));
            cNew1.Add(cFun[0]);
            cNew1.Add(cFun[1]);
            cNew1.Add(0x00);
            cNew1.Add(0x01);
            // The CRC runs over the seven bytes built above and is appended low byte, then high
            // byte.
            ushort u16crc161 = CommonUtils.CalculateCrc16(cNew1.ToArray(), FRAM_start, (uint)(cNew1.Count - 1), mainForm.Crc16Table);
            cNew1.Add((byte)(u16crc161 & 0xFF));
            cNew1.Add((byte)((u16crc161 >> 8) & 0xFF));
            bool bSave = mainForm.WriteToSerial(cNew1.ToArray(), 0, cNew1.Count, "TDX");

        }
 
        /// <summary>
        /// Copies each named row's link, colour, div, offset and binary trace into the caller's
        /// table and writes the table to the XML file. It then pushes the values to the device and,
        /// only if that succeeds, sends the fixed 104.0 frame. Both buttons are disabled during the
        /// work; finally re-enables them on every exit path.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            btnSave.Enabled = false;
            btnColse.Enabled = false;
            #region//保存设置的信息
            this.BChange = true;
            try
            {
                #region//将GRID结果保存到DT中...
                
                for (int i = 0; i < grid.RowCount; i++)
                {
                    // Rows without a channel name are skipped.
                    if (grid[(int)GRID_INDEX.NAME, i].Value != null)
                    {
                        //下面进行value值的判断，如果value值没在source里面就返回。
                        DataTable tempsource = (grid[(int)GRID_INDEX.LINK, i] as DataGridViewComboBoxCell).DataSource as DataTable;
                        // A link value that isn't one of the options aborts the whole save with
                        // nothing written. A null value throws here and ends in the catch, which
                        // logs and shows E99999.
                        string curValue = grid[(int)GRID_INDEX.LINK, i].Value.ToString();
                        DataRow[] result = tempsource.Select(" value ='" + curValue + "'");
                        if (result.GetLength(0) == 0)
                        {
                            btnSave.Enabled = true;
                            btnColse.Enabled = true;
                            this.BChange = false;
                            return;
                        }
                        // result[0][1] is the name column, so ParName becomes the bracketed
                        // display text, such as "[5] Alpha".
                        dtParameter.Rows[i]["ParName"] =  result[0][1];
                        dtParameter.Rows[i]["Color"] = ColorTranslator.ToHtml(grid[(int)GRID_INDEX.LINE_COLOR, i].Style.BackColor);
                        dtParameter.Rows[i]["Load"] = curValue;
                        dtParameter.Rows[i]["Div"] = grid[(int)GRID_INDEX.DIV, i].Value;
                        dtParameter.Rows[i]["Offset"] = grid[(int)GRID_INDEX.OFFSET, i].Value;
                        dtParameter.Rows[i]["Binary_trace"] = grid[(int)GRID_INDEX.BINARY_TRACE, i].Value;
                    }
                }
                #endregion
                #region//写入到XML中
                // SetParGridData checks for this same file, so after the first save, later
                // openings use the stored values.
                XmlConfigProvider<DataTable> provider = new XmlConfigProvider<DataTable>(strWaveFormTrace_Grid1);
                provider.SetConfig(dtParameter);
                // AcceptChanges after the file write marks the table's current values as its
                // baseline.
                dtParameter.AcceptChanges();
                #endregion
                #region//写到INV中
                // A failed device write still leaves the XML file and the table updated; only the
                // follow-up frame is skipped.
                bool bwrite =  WriteToInv();
                if (bwrite)
                    btnSave_Click();
                #endregion
                btnSave.Enabled = true;
                btnColse.Enabled = true;
            }
            catch (Exception ex)
            {
                this.BChange = false;
                LogUtils.SetErrLog(ex, "E99999");
                MessageBoxUtils.ShowErrMsg("E99999");
            }
            finally
            {
                btnSave.Enabled = true;
                btnColse.Enabled = true;
            }
            #endregion
        }

        /// <summary>
        /// Double-clicking the line-colour column opens the colour dialog. The chosen colour is
        /// kept as the cell's back colour, which Save converts to HTML notation.
        /// </summary>
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (int)GRID_INDEX.LINE_COLOR)
            {
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    grid.CurrentCell.Style.BackColor = colorDialog1.Color;
                }

            }
        }

        /// <summary>
        /// Stores the selected line width back to the INI file when the file exists, then asks a
        /// running background read to cancel. isClosed is set last so the worker's checks see that
        /// the dialog is going away. SelectedItem must be non-null here for ToString.
        /// </summary>
        private void ChartConfigDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            INIClass ini = new INIClass(CommonUtils.Get_INI_FileName());
            if (ini.ExistINIFile() == true)
            {
                ini.IniWriteValue("TRACE_CONFIG", "chartLineWidth", cmbCharLineWitdh.SelectedItem.ToString());
            }
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
                // DoEvents processes pending messages, giving an Invoke from the worker a chance
                // to run before closing continues.
                Application.DoEvents();
            }
            isClosed = true;
        }

        /// <summary>
        /// Rejects out-of-range text in the DIV and OFFSET columns. The key is 9916+row or
        /// 9932+row, as in the key handler, so row 0 in DIV checks against "9916". The typed value,
        /// min_v and max_v are converted with the same mode and type before comparing. An empty
        /// value passes; a failing value shows UE10015 with the converted bounds and keeps the cell
        /// in edit.
        /// </summary>
        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            int icurrentRow = 0;
            string strValue = "9916";
            if (grid.CurrentCell.ColumnIndex == 2 || grid.CurrentCell.ColumnIndex == 3)
            {
                string strH1 = grid.Columns[grid.CurrentCell.ColumnIndex].HeaderText;
                int fieldRow = e.RowIndex;
                int fieldColumn = e.ColumnIndex;
                string strValue1 = GetCellText(e.FormattedValue);
                if (grid.CurrentCell.ColumnIndex == 2)
                {
                    icurrentRow = 9916 + fieldRow;
                    strValue = icurrentRow.ToString();
                }
                if (grid.CurrentCell.ColumnIndex == 3)
                {
                    icurrentRow = 9932 + fieldRow;
                    strValue = icurrentRow.ToString();
                }
                string strMaxValue = DParameter[fieldRow][strValue][4];
                string strMinValue = DParameter[fieldRow][strValue][3];
                string strType = DParameter[fieldRow][strValue][0];
                string strMode = DParameter[fieldRow][strValue][2];

                if (strValue1.Length == 0)
                {

                    return;
                }
                #region//new
                CommonUtils.NumberConvertor(ref strValue1, strMode, strType);
                CommonUtils.NumberConvertor(ref strMinValue, strMode, strType);
                CommonUtils.NumberConvertor(ref strMaxValue, strMode, strType);
                // The bounds are inclusive: values equal to min or max pass.
                if (double.Parse(strMinValue) > double.Parse(strValue1) || double.Parse(strMaxValue) < double.Parse(strValue1))
                {
                    MessageBoxUtils.ShowErrMsg("UE10015", new string[] { strMinValue,strMaxValue });
                    e.Cancel = true;
                    grid.CancelEdit();
                    grid.Focus();

                }
                #endregion
            }

        }

        /// <summary>
        /// Starts the background read unless one is already running, so repeated clicks don't queue
        /// extra reads.
        /// </summary>
        private void myButton_update_Click(object sender, EventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                return;
            }

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Completes a read frame begun by the caller by appending the start address of parNo, the
        /// count big-endian and the CRC, then sends it. On any status except the error code it
        /// refreshes the grid eight times, stopping early on cancel or close. An empty parNo sends
        /// nothing.
        /// </summary>
        private void SubGetParValue(List<byte> sendingList , string groupNo, string parNo, int ParCount, int i, int totalCount, int needTORead)
        {

            if (parNo == "")
            {
                return;
            }
            byte[] cfunpar = CommonUtils.ConvertToByteArray(parNo);
            sendingList.Add(cfunpar[0]);
            sendingList.Add(cfunpar[1]);
            sendingList.Add((byte)((needTORead >> 8) & 0xFF));//需要读取的终止地址
            sendingList.Add((byte)(needTORead & 0xFF));
            ushort u16crc16 = CommonUtils.CalculateCrc16(sendingList.ToArray(), 0x00, (uint)(sendingList.Count - 1), mainForm.Crc16Table);
            sendingList.Add((byte)(u16crc16 & 0xFF));
            sendingList.Add((byte)((u16crc16 >> 8) & 0xFF));

            CommonUtils.WaitingSend(mainForm);
            // Addr_high and Addr_low are set on the owner form before the write; the group number
            // must parse as a byte.
            mainForm.Addr_high = Convert.ToByte(groupNo);
            mainForm.Addr_low = 0x00;
            mainForm.WriteToSerial(sendingList.ToArray(), 0, sendingList.Count, "TDX");
            // The error status ends the call without touching the grid.
            if (mainForm.ReturnStatus == Const.Const.PRO.STATUS_RETURN_CODE_ERR)  //未通信，超时
            {
                return;
            }

            for (int j = 0; j < 8; j++)
            {
                SetParGridDataFromINV();
                if (backgroundWorker.CancellationPending)
                    break;
                if (isClosed)
                {
                    break;
                }
                // The delegate is empty; Invoke blocks until the UI thread has processed it.
                this.Invoke(new MethodInvoker(delegate()
                {
                }));
            }
        }
        /// <summary>
        /// Runs the same localized parameter query as GetResourcePar and restores the line width,
        /// but returns the rows through the ref parameter instead of filling the grid. The incoming
        /// table must be non-null for Clear and is then replaced by the query's table.
        /// </summary>
        private void GetDBparameterMessage(ref DataTable dtparameter1, string strWhere)
        {
            HiConnection conn = new HiConnection();
            OleDbConnection db = conn.GetConnection(DataBaseConnecteString);
            HIOleDBAdapter adap = new HIOleDBAdapter(db);
            string strDisplayField;
            if (Properties.Settings.Default.language == "zh-CHS")
            {
                strDisplayField = " select a.Seq,a.ParNo,a.ParName_cn,a.GroupNo,b.GroupName_cn,a.Load,a.istable,a.table_no,h.name_cn as table_name,a.scale,c.name_cn as scale_n,a.type,d.name_cn as type_n,a.Unit,e.name_cn as unit_n,a.Mode,j.name_cn as mode_n,a.min_v,a.max_v,a.Default_v,f.name_cn as Default_n,a.Online,a.ReadOnly,a.BaseParNo,a.AccessLvl,g.name_cn as AccessLvl_n,a.UpdateTime  from  ((((((((" +
                " ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo) " +
                "  left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1  where  (table_no = 101)) c on a.scale = c.item_no " +
                " ) left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1  where  (table_no = 102)) d on a.type = d.item_no " +
                " ) left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1  where  (table_no = 100)) e on a.unit = e.item_no " +
                " ) left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1  where  (table_no = 200)) j on a.mode = j.item_no " +
                " ) left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1  where  (table_no = 103)) g on a.AccessLvl = g.item_no) " +
                " left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no " +
                " ) left outer join TableMst h on a.table_no = h.table_no) ";
            }
            else
            {
                strDisplayField = " select a.Seq,a.ParNo,a.ParName,a.GroupNo,b.GroupName,a.Load,a.istable,a.table_no,h.name as table_name,a.scale,c.name as scale_n,a.type,d.name as type_n,a.Unit,e.name as unit_n,a.Mode,j.name as mode_n,a.min_v,a.max_v,a.Default_v,f.name as Default_n,a.Online,a.ReadOnly,a.BaseParNo,a.AccessLvl,g.name as AccessLvl_n,a.UpdateTime  from  ((((((((" +
                " ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo) " +
                "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1  where  (table_no = 101)) c on a.scale = c.item_no " +
                " ) left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1  where  (table_no = 102)) d on a.type = d.item_no " +
                " ) left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1  where  (table_no = 100)) e on a.unit = e.item_no " +
                " ) left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1  where  (table_no = 200)) j on a.mode = j.item_no " +
                " ) left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1  where  (table_no = 103)) g on a.AccessLvl = g.item_no) " +
                " left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no " +
                " ) left outer join TableMst h on a.table_no = h.table_no) ";
            }
            dtparameter1.Clear();
            String strLineWidth = "";
            INIClass ini = new INIClass(CommonUtils.Get_INI_FileName());
            if (ini.ExistINIFile() == true)
            {
                strLineWidth = ini.IniReadValue("TRACE_CONFIG", "chartLineWidth");
            }
            if (strLineWidth.Length == 0)
            {
                cmbCharLineWitdh.SelectedIndex = 1;
            }
            else
            {
                cmbCharLineWitdh.SelectedItem = strLineWidth;

            }
            dtparameter1 = adap.Select(strDisplayField, strWhere, " order by a.GroupNo, a.ParNo");
            db.Close();
        }



        /// <summary>
        /// Reads group 49 from the device in the background. It returns early when not connected,
        /// cancelled or closed, empties the shared sample store, sends one read frame starting at
        /// 49.0 and, unless the response status is the error code, refills the grid on the UI
        /// thread. Any exception ends the work silently.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            List<Byte> sendingList = null;
            string groupNo = "49";
            string parNo = "";
            int needTORead = 67;
            try
            {
                if (!mainForm.IsConnected)
                {
                    return;
                }
                // Clearing here also drops old samples in the caller's dictionary, so a parameter
                // with no samples at refresh time shows an empty cell.
                AllWaveData_ListChar.Clear();
                if (backgroundWorker.CancellationPending)
                {
                    return;
                }
                if (isClosed)
                {
                    return;
                }
                sendingList = new List<Byte>();
                sendingList.Add(Convert.ToByte(mainForm.ModbusAddress));
                // Function byte 0x03 starts this frame. The value 67 follows the start address,
                // high byte first, as 0x00, 0x43.
                sendingList.Add(0x03);
                parNo = CommonUtils.ParameterConvertTOAddress(groupNo + ".0");
                byte[] cfunpar = CommonUtils.ConvertToByteArray(parNo);
                sendingList.Add(cfunpar[0]);
                sendingList.Add(cfunpar[1]);
                sendingList.Add((byte)((needTORead >> 8) & 0xFF));//需要读取的终止地址
                sendingList.Add((byte)(needTORead & 0xFF));
                // The CRC runs over the six bytes built so far and is appended low byte first.
                ushort u16crc16 = CommonUtils.CalculateCrc16(sendingList.ToArray(), 0x00, (uint)(sendingList.Count - 1), mainForm.Crc16Table);
                sendingList.Add((byte)(u16crc16 & 0xFF));
                sendingList.Add((byte)((u16crc16 >> 8) & 0xFF));

                CommonUtils.WaitingSend(mainForm);
                mainForm.Addr_high = Convert.ToByte(groupNo);
                mainForm.Addr_low = 0x00;
                mainForm.WriteToSerial(sendingList.ToArray(), 0, sendingList.Count, "TDX");
                if (mainForm.ReturnStatus != Const.Const.PRO.STATUS_RETURN_CODE_ERR)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        return;
                    }
                    if (isClosed)
                    {
                        return;
                    }
                    // SetParGridDataFromINV touches grid cells, so it is marshalled to the UI
                    // thread with Invoke.
                    this.Invoke(new MethodInvoker(SetParGridDataFromINV));
                }
            }
            catch (Exception)
            {

            } 
        }


    }
}
