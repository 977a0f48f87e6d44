/*
 * Lets the user pick one resource parameter from two grids: a group grid filled from ResourceGroup
 * and a detail grid listing the current group's parameters from ResourceMaster, with load and unit
 * names joined in. On load the groups are read first, and the row whose GroupNo equals the first
 * row of the caller's result table becomes current. That group's parameters are then read, and the
 * matching ParNo row becomes current. Changing the group row re-queries the parameters.
 * Confirming, by button or double-click, appends the group number and the shown parameter number
 * to the caller's table and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Data.OleDb;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Properties;


namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class ShowParameter : DialogBaseForm
    {
        /// <summary>
        /// Column positions in GridGroup. They follow the designer's column order: ParGroupNo,
        /// ParGroupName, Column1. NO holds the raw group number that the queries use, and P_NO
        /// holds the "P"-prefixed label.
        /// </summary>
        public enum GROUP_INDEX
        {
            P_NO = 0,
            NAME,
            NO
        }

        /// <summary>
        /// Column positions in GridDetail. They must stay in step with the designer's AddRange
        /// order: col_ParNo, ChildParGroupName, ParLoad, Column2, GroupNo.
        /// </summary>
        public enum PARAM_INDEX
        {
            PARNO = 0,
            NAME,
            LOAD,
            UNIT,
            GROUPNO
        }

        /// <summary>
        /// The caller's table. Row 0 must exist and carry GroupNo and ParNo columns, because both
        /// fill methods read it to preselect rows. The confirmed choice is appended to this table.
        /// </summary>
        DataTable dtResult = null;

        public ShowParameter()
        {
            InitializeComponent();
        }
        DataTable dtGroup = new DataTable();
        DataTable dtparameter = new DataTable();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strDataBase">数据库服务器</param>
        public ShowParameter(String strDataBase, ref DataTable _dtResult)
            : this()
        {
            this.DataBaseConnecteString = strDataBase;
            // Only the reference is stored, so rows added in btnSelect_Click land in the caller's
            // own DataTable object.
            this.dtResult = _dtResult;
        }
       

        private void ShowParameter_Load(object sender, EventArgs e)
        {
            InitData();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // A single-space where clause means the groups are not filtered.
            GetGroupMaster(" ");
            if (GridGroup.Rows.Count > 0)
            {
                // Takes the group from the current row, which SetGroupridData has moved to the
                // caller's group when that group was found.
                String groupNo = GetCellText(GridGroup.Rows[GridGroup.CurrentCell.RowIndex].Cells[(int)GROUP_INDEX.NO].Value);
                GetResourcePar(" where a.GroupNo = " + GetSqlNumber(groupNo));
            }
            else
            {
                GridDetail.Rows.Clear();
            }
            GridDetail.Focus();
        }

        String GetCellText(object _obj)
        {
            if (_obj != null)
            {
                return _obj.ToString();
            }
            return "";
        }

        String GetSqlNumber(String value)
        {
            long number;
            // NumberStyles.Integer allows surrounding whitespace and a leading sign. For example,
            // " 7 " becomes "7" and "-3" stays "-3".
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // Any non-integer text, including empty, yields "NULL". The clause then reads
            // "a.GroupNo = NULL", which matches no rows under SQL null comparison.
            return "NULL";
        }

       

        /// <summary>
        /// 获取右上角Master
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        private void GetGroupMaster(string strWhere)
        {


            OleDbConnection conn = new HiConnection().GetConnection(DataBaseConnecteString);
            HIOleDBAdapter da = new HIOleDBAdapter(conn);


            String strGroupName;
            // The same language test appears in SetGroupridData, and both must choose the same
            // column. Otherwise the name lookup there finds no column.
            if (Settings.Default.language == "zh-CHS")
            {
                strGroupName = "GroupName_cn";
            }
            else
            {
                strGroupName = "GroupName";
            }

            String[] sTraget = new String[2] { "GroupNo", strGroupName };
            dtGroup.Clear();
            dtGroup = da.Select("ResourceGroup", sTraget, strWhere, " order by GroupNo");
            conn.Close();

            SetGroupridData(dtGroup);
        }

        /// <summary>
        /// 将数据添加到右上角框
        /// </summary>
        private void SetGroupridData(DataTable dtGroup)
        {
            // The handler is detached while rows are added and CurrentCell is moved. This stops
            // each change from firing a database re-query through GridGroup_SelectionChanged. It
            // is re-attached at the end.
            GridGroup.SelectionChanged -= new EventHandler(GridGroup_SelectionChanged);
            GridGroup.Rows.Clear();
            String curGroupNo = dtResult.Rows[0]["GroupNo"].ToString();
            for (int i = 0; i < dtGroup.Rows.Count; i++)
            {

                GridGroup.Rows.Add();
                GridGroup.Rows[i].Cells[(int)GROUP_INDEX.NO].Value = dtGroup.Rows[i]["GroupNo"].ToString();
                if (Settings.Default.language == "zh-CHS")
                {
                    GridGroup.Rows[i].Cells[(int)GROUP_INDEX.NAME].Value = dtGroup.Rows[i]["GroupName_cn"].ToString();
                }
                else
                {
                    GridGroup.Rows[i].Cells[(int)GROUP_INDEX.NAME].Value = dtGroup.Rows[i]["GroupName"].ToString();
                }
                // Builds the display label: group 3 shows as "P3".
                GridGroup.Rows[i].Cells[(int)GROUP_INDEX.P_NO].Value = "P" + dtGroup.Rows[i]["GroupNo"].ToString();
                // Compares as strings, so "03" would not match "3".
                if (GetCellText(GridGroup.Rows[i].Cells[(int)GROUP_INDEX.NO].Value) == curGroupNo)
                {
                    GridGroup.CurrentCell = GridGroup[0, i];

                }

            }
            GridGroup.SelectionChanged += new EventHandler(GridGroup_SelectionChanged);
        }

        /// <summary>
        /// 获取画面
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        private void GetResourcePar(string strWhere)
        {

            OleDbConnection conn = new HiConnection().GetConnection(DataBaseConnecteString);
            HIOleDBAdapter da = new HIOleDBAdapter(conn);


            string sql;
            if (Settings.Default.language == "zh-CHS")
            {

                // ResourceGroup supplies the group name. TableDetail rows with table_no 100 supply
                // the unit name. A second TableDetail join supplies the load name, matched on
                // item_no within the parameter's own table_no. The left outer joins keep
                // parameters that lack any of these.
                sql = " select a.Seq,a.ParNo,a.ParName_cn,a.GroupNo,b.GroupName_cn,a.Load,f.name_cn as Load_n,a.unit,e.name_cn as unit_n,a.istable,a.table_no from  ((((ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo)   left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 100)) e on a.unit = e.item_no )  left outer join TableDetail f on a.Load = f.item_no and f.table_no=a.table_no )  left outer join TableMst h on a.table_no = h.table_no) ";
            }
            else
            {
                sql = " select a.Seq,a.ParNo,a.ParName,a.GroupNo,b.GroupName,a.Load,f.name as Load_n,a.unit,e.name as unit_n,a.istable,a.table_no from  ((((ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo)   left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 100)) e on a.unit = e.item_no )  left outer join TableDetail f on a.Load = f.item_no and f.table_no=a.table_no )  left outer join TableMst h on a.table_no = h.table_no) ";
            }
            dtparameter.Clear();
            dtparameter = da.Select(sql, strWhere, " order by a.GroupNo, a.ParNo");
            conn.Close();
            SetParGridData(dtparameter);
        }

        /// <summary>
        /// 将查询到的数据放入主画面
        /// </summary>
        /// <param name="dtparameter">数据</param>
        private void SetParGridData(DataTable dtparameter)
        {
            GridDetail.Rows.Clear();
            // Commits any pending edit before the rows are rebuilt, since EditMode is EditOnEnter.
            GridDetail.EndEdit();
            int iCount = dtparameter.Rows.Count;
            DataGridViewRow row;
            // This is compared with the raw database ParNo, not with the converted text shown in
            // the PARNO cell.
            String curParNo = dtResult.Rows[0]["ParNo"].ToString();
            for (int i = 0; i < iCount; i++)
            {
                GridDetail.Rows.Add();
                row = GridDetail.Rows[i];
               // Keeps the segment between the first and second dot of the converted address. The
               // converted value must contain a dot, or the [1] index throws.
               row.Cells[(int)PARAM_INDEX.PARNO].Value = Utils.CommonUtils.AddressConvertToParameteer(dtparameter.Rows[i]["ParNo"].ToString()).Split('.')[1];

                row.Cells[(int)PARAM_INDEX.GROUPNO].Value = dtparameter.Rows[i]["GroupNo"].ToString();
                if (Settings.Default.language == "zh-CHS")
                {
                    row.Cells[(int)PARAM_INDEX.NAME].Value = dtparameter.Rows[i]["ParName_cn"].ToString();
                }
                else
                {
                    row.Cells[(int)PARAM_INDEX.NAME].Value = dtparameter.Rows[i]["ParName"].ToString();
                }

                row.Cells[(int)PARAM_INDEX.UNIT].Value =  dtparameter.Rows[i]["unit_n"].ToString();
                
                // Convert.ToBoolean accepts only "True" or "False", in any case. Other text,
                // including the empty string from a database null, throws a FormatException.
                if (Convert.ToBoolean(dtparameter.Rows[i]["istable"].ToString()))
                {
                    // Table-backed loads show code and name. For example, Load 2 with Load_n
                    // "High" becomes "[2] High".
                    row.Cells[(int)PARAM_INDEX.LOAD].Value = "[" + dtparameter.Rows[i]["Load"].ToString() + "] " + dtparameter.Rows[i]["Load_n"].ToString();
                }
                else
                {
                    row.Cells[(int)PARAM_INDEX.LOAD].Value = dtparameter.Rows[i]["Load"].ToString();
                }
                //判断是否被选中

                if (dtparameter.Rows[i]["ParNo"].ToString() == curParNo)
                {
                    // The indexer takes the column first and the row second, so this selects
                    // column 0 of row i.
                    GridDetail.CurrentCell = GridDetail[0, i];

                }

            }

        }

        /// <summary>
        /// Copies the value column into "value", and builds "name" as "[value] name". For example,
        /// 5 and "Auto" give "[5] Auto".
        /// </summary>
        private DataTable ComboBind(DataTable _dtSource, string value, string name)
        {
            DataTable _dtTableCell = new DataTable();
            _dtTableCell.Columns.Add("value");
            _dtTableCell.Columns.Add("name");
            DataRow dr = null;
            for (int i = 0; i < _dtSource.Rows.Count; i++)
            {
                dr = _dtTableCell.NewRow();
                dr["value"] = _dtSource.Rows[i][value].ToString();
                dr["name"] = "[" + _dtSource.Rows[i][value].ToString() + "] "
                                 + _dtSource.Rows[i][name].ToString();
                _dtTableCell.Rows.Add(dr);
            }
            return _dtTableCell;
        }

        private void GridGroup_SelectionChanged(object sender, EventArgs e)
        {
            // The wait cursor covers the synchronous database query and grid refill.
            this.Cursor = Cursors.WaitCursor;
            String strSelectGroupNo = GridGroup.Rows[GridGroup.CurrentRow.Index].Cells[(int)GROUP_INDEX.NO].Value.ToString();
            GetResourcePar(" where a.GroupNo = " + GetSqlNumber(strSelectGroupNo));
            this.Cursor = Cursors.Default;
        }
        #region  事件

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {

            // With no current row, or a current row that is not selected, the dialog closes
            // without setting DialogResult to OK. This signals to the caller that nothing was
            // chosen.
            if (GridDetail.CurrentRow == null)
            {
                btnClose_Click(null, null);
                return;
            }
            if (!GridDetail.CurrentRow.Selected)
            {
                btnClose_Click(null, null);
                return;
            }
            if (dtResult == null)
            {
                dtResult = new DataTable();
            }
            // Values are added by position, so the result table's first two columns must be group
            // number and then parameter number. The parameter number is the converted text from
            // the cell, not the raw ParNo.
            dtResult.Rows.Add( 
                   GetCellText(GridDetail[(int)PARAM_INDEX.GROUPNO, GridDetail.CurrentCell.RowIndex].Value),
                   GetCellText(GridDetail[(int)PARAM_INDEX.PARNO, GridDetail.CurrentCell.RowIndex].Value)
                   );
            // Set before closing so the caller reads OK once the dialog returns.
            this.DialogResult = DialogResult.OK;
            btnClose_Click(null, null);
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Called directly with null arguments from the other handlers. Disposing here releases
            // the form right after it closes.
            this.Close();
            this.Dispose();
        }
   
        private void GridDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The clicked cell is not used. Selection goes through the current row, exactly as the
            // button does.
            btnSelect_Click(null, null);
        }
        #endregion
    }
}
