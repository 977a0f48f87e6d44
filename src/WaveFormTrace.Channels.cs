/*
 * Loads eight trace channels from the database into a grid and its backing DataTable, starts and
 * stops online monitoring over the serial link, writes scaled wave samples to a file stream, and
 * drives the offline playback buttons. SetParGridData and SetDataGridDataFromDB both replace the
 * shared dtparameter table with the ResourceMaster rows of group 49, sorted by GroupNo and ParNo.
 * They fill the DataTable only when it has fewer than eight rows, then copy it into the grid.
 * btnConnect_Click reads rows i+16 and i+32 of dtparameter, so one of those loaders must have run
 * first. Monitoring runs on backgroundWorkerOnlineMonitor, and timer_monitor_Tick hands
 * RefreshWaveData to the thread pool while mainForm reports a connection.
 */
using System;  
using System.ComponentModel;  
using System.Drawing;  
using System.Data;  
using System.Windows.Forms;  
using ZedGraph;

using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Text;
using System.IO;

using Excel = Microsoft.Office.Interop.Excel;

using Zalvalix.MelveTec.Software.DriveScan;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Controls;

using ICSharpCode.SharpZipLib.BZip2;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class WaveFormTrace
    {
        /// <summary>
        /// Opens ChartConfigDialog only when the sender's Name matches btnEdit1. dtGrid_1 is passed
        /// by ref, so the dialog can replace the table, and grid1 is redrawn from it only when
        /// BChange reports an edit. The chart line width is read again from the INI file on every
        /// click, whether or not the dialog was shown.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            Button btn=sender as Button;
            if (btn.Name == btnEdit1.Name)
            {
                ChartConfigDialog f = new ChartConfigDialog(ref dtGrid_1, DataBaseConnecteString, mainForm, AllWaveData_List);
                f.ShowDialog();
                if (f.BChange)
                {
                    SetDataGridData(dtGrid_1, grid1);
                }
            }

            INIClass ini = new INIClass(CommonUtils.Get_INI_FileName());
            if (ini.ExistINIFile())
            {
                // An empty TRACE_CONFIG/chartLineWidth value keeps the current chartLineWidth.
                // float.Parse has no guard here, so text that is not a number raises an exception
                // out of this click handler.
                string val=ini.IniReadValue("TRACE_CONFIG","chartLineWidth");
                if (val.Length>0)
                {
                    chartLineWidth = float.Parse(val);
                }

            }
        }

        /// <summary>
        /// Rebuilds dtparameter from the database and fills _dataTable with eight channel rows if
        /// it has fewer than eight. It then writes eight rows into _gridView. It does the same work
        /// as SetDataGridDataFromDB but leaves the channel labels untouched.
        /// </summary>
        private void SetParGridData(DataTable _dataTable, DataGridView _gridView)
        {
            DataRow[] dv = null;
            // Passed to adp.Select apart from the SQL and the sort order. The loops below index
            // dtparameter up to row 39 (7 + 32), so the query must return at least 40 rows in
            // GroupNo, ParNo order.
            string whereClause = " where a.GroupNo = 49  and readonly = false";
            try
            {

                System.Data.OleDb.OleDbConnection conn = new Database.HiConnection().GetConnection(DataBaseConnecteString);
                Database.HIOleDBAdapter adp = new Database.HIOleDBAdapter(conn);
                string sql;
                // The language setting picks the name_cn columns or the name columns. Both queries
                // alias their joined names the same way (scale_n, type_n and so on), and the code
                // below reads only shared columns.
                if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                {
                    sql = @" select a.Seq,a.ParNo,a.ParName_cn,a.GroupNo,b.GroupName_cn,a.Load,a.istable,a.table_no,h.name_cn as table_name,a.scale,c.name_cn as scale_n,a.type,d.name_cn as type_n,a.Unit,e.name_cn as unit_n,a.Mode,j.name_cn as mode_n,a.min_v,a.max_v,a.Default_v,f.name_cn as Default_n,a.Online,a.ReadOnly,a.BaseParNo,a.AccessLvl,g.name_cn as AccessLvl_n,a.UpdateTime  from  (((((((( ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo)   left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 101)) c on a.scale = c.item_no )  left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 102)) d on a.type = d.item_no )  left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 100)) e on a.unit = e.item_no )  left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 200)) j on a.mode = j.item_no )  left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 103)) g on a.AccessLvl = g.item_no)  left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no )  left outer join TableMst h on a.table_no = h.table_no) ";
                }
                else
                {
                    sql = @" select a.Seq,a.ParNo,a.ParName,a.GroupNo,b.GroupName,a.Load,a.istable,a.table_no,h.name as table_name,a.scale,c.name as scale_n,a.type,d.name as type_n,a.Unit,e.name as unit_n,a.Mode,j.name as mode_n,a.min_v,a.max_v,a.Default_v,f.name as Default_n,a.Online,a.ReadOnly,a.BaseParNo,a.AccessLvl,g.name as AccessLvl_n,a.UpdateTime  from  (((((((( ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo)   left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 101)) c on a.scale = c.item_no )  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 102)) d on a.type = d.item_no )  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 100)) e on a.unit = e.item_no )  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 200)) j on a.mode = j.item_no )  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 103)) g on a.AccessLvl = g.item_no)  left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no )  left outer join TableMst h on a.table_no = h.table_no) ";
                }

                // Clear empties the old DataTable object before the variable is pointed at the new
                // result, so any other holder of the old table also sees it empty.
                dtparameter.Clear();
                dtparameter = adp.Select(sql, whereClause, " order by a.GroupNo, a.ParNo");

                conn.Close();
                _gridView.Rows.Clear();
                //获取数据行。
                if (_dataTable.Rows.Count < 8)
                {
                    // Runs only when _dataTable has fewer than eight rows. Fields are written
                    // through Rows[i] rather than through the row just added, so on an empty table
                    // each added row is filled in turn.
                    for (int i = 0; i < 8; i++)
                    {
                        // Row i of dtparameter gives the channel's ParNo, GroupNo, Load and
                        // table_no. Load is an item number that is looked up in that lookup table
                        // to build a display name such as "[3] name".
                        string tableNo = dtparameter.Rows[i]["table_no"].ToString();
                        string item_no = dtparameter.Rows[i]["Load"].ToString();

                        DataTable table = DBUtils.GetTableList(DataBaseConnecteString, tableNo);
                        // dv[0] expects exactly one match for the item number. An empty result
                        // throws, and the catch below ends the whole fill.
                        dv = table.Select("item_no = " + item_no);
                        string val = "[" + item_no + "] " + dv[0][mainForm.Language_Lib.sname].ToString();

                        _dataTable.Rows.Add();

                        _dataTable.Rows[i]["ParNo"] = dtparameter.Rows[i]["ParNo"].ToString();
                        _dataTable.Rows[i]["GroupNo"] = dtparameter.Rows[i]["GroupNo"].ToString();
                        _dataTable.Rows[i]["ParName"] = val;
                        // Empty Color and Font strings pass through ColorTranslator.FromHtml as
                        // Color.Empty, so new rows get the grid's default colours.
                        _dataTable.Rows[i]["Color"] = "";
                        _dataTable.Rows[i]["Font"] = "";
                        _dataTable.Rows[i]["Load"] = dtparameter.Rows[i]["Load"].ToString();

                        // Row i+16 supplies the channel's Div and row i+32 its Offset. For
                        // example, channel i=0 uses rows 0, 16 and 32, and i=7 uses rows 7, 23 and
                        // 39. NumberInvertor rewrites val1 in place from the mode and type before
                        // FormartValue formats it by the row's scale id.
                        string mode = dtparameter.Rows[i + 16]["Mode"].ToString();
                        string td = dtparameter.Rows[i + 16]["Type"].ToString();
                        string val1 = dtparameter.Rows[i + 16]["Load"].ToString();
                        CommonUtils.NumberInvertor(ref val1, mode, td);
                        _dataTable.Rows[i]["Div"] =CommonUtils.FormartValue(dtparameter.Rows[i + 16]["scale"].ToString(), val1);

                        mode = dtparameter.Rows[i + 32]["Mode"].ToString();
                        td = dtparameter.Rows[i + 32]["Type"].ToString();
                        val1 = dtparameter.Rows[i + 32]["Load"].ToString();
                        CommonUtils.NumberInvertor(ref val1, mode, td);
                        _dataTable.Rows[i]["Offset"] = CommonUtils.FormartValue(dtparameter.Rows[i + 32]["scale"].ToString(), val1);
                             
                        // New channels start with Binary_trace set to "0".
                        _dataTable.Rows[i]["Binary_trace"] = "0";

                    }
                }

                // Grid column layout: 0 ParNo, 1 display name, 2 and 3 and 4 take the row colours,
                // 5 GroupNo, 6 the constant "1", 7 Load, 8 scale, 9 type, 10 table_no, 11 Div and
                // 12 Offset. The row is added before its cells are indexed, so k always equals the
                // new row's index after the Clear above.
                for (int k = 0; k < 8; k++)
                {
                    _gridView.Rows.Add();
                    _gridView[0, k].Value = _dataTable.Rows[k]["ParNo"].ToString();
                    _gridView[5, k].Value = _dataTable.Rows[k]["GroupNo"].ToString();
                    _gridView[3, k].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Color"].ToString());

                    _gridView[4, k].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Font"].ToString());

                    _gridView[1, k].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Color"].ToString());

                    _gridView[1, k].Style.ForeColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Font"].ToString());

                    _gridView[2, k].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Color"].ToString());
                    _gridView[2, k].Style.ForeColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Font"].ToString());

                    _gridView[7, k].Value = _dataTable.Rows[k]["Load"].ToString();

                    // Type, scale and table_no come from dtparameter row k, not from _dataTable.
                    // They therefore always follow the first eight query rows, even when
                    // _dataTable already held its own eight rows.
                    _gridView[9, k].Value = dtparameter.Rows[k]["type"].ToString();
                    _gridView[8, k].Value = dtparameter.Rows[k]["scale"].ToString();
                    _gridView[10, k].Value = dtparameter.Rows[k]["table_no"].ToString();
                    // The display name is rebuilt from _dataTable's Load, so a Load already stored
                    // in the table, for example after ChartConfigDialog edits, shows its own name.
                    // The lookup table is still chosen by dtparameter's table_no.
                    DataTable table = DBUtils.GetTableList(DataBaseConnecteString, dtparameter.Rows[k]["table_no"].ToString());
                    string item_no = _dataTable.Rows[k]["Load"].ToString();
                    dv = table.Select("item_no = " + item_no);
                    string val = "[" + item_no + "] " + dv[0][mainForm.Language_Lib.sname].ToString();


                    _gridView[1, k].Value = val;

                    _gridView[6, k].Value = "1";

                    _gridView[11, k].Value = _dataTable.Rows[k]["Div"].ToString();

                    _gridView[12, k].Value = _dataTable.Rows[k]["Offset"].ToString();


                }


            }
            catch (Exception ex)
            {
                // Any exception ends the fill silently. The grid keeps whatever rows were added
                // before the failure.
                ex = ex;
            }

        }

        /// <summary>
        /// Works like SetParGridData, loading dtparameter, filling _dataTable when it has fewer
        /// than eight rows and writing eight grid rows. It also shows each channel's Div/Offset
        /// pair in label_ch1 to label_ch8.
        /// </summary>
        private void SetDataGridDataFromDB(DataTable _dataTable, DataGridView _gridView)
        {
            DataRow[] dv = null;
            string whereClause = " where a.GroupNo = 49  and readonly = false";
            try
            {

                System.Data.OleDb.OleDbConnection conn = new Database.HiConnection().GetConnection(DataBaseConnecteString);
                Database.HIOleDBAdapter adp = new Database.HIOleDBAdapter(conn);
                string sql;
                if (Zalvalix.MelveTec.Software.DriveScan.Properties.Settings.Default.language == "zh-CHS")
                {
                    sql = @" select a.Seq,a.ParNo,a.ParName_cn,a.GroupNo,b.GroupName_cn,a.Load,a.istable,a.table_no,h.name_cn as table_name,a.scale,c.name_cn as scale_n,a.type,d.name_cn as type_n,a.Unit,e.name_cn as unit_n,a.Mode,j.name_cn as mode_n,a.min_v,a.max_v,a.Default_v,f.name_cn as Default_n,a.Online,a.ReadOnly,a.BaseParNo,a.AccessLvl,g.name_cn as AccessLvl_n,a.UpdateTime  from  (((((((( ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo)   left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 101)) c on a.scale = c.item_no )  left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 102)) d on a.type = d.item_no )  left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 100)) e on a.unit = e.item_no )  left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 200)) j on a.mode = j.item_no )  left outer join (SELECT  item_no, name_cn FROM TableDetail TableDetail_1 where  (table_no = 103)) g on a.AccessLvl = g.item_no)  left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no )  left outer join TableMst h on a.table_no = h.table_no) ";
                }
                else
                {
                    sql = @" select a.Seq,a.ParNo,a.ParName,a.GroupNo,b.GroupName,a.Load,a.istable,a.table_no,h.name as table_name,a.scale,c.name as scale_n,a.type,d.name as type_n,a.Unit,e.name as unit_n,a.Mode,j.name as mode_n,a.min_v,a.max_v,a.Default_v,f.name as Default_n,a.Online,a.ReadOnly,a.BaseParNo,a.AccessLvl,g.name as AccessLvl_n,a.UpdateTime  from  (((((((( ResourceMaster a left outer join ResourceGroup b on a.GroupNo = b.GroupNo)   left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 101)) c on a.scale = c.item_no )  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 102)) d on a.type = d.item_no )  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 100)) e on a.unit = e.item_no )  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 200)) j on a.mode = j.item_no )  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 103)) g on a.AccessLvl = g.item_no)  left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no )  left outer join TableMst h on a.table_no = h.table_no) ";
                }

                // Empties the previous dtparameter object before it is replaced. btnConnect_Click
                // later reads rows i+16 and i+32 of the new table.
                dtparameter.Clear();
                dtparameter = adp.Select(sql, whereClause, " order by a.GroupNo, a.ParNo");

                conn.Close();
                _gridView.Rows.Clear();
                //获取数据行。
                if (_dataTable.Rows.Count < 8)
                {
                    // Filled only when _dataTable has fewer than eight rows, so a table that
                    // already has eight keeps its Load, Div and Offset values.
                    for (int i = 0; i < 8; i++)
                    {
                        string tableNo = dtparameter.Rows[i]["table_no"].ToString();
                        string item_no = dtparameter.Rows[i]["Load"].ToString();

                        DataTable table = DBUtils.GetTableList(DataBaseConnecteString, tableNo);
                        dv = table.Select("item_no = " + item_no);
                        // Fails with an exception when the Load item number has no row in its
                        // lookup table. The catch at the end of the method then skips the
                        // remaining rows and the labels.
                        string val = "[" + item_no + "] " + dv[0][mainForm.Language_Lib.sname].ToString();

                        _dataTable.Rows.Add();

                        _dataTable.Rows[i]["ParNo"] = dtparameter.Rows[i]["ParNo"].ToString();
                        _dataTable.Rows[i]["GroupNo"] = dtparameter.Rows[i]["GroupNo"].ToString();
                        _dataTable.Rows[i]["ParName"] = val;
                        _dataTable.Rows[i]["Color"] = "";
                        _dataTable.Rows[i]["Font"] = "";
                        _dataTable.Rows[i]["Load"] = dtparameter.Rows[i]["Load"].ToString();

                        // Div comes from row i+16 and Offset from row i+32, each passed through
                        // NumberInvertor and then formatted by its own scale id.
                        string mode = dtparameter.Rows[i + 16]["Mode"].ToString();
                        string td = dtparameter.Rows[i + 16]["Type"].ToString();
                        string val1 = dtparameter.Rows[i + 16]["Load"].ToString();
                        CommonUtils.NumberInvertor(ref val1, mode, td);
                        _dataTable.Rows[i]["Div"] = CommonUtils.FormartValue(dtparameter.Rows[i + 16]["scale"].ToString(), val1);

                        mode = dtparameter.Rows[i + 32]["Mode"].ToString();
                        td = dtparameter.Rows[i + 32]["Type"].ToString();
                        val1 = dtparameter.Rows[i + 32]["Load"].ToString();
                        CommonUtils.NumberInvertor(ref val1, mode, td);
                        _dataTable.Rows[i]["Offset"] = CommonUtils.FormartValue(dtparameter.Rows[i + 32]["scale"].ToString(), val1);

                        _dataTable.Rows[i]["Binary_trace"] = "0";

                    }
                }

                // Writes the same thirteen columns as SetParGridData. Columns 8 to 10 come from
                // dtparameter, and the rest come from _dataTable.
                for (int k = 0; k < 8; k++)
                {
                    _gridView.Rows.Add();
                    _gridView[0, k].Value = _dataTable.Rows[k]["ParNo"].ToString();
                    _gridView[5, k].Value = _dataTable.Rows[k]["GroupNo"].ToString();
                    _gridView[3, k].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Color"].ToString());

                    _gridView[4, k].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Font"].ToString());

                    _gridView[1, k].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Color"].ToString());

                    _gridView[1, k].Style.ForeColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Font"].ToString());

                    _gridView[2, k].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Color"].ToString());
                    _gridView[2, k].Style.ForeColor = ColorTranslator.FromHtml(_dataTable.Rows[k]["Font"].ToString());

                    _gridView[7, k].Value = _dataTable.Rows[k]["Load"].ToString();

                    _gridView[9, k].Value = dtparameter.Rows[k]["type"].ToString();
                    _gridView[8, k].Value = dtparameter.Rows[k]["scale"].ToString();
                    _gridView[10, k].Value = dtparameter.Rows[k]["table_no"].ToString();
                    DataTable table = DBUtils.GetTableList(DataBaseConnecteString, dtparameter.Rows[k]["table_no"].ToString());
                    string item_no = _dataTable.Rows[k]["Load"].ToString();
                    // The display name in column 1 is rebuilt from the Load value held in
                    // _dataTable.
                    dv = table.Select("item_no = " + item_no);
                    string val = "[" + item_no + "] " + dv[0][mainForm.Language_Lib.sname].ToString();


                    _gridView[1, k].Value = val;

                    _gridView[6, k].Value = "1";

                    _gridView[11, k].Value = _dataTable.Rows[k]["Div"].ToString();

                    _gridView[12, k].Value = _dataTable.Rows[k]["Offset"].ToString();


                }

                // Each label reads "Div/Offset" from _dataTable, so a channel with Div "10" and
                // Offset "0" shows "10/0". If _dataTable was not refilled above, the labels show
                // its existing values.
                label_ch1.Text = _dataTable.Rows[0]["Div"] + "/" + _dataTable.Rows[0]["Offset"];
                label_ch2.Text = _dataTable.Rows[1]["Div"] + "/" + _dataTable.Rows[1]["Offset"];
                label_ch3.Text = _dataTable.Rows[2]["Div"] + "/" + _dataTable.Rows[2]["Offset"];
                label_ch4.Text = _dataTable.Rows[3]["Div"] + "/" + _dataTable.Rows[3]["Offset"];
                label_ch5.Text = _dataTable.Rows[4]["Div"] + "/" + _dataTable.Rows[4]["Offset"];
                label_ch6.Text = _dataTable.Rows[5]["Div"] + "/" + _dataTable.Rows[5]["Offset"];
                label_ch7.Text = _dataTable.Rows[6]["Div"] + "/" + _dataTable.Rows[6]["Offset"];
                label_ch8.Text = _dataTable.Rows[7]["Div"] + "/" + _dataTable.Rows[7]["Offset"];


            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here, so a failed lookup leaves the labels unchanged.
                ex = ex;
            }

        }

 

        /// <summary>
        /// BeginInvoke queues the update on the UI thread and returns at once, so worker threads
        /// can call this method. The button shows STOP while connected and RUN otherwise. Both edit
        /// buttons are disabled while connected, so the channel setup cannot change during
        /// monitoring.
        /// </summary>
        void SetConnectStatus(bool bConnect)
        {
            this.BeginInvoke((MethodInvoker)delegate()
            {
                if (!bConnect)
                {
                    btnConnect.Text = mainForm.Language_Lib.RUN;// RUN;

                }
                else
                {
                    btnConnect.Text = mainForm.Language_Lib.STOP;// STOP;
                }
                btnEdit1.Enabled = !bConnect;
                btn_EditPar.Enabled = !bConnect;
                 
            }
            );
        }

        /// <summary>
        /// Toggles monitoring. While the online worker is idle, the click reads the channels'
        /// current settings, clears the wave buffers and starts the worker. While it is busy, the
        /// click requests cancellation and sends a five-byte write.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (!backgroundWorkerOnlineMonitor.IsBusy)
            {
                SetConnectStatus(true);
                WaitCallback processCallback = null;
                // Opens the serial port only if it is closed, and queues mainForm.Baud_Rate on the
                // thread pool. Nothing waits for that callback, so it can run at the same time as
                // the reads below.
                if (!mainForm.serialPort1.IsOpen)
                {
                    mainForm.SerialPortOpen(mainForm.serialPort1);
                    processCallback = new WaitCallback(mainForm.Baud_Rate);

                    ThreadPool.QueueUserWorkItem(processCallback);

                }
                    // The request lists three addresses per channel, each as the first two bytes
                    // from ConvertToByteArray: 8 channels × 3 × 2 = 48 bytes. For ParNo "100" the
                    // addresses are 100, 116 and 132.
                    readAllData();
                    List<byte> list = new List<byte>();
                    for (int j = 0; j < 8; j++)
                    {
                        // Column 0 must hold an integer string, because Convert.ToInt32 below
                        // throws otherwise.
                        string strAdd = grid1[0, j].Value.ToString();
                        byte[] bs = CommonUtils.ConvertToByteArray(strAdd);
                        list.Add(bs[0]);//加入 bit0,bit1
                        list.Add(bs[1]);
                        int add = Convert.ToInt32(strAdd) + 16;
                        string strNumAdd = add.ToString();
                        bs = CommonUtils.ConvertToByteArray(strNumAdd);
                        list.Add(bs[0]);//加入 bit0,bit1 
                        list.Add(bs[1]);
                        add = Convert.ToInt32(strAdd) + 32;
                        strNumAdd = add.ToString();
                        bs = CommonUtils.ConvertToByteArray(strNumAdd);
                        list.Add(bs[0]);//加入 bit0,bit1
                        list.Add(bs[1]);
                    }
               

                // After ReadValue, the thread sleeps 50 ms. The lookups below use only the samples
                // that have reached AllWaveData_List by then.
                ReadValue(list);
                Thread.Sleep(50);
                // An empty ModbusAddress falls back to device "1", the string form of byte 0x1.
                string devNo = mainForm.ModbusAddress;
                if (devNo.Length == 0)
                {
                    devNo = Convert.ToString((byte)(0x1));
                }
                DataRow[] dv = null;
                // For each channel, up to three cached readings are looked up by device and
                // converted address, each taken as the latest sample through Last(). When a key is
                // absent, that grid cell keeps its old value.
                for (int i = 0; i < 8; i++)
                {
                    string par = grid1[0, i].Value.ToString();
                    string adr = CommonUtils.AddressConvertToParameteer(par);
                    if (allWaveData_List.Keys.Contains(devNo) && allWaveData_List[devNo].Keys.Contains(adr))
                    {
                            double val = AllWaveData_List[devNo][adr].Last();
                            grid1[7, i].Value = val.ToString();

                            string formTableNo = grid1[10, i].Value.ToString();
                            DataTable table = DBUtils.GetTableList(DataBaseConnecteString, formTableNo);
                            // The reading becomes the channel's Load. Its name is looked up with
                            // the double formatted as text, so a reading of 3 matches item_no 3.
                            // With no match, column 1 keeps its old name.
                            dv = table.Select("item_no = " + val);
                            if (dv.Length > 0)
                            {
                                string valName = "[" + val + "] " + dv[0][mainForm.Language_Lib.sname].ToString();
                                grid1[1, i].Value = valName;
                            }
                    }
                    // GetScale sets scaleVal through ref. If it stays 0, the double division below
                    // gives Infinity or NaN instead of throwing.
                    double scaleVal = 0;
                    // par now holds ParNo+16 and stays changed. The Offset step adds a further 16,
                    // so ParNo 100 gives 116 for Div and 132 for Offset.
                    int add = Convert.ToInt32(par) + 16;
                    par = add.ToString();
                    adr = CommonUtils.AddressConvertToParameteer(par);
                    if (allWaveData_List.Keys.Contains(devNo) && allWaveData_List[devNo].Keys.Contains(adr))
                    {
                        double values = AllWaveData_List[devNo][adr].Last();

                        string m_Mode = dtparameter.Rows[i + 16]["Mode"].ToString();
                        string m_Type = dtparameter.Rows[i + 16]["Type"].ToString();
                        string m_ScaleId = dtparameter.Rows[i + 16]["scale"].ToString();
                       CommonUtils.GetScale(m_ScaleId, ref scaleVal);
                        CommonUtils.ChangeDataType(m_Type, ref values);
                      // The reading is converted by ChangeDataType for the row's type, divided by
                      // the scale and formatted by the scale id. It is stored in both grid1 and
                      // dtGrid_1, so later grid rebuilds from dtGrid_1 keep the new Div.
                      grid1[11, i].Value = CommonUtils.FormartValue(m_ScaleId, (values / scaleVal)+"");
                      
                      dtGrid_1.Rows[i]["Div"] = CommonUtils.FormartValue(m_ScaleId, (values / scaleVal) + "");

                    }

                    // Adds 16 again to the already shifted par, which reaches ParNo+32 for the
                    // Offset reading.
                    par = (Convert.ToInt32(par)+16).ToString();
                    adr = CommonUtils.AddressConvertToParameteer(par);
                    if (allWaveData_List.Keys.Contains(devNo) && allWaveData_List[devNo].Keys.Contains(adr))
                    {
                        double values = AllWaveData_List[devNo][adr].Last();

                        string m_Mode = dtparameter.Rows[i + 32]["Mode"].ToString();
                        string m_Type = dtparameter.Rows[i + 32]["Type"].ToString();
                        string m_ScaleId = dtparameter.Rows[i + 32]["scale"].ToString();
                        CommonUtils.GetScale(m_ScaleId, ref scaleVal);
                        CommonUtils.ChangeDataType(m_Type, ref values);
                        grid1[12, i].Value = CommonUtils.FormartValue(m_ScaleId, (values / scaleVal) + "");

                        // Offset is also written back to dtGrid_1, for the same reason as Div.
                        dtGrid_1.Rows[i]["Offset"] = CommonUtils.FormartValue(m_ScaleId, (values / scaleVal) + "");
                    }
                }
                // A null cell value concatenates as empty text, so a channel with neither reading
                // present shows just "/".
                label_ch1.Text = grid1[11,0].Value + "/" + grid1[12, 0].Value;
                label_ch2.Text = grid1[11, 1].Value + "/" + grid1[12, 1].Value;
                label_ch3.Text = grid1[11, 2].Value + "/" + grid1[12, 2].Value;
                label_ch4.Text = grid1[11, 3].Value + "/" + grid1[12, 3].Value;
                label_ch5.Text = grid1[11, 4].Value + "/" + grid1[12, 4].Value;
                label_ch6.Text = grid1[11, 5].Value + "/" + grid1[12, 5].Value;
                label_ch7.Text = grid1[11, 6].Value + "/" + grid1[12, 6].Value;
                label_ch8.Text = grid1[11, 7].Value + "/" + grid1[12, 7].Value;

                // Clears the buffers that the lookups above just read, together with the curves,
                // so the new run plots from empty.
                onLineWaveDataList.Clear();
                AllWaveData_List.Clear();

                wave1.GraphPane.CurveList.Clear();
                wave1.Refresh();
                backGridUnit.Initialize();


                // Checked again because RunWorkerAsync throws InvalidOperationException on a
                // worker that is already busy.
                if (!backgroundWorkerOnlineMonitor.IsBusy)
                {
                    backgroundWorkerOnlineMonitor.RunWorkerAsync();
                }

            }
            else
            {
                SetConnectStatus(false);

                // CancelAsync only requests cancellation, and the worker may still be running when
                // the write below is sent.
                backgroundWorkerOnlineMonitor.CancelAsync();
                List<byte> list = new List<byte>();
                // Frame: 0x01, the two address bytes for the parameter held in btnConnect.Tag,
                // then two zero bytes.
                list.Add(0x01);
                byte[] bs = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress( btnConnect.Tag.ToString()));
                list.Add(bs[0]);//加入 bit0,bit1
                list.Add(bs[1]);
                list.Add(0);
                list.Add(0);
                WriteValue(list);
            }


        }

        /// <summary>
        /// Writes one line of text per call, with each sample followed by two spaces and the line
        /// ended by CRLF. For samples 1, 2 and 3 with no change from conversion, the line is "1  2
        /// 3  \r\n". Each sample goes through ChangeDataType with type "0" and then ZoomYScale with
        /// the factor parsed from num_1. Text in num_1 that is not a number throws before anything
        /// is written.
        /// </summary>
        public void Writexb(List<double> _pointWave, FileStream fs)
        {
                double kk = 0;
                kk = double.Parse(num_1.Text);
                    double val = 0;
                for (int i = 0; i < _pointWave.Count; i++)
                {
                    val = _pointWave[i];
                    CommonUtils.ChangeDataType("0", ref val);
                    val = ZoomYScale(val, kk);


                    AddText(fs, (val.ToString() + "  "));


                }
 AddText(fs, ("\r\n"));

        }


        /// <summary>
        /// GetBytes never includes the UTF-8 preamble, so the true flag writes no BOM. Each call
        /// appends the encoded text at the stream's current position.
        /// </summary>
        private static void AddText(FileStream fs, string value)
        {
            byte[] info = new UTF8Encoding(true).GetBytes(value);
            fs.Write(info, 0, info.Length);
        }


        /// <summary>
        /// Each tick flips the status label between black and white, and any colour other than
        /// white becomes white. While connected, RefreshWaveData gets AllWaveData_List as its state
        /// and runs on the thread pool, so ticks do not wait for it and refreshes can overlap.
        /// </summary>
        private void timer_monitor_Tick(object sender, EventArgs e)
        {
            if (mainForm.lblStatus.ForeColor == Color.White)
            {

                mainForm.lblStatus.ForeColor = Color.Black;
            }
            else
            {
                mainForm.lblStatus.ForeColor = Color.White;
            }

            if (mainForm.IsConnected)
            {
                WaitCallback callback = new WaitCallback(RefreshWaveData);
                ThreadPool.QueueUserWorkItem(callback, AllWaveData_List);
            }
        }


        /// <summary>
        /// Returns an empty string for a null cell value instead of throwing on ToString.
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
        /// 是否显示标注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowLabel_Click_1(object sender, EventArgs e)
        {
            // Only the IsShowLable flag toggles. The loop sets every curve label hidden on each
            // click.
            IsShowLable = !IsShowLable;
            foreach (CurveItem line in wave1.GraphPane.CurveList)
            {
                line.Label.IsVisible = false;
            }
            wave1.Refresh();
        }

        /// <summary>
        /// Clears IsPause first. When the offline worker is already running, the click does nothing
        /// further and so acts as a resume. Without a chosen file it shows error UE10017 and starts
        /// nothing.
        /// </summary>
        private void btnPlayer_Click(object sender, EventArgs e)
        {
            IsPause = false;
            string path = openFileDialog1.FileName;
            if (path.Length == 0)
            {
                MessageBoxUtils.ShowErrMsg("UE10017");
                return;
            }
            if (!backgroundWorkerOffline.IsBusy)
            {
                // The file path goes to the offline worker as its argument.
                backgroundWorkerOffline.RunWorkerAsync(path);
            }
            
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (backgroundWorkerOffline.IsBusy)
            {
                // Cancellation is only requested, and the worker finishes on its own schedule.
                backgroundWorkerOffline.CancelAsync();

            }
            // readCount is reset even when no playback was running.
            readCount = 0;
        }

        /// <summary>
        /// In bigMode the toolbar is shown only while the cursor is in the rightmost
        /// pnlTollBar.Width pixels of the primary screen. For example, with a 1920-pixel screen and
        /// a 200-pixel toolbar it shows for X above 1720.
        /// </summary>
        private void wave1_MouseMove(object sender, MouseEventArgs e)
        {
            if (bigMode)
            {
                int WIDTH = Screen.PrimaryScreen.Bounds.Width;
                if (Cursor.Position.X > WIDTH - pnlTollBar.Width)
                {
                    pnlTollBar.Visible = true;
                }
                else
                {
                    pnlTollBar.Visible = false;
                }
            }
        }

        private void wave1_Resize(object sender, EventArgs e)
        {
        }

        
        /// <summary>
        /// Sets IsPause only while the offline worker is busy. btnPlayer_Click is the place that
        /// clears it.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (backgroundWorkerOffline.IsBusy)
            {
                IsPause = true;
            }
        }

    }

}
