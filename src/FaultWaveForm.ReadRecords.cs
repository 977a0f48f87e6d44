/*
 * Builds and manages the fault-record and fault-trace parameter grids of the fault waveform form
 * and fills their value cells. The parameter lists are loaded from two XML-backed DataTables and
 * enriched with names, units and scaling from the ResourceMaster database table. They are then
 * copied into grid_Record and grid_Trace, and saved back to XML when the form closes. A background
 * worker either sends two serial frames and shows the latest value collected for each parameter
 * (online), or shows stored string values for the chosen trace number (offline). Two synthetic
 * grid rows, marked "105.3x" and "105.4x", stand for six parameters each and are shown as one
 * joined time text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Media;
using System.Threading;
using System.ComponentModel;
using System.Reflection;

using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class FaultWaveForm : BaseForm
    {
        #region initializeGraph

        /// <summary>
        /// Sets up a ZedGraph control as a bare strip chart: every axis title and scale label is
        /// hidden, only gray major grid lines are drawn, and mouse-wheel zoom is turned off, so the
        /// visible range stays fixed.
        /// </summary>
        private void InitWave(ZedGraph.ZedGraphControl wave)
        {
            // Subscribes the form's point-value handler, so the control asks this form for the
            // text it shows when hovering over a point.
            wave.PointValueEvent += new ZedGraphControl.PointValueHandler(wave_PointValueEvent);

            // X axis ,时间轴
            wave.GraphPane.XAxis.Scale.Max = 10.1;
            // With Min -0.1, Max 10.1 and MajorStep 1, the X grid has lines at 0, 1, … 10 plus a
            // small margin, so points at 0 and 10 are not drawn on the border.
            wave.GraphPane.XAxis.Scale.Min = -0.1;
            wave.GraphPane.XAxis.Title.IsVisible = false;
            wave.GraphPane.XAxis.Scale.IsVisible = false;
            wave.GraphPane.XAxis.Scale.MajorStep = 1;
            wave.GraphPane.XAxis.Scale.MinorStep = 1;

            // Y axis
            wave.GraphPane.YAxis.Title.IsVisible = false;
            wave.GraphPane.YAxis.Scale.IsVisible = false;

            // Y2 axis
            wave.GraphPane.Y2Axis.Title.IsVisible = false;
            wave.GraphPane.Y2Axis.Scale.IsVisible = false;

            // X2 axis
            wave.GraphPane.X2Axis.Title.IsVisible = false;
            wave.GraphPane.X2Axis.Scale.IsVisible = false;

            wave.GraphPane.Title.IsVisible = false;
            wave.TabStop = false;

            // 显示图形边框和网格线
            wave.GraphPane.XAxis.MajorGrid.IsVisible = true;
            wave.GraphPane.XAxis.MajorGrid.DashOff = 0;
            wave.GraphPane.XAxis.MajorGrid.DashOn = 0.1f;
            wave.GraphPane.YAxis.MajorGrid.IsVisible = true;
            wave.GraphPane.YAxis.MajorGrid.DashOff = 0;
            wave.GraphPane.YAxis.MajorGrid.DashOn = 0.1f;
            wave.GraphPane.YAxis.MajorGrid.Color = Color.Gray;
            wave.GraphPane.XAxis.MajorGrid.Color = Color.Gray;
            
            
            // Only the Y range is automatic; X stays fixed at the range above whatever data is
            // plotted.
            wave.GraphPane.YAxis.Scale.MinAuto = true;
            wave.GraphPane.YAxis.Scale.MaxAuto = true;
            
            wave.GraphPane.Chart.Fill.Brush = new SolidBrush(Color.WhiteSmoke);

            wave.GraphPane.YAxis.Color = Color.Red;
            wave.IsZoomOnMouseCenter = false;
            wave.IsEnableZoom = false;
        }
        #endregion

        #region Load Data
        /// <summary>
        /// Loads both parameter lists from their XML files, refreshes each from the database, then
        /// shows them. The record table goes to grid_Record with the two extra time rows (type 1);
        /// the trace table goes to grid_Trace without them (type 2).
        /// </summary>
        private void Load_Parameter()
        {
            XmlConfigProvider<DataTable> provider = new XmlConfigProvider<DataTable>(strFaultRecordFileName);//实例化XMLHelper类
            // 获取数据
            dtPar_FaultRecord = provider.GetConfig();
            // When no XML config exists, an empty table is built with the same 13 columns that
            // ReLoadParameters writes and SetData reads. The first save on form close then
            // produces a file that loads with this schema.
            if (dtPar_FaultRecord == null)
            {
                dtPar_FaultRecord = new DataTable();
                dtPar_FaultRecord.TableName = "dtparameter";
                dtPar_FaultRecord.Columns.Add("Par", typeof(string));
                dtPar_FaultRecord.Columns.Add("ParNo", typeof(string));
                dtPar_FaultRecord.Columns.Add("ParName", typeof(string));
                dtPar_FaultRecord.Columns.Add("Value", typeof(string));
                dtPar_FaultRecord.Columns.Add("Unit", typeof(string));
                dtPar_FaultRecord.Columns.Add("UnitN", typeof(string));
                dtPar_FaultRecord.Columns.Add("GroupNo", typeof(int));
                dtPar_FaultRecord.Columns.Add("type", typeof(string));
                dtPar_FaultRecord.Columns.Add("Scale", typeof(string));
                dtPar_FaultRecord.Columns.Add("Mode", typeof(string));
                dtPar_FaultRecord.Columns.Add("Max_v", typeof(string));
                dtPar_FaultRecord.Columns.Add("Min_v", typeof(string));
                dtPar_FaultRecord.Columns.Add("table_no", typeof(string));
            }

            // ReLoadParameters must run before SetData, so that the grid gets the current
            // localized names, units and scales rather than those last saved in the XML.
            ReLoadParameters(dtPar_FaultRecord);
            SetData(dtPar_FaultRecord, this.grid_Record, 1);

            // The same provider variable is reused for the trace file; the record table is already
            // loaded and shown by this point.
            provider = new XmlConfigProvider<DataTable>(strFaultTraceFileName);
            dtPar_FaultTrace = provider.GetConfig();
            if (dtPar_FaultTrace == null)
            {
                dtPar_FaultTrace = new DataTable();
                dtPar_FaultTrace.TableName = "dtPar_FaultTrace";
                dtPar_FaultTrace.Columns.Add("Par", typeof(string));
                dtPar_FaultTrace.Columns.Add("ParNo", typeof(string));
                dtPar_FaultTrace.Columns.Add("ParName", typeof(string));
                dtPar_FaultTrace.Columns.Add("Value", typeof(string));
                dtPar_FaultTrace.Columns.Add("Unit", typeof(string));
                dtPar_FaultTrace.Columns.Add("UnitN", typeof(string));
                dtPar_FaultTrace.Columns.Add("GroupNo", typeof(int));
                dtPar_FaultTrace.Columns.Add("type", typeof(string));
                dtPar_FaultTrace.Columns.Add("Scale", typeof(string));
                dtPar_FaultTrace.Columns.Add("Mode", typeof(string));
                dtPar_FaultTrace.Columns.Add("Max_v", typeof(string));
                dtPar_FaultTrace.Columns.Add("Min_v", typeof(string));
                dtPar_FaultTrace.Columns.Add("table_no", typeof(string));
            }

            ReLoadParameters(dtPar_FaultTrace);
            SetData(dtPar_FaultTrace, this.grid_Trace, 2);
        }

        /// <summary>
        /// Rebuilds a grid from a parameter table, one row per table row, in table order. Column
        /// layout: 1 Par, 3 name, 5 unit name, 6 unit, 8 type, 9 ParNo, 10 GroupNo, 11 Min, 12 Max,
        /// 13 Scale, 14 table_no. Column 4 is left for the values filled in later by the refresh
        /// methods.
        /// </summary>
        private void SetData(DataTable dtparameter, MyDataGrid dataGrid, int iType)
        {
            dataGrid.Rows.Clear();
            for (int i = 0; i < dtparameter.Rows.Count; i++)
            {
                dataGrid.Rows.Add();
                if (i < dtparameter.Rows.Count)
                {
                    dataGrid.Rows[i].Cells[1].Value = dtparameter.Rows[i]["Par"].ToString().Trim();
                    dataGrid.Rows[i].Cells[9].Value = dtparameter.Rows[i]["ParNo"].ToString().Trim();
                    dataGrid.Rows[i].Cells[10].Value = dtparameter.Rows[i]["GroupNo"].ToString().Trim();
                    dataGrid.Rows[i].Cells[8].Value = dtparameter.Rows[i]["type"].ToString().Trim();
                    dataGrid.Rows[i].Cells[11].Value = dtparameter.Rows[i]["Min_v"].ToString().Trim();
                    dataGrid.Rows[i].Cells[12].Value = dtparameter.Rows[i]["Max_v"].ToString().Trim();
                    dataGrid.Rows[i].Cells[13].Value = dtparameter.Rows[i]["Scale"].ToString().Trim();
                    dataGrid.Rows[i].Cells[3].Value = dtparameter.Rows[i]["ParName"].ToString().Trim();
                    dataGrid.Rows[i].Cells[5].Value = dtparameter.Rows[i]["UnitN"].ToString().Trim();
                    dataGrid.Rows[i].Cells[6].Value = dtparameter.Rows[i]["Unit"].ToString().Trim();
                    dataGrid.Rows[i].Cells[14].Value = dtparameter.Rows[i]["table_no"].ToString().Trim();
                    // The Par text is also kept in the cell Tag, so the original parameter stays
                    // available even after the cell Value is edited.
                    dataGrid.Rows[i].Cells[1].Tag = dtparameter.Rows[i]["Par"].ToString().Trim();
                    dataGrid.Rows[i].Cells[0].ToolTipText = "none";
                    // Column 0 is an image cell; every row starts with the "none" resource image
                    // and the matching tooltip.
                    DataGridViewImageCell img = (DataGridViewImageCell)dataGrid.Rows[i].Cells[0];
                    img.Value = Properties.Resources.none;
                }
            }

            // For the record grid only, two rows are appended after the loaded ones. If the table
            // has 5 rows, they land at indexes 5 and 6. They have a blank, read-only Par cell and
            // labels meaning start time and fault time.
            if (iType == 1)
            {
                int iRow = dtparameter.Rows.Count;
                dataGrid.Rows.Add();
                // This marker in column 9 is what the online sender and the refresh methods test
                // for, to expand the row into six parameters; the visible label alone is not used.
                dataGrid.Rows[iRow].Cells[9].Value = "105.3x";
                dataGrid.Rows[iRow].Cells[1].Value = " ";
                dataGrid.Rows[iRow].Cells[1].ReadOnly = true;

                dataGrid.Rows[iRow].Cells[3].Value = "启动时间";

                iRow++;
                dataGrid.Rows.Add();
                dataGrid.Rows[iRow].Cells[9].Value = "105.4x";
                dataGrid.Rows[iRow].Cells[1].Value = " ";
                dataGrid.Rows[iRow].Cells[1].ReadOnly = true;
                dataGrid.Rows[iRow].Cells[3].Value = "故障时间";


            }
        }

        /// <summary>
        /// Fills ParName, Unit, UnitN, type, Min_v, Max_v, Scale, Mode and table_no of every row
        /// from ResourceMaster. Rows are matched on GroupNo and ParNo; rows with no match keep
        /// their previous values.
        /// </summary>
        private void ReLoadParameters(DataTable dataTable)
        {
            // An empty list returns at once, so no connection is opened and the table is left
            // unchanged.
            if (dataTable.Rows.Count == 0)
            {
                return;
            }
            // One OR term is appended per row, each pairing that row's GroupNo and ParNo. The
            // values are inserted as raw text, so both must be numeric for the SQL to parse.
            string sWhere = " where (1=1) ";
            int i = 0;
            for (i = 0; i < dataTable.Rows.Count; i++)
            {
                sWhere += " OR (a.GroupNo = " + dataTable.Rows[i]["GroupNo"].ToString() + " and a.ParNo =" + dataTable.Rows[i]["ParNo"].ToString() + " )";
            }

            OleDbConnection conn = new HiConnection().GetConnection(DataBaseConnecteString);

            HIOleDBAdapter olDB = new HIOleDBAdapter(conn);

            // The name column is chosen from the current language library. The unit name is taken
            // from TableDetail entries with table_no 100, joined on the unit code and aliased
            // UnitN, which is the column copied below.
            string strCmdText = "select a.ParNo,a."+this.mainForm.Language_Lib.sParName+",a.GroupNo,a.table_no,a.Mode,a.Unit," + "b."+mainForm.Language_Lib.sname+" as UnitN," +
                                    "a.type,a.Scale, a.Min_v,a.Max_v from ResourceMaster a left join " +
                                    " (SELECT  item_no, " + mainForm.Language_Lib.sname + " FROM TableDetail TableDetail_1 where  (table_no = 100)) b on a.Unit = b.item_no";

            conn.Open();
            DataTable dt = olDB.Select(strCmdText, sWhere,"");
            conn.Close();
            // If the query returns no rows, the method returns before AcceptChanges, so nothing is
            // copied.
            if (dt.Rows.Count == 0) { return; }
            string sGroupNo = "";
            string sParNo = "";
            DataRow[] drs = null;
            for (i = 0; i < dataTable.Rows.Count; i++)
            {
                sGroupNo = dataTable.Rows[i]["GroupNo"].ToString();
                sParNo = dataTable.Rows[i]["ParNo"].ToString();
                // The in-memory Select uses the same GroupNo/ParNo pair. If several result rows
                // match, only the first is copied.
                drs = dt.Select("GroupNo = " + sGroupNo + " and ParNo=" + sParNo);
                if (drs.Length > 0)
                {

                    dataTable.Rows[i]["ParName"] = drs[0][this.mainForm.Language_Lib.sParName];
                    dataTable.Rows[i]["Unit"] = drs[0]["Unit"];
                    dataTable.Rows[i]["UnitN"] = drs[0]["UnitN"];
                    dataTable.Rows[i]["type"] = drs[0]["type"];
                    dataTable.Rows[i]["Min_v"] = drs[0]["Min_v"];
                    dataTable.Rows[i]["Max_v"] = drs[0]["Max_v"];
                    dataTable.Rows[i]["Scale"] = drs[0]["Scale"];
                    dataTable.Rows[i]["Mode"] = drs[0]["Mode"];
                    dataTable.Rows[i]["table_no"] = drs[0]["table_no"];
                }
            }

            // Marks every copied value as unchanged, so the table holds no pending row edits after
            // the refresh.
            dataTable.AcceptChanges();
        }


        #endregion

        #region Send&Receive

        /// <summary>
        /// Worker entry point that dispatches on the trace mode radio buttons. If neither is
        /// checked, the worker finishes without doing anything.
        /// </summary>
        private void backgroundWorker_ReadALl_DoWork(object sender, DoWorkEventArgs e)
        {
            if (rbt_trace_on.Checked)
            {
                backgroundWorker_ReadALl_DoWork_Online(sender, e);
            }
            else
                if (rbt_trace_off.Checked)
                {
                    backgroundWorker_ReadALl_DoWork_offline(sender, e);
                }
        }


        /// <summary>
        /// Online pass with two steps. First it sends a settings frame that writes the fault-trace
        /// number and trace-sample values. Then it sends a request frame listing the address of
        /// every parameter to read. After sending, it shows the latest collected values for this
        /// Modbus address in both grids. Any exception ends the pass with no message.
        /// </summary>
        private void backgroundWorker_ReadALl_DoWork_Online(object sender, DoWorkEventArgs e)
        {
            try
            {

                string FaultTotalTag = "";
                // Control texts and tags are read through Invoke because this runs on the worker
                // thread. Each Tag holds the parameter number that is converted to a 2-byte
                // address below.
                this.Invoke(new MethodInvoker(() =>
                    {
                        FaultTotalTag = this.numTotalFaults.Tag.ToString();
                    }));

                string strFaultTrace = "";
                string FaultTraceTag = "";
                this.Invoke(new MethodInvoker(() =>
                {
                    strFaultTrace = this.numFaultTrace.Text;
                    FaultTraceTag = this.numFaultTrace.Tag.ToString();
                }));

                string strTraceSample = "";
                string TraceSampleTag = "";
                this.Invoke(new MethodInvoker(() =>
                {
                    strTraceSample = this.numTraceSample.Text;
                    TraceSampleTag = this.numTraceSample.Tag.ToString();
                }));

                // 发送写故障波形设置值的命令。
                List<byte> writeCommand_Set = new List<byte>();
                string sModbusAddress = mainForm.ModbusAddress;
                uint start = 0;
                // An empty Modbus address falls back to 1. The same string is also the key into
                // allWaveData_List further down.
                if (sModbusAddress.Length == 0) { sModbusAddress = Convert.ToString(1); }
                writeCommand_Set.Add(Convert.ToByte(sModbusAddress));
                // Settings frame layout: address, 101, 2, then for each of the two values a 2-byte
                // register address followed by its 2-byte value high byte first, then the CRC.
                writeCommand_Set.Add(101);
                writeCommand_Set.Add(2);
                byte[] byaFaultTrace = CommonUtils.ConvertToByteArray((CommonUtils.ParameterConvertTOAddress(FaultTraceTag)));
                byte[] byaTraceSample = CommonUtils.ConvertToByteArray((CommonUtils.ParameterConvertTOAddress(TraceSampleTag)));

                writeCommand_Set.Add(byaFaultTrace[0]);
                writeCommand_Set.Add(byaFaultTrace[1]);
                // The byte cast keeps only the low eight bits. A trace number of 300 is sent as
                // 0x01 then 0x2C.
                writeCommand_Set.Add((byte)(((ushort)int.Parse(strFaultTrace) >> 8) & 0xFFF));
                writeCommand_Set.Add((byte)(((ushort)int.Parse(strFaultTrace)) & 0xFFF));
                writeCommand_Set.Add(byaTraceSample[0]);
                writeCommand_Set.Add(byaTraceSample[1]);
                writeCommand_Set.Add((byte)(((ushort)int.Parse(strTraceSample) >> 8) & 0xFFF));
                writeCommand_Set.Add((byte)(((ushort)int.Parse(strTraceSample)) & 0xFFF));
                // The CRC is computed over every byte added so far; the address, 101 and 2 bytes
                // are included.
                ushort crc_Set = CommonUtils.CalculateCrc16(writeCommand_Set.ToArray(), start, (uint)writeCommand_Set.Count - 1, mainForm.Crc16Table);
                // The CRC is appended low byte first, then high byte.
                writeCommand_Set.Add((byte)((crc_Set) & 0xFFF));
                writeCommand_Set.Add((byte)((crc_Set >> 8) & 0xFFF));

                // If cancellation was requested during this write, the pass stops before the read
                // request is sent.
                mainForm.WriteToSerial(writeCommand_Set.ToArray(), 0, writeCommand_Set.Count, "TDX");

                // 如果取消发送，返回。
                if (backgroundWorker_ReadALl.CancellationPending)
                {
                    return;
                }

                // Request frame layout: address, 100, a count byte inserted later at index 2, then
                // one 2-byte address per parameter, then the CRC.
                List<byte> writeCommand = new List<byte>();
                writeCommand.Add(Convert.ToByte(sModbusAddress));
                writeCommand.Add(100);

                byte[] byaFaultTotal = CommonUtils.ConvertToByteArray((CommonUtils.ParameterConvertTOAddress(FaultTotalTag)));
                writeCommand.Add(byaFaultTotal[0]);
                writeCommand.Add(byaFaultTotal[1]);
                byaFaultTrace = CommonUtils.ConvertToByteArray((CommonUtils.ParameterConvertTOAddress(FaultTraceTag)));
                writeCommand.Add(byaFaultTrace[0]);
                writeCommand.Add(byaFaultTrace[1]);
                byaTraceSample = CommonUtils.ConvertToByteArray((CommonUtils.ParameterConvertTOAddress(TraceSampleTag)));
                writeCommand.Add(byaTraceSample[0]);
                writeCommand.Add(byaTraceSample[1]);

                // The count starts at 3 for the three fixed addresses (total faults, fault trace,
                // trace sample). Each further address adds one.
                int itempCount = 3;
                string strPar = "";
                for (int i = 0; i < grid_Record.Rows.Count; i++)
                {
                    string strGridValue = GetCellText(grid_Record[9, i].Value);
                    // A time marker row adds six addresses in a fixed order and skips the normal
                    // Par handling. The row's Par cell is blank, so it would add nothing through
                    // that path.
                    if (strGridValue == "105.3x")
                    {
                        string[] sParNoList = new string[] { "105.30", "105.31", "105.32", "105.34", "105.35", "105.36" };
                        for (int j = 0; j < sParNoList.Length; j++)
                        {
                            byte[] temp = CommonUtils.ConvertToByteArray((CommonUtils.ParameterConvertTOAddress(sParNoList[j])));
                            writeCommand.Add(temp[0]);
                            writeCommand.Add(temp[1]);
                            itempCount++;
                        }

                        continue;
                    }

                    if (strGridValue == "105.4x")
                    {
                        string[] sParNoList = new string[] { "105.40", "105.41", "105.42", "105.44", "105.45", "105.46" };
                        for (int j = 0; j < sParNoList.Length; j++)
                        {
                            byte[] temp = CommonUtils.ConvertToByteArray((CommonUtils.ParameterConvertTOAddress(sParNoList[j])));
                            writeCommand.Add(temp[0]);
                            writeCommand.Add(temp[1]);
                            itempCount++;
                        }

                        continue;
                    }

                    // 判断MyDataGrid控件中第二列是否有数值
                    if (GetCellText(grid_Record[1, i].Value).Length != 0)
                    {
                        strPar = GetCellText(grid_Record[1, i].Value);
                        // Only Par texts that pass ValidatePar become addresses. Rows that fail
                        // keep their place in the grid but are not requested.
                        if (CommonUtils.ValidatePar(strPar))
                        {
                            byte[] temp = CommonUtils.ConvertToByteArray((CommonUtils.ParameterConvertTOAddress(strPar)));
                            writeCommand.Add(temp[0]);
                            writeCommand.Add(temp[1]);
                            itempCount++;
                        }
                    }
                }

                // Trace-grid parameters follow all record-grid ones, so the frame order is record
                // rows first, then trace rows, each in grid row order.
                for (int i = 0; i < grid_Trace.Rows.Count; i++)
                {
                    if (GetCellText(grid_Trace[1, i].Value).Length != 0)
                    {
                        strPar = GetCellText(grid_Trace[1, i].Value);
                        if (CommonUtils.ValidatePar(strPar))
                        {
                            byte[] temp = CommonUtils.ConvertToByteArray((CommonUtils.ParameterConvertTOAddress(strPar)));
                            writeCommand.Add(temp[0]);
                            writeCommand.Add(temp[1]);
                            itempCount++;
                        }
                    }
                }
                // The count is inserted only now, when all addresses are known. With 12 requested
                // parameters it is 15. It is a single byte.
                writeCommand.Insert(2, (byte)(itempCount));

                // The CRC is computed after the count insert, so it covers the count byte as well.
                UInt16 crc = CommonUtils.CalculateCrc16(writeCommand.ToArray(), start, (uint)writeCommand.Count - 1, mainForm.Crc16Table);
                writeCommand.Add((byte)((crc) & 0xFFF));
                writeCommand.Add((byte)((crc >> 8) & 0xFFF));

                // Waits for the previous send to finish, then sets both mainForm flags before
                // writing the request frame.
                CommonUtils.WaitingSend(mainForm);
                mainForm.IsSending = true;
                mainForm.IsWriting = true;
                mainForm.WriteToSerial(writeCommand.ToArray(), 0, writeCommand.Count, "TDX");

                if (backgroundWorker_ReadALl.CancellationPending)
                {
                    return;
                }

                CommonUtils.WaitingSend(mainForm);

                // The per-address dictionary is created if it is absent, so the indexer calls
                // below never meet a missing key.
                if (!allWaveData_List.ContainsKey(sModbusAddress))
                {
                    allWaveData_List.Add(sModbusAddress, new Dictionary<string, List<double>>());
                }
                // After the send wait returns, waits another 100 ms before reading the collected
                // values.
                Thread.Sleep(100);
                // The total fault count is shown only when a value exists under its tag; the last
                // entry in that tag's list is used.
                if (allWaveData_List[sModbusAddress].Keys.Contains(FaultTotalTag))
                {
                    string sTotalFaults = allWaveData_List[sModbusAddress][FaultTotalTag].Last().ToString();
                    this.Invoke(new MethodInvoker(() => { numTotalFaults.Text = sTotalFaults; }));
                }


                // Both grids are refreshed from the same dictionary for this address; each grid
                // only finds the parameters it lists.
                RefreshGridData_Sub(grid_Record, allWaveData_List[sModbusAddress]);
                RefreshGridData_Sub(grid_Trace, allWaveData_List[sModbusAddress]);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Offline pass: shows stored string values for the trace number currently typed in
        /// numFaultTrace. If no data is stored under that number, both grids are left as they are.
        /// </summary>
        private void backgroundWorker_ReadALl_DoWork_offline(object sender, DoWorkEventArgs e)
        {
            MethodInvoker mi = null;
            {
                string strFaultTrace = "";
                try
                {
                    if (mi == null)
                    {
                        mi = new MethodInvoker(() =>
                        {
                            strFaultTrace = this.numFaultTrace.Text.ToString();
                        });
                    }
                    this.Invoke(mi);

                    // The trace text is used exactly as typed, so "3" and "03" are different keys.
                    if (allWaveData_off_List.Keys.Contains(strFaultTrace))
                    {
                        RefreshGridData_Sub_off(grid_Record, allWaveData_off_List[strFaultTrace]);
                        RefreshGridData_Sub_off(grid_Trace, allWaveData_off_List[strFaultTrace]);
                    }
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Delegate type used to marshal SetCellText onto the UI thread through Invoke or
        /// BeginInvoke.
        /// </summary>
        private delegate void DispatchSetCellText(DataGridViewCell cell, string text);
        /// <summary>
        /// Blanks the value column (4) of every row. BeginInvoke only queues each update, so the
        /// method returns before the cells are cleared.
        /// </summary>
        private void ClearGridData_Sub(MyDataGrid _dataGrid)
        {
            DispatchSetCellText _SetCellText = new DispatchSetCellText(SetCellText);
            for (int i = 0; i < _dataGrid.RowCount; i++)
            {
                BeginInvoke(_SetCellText, new object[] { _dataGrid[4, i], "" });
            }
        }

        /// <summary>
        /// Joins six values into one text for a time marker row and writes it to column 4 of row
        /// iGridNo. With values v0…v5 the result is "v0-v1-v2 v3:v4:v5". A key missing from the
        /// dictionary drops its value but keeps its separator.
        /// </summary>
        private void RefreshTime(MyDataGrid _dataGrid, int iGridNo, Dictionary<string, List<double>> allWaveData, string[] sParNo)
        {
            DataRow[] drs = null;
            DataTable dt = null;
            double iScale = 1;
            double sDaen = 0;
            string scale = "0";
            string retainPoint = "0";
            string sTable = "";
            string sDaenN = "";

            DispatchSetCellText _SetCellText = new DispatchSetCellText(SetCellText);
            for (int i = 0; i < sParNo.Length; i++)
            {
                // These are reset at the start of each iteration. The text is built in sDaenN,
                // which is not reset here and so accumulates across all six parts.
                scale = "0";
                retainPoint = "0";
                sTable = "";

                if (allWaveData.Keys.Contains(sParNo[i]))
                {
                    CommonUtils.GetScale(scale, ref iScale);


                    // Only the most recent sample in each parameter's list is used.
                    sDaen = allWaveData[sParNo[i]].Last();

                    if (sTable.Length > 0)
                    {
                        lock(this._lockObject)
                        {
                            if (!tableList.Keys.Contains(sTable))
                            {
                                dt = DBUtils.GetTableList(DataBaseConnecteString, sTable);

                                {
                                    tableList.Add(sTable, dt);
                                }
                            }
                        }
                        drs = tableList[sTable].Select("item_no = " + sDaen.ToString());
                        if (drs.Length > 0)
                        {
                            sDaenN += drs[0][mainForm.Language_Lib.sname].ToString();
                        }
                        else
                        {
                            sDaenN += sDaen.ToString();
                        }
                    }
                    else
                    {
                        CommonUtils.ChangeDataType(retainPoint, ref sDaen);
                        sDaenN += (sDaen / iScale).ToString();
                    }
                }
                // Separator rule by part index: 0 and 1 get "-", 2 gets a space, 3 and 4 get ":",
                // and 5 gets none.
                if (i < 2)
                {
                    sDaenN += "-";
                }
                else
                    if (i == 2)
                    {
                        sDaenN += " ";
                    }
                    else
                        if (i > 2 && i < 5)
                        {
                            sDaenN += ":";
                        }
            }
            // The whole joined text is written once, with Invoke, so the call waits until the cell
            // is updated.
            this.Invoke(_SetCellText, new object[] { _dataGrid[4, iGridNo], sDaenN });
        }


        /// <summary>
        /// Offline counterpart of RefreshTime: joins six stored strings with the same separator
        /// pattern. Each of the six keys must be present; a missing one throws
        /// KeyNotFoundException, which the offline worker's catch absorbs, so later rows are not
        /// refreshed.
        /// </summary>
        private void RefreshTimeoff(MyDataGrid _dataGrid, int iGridNo, Dictionary<string, string> allWaveData, string[] sParNo)
        {
            string sDaen = "";
            string sDaenN = "";
            DispatchSetCellText _SetCellText = new DispatchSetCellText(SetCellText);
            for (int i = 0; i < sParNo.Length; i++)
            {
                sDaen = allWaveData[sParNo[i]];
                sDaenN += sDaen;
                if (i < 2)
                {
                    sDaenN += "-";
                }
                else
                    if (i == 2)
                    {
                        sDaenN += " ";
                    }
                    else
                        if (i > 2 && i < 5)
                        {
                            sDaenN += ":";
                        }
            }
            this.Invoke(_SetCellText, new object[] { _dataGrid[4, iGridNo], sDaenN });
        }

        /// <summary>
        /// Writes the latest value of each parameter into column 4, looked up by its Par text. Only
        /// rows whose value cell is read-only are refreshed; others are skipped.
        /// </summary>
        private void RefreshGridData_Sub(MyDataGrid _dataGrid, Dictionary<string, List<double>> allWaveData)
        {
            string str_ParNo = "";
            string str_Scale = "";
            string str_Type = "";
            string str_Table = "";
            DataRow[] drs = null;
            DataTable dt = null;
            double iScale = 1;
            double dValue = 0;
            // An empty dictionary returns without touching any cell, so earlier values stay on
            // screen.
            if (allWaveData.Count == 0)
            {
                return;
            }
            for (int i = 0; i < _dataGrid.RowCount; i++)
            {

                if (_dataGrid[4, i].ReadOnly)
                {
                    str_Scale = GetCellText(_dataGrid[13, i].Value);
                    str_Type = GetCellText(_dataGrid[8, i].Value);
                    str_Table = GetCellText(_dataGrid[14, i].Value);
                    str_ParNo = GetCellText(_dataGrid[1, i].Value);
                    string sGridValue = GetCellText(_dataGrid[9, i].Value);
                    // The time marker rows are routed to RefreshTime and never reach the normal
                    // Par lookup.
                    if (sGridValue == "105.3x")
                    {
                        string[] sParNo = new string[] { "105.30", "105.31", "105.32", "105.34", "105.35", "105.36" };
                        RefreshTime(_dataGrid, i, allWaveData, sParNo);
                        continue;
                    }
                    else
                        if (sGridValue == "105.4x")
                        {
                            string[] sParNo = new string[] { "105.40", "105.41", "105.42", "105.44", "105.45", "105.46" };
                            RefreshTime(_dataGrid, i, allWaveData, sParNo);
                            continue;
                        }

                    if (!allWaveData.Keys.Contains(str_ParNo))
                    {
                        continue;
                    }
                    // The divisor comes from the row's Scale text. If GetScale sets iScale to 10,
                    // a raw 1234 is shown as 123.4.
                    CommonUtils.GetScale(str_Scale, ref iScale);
                    dValue = allWaveData[str_ParNo].Last();
                    DispatchSetCellText _SetCellText = new DispatchSetCellText(SetCellText);
                    // A non-empty table_no means the value is a code. It is shown as the localized
                    // name from that lookup table, or as the raw number when the code has no
                    // entry.
                    if (str_Table.Length > 0)
                    {
                        // Lookup tables are loaded once per table number and cached in tableList.
                        // The lock keeps concurrent refreshes from loading and adding the same key
                        // twice.
                        lock (this._lockObject)
                        {
                            if (!tableList.Keys.Contains(str_Table))
                            {
                                dt = DBUtils.GetTableList(DataBaseConnecteString, str_Table);

                                {
                                    tableList.Add(str_Table, dt);
                                }
                            }
                        }
                        // The raw value's text is used in the filter, so a code of 3 matches
                        // item_no = 3.
                        drs = tableList[str_Table].Select("item_no = " + dValue.ToString());
                        if (drs.Length > 0)
                        {
                            this.BeginInvoke(_SetCellText, new object[] { _dataGrid[4, i], drs[0][mainForm.Language_Lib.sname].ToString() });
                        }
                        else
                        {
                            this.BeginInvoke(_SetCellText, new object[] { _dataGrid[4, i], dValue.ToString() });
                        }
                    }
                    else
                    {
                        // Numeric values are converted by the row's type and then divided by the
                        // scale. This branch uses Invoke and waits, while the lookup branch above
                        // only queues its update.
                        CommonUtils.ChangeDataType(str_Type, ref dValue);
                        this.Invoke(_SetCellText, new object[] { _dataGrid[4, i], (dValue / iScale).ToString() });
                    }
                }
            }
        }


        /// <summary>
        /// Offline counterpart of RefreshGridData_Sub. Stored strings are shown unchanged: no
        /// scale, type conversion or table lookup is applied, even though those columns are read.
        /// </summary>
        private void RefreshGridData_Sub_off(MyDataGrid _dataGrid, Dictionary<string, string> allWaveData)
        {
            string str_ParNo = "";
            string str_Scale = "";
            string str_Type = "";
            string str_Table = "";

            string Value = "";

            if (allWaveData.Count == 0)
            {
                return;
            }
            for (int i = 0; i < _dataGrid.RowCount; i++)
            {

                if (_dataGrid[4, i].ReadOnly)
                {
                    str_Scale = GetCellText(_dataGrid[13, i].Value);
                    str_Type = GetCellText(_dataGrid[8, i].Value);
                    str_Table = GetCellText(_dataGrid[14, i].Value);
                    str_ParNo = GetCellText(_dataGrid[1, i].Value);
                    string sGridValue = GetCellText(_dataGrid[9, i].Value);
                    if (sGridValue == "105.3x")
                    {
                        string[] sParNo = new string[] { "105.30", "105.31", "105.32", "105.34", "105.35", "105.36" };
                        RefreshTimeoff(_dataGrid, i, allWaveData, sParNo);
                        continue;
                    }
                    else
                        if (sGridValue == "105.4x")
                        {
                            string[] sParNo = new string[] { "105.40", "105.41", "105.42", "105.44", "105.45", "105.46" };
                            RefreshTimeoff(_dataGrid, i, allWaveData, sParNo);
                            continue;
                        }

                    if (!allWaveData.Keys.Contains(str_ParNo))
                    {
                        continue;
                    }

                    // The value is written with Invoke, so each cell is updated before the next
                    // row is processed.
                    Value = allWaveData[str_ParNo];
                    DispatchSetCellText _SetCellText = new DispatchSetCellText(SetCellText);
                    this.Invoke(_SetCellText, new object[] { _dataGrid[4, i], Value });

                }
            }
        }


        #region SetCellText
        /// <summary>
        /// Passes the colour to the LED control's own RefreshLED.
        /// </summary>
        private void SetBackColor(LED led, Color _color)
        {
            led.RefreshLED(_color);
        }

        // 设置参数值
        private void SetCellText(DataGridViewCell cell, string text)
        {
            cell.Value = text;
        }

        /// <summary>
        /// Returns "" for a null cell value, so callers can compare and test Length without null
        /// checks.
        /// </summary>
        private string GetCellText(object _obj)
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
        #endregion
        #endregion



        #region Event Proceder
        /// <summary>
        /// On close: marks the form as closing, requests cancellation of every busy worker, then
        /// saves both parameter tables back to their XML files. CancelAsync only requests a stop,
        /// so workers may still be running when the saves happen.
        /// </summary>
        private void FaultWaveForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            isClose = true;
            if (backgroundWorker_Trace.IsBusy)
            {
                backgroundWorker_Trace.CancelAsync();
            }
            if (backgroundWorker_ReadALl.IsBusy)
            {
                backgroundWorker_ReadALl.CancelAsync();
            }
            // The save-record stream is closed and cleared before the cancellation request is
            // made.
            if (backgroundWorker_SaveRecord.IsBusy)
            {
                if (fsSaveRecord != null)
                {
                    fsSaveRecord.Close();
                    fsSaveRecord = null;
                }
                backgroundWorker_SaveRecord.CancelAsync();
            }

            // The same files that Load_Parameter reads are written here, so the next open starts
            // from these tables.
            XmlConfigProvider<DataTable> provider = new XmlConfigProvider<DataTable>(strFaultRecordFileName);//实例化XMLHelper类
            provider.SetConfig(dtPar_FaultRecord);

            provider = new XmlConfigProvider<DataTable>(strFaultTraceFileName);
            provider.SetConfig(dtPar_FaultTrace);

        }


        #endregion

    }
}
