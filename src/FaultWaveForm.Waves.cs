/*
 * Drives the fault-trace page: it either polls trace samples over the serial link from the device
 * at mainForm's Modbus address or replays samples loaded from a file, and draws each traced
 * parameter in one of sixteen numbered chart slots. Parameters come from column 1 of grid_Trace,
 * with their data type in column 8. The grid row index picks the slot, so row 0 uses grp_1,
 * wave_1, num_val_1, num_min_1, num_max_1 and lblUnit_1, each found by name in tabPage2. Online
 * tracing writes a sample index, sends the trace request, then redraws from allWaveData_List.
 * Offline tracing redraws from allWaveData_off_Trace_List under the key returned by
 * CheckStateFaultTrace. Both refresh methods stop when the trace worker is cancelled or the form
 * is closing, and they send control updates to the UI thread with Invoke and BeginInvoke.
 */
#region using
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
#endregion
namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class FaultWaveForm : BaseForm
    {
        #region Init Data
        /// <summary>
        /// 总的故障录波采集数据点
        /// </summary>
        private int TOTAL_SAMPLES = 100;

        /// <summary>
        /// 存储故障信息文件
        /// </summary>
        private string strFaultRecordFileName = @"sharedLocalData\FaultRecordFileName.data";
        
		/// <summary>
		/// 存储波形数据文件路径
		/// </summary>
		private string strFaultTraceFileName = @"sharedLocalData\FaultTraceFileName.data";
        
		/// <summary>
		/// 存储故障波形数据路径
		/// </summary>
		private Dictionary<string, Dictionary<string, string>> allWaveData_off_List = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// 故障追踪波形值，离线加载
        /// </summary>
        private Dictionary<string, Dictionary<string, List<string>>> allWaveData_off_Trace_List = new Dictionary<string, Dictionary<string, List<string>>>();

        private object _lockObject = new object();

        /// <summary>
        /// 查询结果缓存
        /// </summary>
        private Dictionary<string, DataTable> tableList = new Dictionary<string, DataTable>();

        /// <summary>
        /// 故障录波总的代码最大故障记录数
        /// </summary>
        private int iMaxFaultsNum = 16;
        
        #endregion

        /// <summary>
        /// Designer-built default constructor; every other constructor chains to it so the controls
        /// exist before any field is set.
        /// </summary>
        public FaultWaveForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the default constructor first, so InitializeComponent has finished before the
        /// connection string is stored.
        /// </summary>
        public FaultWaveForm(string _dataBase) 
            : this()
        {
            this.DataBaseConnecteString = _dataBase;
        }

        #region 窗体事件

        /// <summary>
        /// The MdiParent cast happens before InitForm because the trace methods read mainForm for
        /// the Modbus address, CRC table and serial writes. A parent of another type throws here,
        /// and a form with no MDI parent leaves mainForm null.
        /// </summary>
        private void FaultWaveForm_Load(object sender, EventArgs e)
        {
            mainForm = (MmainForm)this.MdiParent;
            this.InitForm();
            this.btnOpenFile.Enabled = false;
            this.button_SaveR.Visible = true;
        }
	    #region  运行的波形

        /// <summary>
        /// 展示故障追踪波形值
        /// </summary>
        private void DisplayTraceWaveData()
        {
            // Online takes priority: if both radio buttons were checked, only the online path
            // would run. If neither is checked, nothing happens.
            if (this.rbt_trace_on.Checked)
            {
                DisplayTraceWaveData_online();
                return;
            }
            if (this.rbt_trace_off.Checked)
            {
                // Offline replay needs trace data loaded from a file first; otherwise an error
                // message is shown and nothing is drawn.
                if (!bLoadFile)
                {
                    MessageBoxUtils.ShowErrMsg("UE10018"); // 没有加载文件
                    return;
                }
                DisplayTraceWaveData_offline();
            }
        }

        /// <summary>
        /// 在线故障追踪
        /// </summary>
        private void DisplayTraceWaveData_online()
        {
            // Builds one trace request that is reused for every sample: address byte, function
            // code 0x64, parameter count, two address bytes per parameter, then the CRC. The count
            // byte is inserted only after the parameter loop, once it is known.
            List<Byte> cmdList = new List<Byte>();
            cmdList = new List<Byte>();
            UInt32 crc_start = 0;
            // An empty Modbus address falls back to "1". Convert.ToByte later throws on a
            // non-numeric address or one above 255.
            string modAddress = mainForm.ModbusAddress;
            if (modAddress.Length == 0)
            {
                modAddress = Convert.ToString((byte)1);
            }
            cmdList.Add(Convert.ToByte(modAddress)); // 添加ID参数
            cmdList.Add(0x64); // 添加功能码            
            List<string> parTraceList = new List<string>();
            List<string> strParTrace = new List<string>();
            Dictionary<string, string> parTypeList = new Dictionary<string, string>();
            string strPar = "";
            string strParaType = "";
            // Rows with an empty parameter cell are skipped. A parameter that fails ValidatePar,
            // or that already appeared in an earlier row, adds no address bytes, so each parameter
            // is requested once.
            for (int i = 0; i < grid_Trace.Rows.Count; i++)
            {
                if (GetCellText(grid_Trace[1, i].Value).Length == 0)
                {
                    continue;
                }
                strPar = GetCellText(grid_Trace[1, i].Value);
                strParaType = GetCellText(grid_Trace[8, i].Value);
                if (CommonUtils.ValidatePar(strPar) && !parTraceList.Contains(strPar))
                {
                    strParTrace.Add(strPar);
                    // The Contains check on parTraceList above keeps this Add from throwing on a
                    // duplicate key.
                    parTypeList.Add(strPar, strParaType);
                    byte[] parn = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(strPar));
                    cmdList.Add(parn[0]);
                    cmdList.Add(parn[1]);
                    parTraceList.Add(strPar);
                }
            }
            // Index 2 puts the count directly after the function code. With two parameters the
            // frame is [addr, 0x64, 2, a1, a1', a2, a2', crcLo, crcHi], which is 3 + 2·2 + 2 = 9
            // bytes.
            cmdList.Insert(2, (byte)parTraceList.Count);// 添加参数个数
            // The CRC covers everything built so far and uses the table held by mainForm. It is
            // appended low byte first, then high byte, which is the Modbus RTU order.
            ushort crc16 = CommonUtils.CalculateCrc16(cmdList.ToArray<byte>(), crc_start, (uint)(cmdList.Count - 1), mainForm.Crc16Table);
            cmdList.Add((byte)(crc16 & 0x00FF));
            cmdList.Add((byte)((crc16 >> 8) & 0x00FF));
            List<Byte> pointCmdList = null;
            int j = 0;
            // The loop runs TOTAL_SAMPLES + 1 times, 0 through 100 with the default, so each pass
            // selects one sample index and then reads the trace for it.
            for (int i = 0; i <= TOTAL_SAMPLES; i++)
            {
                // Checked at the top of every pass, so cancelling the worker or closing the form
                // stops polling before the next frame is sent.
                if (backgroundWorker_Trace.CancellationPending || isClose)
                    return;
                pointCmdList = new List<byte>();
                pointCmdList.Add(Convert.ToByte(modAddress));  // 添加ID参数
                pointCmdList.Add(0x06);  // 添加功能码
                // Each pass builds a standard function 0x06 single-register write: address, 0x06,
                // two register bytes from the "105.6" parameter address, a two-byte value, then
                // the CRC.
                byte[] pointsN = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress("105.6"));
                pointCmdList.Add(pointsN[0]); // 添加寄存器地址
                pointCmdList.Add(pointsN[1]); // 添加寄存器地址
                // The final pass clamps the index to TOTAL_SAMPLES − 1. With 100, passes 99 and
                // 100 both write index 99, so the last index is requested twice.
                if (i == TOTAL_SAMPLES)
                {
                    j = TOTAL_SAMPLES - 1;
                }
                else
                {
                    j = i;
                }
                // The index is sent high byte first. For example, j = 99 gives 0x00 then 0x63.
                pointCmdList.Add((byte)((j >> 8) & 0x00FF));
                pointCmdList.Add((byte)(j & 0x00FF));
                crc16 = CommonUtils.CalculateCrc16(pointCmdList.ToArray<Byte>(), crc_start, (uint)(pointCmdList.Count - 1), mainForm.Crc16Table);
                pointCmdList.Add((byte)(crc16 & 0x00FF));
                pointCmdList.Add((byte)((crc16 >> 8) & 0x00FF));

                // Each WaitingSend call sits between writes so that frames go out one after
                // another in this order: index write, trace request, then refresh.
                CommonUtils.WaitingSend(mainForm);
                mainForm.WriteToSerial(pointCmdList.ToArray(), 0, pointCmdList.Count, "TDX");
                // If mainForm still reports IsSending after the write, the same index frame is
                // written a second time.
                if (mainForm.IsSending)
                {
                    mainForm.WriteToSerial(pointCmdList.ToArray(), 0, pointCmdList.Count, "TDX");
                }
                CommonUtils.WaitingSend(mainForm);
                // The trace request goes out only after the index write. The 50 ms sleep that
                // follows gives the reply time to arrive before the resend check and the refresh.
                mainForm.WriteToSerial(cmdList.ToArray(), 0, cmdList.Count, "TDX");
                //等待响应
                Thread.Sleep(50);
                if (mainForm.IsSending)
                {
                    mainForm.WriteToSerial(cmdList.ToArray(), 0, cmdList.Count, "TDX");
                }
                CommonUtils.WaitingSend(mainForm);
                // Redraws every slot from allWaveData_List after each sample, so the charts grow
                // as samples arrive.
                RefreshWaveData(strParTrace, parTypeList);
            }
        }

        /// <summary>
        /// 离线故障追踪
        /// </summary>
        private void DisplayTraceWaveData_offline()
        {
            // Collects the same de-duplicated, validated parameter list as the online path, but
            // builds no frames because the data is already in memory.
            List<string> parTraceList = new List<string>();
            List<string> strParTrace = new List<string>();
            Dictionary<string, string> parTypeList = new Dictionary<string, string>();
            string strPar = "";
            string s_parType = "";
            for (int i = 0; i < grid_Trace.Rows.Count; i++)
            {
                if (GetCellText(grid_Trace[1, i].Value).Length == 0)
                {
                    continue;
                }
                strPar = GetCellText(grid_Trace[1, i].Value);
                s_parType = GetCellText(grid_Trace[8, i].Value);
                if (CommonUtils.ValidatePar(strPar) && !parTraceList.Contains(strPar))
                {
                    strParTrace.Add(strPar);
                    parTypeList.Add(strPar, s_parType);
                    if (!parTraceList.Contains(strPar))
                    {
                        parTraceList.Add(strPar);
                    }
                }
            }
            // The offline refresh is called three times in a row with the same arguments, so every
            // slot is redrawn from the same stored samples three times.
            RefreshWaveData_off(strParTrace, parTypeList);
            RefreshWaveData_off(strParTrace, parTypeList);
            RefreshWaveData_off(strParTrace, parTypeList);
        }
        /// <summary>
        /// 清楚波形控件
        /// </summary>
        private void ClearControls()
        {
            // Blanks the caption, current value, min, max and unit of each of the sixteen slots,
            // in numeric order. The block for each slot follows the same pattern.
            this.grp_1.Text = "";
            this.num_val_1.Text = "";
            this.num_min_1.Text = "";
            this.num_max_1.Text = "";
            this.lblUnit_1.Text = "";

            this.grp_2.Text = "";
            this.num_val_2.Text = "";
            this.num_min_2.Text = "";
            this.num_max_2.Text = "";
            this.lblUnit_2.Text = "";

            this.grp_3.Text = "";
            this.num_val_3.Text = "";
            this.num_min_3.Text = "";
            this.num_max_3.Text = "";
            this.lblUnit_3.Text = "";

            this.grp_4.Text = "";
            this.num_val_4.Text = "";
            this.num_min_4.Text = "";
            this.num_max_4.Text = "";
            this.lblUnit_4.Text = "";

            this.grp_5.Text = "";
            this.num_val_5.Text = "";
            this.num_min_5.Text = "";
            this.num_max_5.Text = "";
            this.lblUnit_5.Text = "";

            this.grp_6.Text = "";
            this.num_val_6.Text = "";
            this.num_min_6.Text = "";
            this.num_max_6.Text = "";
            this.lblUnit_6.Text = "";

            this.grp_7.Text = "";
            this.num_val_7.Text = "";
            this.num_min_7.Text = "";
            this.num_max_7.Text = "";
            this.lblUnit_7.Text = "";

            this.grp_8.Text = "";
            this.num_val_8.Text = "";
            this.num_min_8.Text = "";
            this.num_max_8.Text = "";
            this.lblUnit_8.Text = "";

            this.grp_9.Text = "";
            this.num_val_9.Text = "";
            this.num_min_9.Text = "";
            this.num_max_9.Text = "";
            this.lblUnit_9.Text = "";

            this.grp_10.Text = "";
            this.num_val_10.Text = "";
            this.num_min_10.Text = "";
            this.num_max_10.Text = "";
            this.lblUnit_10.Text = "";

            this.grp_11.Text = "";
            this.num_val_11.Text = "";
            this.num_min_11.Text = "";
            this.num_max_11.Text = "";
            this.lblUnit_11.Text = "";

            this.grp_12.Text = "";
            this.num_val_12.Text = "";
            this.num_min_12.Text = "";
            this.num_max_12.Text = "";
            this.lblUnit_12.Text = "";

            this.grp_13.Text = "";
            this.num_val_13.Text = "";
            this.num_min_13.Text = "";
            this.num_max_13.Text = "";
            this.lblUnit_13.Text = "";

            this.grp_14.Text = "";
            this.num_val_14.Text = "";
            this.num_min_14.Text = "";
            this.num_max_14.Text = "";
            this.lblUnit_14.Text = "";

            this.grp_15.Text = "";
            this.num_val_15.Text = "";
            this.num_min_15.Text = "";
            this.num_max_15.Text = "";
            this.lblUnit_15.Text = "";

            this.grp_16.Text = "";
            this.num_val_16.Text = "";
            this.num_min_16.Text = "";
            this.num_max_16.Text = "";
            this.lblUnit_16.Text = "";

            // Re-applies captions, units, zeroed limits and visibility from dtPar_FaultTrace after
            // the blanking above.
            this.Load_WaveGroups();
        }
        /// <summary>
        /// 加载波形公共控件
        /// </summary>
        private void Load_WaveGroups()
        {
            string strNo = "";
            string group = "grp_";
            string wave = "wave_";
            string lblUnit = "lblUnit_";
            string min = "num_min_";
            string max = "num_max_";

            string txtGroup = "";
            string strDisplayPar = "";
            string strMin = "";
            string strMax = "";
            string strWaveName = "";

            Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber parMin = null;
            Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber parMax = null;
            ZedGraphControl wave_ctrl = null;

            DataRow[] rows;
            Label lbl = null;

            string scale;

            // Always walks all sixteen slots. Slot i+1 is bound to row i of dtPar_FaultTrace, and
            // slots beyond the table's row count are hidden.
            for (int i = 0; i < 16; i++)
            {
                if (i < dtPar_FaultTrace.Rows.Count)
                {
                    strNo = dtPar_FaultTrace.Rows[i]["Par"].ToString();
                    txtGroup = group + (i + 1);
                    strDisplayPar = lblUnit + (i + 1);
                    strMin = min + (i + 1);
                    strMax = max + (i + 1);
                    strWaveName = wave + (i + 1);

                    // Controls are found by building names such as "grp_3" and "num_min_3" and
                    // searching tabPage2, so renaming a designer control breaks this lookup.
                    GroupBox grp = (GroupBox)CommonUtils.GetControl(tabPage2.Controls, txtGroup, typeof(GroupBox));
                    parMin = (MyNumber)CommonUtils.GetControl(tabPage2.Controls, strMin, typeof(MyNumber));
                    parMax = (MyNumber)CommonUtils.GetControl(tabPage2.Controls, strMax, typeof(MyNumber));
                    lbl = (Label)CommonUtils.GetControl(tabPage2.Controls, strDisplayPar, typeof(Label));
                    wave_ctrl = (ZedGraphControl)CommonUtils.GetControl(tabPage2.Controls, strWaveName, typeof(ZedGraphControl));

                    // The Par value is placed directly inside the filter string. If no row
                    // matches, the slot keeps its current visibility and text, and its curves are
                    // not cleared.
                    rows = dtPar_FaultTrace.Select("Par='" + strNo + "'");
                    if (rows.Length > 0)
                    {
                        grp.Visible = true;
                        wave_ctrl.Visible = true;
                        grp.Text = rows[0]["ParName"].ToString();
                        lbl.Text = rows[0]["UnitN"].ToString();
                        scale = rows[0]["Scale"].ToString();
                        // Min and max both start at the scale-formatted zero, so the running
                        // limits in the refresh methods only move below or above zero from there.
                        parMin.Text = CommonUtils.FormartValue(scale, "0");
                        parMax.Text = CommonUtils.FormartValue(scale, "0");
                        wave_ctrl.GraphPane.CurveList.Clear();
                    }
                }
                else
                {
                    // Unused slots are hidden and their curves cleared, so stale traces from an
                    // earlier parameter set do not remain.
                    txtGroup = group + (i + 1);
                    strWaveName = wave + (i + 1);
                    GroupBox grp = (GroupBox)CommonUtils.GetControl(tabPage2.Controls, txtGroup, typeof(GroupBox));
                    wave_ctrl = (ZedGraphControl)CommonUtils.GetControl(tabPage2.Controls, strWaveName, typeof(ZedGraphControl));

                    grp.Visible = false;
                    wave_ctrl.Visible = false;

                    wave_ctrl.GraphPane.CurveList.Clear();
                }
            }
        }
        /// <summary>
        /// 刷新波形值
        /// </summary>
        /// <param name="parTraceList">读取波形数据的参数</param>
        /// <param name="parTypeList">读取到的波形数据参数的数据类型</param>
        private void RefreshWaveData(List<string> parTraceList, Dictionary<string, string> parTypeList)
        {
            string strWave = "wave_";
            string group = "grp_";
            string num_val = "num_val_";
            string num_min = "num_min_";
            string num_max = "num_max_";
            string strlblUnit = "lblUnit_";
            string strWaveName = "";
            string strText = "";
            string txtGroup = "";
            string strMin = "";
            string strMax = "";
            string strUnitName = "";
            string strVal = "";
            string dataType = "";
            string strScale = "";
            Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber num_value = null;
            Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber num_min_value = null;
            Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber num_max_value = null;
            ZedGraphControl wave = null;
            List<double> values = new List<double>();
            DataRow[] rows = null;
            // Samples are spaced 0.1 apart on the X axis, so sample 10 is plotted at x = 1.0 and
            // 101 samples span 0 to 10.
            double PointSpace = 0.1;
            double current_val = 0;
            string modAddress = mainForm.ModbusAddress;
            if (modAddress.Length == 0)
            {
                modAddress = Convert.ToString((byte)1);
            }
            // Declared outside the row loop, scale and strScale carry over from the previous row
            // when a parameter has no matching row in dtPar_FaultTrace.
            double scale = 0;
            strText = "";
            // Any exception thrown while handling a row is caught below without being reported,
            // and the remaining rows are not drawn on this call.
            try
            {
                // Walks the grid rows instead of parTraceList, so row + 1 is the slot number
                // whether or not an earlier row was empty or invalid.
                for (int row = 0; row < grid_Trace.Rows.Count; row++)
                {
                    if (GetCellText(grid_Trace[1, row].Value).Length == 0)
                    {
                        continue;
                    }
                    strVal = GetCellText(grid_Trace[1, row].Value);
                    dataType = GetCellText(grid_Trace[8, row].Value);
                    if (CommonUtils.ValidatePar(strVal))
                    {
                        // A missing data type becomes "0" before it is passed to ChangeDataType.
                        if (dataType.Length == 0)
                        {
                            dataType = "0";
                        }

                        strWaveName = strWave + (row + 1);
                        wave = (ZedGraphControl)CommonUtils.GetControl(tabPage2.Controls, strWaveName, typeof(ZedGraphControl));


                        // Samples are stored per Modbus address and then per parameter string. A
                        // parameter with no entry goes to the else branch and gets the default
                        // axis, not a curve.
                        if (allWaveData_List.Keys.Contains(modAddress) &&  allWaveData_List[modAddress].Keys.Contains(strVal))
                        {
                            values = allWaveData_List[modAddress][strVal];
                            // An entry with no samples leaves that slot untouched.
                            if (values.Count == 0)
                            {
                                continue;
                            }
                            txtGroup = group + (row + 1);
                            // The names built here swap roles: strMin holds the num_val control
                            // name, strMax the num_min name, and strText the num_max name, and
                            // they are used in that mapping below.
                            strMin = num_val + (row + 1);
                            strMax = num_min + (row + 1);
                            strText = num_max + (row + 1);
                            strUnitName = strlblUnit + (row + 1);
                            GroupBox grp = (GroupBox)CommonUtils.GetControl(tabPage2.Controls, txtGroup, typeof(GroupBox));
                            num_value = (MyNumber)CommonUtils.GetControl(tabPage2.Controls, strMin, typeof(MyNumber));
                            num_min_value = (MyNumber)CommonUtils.GetControl(tabPage2.Controls, strMax, typeof(MyNumber));
                            num_max_value = (MyNumber)CommonUtils.GetControl(tabPage2.Controls, strText, typeof(MyNumber));
                            Label lbl = (Label)CommonUtils.GetControl(tabPage2.Controls, strUnitName, typeof(Label));

                            if (backgroundWorker_Trace.CancellationPending)
                                return;
                            // The scale string comes from the first dtPar_FaultTrace row for this
                            // parameter. GetScale turns it into the divisor used for plotted Y
                            // values.
                            rows = dtPar_FaultTrace.Select("Par='" + strVal + "'");
                            if (rows.Length > 0)
                            {
                                strScale = rows[0]["Scale"].ToString();
                            }
                            CommonUtils.GetScale(strScale, ref scale);
                            //绘制波形
                            if (wave != null)
                            {
                                PointPairList pointWave = new PointPairList();
                                MethodInvoker s_MethodInvoker = null;
                                // Each raw value is converted through ChangeDataType for this
                                // row's data type and then plotted at (i × 0.1, value ÷ scale).
                                // For example, value 1500 with scale 10 at i = 10 plots (1.0,
                                // 150).
                                for (int i = 0; i < values.Count; i++)
                                {
                                    current_val = values[i];
                                    CommonUtils.ChangeDataType(dataType, ref current_val);
                                    if (backgroundWorker_Trace.CancellationPending || isClose)
                                        return;
                                    // The delegate is created once per slot but captures the
                                    // current_val variable rather than a copy of it. Invoke runs
                                    // it synchronously, so each call displays the value of that
                                    // iteration.
                                    if (s_MethodInvoker == null)
                                    {
                                        //控件数值
                                        s_MethodInvoker = delegate
                                        {
                                            num_value.Text = CommonUtils.FormartValue(strScale, current_val.ToString());
                                            if (current_val < double.Parse(num_min_value.Text))
                                            {
                                                num_min_value.Text = CommonUtils.FormartValue(strScale, current_val.ToString());
                                            }
                                            if (current_val > double.Parse(num_max_value.Text))
                                            {
                                                num_max_value.Text = CommonUtils.FormartValue(strScale, current_val.ToString());
                                            }
                                        };
                                    }

                                    // Updates the current value and widens the min or max text
                                    // when the new value falls outside them. The displayed numbers
                                    // use the unscaled value formatted with strScale, while the
                                    // curve uses the scaled value.
                                    this.Invoke(s_MethodInvoker);
                                    pointWave.Add(i * PointSpace, current_val / scale);
                                }
                                // The previous curve is removed, so each slot shows only the
                                // latest full pass over its samples.
                                wave.GraphPane.CurveList.Clear();
                                LineItem item = wave.GraphPane.AddCurve("", pointWave, System.Drawing.Color.Lime, SymbolType.UserDefined);
                                if (pointWave.Count == 100 + 1)
                                {
                                    item.Line.Width = 2.0f;
                                }
                                item.Line.Width = 2.0f;
                                item.Symbol.Fill = new Fill(System.Drawing.Color.Red);
                                item.Symbol.Size = 1;
                                item.Label.FontSpec = new FontSpec();
                                item.Label.FontSpec.Size = 6;
                                // The Y step is derived from the pane's current axis range, which
                                // is divided into eight steps.
                                double min = wave.GraphPane.YAxis.Scale.Min;
                                double max = wave.GraphPane.YAxis.Scale.Max;
                                ReSettingWaveControlStep(min.ToString(), max.ToString(), wave);
                                if (backgroundWorker_Trace.CancellationPending || isClose)
                                    return;
                                #region 委托调用
                                if (wave != null)
                                {
                                    // BeginInvoke queues AxisChange and Refresh on the UI thread
                                    // without waiting, so this thread continues with the next row.
                                    this.BeginInvoke(new DispatchRefresh(ZedRefresh), new object[] { wave });
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            // A parameter with no stored data gets a fixed −1 to 1 range, which
                            // gives a step of 0.25.
                            double min = -1;
                            double max = 1;
                            ReSettingWaveControlStep(min.ToString(), max.ToString(), wave);
                            if (backgroundWorker_Trace.CancellationPending || isClose)
                                return;
                            #region 委托调用
                            if (wave != null)
                            {
                                this.BeginInvoke(new DispatchRefresh(ZedRefresh), new object[] { wave });
                            }
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 刷新波形值
        /// </summary>
        /// <param name="parTraceList">读取波形数据的参数</param>
        /// <param name="parTypeList">读取到的波形数据参数的数据类型</param>
        private void RefreshWaveData_off(List<string> parTraceList, Dictionary<string, string> parTypeList)
        {
            string strWave = "wave_";
            string group = "grp_";
            string num_val = "num_val_";
            string num_min = "num_min_";
            string num_max = "num_max_";
            string strlblUnit = "lblUnit_";
            string strWaveName = "";
            string strText = "";
            string txtGroup = "";
            string strMin = "";
            string strMax = "";
            string strUnitName = "";
            string strVal = "";
            string dataType = "";
            string strScale = "";
            MyNumber num_value = null;
            MyNumber num_min_value = null;
            MyNumber num_max_value = null;
            ZedGraphControl wave = null;
            List<string> pointWave = new List<string>();
            DataRow[] rows = null;
            double PointSpace = 0.1;
            double current_val = 0;
            string modAddress = mainForm.ModbusAddress;
            if (modAddress.Length == 0)
            {
                modAddress = Convert.ToString((byte)1);
            }
            double scale = 0;
            strText = "";
            try
            {
                string strFaultTrace = "";
                // The offline data key is read through Invoke because CheckStateFaultTrace runs on
                // the UI thread, and its result selects which loaded fault record is replayed.
                this.Invoke(
                    new MethodInvoker(delegate
                    {
                        strFaultTrace = CheckStateFaultTrace();
                    })
                    );
                for (int row = 0; row < grid_Trace.Rows.Count; row++)
                {
                    if (GetCellText(grid_Trace[1, row].Value).Length == 0)
                    {
                        continue;
                    }
                    strVal = GetCellText(grid_Trace[1, row].Value);
                    dataType = GetCellText(grid_Trace[8, row].Value);
                    if (CommonUtils.ValidatePar(strVal))
                    {
                        if (dataType.Length == 0)
                        {
                            dataType = "0";
                        }

                        strWaveName = strWave + (row + 1);
                        wave = (ZedGraphControl)CommonUtils.GetControl(tabPage2.Controls, strWaveName, typeof(ZedGraphControl));

                        // Offline samples are keyed by that fault record and then by parameter
                        // string. A missing entry falls back to the −1 to 1 default axis, as in
                        // the online path.
                        if (allWaveData_off_Trace_List.Keys.Contains(strFaultTrace) && allWaveData_off_Trace_List[strFaultTrace].Keys.Contains(strVal))
                        {
                            pointWave = allWaveData_off_Trace_List[strFaultTrace][strVal];
                            if (pointWave.Count == 0)
                            {
                                continue;
                            }
                            txtGroup = group + (row + 1);
                            strMin = num_val + (row + 1);
                            strMax = num_min + (row + 1);
                            strText = num_max + (row + 1);
                            strUnitName = strlblUnit + (row + 1);
                            GroupBox grp = (GroupBox)CommonUtils.GetControl(tabPage2.Controls, txtGroup, typeof(GroupBox));
                            num_value = (MyNumber)CommonUtils.GetControl(tabPage2.Controls, strMin, typeof(MyNumber));
                            num_min_value = (MyNumber)CommonUtils.GetControl(tabPage2.Controls, strMax, typeof(MyNumber));
                            num_max_value = (MyNumber)CommonUtils.GetControl(tabPage2.Controls, strText, typeof(MyNumber));
                            Label lbl = (Label)CommonUtils.GetControl(tabPage2.Controls, strUnitName, typeof(Label));

                            if (backgroundWorker_Trace.CancellationPending)
                                return;
                            rows = dtPar_FaultTrace.Select("Par='" + strVal + "'");
                            if (rows.Length > 0)
                            {
                                strScale = rows[0]["Scale"].ToString();
                            }
                            CommonUtils.GetScale(strScale, ref scale);
                            //绘制波形
                            if (wave != null)
                            {
                                PointPairList pointWaveList = new PointPairList();
                                MethodInvoker s_MethodInvoker = null;
                                for (int i = 0; i < pointWave.Count; i++)
                                {
                                    current_val = Convert.ToDouble(pointWave[i]);
                                    if (backgroundWorker_Trace.CancellationPending || isClose)
                                        return;
                                    if (s_MethodInvoker == null)
                                    {
                                        //控件数值
                                        s_MethodInvoker = delegate
                                        {
                                            num_value.Text = CommonUtils.FormartValue(strScale, current_val.ToString());
                                            if (current_val < double.Parse(num_min_value.Text))
                                            {
                                                num_min_value.Text = CommonUtils.FormartValue(strScale, current_val.ToString());
                                            }
                                            if (current_val > double.Parse(num_max_value.Text))
                                            {
                                                num_max_value.Text = CommonUtils.FormartValue(strScale, current_val.ToString());
                                            }
                                        };
                                    }

                                    this.Invoke(s_MethodInvoker);
                                    // Same X spacing as online, 0.1 per sample, but Y is the
                                    // stored value as is.
                                    pointWaveList.Add(i * PointSpace, current_val);
                                }
                                wave.GraphPane.CurveList.Clear();
                                LineItem item = wave.GraphPane.AddCurve("", pointWaveList, System.Drawing.Color.Lime, SymbolType.UserDefined);
                                if (pointWaveList.Count == 100 + 1)
                                {
                                    item.Line.Width = 2.0f;
                                }
                                item.Line.Width = 2.0f;
                                item.Symbol.Fill = new Fill(System.Drawing.Color.Red);
                                item.Symbol.Size = 1;
                                item.Label.FontSpec = new FontSpec();
                                item.Label.FontSpec.Size = 6;
                                double min = wave.GraphPane.YAxis.Scale.Min;
                                double max = wave.GraphPane.YAxis.Scale.Max;
                                ReSettingWaveControlStep(min.ToString(), max.ToString(), wave);

                                if (backgroundWorker_Trace.CancellationPending || isClose)
                                    return;
                                #region 委托调用
                                if (wave != null)
                                {
                                    this.BeginInvoke(new DispatchRefresh(ZedRefresh), new object[] { wave });
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            double min = -1;
                            double max = 1;
                            ReSettingWaveControlStep(min.ToString(), max.ToString(), wave);
                            if (backgroundWorker_Trace.CancellationPending || isClose)
                                return;
                            #region 委托调用
                            if (wave != null)
                            {
                                this.BeginInvoke(new DispatchRefresh(ZedRefresh), new object[] { wave });
                            }
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 设置步长
        /// </summary>
        /// <param name="min">最小</param>
        /// <param name="max">最大</param>
        /// <param name="zedGraphControl">展示控件</param>
        private void ReSettingWaveControlStep(string min, string max, ZedGraphControl zedGraphControl)
        {
            // Empty bounds count as zero. When min equals max the step becomes 0.
            if (min.Length == 0)
            {
                min = "0";
            }
            if (max.Length == 0)
            {
                max = "0";
            }
            // The range is split into eight equal steps used for both major and minor ticks. For
            // example, min −1 and max 1 give (1 − (−1)) / 8 = 0.25.
            double step = (double.Parse(max) - double.Parse(min)) / 8;
            zedGraphControl.GraphPane.YAxis.Scale.MajorStep = step;
            zedGraphControl.GraphPane.YAxis.Scale.MinorStep = step;
        }

        /// <summary>
        /// Target of the BeginInvoke calls: it recomputes the axes for the new curve and then
        /// repaints, always on the UI thread.
        /// </summary>
        private void ZedRefresh(object zed)
        {
            ((ZedGraphControl)zed).AxisChange();
            ((ZedGraphControl)zed).Refresh();
        }
        #endregion

        /// <summary>
        /// Resets the fault counters, sets the trace sample field to 99, sizes the grids, loads the
        /// parameters and slot captions, then prepares all sixteen charts.
        /// </summary>
        private void InitForm()
        {
            this.numFaultTrace.Text = "0";
            this.numTotalFaults.Text = "0";
            this.numTraceSample.Text = "99";
            //屏幕适应
            int scrrenHeight = Screen.PrimaryScreen.Bounds.Height;
            // Both grids take the primary screen height minus 300 pixels, so a 1080-pixel screen
            // gives 780-pixel grids.
            grid_Trace.Height = scrrenHeight - 300;
            grid_Record.Height = scrrenHeight - 300;

            // Load_WaveGroups reads dtPar_FaultTrace, so that table must be filled before this
            // call.
            this.Load_Parameter();
            this.Load_WaveGroups();

            // Each of the sixteen chart controls is prepared in turn through InitWave before any
            // trace is drawn.
            this.InitWave(this.wave_1);
            this.InitWave(this.wave_2);
            this.InitWave(this.wave_3);
            this.InitWave(this.wave_4);
            this.InitWave(this.wave_5);
            this.InitWave(this.wave_6);
            this.InitWave(this.wave_7);
            this.InitWave(this.wave_8);
            this.InitWave(this.wave_9);
            this.InitWave(this.wave_10);
            this.InitWave(this.wave_11);
            this.InitWave(this.wave_12);
            this.InitWave(this.wave_13);
            this.InitWave(this.wave_14);
            this.InitWave(this.wave_15);
            this.InitWave(this.wave_16);
        }

        #endregion

    }
}
