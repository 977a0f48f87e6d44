/*
 * Saves fault records read from the drive over the serial link into an offline text file. It also
 * switches the fault-wave screen between online and offline modes. A button click disables the
 * controls and starts backgroundWorker_SaveRecord, whose DoWork walks the fault indices. For each
 * one it sends a frame that selects the trace and a frame that reads the record and trace
 * parameters, then writes the values through SaveRecordData (and SaveTimeoff for grouped rows) and
 * calls GetTraceWaveData, which steps through the sample indices and has GetRefreshWaveData append
 * each trace's points. The worker owns the FileStream kept in fsSaveRecord, reads and clears the
 * shared allWaveData_List map, and touches controls only through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Threading;
using ZedGraph;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Utils;


namespace Zalvalix.MelveTec.Software.DriveScan
{
    /**
    * 故障录波画面
    */
    public partial class FaultWaveForm : BaseForm {

        /// <summary>
        /// 保存故障记录数据包括故障开始时间和结束时间以及各参数数据
        /// </summary> 
        private void backgroundWorker_SaveRecord_DoWork(object sender, DoWorkEventArgs e)
        {
            // These locals are filled on the UI thread further down, because DoWork runs on a
            // worker thread and may not read the controls directly.
            string sTotalFaultsNum = "";
            string FaultTotalTag = "";
            string strFaultTraceNo = "", FaultTraceTagNo = "";
            string TraceSampleTag = "";
            string strTraceSample = "";
            // Format string for the progress label, which receives the current percentage as its
            // only format argument.
            string waitingComment = mainForm.Language_Lib.sSaveRecord;

            var model = mainForm.Com_Use;
            // File name pattern:
            // <StartupPath>\OffLineData\FaultWave\<Com_Use>_<yyyyMMdd_HHmmss>_FaultWaveData.data,
            // so each save gets a file named after the port and the second it started.
            string fileName = Application.StartupPath + @"\OffLineData\FaultWave\" + model + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_FaultWaveData.data";

            // With setting version 2 and a non-empty testmsg, the same name is built with testmsg
            // and an underscore put in front of the port.
            if (Properties.Settings.Default.version == 2)
            {
                if (Properties.Settings.Default.testmsg.Length!=0)
                    fileName = Application.StartupPath + @"\OffLineData\FaultWave\" + Properties.Settings.Default.testmsg + "_" + model + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_FaultWaveData.data";
            }

            try
            {
                // An existing file of the same name is removed, so the new file always starts
                // empty.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                // Kept in a field rather than a local so the cancel checks and the finally block
                // can close it; every exit path sets it back to null, and that lets the later null
                // checks skip a second Close.
                fsSaveRecord = File.Create(fileName);

                // Invoke blocks until the UI thread has run the delegate, so all six values are
                // set before they are used below. Each Tag holds a parameter tag that is written
                // as a key in the file and converted into a register address for the frames.
                this.Invoke((MethodInvoker)delegate
                {
                    sTotalFaultsNum = numTotalFaults.Text.ToString();
                    FaultTotalTag = numTotalFaults.Tag.ToString();

                    strFaultTraceNo = numFaultTrace.Text;
                    FaultTraceTagNo = numFaultTrace.Tag.ToString();

                    TraceSampleTag = numTraceSample.Tag.ToString();
                    strTraceSample = numTraceSample.Text;
                });

                // First line of the file is "<total tag>=<total faults>". Each record that follows
                // ends with the newline that GetTraceWaveData writes.
                AddText(fsSaveRecord, FaultTotalTag + "=" + sTotalFaultsNum + Environment.NewLine);

                // The number of records is the displayed total, capped at iMaxFaultsNum.
                // Non-numeric text makes int.Parse throw, and the catch block below then shows the
                // message.
                int maxcount = 0;
                if (int.Parse(sTotalFaultsNum) > iMaxFaultsNum)
                {
                    maxcount = iMaxFaultsNum;
                }
                else
                {
                    maxcount = int.Parse(sTotalFaultsNum);
                }

                // Runs maxcount+1 passes. Passes 0..maxcount-1 each read and save one fault
                // record, and the last pass only resends the trace-selection frame with the number
                // shown in numFaultTrace. With maxcount 3, records 0, 1 and 2 are saved and the
                // fourth pass restores the displayed trace.
                for (int i = 0; i <= maxcount; i++)
                {
                    // A total of zero leaves the loop before anything is sent. It also keeps the
                    // percentage below from dividing by zero.
                    if (maxcount == 0)
                    {
                        break;
                    }
                    // Integer percentage of passes done. For maxcount 3, i = 0..3 gives 0, 33, 66
                    // and 100; the clamp keeps the bar within 100.
                    int currentValue = i * 100 / maxcount;
                    this.Invoke((MethodInvoker)delegate
                    {
                        waitingProcess.Value = (currentValue > 100) ? 100 : currentValue;
                        this.lblWaittingComent.Text = string.Format(waitingComment, (currentValue > 100) ? 100 : currentValue);
                        this.lblWaittingComent.Refresh();
                        // Runs on the UI thread inside Invoke, so the pending messages are pumped
                        // and the new label text is painted.
                        Application.DoEvents();
                    });

                    // Cancellation is checked once per record. Returning here still runs the
                    // finally block, which restores the buttons.
                    if (backgroundWorker_SaveRecord.CancellationPending)
                    {
                        if (fsSaveRecord != null)
                        {
                            fsSaveRecord.Close();
                            fsSaveRecord = null;
                        }

                        return;
                    }

                    // Data passes send the loop index as the trace number to read. The last pass
                    // sends the number shown on screen instead.
                    if (i != maxcount)
                    {
                        strFaultTraceNo = i.ToString(); ;
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            strFaultTraceNo = numFaultTrace.Text.ToString();             
                        });                  
                    }

                    //发送读取故障走向参数指令  

                    List<byte> SendBuff = new List<byte>();
                    // An empty Modbus address falls back to slave 1. Convert.ToByte throws for
                    // text that is not a number from 0 to 255.
                    string _modbusAdress = mainForm.ModbusAddress;
                    uint dexStart = 0;

                    if (_modbusAdress.Length == 0)
                    {
                        _modbusAdress = Convert.ToString((byte)1);
                    }

                    // Frame layout: slave address, function byte 0x65, the byte 0x02, then two
                    // pairs of (parameter address, value), each as two bytes, and finally the CRC.
                    SendBuff.Add(Convert.ToByte(_modbusAdress));
                    SendBuff.Add(0x65);//Modbus功能码
                    SendBuff.Add(0x02);//要求读取数据量

                    // Each tag is converted to an address, and its first two bytes go into the
                    // frame.
                    byte[] Faulttraceparnum = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(FaultTraceTagNo));
                    byte[] Traceceparnum = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(TraceSampleTag));

                    SendBuff.Add(Faulttraceparnum[0]);//故障走向参数起始地址
                    SendBuff.Add(Faulttraceparnum[1]);

                    // The value goes high byte first. Trace number 5 is sent as 0x00 0x05 and 261
                    // as 0x01 0x05, and the ushort cast wraps values above 65535.
                    SendBuff.Add((byte)((ushort)int.Parse(strFaultTraceNo) >> 8 & 0x0fff));
                    SendBuff.Add((byte)((ushort)int.Parse(strFaultTraceNo) & 0x0fff));

                    SendBuff.Add(Traceceparnum[0]); //采样点数地址
                    SendBuff.Add(Traceceparnum[1]);

                    SendBuff.Add((byte)((ushort)int.Parse(strTraceSample) >> 8 & 0x0fff));
                    SendBuff.Add((byte)((ushort)int.Parse(strTraceSample) & 0x0fff));

                    // The CRC covers every byte from dexStart (0) to the last one added. It is
                    // appended low byte first, then high byte.
                    ushort crc = CommonUtils.CalculateCrc16(SendBuff.ToArray(), dexStart, (uint)(SendBuff.Count - 1), mainForm.Crc16Table);
                    SendBuff.Add((byte)(crc & 0x0fff));
                    SendBuff.Add((byte)(crc >> 8 & 0x0fff));

                    // This selection frame is written without calling WaitingSend first.
                    mainForm.WriteToSerial(SendBuff.ToArray(), 0, SendBuff.Count, "TDX");

                    //读取当前的故障数据 
                    if (i != maxcount)
                    {
                        // Read frame: slave address, function byte 0x64, the count byte (inserted
                        // later at index 2), the three fixed addresses for total, trace number and
                        // sample count, then one address for each valid record and trace
                        // parameter.
                        SendBuff = new List<byte>();
                        SendBuff.Add(Convert.ToByte(_modbusAdress));
                        SendBuff.Add(0x64);//Modbus功能码
                        byte[] number = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(FaultTotalTag));//故障总次数地址
                        SendBuff.Add(number[0]);
                        SendBuff.Add(number[1]);

                        byte[] traceno = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(FaultTraceTagNo)); //故障走向编号地址
                        SendBuff.Add(traceno[0]);
                        SendBuff.Add(traceno[1]);

                        byte[] sample = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(TraceSampleTag));    //采样点数地址  
                        SendBuff.Add(sample[0]);
                        SendBuff.Add(sample[1]);

                        // The count starts at 3 for the three fixed addresses, and each address
                        // added below adds one. For example, two plain record tags, one "105.3x"
                        // row and one trace tag give 3 + 2 + 6 + 1 = 12.
                        int iReadParOnceToT = 3;//1:从机地址，2:功能码,0:数据个数  
                        string strRecordPar = "";

                        //数据个数
                        for (int index = 0; index < grid_Record.Rows.Count; index++)
                        {
                            // If column 9 holds "105.3x" or "105.4x", the row expands into the six
                            // fixed ids listed. Otherwise the tag in column 1 is used when it is
                            // not empty.
                            var queryVal = GetCellText(this.grid_Record[9, index].Value);
                            if (queryVal == "105.3x")
                            {
                                var ids = new string[] { "105.30", "105.31", "105.32", "105.34", "105.35", "105.36" };

                                for (int j = 0; j < ids.Length; j++)
                                {
                                    byte[] Scale = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(ids[j]));
                                    SendBuff.Add(Scale[0]);
                                    SendBuff.Add(Scale[1]);

                                    iReadParOnceToT++;//1:从机地址，2:功能码,0:数据个数
                                }
                            }
                            else if (queryVal == "105.4x")
                            {
                                var ids = new string[] { "105.40", "105.41", "105.42", "105.44", "105.45", "105.46" };

                                for (int j = 0; j < ids.Length; j++)
                                {
                                    byte[] Scale = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(ids[j]));
                                    SendBuff.Add(Scale[0]);
                                    SendBuff.Add(Scale[1]);

                                    iReadParOnceToT++;//1:从机地址，2:功能码,0:数据个数
                                }
                            }
                            else if (GetCellText(this.grid_Record[1, index].Value).Length != 0)
                            {
                                strRecordPar = GetCellText(this.grid_Record[1, index].Value);

                                // Tags that fail ValidatePar add no bytes and do not raise the
                                // count, so the count byte always matches the number of addresses
                                // sent.
                                if (CommonUtils.ValidatePar(strRecordPar))
                                {
                                    byte[] parval = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(strRecordPar));
                                    SendBuff.Add(parval[0]);//故障记录参数地址
                                    SendBuff.Add(parval[1]);

                                    iReadParOnceToT++;//1:从机地址，2:功能码,0:数据个数
                                }
                            }
                        }
                        //故障走向参数个数
                        for (int index = 0; index < this.grid_Trace.Rows.Count; index++)
                        {
                            // Trace-grid tags come after the record-grid tags in the same frame. A
                            // tag that appears in both grids is requested twice.
                            if (GetCellText(this.grid_Trace[1, index].Value).Length != 0)
                            {
                                strRecordPar = GetCellText(this.grid_Trace[1, index].Value);

                                if (CommonUtils.ValidatePar(strRecordPar))
                                {
                                    byte[] parval = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(strRecordPar));
                                    SendBuff.Add(parval[0]);//故障记录参数地址
                                    SendBuff.Add(parval[1]);
                                    iReadParOnceToT++;//1:从机地址，2:功能码,0:数据个数
                                }
                            }
                        }

                        // The count goes in after the slave address and function byte. It is a
                        // single byte, so counts above 255 wrap.
                        SendBuff.Insert(2, (byte)iReadParOnceToT);

                        // The CRC is computed after the insert, so it also covers the count byte.
                        crc = CommonUtils.CalculateCrc16(SendBuff.ToArray(), dexStart, (uint)(SendBuff.Count - 1), mainForm.Crc16Table);
                        SendBuff.Add((byte)(crc & 0x0fff));
                        SendBuff.Add((byte)(crc >> 8 & 0x0fff));

                        // WaitingSend runs before the write and IsWriting is set. If
                        // mainForm.IsSending is still set after the first write, the same frame is
                        // written a second time.
                        CommonUtils.WaitingSend(mainForm);
                        mainForm.IsWriting = true;
                        mainForm.WriteToSerial(SendBuff.ToArray(), 0, SendBuff.Count, "TDX");

                        if (mainForm.IsSending)
                        {
                            mainForm.WriteToSerial(SendBuff.ToArray(), 0, SendBuff.Count, "TDX");
                        }

                        // Creating an empty entry for this address means the indexer used below
                        // cannot throw KeyNotFoundException.
                        if (!allWaveData_List.ContainsKey(_modbusAdress))
                        {
                            allWaveData_List.Add(_modbusAdress, new Dictionary<string, List<double>>());
                        }
                        // A 100 ms pause between sending the read frame and reading
                        // allWaveData_List for this address.
                        Thread.Sleep(100);

                        // Record layout: "<trace tag>=<n>,", then the record-grid fields, ",", the
                        // trace-grid fields, ";", and after that the wave data. When the
                        // dictionary is empty, both SaveRecordData calls write nothing, which
                        // leaves just ",;".
                        AddText(fsSaveRecord, FaultTraceTagNo + "=" + strFaultTraceNo + ",");
                        SaveRecordData(fsSaveRecord, grid_Record, allWaveData_List[_modbusAdress]);
                        AddText(fsSaveRecord, ",");
                        SaveRecordData(fsSaveRecord, grid_Trace, allWaveData_List[_modbusAdress]);
                        AddText(fsSaveRecord, ";");

                        // Clear empties the map for every address, so this record's parameter
                        // values are not read again in the waveform stage that follows.
                        allWaveData_List.Clear();
                        //保存录波数据
                        GetTraceWaveData(fsSaveRecord);
                    }
                }

                // On a normal finish the file is closed here. The finally block then sees null and
                // skips closing it again.
                if (fsSaveRecord != null)
                {
                    fsSaveRecord.Close();
                    fsSaveRecord = null;
                }

                backgroundWorker_SaveRecord.CancelAsync();

            }
            catch (Exception ex)
            {
                // The message is skipped while the form is closing. Invoking onto a closing or
                // disposed form is not possible then.
                if (!isClose)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        MessageBox.Show(this, ex.Message);
                    });
                }
            }
            finally
            {
                // finally also runs after the early return on cancel and after exceptions, so the
                // stream is never left open by this method.
                if (fsSaveRecord != null)
                {
                    fsSaveRecord.Close();
                    fsSaveRecord = null;
                }
                // Re-enables the buttons that button1_Click disabled and hides the progress panel,
                // unless the form is closing.
                if (!isClose)
                {
                    this.Invoke((MethodInvoker)delegate
                    {

                        button_SaveR.Enabled = true;
                        btnCharRecord.Enabled = true;
                        btnUp_fault.Enabled = true;
                        btnDown_fault.Enabled = true;
                        btnRead.Enabled = true;
                        btnSave.Enabled = true;
                        waitingPanel.Visible = false;

                    });
                }
            }
        }




        //保存TimOff参数组
        private void SaveTimeoff(FileStream files, MyDataGrid _dataGrid, Dictionary<string, List<double>> allWaveData, string[] sParNo)
        {
            // For each id in sParNo that has values in allWaveData, writes "id=value", with commas
            // between ids. Missing ids still get their separating comma, so positions stay fixed:
            // if only the first two of six ids have data, the output is "105.30=a,105.31=b,,,,".
            DataRow[] drList = null;
            DataTable table = null;
            double scale = 1;
            double value = 0;
            string scaleTag = "0";
            string type = "0";
            string obj = "";

            DispatchSetCellText instance = SetCellText;

            for (int i = 0; i < sParNo.Length; i++)
            {
                // Reset on every pass, so each id starts from the same scale tag, type and lookup
                // table name.
                scaleTag = "0";
                type = "0";
                obj = "";

                if (allWaveData.Keys.Contains(sParNo[i]))
                {
                    // The scale comes from GetScale with the tag "0", and the value is the last
                    // element of the id's list.
                    CommonUtils.GetScale(scaleTag, ref scale);
                    value = allWaveData[sParNo[i]].Last();

                    if (obj.Length > 0)
                    {
                        // tableList is a shared cache keyed by table name and guarded by
                        // _lockObject. The first use of a name loads that table from the database
                        // and later uses reuse it.
                        lock (_lockObject)
                        {
                            if (!tableList.Keys.Contains(obj))
                            {
                                table =DBUtils.GetTableList(DataBaseConnecteString, obj);
                                tableList.Add(obj, table);
                            }
                        }

                        // Finds the row whose item_no equals the value and writes its name column,
                        // chosen by Language_Lib.sname. If no row matches, the raw number is
                        // written.
                        drList = tableList[obj].Select("item_no = " + value.ToString());

                        if (drList.Length > 0)
                        {
                            AddText(files, sParNo[i] + "=" + drList[0][mainForm.Language_Lib.sname].ToString());
                        }
                        else
                        {
                            AddText(files, sParNo[i] + "=" + value.ToString());
                        }

                    }
                    else
                    {
                        // The value goes through ChangeDataType with the row's type and is then
                        // divided by the scale.
                        CommonUtils.ChangeDataType(type, ref value);
                        AddText(files, sParNo[i] + "=" + (value / scale).ToString());
                    }
                }

                // No comma after the last id, so the caller's own separator follows directly.
                if (i != sParNo.Length - 1)
                {
                    AddText(files, ",");
                }
            }
        }

        //保存记录数据--故障总数，故障次数，故障幅值
        private void SaveRecordData(FileStream files, MyDataGrid _dataGrid, Dictionary<string, List<double>> allWaveData)
        {
            // Writes one "tag=value" field per grid row, joined by commas. Nothing at all is
            // written when allWaveData is empty, which the caller relies on for its ",;" framing.
            string tag = "";
            string scaleTag = "";
            string type = "";
            string obj = "";

            DataRow[] drList = null;
            DataTable table = null;
            double scale = 1;
            double value = 0;

            if (allWaveData.Count == 0)
            {
                return;
            }

            for (int i = 0; i < _dataGrid.RowCount; i++)
            {
                // 第一栏，字序， 第二栏，标签， 第三栏， 标签描述， 第四栏，数值 ， 第五栏 数值描述， 
                //第六栏，修改按钮，第七栏修改按钮描述，第八栏修改参数地址，第九栏修改参数数值，第十行，需要修改数值描述
                if (_dataGrid[4, i].ReadOnly)
                {

                    // Columns used: 13 is the scale tag, 8 the data type, 14 the name of the
                    // lookup table, 1 the parameter tag and 9 the grouped-query marker.
                    scaleTag = GetCellText(_dataGrid[13, i].Value);
                    type = GetCellText(_dataGrid[8, i].Value);
                    obj = this.GetCellText(_dataGrid[14, i].Value);
                    tag = GetCellText(_dataGrid[1, i].Value);

                    // Grouped rows are handed to SaveTimeoff, which writes six comma-separated
                    // fields in place of this row's single field.
                    var queryVal = this.GetCellText(_dataGrid[9, i].Value);

                    if (queryVal == "105.3x")
                    {
                        var ids = new string[] { "105.30", "105.31", "105.32", "105.34", "105.35", "105.36" };
                        SaveTimeoff(files, _dataGrid, allWaveData, ids);
                    }
                    else if (queryVal == "105.4x")
                    {
                        var ids = new string[] { "105.40", "105.41", "105.42", "105.44", "105.45", "105.46" };
                        SaveTimeoff(files, _dataGrid, allWaveData, ids);
                    }
                    else if (allWaveData.Keys.Contains(tag))
                    {
                        // The last value received for the tag is used. With a scale of 10, a last
                        // value of 1500 is written as "tag=150".
                        CommonUtils.GetScale(scaleTag, ref scale);
                        value = allWaveData[tag].Last();

                        DispatchSetCellText instance = SetCellText;

                        // A non-empty lookup table name turns the number into its text name, using
                        // the same cache and lock as SaveTimeoff.
                        if (obj.Length > 0)
                        {
                            lock (_lockObject)
                            {
                                if (!tableList.Keys.Contains(obj))
                                {
                                    table =DBUtils.GetTableList(DataBaseConnecteString, obj);
                                    tableList.Add(obj, table);
                                }
                            }
                            drList = tableList[obj].Select("item_no = " + value.ToString());
                            if (drList.Length > 0)
                            {
                                AddText(files, tag + "=" + drList[0][mainForm.Language_Lib.sname].ToString());
                            }
                            else
                            {
                                AddText(files, tag + "=" + value.ToString());
                            }
                        }
                        else
                        {
                            CommonUtils.ChangeDataType(type, ref value);
                            AddText(files, tag + "=" + (value / scale).ToString());
                        }
                    }
                    else
                    {
                        // A tag with no received values is still written, as "tag=0", so the field
                        // count stays equal to the row count.
                        AddText(files, tag + "=" + 0);
                    }
                }
                else //如果没有选择，则显示0个数
                {
                    // Rows whose column 4 is editable are written as "tag=0" without looking at
                    // the data.
                    tag = GetCellText(_dataGrid[1, i].Value);
                    AddText(files, tag + "=" + 0);
                }

                // Commas go between rows only, never after the last one.
                if (i != _dataGrid.RowCount - 1)
                {
                    AddText(files, ",");
                }
            }
        }

        private static void AddText(FileStream fs, string value)
        {
            // GetBytes returns only the encoded text. The byte-order-mark flag affects
            // GetPreamble, which is never written here.
            byte[] info = new UTF8Encoding(true).GetBytes(value);
            fs.Write(info, 0, info.Length);
        }

        /// <summary>
        /// 保存当前故障录波数据，并转化为离线文件
        /// </summary>
        public void Write(FileStream fs, string sName, string[] _pointWave)
        {
            // Writes "name=" and then the values separated by single spaces, with no trailing
            // space. For name P and values 1, 2, 3 the output is "P=1 2 3".
            AddText(fs, sName + "=");
            for (int i = 0; i < _pointWave.Length - 1; i++)
            {
                AddText(fs, _pointWave[i].ToString() + " ");
            }

            AddText(fs, _pointWave[_pointWave.Length - 1].ToString());
        }

        //保存故障波形
        private void GetTraceWaveData(FileStream files)
        {
            // Builds one read frame for the trace parameters. Then, for each sample index, it
            // writes the index to the drive, sends that read frame and lets GetRefreshWaveData
            // append the values.
            List<byte> SendBuff = new List<byte>();
            SendBuff = new List<byte>();
            uint dexStart = 0;
            string _modbusAdress = mainForm.ModbusAddress;

            if (_modbusAdress.Length == 0)
            {
                _modbusAdress = Convert.ToString((byte)1);
            }

            // Frame layout: slave address, function byte 0x64, the count (inserted at index 2),
            // one two-byte address per distinct trace tag, and the CRC.
            SendBuff.Add(Convert.ToByte(_modbusAdress));
            SendBuff.Add(0x64);//Modbus功能码

            List<string> parTraceList = new List<string>();//走向参数列表
            List<string> parTraceList3 = new List<string>();//走向参数列表

            Dictionary<string, string> parTypeList = new Dictionary<string, string>();
            string strParTrace = "";
            string type = "";

            for (int i = 0; i < grid_Trace.Rows.Count; i++)
            {
                if (GetCellText(grid_Trace[1, i].Value).Length != 0)
                {
                    strParTrace = GetCellText(grid_Trace[1, i].Value);
                    type = this.GetCellText(grid_Trace[8, i].Value);
                    // Duplicate tags are skipped. Without that, parTypeList.Add would throw on the
                    // second copy. parTraceList3 ends up with the same tags and is the list passed
                    // on.
                    if (CommonUtils.ValidatePar(strParTrace) && !parTraceList.Contains(strParTrace))
                    {
                        parTraceList3.Add(strParTrace);
                        parTypeList.Add(strParTrace, type);

                        byte[] parval = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(strParTrace));
                        SendBuff.Add(parval[0]);//故障记录参数地址
                        SendBuff.Add(parval[1]);

                        parTraceList.Add(strParTrace);
                    }
                }
            }
            // The count byte equals the number of distinct valid trace tags, placed after the
            // address and function byte.
            SendBuff.Insert(2, (byte)parTraceList.Count);//1:从机地址，2:功能码,3:数据个数
            
            // The CRC is taken once, since this frame is the same on every pass of the sample
            // loop.
            ushort crc = CommonUtils.CalculateCrc16(SendBuff.ToArray(), dexStart, (uint)(SendBuff.Count - 1), mainForm.Crc16Table);
            SendBuff.Add((byte)(crc & 0x0fff));
            SendBuff.Add((byte)(crc >> 8 & 0x0fff));

            //读取走向数据
            List<byte> SendBuff2 = null;

            int samples = 0;
            // Runs TOTAL_SAMPLES+1 passes, and the last pass uses index TOTAL_SAMPLES-1. If
            // TOTAL_SAMPLES were 4, the indices sent would be 0, 1, 2, 3, 3.
            for (int iloop = 0; iloop <= TOTAL_SAMPLES; iloop++)
            {
                // On cancel or form close the method returns without the closing newline. The
                // caller closes the file.
                if (backgroundWorker_SaveRecord.CancellationPending || isClose)
                {
                    return;
                }

                // Write frame: slave address, function byte 0x06, the address of parameter
                // "105.6", the sample index high byte first, then the CRC.
                SendBuff2 = new List<byte>();

                SendBuff2.Add(Convert.ToByte(_modbusAdress));
                SendBuff2.Add(0x06);//Modbus功能码
                byte[] Adress = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress("105.6"));
                SendBuff2.Add(Adress[0]);//数据地址
                SendBuff2.Add(Adress[1]);
                if (iloop == TOTAL_SAMPLES)
                {
                    samples = TOTAL_SAMPLES - 1;
                }
                else
                {
                    samples = iloop;
                }
                SendBuff2.Add((byte)(samples >> 8 & 0x0fff));
                SendBuff2.Add((byte)(samples & 0x0fff));

                crc = CommonUtils.CalculateCrc16(SendBuff2.ToArray(), dexStart, (uint)(SendBuff2.Count - 1), mainForm.Crc16Table);
                SendBuff2.Add((byte)(crc & 0x0fff));
                SendBuff2.Add((byte)(crc >> 8 & 0x0fff));

                // Order per sample: wait, write the index (again if IsSending is still set), wait,
                // send the read frame, pause 50 ms, resend it if IsSending is set, wait, and only
                // then read and save the values.
                CommonUtils.WaitingSend(mainForm);
                mainForm.WriteToSerial(SendBuff2.ToArray(), 0, SendBuff2.Count, "TDX");

                if (mainForm.IsSending)
                {
                    mainForm.WriteToSerial(SendBuff2.ToArray(), 0, SendBuff2.Count, "TDX");
                }


                CommonUtils.WaitingSend(mainForm);
                mainForm.WriteToSerial(SendBuff.ToArray(), 0, SendBuff.Count, "TDX");

                Thread.Sleep(50);
                if (mainForm.IsSending)
                {
                    mainForm.WriteToSerial(SendBuff.ToArray(), 0, SendBuff.Count, "TDX");
                }

                CommonUtils.WaitingSend(mainForm);
                //更新数据 
                GetRefreshWaveData(files, parTraceList3, parTypeList);

            }

            // The newline ends the current record's line in the file.
            AddText(files, Environment.NewLine);
        }

        private void GetRefreshWaveData(FileStream files, List<string> parTraceList, Dictionary<string, string> parTypeList)
        {
            // The control names are these prefixes plus the grid row number plus one. Row 0 maps
            // to "wave_1", "grp_1", "num_val_1" and so on in tabPage2.
            string prex = "wave_";
            string perGroup = "grp_";

            string prev_num_val = "num_val_";
            string prev_num_min = "num_min_";
            string prev_num_max = "num_max_";
            string prev_lblunit = "lblUnit_";

            string gname = "";
            string gcontent = "";
            string cnum_val = "";
            string cnum_min = "";
            string cnum_max = "";
            string clblunit = "";

            MyNumber num_val = null;
            MyNumber num_min = null;
            MyNumber num_max = null;
            string cScaleTag = "";
            string strScale = "";
            double scale = 0;
            PointPairList pointTraceList = null;
            ZedGraphControl zedTraceGraph = null;
            List<double> floatList = new List<double>();

            DataRow[] drArrPar;
            // X-axis step between samples, so sample j is plotted at j × 0.1.
            double min = 0.1;//默认所有参数的min=0.1
            double value = 0;
            string modbusAdress = mainForm.ModbusAddress;

            if (modbusAdress.Length == 0)
            {
                modbusAdress = Convert.ToString((byte)1);
            }

            string type = "";
            double sValue;

            // Holds the raw values as text, before sign conversion, for up to 101 samples. Write
            // sends these to the file.
            string[] sValuepoint = new string[101];
            try
            {
                for (int i = 0; i < this.grid_Trace.Rows.Count; i++)
                {
                    if (this.GetCellText(grid_Trace[1, i].Value).Length != 0)
                    {
                        cScaleTag = GetCellText(this.grid_Trace[1, i].Value);
                        type = this.GetCellText(this.grid_Trace[8, i].Value);

                        if (CommonUtils.ValidatePar(cScaleTag))
                        {
                            // An empty type column is treated as type "0" for ChangeDataType.
                            if (type.Length == 0)
                            {
                                type = "0";
                            }

                            //数值
                            gname = prex + (i + 1);
                            // Looks up the chart for this row by name among tabPage2's controls.
                            zedTraceGraph = (ZedGraphControl)CommonUtils.GetControl(this.tabPage2.Controls, gname, typeof(ZedGraphControl));
                            floatList = new List<double>();

                            // Only rows whose tag has values stored under the current slave
                            // address are handled. Empty lists are skipped entirely.
                            if (allWaveData_List.Keys.Contains(modbusAdress) && allWaveData_List[modbusAdress].Keys.Contains(cScaleTag))
                            {
                                floatList = allWaveData_List[modbusAdress][cScaleTag];

                                if (floatList.Count == 0)
                                {
                                    continue;
                                }

                                //参数名称
                                gcontent = perGroup + (i + 1);
                                cnum_val = prev_num_val + (i + 1);
                                cnum_min = prev_num_min + (i + 1);
                                cnum_max = prev_num_max + (i + 1);
                                clblunit = prev_lblunit + (i + 1);

                                GroupBox grp = (GroupBox)CommonUtils.GetControl(tabPage2.Controls, gcontent, typeof(GroupBox));
                                num_val = (MyNumber)CommonUtils.GetControl(this.tabPage2.Controls, cnum_val, typeof(MyNumber));
                                num_min = (MyNumber)CommonUtils.GetControl(this.tabPage2.Controls, cnum_min, typeof(MyNumber));
                                num_max = (MyNumber)CommonUtils.GetControl(this.tabPage2.Controls, cnum_max, typeof(MyNumber));
                                System.Windows.Forms.Label lblunit = (System.Windows.Forms.Label)CommonUtils.GetControl(this.tabPage2.Controls, clblunit, typeof(System.Windows.Forms.Label));

                                // Cancel check before the scale lookup and drawing. The stream is
                                // closed here, and the caller's null check on its own field
                                // decides whether it closes it again.
                                if (backgroundWorker_SaveRecord.CancellationPending)
                                {
                                    if (files != null)
                                    {
                                        files.Close();
                                        files = null;
                                    }

                                    return;
                                }

                                // The scale is read from the Scale column of the dtPar_FaultTrace
                                // row whose Par matches the tag, then converted by GetScale.
                                drArrPar = dtPar_FaultTrace.Select("Par='" + cScaleTag + "'");
                                if (drArrPar.Length > 0)
                                {
                                    strScale = drArrPar[0]["Scale"].ToString();
                                }

                                CommonUtils.GetScale(strScale, ref scale);
                                //绘图
                                if (zedTraceGraph != null)
                                {
                                    pointTraceList = new PointPairList();

                                    // Each sample is kept twice: as raw text for the file, and as
                                    // a sign-converted, scaled point for the chart.
                                    for (int j = 0; j < floatList.Count; j++)
                                    {
                                        value = floatList[j];
                                        sValue = floatList[j];

                                        CommonUtils.ChangeDataType(type, ref value);//变为有符号数值
                                        sValuepoint[j] = sValue.ToString();

                                        if (backgroundWorker_SaveRecord.CancellationPending || isClose)
                                        {
                                            if (files != null)
                                            {
                                                files.Close();
                                                files = null;
                                            }

                                            return;
                                        }

                                        // Invoke waits for the UI thread, so j and floatList are
                                        // read before the loop moves on. The number box shows the
                                        // raw value divided by scale, without sign conversion.
                                        MethodInvoker instance = delegate
                                        {
                                            //实时显示数值
                                            num_val.Value = floatList[j] / scale;
                                        };

                                        this.Invoke(instance);

                                        //保存到透明窗体数据
                                        pointTraceList.Add(j * min, value / scale);

                                    }

                                    if (backgroundWorker_SaveRecord.CancellationPending || isClose)
                                    {
                                        if (files != null)
                                        {
                                            files.Close();
                                            files = null;
                                        }

                                        return;
                                    }
                                }
                            }
                            else
                            {
                                if (backgroundWorker_SaveRecord.CancellationPending || isClose)
                                {
                                    if (files != null)
                                    {
                                        files.Close();
                                        files = null;
                                    }

                                    return;
                                }
                            }

                            // Only lists of exactly 101 samples are written, as "tag=v0 v1 …
                            // v100". A "$" follows unless the row is the grid's last.
                            if (floatList.Count == 101)
                            {
                                this.Write(files, cScaleTag, sValuepoint);
                                if (i != this.grid_Trace.Rows.Count - 1)
                                {
                                    AddText(files, "$");
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        //故障近期记录
        private void button1_Click(object sender, EventArgs e)
        {
            // Nothing happens when the total fault count is "0".
            if (this.numTotalFaults.Text.ToString() == "0")
            {
                return;
            }
            // These buttons stay disabled until the finally block of the save worker re-enables
            // them.
            this.btnCharRecord.Enabled = false;
            this.btnUp_fault.Enabled = false;
            this.btnDown_fault.Enabled = false;
            btnRead.Enabled = false;
            this.btnSave.Enabled = false;
            this.waitingPanel.Visible = true;
            this.button_SaveR.Enabled = false;

            // The worker is started only when it is not already running, so a second click cannot
            // start a parallel save.
            if (!this.backgroundWorker_SaveRecord.IsBusy)
            {
                this.backgroundWorker_SaveRecord.RunWorkerAsync();
            }
        }

        //在线/离线切换
        private void rbt_trace_on_OFF_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both radio buttons. Each switch drops loaded offline data,
            // resets the counters and grids, and clears the chart controls.
            bLoadFile = false;
            allWaveData_off_Trace_List.Clear();
            allWaveData_off_List.Clear();
            numTotalFaults.Text = "0";
            numFaultTrace.Text = "0";
            ClearGridData_Sub(grid_Record);
            ClearGridData_Sub(grid_Trace);
            ClearControls();

            // Online mode: CancelAsync only requests a stop from running workers. The shared map
            // is then cleared, and ReadALl's DoWork is called directly on the UI thread with null
            // arguments, not through RunWorkerAsync.
            if (rbt_trace_on.Checked)
            {
                btnOpenFile.Enabled = false;
                btnCharRecord.Enabled = true;
                button_SaveR.Enabled = true;
                btnRead.Enabled = true;
                btnUp_fault.Enabled = true;
                btnDown_fault.Enabled = true;
                btnSave.Enabled = true;
                Application.DoEvents();

                if (backgroundWorker_ReadALl.IsBusy)
                {
                    backgroundWorker_ReadALl.CancelAsync();
                }
                if (backgroundWorker_Trace.IsBusy)
                {
                    backgroundWorker_Trace.CancelAsync();
                }
                if (backgroundWorker_SaveRecord.IsBusy)
                {
                    backgroundWorker_SaveRecord.CancelAsync();
                }

                allWaveData_List.Clear();

                if (!backgroundWorker_ReadALl.IsBusy)
                {
                    numFaultTrace.Text = "0";
                    backgroundWorker_ReadALl_DoWork(null, null);
                }
            }

            // Offline mode: running workers are asked to stop, and only the open-file button stays
            // enabled.
            if (rbt_trace_off.Checked)
            {
                if (backgroundWorker_ReadALl.IsBusy)
                {
                    backgroundWorker_ReadALl.CancelAsync();
                }
                if (backgroundWorker_Trace.IsBusy)
                {
                    backgroundWorker_Trace.CancelAsync();
                }
                if (backgroundWorker_SaveRecord.IsBusy)
                {
                    backgroundWorker_SaveRecord.CancelAsync();
                }

                btnOpenFile.Enabled = true;
                btnCharRecord.Enabled = false;
                button_SaveR.Enabled = false;
                btnRead.Enabled = false;
                btnUp_fault.Enabled = false;
                btnDown_fault.Enabled = false;
                btnSave.Enabled = false;
                Application.DoEvents();
            }

            // Repaints the form so the cleared grids and the new button states show at once.
            this.Refresh();
        }
    }
}
