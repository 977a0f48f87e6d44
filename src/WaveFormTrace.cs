/*
 * Drives a live, oscilloscope-style view in a ZedGraph control. It sends read requests over the
 * serial link for the channel waveform (0x78) and for the parameters listed in ParGrid (0x64),
 * then rebuilds one curve per channel and one per parameter row from the buffered samples.
 * RefreshWaveData is the entry point; it calls RefreshWaveData_Sub, which sends both requests and
 * then calls RefreshALLWaveLine. Each refresh shifts existing points left by the width of the new
 * batch and appends the new samples so the batch ends at x = 0. GridUnit and backGridUnit hold
 * per-curve vertical units, and a change between refreshes rescales the old points first. Drawing
 * goes to the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel;
using log4net;

using ZedGraph;
using Excel = Microsoft.Office.Interop.Excel;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Utils;


namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class WaveFormTrace : BaseForm
    {
        #region 动态分析
        #region 控件取值

        /// <summary>
        /// Sets index to the position of the first element equal to value. If no element matches,
        /// index keeps the value the caller passed in, so callers should preset a default. For
        /// example, sources {10, 20, 20} with value 20 gives index 1.
        /// </summary>
        private void SetIntArrayIndex(int[] sources, ref int index, int value)
        {
            // The search stops at the first match, so duplicates later in the array are ignored.
            for (int i = 0; i < sources.Length; i++)
            {
                if (sources[i] == value)
                {
                    index = i;
                    break;
                }
            }
        }
        #endregion
        #endregion

        #region 窗体初始化
        /// <summary>
        /// Gives a wave control its scope look: black chart, dashed white grids, hidden titles and
        /// scales, zero side and bottom margins, and a fixed, non-auto X range taken from XMinScale
        /// and XMaxScale.
        /// </summary>
        private void InitWaveControl(ZedGraph.ZedGraphControl _wave)
        {
            _wave.GraphPane.XAxis.Title.IsVisible = false;
            _wave.GraphPane.YAxis.Title.IsVisible = false;
            _wave.GraphPane.XAxis.Scale.IsVisible = false;
            _wave.GraphPane.YAxis.Scale.IsVisible = false;
            _wave.GraphPane.XAxis.Scale.FontSpec.Size = 6;

            _wave.GraphPane.Title.IsVisible = false;
            _wave.GraphPane.YAxis.Scale.FormatAuto = false;
            _wave.GraphPane.YAxis.Scale.FontSpec.Size = 6;
            _wave.GraphPane.Margin.Right = 0;
            _wave.GraphPane.Margin.Left = 0;
            _wave.GraphPane.Margin.Bottom = 0;
            _wave.GraphPane.Margin.Top = 4;
            _wave.GraphPane.XAxis.MinSpace = 0;
            _wave.GraphPane.XAxis.Scale.MinorStep = 0.2;
            _wave.GraphPane.XAxis.Scale.MajorStep = 1;
            _wave.GraphPane.YAxis.Scale.MinorStep = 0.5;
            _wave.GraphPane.YAxis.Scale.MajorStep = 1;
            _wave.GraphPane.X2Axis.Scale.IsVisible = false;
            _wave.GraphPane.X2Axis.MajorGrid.IsVisible = true;
            _wave.GraphPane.X2Axis.MinorGrid.IsVisible = true;
            // ScrollGrace is ZedGraph's extra space added beyond the data range when scrolling.
            _wave.ScrollGrace = 1;
       

            _wave.GraphPane.XAxis.MajorTic.IsOpposite = false;
            _wave.GraphPane.XAxis.MajorTic.IsOutside = false;
            _wave.GraphPane.YAxis.MajorTic.IsOpposite = false;

            _wave.GraphPane.XAxis.MajorGrid.IsVisible = true;
            _wave.GraphPane.YAxis.MajorGrid.IsVisible = true;
            _wave.GraphPane.XAxis.MinorGrid.IsVisible = true;
            _wave.GraphPane.YAxis.MinorGrid.IsVisible = true;

            _wave.GraphPane.XAxis.Scale.Min = XMinScale;
            _wave.GraphPane.XAxis.Scale.Max = XMaxScale;
            // ±5.05 sits just beyond the ±5 band that ZoomYScale and ZoomYScaleCommon map a
            // full-scale value to. An extreme sample therefore stays inside the chart instead of
            // landing on the border.
            _wave.GraphPane.YAxis.Scale.Min = -5.05;
            _wave.GraphPane.YAxis.Scale.Max = 5.05;
            // Auto-range is turned off so that AxisChange in ZedRefresh keeps the fixed window
            // instead of fitting it to the data.
            _wave.GraphPane.XAxis.Scale.MinAuto = false;
            _wave.GraphPane.XAxis.Scale.MaxAuto = false;

            _wave.GraphPane.XAxis.MajorGrid.IsVisible = true;

            _wave.GraphPane.XAxis.MajorGrid.DashOff = 2;
            _wave.GraphPane.XAxis.MajorGrid.DashOn = 2;
            _wave.GraphPane.YAxis.MajorGrid.IsVisible = true;

            _wave.GraphPane.YAxis.MajorGrid.DashOff = 2;
            _wave.GraphPane.YAxis.MajorGrid.DashOn = 2;

            _wave.GraphPane.YAxis.MajorGrid.Color = Color.White;
            _wave.GraphPane.XAxis.MajorGrid.Color = Color.White;
            _wave.GraphPane.Chart.Fill.Brush = new SolidBrush(Color.Black);

            _wave.GraphPane.YAxis.Color = System.Drawing.Color.Red;
        }

        private void AllDataGridData()
        {
            SetDataGridDataFromDB(dtGrid_1, this.grid1);
        }

        /// <summary>
        /// Copies the first eight rows of _dataTable into the first eight grid rows: the name into
        /// column 1, colours into columns 1 to 4, and the load into column 7. It also writes each
        /// row's Div/Offset pair into the matching channel label. Both the table and the grid must
        /// have at least eight rows, or the indexers throw.
        /// </summary>
        private void SetDataGridData(DataTable _dataTable, DataGridView _gridView)
        {
            for (int i = 0; i < 8; i++)
            {
                // Color is used as the cell background and Font as the text colour. Both are HTML
                // colour strings parsed by ColorTranslator.FromHtml.
                _gridView[1, i].Value = _dataTable.Rows[i]["ParName"].ToString();
                _gridView[3, i].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[i]["Color"].ToString());
                _gridView[4, i].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[i]["Font"].ToString());
                _gridView[1, i].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[i]["Color"].ToString());
                _gridView[1, i].Style.ForeColor = ColorTranslator.FromHtml(_dataTable.Rows[i]["Font"].ToString());
                _gridView[2, i].Style.BackColor = ColorTranslator.FromHtml(_dataTable.Rows[i]["Color"].ToString());
                _gridView[2, i].Style.ForeColor = ColorTranslator.FromHtml(_dataTable.Rows[i]["Font"].ToString());
                _gridView[7, i].Value = _dataTable.Rows[i]["Load"].ToString();
            }

            // Each label shows that channel's Div and Offset joined by a slash, for example "2/0"
            // when Div is 2 and Offset is 0.
            label_ch1.Text = _dataTable.Rows[0]["Div"] + "/" + _dataTable.Rows[0]["Offset"];
            label_ch2.Text = _dataTable.Rows[1]["Div"] + "/" + _dataTable.Rows[1]["Offset"];
            label_ch3.Text = _dataTable.Rows[2]["Div"] + "/" + _dataTable.Rows[2]["Offset"];
            label_ch4.Text = _dataTable.Rows[3]["Div"] + "/" + _dataTable.Rows[3]["Offset"];
            label_ch5.Text = _dataTable.Rows[4]["Div"] + "/" + _dataTable.Rows[4]["Offset"];
            label_ch6.Text = _dataTable.Rows[5]["Div"] + "/" + _dataTable.Rows[5]["Offset"];
            label_ch7.Text = _dataTable.Rows[6]["Div"] + "/" + _dataTable.Rows[6]["Offset"];
            label_ch8.Text = _dataTable.Rows[7]["Div"] + "/" + _dataTable.Rows[7]["Offset"];
        }

        /// <summary>
        /// Takes a MyDataGrid passed as object, so it can be used as a thread or callback entry. It
        /// builds a request of row count, 0x31, then a unit/index byte pair for each row. It then
        /// looks up the latest buffered value of each "unit.index" address and shows the matching
        /// trace name in column 11.
        /// </summary>
        private void GetChannelValue(object _obj)
        {
            MyDataGrid _dataGrid = (MyDataGrid)_obj;
            List<byte> parameters = new List<byte>();
            parameters.Add((byte)_dataGrid.Rows.Count);
            parameters.Add((byte)0x31);
            ReadValue(parameters);
            string address = "";
            string index = "";
            string unit = "";
            for (int i = 0; i < _dataGrid.Rows.Count; i++)
            {
                index = GetCellText(_dataGrid[0, i].Value);
                unit = GetCellText(_dataGrid[5, i].Value);
                // Byte.Parse throws if the unit or index cell is not a number from 0 to 255, which
                // ends the whole method.
                parameters.Add(Byte.Parse(unit));
                parameters.Add(Byte.Parse(index));
            }
            ReadValue(parameters);
            string v = "";
            string name = "";
            // An empty Modbus address falls back to host "1". The same default is used wherever
            // the host keys the data buffers or a frame.
            var Host = mainForm.ModbusAddress;

            if (Host.Length == 0)
                Host = Convert.ToString(1);

            for (int i = 0; i < _dataGrid.Rows.Count; i++)
            {
                index = GetCellText(_dataGrid[0, i].Value);
                unit = GetCellText(_dataGrid[5, i].Value);
                address = unit + "." + index;
                if (allWaveData_List.Keys.Contains(Host))
                    if (allWaveData_List[Host].Keys.Contains(address))
                    {
                        // Only the newest sample of the address is used. Its text becomes the
                        // item_no looked up in dtListOfTrace.
                        v = allWaveData_List[Host][address].Last().ToString();
                        if (v.Length > 0)
                        {
                            // 当前列表查询
                            DataRow[] dbRow = dtListOfTrace.Select("item_no= " + v);
                            if (dbRow.Length > 0)
                            {
                                name = dbRow[0]["name"].ToString();
                                // The grid is changed through Invoke because this method may run
                                // off the UI thread. Clearing CurrentCell first keeps an open edit
                                // from overriding the new value.
                                this.Invoke(new MethodInvoker(delegate
                                {
                                    _dataGrid.CurrentCell = null;
                                    _dataGrid[11, i].Value = name;
                                }));
                            }
                        }
                    }
            }
        }
        #endregion
        #region 窗体操作

        /// <summary>
        /// 实现双击最大化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wave_DoubleClick(object sender, EventArgs e)
        {
            // The first double-click enlarges the clicked chart to fill its parent after
            // ScanAllControl hides the other controls. The second double-click makes every
            // recorded control visible again and undocks the chart.
            if (!bigMode)
            {
                bigMode = true;
                ScanAllControl(pnlMain, (Control)sender, pnl_Grid_1);
                ((Control)sender).Dock = DockStyle.Fill;
            }
            else
            {
                bigMode = false;
                // Restores only what ScanAllControl recorded in hideControlList, so controls that
                // were already hidden stay hidden.
                foreach (Control var in hideControlList)
                {
                    var.Visible = true;
                }
                ((Control)sender).Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Hides every visible control in _panel except the one whose Name matches _pnlMain. Inside
        /// that matching control, it hides its visible children that are listed in showControls.
        /// Each control it hides is added to hideControlList so wave_DoubleClick can restore it.
        /// </summary>
        private void ScanAllControl(Panel _panel, Control _pnlMain, params Control[] showControls)
        {
            List<Control> controls = new List<Control>(showControls.ToList());
            foreach (Control item in _panel.Controls)
            {
                if (item.Visible)
                {
                    // The matching is by Name, not by reference, so two siblings with the same
                    // name would both be treated as the enlarged control.
                    if (_pnlMain.Name == item.Name)
                    {
                        foreach (Control ctl in _pnlMain.Controls)
                        {
                            if (controls.Contains(ctl) && ctl.Visible)
                            {
                                ctl.Visible = false;
                                hideControlList.Add(ctl);
                            }
                        }
                        continue;
                    }
                    item.Visible = false;
                    hideControlList.Add(item);
                }
            }
            pnlSelection.Visible = false;
            hideControlList.Add(pnlSelection);
            // pnlTollBar is recorded but not hidden here, so the restore step in wave_DoubleClick
            // will make it visible even if it was hidden before.
            hideControlList.Add(pnlTollBar);
            // When rbtn1 is checked, the grid panel is also hidden in the enlarged view.
            if (rbtn1.Checked)
            {
                pnl_Grid_1.Visible = false;
                hideControlList.Add(pnl_Grid_1);
            }
        }
        #endregion


        #region 刷新波形
        /// <summary>
        /// Refreshes only while wave1 is visible, so a hidden chart sends no serial requests.
        /// </summary>
        private void RefreshWaveData(object _allWaveData)
        {
            if (wave1.Visible)
                RefreshWaveData_Sub(grid1);
        }
        /// <summary>
        /// Sends the waveform read frame: host address byte, function 0x78, then the CRC16 low byte
        /// and high byte.
        /// </summary>
        private void SendChannelCmd()
        {
            List<byte> response = new List<byte>();
            
            var Host = mainForm.ModbusAddress;
            
            if (Host.Length == 0)
                Host = Convert.ToString(1);

            // Convert.ToByte throws if the host text is not a number from 0 to 255.
            response.Add(Convert.ToByte(Host));
            response.Add(0x78);

            // The CRC is computed over the frame built so far, from index 0 to its last index,
            // using the main form's lookup table.
            ushort CRC16 = CommonUtils.CalculateCrc16(response.ToArray(), 0, (uint)(response.Count - 1), mainForm.Crc16Table);
            response.Add((byte)(CRC16 & 0xFFF));
            response.Add((byte)(CRC16 >> 8 & 0xFFF));
            // Waits through CommonUtils.WaitingSend before writing, so this frame is not sent
            // while the main form is still busy.
            CommonUtils.WaitingSend(this.mainForm);
            mainForm.WriteToSerial(response.ToArray(), 0, response.Count, "TDX");
        }
        /// <summary>
        /// Rebuilds every curve: first the MaxChannelCount waveform channels from grid1, then up to
        /// ParCount parameter rows from ParGrid. Curve index i in the pane matches loop index i.
        /// Vertical units are worked out per curve, points are fetched and trimmed, and the result
        /// goes to the pane. Exceptions are caught and the frame is simply not drawn.
        /// </summary>
        private void RefreshALLWaveLine()
        {
            PointPairList pointList = new PointPairList();
            ZedGraph.ZedGraphControl z = wave1;
            System.Drawing.Color draw;
            string parName = "";
            GraphPane myPane = null;
            try
            {
                // Worked example: iSample_div = 100 gives scaleUnit = 0.01, one sample per 0.01 on
                // X. XSamleCount = 1000 is the number of points that fill the 10-unit window from
                // −10 to 0.
                int XSamleCount = iSample_div;
                double scaleUnit = 1.00 / XSamleCount;
                XSamleCount = XSamleCount * 10;
                myPane = z.GraphPane;
                z.GraphPane.XAxis.Scale.IsVisible = true;
                z.GraphPane.XAxis.Scale.Min = 0 - 10.00;
                z.GraphPane.XAxis.Scale.Max = 0;


                CurveList CL = myPane.CurveList;

               
                // With Min −10 and Max 0, XMaxScale becomes 10, the visible window width.
                XMaxScale = (int)(myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min);
                for (int i = 0; i < MaxChannelCount + ParCount; i++)
                {
                    int j = 0;
                    MyDataGrid _dataGrid = grid1;
                    if (i < MaxChannelCount)
                    {
                        j = i;
                        _dataGrid = grid1;
                        // Every waveform channel gets the same vertical unit, read from the num_1
                        // text box. A non-numeric entry throws and skips the refresh.
                        GridUnit[j] = double.Parse(this.num_1.Text.ToString());
                        // A zero backGridUnit means the curve has no earlier unit yet. It is
                        // seeded with the current unit so that no rescale happens on the first
                        // pass.
                        if (backGridUnit[j] == 0)
                        {
                            backGridUnit[j] = GridUnit[j];
                        }
                    }
                    else
                    {
                        j = i - MaxChannelCount;
                        _dataGrid = ParGrid;
                        // Parameter rows are read in order and the loop stops at the first row
                        // with an empty column 7. Later rows get no curve.
                        if (GetCellText(_dataGrid[7, j].Value).Length == 0) break;
                        double max = double.Parse(_dataGrid[7, j].Value.ToString());
                        double min = double.Parse(_dataGrid[11, j].Value.ToString());
                        // A parameter's unit is the larger of |max| and |min| divided by 5, so the
                        // larger bound maps to ±5. For example, max 100 and min −50 give unit 20,
                        // and a value of 100 is drawn at 5.
                        if (Math.Abs(max) >= Math.Abs(min))
                        {
                            GridUnit[j + MaxChannelCount] = Math.Abs(max / 5);
                        }
                        else
                        {
                            GridUnit[j + MaxChannelCount] = Math.Abs(min / 5);
                        }
                        if (backGridUnit[j + MaxChannelCount] == 0)
                        {
                            backGridUnit[j + MaxChannelCount] = GridUnit[j + MaxChannelCount];
                        }
                    }

                    // isClosed is checked between steps so that a form closing mid-refresh stops
                    // before touching the controls again.
                    if (isClosed)
                        return;
                    pointList = new PointPairList();
                    if (i < MaxChannelCount)
                    {
                        parName = _dataGrid[1, j].Value.ToString();
                        draw = _dataGrid[3, j].Style.BackColor;
                        int oReadNum = GetChannelData(_dataGrid, ref pointList, j, backGridUnit[j], GridUnit[j], scaleUnit);
                        // The channel 0 batch size is stored in iReadDataNum. Parameter curves use
                        // it as their count, so they advance in step with the waveform.
                        if (i == 0)
                            iReadDataNum = oReadNum;
                    }
                    else
                    {
                        parName = _dataGrid[1, j].Value.ToString();
                        draw = _dataGrid[3, j].Style.BackColor;
                        GetCommomData(ref pointList, i, j, scaleUnit, iReadDataNum);
                    }

                    // In either trace mode, only the newest XSamleCount points are kept, removing
                    // the oldest from the front. Otherwise points build up without limit.
                    if (this.rbt_trace_onOff.Checked || this.rbt_trace_on.Checked)
                    {
                        if (pointList.Count > XSamleCount)
                        {
                            pointList.RemoveRange(0, pointList.Count - XSamleCount);
                        }
                    }
                    // When the pane has exactly i curves, this curve is new and is added.
                    // Otherwise the existing curve at index i gets the new points.
                    if (CL.Count == i)
                    {
                        LineItem myCurve1 = myPane.AddCurve((IsShowLable ? parName : ""), pointList, draw, SymbolType.Default);
                        myCurve1.Line.Width = chartLineWidth;
                        myCurve1.Symbol.Fill = new Fill(draw);
                        myCurve1.Symbol.Size = 1;
                        myCurve1.Label.FontSpec = new FontSpec();
                        myCurve1.Label.FontSpec.Size = 6.0f;
                    }
                    else if (CL.Count != 0)
                    {
                        CL[i].Points = pointList;
                        ((LineItem)CL[i]).Line.Width = chartLineWidth;
                        ((LineItem)CL[i]).Symbol.Fill = new Fill(draw);
                    }
                    //根据单元格的选择，判断此条曲线是否显示
                    if (isClosed)
                        return;
                    // Visibility comes from the checkbox in column 6: a stored value of "0" hides
                    // the curve. While that cell is selected, the pending edit value is used
                    // instead, so a click shows at once.
                    if (i < CL.Count && CL.Count > 0)
                    {
                        DataGridViewCheckBoxCell ckc = (DataGridViewCheckBoxCell)_dataGrid[6, j];
                        bool ckbool = Convert.ToBoolean(ckc.EditingCellFormattedValue);
                        if (GetCellText(_dataGrid[6, j].Value) == "0")
                            CL[i].IsVisible = false;
                        else
                            CL[i].IsVisible = true;
                        if (_dataGrid[6, j].Selected)
                        {
                            CL[i].IsVisible = ckbool;
                        }
                    }
                }

                // The units used now are copied so that the next refresh can detect a changed unit
                // and rescale the old points through ChangeYScale.
                backGridUnit = (double[])GridUnit.Clone();

                if (isClosed)
                    return;

                // The redraw runs on the control's own thread through Invoke.
                this.Invoke(new DispatchRefresh(ZedRefresh), new object[] { z });
            }
            catch (System.Exception e)
            {
            }
        }
        /// <summary>
        /// Does nothing while disconnected. It sends the waveform and parameter requests, then
        /// redraws from the data already held in the buffers. The dataGrid argument is not used
        /// here.
        /// </summary>
        private void RefreshWaveData_Sub(DataGridView dataGrid)
        {
            if (!mainForm.IsConnected)
                return;

            // 读取实时波形
            SendChannelCmd();

            this.SendGetParValue(this.ParGrid);
            // 刷新曲线
            RefreshALLWaveLine();
        }
        #endregion
        #region 点操作
        /// <summary>
        /// Builds a parameter curve. The old points are rescaled if the unit changed and shifted
        /// left by count steps. Then count new points are appended at spacing scaleUnit, all
        /// carrying the newest parameter value scaled by ZoomYScaleCommon. pointList is replaced
        /// only when the host and address are present in AllWaveData_List.
        /// </summary>
        private void GetCommomData(ref PointPairList pointList, int iChannelNo, int iGrid, double scaleUnit, int count)
        {
            // iChannelNo indexes the unit arrays and curves, which come after the waveform
            // channels. iGrid is the ParGrid row.
            double backGridUnit = this.backGridUnit[iChannelNo];
            double GridUnit = this.GridUnit[iChannelNo];

            PointPairList pointListOld = null;
            ZedGraph.GraphPane myPane = wave1.GraphPane;
            // A copy of the curve list is taken, but the PointPairList objects inside it are the
            // live ones, so shifting them changes the curves in the pane.
            CurveList CL = new CurveList(myPane.CurveList);
            string address = this.ParGrid[0, iGrid].Value.ToString();
            var Host = mainForm.ModbusAddress;
            
            if (Host.Length == 0)
                Host = Convert.ToString(1);

            if (AllWaveData_List.Keys.Contains(Host) && AllWaveData_List[Host].Keys.Contains(address))
            {
                pointList = new PointPairList();
                if (CL.Count > iChannelNo)
                {
                    pointListOld = (PointPairList)CL[iChannelNo].Points;
                }
                double x = 0;
                if (backGridUnit != GridUnit)
                {
                    ChangeYScale(pointListOld, backGridUnit, GridUnit);
                }
                // Example: count 3 and scaleUnit 0.01 shift the old points by −0.03. The new
                // points then land at −0.02, −0.01 and 0.00.
                x = -scaleUnit * (count);
                if (CL.Count > iChannelNo && pointListOld != null)
                {
                    for (int i = 0; i < pointListOld.Count; i++)
                    {
                        pointListOld[i].X = pointListOld[i].X + x;
                    }
                    pointList.AddRange(pointListOld);
                }
                x = -scaleUnit * (count);
                double Y = 0;
                for (int i = 0; i < count; i++)
                {
                    x += scaleUnit;
                    // GetParValue returns the newest buffered value, so every point in this batch
                    // has the same Y.
                    Y = GetParValue(iGrid);
                    pointList.Add(x, ZoomYScaleCommon(Y, GridUnit));
                }
            }
        }
        #endregion
        #region 获取通道数据
        /// <summary>
        /// Same shift-and-append scheme as GetCommomData, for waveform channel "CHN_n" (n =
        /// iChannelNo + 1). Its samples come from onLineWaveDataList and are scaled by ZoomYScale.
        /// It returns the number of new samples, or 0 when the channel key is absent.
        /// </summary>
        private int GetChannelData(MyDataGrid dataGrid, ref PointPairList pointList, int iChannelNo, double dbackGridUnit, double GridUnit, double scaleUnit)
        {

            PointPairList pointListOld = null;
            GraphPane myPane = wave1.GraphPane;
            CurveList CL = new CurveList(myPane.CurveList);
            int count = 0;
            string channel = "CHN_" + (iChannelNo + 1).ToString();
            if (onLineWaveDataList.Keys.Contains(channel))
            {
                pointList = new PointPairList();
                if (CL.Count > iChannelNo)
                {
                    pointListOld = (PointPairList)CL[iChannelNo].Points;
                }
                double x = 0;
                if (dbackGridUnit != GridUnit)
                {
                    ChangeYScale(pointListOld, dbackGridUnit, GridUnit);
                }
                // The batch size is taken from the buffer itself, so channels with different
                // sample counts advance by different amounts.
                count = this.onLineWaveDataList[channel].Count;
                x = -scaleUnit * count;
                if (CL.Count > iChannelNo && pointListOld != null)
                {
                    for (int i = 0; i < pointListOld.Count; i++)
                    {
                        pointListOld[i].X = pointListOld[i].X + x;
                    }
                    pointList.AddRange(pointListOld);
                }
                x = -scaleUnit * count;
                double Y = 0;
                for (int i = 0; i < count; i++)
                {
                    x += scaleUnit;
                    Y = onLineWaveDataList[channel][i];
                    // Each raw sample goes through CommonUtils.ChangeDataType with type "0" before
                    // scaling.
                    CommonUtils.ChangeDataType("0", ref Y);
                    pointList.Add(x, ZoomYScale(Y, GridUnit));
                }
            }

            return count;
        }
        #endregion

        #region 发送读取参数请求

        /// <summary>
        /// Collects read addresses from rows whose column 2 is read-only, grouped under the host
        /// key. addKeyList keeps the text addresses to drop duplicates. intKeyList receives two
        /// bytes per new address for the request frame. Both dictionaries are filled in place.
        /// </summary>
        private void EditRequstListFromGrid(MyDataGrid dataGrid, Dictionary<string, List<byte>> intKeyList, Dictionary<string, List<string>> addKeyList)
        {
            string[] _arr;
            string Host = "";

            for (int i = 0; i < dataGrid.RowCount; i++)
            {
                if (dataGrid[2, i].ReadOnly)
                {
                    string _addr = GetCellText(dataGrid[0, i].Value);
                    string _slave = GetCellText(dataGrid[9, i].Value);


                    Host = mainForm.ModbusAddress;
                    if (Host.Length == 0)
                        Host = Convert.ToString(1);

                    if (CommonUtils.ValidatePar(_addr))
                    {
                        _arr = _addr.Split('.');
                        // Only addresses of the form "a.b" with both parts non-empty are used. The
                        // check on _arr[1] assumes ValidatePar has already ensured a dot is
                        // present.
                        if (_arr[0].Length != 0 && _arr[1].Length != 0)
                        {
                            if (!addKeyList.ContainsKey(Host))
                            {
                                addKeyList.Add(Host,new List<string>());
                            }

                            if (!addKeyList[Host].Contains(_addr))
                            {
                                if (!intKeyList.ContainsKey(Host))
                                {
                                    intKeyList.Add(Host, new List<byte>());
                                }
                                // Only the first two bytes of the converted address go into the
                                // frame.
                                byte[] b = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(_addr));                                                       
                                intKeyList[Host].Add(b[0]);
                                intKeyList[Host].Add(b[1]);
                                addKeyList[Host].Add(_addr);
                            }
                        }
                    }
                }
            }
            
        }
        /// <summary>
        /// Sends one 0x64 read frame per host: host byte, 0x64, address count, two bytes per
        /// address, then the CRC16 low and high bytes. The addresses always come from ParGrid,
        /// whatever grid is passed in.
        /// </summary>
        private void SendGetParValue(DataGridView dataGrid)
        {
            const uint CrcCheckStartIndex = 0;

            if (!mainForm.IsConnected)
                return;
            List<byte> response = new List<byte>();
            Dictionary<string, List<byte>> intKeyList = new Dictionary<string, List<byte>>();
            Dictionary<string, List<string>> addKeyList = new Dictionary<string, List<string>>();

            EditRequstListFromGrid(ParGrid, intKeyList, addKeyList);
            foreach (KeyValuePair<string, List<byte>> var in intKeyList)
            {
                response = new List<byte>();
                response.Add(Convert.ToByte((string)var.Key));
                response.Add(0x64);
                // The count byte is the number of addresses. Each takes two bytes, so six bytes
                // give 3.
                response.Add((byte)(var.Value.Count / 2));
                response.AddRange(var.Value);
                ushort CRC16 = CommonUtils.CalculateCrc16(response.ToArray(), CrcCheckStartIndex, (uint)(response.Count - 1), mainForm.Crc16Table);
                response.Add((byte)(CRC16 & 0xFFF));
                response.Add((byte)(CRC16 >> 8 & 0xFFF));
                mainForm.WriteToSerial(response.ToArray(), 0, response.Count, "TDX");
            }
        }


        /// <summary>
        /// Returns the newest buffered value for ParGrid row icount, converted for display by its
        /// format columns: 8 is the data format, 9 the show type, and 13 the number mode. It
        /// returns 0 when the address is empty, when no data is buffered, or when conversion fails.
        /// </summary>
        private double GetParValue(int icount)
        {
            
            MyDataGrid thisDataGrid = this.ParGrid;
            Dictionary<string, Dictionary<string, List<double>>> cAllWaveData_List = AllWaveData_List;
            string tempStr = "";
            string addrStr = "";
            string dataformatStr = "";
            string showtypeStr = "";
            string decimalcntStr = "";
            string hexadecimalcntStr = "";
            double retStr = 0;
            var Host = mainForm.ModbusAddress;
            
            if (Host.Length == 0)
                Host = Convert.ToString(1);
            double showtype = 1;
            double decimalcnt = 0;
            try
            {
                dataformatStr = GetCellText(thisDataGrid[8, icount].Value);
                showtypeStr = GetCellText(thisDataGrid[9, icount].Value);
                decimalcntStr = GetCellText(thisDataGrid[10, icount].Value);
                hexadecimalcntStr = GetCellText(thisDataGrid[13, icount].Value);
                addrStr = GetCellText(thisDataGrid[0, icount].Value);
                if (addrStr.Length == 0)
                    return 0;

                string tmpHost = Host;

                if (cAllWaveData_List.Keys.Contains(tmpHost) && cAllWaveData_List[tmpHost].Keys.Contains(addrStr))
                {
                    CommonUtils.GetScale(dataformatStr, ref showtype);

                    // Last() takes only the most recent sample of the address.
                    decimalcnt = cAllWaveData_List[tmpHost][addrStr].Last();

                    CommonUtils.ChangeDataType(showtypeStr, ref decimalcnt);
                    // Mode "2" divides the typed value by the scale from the data format. For
                    // example, a value of 1234 with a scale of 10 gives 123.4. Any other mode is
                    // converted as text by NumberInvertor.
                    if (hexadecimalcntStr == "2")
                    {
                        CommonUtils.GetScale(dataformatStr, ref showtype);
                        CommonUtils.ChangeDataType(showtypeStr, ref decimalcnt);
                        retStr = decimalcnt / showtype;
                    }
                    else
                    {
                        tempStr = decimalcnt.ToString();
                        CommonUtils.NumberInvertor(ref tempStr, hexadecimalcntStr, showtypeStr);
                        retStr = double.Parse(tempStr);
                    }

                }
                return retStr;
            }
            catch (Exception ex)
            {
                return retStr;
            }
        }
        /// <summary>
        /// Applies the same conversion as GetParValue(int) to a supplied string instead of the
        /// buffered value. The double.Parse call sits before the try, so a non-numeric SData throws
        /// to the caller rather than returning 0.
        /// </summary>
        private double GetParValue(string SData, int iCount)
        {
            MyDataGrid thisDataGrid = this.ParGrid;
            string tempStr = "";
            string dataformatStr = "";
            string showtypeStr = "";
            string decimalcntStr = "";
            string hexadecimalcntStr = "";
            double retStr = 0;
            double showtype = 1;
            double data = 0;
            data = double.Parse(SData);

            try
            {
                dataformatStr = GetCellText(thisDataGrid[8, iCount].Value);
                showtypeStr = GetCellText(thisDataGrid[9, iCount].Value);
                decimalcntStr = GetCellText(thisDataGrid[10, iCount].Value);
                hexadecimalcntStr = GetCellText(thisDataGrid[13, iCount].Value); if (hexadecimalcntStr == "2")
                {
                    CommonUtils.GetScale(dataformatStr, ref showtype);
                    CommonUtils.ChangeDataType(showtypeStr, ref data);
                    retStr = data / showtype;
                }
                else
                {
                    tempStr = data.ToString();
                    CommonUtils.NumberInvertor(ref tempStr, hexadecimalcntStr, showtypeStr);
                    retStr = double.Parse(tempStr);
                }
                return retStr;
            }
            catch (Exception ex)
            {
                return retStr;
            }
        }
        /// <summary>
        /// Rounds through decimal to decimalCnt places; for example, 3.14159 with 2 gives "3.14".
        /// decimal.Round rounds midpoints to the even digit, and decimal.Parse throws for values
        /// outside the decimal range, such as infinity.
        /// </summary>
        private string DecimalToString(double value, int decimalCnt)
        {
            decimal d = decimal.Round(decimal.Parse(value.ToString()), decimalCnt);
            return d.ToString();
        }
        /// <summary>
        /// Converts existing Y values from the old unit to the new one in place. For example, a
        /// point at 5 with units going from 2 to 4 becomes 2.5, keeping its real magnitude.
        /// </summary>
        private void ChangeYScale(PointPairList pointList, double backGridUnit, double GridUnit)
        {
            foreach (PointPair var in pointList)
            {
                var.Y = var.Y * (backGridUnit / GridUnit);
            }
        }
        /// <summary>
        /// Waveform scaling: a raw value becomes value × 10 / 20000, then is divided by the unit.
        /// For example, 20000 with unit 2 gives 5, the top of the visible band.
        /// </summary>
        private double ZoomYScale(double pValue, double pGridUnit)
        {
            double v = pValue;
            v = v * 10 / 20000;
            v = v * (1 / pGridUnit);
            return v;
        }

        /// <summary>
        /// Parameter scaling divides only by the unit, because GridUnit for parameters already
        /// comes from their max and min.
        /// </summary>
        private double ZoomYScaleCommon(double pValue, double pGridUnit)
        {
            double v = pValue;
            v = v * (1 / pGridUnit);
            return v;
        }
        #endregion
        /// <summary>
        /// AxisChange recomputes the axis layout from the current curves, and Refresh then repaints
        /// the control. It is called through Invoke from RefreshALLWaveLine.
        /// </summary>
        private void ZedRefresh(object zed)
        {
            ((ZedGraphControl)zed).AxisChange();
            ((ZedGraphControl)zed).Refresh();
        }
    }
}
