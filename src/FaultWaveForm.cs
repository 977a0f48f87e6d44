/*
 * Handles the events of a form with two parameter grids (record and trace) and a set of charts
 * named wave_1, wave_2 and so on, fed by a device on the serial port or by a loaded file. Editing
 * column 1 of a grid looks the typed parameter up in ResourceMaster and copies its name, unit,
 * range, scale and type into fixed column positions. UpdataDtEdit later reads those same positions
 * back into the tables that are saved to XML. Reading, paging between faults and samples, and
 * entering the wave tab hand work to background workers, mostly backgroundWorker_ReadALl and
 * backgroundWorker_Trace, which are only started when not busy. Clicking a chart moves the shared
 * cursor position current_location_x and redraws a red line and a value readout on every chart
 * whose parameter has cached data: allWaveData_List when online, allWaveData_off_Trace_List when
 * offline.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using System.Data.SqlClient;
using Zalvalix.MelveTec.Software.DriveScan.Const;
using System.Data.OleDb;
using System.Threading;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Xml.Xsl;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Microsoft.Win32;
using System.Runtime.InteropServices; //**** 调用专用的库
using ICSharpCode.SharpZipLib.Zip;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using ZedGraph;
using Excel = Microsoft.Office.Interop.Excel;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class FaultWaveForm : BaseForm
    {
        #region FaultRecord Event
        //单元格校验事件
        private void grid_Record_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Setting e.Cancel keeps the user in the cell until the text is valid. The sender is
            // cast to MyDataGrid, so the handler works on whichever grid raised it.
            MyDataGrid dataGrid = sender as MyDataGrid;

            if (e.ColumnIndex != 1) //不在指定的列上不处理修改
                return;

            string strNew = GetCellText(e.FormattedValue);    //修改后的参数编号
            // The pre-edit parameter text is read from the cell's Tag. Comparing it with the new
            // text decides which status icon column 0 gets further down.
            string strOld = GetCellText(dataGrid.CurrentCell.Tag); //修改前的参数编号

            // Column 9 holds the resolved ParNo. A row carrying "105.3x" or "105.4x" there accepts
            // no parameter: column 1 is blanked and validation passes.
            string strParNo = dataGrid.Rows[e.RowIndex].Cells[9].Value.ToString();

            if (strParNo == "105.3x" || strParNo == "105.4x")
            {
                dataGrid.Rows[e.RowIndex].Cells[1].Value = "";
                return;
            }

            // Clearing a row that had a parameter marks it with the update icon, while clearing an
            // already empty row keeps the Add icon. Both cases blank the name, value and unit-name
            // columns (3 to 5) and accept the edit without a database lookup.
            if (strNew == "" && strOld != "")
            {
                DataGridViewImageCell cell = (DataGridViewImageCell)dataGrid.Rows[dataGrid.CurrentRow.Index].Cells[0];
                cell.Value = Properties.Resources.update;

                dataGrid.Rows[e.RowIndex].Cells[3].Value = "";
                dataGrid.Rows[e.RowIndex].Cells[4].Value = "";
                dataGrid.Rows[e.RowIndex].Cells[5].Value = "";
                return;
            }
            //修改了paranam编辑框且paranam为空则listbox不做任何修改
            else if (strNew == "" && strOld == "")
            {
                DataGridViewImageCell cell = (DataGridViewImageCell)dataGrid.Rows[dataGrid.CurrentRow.Index].Cells[0];
                cell.Value = Properties.Resources.Add;

                dataGrid.Rows[e.RowIndex].Cells[3].Value = "";
                dataGrid.Rows[e.RowIndex].Cells[4].Value = "";
                dataGrid.Rows[e.RowIndex].Cells[5].Value = "";
                return;
            }

            //格式验证
            if (!CommonUtils.ValidatePar(strNew))
            {
                MessageBoxUtils.ShowErrMsg("E00006", new string[] { "xxx.xx" });
                e.Cancel = true;
                return;
            }

            HiConnection Conn = new HiConnection();
            OleDbConnection ConnectionString = Conn.GetConnection(DataBaseConnecteString);
            HIOleDBAdapter Adapter = new HIOleDBAdapter(ConnectionString);

            // The name and unit-name columns are chosen through mainForm.Language_Lib, so the text
            // comes back in the current UI language. Unit names are joined from TableDetail rows
            // with table_no 100.
            string strSql = @"select a.ParNo,a." + mainForm.Language_Lib.sParName + ",a.GroupNo,a.table_no,a.Mode,a.Unit,b." +
            mainForm.Language_Lib.sname + @" as UnitN,a.type,a.Scale, a.Min_v,a.Max_v from ResourceMaster a left join  " +
                                          "(SELECT  item_no, " + mainForm.Language_Lib.sname + " FROM TableDetail TableDetail_1 " +
                "where " + " (table_no = 100)) b on a.Unit = b.item_no";

            ConnectionString.Open();
            // The typed text is converted with ParameterConvertTOAddress and matched against
            // a.ParNo. The connection is open only around this one Select.
            String strWord = CommonUtils.ParameterConvertTOAddress(strNew);
            DataTable TablePar = Adapter.Select(strSql, " where a.ParNo=" +
                                    strWord, "");
            ConnectionString.Close();
            // An unknown parameter shows UE10012 and cancels the edit, so the row keeps its
            // previous data.
            if (TablePar.Rows.Count == 0)
            {
                MessageBoxUtils.ShowErrMsg("UE10012");
                e.Cancel = true;
                return;
            }

            // Columns filled here: 3 name, 5 unit name, 6 unit code, 8 type, 9 ParNo, 10 GroupNo,
            // 11 Min_v, 12 Max_v, 13 Scale, 14 table_no, 15 Mode. UpdataDtEdit reads the same
            // positions, so both places must change together.
            dataGrid.Rows[e.RowIndex].Cells[3].Value = TablePar.Rows[0][mainForm.Language_Lib.sParName].ToString().Trim();
            dataGrid.Rows[e.RowIndex].Cells[5].Value = TablePar.Rows[0]["UnitN"].ToString().Trim();
            dataGrid.Rows[e.RowIndex].Cells[6].Value = TablePar.Rows[0]["Unit"].ToString().Trim();
            dataGrid.Rows[e.RowIndex].Cells[9].Value = TablePar.Rows[0]["ParNo"].ToString().Trim();
            dataGrid.Rows[e.RowIndex].Cells[10].Value = TablePar.Rows[0]["GroupNo"].ToString().Trim();
            dataGrid.Rows[e.RowIndex].Cells[8].Value = TablePar.Rows[0]["type"].ToString().Trim();
            dataGrid.Rows[e.RowIndex].Cells[11].Value = TablePar.Rows[0]["Min_v"].ToString().Trim();
            dataGrid.Rows[e.RowIndex].Cells[12].Value = TablePar.Rows[0]["Max_v"].ToString().Trim();
            dataGrid.Rows[e.RowIndex].Cells[13].Value = TablePar.Rows[0]["Scale"].ToString().Trim();
            dataGrid.Rows[e.RowIndex].Cells[15].Value = TablePar.Rows[0]["Mode"].ToString().Trim();
            dataGrid.Rows[e.RowIndex].Cells[14].Value = TablePar.Rows[0]["table_no"].ToString().Trim();

            // Unchanged text gets the none icon. A changed parameter on a row that already had one
            // gets update. A first entry on an empty row keeps the icon it had, such as Add from
            // GridAddRow.
            if (strNew == strOld)
            {
                dataGrid.Rows[dataGrid.CurrentRow.Index].Cells[0].ToolTipText = "none";
                DataGridViewImageCell cell = (DataGridViewImageCell)dataGrid.Rows[dataGrid.CurrentRow.Index].Cells[0];
                cell.Value = Properties.Resources.none;
            }
            else
            {
                if (strOld != "")
                {
                    DataGridViewImageCell cell = (DataGridViewImageCell)dataGrid.Rows[dataGrid.CurrentRow.Index].Cells[0];
                    cell.Value = Properties.Resources.update;
                    dataGrid.Rows[dataGrid.CurrentRow.Index].Cells[0].ToolTipText = "Updated";
                }
            } 
        }
        #endregion

        #region read faults
        private void btnRead_Click(object sender, EventArgs e)
        {
            // In offline mode (trace off) with no file loaded there is nothing to read, so UE10018
            // is shown. A click while the read worker runs is ignored, not queued.
            if (this.rbt_trace_off.Checked && !bLoadFile)
            {
                MessageBoxUtils.ShowErrMsg("UE10018");
                return;
            }
            if (!this.backgroundWorker_ReadALl.IsBusy)
            {
                this.backgroundWorker_ReadALl.RunWorkerAsync();
            }
        }
        #endregion

        #region read charbord
        private void btnCharRecord_Click(object sender, EventArgs e)
        {

            // Builds and sends one Modbus write-single-register frame (function code 6) for
            // parameter 105.0, then starts the read worker. The frame is: slave address, 6, two
            // register-address bytes, the value 0x0001, then the CRC low byte followed by the high
            // byte.
            var para = "105.0";
            List<byte> Comdata = new List<byte>();
            var modbusAddress = mainForm.ModbusAddress;
            uint result = 0;

            // An empty ModbusAddress falls back to address 1.
            if (modbusAddress.Length == 0)
            {
                modbusAddress = Convert.ToString((byte)1);
            }
            // Convert.ToByte parses the address text and throws for anything outside 0 to 255.
            Comdata.Add(Convert.ToByte(modbusAddress));  //心跳为单次，单指令的形式发送‘1'号驱动器的地址为1
            Comdata.Add((byte)6);                                  //功能码
            byte[] ParData_w = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(para));
            Comdata.Add((byte)(ParData_w[0]));
            Comdata.Add((byte)(ParData_w[1]));
            Comdata.Add((byte)0);                        //写参数形式固定为0x0000
            Comdata.Add((byte)1);
            // The CRC covers all six bytes built so far and uses the table held by mainForm.
            ushort value = CommonUtils.CalculateCrc16(Comdata.ToArray(), result, (uint)(Comdata.Count - 1), this.mainForm.Crc16Table);
            Comdata.Add((byte)(value & 0x0FFF));
            Comdata.Add((byte)((value >> 8) & 0x0FFF));
            mainForm.WriteToSerial(Comdata.ToArray(), 0, Comdata.Count, "TDX");
            if (!this.backgroundWorker_ReadALl.IsBusy)
            {
                this.backgroundWorker_ReadALl.RunWorkerAsync();
            }
        }
        #endregion

        #region save  
        private void btnSave_Click(object sender, EventArgs e)
        {
            //store fault record
            XmlConfigProvider<DataTable> xml1 = new XmlConfigProvider<DataTable>(this.strFaultRecordFileName);
            // Each grid is copied back into its DataTable first, so the XML files receive what is
            // currently shown, including edits.
            UpdataDtEdit(ref dtPar_FaultRecord, this.grid_Record);
            xml1.SetConfig(dtPar_FaultRecord);

            //store fault trace
            XmlConfigProvider<DataTable> xml2 = new XmlConfigProvider<DataTable>(this.strFaultTraceFileName);
            UpdataDtEdit(ref dtPar_FaultTrace, this.grid_Trace);
            xml2.SetConfig(dtPar_FaultTrace);
        }

        /// <summary>
        /// Rebuilds dtupdate from the grid. The table is cleared, then one row is added for each
        /// grid row whose column 1 has non-blank text, so empty rows are dropped. Mode (column 15)
        /// and column 7 are not copied. AcceptChanges at the end leaves every row Unchanged.
        /// </summary>
        private void UpdataDtEdit(ref DataTable dtupdate, MyDataGrid dataGrid)
        {
            dtupdate.Clear();
            DataRow row = null;

            for (int ix = 0; ix < dataGrid.Rows.Count; ix++)
            {
                if (GetCellText(dataGrid.Rows[ix].Cells[1].Value).Trim().Length > 0)
                {
                    row = dtupdate.NewRow();
                    row["Par"] = GetCellText(dataGrid.Rows[ix].Cells[1].Value);
                    row["ParNo"] = GetCellText(dataGrid.Rows[ix].Cells[9].Value);
                    row["ParName"] = GetCellText(dataGrid.Rows[ix].Cells[3].Value);
                    row["Value"] = GetCellText(dataGrid.Rows[ix].Cells[4].Value);
                    row["UnitN"] = GetCellText(dataGrid.Rows[ix].Cells[5].Value);
                    row["Unit"] = GetCellText(dataGrid.Rows[ix].Cells[6].Value);
                    row["GroupNo"] = GetCellText(dataGrid.Rows[ix].Cells[10].Value);
                    row["type"] = GetCellText(dataGrid.Rows[ix].Cells[8].Value);
                    row["Min_v"] = GetCellText(dataGrid.Rows[ix].Cells[11].Value);
                    row["Max_v"] = GetCellText(dataGrid.Rows[ix].Cells[12].Value);
                    row["Scale"] = GetCellText(dataGrid.Rows[ix].Cells[13].Value);
                    // Unlike the other columns this reads Value directly, so every kept row needs
                    // a non-null column 14.
                    row["table_no"] = dataGrid.Rows[ix].Cells[14].Value.ToString().Trim();
                    dtupdate.Rows.Add(row);
                }

            }
            dtupdate.AcceptChanges();
        }
        #endregion

        #region up or down faults and samples
        private void btnUp_fault_Click(object sender, EventArgs e)
        {
            // Same offline guard as btnRead. A click during a read is dropped before the index
            // changes, so the box never moves without a matching read.
            if (this.rbt_trace_off.Checked && !bLoadFile)
            {
                MessageBoxUtils.ShowErrMsg("UE10018");
                return;
            }

            if (backgroundWorker_ReadALl.IsBusy)
            {
                return;
            }
            Button sourceBtn = sender as Button;

            string valueTrace = numFaultTrace.Text;
            int intTrace = int.Parse(valueTrace);
            // Up wraps around: with numTotalFaults at 5, index 4 goes to 0. Any lower index adds
            // 1.
            if (sourceBtn.Name == this.btnUp_fault.Name)
            {
                if (intTrace >= int.Parse(numTotalFaults.Text) - 1)
                {
                    numFaultTrace.Text = "0";
                    intTrace = 0;
                }
                else
                {
                    intTrace += 1;
                }
            }
            else if (sourceBtn.Name == this.btnDown_fault.Name)
            {
                // Down stops at 0 instead of wrapping.
                if (intTrace == 0)
                {
                    intTrace = 0;
                }
                else
                {
                    intTrace -= 1;
                }
            }
            // The new index is written to numFaultTrace before the read starts, so the box shows
            // the fault being read.
            numFaultTrace.Text = intTrace.ToString();
            this.backgroundWorker_ReadALl.RunWorkerAsync();
        }

        /// <summary>
        /// Steps the sample index in numTraceSample and starts a read. Up wraps from TOTAL_SAMPLES
        /// - 1 to 0, and down from 0 goes to 99. A click while a read runs is dropped.
        /// </summary>
        private void btnUp_Sample_Click(object sender, EventArgs e)
        {
            if (backgroundWorker_ReadALl.IsBusy)
            {
                return;
            }

            Button sourceBtn = sender as Button;
            string value = numTraceSample.Text;
            int intTrace = int.Parse(value);
            if (sourceBtn.Name == this.btnUp_Sample.Name)
            {
                if (intTrace == TOTAL_SAMPLES - 1)
                {
                    intTrace = 0;
                }
                else
                {
                    intTrace += 1;
                }
            }
            else if (sourceBtn.Name == this.btnDown_Sample.Name)
            {
                if (intTrace == 0)
                {
                    intTrace = 99;
                }
                else
                {
                    intTrace -= 1;
                }
            }
            numTraceSample.Text = intTrace.ToString();
            this.backgroundWorker_ReadALl.RunWorkerAsync();
        }
        #endregion


        #region add and delete rows

        private void btnUp1_Click(object sender, EventArgs e)
        {
            AddRowEvent(sender, true);
        }

        /// <summary>
        /// Picks the grid and position from the clicking button's Name. btnUp1 and btnUp2 insert at
        /// the current row (above it), and btnDown1 and btnDown2 insert at current row + 1 (below
        /// it). An empty grid inserts at 0. The readOnly argument is not used here; every branch
        /// passes true on.
        /// </summary>
        private void AddRowEvent(object sender, bool readOnly)
        {
            MyButton sourceBtn = sender as MyButton;
            int insertRow = 0;

            if (sourceBtn.Name == this.btnUp1.Name)
            {
                if (this.grid_Record.RowCount == 0)
                {
                    insertRow = 0;
                }
                else
                {
                    // CurrentCell is taken to be non-null whenever the grid has rows.
                    insertRow = this.grid_Record.CurrentCell.RowIndex;
                }
                string strParNo = this.grid_Record.CurrentRow == null ? "" : GetCellText(this.grid_Record.CurrentRow.Cells[9].Value);

                // When the current row is a "105.4x" row other than the first, the insert moves
                // one row up: current row 3 gives insert index 2.
                if (strParNo == "105.4x" && insertRow != 0)
                {
                    insertRow--;
                }
                GridAddRow(this.grid_Record, insertRow, true);
            }
            else if (sourceBtn.Name == this.btnUp2.Name)
            {
                if (this.grid_Trace.RowCount == 0)
                {
                    insertRow = 0;
                }
                else
                {
                    insertRow = this.grid_Trace.CurrentCell.RowIndex;
                }
                GridAddRow(this.grid_Trace, insertRow, true);
            }
            else if (sourceBtn.Name == this.btnDown1.Name)
            {
                if (this.grid_Record.RowCount == 0)
                {
                    insertRow = 0;
                }
                else
                {
                    insertRow = this.grid_Record.CurrentCell.RowIndex + 1;
                }
                string strParNo = this.grid_Record.CurrentRow == null ? "" : GetCellText(this.grid_Record.CurrentRow.Cells[9].Value);
                // No row can be added below a "105.3x" or "105.4x" row of the record grid.
                if (strParNo == "105.3x" || strParNo == "105.4x")
                {
                    return;
                }
                GridAddRow(this.grid_Record, insertRow, true);
            }
            else if (sourceBtn.Name == this.btnDown2.Name)
            {
                if (this.grid_Trace.RowCount == 0)
                {
                    insertRow = 0;
                }
                else
                {
                    insertRow = this.grid_Trace.CurrentCell.RowIndex + 1;
                }
                GridAddRow(this.grid_Trace, insertRow, true);
            }
        }

        /// <summary>
        /// Inserts one blank row, makes its column 1 current so typing goes into the parameter
        /// cell, and marks it Inserted with the Add icon. With readOnly true, column 7 is set to
        /// "1" and column 4 is locked and given the read-only colour. With readOnly false, column 4
        /// is unlocked with the default colour and column 7 is set to "0". Column 9 is cleared
        /// either way, so the new row never matches the special ParNo checks.
        /// </summary>
        private void GridAddRow(MyDataGrid dataGrid, int insertRow, bool readOnly)
        {
            dataGrid.Rows.Insert(insertRow, 1);
            dataGrid.CurrentCell = dataGrid[1, insertRow];
            dataGrid.Rows[insertRow].Cells[0].ToolTipText = "Inserted";
            DataGridViewImageCell cell = (DataGridViewImageCell)dataGrid.Rows[insertRow].Cells[0];
            cell.Value = Properties.Resources.Add;

            //Paragram value
            if (!readOnly)
            {
                dataGrid.Rows[insertRow].Cells[4].ReadOnly = false;
                dataGrid.Rows[insertRow].Cells[4].Style.BackColor = Zalvalix.MelveTec.Software.DriveScan.Const.Const.BackColor.Default;
                dataGrid.Rows[insertRow].Cells[7].Value = "0";
                dataGrid.Rows[insertRow].Cells[9].Value = "";
            }
            else
            {
                dataGrid.Rows[insertRow].Cells[7].Value = "1";
                dataGrid.Rows[insertRow].Cells[4].ReadOnly = true;
                dataGrid.Rows[insertRow].Cells[4].Style.BackColor = Zalvalix.MelveTec.Software.DriveScan.Const.Const.BackColor.ReadOnly;
                dataGrid.Rows[insertRow].Cells[9].Value = "";
            }
        }

        /// <summary>
        /// Removes the current row of the grid the button belongs to. The record grid refuses when
        /// no row is current or the row is a "105.3x" or "105.4x" row. The trace grid only checks
        /// that it has rows.
        /// </summary>
        private void btnDel1_Click(object sender, EventArgs e)
        {
            MyButton sourceBtn = sender as MyButton;

            if (sourceBtn.Name == this.btnDel1.Name)
            {
                if (this.grid_Record.CurrentRow == null)
                {
                    return;
                }
                string strParNo = GetCellText(this.grid_Record.CurrentRow.Cells[9].Value);
                if (strParNo == "105.3x" || strParNo == "105.4x")
                {
                    return;
                }
                if (grid_Record.Rows.Count > 0)
                {
                    grid_Record.Rows.Remove(grid_Record.CurrentRow);
                }
            }
            else if (sourceBtn.Name == this.btnDel2.Name)
            {
                if (grid_Trace.Rows.Count > 0)
                {
                    grid_Trace.Rows.Remove(grid_Trace.CurrentRow);
                }
            }

        }
        #endregion

        #region wave  

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns without work when online but the serial port is closed, or when offline with
            // no file loaded.
            if (!mainForm.serialPort1.IsOpen && rbt_trace_on.Checked)//在线情况下如果没有连接312则直接返回
            {
                return;
            }
            if (this.rbt_trace_off.Checked && !bLoadFile)
            {
                return;
            }
            if (this.tabControl1.SelectedIndex == 0)
            {
                // Tab 0 drops the cached wave samples, asks the trace worker to stop, and starts a
                // full read if none is running.
                allWaveData_List.Clear(); //第0页的时候清除原始数据的缓存
                if (this.backgroundWorker_Trace.IsBusy)
                {
                    this.backgroundWorker_Trace.CancelAsync();
                }
                if (!this.backgroundWorker_ReadALl.IsBusy)
                {
                    this.backgroundWorker_ReadALl.RunWorkerAsync();
                }
                return;
            }
            if (this.tabControl1.SelectedIndex == 1) //Oscilloscope Trace
            {
                //清除波形界面及绘图控件
                ClearControls();
                // DoEvents lets the cleared controls repaint before the work below.
                Application.DoEvents();

                ZedGraph.ZedGraphControl zedGraph;
                string strControlNamePart = "wave_";
                string strZedGraphName = "";
                // While backgroundWorker_SaveRecord still runs, the wave tab only empties the
                // curves of wave_1 to wave_N (N is the number of trace grid rows) and leaves
                // without starting a trace download. Each refresh is queued with BeginInvoke.
                if (this.backgroundWorker_SaveRecord.IsBusy)//还在下载数据
                {
                    zedGraph = null;

                    for (int ix = 0; ix < this.grid_Trace.Rows.Count; ix++)
                    {
                        strZedGraphName = strControlNamePart + (ix + 1);

                        zedGraph = CommonUtils.GetControl(this.tabPage2.Controls, strZedGraphName, typeof(ZedGraph.ZedGraphControl)) as ZedGraph.ZedGraphControl;

                        //清除曲线
                        zedGraph.GraphPane.CurveList.Clear();
                        this.BeginInvoke(new DispatchRefresh(ZedRefresh), zedGraph);
                    }
                    return;
                }
                btnConnect.Enabled = false;
                btnConnect.Text = mainForm.Language_Lib.sStop;
                if (this.backgroundWorker_Trace.IsBusy)
                {
                    this.backgroundWorker_Trace.CancelAsync(); //如果波形下载在进行就要停止下载
                }
                // CancelAsync is only a request. This loop polls up to ten times about 1 ms apart,
                // then gives up. The trace worker is started afterwards only if it has stopped, so
                // a download is never run twice at once.
                int count1 = 0;
                while (this.backgroundWorker_Trace.IsBusy) //一定要等待一次下载完毕后才能启动波形绘制线程，否则出现一个采样点下载两次的异常
                {
                    this.backgroundWorker_Trace.CancelAsync(); //如果波形下载在进行就要停止下载
                    count1++;
                    Thread.Sleep(1);
                    if (count1 == 10)
                    {
                        break;
                    }
                }
                allWaveData_List.Clear();
                if (!this.backgroundWorker_Trace.IsBusy)
                {
                    this.backgroundWorker_Trace.RunWorkerAsync();
                }
                return;
            }

        }

        private void backgroundWorker_Trace_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs DisplayTraceWaveData on the worker thread. If cancellation was requested, the
            // button is left as it is. Otherwise the button text, enabled state and tab refresh
            // are passed to the UI thread with Invoke, because controls may only be touched there.
            DisplayTraceWaveData();
            if (backgroundWorker_Trace.CancellationPending)
            {
                return;
            }
            this.Invoke(new MethodInvoker(delegate { btnConnect.Text = mainForm.Language_Lib.RWAVE; btnConnect.Enabled = true; this.tabPage2.Refresh(); }));
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Restarts the waveform download: disables the button, clears the charts and the
            // cached samples, then cancels any running trace worker.
            btnConnect.Text = mainForm.Language_Lib.STOP;
            btnConnect.Enabled = false;
            ClearControls();
            if (this.backgroundWorker_Trace.IsBusy)
            {
                this.backgroundWorker_Trace.CancelAsync();
            }
            allWaveData_List.Clear();
            // This wait has no limit. Application.DoEvents keeps UI messages flowing while it
            // spins, so the worker's completion, which is posted back to the UI thread, can run
            // and IsBusy can turn false.
            while (this.backgroundWorker_Trace.IsBusy) //一定要等待一次下载完毕后才能启动波形绘制线程，否则出现一个采样点下载两次的异常
            {
                this.backgroundWorker_Trace.CancelAsync(); //如果波形下载在进行就要停止下载
                Application.DoEvents();
            }
            this.backgroundWorker_Trace.RunWorkerAsync();
        }
        #endregion
        #region pnl_Scale is double space panel, pnl Scale_Paint
        /// <summary>
        /// 刻度区画面刷新
        /// 画面上侧刻度区绘制刻度的事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发事件</param>
        private void pnl_Scale_Paint(object sender, PaintEventArgs e)
        {
            // Draws 11 ticks. Each is 6 px tall and ends at DY, the height difference between
            // pnl_Scale and pnl_White. Labels sit 18 px above DY and 9 px left of their tick.
            float DY = pnl_Scale.Height - pnl_White.Height; //主体区和pnl_white的高度不同，pn_blue是长方体，top中心坐标
            float DX = 8;
            float nMargin = 6;  //短和长游标的区分位数
            // Splits the width minus 34 px into ten gaps, starting 8 px in. A width of 534 gives
            // 50 px, so ticks fall at x 8, 58, and so on up to 508.
            float nSpace = (pnl_Scale.Width - 34) / 10.0f;

            Graphics grph = e.Graphics;
            Pen WhitePen = new Pen(Color.White);
            PointF pOri = new PointF(0, 0);
            PointF pVer = new PointF(0, 0);

            float ixxRecord = 0;

            for (int ix = 10; ix >= 0; ix--) //每个游标间距是nSpance,上面的刻度标
            {
                // ixxRecord is -ix/10, so the ticks read -1 at the left up to 0 at the right.
                // FormartValue with scale "1" turns each into label text.
                ixxRecord = -(ix / 10.0f);
                pOri = new PointF(DX, DY - nMargin);
                pVer = new PointF(DX, DY);
                grph.DrawLine(WhitePen, pOri, pVer);

                string output_val = CommonUtils.FormartValue("1", ixxRecord.ToString());

                grph.DrawString(output_val,
                                 pnl_Scale.Font,
                                 new SolidBrush(Color.Lime),
                                 new PointF(DX - 9, DY - nMargin * 3));
                DX += nSpace;
            }
        }
        #endregion

        #region zedGraph_Click
        private void wave_1_Click(object sender, EventArgs e)
        {
            // Online mode uses live samples and offline mode uses the loaded file. Both checks
            // run, so the radio buttons alone decide.
            if (rbt_trace_on.Checked)
            {
                wave_1_Click_on(sender, e);
            }
            if (rbt_trace_off.Checked)
            {
                wave_1_Click_off(sender, e);
            }
        }

        private void wave_1_Click_off(object sender, EventArgs e)
        {
            // Offline cursor readout, which acts only when the form is maximized. Data comes from
            // allWaveData_off_Trace_List, keyed first by the fault trace number in numFaultTrace
            // and then by parameter name, and holds samples as text.
            string value_trace = numFaultTrace.Text.ToString();

            if (this.WindowState != FormWindowState.Maximized)
                return;
            ZedGraph.ZedGraphControl zedGraph = sender as ZedGraph.ZedGraphControl;
            Graphics g = null;
            Pen p = new Pen(Color.Red);
            p.Width = 2;
            ZedGraph.ZedGraphControl zedGraph_other = null;
            string strControlNamePart = "wave_";
            string strControlNameNum = "num_val_";
            string strZedGraphName = "";
            string strZedGraphNameNum = "";
            MyNumber zedGraph_num_other = null;
            string strFaultWave_Name = "";
            string scale = "";
            // Screen cursor X becomes chart X through fixed offsets: charts numbered above 8
            // subtract pnl_9's X position and 13 px, and the others subtract 16 px.
            if (Int32.Parse(zedGraph.Name.Remove(0, strControlNamePart.Length)) > 8)
            {
                current_location_x = Cursor.Position.X - 13 - pnl_9.Location.X;
            }
            else
            {
                current_location_x = Cursor.Position.X - 16;
            }

            // Charts and readouts are matched by row position: trace row ix drives wave_(ix+1) and
            // num_val_(ix+1).
            for (int ix = 0; ix < this.dtPar_FaultTrace.Rows.Count; ix++)
            {
                strFaultWave_Name = this.dtPar_FaultTrace.Rows[ix]["Par"].ToString();
                scale = this.dtPar_FaultTrace.Rows[ix]["Scale"].ToString();

                if (allWaveData_off_Trace_List.Keys.Contains(value_trace) && allWaveData_off_Trace_List[value_trace].Keys.Contains(strFaultWave_Name))
                {
                    strZedGraphName = strControlNamePart + (ix + 1);
                    strZedGraphNameNum = strControlNameNum + (ix + 1);

                    zedGraph_other = CommonUtils.GetControl(this.tabPage2.Controls, strZedGraphName, typeof(ZedGraph.ZedGraphControl)) as ZedGraph.ZedGraphControl;
                    zedGraph_num_other = CommonUtils.GetControl(this.tabPage2.Controls, strZedGraphNameNum, typeof(MyNumber)) as MyNumber;

                    g = zedGraph_other.CreateGraphics();
                    // Refresh repaints the chart at once and erases the previous marker. The red
                    // line drawn next then stays until the chart paints again.
                    zedGraph_other.Refresh();
                    g.DrawLine(p, new PointF(current_location_x, 0), new PointF(current_location_x, zedGraph_other.Height));
                    // Maps X to a sample index, with 100 samples spread over Width - 10 px. A
                    // width of 510 and x of 250 give 100/500*250 = 50, minus 1 = 49.
                    int pos = (int)(100.0 / (zedGraph_other.Width - 10) * (current_location_x)) - 1;

                    // A cursor left of the first sample blanks this readout and returns, so the
                    // charts after it are not updated.
                    if (pos < 0)
                    {
                        zedGraph_num_other.Text = "";
                        return;
                    }
                    //原始数据中的趋势数据走撒
                    if (allWaveData_off_Trace_List[value_trace][strFaultWave_Name].Count > pos)
                    {
                        // Shown only when the index lies within the stored samples. Otherwise the
                        // readout keeps its previous text.
                        zedGraph_num_other.Text = allWaveData_off_Trace_List[value_trace][strFaultWave_Name][pos];
                    }
                }
            }
        }

        //下载趋势波形画面的点击鼠标的事件
        private void wave_1_Click_on(object sender, EventArgs e)
        {
            // Online cursor readout, which acts only when the form is maximized. Values come from
            // allWaveData_List under the current Modbus address, then the parameter name.
            if (this.WindowState != FormWindowState.Maximized)
                return;

            ZedGraph.ZedGraphControl zedGraph = sender as ZedGraph.ZedGraphControl;
            Graphics g = null;
            Pen p = new Pen(Color.Red);
            p.Width = 2;
            ZedGraph.ZedGraphControl zedGraph_other = null;
            string strControlNamePart = "wave_";
            string strControlNameNum = "num_val_";
            string strZedGraphName = "";
            string strZedGraphNameNum = "";
            MyNumber zedGraph_num_other = null;
            string strFaultWave_Name = "";
            string scale = "";
            double fScale = 1;
            string type = "";

            // Same fallback to address 1 as the frame builder, so the lookup key matches.
            string modbusAddress = mainForm.ModbusAddress;
            if (modbusAddress.Length == 0)
            {
                modbusAddress = Convert.ToString((byte)1);
            }

            // An empty entry is added for the address, so the dictionary lookups below find it.
            if (!allWaveData_List.ContainsKey(modbusAddress))
            {
                allWaveData_List.Add(modbusAddress, new Dictionary<string, List<double>>());
            }

            if (Int32.Parse(zedGraph.Name.Remove(0, strControlNamePart.Length)) > 8)
            {
                current_location_x = Cursor.Position.X - 13 - pnl_9.Location.X;
            }
            else
            {
                current_location_x = Cursor.Position.X - 16;
            }

            for (int ix = 0; ix < this.dtPar_FaultTrace.Rows.Count; ix++)
            {
                strFaultWave_Name = this.dtPar_FaultTrace.Rows[ix]["Par"].ToString();
                scale = this.dtPar_FaultTrace.Rows[ix]["Scale"].ToString();
                type = this.dtPar_FaultTrace.Rows[ix]["Type"].ToString();
                if (allWaveData_List.Keys.Contains(modbusAddress) && allWaveData_List[modbusAddress].Keys.Contains(strFaultWave_Name))
                {
                    strZedGraphName = strControlNamePart + (ix + 1);
                    strZedGraphNameNum = strControlNameNum + (ix + 1);

                    zedGraph_other = CommonUtils.GetControl(this.tabPage2.Controls, strZedGraphName, typeof(ZedGraph.ZedGraphControl)) as ZedGraph.ZedGraphControl;
                    zedGraph_num_other = CommonUtils.GetControl(this.tabPage2.Controls, strZedGraphNameNum, typeof(MyNumber)) as MyNumber;

                    g = zedGraph_other.CreateGraphics();
                    zedGraph_other.Refresh();
                    g.DrawLine(p, new PointF(current_location_x, 0), new PointF(current_location_x, zedGraph_other.Height));
                    int pos = (int)((100.0 / (zedGraph_other.Width - 10)) * (current_location_x)) - 1;

                    if (pos < 0)
                    {
                        zedGraph_num_other.Text = "";
                        return;
                    }
                    //原始数据中的趋势数据走撒
                    if (allWaveData_List[modbusAddress][strFaultWave_Name].Count > pos)
                    {
                        // The raw sample is converted by the row's type, divided by the factor
                        // GetScale gives for the row's Scale, and formatted with that Scale. If
                        // the factor is 10, a raw 1234 becomes 123.4 before formatting.
                        CommonUtils.GetScale(scale, ref fScale);
                        double value = allWaveData_List[modbusAddress][strFaultWave_Name][pos];
                        CommonUtils.ChangeDataType(type, ref value);
                        zedGraph_num_other.Text = CommonUtils.FormartValue(scale, (value / fScale).ToString());
                    }
                }
            }
        }

        private void FaultWaveForm_Paint(object sender, PaintEventArgs e)
        {
            // Redraws the red cursor line after the form repaints, because lines drawn with
            // CreateGraphics are not kept by the controls. Runs only once a cursor position
            // exists. Charts are matched by row position, for rows whose Par text is a key of
            // allWaveData_List.
            if (current_location_x > 0)
            {
                Graphics g = null;
                Pen p = new Pen(Color.Red);
                p.Width = 2;
                ZedGraph.ZedGraphControl zedGraph_other = null;
                string strControlNamePart = "wave_";
                string strZedGraphName = "";
                string strFaultWave_Name = "";
                for (int ix = 0; ix < this.dtPar_FaultTrace.Rows.Count; ix++)
                {
                    strFaultWave_Name = this.dtPar_FaultTrace.Rows[ix]["Par"].ToString();
                    if (allWaveData_List.Keys.Contains(strFaultWave_Name))
                    {
                        strZedGraphName = strControlNamePart + (ix + 1);

                        zedGraph_other = CommonUtils.GetControl(this.tabPage2.Controls, strZedGraphName, typeof(ZedGraph.ZedGraphControl)) as ZedGraph.ZedGraphControl;

                        g = zedGraph_other.CreateGraphics();
                        zedGraph_other.Refresh();
                        g.DrawLine(p, new PointF(current_location_x, 0), new PointF(current_location_x, zedGraph_other.Height));
                    }
                }
            }
        }

        //鼠标单击曲线的事件
        private void wave_1_MouseClick(object sender, MouseEventArgs e)
        {
            // Mouse-click readout: the text shown on every readout comes from the nearest point of
            // the clicked chart, not from each chart's own samples.
            ZedGraph.ZedGraphControl zedGraph = sender as ZedGraph.ZedGraphControl;
            Graphics g = null;
            Pen p = new Pen(Color.Red);
            p.Width = 2;
            ZedGraph.ZedGraphControl zedGraph_other = null;
            string strControlNamePart = "wave_";
            string strControlNameNum = "num_val_";
            string strZedGraphName = "";
            string strZedGraphNameNum = "";
            MyNumber zedGraph_num_other = null;
            string strFaultWave_ALL_Name = "";
            string scale = "";
            double fScale = 1;

            string modbusAddress = mainForm.ModbusAddress;
            if (modbusAddress.Length == 0)
            {
                modbusAddress = Convert.ToString((byte)1);
            }

            if (!allWaveData_List.ContainsKey(modbusAddress))
            {
                allWaveData_List.Add(modbusAddress, new Dictionary<string, List<double>>());
            }

            if (Int32.Parse(zedGraph.Name.Remove(0, strControlNamePart.Length)) > 8)
            {
                current_location_x = Cursor.Position.X - 13 - pnl_9.Location.X;
            }
            else
            {
                // Charts numbered 8 and below subtract 20 px here rather than 16 px.
                current_location_x = Cursor.Position.X - 20;
            }

            Point ptCursor = new Point(e.X, e.Y);
            // Returns before any drawing when the clicked chart has no curves, although
            // current_location_x has already moved.
            if (zedGraph.GraphPane.CurveList.Count == 0)
            {
                return;
            }
            int pointIndex;
            GraphPane rectPane;
            Object chartObj;
            // FindNearestPaneObject gives the pane and the point index nearest the click.
            // wave_PointValueEvent turns that point of the clicked chart's first curve into the
            // text shown.
            zedGraph.MasterPane.FindNearestPaneObject(ptCursor, g, out rectPane, out chartObj, out pointIndex);

            CurveItem curveItem = zedGraph.GraphPane.CurveList[0];

            string output_val = wave_PointValueEvent(zedGraph, rectPane, curveItem, pointIndex);

            for (int ix = 0; ix < this.dtPar_FaultTrace.Rows.Count; ix++)
            {
                strFaultWave_ALL_Name = this.dtPar_FaultTrace.Rows[ix]["Par"].ToString();
                scale = this.dtPar_FaultTrace.Rows[ix]["Scale"].ToString();
                if (allWaveData_List.Keys.Contains(modbusAddress) && allWaveData_List[modbusAddress].Keys.Contains(strFaultWave_ALL_Name))
                {
                    strZedGraphName = strControlNamePart + (ix + 1);
                    strZedGraphNameNum = strControlNameNum + (ix + 1);

                    zedGraph_other = CommonUtils.GetControl(this.tabPage2.Controls, strZedGraphName, typeof(ZedGraph.ZedGraphControl)) as ZedGraph.ZedGraphControl;
                    zedGraph_num_other = CommonUtils.GetControl(this.tabPage2.Controls, strZedGraphNameNum, typeof(MyNumber)) as MyNumber;

                    g = zedGraph_other.CreateGraphics();
                    zedGraph_other.Refresh();
                    g.DrawLine(p, new PointF(current_location_x, 0), new PointF(current_location_x, zedGraph_other.Height));
                    // There is no -1 here: a width of 510 and x of 250 give index 50. The index
                    // only decides whether a readout is updated, and each updated readout gets the
                    // same output_val.
                    int pos = (int)((100.0 / (zedGraph_other.Width - 10)) * (current_location_x));
                    //原始数据中的趋势数据走撒
                    if (allWaveData_List[modbusAddress][strFaultWave_ALL_Name].Count > pos)
                    {
                        CommonUtils.GetScale(scale, ref fScale);
                        zedGraph_num_other.Text = output_val.ToString();
                    }
                }
            }
        }
        #endregion

    }
}
