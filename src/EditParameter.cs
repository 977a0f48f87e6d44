/*
 * Edits drive parameters kept in the ResourceMaster table. GetResourcePar fills dtparameter and
 * GridDetail, then backgroundWorker_Read sends one read frame per parameter group over the main
 * form's serial link, and SetReadingValue copies the cached replies into the SETTING column. The
 * Write button packs rows marked in the STATUS column into frames of at most 127 entries, reads
 * them back, copies the grid into dtparameter with EditDataSet and saves through btnSave_Click.
 * dtparameter, the reply cache and the flags isClosed, allImportMode and bImportXml are shared by
 * the UI thread and the workers, which update controls through Invoke. XML and Excel files import
 * and export dtparameter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Zalvalix.MelveTec.Software.DriveScan.Const;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Zalvalix.MelveTec.Software.DriveScan.Properties;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Excel = Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Not partial, so members used here but not declared here, such as DataBaseConnecteString, the
    /// reply cache and the EditingControl_KeyPress and EditingControl_KeyDown hooks, are inherited
    /// from BaseForm or its ancestors.
    /// </summary>
    public class EditParameter : BaseForm
    {
        /// <summary>
        /// Reset when a read starts. Set through BeginInvoke when the read worker finishes, or
        /// directly when a group list comes back empty. FormClosing waits up to 500 ms on it.
        /// </summary>
        private readonly AutoResetEvent autoEvent_Read = new AutoResetEvent(false);
        /// <summary>
        /// Reset when the Write button starts sending and set after the read-back and EditDataSet.
        /// FormClosing waits up to 500 ms on it.
        /// </summary>
        private readonly AutoResetEvent autoEvent_Write = new AutoResetEvent(false);
        /// <summary>
        /// Distinct groups returned by GetGroupMaster. It is replaced on each query and copied row
        /// by row into GridGroup.
        /// </summary>
        private DataTable dtGroup = new DataTable();
        /// <summary>
        /// Backing table for GridDetail. GetResourcePar fills it with an extra Setting column, the
        /// workers read it to build frames, SetReadingValue and EditDataSet update it, and
        /// btnSave_Click saves it. Its row order must match GridDetail's, because both are
        /// addressed by the same row index.
        /// </summary>
        private DataTable dtparameter = new DataTable();
        /// <summary>
        /// Lookup tables keyed by table_no for selection-table parameters. The cache is cleared at
        /// the start of each grid fill, so parameters that share a table within one fill cause only
        /// one query.
        /// </summary>
        private readonly Dictionary<string, DataTable> tableNoList = new Dictionary<string, DataTable>();
        /// <summary>
        /// When true, the read-back after a write re-reads every group in dtparameter instead of
        /// only the marked rows. It is set after the read that follows an XML import, and cleared
        /// by the mode handlers and at the end of each write.
        /// </summary>
        private bool allImportMode;
        /// <summary>
        /// Highlight state toggled by ComparePar_Click.
        /// </summary>
        private bool bCompare;
        /// <summary>
        /// Set just before the read that follows an XML import. The worker then marks every row for
        /// writing, shows the import message and clears the flag.
        /// </summary>
        private bool bImportXml;
        private bool bIsMacro;
        /// <summary>
        /// Rows taken by Copy and moved by Paste. Cleared after each paste.
        /// </summary>
        private DataGridViewSelectedRowCollection collection;
        /// <summary>
        /// Last progress percentage. It is written on worker threads and read inside Invoke
        /// lambdas, which capture the field itself, not a copy.
        /// </summary>
        private int currentValue;
        /// <summary>
        /// True before the first activation and again once closing starts. Loading loops and
        /// handlers return or stop when it is true.
        /// </summary>
        private bool isClosed = true;
        /// <summary>
        /// Group number of the selected GridGroup row. It is kept across reloads so the same group
        /// is reselected; an empty value means the first group is used.
        /// </summary>
        private string currentGroupNo = "";
        /// <summary>
        /// False while the Excel export runs, so the wait panel's Cancel button does not cancel the
        /// read worker.
        /// </summary>
        private bool isParameterLoding = true;
        private bool isRunning;
        private MmainForm mainForm;
        private string sMacroGroupNo = "26";
        /// <summary>
        /// Format string for the wait label, with {0} as the percentage. It is replaced by language
        /// strings before each long operation.
        /// </summary>
        private string waitingComment = "Loading Parameters..., Please Wait {0}%";

        public EditParameter()
        {
            InitializeComponent();
        }

        public EditParameter(String _strDataBaseString)
            : this()
        {
            // Stores the connection string used by every database query in this form.
            DataBaseConnecteString = _strDataBaseString;
        }

        /// <summary>
        ///     窗体加载
        ///     1，初驶化窗体，关联事件
        ///     2，根据All，Group设置数据源，All，则取得全部数据，Group则取下拉框值
        ///     3，创建线程，监听监视标识，当标识位Watch为真，则定时更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditResource_Load(object sender, EventArgs e)
        {
            // InitForm hooks the editing event and binds mainForm. If it fails, the form closes.
            // The wait panel starts hidden because loading is triggered later, by Activated.
            if (!InitForm())
            {
                Close();
                Dispose();
            }
            waitingPanel.Visible = false;
        }

        /// <summary>  
        ///  点击左侧菜单时,显示更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditParameter_Activated(object sender, EventArgs e)
        {
            // Loading happens on the first activation only. isClosed becomes false here and is set
            // true again only by FormClosing, so later activations return at once.
            if (!isClosed) return;
            isClosed = false;
            SuspendLayout();

            // All mode reloads every parameter. Otherwise Group mode is forced on.
            if (rbtnAll.Checked)
            {
                rbtnAll_CheckedChanged(null, null);
            }
            else
            {
                // Unhooking the handler stops Checked = true from firing a second load before the
                // explicit call below.
                rbtnGroup.CheckedChanged -= rbtnGroup_CheckedChanged;
                rbtnGroup.Checked = true;
                rbtnGroup_CheckedChanged(null, null);
                rbtnGroup.CheckedChanged += rbtnGroup_CheckedChanged;
            }
            ResumeLayout(true);
        }


        /// <summary>
        ///     初始化
        /// </summary>
        /// <returns></returns>
        private bool InitForm()
        {
            //事件定义
            GridDetail.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvDetails_EditingControlShowing);
            //指向主窗体
            mainForm = (MmainForm)MdiParent;
            // mainForm, assigned above from MdiParent, supplies the language column names, the
            // serial link and the device address to every later method. It must therefore be set
            // before any load.
            return true;
        }

        /// <summary>
        /// Each time a text editor opens in GridDetail, its KeyDown is routed to the inherited
        /// EditingControl_KeyDown.
        /// </summary>
        private void dgvDetails_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl textBox = e.Control as DataGridViewTextBoxEditingControl;
                textBox.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }


        /// <summary>
        /// Reads the current row's type, scale and mode before EndEdit. It then lets
        /// CommonUtils.GridKeyPress filter the key against those values.
        /// </summary>
        protected override void EditingControl_KeyPress(Object sender, KeyPressEventArgs e)
        {
            var _TextBox = sender as DataGridViewTextBoxEditingControl;
            var _strType = GetCellText(GridDetail[(int)PARAM_INDEX.TYPE, GridDetail.CurrentCell.RowIndex].Value);
            var _strScale = GetCellText(GridDetail[(int)PARAM_INDEX.SCALE, GridDetail.CurrentCell.RowIndex].Value);
            var _strParaMode = GetCellText(GridDetail[(int)PARAM_INDEX.MODE, GridDetail.CurrentCell.RowIndex].Value);
            GridDetail.EndEdit();
            CommonUtils.GridKeyPress(e, _strScale, _strParaMode, _strType, GridDetail, _TextBox);

        }

        /// <summary>
        /// Loads every editable parameter of groups up to 49, plus group 108, when All is chosen on
        /// an open form. The switch is ignored while a read is running.
        /// </summary>
        private void rbtnAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnAll.Checked && !isClosed)
            {
                // !true is false, so All mode never turns allImportMode on.
                allImportMode = !true;
                if (backgroundWorker_Read.IsBusy) return;
                autoEvent_Read.Reset();
                GridGroup.Enabled = false;
                // The selection handler is detached while GridGroup is cleared, so clearing does
                // not start a group load.
                GridGroup.SelectionChanged -= GridGroup_SelectionChanged;
                GridGroup.Rows.Clear();
                GridGroup.SelectionChanged += GridGroup_SelectionChanged;
                // AND binds tighter than OR, so this reads as (readonly = false and GroupNo <= 49)
                // or GroupNo = 108.
                GetResourcePar(" where a.readonly = false and a.GroupNo <=49 or a.GroupNo = 108");
                //获得光标焦点
                GridDetail.Focus();
            }
        }

        /// <summary>
        /// Fills GridGroup and loads the remembered group, or the first group when none is
        /// remembered. With no groups, the detail grid is emptied.
        /// </summary>
        private void rbtnGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnGroup.Checked && !isClosed)
            {
                if (backgroundWorker_Read.IsBusy) return;
                autoEvent_Read.Reset();
                GridGroup.Enabled = true;
                //设置为单组的码，则进行全部数据更新时，只读取当前组的参数
                allImportMode = !true;
                // GetGroupMaster appends "and b.readonly = false" to this filter, so groups
                // without editable parameters are left out.
                GetGroupMaster(" where a.GroupNo <=49 or a.GroupNo = 108");
                if (GridGroup.Rows.Count > 0)
                {
                    // currentGroupNo survives reloads. Only an empty value falls back to the first
                    // row's NO column.
                    if (currentGroupNo.Length == 0)
                        currentGroupNo = GridGroup.Rows[0].Cells[(int)GROUP_INDEX.NO].Value.ToString();
                    // The group number is pasted into the SQL text, so it must be a plain number.
                    GetResourcePar(" where a.GroupNo = " + currentGroupNo + " and a.readonly = false");
                }
                else
                {
                    GridDetail.Rows.Clear();
                    // Setting the read event here means FormClosing does not wait on a read that
                    // never starts.
                    autoEvent_Read.Set();
                }
                //获得光标焦点
                GridDetail.Focus();
            }
        }

        /// <summary>
        ///     初始化设置、参数区的组信息
        /// </summary>
        private void GetGroupMaster(string strWhere)
        {
            //当前共有参数组
            var conn = new HiConnection().GetConnection(DataBaseConnecteString);
            // Queries distinct group numbers with the group-name column chosen by the current
            // language. The join to ResourceMaster means only groups that own editable parameters
            // appear. strWhere must begin with "where", because the readonly condition is appended
            // with "and".
            var _HiData = new HIOleDBAdapter(conn);
            dtGroup.Clear();

            var _strQuerySQL =
                " select distinct a.GroupNo, a." + mainForm.Language_Lib.sGroupName+ " from ResourceGroup a inner join ResourceMaster b  on a.GroupNo = b.GroupNo " + strWhere + " and b.readonly = false";
            try
            {
                // A failed query is only printed. dtGroup then stays as the table cleared above,
                // and SetGroupridData shows no groups.
                dtGroup = _HiData.Select(_strQuerySQL, "", "  order by a.GroupNo");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            conn.Close();
            SetGroupridData(dtGroup);
        }

        /// <summary>
        /// Copies dtGroup into GridGroup. NO holds the raw group number, NAME the localized name,
        /// and P_NO the number prefixed with "P" (group 12 shows as "P12"). The selection handler
        /// stays detached during the fill so it does not trigger loads.
        /// </summary>
        private void SetGroupridData(DataTable dtGroup)
        {
            GridGroup.SelectionChanged -= GridGroup_SelectionChanged;
            GridGroup.Rows.Clear();

            for (int m = 0; m < dtGroup.Rows.Count; m++)
            {
                GridGroup.Rows.Add();
                GridGroup.Rows[m].Cells[(int)GROUP_INDEX.NO].Value = dtGroup.Rows[m]["GroupNo"].ToString();
                GridGroup.Rows[m].Cells[(int)GROUP_INDEX.NAME].Value =
                    dtGroup.Rows[m][mainForm.Language_Lib.sGroupName].ToString();
                GridGroup.Rows[m].Cells[(int)GROUP_INDEX.P_NO].Value = "P" + dtGroup.Rows[m]["GroupNo"].ToString();
                // Making the remembered group current restores the user's place after a reload.
                if (dtGroup.Rows[m]["GroupNo"].ToString() == currentGroupNo)
                    GridGroup.CurrentCell = GridGroup[(int)GROUP_INDEX.P_NO, m];
            }
            GridGroup.SelectionChanged += GridGroup_SelectionChanged;
        }

        /// <summary>
        ///     取得对应资料参数
        /// </summary>
        /// <param name="strWhere">执行语句中查询条件</param>
        private void GetResourcePar(string strWhere)
        {
            //当前共有ResourceMaster数据
            var conn = new HiConnection().GetConnection(DataBaseConnecteString);
            // Builds the parameter query. It returns ResourceMaster rows with the localized group
            // name and localized labels from TableDetail for scale (table 101), type (102), unit
            // (100), mode (200) and access level (103). It also adds the default's label from the
            // parameter's own table and the table name from TableMst. Default_v is selected a
            // second time as Default_Current, the column the grid reads for its default.
            var _HiDate = new HIOleDBAdapter(conn);

            var strQueryRMSql =
                " select a.Seq,a.ParNo,a.ParName,a.ParName_cn,a.GroupNo,b." +  mainForm.Language_Lib.sGroupName+ ",a.Load,a.istable,a.table_no,h." +  mainForm.Language_Lib.sname+
                " as table_name,a.scale,c." +  mainForm.Language_Lib.sname+
                " as scale_n,a.type,d." +  mainForm.Language_Lib.sname+
                " as type_n,a.Unit,e." +  mainForm.Language_Lib.sname+
                " as unit_n,a.Mode,j." +  mainForm.Language_Lib.sname+
                " as mode_n,a.min_v,a.max_v,a.Default_v,a.Default_v as Default_Current,f." +  mainForm.Language_Lib.sname+
                " as Default_n,a.Online,a.ReadOnly,a.BaseParNo,a.AccessLvl,g." +  mainForm.Language_Lib.sname+
                " as AccessLvl_n,a.UpdateTime "+
                " from " +
                " (((((((( ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo) "+
                "  left outer join (SELECT  item_no, " + mainForm.Language_Lib.sname + " FROM TableDetail TableDetail_1 where  (table_no = 101)) c "+
                "on a.scale = c.item_no ) " +
                " left outer join (SELECT  item_no, " + mainForm.Language_Lib.sname + " FROM TableDetail TableDetail_1 where  (table_no = 102)) d "+
                "on a.type = d.item_no ) " +
                " left outer join (SELECT  item_no, " + mainForm.Language_Lib.sname + " FROM TableDetail TableDetail_1 where  (table_no = 100)) e "+
                "on a.unit = e.item_no ) " +
                " left outer join (SELECT  item_no, " + mainForm.Language_Lib.sname + " FROM TableDetail TableDetail_1 where  (table_no = 200)) j "+
                "on a.mode = j.item_no ) " +
                " left outer join (SELECT  item_no, " + mainForm.Language_Lib.sname + " FROM TableDetail TableDetail_1 where  (table_no = 103)) g "+
                "on a.AccessLvl = g.item_no)  " +
                " left outer join TableDetail f "+
                "on a.Default_v = f.item_no and f.table_no=a.table_no ) " +
                " left outer join TableMst h "+
                "on a.table_no = h.table_no) ";

            // The table is replaced rather than refilled. Setting is added afterwards to hold
            // values read from the device; the query has no such column.
            dtparameter.Clear();
            dtparameter = _HiDate.Select(strQueryRMSql, strWhere, " order by a.GroupNo, a.ParNo");
            dtparameter.Columns.Add("Setting");
            conn.Close();
            // The grid is filled first because the read worker writes into its rows by index.
            SetParGridData(dtparameter);
            // Before the first activation only the grid is filled; no device read starts.
            if (isClosed) return;
            allWaveData_List.Clear();
            // If the worker is still busy after CancelAsync, RunWorkerAsync throws
            // InvalidOperationException. The empty catch absorbs it, so no new read starts this
            // time.
            if (backgroundWorker_Read.IsBusy)
                backgroundWorker_Read.CancelAsync();
            try
            {
                backgroundWorker_Read.RunWorkerAsync();
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        ///     获得参数数据
        /// </summary>
        private void GetParameterValue(object _obj)
        {
            // Runs on the read worker. It walks the given table group by group, requests each
            // group's values with SubGetParValue and reports progress. It stops when the device is
            // not connected, the table is empty, a send fails, cancellation is requested or the
            // form closes.
            if (!mainForm.IsConnected) return;
            var _dt = (DataTable)_obj;
            allWaveData_List.Clear();
            if (_dt.Rows.Count == 0) return;
            List<Byte> intList = null;
            string strGroupNo = "";
            string strAddrHigh = "";
            var _count = _dt.Rows.Count;
            var _divisor = _count / 100f;
            var _oldValue = 0;
            currentValue = 0;
            // The loading text comes from the language library and receives the percentage as {0}.
            waitingComment = mainForm.Language_Lib.sLoad;
            if (backgroundWorker_Read.CancellationPending || isClosed) return;
            // Controls belong to the UI thread, so the wait panel is updated through Invoke.
            Invoke(new MethodInvoker(() =>
            {
                lblWaittingComent.Text = string.Format(waitingComment, 0);
                waitingProcess.Value = 0;
                waitingProcess.PerformStep();
                lblWaittingComent.Refresh();
                Application.DoEvents();
            }));
            //起始值，分组读时，用于计算
            var _intMaxRead = _dt.Rows.Count;
            var _intNextGroupIndex = 0;
            var _intTotalIndex = 0;
            var _intParam = 0;
            // i advances by whole groups at the end of the loop, not by one.
            for (var i = 0; i < _count;)
            {
                if (backgroundWorker_Read.CancellationPending || isClosed) break;
                var _dataRow = _dt.Rows[i];
                intList = new List<Byte>();
                // The frame starts with the device address byte and function byte 3.
                // SubGetParValue appends the start address, the count and the CRC.
                intList.Add(Convert.ToByte(mainForm.ModbusAddress));
                intList.Add(3);
                strGroupNo = _dataRow["GroupNo"].ToString();
                // Start address of the request: the group's first entry, converted from the text
                // "group.0".
                strAddrHigh = CommonUtils.ParameterConvertTOAddress(strGroupNo + ".0");
                var _str_Type = _dataRow["Type"].ToString();

                //获取是否分组读，并分组读取
                var rows = _dt.Select("GroupNo=" + strGroupNo);

                // The group's rows are treated as contiguous from index i. This holds because the
                // query orders by GroupNo, then ParNo.
                var _str_1200 = _dt.Select("GroupNo=" + strGroupNo, "ParNo desc")[0]["ParNo"].ToString();
                var _iParNo_1200 = int.Parse(_str_1200);
                // Number of values to request = highest ParNo in the group minus the start
                // address, plus one, so gaps between parameters are covered. For example, a start
                // of 3000 and a highest ParNo of 3009 request 10 values.
                _intParam = _iParNo_1200 - int.Parse(strAddrHigh) + 1;
                _intTotalIndex = rows.Length;

                _intNextGroupIndex = i;
                var _bo = SubGetParValue(intList, strGroupNo, strAddrHigh, rows, _intTotalIndex, _intNextGroupIndex, _intMaxRead, _intParam);
                if (!_bo || backgroundWorker_Read.CancellationPending || isClosed) break;
                // Adding the group's row count moves i to the first row of the next group.
                i += _intTotalIndex;
                if (_divisor >= 0)
                {
                    // Percentage of rows done; for example, 30 of 120 rows gives 25. The label is
                    // refreshed only when the whole percentage changes.
                    currentValue = (i * 100) / _count;
                    if (currentValue != _oldValue)
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            waitingProcess.Value = currentValue > 100 ? 100 : currentValue;
                            waitingProcess.PerformStep();
                            lblWaittingComent.Text = string.Format(waitingComment, (currentValue > 100 ? 100 : currentValue));
                            lblWaittingComent.Refresh();
                            Application.DoEvents();
                        }));
                    }
                    _oldValue = currentValue;
                }
            }
            if (isClosed) return;
            Invoke(new MethodInvoker(() =>
            {
                waitingProcess.Value = 100;
                waitingProcess.PerformStep();
                waitingProcess.Invalidate();
                lblWaittingComent.Text = String.Format(waitingComment, 100);
                lblWaittingComent.Refresh();
                Application.DoEvents();
            }));

        }//End GetParameterValue

        /// <summary>
        /// 分组取得参数值
        /// </summary>
        /// <param name="sendingList"></param>
        /// <param name="groupNo"></param>
        /// <param name="parNo"></param>
        /// <param name="dataRows"></param>
        /// <param name="ParCount">参数个数</param>
        /// <param name="i">循环起始下标</param>
        /// <returns></returns>
        private bool SubGetParValue(List<byte> sendingList, string groupNo, string parNo, DataRow[] dataRows, int ParCount, int i, int totalCount, int needTORead)
        {
            // Completes a group read frame, sends it and fills the group's grid rows; i is the
            // group's first row and ParCount its row count. It returns false for an empty start
            // address, a failed send, cancellation or closing, which stops the caller's loop. An
            // error reply switches to per-parameter requests and still returns true, so the next
            // group is read.
            if (parNo == "") return false;
            // The two address bytes go in the order ConvertToByteArray returns them, followed by
            // the count's high byte, then its low byte.
            byte[] parNoType_H = CommonUtils.ConvertToByteArray(parNo);
            sendingList.Add(parNoType_H[0]);
            sendingList.Add(parNoType_H[1]);
            sendingList.Add((byte)((needTORead >> 8) & 0xFFF));
            sendingList.Add((byte)(needTORead & 0xFFF));

            // 计算CRC Check，暂时将整个byte组都进行把握
            ushort _crc_0 = CommonUtils.CalculateCrc16(sendingList.ToArray(), 0, (uint)(sendingList.Count - 1), mainForm.Crc16Table);
            sendingList.Add((byte)(_crc_0 & 0xFFF));
            sendingList.Add((byte)((_crc_0 >> 8) & 0xFFF));
            // Write to serial     
            CommonUtils.WaitingSend(mainForm);
            mainForm.Addr_high = Convert.ToByte(groupNo);
            mainForm.Addr_low = 0;
            bool _bo = mainForm.WriteToSerial(sendingList.ToArray(), 0, sendingList.Count, "TDX");
            //取得参数值异常，不进行验证，直接退出
            if (!_bo) return false;
            // An error status falls back to ErrorCodeRequest. It asks for each parameter
            // separately and marks the failing row, and every later row of the group, as inactive.
            if (mainForm.ReturnStatus == Zalvalix.MelveTec.Software.DriveScan.Const.Const.PRO.STATUS_RETURN_CODE_ERR)
            {
                //当分层批次读取数据失败，改成逐条读取，解决在诊断里修改了参数导制其读取失败问题
                ErrorCodeRequest(sendingList, groupNo, ParCount, i, _crc_0);
                return true;
            }
            var currentValue = 0;
            MethodInvoker _methodeInvoker = null;
            //读取成功后，循环赋值
            for (int k = i; k < i + ParCount; k++)
            {
                // Grid rows i to i+ParCount-1 are this group's rows, since dtparameter and
                // GridDetail share row order.
                SetReadingValue(k);
                // Progress over the whole table: row 45 of 180 gives 25.
                currentValue = (k * 100) / totalCount;
                if (backgroundWorker_Read.CancellationPending || isClosed) return false;
                // The delegate is built once but reads the captured currentValue local each time
                // it runs, so every Invoke shows the latest percentage. Invoke waits for the UI
                // thread, so the worker cannot change the value mid-update.
                if (_methodeInvoker == null)
                    _methodeInvoker = new MethodInvoker(() =>
                    {
                        waitingProcess.Value = currentValue > 100 ? 100 : currentValue;
                        waitingProcess.Invalidate();
                        lblWaittingComent.Text = string.Format(waitingComment, (currentValue > 100 ? 100 : currentValue));
                        lblWaittingComent.Invalidate();
                        lblWaittingComent.Refresh();
                    });
                Invoke(_methodeInvoker);
            }
            return true;
        }
        /// <summary>
        /// 分批读取时，报错，进行逐条取
        /// </summary>
        /// <param name="intList"></param>
        /// <param name="groupNo"></param>
        /// <param name="ParCount"></param>
        /// <param name="i"></param>
        /// <param name="crc"></param>
        private void ErrorCodeRequest(List<byte> intList, string groupNo, int ParCount, int i, ushort crc)
        {
            // Fallback after a group read fails. It sends one request per parameter of the group
            // and fills each row that answers. At the first error reply, that row and every later
            // row of the group are marked NOT_ACTIVE. Exceptions, such as a ParNo above 255
            // overflowing Convert.ToByte, end the fallback and are logged under E99999.
            try
            {
                uint _uintStart = 2;
                DataRow[] rows = null;
                for (var j = 0; j < ParCount; j++)
                {
                    if (backgroundWorker_Read.CancellationPending) break;
                    // Re-selecting the group's rows gives rows[j], the j-th parameter of the
                    // group, which matches grid row i + j.
                    rows = dtparameter.Select("GroupNo=" + groupNo);
                    intList.Clear();
                    // Trace of the frame built below: the six bytes 0x10, 2, 0x80, 36, 0x10, 3
                    // become, after the four inserts, 0x10, 2, 0x80, 36, 0x01, 0x31, group, ParNo,
                    // 0x10, 3, ten bytes in all.
                    intList.Add(0x10);
                    intList.Add(2);
                    intList.Add(0x80);
                    intList.Add(36);//0x24
                    intList.Add(0x10);
                    intList.Add(3);
                    intList.Insert(4, 0x01);
                    intList.Insert(5, 0x31);
                    intList.Insert(6, Convert.ToByte(rows[j]["GroupNo"].ToString()));
                    intList.Insert(7, Convert.ToByte(rows[j]["ParNo"].ToString()));
                    // With BLN_RSSelect, the device address is inserted at index 2, making eleven
                    // bytes. The CRC start index moves from 2 to 3 to follow the one-byte shift.
                    if (mainForm.BLN_RSSelect)
                    {
                        var _str_Address = mainForm.ModbusAddress;
                        //进行异常检验，避免慢额外信息有误
                        if (_str_Address.Length == 0) _str_Address = Convert.ToString(1);
                        intList.Insert(2, Convert.ToByte(_str_Address));
                        _uintStart = 3;
                    }
                    // The CRC range argument stops three short of the byte count. Here the high
                    // byte is appended before the low byte, the reverse of SubGetParValue.
                    crc = CommonUtils.CalculateCrc16(intList.ToArray(), _uintStart, (uint)(intList.Count - 1 - 2), mainForm.Crc16Table);
                    intList.Add((byte)((crc >> 8) & 0xFFF));
                    intList.Add((byte)(crc & 0xFFF));
                    CommonUtils.WaitingSend(mainForm);
                    mainForm.WriteToSerial(intList.ToArray(), 0, intList.Count, "TDX");
                    if (mainForm.ReturnStatus == Zalvalix.MelveTec.Software.DriveScan.Const.Const.PRO.STATUS_RETURN_CODE_ERR)
                    {
                        // k runs from the failing row to the group's last row. Invoke is
                        // synchronous, so each lambda reads k before the loop moves on.
                        for (var k = j + i; k < i + ParCount; k++)
                        {
                            if (backgroundWorker_Read.CancellationPending) break;
                            Invoke(new MethodInvoker(() =>
                            {
                                // A selection-table cell is swapped for a text cell, since the
                                // NOT_ACTIVE text is not one of its items.
                                if (GridDetail[(int)PARAM_INDEX.SETTING, k] is DataGridViewComboBoxCell)
                                {
                                    GridDetail[(int)PARAM_INDEX.SETTING, k] = new DataGridViewTextBoxCell();
                                }
                                GridDetail[(int)PARAM_INDEX.SETTING, k].Value = "NOT_ACTIVE";
                                GridDetail[(int)PARAM_INDEX.SETTING, k].Style.BackColor = Zalvalix.MelveTec.Software.DriveScan.Const.Const.BackColor.Error;
                            }));

                            Application.DoEvents();
                        }
                        break;
                    }
                    else
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            // A row that answered gets the read-only colour, then its value is
                            // filled from the cache.
                            GridDetail[(int)PARAM_INDEX.SETTING, (j + i)].Style.BackColor = Zalvalix.MelveTec.Software.DriveScan.Const.Const.BackColor.ReadOnly;
                        }));
                        SetReadingValue(j + i);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtils.SetErrLog(ex, "E99999");
            }
        }
        //进度条与数据赋值
        private void SetReadingValue(int index)
        {
            // Copies the latest cached reply for one grid row into its SETTING cell and into the
            // Setting column of the matching dtparameter row. Calls from a worker are re-run on
            // the UI thread. Rows without a ParNo or group are skipped, and a parameter with no
            // cached reply gets an empty setting.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => SetReadingValue(index)));
                return;
            }
            string _strParNo = GetCellText(GridDetail[(int)PARAM_INDEX.PARNO, index].Value);
            // _strDefault holds the GROUP column. It is used with ParNo to find the dtparameter
            // row.
            string _strDefault = GetCellText(GridDetail[(int)PARAM_INDEX.GROUP, index].Value);
            string _strScale = GetCellText(GridDetail[(int)PARAM_INDEX.SCALE, index].Value);
            string _strType = GetCellText(GridDetail[(int)PARAM_INDEX.TYPE, index].Value);
            string _strParaMode = GetCellText(GridDetail[(int)PARAM_INDEX.MODE, index].Value);
            if (_strDefault.Length == 0 || _strParNo.Length == 0) return;

            var _dataRow = dtparameter.Select("GroupNo =" + _strDefault + " and parNo =" + _strParNo);
            // Cache key: the displayed parameter address from AddressConvertToParameteer, in the
            // same form as the NO column.
            string _strAddr = CommonUtils.AddressConvertToParameteer(_strParNo);
            string _ConvertValue = "";
            double _dimension = 0.0;
            double _celValue = 0.0;
            string _diploma = "";
            // An empty device address falls back to "1", the same fallback the read-back in
            // button2_Click uses.
            string _address = mainForm.ModbusAddress;
            if (_address.Length == 0)
                _address = Convert.ToString(1);
            // Ensures a per-address dictionary exists. It maps parameter address text to a list of
            // received values, of which only the last is used.
            if (!AllWaveData_List.ContainsKey(_address))
                AllWaveData_List.Add(_address, new Dictionary<string, List<double>>());
            if (!AllWaveData_List[_address].Keys.Contains(_strAddr))
            {
                GridDetail[(int)PARAM_INDEX.SETTING, index].Value = "";
                return;
            }
            //小数或者整数
            if (GridDetail[(int)PARAM_INDEX.SETTING, index] is DataGridViewTextBoxCell &&
                GridDetail[(int)PARAM_INDEX.LOAD, index] is DataGridViewTextBoxCell)
            {
                // Numeric rows (text SETTING and LOAD cells). In mode "2", ChangeDataType
                // processes the raw value by type, then it is divided by the divisor from
                // GetScale; 1234 with a divisor of 100 becomes 12.34 before FormartValue applies
                // the scale. Other modes go through NumberInvertor.
                _celValue = AllWaveData_List[_address][_strAddr].Last();
                if (_strParaMode == "2")
                {
                    CommonUtils.GetScale(_strScale, ref _dimension);
                    CommonUtils.ChangeDataType(_strType, ref _celValue);
                    GridDetail[(int)PARAM_INDEX.SETTING, index].Value = CommonUtils.FormartValue(_strScale, (_celValue / _dimension).ToString());
                    if (_dataRow.Length > 0)
                    {
                        _dataRow[0]["Setting"] = GridDetail[(int)PARAM_INDEX.SETTING, index].Value;
                    }
                }
                else
                {
                    _ConvertValue =
                        _celValue.ToString();
                    CommonUtils.NumberInvertor(ref _ConvertValue, _strParaMode, _strType);
                    GridDetail[(int)PARAM_INDEX.SETTING, index].Value =
                        _ConvertValue;
                    if (_dataRow.Length > 0)
                    {
                        _dataRow[0]["Setting"] = GridDetail[(int)PARAM_INDEX.SETTING, index].Value;
                    }
                }
            }

            //数据大小单位
            if (GridDetail[(int)PARAM_INDEX.LOAD, index] is DataGridViewComboBoxCell)
            {
                //如果是文本，则转换成Combo
                if (GridDetail[(int)PARAM_INDEX.SETTING, index] is DataGridViewTextBoxCell)
                {
                    //将text转换成combob
                    var _comboCell1 = new DataGridViewComboBoxCell();
                    // A selection parameter whose SETTING is still a text cell becomes a combo
                    // cell. Its list is built from the LOAD cell's item list, and it is shown
                    // without a drop-down button.
                    var _dataTable1 = ((DataGridViewComboBoxCell)GridDetail[(int)PARAM_INDEX.LOAD, index]).DataSource as DataTable;
                    _comboCell1.DataSource = ComboBind(_dataTable1, "value", mainForm.Language_Lib.sname);
                    _comboCell1.ValueMember = "value";
                    _comboCell1.DisplayMember = "name";
                    _comboCell1.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    GridDetail.Rows[index].Cells[(int)PARAM_INDEX.SETTING] = _comboCell1;
                }
                // The reply is turned into integer text and used only when it matches an item's
                // value; for example, a reply of 3 selects the item whose value is "3".
                _diploma = int.Parse(AllWaveData_List[_address][_strAddr].Last().ToString()).ToString();
                var _dataTable = ((DataGridViewComboBoxCell)GridDetail[(int)PARAM_INDEX.SETTING, index]).DataSource as DataTable;
                var _rows = _dataTable.Select("value='" + _diploma + "'");
                if (_dataTable != null && _rows.Length > 0)
                {
                    GridDetail[(int)PARAM_INDEX.SETTING, index].Value = _diploma;
                    if (_dataRow.Length > 0)
                    {
                        _dataRow[0]["Setting"] = GridDetail[(int)PARAM_INDEX.SETTING, index].Value;
                        // Parameter address "0.1" also shows the chosen item's label on the main
                        // form's Lable_IniPwr.
                        if (_strAddr == "0.1")
                        {
                            mainForm.Lable_IniPwr.Text = _rows[0]["name"] as string;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds GridDetail from a parameter table on the UI thread, one grid row per table row,
        /// in the same order. Selection-table parameters get combo cells for LOAD and SETTING;
        /// numeric ones get formatted min, max, default and load text. Empty scale, type and mode
        /// fields get fallbacks. The finally block re-enables the controls, including on the early
        /// return when the form is closing.
        /// </summary>
        private void SetParGridData(DataTable dtparameter)
        {
            try
            {
                //进度条设置
                waitingPanel.Visible = true;
                btn_Cancel.Enabled = false;
                panel4.Enabled = false;
                waitingComment = mainForm.Language_Lib.sLoadp;
                int _iCount = dtparameter.Rows.Count;
                GridDetail.Rows.Clear();
                GridDetail.EndEdit();
                // An empty table leaves an empty grid and restores the controls directly.
                if (_iCount == 0)
                {
                    panel4.Enabled = true;
                    waitingPanel.Visible = false;
                    btn_Cancel.Enabled = true;
                    waitingPanel.Refresh();
                    Application.DoEvents();
                    return;
                }
                // Adding all rows at once lets the loop fill cells by index.
                GridDetail.Rows.Add(_iCount);
                Application.DoEvents();
                float _divisor = _iCount / 100f;
                var _oldValue = 0;
                var _currentValue = 0;
                DataGridViewRow row;

                var _strCurrentTable = "";
                tableNoList.Clear();
                for (var i = 0; i < _iCount; i++)
                {
                    if (isClosed) return;
                    row = GridDetail.Rows[i];//行
                    row.Cells[0].Value = "";
                    row.Cells[(int)PARAM_INDEX.NO].Value = CommonUtils.AddressConvertToParameteer(dtparameter.Rows[i]["ParNo"].ToString());
                    row.Cells[(int)PARAM_INDEX.PARNO].Value = dtparameter.Rows[i]["ParNo"].ToString();
                    row.Cells[(int)PARAM_INDEX.SEQ].Value = dtparameter.Rows[i]["Seq"].ToString();
                    row.Cells[(int)PARAM_INDEX.NAME].Value = dtparameter.Rows[i][mainForm.Language_Lib.sParName].ToString();

                    row.Cells[(int)PARAM_INDEX.GROUP].Value = dtparameter.Rows[i]["GroupNo"].ToString();
                    //是否强化选择表
                    if (Convert.ToBoolean(dtparameter.Rows[i]["istable"].ToString()))
                    {
                        // Selection parameters show the default as "[code] label", for example
                        // "[2] Run", while DEFAULT keeps the bare code.
                        row.Cells[(int)PARAM_INDEX.DEFAULT_N].Value = "[" + dtparameter.Rows[i]["Default_Current"].ToString() + "] " + dtparameter.Rows[i]["Default_n"].ToString();
                        row.Cells[(int)PARAM_INDEX.DEFAULT].Value = dtparameter.Rows[i]["Default_Current"].ToString();
                        //建立下拉表
                        _strCurrentTable = dtparameter.Rows[i]["table_no"].ToString();
                        // Each lookup table is fetched once per fill and reused for later rows
                        // with the same table_no.
                        if (!tableNoList.Keys.Contains(_strCurrentTable))
                        {
                            var _dataT = DBUtils.GetTableList(DataBaseConnecteString, _strCurrentTable);
                            tableNoList.Add(_strCurrentTable, _dataT);
                        }
                        //方便处理，重新设置了一下DataTable，否则在ComboBind方法调用时发生异常
                        //若笙一次调用到该方法，tabelNoList[_strCurrentTalbe]的改变会影响当此次该方法后的调用
                        //重置键值
                        var _dataTable = tableNoList[_strCurrentTable].Clone();
                        foreach (DataRow _dataRow in tableNoList[_strCurrentTable].Rows)
                        {
                            _dataTable.Rows.Add(_dataRow.ItemArray);
                        }
                        // The LOAD combo preselects the stored Load only when that code exists in
                        // the table. Otherwise it stays empty rather than holding a value outside
                        // the list.
                        DataGridViewComboBoxCell _comboCell = new DataGridViewComboBoxCell();
                        _comboCell.Style.ForeColor = System.Drawing.Color.Blue;
                        //绑定Combobox的值
                        _comboCell.DataSource = ComboBind(_dataTable, "item_no", mainForm.Language_Lib.sname);
                        _comboCell.ValueMember = "value";
                        _comboCell.DisplayMember = "name";
                        if (dtparameter.Rows[i]["Load"].ToString() != "" && _dataTable.Select("item_no =" + dtparameter.Rows[i]["Load"].ToString()).Length > 0)
                        {
                            _comboCell.Value = dtparameter.Rows[i]["Load"].ToString();
                        }
                        GridDetail.Rows[i].Cells[(int)PARAM_INDEX.LOAD] = _comboCell;
                        // SETTING gets a second combo with its own list, built from the same copy
                        // and shown without a drop-down button. It stays empty until
                        // SetReadingValue fills it from the device.
                        _comboCell = new DataGridViewComboBoxCell();
                        _comboCell.DataSource = ComboBind(_dataTable, "item_no", mainForm.Language_Lib.sname);
                        _comboCell.ValueMember = "value";
                        _comboCell.DisplayMember = "name";
                        _comboCell.Style.ForeColor = System.Drawing.Color.Blue;
                        _comboCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        GridDetail.Rows[i].Cells[(int)PARAM_INDEX.SETTING] = _comboCell;
                        row.Cells[(int)PARAM_INDEX.LOAD_H].Value = dtparameter.Rows[i]["Load"].ToString();
                    }
                    else
                    {
                        var _mode = dtparameter.Rows[i]["Mode"].ToString();
                        var _type = dtparameter.Rows[i]["Type"].ToString();
                        var _strTemp = dtparameter.Rows[i]["Min_v"].ToString();
                        // Min, max and default pass through NumberInvertor with the row's mode and
                        // type, then FormartValue applies the scale.
                        CommonUtils.NumberInvertor(ref _strTemp, _mode, _type);
                        row.Cells[(int)PARAM_INDEX.MIN].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), _strTemp);
                        _strTemp = dtparameter.Rows[i]["Max_v"].ToString();
                        CommonUtils.NumberInvertor(ref _strTemp, _mode, _type);
                        row.Cells[(int)PARAM_INDEX.MAX].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), _strTemp);
                        _strTemp = dtparameter.Rows[i]["Default_Current"].ToString();
                        CommonUtils.NumberInvertor(ref _strTemp, _mode, _type);
                        // An empty default becomes "0", so double.Parse below does not fail.
                        if (_strTemp.Length == 0) _strTemp = "0";
                        // Mode "2" defaults are divided by the scale divisor; with a divisor of
                        // 10, a stored 125 shows as 12.5 before formatting.
                        if (_mode == "2")
                        {
                            string _strScale = dtparameter.Rows[i]["scale"].ToString();
                            double _dimension = 1;
                            CommonUtils.GetScale(_strScale, ref _dimension);
                            row.Cells[(int)PARAM_INDEX.DEFAULT_N].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), (double.Parse(_strTemp) / _dimension).ToString());
                        }
                        else
                        {
                            row.Cells[(int)PARAM_INDEX.DEFAULT_N].Value = _strTemp;
                        }


                        _strTemp = dtparameter.Rows[i]["Load"].ToString();
                        CommonUtils.NumberInvertor(ref _strTemp, _mode, _type);
                        row.Cells[(int)PARAM_INDEX.LOAD].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), _strTemp);
                        row.Cells[(int)PARAM_INDEX.LOAD_H].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), _strTemp);
                        CommonUtils.GridMaxLenSetting(row.Cells[(int)PARAM_INDEX.LOAD], _mode, _type);
                        dtparameter.Rows[i]["BaseParNo"].ToString();
                        row.Cells[(int)PARAM_INDEX.UNIT].Value = dtparameter.Rows[i]["Unit"].ToString();
                        row.Cells[(int)PARAM_INDEX.UNIT_N].Value = dtparameter.Rows[i]["unit_n"].ToString();

                    }
                    row.Cells[(int)PARAM_INDEX.ONLINE].Value = Convert.ToBoolean(dtparameter.Rows[i]["Online"].ToString());
                    row.Cells[(int)PARAM_INDEX.TBL].Value = Convert.ToBoolean(dtparameter.Rows[i]["istable"].ToString());
                    row.Cells[(int)PARAM_INDEX.TABLE].Value = dtparameter.Rows[i]["table_no"].ToString();

                    // Empty fields get fixed fallbacks: scale "0", scale_n "x1", type "0", type_n
                    // "S", mode "2", mode_n "D". The mode fallback matters because mode "2" turns
                    // on the divide-by-scale handling elsewhere.
                    if (dtparameter.Rows[i]["scale"].ToString() == "")
                        row.Cells[(int)PARAM_INDEX.SCALE].Value = "0";
                    else
                        row.Cells[(int)PARAM_INDEX.SCALE].Value = dtparameter.Rows[i]["scale"].ToString();

                    if (dtparameter.Rows[i]["scale_n"].ToString() == "")
                        row.Cells[(int)PARAM_INDEX.SCALE_N].Value = "x1";
                    else
                        row.Cells[(int)PARAM_INDEX.SCALE_N].Value = dtparameter.Rows[i]["scale_n"].ToString();

                    if (dtparameter.Rows[i]["type"].ToString() == "")
                        row.Cells[(int)PARAM_INDEX.TYPE].Value = "0";
                    else row.Cells[(int)PARAM_INDEX.TYPE].Value = dtparameter.Rows[i]["type"].ToString();

                    if (dtparameter.Rows[i]["type_n"].ToString() == "")
                        row.Cells[(int)PARAM_INDEX.TYPE_N].Value = "S";
                    else row.Cells[(int)PARAM_INDEX.TYPE_N].Value = dtparameter.Rows[i]["type_n"].ToString();
                    if (dtparameter.Rows[i]["mode"].ToString() == "")
                        row.Cells[(int)PARAM_INDEX.MODE].Value = "2";
                    else row.Cells[(int)PARAM_INDEX.MODE].Value = dtparameter.Rows[i]["mode"].ToString();
                    if (dtparameter.Rows[i]["mode_n"].ToString() == "")
                        row.Cells[(int)PARAM_INDEX.MODE_N].Value = "D";
                    else row.Cells[(int)PARAM_INDEX.MODE_N].Value = dtparameter.Rows[i]["mode_n"].ToString();
                    // _divisor is rows per percent: 250 rows give 2.5, so row 100 reports 40%. The
                    // bar and label update only when the whole percentage changes.
                    if (_divisor > 0)
                    {
                        _currentValue = (int)(i / _divisor);
                        if (_currentValue != _oldValue)
                        {
                            waitingProcess.Value = _currentValue > 100 ? 100 : _currentValue;
                            waitingProcess.PerformStep();
                            lblWaittingComent.Text = string.Format(waitingComment, (_currentValue > 100 ? 100 : _currentValue));
                            waitingPanel.Refresh();
                            Application.DoEvents();
                        }
                        _oldValue = _currentValue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Fill errors are only printed to the console. Rows filled before the error stay.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                panel4.Enabled = true;
                waitingPanel.Visible = false;
                btn_Cancel.Enabled = true;
                waitingPanel.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Import数据，有错误时，返回false
        /// </summary>
        /// <param name="dtparameter"></param>
        /// <returns></returns>
        private bool SetParGridData_import(DataTable dtparameter)
        {
            // Applies an imported table to the grid already on screen. Each row's ParNo must match
            // the grid row at the same index, and the imported Setting becomes the row's LOAD
            // value. Returns false for an empty table, a mismatch (after showing UE10032),
            // closing, or any exception. The grid keeps whatever was applied before a failure.
            bool _bo = true;
            try
            {
                //进度条设置
                waitingComment = mainForm.Language_Lib.sLoadp;
                int _iCount = dtparameter.Rows.Count;
                // 取消原先编辑值
                GridDetail.EndEdit();
                if (_iCount == 0) return false;
                float _divisor = _iCount / 100f;
                var _oldValue = 0;
                var _currentValue = 0;
                DataGridViewRow row;
                var _strCurrentTable = "";
                tableNoList.Clear();
                //对GridDetail数据源先进行清空处理
                for (int i = 0; i < GridDetail.Rows.Count; i++)
                {
                    // SETTING and LOAD are cleared on every row first, so values from before the
                    // import do not remain beside imported ones.
                    GridDetail.Rows[i].Cells[(int)PARAM_INDEX.SETTING].Value = "";
                    GridDetail.Rows[i].Cells[(int)PARAM_INDEX.LOAD].Value = "";
                }
                for (var i = 0; i < _iCount; i++)
                {
                    if (isClosed) return false;
                    // Indexes are compared one to one. A grid with fewer rows than the imported
                    // table raises an exception, caught below, which also returns false.
                    row = GridDetail.Rows[i];//行
                    //对临时表和原始表的查询结果进行检查
                    if (row.Cells[(int)PARAM_INDEX.NO].Value.ToString() != CommonUtils.AddressConvertToParameteer(dtparameter.Rows[i]["ParNo"].ToString()))
                    {
                        MessageBoxUtils.ShowErrMsg("UE10032");//EditParameter_OldNewTable_NotMatch
                        return false;
                    }
                    //先设置一下参数名字
                    row.Cells[(int)PARAM_INDEX.NAME].Value = dtparameter.Rows[i][mainForm.Language_Lib.sParName].ToString();
                    //判断是否当前强化选择表参数.
                    if (Convert.ToBoolean(dtparameter.Rows[i]["istable"].ToString()))
                    {
                        //建立下拉表
                        _strCurrentTable = dtparameter.Rows[i]["table_no"].ToString();
                        if (!tableNoList.Keys.Contains(_strCurrentTable))
                        {
                            var _dataT = DBUtils.GetTableList(DataBaseConnecteString, _strCurrentTable);
                            tableNoList.Add(_strCurrentTable, _dataT);
                        }
                        //方便处理，重新设置了一下DataTable，否则在ComboBind方法调用时发生异常
                        //若笙一次调用到该方法，tabelNoList[_strCurrentTalbe]的改变会影响当此次该方法后的调用
                        //重置键值
                        var _dataTable = tableNoList[_strCurrentTable].Clone();
                        foreach (DataRow _dataRow in tableNoList[_strCurrentTable].Rows)
                        {
                            _dataTable.Rows.Add(_dataRow.ItemArray);
                        }

                        var _comboCell = new DataGridViewComboBoxCell();
                        _comboCell.Style.ForeColor = System.Drawing.Color.Blue;
                        //绑定Combobox的值
                        _comboCell.DataSource = ComboBind(_dataTable, "item_no", mainForm.Language_Lib.sname);
                        _comboCell.ValueMember = "value";
                        _comboCell.DisplayMember = "name";
                        //如果库中设置值跟下拉列表中的值不匹配，则前置为空
                        if (dtparameter.Rows[i]["Setting"].ToString() != "" && _dataTable.Select("item_no =" + dtparameter.Rows[i]["Setting"].ToString()).Length > 0)
                        {
                            // The imported Setting code is preselected only when it exists in the
                            // lookup table. Otherwise LOAD stays empty.
                            _comboCell.Value = dtparameter.Rows[i]["Setting"].ToString();
                        }
                        GridDetail.Rows[i].Cells[(int)PARAM_INDEX.LOAD] = _comboCell;
                        row.Cells[(int)PARAM_INDEX.LOAD_H].Value = dtparameter.Rows[i]["Setting"].ToString();
                    }
                    else
                    {   //不是引用组                            
                        var _mode = dtparameter.Rows[i]["Mode"].ToString();
                        var _type = dtparameter.Rows[i]["Type"].ToString();
                        if (_mode == "2")
                        {
                            string _strScale = dtparameter.Rows[i]["scale"].ToString();
                            double _dimension = 1;
                            CommonUtils.GetScale(_strScale, ref _dimension);
                        }
                        // Numeric rows show the imported Setting as LOAD text, after
                        // NumberInvertor and scale formatting.
                        var _strSetting = dtparameter.Rows[i]["Setting"].ToString();
                        CommonUtils.NumberInvertor(ref _strSetting, _mode, _type);
                        row.Cells[(int)PARAM_INDEX.LOAD].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), _strSetting);
                        row.Cells[(int)PARAM_INDEX.LOAD_H].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), _strSetting);
                    }
                    if (_divisor > 0)
                    {
                        _currentValue = (int)(i / _divisor);
                        if (_currentValue != _oldValue)
                        {
                            waitingProcess.Value = _currentValue > 100 ? 100 : _currentValue;
                            waitingProcess.PerformStep();
                            lblWaittingComent.Text = string.Format(waitingComment, (_currentValue > 100 ? 100 : _currentValue));
                            waitingPanel.Refresh();
                            Application.DoEvents();
                        }
                        _oldValue = _currentValue;
                    }
                }
                _bo = true;
            }
            catch (Exception ex)
            {
                return false;
            }
            return _bo;
        }

        /// <summary>
        /// 由readResource调用
        /// </summary>
        /// <param name="_obj"></param>
        /// <returns></returns>
        private string GetCellText(object _obj)
        {
            // Null-safe ToString used for every cell read: null gives an empty string.
            if (_obj != null) return _obj.ToString();
            return "";
        }

        /// <summary>
        /// 取参数码 ，点参数 变码查询 参数管理-link调用
        /// </summary>
        /// <param name="_parNo"></param>
        /// <returns></returns>
        private string GetCodeID(string _parNo)
        {
            return "";
        }

        //当ComboBox叫改变时将项值赋给gridView
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the combo's SelectedValue into the grid's current cell.
            GridDetail.CurrentCell.Value = ((ComboBox)sender).SelectedValue;
        }


        //Close窗体
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        //重置按钮，当为ALL时
        private void btnReset_Click(object sender, EventArgs e)
        {
            // All mode redraws the grid from the dtparameter already in memory, without querying.
            // Group mode re-queries the groups and loads the first group's parameters, quoting its
            // number in the filter.
            if (rbtnAll.Checked)
            {
                SetParGridData(dtparameter);
            }
            else if (rbtnGroup.Checked)
            {
                GridGroup.Enabled = true;
                GetGroupMaster(" ");
                if (GridGroup.Rows.Count > 0)
                {
                    // Cells[2] is GROUP_INDEX.NO, the raw group number.
                    var _strGroupNo = GridGroup.Rows[0].Cells[2].Value.ToString();
                    GetResourcePar(" where a.GroupNo = '" + _strGroupNo + "' and readonly = false");
                }
                else
                {
                    GridDetail.Rows.Clear();
                }
            }
        }

        /// <summary>
        ///左侧菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopyRow_Click(object sender, EventArgs e)
        {
            // Stores the selected rows for Paste. GridDetail has MultiSelect off, so this is at
            // most one row.
            collection = GridDetail.SelectedRows;
            btnCopyRow.Enabled = true;
        }

        /// <summary>
        ///  右键菜单  视图改变的当前单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Copy needs a selected row. Paste also needs something already copied.
            if (GridDetail.SelectedRows.Count == 0)
            {
                btnCopyRow.Enabled = false;
                btnPasteRow.Enabled = false;
                return;
            }
            btnCopyRow.Enabled = true;
            if (collection != null)
                btnPasteRow.Enabled = true;
            else btnPasteRow.Enabled = false;
        }

        private void btnPasteRow_Click(object sender, EventArgs e)
        {
            // Moves the copied row to the current row's position. With one row copied, the first
            // and last index are the same, and pasting onto itself does nothing. Moving row 2 to
            // current row 5 removes it, so old row 5 shifts to 4, then inserts it at 5, after that
            // row. Moving row 5 to row 2 inserts it before old row 2.
            var _indexRow = GridDetail.CurrentCell.RowIndex;
            var _indexColumn = GridDetail.CurrentCell.ColumnIndex;

            if (collection != null)
            {
                int _indexSourceFirstRow = GridDetail.Rows.IndexOf(collection[0]);
                int _indexSourceLastRow = GridDetail.Rows.IndexOf(collection[collection.Count - 1]);
                if (_indexRow == _indexSourceLastRow)
                {
                    //剪切到本行，返回
                    return;
                }
                else if (_indexRow > _indexSourceFirstRow) //从下往上移动
                {
                    //正序移，从下往上移
                    for (var i = collection.Count - 1; i >= 0; i--)
                    {
                        GridDetail.Rows.Remove(collection[i]);
                        GridDetail.Rows.Insert(_indexRow, collection[i]);
                    }
                }
                else //从上往下移动
                {
                    //倒序移，从上往下移
                    for (var i = 0; i < collection.Count; i++)
                    {
                        GridDetail.Rows.Remove(collection[i]);
                        //一定是插入当前行之后，这与移动方向相关
                        GridDetail.Rows.Insert(_indexRow, collection[i]);
                    }
                }
            }
            // A copy is used once.
            collection = null;
        }

        /// <summary>
        /// Moves the current row up by one, keeping the same column current. btnRowUp and
        /// btnRowDown act on GridDetail; the group toolbar's buttons act on GridGroup. The first
        /// row cannot move up.
        /// </summary>
        private void btnRowUp_Click(object sender, EventArgs e)
        {
            DataGridView _dataGrid;
            ToolStripButton _ts = sender as ToolStripButton;
            if (_ts.Name == btnRowUp.Name || _ts.Name == btnRowDown.Name)
            {
                _dataGrid = GridDetail;
            }
            else
            {
                _dataGrid = GridGroup;
            }
            if (_dataGrid.RowCount == 0) return;
            _dataGrid.Focus();
            var _currentRowIndex = _dataGrid.CurrentCell.RowIndex;
            var _currentColumnIndex = _dataGrid.CurrentCell.ColumnIndex;
            if (_currentRowIndex == 0) return;
            var _rowMoveTo = _currentRowIndex - 1;
            var _dataRow = _dataGrid.Rows[_currentRowIndex];
            // The row object is removed and reinserted, so its cell values move with it.
            _dataGrid.Rows.RemoveAt(_currentRowIndex);
            _dataGrid.Rows.InsertRange(_rowMoveTo, _dataRow);
            _dataGrid.CurrentRow.Selected = false;
            _dataGrid.CurrentCell = _dataGrid[_currentColumnIndex, _rowMoveTo];
        }

        /// <summary>
        /// Mirror of btnRowUp_Click: moves the current row down by one. The last row stays where it
        /// is.
        /// </summary>
        private void btnRowDown_Click(object sender, EventArgs e)
        {
            DataGridView _dataGrid;
            ToolStripButton _ts = sender as ToolStripButton;
            if (_ts.Name == btnRowUp.Name || _ts.Name == btnRowDown.Name)
            {
                _dataGrid = GridDetail;
            }
            else
            {
                _dataGrid = GridGroup;
            }
            if (_dataGrid.RowCount == 0) return;
            _dataGrid.Focus();
            var _currentRowIndex = _dataGrid.CurrentCell.RowIndex;
            var _currentColumnIndex = _dataGrid.CurrentCell.ColumnIndex;
            //判断是否已经是最下边一行
            if (_currentRowIndex == (_dataGrid.RowCount - 1)) return;
            var _rowMoveTo = _currentRowIndex + 1;
            var _dataRow = _dataGrid.Rows[_currentRowIndex];
            //先删除所选行
            _dataGrid.Rows.RemoveAt(_currentRowIndex);
            //后移动到指定行
            _dataGrid.Rows.InsertRange(_rowMoveTo, _dataRow);
            _dataGrid.CurrentRow.Selected = false;
            _dataGrid.CurrentCell = _dataGrid[_currentColumnIndex, _rowMoveTo];
        }

        private void btnExportXml_Click(object sender, EventArgs e)
        {
            // Writes dtparameter, including the Setting column read from the device, to an XML
            // file. The table name is set first because DataTable.WriteXml needs it, and it also
            // names the row elements.
            savaFilrDialog.Filter = "XML文件|*.xml|XML文件|*.xml";
            savaFilrDialog.FilterIndex = 2;
            savaFilrDialog.RestoreDirectory = true;
            savaFilrDialog.FileName = "ResourceMaster.xml";
            savaFilrDialog.InitialDirectory = Application.StartupPath + "\\expImp\\xml\\";
            DialogResult result = savaFilrDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                dtparameter.TableName = "ResourceMaster";
                dtparameter.WriteXml(savaFilrDialog.FileName);
                MessageBoxUtils.ShowInfoId("UI10002");
            }
        }

        private void btnImportXml_Click(object sender, EventArgs e)
        {
            // Reads an XML file into a table with dtparameter's schema and applies it to the grid
            // with SetParGridData_import. It then starts a device read with bImportXml set, so the
            // worker marks all rows for the next write. An empty file, or a row count different
            // from dtparameter's, is refused with UE10032.
            openFileDialog.Filter = "XML文件|*.xml|XML文件|*.xml";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FileName = "ResourceMaster.xml";
            openFileDialog.InitialDirectory = Application.StartupPath + "\\expImp\\xml\\";
            DialogResult result = openFileDialog.ShowDialog(this);
            var _dt = new DataTable();
            if (result == DialogResult.OK)
            {
                // Clone copies the columns without rows. The table name must match the row
                // elements written by the export.
                _dt = dtparameter.Clone();
                _dt.TableName = "ResourceMaster";
                _dt.Clear();
                _dt.Rows.Clear();
                _dt.AcceptChanges();
                // DTDs are refused and no external resources are resolved while reading.
                var _settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var _reader = XmlReader.Create(openFileDialog.FileName, _settings))
                {
                    _dt.ReadXml(_reader);
                }
                if (_dt.Rows.Count == 0)
                {
                    MessageBoxUtils.ShowErrMsg("UE10032");
                    return;
                }
                if (_dt.Rows[0][mainForm.Language_Lib.sGroupName] == null)
                {
                    MessageBoxUtils.ShowErrMsg("UE10032");
                    return;
                }
                if (_dt.Rows.Count != dtparameter.Rows.Count)
                {
                    MessageBoxUtils.ShowErrMsg("UE10032");
                    return;
                }
                //进度条设置
                waitingPanel.Visible = true;
                btn_Cancel.Enabled = false;
                panel4.Enabled = false;                
                var _bo = SetParGridData_import(_dt);
                btn_Cancel.Enabled = true;
                waitingPanel.Visible = false;
                panel4.Enabled = true;
                waitingPanel.Refresh();
                Application.DoEvents();
                btnImportXml.Focus();
                if (!_bo) return;
                if (isClosed) return;
                //重新读取当前光标指向组的所有Par的数值
                allWaveData_List.Clear();
                // Same start pattern as GetResourcePar. If the worker is still busy,
                // RunWorkerAsync throws and the catch absorbs it, and bImportXml stays set for the
                // next read.
                if (backgroundWorker_Read.IsBusy)
                    backgroundWorker_Read.CancelAsync();
                try
                {
                    bImportXml = true;
                    backgroundWorker_Read.RunWorkerAsync();
                }
                catch (Exception)
                {

                }
            }
        }



        /// <summary>
        /// 包括CreateToParameterFile的重构
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportXls_Click(object sender, EventArgs e)
        {
            // Starts the Excel export on backgroundWorker_Export; one of the two modes must be
            // chosen. isParameterLoding is cleared, so the wait panel's Cancel does not stop the
            // read worker during the export.
            if (!rbtnAll.Checked && !rbtnGroup.Checked) return;

            //是另存，读数据文件中的名字，总是ResourceMaster.xls
            dtparameter.TableName = "ResourceMaster";
            savaFilrDialog.Filter = "Excel WorkSheet (*.xls)|*.xls";
            savaFilrDialog.FilterIndex = 2;
            savaFilrDialog.RestoreDirectory = true;
            savaFilrDialog.FileName = "Parameters.XLS";
            savaFilrDialog.InitialDirectory = Application.StartupPath + "\\expImp\\Excel\\";
            DialogResult result = savaFilrDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                isParameterLoding = false;
                backgroundWorker_Export.RunWorkerAsync();
                return;
            }
        }

        private void CreateToParameterExcel()
        {
            // Runs on the export worker. It creates a workbook through Excel interop and writes a
            // title. Then, for each group, it writes a heading, a header row and one row per
            // non-read-only parameter, and saves the file under the chosen name. Groups numbered
            // 100 and up are skipped, except 108. UI updates go through Invoke.
            Excel.Application objExcel = null;
            try
            {
                #region 创建EXCEL对象
                //1，创建EXCEL对象
                objExcel = new Excel.ApplicationClass();
                var oBook = objExcel.Workbooks.Add(Type.Missing);
                var oSheet = (Excel.Worksheet)oBook.Sheets[1];
                oSheet.Name = "Parameter list";
                #endregion

                #region 列设置
                //宽度设置
                Excel.Range range =
                    ((Excel.Range)oSheet.Cells[1, (int)EXCEL_COL.PARNO]).EntireColumn;
                range.ColumnWidth = 6.5;
                range =
                    ((Excel.Range)oSheet.Cells[1, (int)EXCEL_COL.NAME]).EntireColumn;
                range.WrapText = true;
                range.ColumnWidth = 25;
                range =
                    ((Excel.Range)oSheet.Cells[1, (int)EXCEL_COL.SETTING]).EntireColumn;
                range.ColumnWidth = 12;
                range =
                    ((Excel.Range)oSheet.Cells[1, (int)EXCEL_COL.UNIT]).EntireColumn;
                range.ColumnWidth = 8;
                //小数点
                range =
                    ((Excel.Range)oSheet.Cells[1, (int)EXCEL_COL.SCALE]).EntireColumn;
                range.ColumnWidth = 6.5;
                //提示
                range =
                    ((Excel.Range)oSheet.Cells[1, (int)EXCEL_COL.BIKO]).EntireColumn;
                range.ColumnWidth = 10;
                #endregion
                #region 表头设置
                // The title spans A2:F3. Its text depends on the chosen mode.
                var oRange = oSheet.get_Range("A2", "F3");
                oRange.Merge(false);
                oRange.Cells.Borders.LineStyle = 2;
                oRange.Interior.ColorIndex = 0;
                oRange.Font.Size = 16f;
                oRange.Font.Bold = true;
                oRange.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                if (rbtnAll.Checked)
                {
                    oRange.Value2 = "All Parameters";
                }
                else
                {
                    oRange.Value2 = "Group Parameters";
                }
                // Layout trace: the first group's heading goes on row 5, its header on row 7 and
                // its data from row 8. With 3 parameters the data fills rows 8 to 10, and the next
                // heading lands on row 12.
                var _iStart = 5;
                var _iDataRows = 0;
                var _strParNo = "";
                var _strParName = "";
                var _strValue = "";
                var _strUnit = "";
                var _strScale = "";
                string _strReadOnly = "";
                int _iCurrentPar = 0;
                #endregion
                //Modbus地址
                var _strAddress = mainForm.ModbusAddress;
                //进行异常检验，避免慢额外信息有误
                if (_strAddress.Length == 0) _strAddress = Convert.ToString(1);

                #region Excel内容整理
                // The wait panel is shown through Invoke because this runs off the UI thread.
                waitingComment = mainForm.Language_Lib.sExport;
                Invoke(new MethodInvoker(() =>
                {
                    panel4.Enabled = false;
                    waitingPanel.Visible = true;
                    lblWaittingComent.Text = String.Format(waitingComment, 0);
                    lblWaittingComent.Visible = true;
                    waitingProcess.Value = 0;
                }));
                DataRow[] dataRows = null;
                var _currentValue = 0;
                var _intMax = dtparameter.Rows.Count;
                // j walks dtparameter, but each group is written in full from its first row. j is
                // then set to the group's last row index, so the loop's j++ lands on the next
                // group. This relies on the rows being sorted by group.
                for (var j = 0; j < dtparameter.Rows.Count; j++)
                {
                    var _strGroupNo = dtparameter.Rows[j]["GroupNo"].ToString();
                    var _strGroupName = dtparameter.Rows[j][mainForm.Language_Lib.sGroupName].ToString();
                    if (Convert.ToInt32(_strGroupNo) >= 100 && Convert.ToInt32(_strGroupNo) != 108) continue;
                    dataRows = dtparameter.Select("GroupNo =" + _strGroupNo);
                    _iDataRows = dataRows.Length;
                    oRange = oSheet.get_Range("A" + _iStart, Type.Missing);
                    oRange.Value2 = "[" + _strGroupNo + "] " + _strGroupName;
                    oRange.Font.Size = 12;
                    oRange.Font.Bold = true;
                    _iStart += 2;
                    //设置table的头
                    oRange = oSheet.get_Range("A" + _iStart, "F" + _iStart);
                    oRange.Cells[1, 1] = "Code";
                    oRange.Cells[1, 2] = "Name";
                    oRange.Cells[1, 3] = "Setting";
                    oRange.Cells[1, 4] = "Unit";
                    oRange.Cells[1, 5] = "Scale";
                    oRange.Cells[1, 6] = "Remark";
                    oRange.Cells.Borders.LineStyle = 7;
                    oRange.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    oRange.Font.Bold = true;
                    oRange.Interior.ColorIndex = 42;
                    _iStart++;
                    oRange = oSheet.get_Range("A" + _iStart, "F"
                        + (_iStart + _iDataRows - 1));
                    oRange.Cells.Borders.LineStyle = 7;
                    oRange.Cells.Borders.Weight = Excel.XlBorderWeight.xlThin;
                    // Number format "@" marks the data cells as text.
                    oRange.NumberFormatLocal = "@ ";
                    #region 根据参数组，循环取值并赋值到Excel指定的单元格中
                    for (var i = 0; i < _iDataRows; ++i)
                    {
                        // A cancel request ends the export without saving the workbook and
                        // restores isParameterLoding.
                        if (backgroundWorker_Export.CancellationPending)
                        {
                            backgroundWorker_Export.CancelAsync();
                            isParameterLoding = true;
                            return;
                        }
                        _strParNo = dataRows[i]["ParNo"].ToString();
                        _strParName = dataRows[i][mainForm.Language_Lib.sParName].ToString();
                        _strValue = dataRows[i]["setting"].ToString();
                        _strUnit = dataRows[i]["unit_n"].ToString();
                        _strScale = dataRows[i]["scale_n"].ToString();
                        _strReadOnly = dataRows[i]["ReadOnly"].ToString();
                        if (!Convert.ToBoolean(_strReadOnly))
                        {
                            // Column A shows the displayed parameter code. Values come from
                            // dtparameter's Setting column, filled by the device reads and
                            // EditDataSet, not from LOAD.
                            oRange.Cells[i + 1, 1] = CommonUtils.AddressConvertToParameteer(_strParNo);
                            oRange.Cells[i + 1, 2] = _strParName;
                            oRange.Cells[i + 1, 3] = _strValue;
                            //不是引用组
                            oRange.Cells[i + 1, 4] = _strUnit;
                            oRange.Cells[i + 1, 5] = _strScale;
                            j = _iCurrentPar + i;
                            // Progress uses the row index: row 60 of 240 gives 25%.
                            _currentValue = j * 100 / _intMax;
                            Invoke(new MethodInvoker(() =>
                            {
                                waitingProcess.Value = _currentValue > 100 ? 100 : _currentValue;
                                lblWaittingComent.Text = String.Format(waitingComment, _currentValue > 100 ? 100 : _currentValue);
                                lblWaittingComent.Invalidate();
                                lblWaittingComent.Refresh();
                            }));
                        }
                    }

                    _iStart += _iDataRows;
                    _iStart++;
                    _iCurrentPar += _iDataRows;
                    #endregion
                }
                #endregion


                #region 导出Excel
                // Saves with default options to the file chosen earlier, then quits Excel.
                oBook.SaveAs(savaFilrDialog.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                oSheet = null;
                oBook = null;
                objExcel.Quit();
                objExcel = null;
                #endregion

            }
            catch (Exception ex)
            {
                // On failure the wait panel is hidden, the error is logged and UI10005 is shown.
                Invoke(new MethodInvoker(() =>
                {
                    lblWaittingComent.Refresh();
                    panel4.Enabled = true;
                    waitingPanel.Visible = false;
                    waitingProcess.Value = 0;
                    waitingPanel.Invalidate();
                    waitingPanel.Refresh();
                }));
                LogUtils.SetErrLog(ex, "UI10005");
                MessageBoxUtils.ShowInfoId("UI10005");
                return;

            }
            finally
            {
                objExcel = null;
            }
            Invoke(new MethodInvoker(() =>
            {
                waitingProcess.Value = 100;
                waitingProcess.PerformStep();
                lblWaittingComent.Text = String.Format(waitingComment, 100);
                lblWaittingComent.Refresh();
                panel4.Enabled = true;
                waitingPanel.Visible = false;
                waitingProcess.Value = 0; //进度条设置归0，下次进程跑用
                waitingPanel.Invalidate();
                waitingPanel.Refresh();
            }));
            MessageBoxUtils.ShowInfoId("UI10002");
        }

        private void btnImportXls_Click(object sender, EventArgs e)
        {
            // Replaces dtparameter with the ResourceMaster sheet read by ExcelUtil and redraws the
            // grid from it. A null result keeps the current table and shows UI10006. No device
            // read follows, so SETTING cells stay empty until the next read.
            openFileDialog.Filter = "Excel WorkSheet (*.xls)|*.xls";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FileName = "ResourceMaster.XLS";
            openFileDialog.InitialDirectory = Application.StartupPath + "\\expImp\\Excel\\";
            DialogResult result = openFileDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                DataTable dt = new ExcelUtil().OpenExcel(openFileDialog.FileName, true, "ResourceMaster");
                if (dt != null)
                {
                    //清除原output中的数据
                    dtparameter.Rows.Clear();
                    dtparameter = dt;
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

        private void GridDetail_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validates a typed LOAD value (column 5, text editor) before it is committed. Mode
            // "2" values must be whole multiples of the scale step. Every value must lie between
            // MIN and MAX once NumberConvertor has brought all three into the same form. An empty
            // entry passes.
            if (GridDetail.CurrentCell.ColumnIndex != 5 ||
               GridDetail.CurrentCell.EditType != typeof(DataGridViewTextBoxEditingControl)) return;
            var _indexRow = e.RowIndex;
            int _indexColumn = e.ColumnIndex;
            var _value = GetCellText(e.FormattedValue);
            var _min = GetCellText(GridDetail[(int)PARAM_INDEX.MIN, _indexRow].Value);
            var _max = GetCellText(GridDetail[(int)PARAM_INDEX.MAX, _indexRow].Value);
            var _type = GetCellText(GridDetail[(int)PARAM_INDEX.TYPE, _indexRow].Value);
            var _strPParaMode = GetCellText(GridDetail[(int)PARAM_INDEX.MODE, _indexRow].Value);
            if (_value.Length == 0) return;
            var _dimension = 1.0;
            var _strScale = GetCellText(GridDetail[(int)PARAM_INDEX.SCALE, _indexRow].Value);
            CommonUtils.GetScale(_strScale, ref _dimension);
            //小数处理，判断输入为最小单位的倍数
            if (_strPParaMode == "2")
            {
                // With a divisor of 10, 1.25 gives 12.5 and is refused, while 1.2 gives 12 and
                // passes.
                decimal _ss = Convert.ToDecimal(_value) * (decimal)_dimension;
                if (_ss != (long)_ss)
                {
                    // The error colour shows while the modal message is open, then reverts.
                    // e.Cancel keeps the editor open.
                    GridDetail.CurrentCell.Style.BackColor = Zalvalix.MelveTec.Software.DriveScan.Const.Const.BackColor.Error;
                    MessageBoxUtils.ShowErrMsg("UE10014", new string[] { mainForm.Language_Lib.sMin, mainForm.Language_Lib.sScale });
                    GridDetail.CurrentCell.Style.BackColor = Zalvalix.MelveTec.Software.DriveScan.Const.Const.BackColor.Current;
                    e.Cancel = true;
                    GridDetail.Focus();
                    return;
                }
            }
            // Min and max are converted with the same mode and type, so the comparison uses the
            // same units as the value.
            CommonUtils.NumberConvertor(ref _value, _strPParaMode, _type);
            CommonUtils.NumberConvertor(ref _min, _strPParaMode, _type);
            CommonUtils.NumberConvertor(ref _max, _strPParaMode, _type);
            //判断是否在最大，最小值之间
            if (double.Parse(_min) > double.Parse(_value) || double.Parse(_max) < double.Parse(_value))
            {
                //错误颜色
                GridDetail.CurrentCell.Style.BackColor = Zalvalix.MelveTec.Software.DriveScan.Const.Const.BackColor.Error;
                MessageBoxUtils.ShowErrMsg("UE10008");
                GridDetail.CurrentCell.Style.BackColor = Zalvalix.MelveTec.Software.DriveScan.Const.Const.BackColor.Current;
                e.Cancel = true;
                GridDetail.Focus();
            }
        }

        private void GridDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keys for the LOAD column: digits, ".", "-" and backspace (8) pass. A "." is
            // refused when the cell already has one or is empty. A "-" on an empty cell is typed
            // normally. Otherwise "-" toggles a leading minus on the cell value, "12" becoming
            // "-12" and back, and the key itself is swallowed.
            if (GridDetail.CurrentCell.ColumnIndex != 5) return;
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            var _stCellValue = GetCellText(GridDetail.CurrentCell.Value);
            if ((_stCellValue.IndexOf(".") != -1 || _stCellValue.Length == 0) && e.KeyChar == '.')
                e.Handled = true;
            if (_stCellValue.Length == 0 && e.KeyChar == '-')
            {
                e.Handled = false;
                return;
            }
            if (_stCellValue.Length <= 0 || e.KeyChar != '-') return;
            if (_stCellValue.IndexOf("-") == -1)
            {
                GridDetail.CurrentCell.Value = "-" + _stCellValue;
                e.Handled = true;
                return;
            }
            GridDetail.CurrentCell.Value = _stCellValue.Replace("-", "");
            e.Handled = true;
        }


        private void btnRead_Click(object sender, EventArgs e)
        {
            // Manual read. It needs the serial port open and is ignored while a read is running.
            if (!mainForm.serialPort1.IsOpen) return;
            autoEvent_Read.Reset();
            if (backgroundWorker_Read.IsBusy) return;
            backgroundWorker_Read.RunWorkerAsync();
        }

        private DataTable ComboBind(DataTable _dtSource, string value, string name)
        {
            // Builds the two-column list used by combo cells. value is the item code and name is
            // "[code] label" from the given language column, so item 3 labelled "Fwd" gives value
            // "3" and name "[3] Fwd".
            var _newTable = new DataTable();
            _newTable.Columns.Add("value");
            _newTable.Columns.Add("name");
            DataRow _newRow = null;
            for (int i = 0; i < _dtSource.Rows.Count; i++)
            {
                _newRow = _newTable.NewRow();
                _newRow["value"] = _dtSource.Rows[i][value].ToString();
                _newRow["name"] = "[" + _dtSource.Rows[i][value].ToString() + "] " + _dtSource.Rows[i][name].ToString();
                _newTable.Rows.Add(_newRow);
            }
            return _newTable;
        }

        /// <summary>
        /// 保存DB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves changed dtparameter rows in one transaction, accepts the changes, then sends a
            // one-entry write frame to the device. It is also called at the end of button2_Click.
            // If UpdateResourceMst returns 0, the method returns before committing, accepting or
            // sending; finally still closes the connection.
            Invoke(new MethodInvoker(() =>
            {
                lblWaittingComent.Text = mainForm.Language_Lib.sSave;
                waitingProcess.Value = 0;
                waitingProcess.PerformStep();
                waitingPanel.Refresh();
            }));
            // GetChanges is null when nothing changed. The database step is then skipped, but the
            // changes are still accepted and the frame is still sent.
            if (dtparameter.GetChanges() != null)
            {
                var conn = new HiConnection().GetConnection(DataBaseConnecteString);
                var _HiData = new HIOleDBAdapter(conn);
                conn.Open();
                var trans = conn.BeginTransaction();
                try
                {
                    var _bo = _HiData.UpdateResourceMst(dtparameter.GetChanges(), trans);
                    if (_bo == 0) return;
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // On failure the changes are rejected, so dtparameter returns to its last
                    // accepted state, and the transaction rolls back.
                    dtparameter.RejectChanges();
                    MessageBoxUtils.ShowErrMsg("E00005");
                    trans.Rollback();
                    LogUtils.SetErrLog(ex);
                    Invoke(new MethodInvoker(() =>
                    {
                        panel4.Enabled = true;
                        waitingPanel.Visible = false;
                        btn_Cancel.Visible = true;
                        waitingProcess.Value = 100;
                        waitingProcess.PerformStep();
                    }));
                    return;
                }
                finally
                {
                    if (conn != null)
                        conn.Close();
                }
            }
            dtparameter.AcceptChanges();

            Invoke(new MethodInvoker(() =>
            {
                waitingProcess.Value = 60;
                waitingProcess.PerformStep();
            }));
            // Frame: address (empty falls back to "1"), 0x65, count 1, the two address bytes of
            // "104.0", value 0x00 0x01, then the CRC low and high. This is the same layout
            // ProcessByteList uses for a one-entry write.
            List<Byte> _intList = new List<byte>();
            UInt32 _optSize = 0;

            string _strMoudle = mainForm.ModbusAddress;
            //进行异常检验，避免慢额外信息有误
            if (_strMoudle.Length == 0) _strMoudle = Convert.ToString(1);
            _intList.Add(Convert.ToByte(_strMoudle));
            _intList.Add(0x65);
            _intList.Add(1);
            byte[] _byte_ParNoDB = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress("104.0"));//特殊处理检查
            _intList.Add(_byte_ParNoDB[0]);
            _intList.Add(_byte_ParNoDB[1]);
            _intList.Add(0x00);
            _intList.Add(0x01);
            ushort _crc_0 = CommonUtils.CalculateCrc16(_intList.ToArray(), _optSize, (uint)(_intList.Count - 1), mainForm.Crc16Table);
            _intList.Add((byte)(_crc_0 & 0xFFF));
            _intList.Add((byte)((_crc_0 >> 8) & 0xFFF));
            mainForm.WriteToSerial(_intList.ToArray(), 0, _intList.Count, "TDX");

            Invoke(new MethodInvoker(() =>
            {
                waitingProcess.Value = 100;
                waitingProcess.PerformStep();
            }));
        }


        /// <summary>
        ///     修改GridDetail中的数据，并保存到数据源dtParameter中
        /// </summary>
        private void EditDataSet()
        {
            // Copies the LOAD and SETTING cells of every grid row into the dtparameter row with
            // the same Seq. Rows whose Seq is not found are skipped. An exception ends the copy
            // silently, leaving earlier rows already updated.
            var _intCount = GridDetail.RowCount;
            GridDetail.EndEdit();
            var _strSeq = "";
            DataRow[] _drs;
            var _strSetting = "";
            var _strSetting_Cur = "";
            var _strModel = "";
            var _strType = "";
            try
            {
                for (var i = 0; i < _intCount; i++)
                {
                    _strSeq = GetCellText(GridDetail[(int)PARAM_INDEX.SEQ, i].Value);
                    _drs = dtparameter.Select("Seq=" + _strSeq);
                    if (_drs.Length <= 0) continue;
                    _strSetting = GetCellText(GridDetail[(int)PARAM_INDEX.LOAD, i].Value);
                    _strSetting_Cur = GetCellText(GridDetail[(int)PARAM_INDEX.SETTING, i].Value);
                    // Modes other than "2": empty cells fall back to DEFAULT_N, and both values
                    // pass through NumberConvertor before being stored.
                    if (GetCellText(GridDetail[(int)PARAM_INDEX.MODE, i].Value) != "2")
                    {
                        if (_strSetting.Length == 0) _strSetting = GetCellText(GridDetail[(int)PARAM_INDEX.DEFAULT_N, i].Value);
                        if (_strSetting_Cur.Length == 0) _strSetting_Cur = GetCellText(GridDetail[(int)PARAM_INDEX.DEFAULT_N, i].Value);
                        _strModel = GetCellText(GridDetail[(int)PARAM_INDEX.MODE, i].Value);
                        _strType = GetCellText(GridDetail[(int)PARAM_INDEX.TYPE, i].Value);
                        CommonUtils.NumberConvertor(ref _strSetting, _strModel, _strType);
                        CommonUtils.NumberConvertor(ref _strSetting_Cur, _strModel, _strType);
                        _drs[0]["Load"] = _strSetting;
                        _drs[0]["Setting"] = _strSetting_Cur;
                    }
                    else
                    {
                        //有set无load，将set的值赋给load
                        if (GetCellText(GridDetail[(int)PARAM_INDEX.LOAD, i].Value).Length == 0)
                        {
                            // Mode "2" values are stored as shown. An empty cell falls back to the
                            // bare DEFAULT code for selection-table rows (column 16, TBL) and to
                            // DEFAULT_N otherwise.
                            if (Convert.ToBoolean(GridDetail[16, i].Value))
                            {
                                _drs[0]["Load"] = GetCellText(GridDetail[(int)PARAM_INDEX.DEFAULT, i].Value);
                            }
                            else
                            {
                                _drs[0]["Load"] = GetCellText(GridDetail[(int)PARAM_INDEX.DEFAULT_N, i].Value);
                            }
                        }
                        else
                        {
                            _drs[0]["Load"] = GetCellText(GridDetail[(int)PARAM_INDEX.LOAD, i].Value);
                        }
                        //有load无set，将load的值赋给set
                        if (GetCellText(GridDetail[(int)PARAM_INDEX.SETTING, i].Value).Length == 0)
                        {
                            if (Convert.ToBoolean(GridDetail[16, i].Value))
                            {
                                _drs[0]["Setting"] = GetCellText(GridDetail[(int)PARAM_INDEX.DEFAULT, i].Value);
                            }
                            else
                            {
                                _drs[0]["Setting"] = GetCellText(GridDetail[(int)PARAM_INDEX.DEFAULT_N, i].Value);
                            }
                        }
                        else
                        {
                            _drs[0]["Setting"] = GetCellText(GridDetail[(int)PARAM_INDEX.SETTING, i].Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void EditParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Requests cancellation of running workers, pumps pending messages and waits at most
            // 500 ms on each completion event. It then sets isClosed, so loops still running stop
            // at their next check.
            if (backgroundWorker_Read.IsBusy)
            {
                backgroundWorker_Read.CancelAsync();
                Application.DoEvents();
                autoEvent_Read.WaitOne(500, true);
            }
            if (backgroundWorker_write.IsBusy)
            {
                backgroundWorker_write.CancelAsync();
                Application.DoEvents();
                autoEvent_Write.WaitOne(500, true);
            }
            isClosed = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Write. It sends the LOAD value of every row marked in the STATUS column, reads those
            // values back into SETTING, copies the grid into dtparameter and saves. Nothing
            // happens without an open port or a marked row.
            if (!mainForm.serialPort1.IsOpen) return;
            var _bo = false;
            var _intRows = GridDetail.RowCount;
            for (var i = 0; i < _intRows; i++)
            {
                if (GetCellText(GridDetail[0, i].Value).Length > 0)
                {
                    _bo = true;
                }
            }
            if (!_bo) return;
            // Rows per percent for the progress bar.
            var _divisor = GridDetail.RowCount / 100f;

            var _oldValue = 0;
            GridDetail[0, 0].Selected = true;
            waitingComment = mainForm.Language_Lib.sWaitingComment;


            List<Byte> _intList = new List<byte>();
            var _strPar = "";
            string _strStatus = "";
            string _strSetting = "";
            string _strType = "";
            string _strScale = "";
            string _strMode = "";
            List<Byte> _intList_New = new List<byte>();
            double _dimension = 1;
            var _iDataRows = 0;

            panel4.Enabled = false;
            waitingPanel.Visible = true;
            btn_Cancel.Visible = false;
            lblWaittingComent.Text = String.Format(waitingComment, 0);
            waitingPanel.Refresh();
            Application.DoEvents();
            autoEvent_Write.Reset();
            // Each marked row adds four bytes: two address bytes from ParNo and two value bytes,
            // high first. Mode "2" values are multiplied by the scale divisor, so "12.5" with a
            // divisor of 10 becomes 125, bytes 0x00 0x7D. Other modes go through NumberConvertor.
            // An empty LOAD sends 0.
            for (int i = 0; i < GridDetail.RowCount; i++)
            {
                if (isClosed) return;
                if (GetCellText(GridDetail[0, i].Value).Length > 0)
                {
                    _strPar = GetCellText(GridDetail[(int)PARAM_INDEX.PARNO, i].Value);
                    _strStatus = GetCellText(GridDetail[(int)PARAM_INDEX.GROUP, i].Value);
                    _strSetting = GetCellText(GridDetail[(int)PARAM_INDEX.LOAD, i].Value);
                    _strType = GetCellText(GridDetail[(int)PARAM_INDEX.TYPE, i].Value);
                    _strScale = GetCellText(GridDetail[(int)PARAM_INDEX.SCALE, i].Value);
                    _strMode = GetCellText(GridDetail[(int)PARAM_INDEX.MODE, i].Value);
                    //小数的话读取小数，整数读取整数。对存储的值进行转换修改
                    if (_strMode == "2")
                    {
                        CommonUtils.GetScale(_strScale, ref _dimension);
                    }
                    //正常参数
                    if (_strPar == "") continue;
                    //分离2个byte出来存储
                    byte[] _byte_ParNo = CommonUtils.ConvertToByteArray(_strPar);
                    _intList_New.Add(_byte_ParNo[0]);
                    _intList_New.Add(_byte_ParNo[1]);
                    var _intParaValue = 0;

                    if (_strSetting.Length == 0)
                    {
                        _intParaValue = 0;
                    }
                    else
                    {
                        if (_strMode == "2")
                        {
                            _intParaValue = (ushort)(double.Parse(_strSetting) * _dimension);
                        }
                        else
                        {
                            CommonUtils.NumberConvertor(ref _strSetting, _strMode, _strType);
                            _intParaValue = (ushort)double.Parse(_strSetting);
                        }
                    }
                    _iDataRows++;
                    //将数据分解成2个byte放入原有的BYT数据的中
                    _intList_New.Add((byte)((_intParaValue >> 8) & 0xFFF));
                    _intList_New.Add((byte)(_intParaValue & 0xFFF));
                    // Every 127 entries (508 bytes) the batch is sent and a new list is started. A
                    // failed send restores the controls and stops.
                    if (_iDataRows == 127)
                    {
                        _iDataRows = 0;
                        _bo = ProcessByteList(_intList, _intList_New, false);
                        if (!_bo)
                        {
                            panel4.Enabled = true;
                            waitingPanel.Visible = false;
                            btn_Cancel.Visible = true;
                            return;
                        }
                        //上一次变量中赋值的保存，可以覆盖，但先清掉。解决最后byte数比127少不对报错问题。
                        _intList_New = new List<byte>();
                    }
                    if (isClosed) return;
                }
                if (_divisor > 0)
                {
                    currentValue = (int)(i / _divisor);
                    if (currentValue != _oldValue)
                    {
                        waitingProcess.Value = currentValue > 100 ? 100 : currentValue;
                        waitingProcess.PerformStep();
                        lblWaittingComent.Text = String.Format(waitingComment, (currentValue > 100 ? 100 : currentValue));
                        waitingPanel.Refresh();
                        Application.DoEvents();
                    }
                    _oldValue = currentValue;
                }
            }

            if (_intList_New.Count != 0)
            {
                ProcessByteList(_intList, _intList_New, false);
            }
            Thread.Sleep(500);

            waitingComment = mainForm.Language_Lib.sLoad;
            #region “读取”部分代码 Read部分
            _intList = new List<byte>();
            _intList_New = new List<byte>();
            // After an XML import, the read-back covers every group the way GetParameterValue
            // does, but here on the UI thread. Otherwise only the marked rows' addresses are
            // requested, in read frames of up to 127 addresses.
            if (allImportMode)
            {
                DataRow _dataRow = null;
                string _strGroupNo = "";
                string _strAddrHigh = "";
                //本次总数据量
                var _intMaxRead = dtparameter.Rows.Count;
                var _intTotalCount = dtparameter.Rows.Count;
                _divisor = _intMaxRead / 100f;
                _oldValue = 0;
                int _iMaxBuffCount = 0;
                var _intMaxGridDetailCount = GridDetail.RowCount;
                //分组读取

                var _intNextGroupIndex = 0;
                for (var i = 0; i < _intMaxGridDetailCount;)
                {
                    if (backgroundWorker_Read.CancellationPending) break;
                    _dataRow = dtparameter.Rows[i];
                    _intList = new List<byte>();
                    _intList.Add(Convert.ToByte(mainForm.ModbusAddress));
                    _intList.Add(0x3);
                    _strGroupNo = _dataRow["GroupNo"].ToString();
                    _strAddrHigh = CommonUtils.ParameterConvertTOAddress(_strGroupNo + ".0");
                    var _str_Type = _dataRow["Type"].ToString();

                    //获取是否分组读，并分组读取
                    var rows = dtparameter.Select("GroupNo=" + _strGroupNo);
                    var _str_1200 = dtparameter.Select("GroupNo=" + _strGroupNo, " ParNo desc ")[0]["ParNo"].ToString();

                    var _iParNo_1200 = int.Parse(_str_1200);
                    _iMaxBuffCount = _iParNo_1200 - int.Parse(_strAddrHigh) + 1;
                    _intMaxRead = rows.Length;
                    _intNextGroupIndex = i;
                    // The result is ignored, so a failed group does not stop the remaining ones.
                    SubGetParValue(_intList, _strGroupNo, _strAddrHigh, rows, _intMaxRead, _intNextGroupIndex, _intTotalCount, _iMaxBuffCount);
                    i += _intMaxRead;
                    if (_divisor >= 0)
                    {
                        currentValue = (i * 100) / _intTotalCount;
                        if (currentValue != _oldValue)
                        {
                            Invoke(new MethodInvoker(() =>
                            {
                                waitingProcess.Value = (currentValue > 100 ? 100 : currentValue);
                                waitingProcess.PerformStep();
                                lblWaittingComent.Text = String.Format(waitingComment, (currentValue > 100 ? 100 : currentValue));
                                lblWaittingComent.Refresh();
                                Application.DoEvents();

                            }));
                        }
                        _oldValue = currentValue;
                    }
                }
            }
            else
            {
                waitingComment = mainForm.Language_Lib.sLoad1;
                lblWaittingComent.Text = String.Format(waitingComment, 0);
                lblWaittingComent.Refresh();
                Application.DoEvents();
                _iDataRows = 0;
                for (var i = 0; i < GridDetail.RowCount; i++)
                {
                    if (isClosed) return;
                    if (GetCellText(GridDetail[0, i].Value).Length > 0)
                    {
                        // Column 2 is PARNO. Each address adds two bytes, so the read frame's
                        // count is bytes / 2.
                        _strPar = GetCellText(GridDetail[2, i].Value);
                        _strStatus = GetCellText(GridDetail[22, i].Value);
                        _strType = GetCellText(GridDetail[20, i].Value);
                        if (_strPar.Length > 0)
                        {
                            _iDataRows++;
                            //分离2个byte出来存储
                            byte[] _byte_ParNo = CommonUtils.ConvertToByteArray(_strPar);
                            _intList_New.Add(_byte_ParNo[0]);
                            _intList_New.Add(_byte_ParNo[1]);

                        }
                    }
                    if (_iDataRows == 127)
                    {
                        _iDataRows = 0;
                        ProcessByteList(_intList, _intList_New, true);
                        _intList_New = new List<byte>();
                    }
                }
                if (_intList_New.Count != 0)
                {
                    ProcessByteList(_intList, _intList_New, true);
                }
                CommonUtils.WaitingSend(mainForm);
            }

            #endregion
            Thread.Sleep(100);
            #region 读取成功后，循环赋值

            var _celValue = 0.0;
            var _strAddr = "";
            string _strSet = "";
            string _curAddrHigh;
            string _strAddress1 = mainForm.ModbusAddress;
            //进行异常检验，避免慢额外信息有误
            if (_strAddress1.Length == 0)
                _strAddress1 = Convert.ToString(1);
            if (!AllWaveData_List.ContainsKey(_strAddress1))
                AllWaveData_List.Add(_strAddress1, new Dictionary<string, List<double>>());
            // Copies the replies into SETTING for the marked rows and clears their mark. Despite
            // the local names, _strType holds column 18 (SCALE) and _strSetting holds column 20
            // (TYPE). That is why GetScale gets _strType and ChangeDataType gets _strSetting.
            for (var p = 0; p < GridDetail.RowCount; p++)
            {
                if (GetCellText(GridDetail[0, p].Value).Length > 0)
                {
                    _strPar = GetCellText(GridDetail[2, p].Value);
                    _curAddrHigh = GetCellText(GridDetail[22, p].Value);
                    _strType = GetCellText(GridDetail[18, p].Value);
                    _strSetting = GetCellText(GridDetail[20, p].Value);
                    _strMode = GetCellText(GridDetail[19, p].Value);
                    _strAddr = CommonUtils.AddressConvertToParameteer(_strPar);
                    // Rows whose address has no cached reply keep their mark and their old
                    // SETTING.
                    if (AllWaveData_List[_strAddress1].Keys.Contains(_strAddr))
                    {
                        //小数或者整数
                        if (GridDetail[(int)PARAM_INDEX.SETTING, p] is DataGridViewTextBoxCell)
                        {
                            _celValue = AllWaveData_List[_strAddress1][_strAddr].Last();
                            if (_strMode == "2")
                            {
                                CommonUtils.GetScale(_strType, ref _dimension);
                                CommonUtils.ChangeDataType(_strSetting, ref _celValue);
                                GridDetail[(int)PARAM_INDEX.SETTING, p].Value =
                                    CommonUtils.FormartValue(_strType, (_celValue / _dimension).ToString());
                            }
                            else
                            {
                                _strSet =
                                    _celValue.ToString();
                                CommonUtils.NumberInvertor(ref _strSet, _strMode, _strSetting);
                                GridDetail[(int)PARAM_INDEX.SETTING, p].Value =
                                    _strSet;
                            }
                        }
                        else if (GridDetail[(int)PARAM_INDEX.SETTING, p] is
                            DataGridViewComboBoxCell)
                        {
                            // Selection rows take the reply as integer text. For address "0.1",
                            // the label of the matching item is also shown on the main form.
                            double _value102 = AllWaveData_List[_strAddress1][_strAddr].Last();
                            var _int_value102 = int.Parse(_value102.ToString());
                            var _diploma1 = _int_value102.ToString();
                            var _dataTable1 =
                                ((DataGridViewComboBoxCell)
                                    (GridDetail[(int)PARAM_INDEX.SETTING,
                                        p])).DataSource as DataTable;
                            var _rows1 = _dataTable1.Select("value='" + _diploma1 + "'");
                            if (_dataTable1 != null)
                            {
                                GridDetail[(int)PARAM_INDEX.SETTING, p].Value =
                                int.Parse(AllWaveData_List[_strAddress1][_strAddr].Last().ToString()).ToString();
                                if (_strAddr == "0.1")
                                {
                                    mainForm.Lable_IniPwr.Text = _rows1[0]["name"] as string;
                                }
                            }
                        }
                        GridDetail[(int)PARAM_INDEX.STATUS, p].Value = "";
                    }
                }
            }

            #endregion

            // Order matters: the unmarked grid is copied into dtparameter, FilerDataTable runs,
            // the write event is set, and btnSave_Click saves the table and sends its closing
            // frame.
            allImportMode = false;
            EditDataSet();
            CommonUtils.FilerDataTable(ref dtparameter);
            autoEvent_Write.Set();
            btnSave_Click(null, null);
            panel4.Enabled = true;
            waitingPanel.Visible = false;
            btn_Cancel.Visible = true;
        }

        /// <summary>
        /// 数据转换为4byte形式，写入或读出，每次寄存器数量不超过127个，需要分批进行
        /// </summary>
        /// <param name="sendingList"></param>
        /// <param name="intList"></param>
        /// <param name="isRead">读为true，写为false</param>
        private bool ProcessByteList(List<byte> sendingList, List<Byte> intList, bool isRead)
        {

            // Wraps a payload in a frame and sends it. The frame is the address byte, then 0x65
            // with count = bytes / 4 for writes (address and value pairs) or 0x64 with count =
            // bytes / 2 for reads (addresses only), then the payload, then the CRC low and high.
            // 127 write entries give 508 bytes and count 127. An empty payload sends nothing and
            // returns true. sendingList is replaced by a new list, so the caller's list stays
            // unchanged.
            if (intList.Count == 0) return true;
            sendingList = new List<byte>();
            sendingList.Add(Convert.ToByte(mainForm.ModbusAddress));
            UInt32 _optSize = 0;
            if (intList.Count > 0)
            {
                if (!isRead)
                {
                    sendingList.Add(0x65);//write
                    sendingList.Add(Convert.ToByte(intList.Count / 4));
                }
                else
                {
                    sendingList.Add(0x64);//Read
                    sendingList.Add(Convert.ToByte(intList.Count / 2));
                }

                intList.ForEach(_arey => sendingList.Add(_arey));
                CommonUtils.WaitingSend(mainForm);
                // 计算CRC Check，暂时将整个byte组都进行把握
                ushort _crc_0 = CommonUtils.CalculateCrc16(sendingList.ToArray(), _optSize, (uint)(sendingList.Count - 1), mainForm.Crc16Table);
                sendingList.Add((byte)(_crc_0 & 0xFFF));
                sendingList.Add((byte)((_crc_0 >> 8) & 0xFFF));
                var _bo = mainForm.WriteToSerial(sendingList.ToArray(), 0, sendingList.Count, "TDX");
                if (!_bo) return false;
            }
            return true;
        }

        private void timer_monitor_Tick(object sender, EventArgs e)
        {
            // On each tick, while connected and while this form is the active MDI child, starts a
            // read through btnRead_Click.
            if (!mainForm.IsConnected || mainForm.ActiveMdiChild.Name != Name) return;
            btnRead_Click(btnRead, null);
        }


        private void GridGroup_SelectionChanged(object sender, EventArgs e)
        {
            // Records the newly selected group, cancels any running read and loads that group's
            // parameters, which fills the grid and starts a fresh read. The group grid is disabled
            // during the load and re-enabled in finally. Errors are ignored.
            string _strParGroup = GridGroup.Rows[GridGroup.CurrentRow.Index].Cells[(int)GROUP_INDEX.NAME].Value.ToString();
            currentGroupNo = GridGroup.Rows[GridGroup.CurrentRow.Index].Cells[(int)GROUP_INDEX.NO].Value.ToString();

            try
            {
                autoEvent_Read.Reset();
                GridGroup.Enabled = false;
                isRunning = true;
                if (backgroundWorker_Read.IsBusy)
                {
                    backgroundWorker_Read.CancelAsync();
                }
                GetResourcePar(" where a.GroupNo = " + currentGroupNo + " and readonly = false");
            }
            catch (Exception) { }
            finally
            {
                GridGroup.Enabled = true;
            }

        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Read worker body. It locks the controls, reads every row of dtparameter from the
            // device, runs EditDataSet on the UI thread, then FilerDataTable. After an XML import
            // it marks every row "U" so the next Write sends them all, shows UI10003 and turns on
            // allImportMode. Exceptions are swallowed. Unless closing has begun, finally posts the
            // unlock and autoEvent_Read.Set without waiting.
            MethodInvoker _methodeInvoker = null;
            MethodInvoker _methodeInvoker1 = null;
            try
            {
                if (_methodeInvoker == null)
                    _methodeInvoker = new MethodInvoker(() =>
                    {
                        GridGroup.Enabled = false;
                        panel4.Enabled = false;
                        waitingPanel.Visible = true;
                    });
                Invoke(_methodeInvoker);
                GetParameterValue(dtparameter);
                Invoke(new MethodInvoker(EditDataSet));
                CommonUtils.FilerDataTable(ref dtparameter);

                if (isClosed) return;
                if (bImportXml)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        for (var i = 0; i < GridDetail.Rows.Count; i++)
                        {
                            GridDetail[0, i].Value = "U";
                        }
                    }));
                    MessageBoxUtils.ShowInfoId("UI10003");
                    allImportMode = true;
                    bImportXml = false;
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                if (!isClosed)
                {
                    if (_methodeInvoker1 == null)
                        _methodeInvoker1 = new MethodInvoker(() =>
                        {
                            GridGroup.Enabled = true;
                            waitingPanel.Visible = false;
                            panel4.Enabled = true;
                            autoEvent_Read.Set();
                            Application.DoEvents();
                        });
                    BeginInvoke(_methodeInvoker1);
                }
            }
        }

        private void waitingPanel_VisibleChanged(object sender, EventArgs e)
        {
            bool _bo = waitingPanel.Visible;

        }

        private void GridDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering the LOAD column marks the row "U", so the next Write sends it even if the
            // value was not changed.
            if (GridDetail.CurrentCell.ColumnIndex == 5)
            {
                GridDetail.Rows[e.RowIndex].Cells[(int)PARAM_INDEX.STATUS].Value = "U";
            }
        }

        private void btnWaitingCancel_Click(object sender, EventArgs e)
        {
            // Cancels the read worker unless an Excel export is running (isParameterLoding false).
            if (isParameterLoding)
                backgroundWorker_Read.CancelAsync();
        }

        private void backgroundWorker_Export_DoWork(object sender, DoWorkEventArgs e)
        {
            // isParameterLoding is restored once the export returns, including after the cancel
            // and error paths.
            CreateToParameterExcel();
            isParameterLoding = true;
        }

        private void GridDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After a LOAD text edit, rewrites the value formatted for the row's scale. Read-only
            // and combo cells are left alone.
            MyDataGrid gridDetail = sender as MyDataGrid;
            if (gridDetail.CurrentCell.ColumnIndex != 5 || gridDetail.CurrentCell.ReadOnly || !(gridDetail.CurrentCell is DataGridViewTextBoxCell))
            {
                return;
            }
            string _celScale = GetCellText(gridDetail[(int)PARAM_INDEX.SCALE, e.RowIndex].Value);
            gridDetail.CurrentCell.Value = CommonUtils.FormartValue(_celScale, gridDetail.CurrentCell.EditedFormattedValue.ToString());

        }

        /// <summary>
        /// compare historgram and now setting compare
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComparePar_Click(object sender, EventArgs e)
        {
            // Toggles highlighting of rows whose LOAD text differs from their SETTING text. The
            // comparison is on strings, so "12.50" against "12.5" counts as different. Turning it
            // off resets every row to the read-only colour, and the LOAD and NO cells to the
            // default colour.
            string _str_load = "";//历史记录数据
            string _str_setting = "";//当前数值
            bCompare = !bCompare;
            if (bCompare)
            {
                btnComparePar.Text = mainForm.Language_Lib.CancelCompare;
                for (int i = 0; i < GridDetail.RowCount; i++)
                {
                    _str_load = GetCellText(GridDetail[(int)PARAM_INDEX.LOAD, i].Value);
                    _str_setting = GetCellText(GridDetail[(int)PARAM_INDEX.SETTING, i].Value);
                    if (_str_load != _str_setting)
                        GridDetail.Rows[i].DefaultCellStyle.BackColor = Const.Const.BackColor.Compare;
                }

            }
            else
            {
                btnComparePar.Text = mainForm.Language_Lib.ComparePar;
                for (int i = 0; i < GridDetail.RowCount; i++)
                {
                    GridDetail.Rows[i].DefaultCellStyle.BackColor = Const.Const.BackColor.ReadOnly;
                    GridDetail[(int)PARAM_INDEX.LOAD, i].Style.BackColor = Const.Const.BackColor.Default;
                    GridDetail[(int)PARAM_INDEX.NO, i].Style.BackColor = Const.Const.BackColor.Default;
                }

            }
        }

        private void backgroundWorker_write_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void DataGrid_Macro_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void btn_back_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and wiring. GridDetail's 24 columns are added in the order PARAM_INDEX
        /// numbers them, from ChangedStatus as STATUS to Seq as SEQ, and GridGroup's three columns
        /// follow GROUP_INDEX, so reordering columns here means changing the enums too. It also
        /// hooks the form's Load, Activated and FormClosing events, the grid events, the read and
        /// export workers, and the 1000 ms monitor timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditParameter));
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
            this.ParGroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.waitingPanel = new System.Windows.Forms.Panel();
            this.btn_Cancel = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.waitingProcess = new System.Windows.Forms.ProgressBar();
            this.lblWaittingComent = new System.Windows.Forms.Label();
            this.DataGrid_Macro = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Enable = new System.Windows.Forms.DataGridViewButtonColumn();
            this.GridDetail = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.ChangedStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ParNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChildParGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChildSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_mode_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TYPE_N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SCALE_N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParDefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Default_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Online = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CodeID = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TABLE_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SCALE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_mode_Val = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Load_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnCopyRow = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPasteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_back = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnExportXls = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnImportXml = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnComparePar = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnExportXml = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRead = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.button2 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnAll = new System.Windows.Forms.RadioButton();
            this.rbtnGroup = new System.Windows.Forms.RadioButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRowUp = new System.Windows.Forms.ToolStripButton();
            this.btnRowDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.savaFilrDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timer_monitor = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker_Read = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_Export = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_write = new System.ComponentModel.BackgroundWorker();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridGroup)).BeginInit();
            this.panel2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.waitingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid_Macro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridDetail)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.panel5);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.GridGroup);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // GridGroup
            // 
            this.GridGroup.AllowUserToAddRows = false;
            this.GridGroup.AllowUserToDeleteRows = false;
            this.GridGroup.AllowUserToResizeRows = false;
            this.GridGroup.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GridGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ParGroupNo,
            this.ParGroupName,
            this.Column1});
            resources.ApplyResources(this.GridGroup, "GridGroup");
            this.GridGroup.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.GridGroup.MultiSelect = false;
            this.GridGroup.Name = "GridGroup";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridGroup.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GridGroup.RowHeadersVisible = false;
            this.GridGroup.RowHeaderVisbleNumber = true;
            this.GridGroup.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.GridGroup.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.GridGroup.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.GridGroup.RowTemplate.Height = 20;
            this.GridGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridGroup.SelectionChanged += new System.EventHandler(this.GridGroup_SelectionChanged);
            // 
            // ParGroupNo
            // 
            this.ParGroupNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ParGroupNo.DataPropertyName = "GroupNo";
            resources.ApplyResources(this.ParGroupNo, "ParGroupNo");
            this.ParGroupNo.Name = "ParGroupNo";
            this.ParGroupNo.ReadOnly = true;
            // 
            // ParGroupName
            // 
            this.ParGroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ParGroupName.DataPropertyName = "GroupName";
            resources.ApplyResources(this.ParGroupName, "ParGroupName");
            this.ParGroupName.Name = "ParGroupName";
            this.ParGroupName.ReadOnly = true;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.toolStrip2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator4,
            this.toolStripButton3});
            this.toolStrip2.Name = "toolStrip2";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.Up;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.btnRowUp_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.Down;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.btnRowDown_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel1);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.panel6);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.waitingPanel);
            this.panel7.Controls.Add(this.DataGrid_Macro);
            this.panel7.Controls.Add(this.GridDetail);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // waitingPanel
            // 
            this.waitingPanel.BackColor = System.Drawing.SystemColors.Control;
            this.waitingPanel.Controls.Add(this.btn_Cancel);
            this.waitingPanel.Controls.Add(this.waitingProcess);
            this.waitingPanel.Controls.Add(this.lblWaittingComent);
            resources.ApplyResources(this.waitingPanel, "waitingPanel");
            this.waitingPanel.Name = "waitingPanel";
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.IsCanDraw = false;
            this.btn_Cancel.Led = null;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Par = null;
            this.btn_Cancel.POint = new System.Drawing.Point(0, 0);
            this.btn_Cancel.ToolTipString = null;
            this.btn_Cancel.ToolTipString_CN = null;
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.WhetherSelected = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btnWaitingCancel_Click);
            // 
            // waitingProcess
            // 
            resources.ApplyResources(this.waitingProcess, "waitingProcess");
            this.waitingProcess.Name = "waitingProcess";
            // 
            // lblWaittingComent
            // 
            resources.ApplyResources(this.lblWaittingComent, "lblWaittingComent");
            this.lblWaittingComent.Name = "lblWaittingComent";
            // 
            // DataGrid_Macro
            // 
            this.DataGrid_Macro.AllowUserToAddRows = false;
            this.DataGrid_Macro.AllowUserToDeleteRows = false;
            this.DataGrid_Macro.AllowUserToResizeRows = false;
            this.DataGrid_Macro.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DataGrid_Macro.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DataGrid_Macro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.name,
            this.Enable});
            this.DataGrid_Macro.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DataGrid_Macro.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.DataGrid_Macro, "DataGrid_Macro");
            this.DataGrid_Macro.MultiSelect = false;
            this.DataGrid_Macro.Name = "DataGrid_Macro";
            this.DataGrid_Macro.RowHeadersVisible = false;
            this.DataGrid_Macro.RowHeaderVisbleNumber = true;
            this.DataGrid_Macro.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.DataGrid_Macro.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.DataGrid_Macro.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.DataGrid_Macro.RowTemplate.Height = 25;
            this.DataGrid_Macro.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_Macro_CellContentClick);
            // 
            // No
            // 
            resources.ApplyResources(this.No, "No");
            this.No.Name = "No";
            this.No.ReadOnly = true;
            // 
            // name
            // 
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.name.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // Enable
            // 
            resources.ApplyResources(this.Enable, "Enable");
            this.Enable.Name = "Enable";
            // 
            // GridDetail
            // 
            this.GridDetail.AllowUserToAddRows = false;
            this.GridDetail.AllowUserToDeleteRows = false;
            this.GridDetail.AllowUserToResizeRows = false;
            this.GridDetail.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.GridDetail, "GridDetail");
            this.GridDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChangedStatus,
            this.Column2,
            this.col_ParNo,
            this.ChildParGroupName,
            this.ChildSetting,
            this.ParLoad,
            this.col_mode_name,
            this.TYPE_N,
            this.SCALE_N,
            this.ParUnit,
            this.Unit_H,
            this.ParMin,
            this.ParMax,
            this.ParDefaultValue,
            this.Default_H,
            this.Online,
            this.CodeID,
            this.TABLE_NO,
            this.SCALE,
            this.col_mode_Val,
            this.TYPE,
            this.Load_H,
            this.GroupNo,
            this.Seq});
            this.GridDetail.ContextMenuStrip = this.gridContextMenu;
            this.GridDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridDetail.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.GridDetail.MultiSelect = false;
            this.GridDetail.Name = "GridDetail";
            this.GridDetail.RowHeadersVisible = false;
            this.GridDetail.RowHeaderVisbleNumber = false;
            this.GridDetail.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.GridDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.GridDetail.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.GridDetail.RowTemplate.Height = 20;
            this.GridDetail.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.GridDetail_CellValidating);
            this.GridDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDetail_CellEndEdit);
            this.GridDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDetail_CellEnter);
            // 
            // ChangedStatus
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.ChangedStatus.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ChangedStatus, "ChangedStatus");
            this.ChangedStatus.Name = "ChangedStatus";
            this.ChangedStatus.ReadOnly = true;
            this.ChangedStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ChangedStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.DarkRed;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_ParNo
            // 
            resources.ApplyResources(this.col_ParNo, "col_ParNo");
            this.col_ParNo.Name = "col_ParNo";
            // 
            // ChildParGroupName
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ChildParGroupName.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.ChildParGroupName, "ChildParGroupName");
            this.ChildParGroupName.Name = "ChildParGroupName";
            this.ChildParGroupName.ReadOnly = true;
            this.ChildParGroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ChildSetting
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ChildSetting.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.ChildSetting, "ChildSetting");
            this.ChildSetting.Name = "ChildSetting";
            this.ChildSetting.ReadOnly = true;
            this.ChildSetting.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParLoad
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.ParLoad.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.ParLoad, "ParLoad");
            this.ParLoad.MaxInputLength = 32;
            this.ParLoad.Name = "ParLoad";
            this.ParLoad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_mode_name
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.col_mode_name.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.col_mode_name, "col_mode_name");
            this.col_mode_name.Name = "col_mode_name";
            this.col_mode_name.ReadOnly = true;
            // 
            // TYPE_N
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TYPE_N.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.TYPE_N, "TYPE_N");
            this.TYPE_N.Name = "TYPE_N";
            this.TYPE_N.ReadOnly = true;
            this.TYPE_N.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SCALE_N
            // 
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.SCALE_N.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.SCALE_N, "SCALE_N");
            this.SCALE_N.Name = "SCALE_N";
            this.SCALE_N.ReadOnly = true;
            this.SCALE_N.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParUnit
            // 
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ParUnit.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.ParUnit, "ParUnit");
            this.ParUnit.Name = "ParUnit";
            this.ParUnit.ReadOnly = true;
            this.ParUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Unit_H
            // 
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Unit_H.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.Unit_H, "Unit_H");
            this.Unit_H.Name = "Unit_H";
            this.Unit_H.ReadOnly = true;
            this.Unit_H.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParMin
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ParMin.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.ParMin, "ParMin");
            this.ParMin.Name = "ParMin";
            this.ParMin.ReadOnly = true;
            this.ParMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParMax
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ParMax.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.ParMax, "ParMax");
            this.ParMax.Name = "ParMax";
            this.ParMax.ReadOnly = true;
            this.ParMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParDefaultValue
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ParDefaultValue.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.ParDefaultValue, "ParDefaultValue");
            this.ParDefaultValue.Name = "ParDefaultValue";
            this.ParDefaultValue.ReadOnly = true;
            this.ParDefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Default_H
            // 
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Default_H.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.Default_H, "Default_H");
            this.Default_H.Name = "Default_H";
            this.Default_H.ReadOnly = true;
            this.Default_H.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Online
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle18.NullValue = false;
            this.Online.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.Online, "Online");
            this.Online.Name = "Online";
            this.Online.ReadOnly = true;
            this.Online.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Online.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CodeID
            // 
            resources.ApplyResources(this.CodeID, "CodeID");
            this.CodeID.Name = "CodeID";
            this.CodeID.ReadOnly = true;
            this.CodeID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CodeID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // TABLE_NO
            // 
            resources.ApplyResources(this.TABLE_NO, "TABLE_NO");
            this.TABLE_NO.Name = "TABLE_NO";
            // 
            // SCALE
            // 
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.SCALE.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.SCALE, "SCALE");
            this.SCALE.Name = "SCALE";
            // 
            // col_mode_Val
            // 
            resources.ApplyResources(this.col_mode_Val, "col_mode_Val");
            this.col_mode_Val.Name = "col_mode_Val";
            // 
            // TYPE
            // 
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TYPE.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.TYPE, "TYPE");
            this.TYPE.Name = "TYPE";
            // 
            // Load_H
            // 
            resources.ApplyResources(this.Load_H, "Load_H");
            this.Load_H.Name = "Load_H";
            // 
            // GroupNo
            // 
            resources.ApplyResources(this.GroupNo, "GroupNo");
            this.GroupNo.Name = "GroupNo";
            // 
            // Seq
            // 
            resources.ApplyResources(this.Seq, "Seq");
            this.Seq.Name = "Seq";
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCopyRow,
            this.btnPasteRow});
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenu_Opening);
            // 
            // btnCopyRow
            // 
            resources.ApplyResources(this.btnCopyRow, "btnCopyRow");
            this.btnCopyRow.Name = "btnCopyRow";
            this.btnCopyRow.Click += new System.EventHandler(this.btnCopyRow_Click);
            // 
            // btnPasteRow
            // 
            resources.ApplyResources(this.btnPasteRow, "btnPasteRow");
            this.btnPasteRow.Name = "btnPasteRow";
            this.btnPasteRow.Click += new System.EventHandler(this.btnPasteRow_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel4);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox4);
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn_back);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btn_back
            // 
            resources.ApplyResources(this.btn_back, "btn_back");
            this.btn_back.IsCanDraw = false;
            this.btn_back.Led = null;
            this.btn_back.Name = "btn_back";
            this.btn_back.Par = null;
            this.btn_back.POint = new System.Drawing.Point(0, 0);
            this.btn_back.ToolTipString = "Back";
            this.btn_back.ToolTipString_CN = "返回上层";
            this.btn_back.UseVisualStyleBackColor = true;
            this.btn_back.WhetherSelected = false;
            this.btn_back.Click += new System.EventHandler(this.btn_back_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnExportXls);
            this.groupBox3.Controls.Add(this.btnImportXml);
            this.groupBox3.Controls.Add(this.btnComparePar);
            this.groupBox3.Controls.Add(this.btnExportXml);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnExportXls
            // 
            resources.ApplyResources(this.btnExportXls, "btnExportXls");
            this.btnExportXls.IsCanDraw = false;
            this.btnExportXls.Led = null;
            this.btnExportXls.Name = "btnExportXls";
            this.btnExportXls.Par = null;
            this.btnExportXls.POint = new System.Drawing.Point(0, 0);
            this.btnExportXls.ToolTipString = "Excel Format";
            this.btnExportXls.ToolTipString_CN = "Excel形式";
            this.btnExportXls.UseVisualStyleBackColor = true;
            this.btnExportXls.WhetherSelected = false;
            this.btnExportXls.Click += new System.EventHandler(this.btnExportXls_Click);
            // 
            // btnImportXml
            // 
            resources.ApplyResources(this.btnImportXml, "btnImportXml");
            this.btnImportXml.IsCanDraw = false;
            this.btnImportXml.Led = null;
            this.btnImportXml.Name = "btnImportXml";
            this.btnImportXml.Par = null;
            this.btnImportXml.POint = new System.Drawing.Point(0, 0);
            this.btnImportXml.ToolTipString = "Import";
            this.btnImportXml.ToolTipString_CN = "导入";
            this.btnImportXml.UseVisualStyleBackColor = true;
            this.btnImportXml.WhetherSelected = false;
            this.btnImportXml.Click += new System.EventHandler(this.btnImportXml_Click);
            // 
            // btnComparePar
            // 
            this.btnComparePar.IsCanDraw = false;
            this.btnComparePar.Led = null;
            resources.ApplyResources(this.btnComparePar, "btnComparePar");
            this.btnComparePar.Name = "btnComparePar";
            this.btnComparePar.Par = null;
            this.btnComparePar.POint = new System.Drawing.Point(0, 0);
            this.btnComparePar.ToolTipString = "Compare Setting column's value with Load column's ";
            this.btnComparePar.ToolTipString_CN = "比较设置值和加载值";
            this.btnComparePar.UseVisualStyleBackColor = true;
            this.btnComparePar.WhetherSelected = false;
            this.btnComparePar.Click += new System.EventHandler(this.ComparePar_Click);
            // 
            // btnExportXml
            // 
            resources.ApplyResources(this.btnExportXml, "btnExportXml");
            this.btnExportXml.IsCanDraw = false;
            this.btnExportXml.Led = null;
            this.btnExportXml.Name = "btnExportXml";
            this.btnExportXml.Par = null;
            this.btnExportXml.POint = new System.Drawing.Point(0, 0);
            this.btnExportXml.ToolTipString = "Export";
            this.btnExportXml.ToolTipString_CN = "导出";
            this.btnExportXml.UseVisualStyleBackColor = true;
            this.btnExportXml.WhetherSelected = false;
            this.btnExportXml.Click += new System.EventHandler(this.btnExportXml_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRead);
            this.groupBox2.Controls.Add(this.button2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.IsCanDraw = false;
            this.btnRead.Led = null;
            this.btnRead.Name = "btnRead";
            this.btnRead.Par = null;
            this.btnRead.POint = new System.Drawing.Point(0, 0);
            this.btnRead.ToolTipString = "Read";
            this.btnRead.ToolTipString_CN = "读";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.WhetherSelected = false;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.IsCanDraw = false;
            this.button2.Led = null;
            this.button2.Name = "button2";
            this.button2.Par = null;
            this.button2.POint = new System.Drawing.Point(0, 0);
            this.button2.ToolTipString = "Write";
            this.button2.ToolTipString_CN = "写";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.WhetherSelected = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnAll);
            this.groupBox1.Controls.Add(this.rbtnGroup);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbtnAll
            // 
            resources.ApplyResources(this.rbtnAll, "rbtnAll");
            this.rbtnAll.ForeColor = System.Drawing.Color.Black;
            this.rbtnAll.Name = "rbtnAll";
            this.rbtnAll.TabStop = true;
            this.rbtnAll.UseVisualStyleBackColor = true;
            this.rbtnAll.CheckedChanged += new System.EventHandler(this.rbtnAll_CheckedChanged);
            // 
            // rbtnGroup
            // 
            resources.ApplyResources(this.rbtnGroup, "rbtnGroup");
            this.rbtnGroup.ForeColor = System.Drawing.Color.Black;
            this.rbtnGroup.Name = "rbtnGroup";
            this.rbtnGroup.TabStop = true;
            this.rbtnGroup.UseVisualStyleBackColor = true;
            this.rbtnGroup.CheckedChanged += new System.EventHandler(this.rbtnGroup_CheckedChanged);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnRowUp,
            this.btnRowDown,
            this.toolStripSeparator2});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnRowUp
            // 
            this.btnRowUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRowUp.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.Up;
            resources.ApplyResources(this.btnRowUp, "btnRowUp");
            this.btnRowUp.Name = "btnRowUp";
            this.btnRowUp.Click += new System.EventHandler(this.btnRowUp_Click);
            // 
            // btnRowDown
            // 
            this.btnRowDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRowDown.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.Down;
            resources.ApplyResources(this.btnRowDown, "btnRowDown");
            this.btnRowDown.Name = "btnRowDown";
            this.btnRowDown.Click += new System.EventHandler(this.btnRowDown_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // timer_monitor
            // 
            this.timer_monitor.Interval = 1000;
            this.timer_monitor.Tick += new System.EventHandler(this.timer_monitor_Tick);
            // 
            // backgroundWorker_Read
            // 
            this.backgroundWorker_Read.WorkerReportsProgress = true;
            this.backgroundWorker_Read.WorkerSupportsCancellation = true;
            this.backgroundWorker_Read.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // backgroundWorker_Export
            // 
            this.backgroundWorker_Export.WorkerReportsProgress = true;
            this.backgroundWorker_Export.WorkerSupportsCancellation = true;
            this.backgroundWorker_Export.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Export_DoWork);
            // 
            // backgroundWorker_write
            // 
            this.backgroundWorker_write.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_write_DoWork);
            // 
            // EditParameter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Name = "EditParameter";
            this.Load += new System.EventHandler(this.EditResource_Load);
            this.Activated += new System.EventHandler(this.EditParameter_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditParameter_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridGroup)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.waitingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid_Macro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridDetail)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Parameter grid. Column positions come from PARAM_INDEX, and several methods also use the
        /// raw indexes 0, 2, 5, 16, 18, 19, 20 and 22.
        /// </summary>
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid GridDetail;
        private System.Windows.Forms.RadioButton rbtnAll;
        private System.Windows.Forms.RadioButton rbtnGroup;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Group list in Group mode; selecting a row loads that group.
        /// </summary>
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid GridGroup;
        private System.Windows.Forms.Label lblWaittingComent;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnRead;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton button2;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnImportXml;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnExportXml;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem btnCopyRow;
        private System.Windows.Forms.ToolStripMenuItem btnPasteRow;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRowUp;
        private System.Windows.Forms.ToolStripButton btnRowDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Shared by the XML and Excel exports. The Excel worker reads FileName after the dialog
        /// has closed.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog savaFilrDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnExportXls;
        /// <summary>
        /// Timer with a 1000 ms interval whose tick starts a read.
        /// </summary>
        private System.Windows.Forms.Timer timer_monitor;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Runs backgroundWorker1_DoWork. It supports cancellation, which the read loops check.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_Read;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// Runs the Excel export off the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_Export;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.ComponentModel.BackgroundWorker backgroundWorker_write;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParGroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnComparePar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChangedStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ParNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChildParGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChildSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_mode_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn TYPE_N;
        private System.Windows.Forms.DataGridViewTextBoxColumn SCALE_N;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParDefaultValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Default_H;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Online;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CodeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TABLE_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn SCALE;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_mode_Val;
        private System.Windows.Forms.DataGridViewTextBoxColumn TYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Load_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq;
        private System.Windows.Forms.GroupBox groupBox2;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btn_back;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid DataGrid_Macro;
        /// <summary>
        /// Cancel button on the wait panel, disabled during grid fills.
        /// </summary>
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btn_Cancel;
        private System.Windows.Forms.ProgressBar waitingProcess;
        /// <summary>
        /// Progress overlay shown during loads, reads, writes and the export. Several methods
        /// toggle it, some through Invoke.
        /// </summary>
        private System.Windows.Forms.Panel waitingPanel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewLinkColumn name;
        private System.Windows.Forms.DataGridViewButtonColumn Enable;

        /// <summary>
        /// 1-based Excel column numbers for the export sheet, used to set column widths. The header
        /// row writes the same six columns, A to F.
        /// </summary>
        public enum EXCEL_COL
        {
            PARNO = 1,
            NAME = 2,
            SETTING = 3,
            UNIT = 4,
            SCALE = 5,
            BIKO = 6,
        }

        /// <summary>
        /// Column order of GridGroup. P_NO shows "P" plus the group number; NO holds the raw number
        /// used in queries.
        /// </summary>
        public enum GROUP_INDEX
        {
            P_NO = 0,
            NAME = 1,
            NO = 2,
        }

        /// <summary>
        /// Column positions of GridDetail, matching the column order in InitializeComponent.
        /// </summary>
        public enum PARAM_INDEX
        {
            /// <summary>
            /// "U" marks a row for the next Write. The mark is cleared after the row's value is
            /// read back.
            /// </summary>
            STATUS = 0,
            NO = 1,
            PARNO = 2,
            NAME = 3,
            /// <summary>
            /// Value read from the device.
            /// </summary>
            SETTING = 4,
            /// <summary>
            /// Value the user edits and Write sends, validated against MIN and MAX.
            /// </summary>
            LOAD = 5,
            MODE_N = 6,
            TYPE_N = 7,
            SCALE_N = 8,
            UNIT = 9,
            UNIT_N = 10,
            MIN = 11,
            MAX = 12,
            /// <summary>
            /// Raw default code for selection-table rows; DEFAULT_N holds the display text.
            /// </summary>
            DEFAULT = 13,
            DEFAULT_N = 14,
            ONLINE = 15,
            /// <summary>
            /// True for selection-table parameters. EditDataSet reads it by the raw index 16.
            /// </summary>
            TBL = 16,
            TABLE = 17,
            SCALE = 18,
            /// <summary>
            /// A value of "2" turns on the divide-by-scale handling in reading, validation and
            /// writing.
            /// </summary>
            MODE = 19,
            TYPE = 20,
            /// <summary>
            /// Copy of the stored Load, or of the imported Setting, kept beside LOAD.
            /// </summary>
            LOAD_H = 21,
            /// <summary>
            /// Group number, also read by the raw index 22.
            /// </summary>
            GROUP = 22,
            /// <summary>
            /// Key EditDataSet uses to find the dtparameter row.
            /// </summary>
            SEQ = 23,
        }
    }
}
