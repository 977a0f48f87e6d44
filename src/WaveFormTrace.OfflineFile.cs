/*
 * Records live waveform data to a text file and replays recorded files on the ZedGraph chart.
 * ProcessMonitor runs on a background worker while the device is connected. Each pass refreshes
 * the live plot and, in on/off recording mode, writes one sample line and one parameter line,
 * after a header of channel and parameter grid rows. Opening a file parses it on a thread-pool
 * thread into LOffDataList and the two grids. backgroundWorkerOffline_DoWork then replays it by
 * growing iEndNo and calling OneRefreshWaveData, so a file must be parsed before replay starts.
 */
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Properties;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data;
using System.Runtime.InteropServices;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// 录波窗口
    /// </summary>
    public partial class WaveFormTrace : BaseForm
    {
        /// <summary>
        /// Worker body for live monitoring. It does nothing unless this form is the active MDI
        /// child when the worker starts, and every exit path disposes the worker it was given.
        /// </summary>
        private void ProcessMonitor(BackgroundWorker backgroundWorker, DoWorkEventArgs e)
        {
            if (this.mainForm.ActiveMdiChild.Name != this.Name)
            {
                return;
            }
            // Polls every 20 ms until the main form reports a connection. It quits early if the
            // worker is cancelled or the form closed, so the thread does not wait forever.
            while (!this.mainForm.IsConnected)
            {
                Thread.Sleep(20);
                //如果已取消线程，退出循环，避免浪费资源
                if (backgroundWorker.CancellationPending || isClosed)
                {
                    backgroundWorker.Dispose();
                    return;
                }
            }
            if (isClosed)
            {
                backgroundWorker.Dispose();
                return;
            }
            long sib = 0;
            List<double> dataList = null;
            StringBuilder sb = null;
            startTime = DateTime.Now;
            DateTime endTime = DateTime.Now;
            TimeSpan ts = endTime - startTime;

            // Cleared so the first recording pass creates a new file and writes its header.
            output_onOffLine = null;
            if (this.mainForm.IsConnected)
            {
                // Each pass refreshes the live plot and, when recording, appends data. The loop
                // ends only on cancellation, form close, lost connection or a write error.
                while (true)
                {
                    //如果已取消线程，退出循环，避免浪费资源
                    if (backgroundWorker.CancellationPending || isClosed)
                    {
                        // The writer is closed before the stream so buffered text reaches the
                        // file. Both are nulled so later passes treat the file as closed.
                        if (output_onOffLine != null)
                        {
                            output_onOffLine.Close();
                            output_onOffLine = null;
                        }
                        if (fileS_onOffLine != null)
                        {
                            fileS_onOffLine.Close();
                            fileS_onOffLine = null;
                        }
                        backgroundWorker.Dispose();
                        return;
                    }

                    // A dropped connection ends monitoring after a short pause and marks the form
                    // disconnected.
                    if (!this.mainForm.IsConnected)
                    {
                        Thread.Sleep(500);
                        SetConnectStatus(false);
                        backgroundWorker.Dispose();
                        return;
                    }
                    // While another MDI child is active, the loop idles once a second and neither
                    // refreshes nor records.
                    if (this.mainForm.ActiveMdiChild.Name != this.Name)
                        Thread.Sleep(1000);
                    else
                    {
                        // The live chart is redrawn on every active pass, whether or not recording
                        // is on.
                        RefreshWaveData(allWaveData_List);
                        #region 将录到的数据写到离散文件里
                        // Only the on/off recording option writes to disk; in other modes the pass
                        // ends after the refresh.
                        if (rbt_trace_onOff.Checked)
                        {
                            try
                            {
                                //如果已取消线程，退出循环，避免浪费资源
                                if (backgroundWorker.CancellationPending || isClosed)
                                {
                                    if (output_onOffLine != null)
                                    {
                                        output_onOffLine.Close();
                                        output_onOffLine = null;
                                    }
                                    if (fileS_onOffLine != null)
                                    {
                                        fileS_onOffLine.Close();
                                        fileS_onOffLine = null;
                                    }
                                    backgroundWorker.Dispose();
                                    return;
                                }



                                // The header is written only when no file is open: on the first
                                // recording pass, and after the file has been closed for size.
                                if (output_onOffLine == null&&!isClosed)
                                {
                                    string defports = this.mainForm.Com_Use;
                                    // The file name is the port name, an underscore, the local
                                    // time as yyyyMMdd_HHmmss, then _onOffLine.data. The onOffLine
                                    // text is what btnOpen_Click_1 requires when a file is opened
                                    // for replay.
                                    sOnOffFilePath = Application.StartupPath + "\\OffLineData\\WaveTrace\\" + defports + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_onOffLine.data";
                                    // With settings version 2 and a non-empty testmsg, that text
                                    // is put in front of the port name in the file name.
                                    if (Settings.Default.version == 2 && !Settings.Default.testmsg.Equals(""))
                                    {
                                        sOnOffFilePath = Application.StartupPath + "\\OffLineData\\WaveTrace\\" + Settings.Default.testmsg + "_" + defports + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_onOffLine.data";
                                    }

                                    // CreateNew throws if the file already exists, for example
                                    // when two files are started within the same second; the catch
                                    // below then ends monitoring.
                                    fileS_onOffLine = File.Open(sOnOffFilePath, FileMode.CreateNew);
                                    // UTF-8 matches the encoding ParseOffFile reads with.
                                    output_onOffLine = new StreamWriter(fileS_onOffLine, Encoding.UTF8);
                                    StringBuilder sbLine = new StringBuilder();
                                    string ChName = "";
                                    string ChColor = "";
                                    string ChFont = "";
                                    string ChGroupNo = "";
                                    string ChLoad = "";
                                    string ChType = "";
                                    string ChScale = "";
                                    string ChTableNo = "";
                                    string Ch_Min = "";
                                    string Ch_Max = "";
                                    string Par_Name = "";
                                    string Par_Value = "";
                                    string Par_Color = "";
                                    string Par_No = "";
                                    string Par_Show = "";
                                    string Par_Max = "";
                                    string Par_Scale = "";
                                    string Par_Type = "";
                                    string Par_TableNo = "";
                                    string Par_Min = "";
                                    string Par_Unit = "";
                                    string Par_Mode = "";
                                    // Writes one header line per grid1 row with exactly eleven
                                    // comma-separated key=value fields, in the order ParseOffFile
                                    // reads them. A comma or extra '=' inside a cell value makes
                                    // that line unreadable for replay.
                                    for (int i = 0; i < grid1.RowCount; i++)
                                    {
                                        ChName = GetCellText(grid1[0, i].Value);
                                        ChGroupNo = GetCellText(grid1[5, i].Value);
                                        // Colors are stored as HTML strings taken from the back
                                        // colors of columns 3 and 4; ParseOffFile turns them back
                                        // with ColorTranslator.FromHtml.
                                        ChColor = System.Drawing.ColorTranslator.ToHtml(grid1[3, i].Style.BackColor);
                                        ChFont = System.Drawing.ColorTranslator.ToHtml(grid1[4, i].Style.BackColor);
                                        ChLoad = GetCellText(grid1[7, i].Value);
                                        ChType = GetCellText(grid1[9, i].Value);
                                        ChScale = GetCellText(grid1[8, i].Value);
                                        ChTableNo = GetCellText(grid1[10, i].Value);
                                        Ch_Min = GetCellText(grid1[11, i].Value);
                                        Ch_Max = GetCellText(grid1[12, i].Value);

                                        sbLine = new StringBuilder();
                                        // DIV carries the column 11 value and OFFSET the column 12
                                        // value. ParseOffFile reads them back as the channel's min
                                        // and max label text.
                                        sbLine.Append("ChName=CHN_" + i + ",ChPar=" + ChName + ",ChGroupNo=" + ChGroupNo + ",ChCOLOR=" + ChColor + ",ChFONT=" + ChFont + ",ChLOAD=" + ChLoad + ",ChTYPE=" + ChType + ",ChSCALE=" + ChScale + ",TABLENO=" + ChTableNo + ",DIV=" + Ch_Min + ",OFFSET=" + Ch_Max);
                                        if (sbLine.Length > 0)
                                        {

                                            output_onOffLine.WriteLine(sbLine.ToString());
                                            output_onOffLine.Flush();
                                        }

                                    }
                                    // Parameter header lines hold fourteen fields, one for each
                                    // ParGrid column 0 to 13 in column order, so the reader can
                                    // copy field i straight into column i.
                                    for (int i = 0; i < ParGrid.RowCount; i++)
                                    {
                                        ChName = GetCellText(ParGrid[0, i].Value);
                                        Par_Name = GetCellText(ParGrid[1, i].Value);
                                        Par_Value = GetCellText(ParGrid[2, i].Value);
                                        // Column 3 is saved from the cell's back color in HTML
                                        // form. On reading it lands in the cell Value, not in its
                                        // Style.
                                        Par_Color = System.Drawing.ColorTranslator.ToHtml(ParGrid[3, i].Style.BackColor);
                                        Par_No = GetCellText(ParGrid[4, i].Value);
                                        ChGroupNo = GetCellText(ParGrid[5, i].Value);
                                        Par_Show = GetCellText(ParGrid[6, i].Value);
                                        Par_Max = GetCellText(ParGrid[7, i].Value);
                                        Par_Scale = GetCellText(ParGrid[8, i].Value);
                                        Par_Type = GetCellText(ParGrid[9, i].Value);
                                        Par_TableNo = GetCellText(ParGrid[10, i].Value);
                                        Par_Min = GetCellText(ParGrid[11, i].Value);
                                        Par_Unit = GetCellText(ParGrid[12, i].Value);
                                        Par_Mode = GetCellText(ParGrid[13, i].Value);
                                        sbLine = new StringBuilder();
                                        sbLine.Append("CommonPAR=" + ChName + ",NAME=" + Par_Name + ",VALUE=" + Par_Value + ",COLOR=" + Par_Color + ",PARNO=" + Par_No + ",GROUPNO=" + ChGroupNo + ",SHOW=" + Par_Show + ",MAX=" + Par_Max + ",SCALE=" + Par_Scale + ",TYPE=" + Par_Type + ",TABLENO=" + Par_TableNo + ",MIN=" + Par_Min + ",UNIT=" + Par_Unit + ",MODE=" + Par_Mode);
                                        if (sbLine.Length > 0)
                                        {

                                            output_onOffLine.WriteLine(sbLine.ToString());
                                            output_onOffLine.Flush();
                                        }

                                    }
                                }

                                //将波形数据依次写入到离散录波文件里
                                sb = new StringBuilder();
                                // Builds one line for all channels. Each entry is
                                // key=TraceGridTime=sample count=comma-separated values, and
                                // entries are joined by ';'. A channel with no samples writes a
                                // single space as its values, e.g. "A=200=100=1.5,2;B=200=100= ".
                                foreach (KeyValuePair<string, List<double>> waveData in onLineWaveDataList)
                                {
                                    dataList = waveData.Value;
                                    if (dataList.Count > 0)
                                    {
                                        // The grid time and the sample count text are repeated in
                                        // every entry, so replay can restore them from any
                                        // channel's points.
                                        sb.Append(waveData.Key + "=" + TraceGridTime + "=" + numSample.Text.ToString() + "=");
                                        for (int i = 0; i < dataList.Count; i++)
                                        {
                                            sb.Append(dataList[i].ToString() + ",");
                                        }
                                        // Drops the trailing comma after the last value.
                                        sb.Remove(sb.Length - 1, 1);
                                        sb.Append(";");
                                    }
                                    else
                                    {
                                        sb.Append(waveData.Key + "=" + TraceGridTime + "=" + numSample.Text.ToString() + "=");

                                        sb.Append(" ;");
                                    }
                                }

                                //将数据写入到文件
                                if (sb.Length > 0)
                                {
                                    kk++;
                                    // Drops the ';' after the last entry so the line does not end
                                    // in an empty entry. kk counts the sample lines written.
                                    sb.Remove(sb.Length - 1, 1);

                                    output_onOffLine.WriteLine(sb.ToString());
                                    output_onOffLine.Flush();
                                }
                                // An empty Modbus address falls back to "1" when parameter values
                                // are looked up.
                                string devAddr = this.mainForm.ModbusAddress;

                                if (devAddr.Length == 0)
                                    devAddr = Convert.ToString((byte)1);

                                string sValue = "";
                                string parName = "";
                                sb = new StringBuilder();
                                // Writes one parameter line: Par1..ParN in ParGrid row order with
                                // the latest value of each, joined by ';' with none after the
                                // last. A parameter without data gets a single space, e.g.
                                // "Par1=12.5;Par2= ;Par3=7". ParseOffFile recognises this line by
                                // the text Par1.
                                for (int i = 0; i < ParGrid.Rows.Count; i++)
                                {
                                    parName = GetCellText(ParGrid[0, i].Value);
                                    if (AllWaveData_List.Keys.Contains(devAddr) && AllWaveData_List[devAddr].Keys.Contains(parName))
                                    {
                                        // Only the most recent value of each parameter is stored
                                        // per pass, so the file holds one value per parameter for
                                        // each sample line.
                                        sValue = allWaveData_List[devAddr][parName].Last().ToString();
                                        string sPar = "Par" + (i + 1).ToString();
                                        sb.Append(sPar + "=" + sValue);
                                        if (i < ParGrid.Rows.Count - 1)
                                            sb.Append(";");
                                    }
                                    else
                                    {
                                        string sPar = "Par" + (i + 1).ToString();
                                        sb.Append(sPar + "=" + " ");
                                        if (i < ParGrid.Rows.Count - 1)
                                            sb.Append(";");
                                    }


                                }

                                //将数据写入到文件
                                if (sb.Length > 0)
                                {
                                    // pp counts the parameter lines written.
                                    pp++;
                                    output_onOffLine.WriteLine(sb.ToString());
                                    output_onOffLine.Flush();
                                }

                                // When sib exceeds offLineFileSize the file is closed and both
                                // fields are nulled, so the next pass starts a new file with its
                                // own header.
                                if (sib > offLineFileSize)
                                {
                                    fileS_onOffLine.Close();
                                    fileS_onOffLine = null;
                                    output_onOffLine = null;

                                }
                            }
                            catch (Exception)
                            {
                                // Any failure while writing ends monitoring. The form is marked
                                // disconnected unless it is closing, and the file is closed so the
                                // lines already flushed stay readable.
                                if (!isClosed)
                                {
                                    SetConnectStatus(false);
                                }

                                if (output_onOffLine != null)
                                {
                                    output_onOffLine.Close();
                                    output_onOffLine = null;
                                }
                                if (fileS_onOffLine != null)
                                {
                                    fileS_onOffLine.Close();
                                    fileS_onOffLine = null;
                                }

                                backgroundWorker.Dispose();
                                return;
                            }

                        }
                        #endregion
                    }


                }


            }
            // Reached when the connection dropped between the wait loop and the check above.
            Thread.Sleep(500);
            SetConnectStatus(false);
            backgroundWorker.Dispose();
        }

        #region 离线录波回放最终方法
        /// <summary>
        /// 打开电脑硬盘上的任何一个目录下的录波文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click_1(object sender, EventArgs e)
        {
            // The file group stays disabled until GetOffFile finishes parsing on the pool thread,
            // or until an early exit below re-enables it.
            this.grp_FileInfo.Enabled = false;
            wave1.GraphPane.CurveList.Clear();
            this.wave1.Refresh();

            try
            {
                openFileDialog1.InitialDirectory = this.mainForm.WaveFilePath;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Opening and closing at once checks that the file exists and can be opened. A
                    // failure throws into the catch, which re-enables the group.
                    FileStream fs = File.Open(openFileDialog1.FileName, FileMode.Open);

                    fs.Close();


                    // Only files whose path contains onOffLine, the marker ProcessMonitor puts in
                    // its file names, are accepted.
                    if (!openFileDialog1.FileName.Contains("onOffLine"))
                    {
                        MessageBoxUtils.ShowErrMsg("UE10034");
                        grp_FileInfo.Enabled = true;
                        return;
                    }
                    // The text box is set through BeginInvoke, so it updates after this handler
                    // returns.
                    MethodInvoker invoker = new MethodInvoker(() => this.txtSaveFile.Text = openFileDialog1.FileName);
                    this.BeginInvoke(invoker);
                    int fileNameLength = openFileDialog1.SafeFileName.Length;
                    int fullFileNameLength = openFileDialog1.FileName.Length;
                    // Keeps the folder with its trailing separator for the next dialog. For
                    // "C:\data\a_onOffLine.data" (24 characters) minus "a_onOffLine.data" (16),
                    // Remove(8) stores "C:\data\".
                    this.mainForm.WaveFilePath = openFileDialog1.FileName.Remove(fullFileNameLength - fileNameLength);

                }
                else
                {
                    this.grp_FileInfo.Enabled = true;
                    return;
                }

                // Parsing runs on a thread-pool thread so the form stays responsive while the file
                // is read.
                WaitCallback wc = new WaitCallback(GetOffFile);

                ThreadPool.QueueUserWorkItem(wc);
            }
            catch (Exception)
            {
                this.grp_FileInfo.Enabled = true;
            }

        }

        /// <summary>
        /// Thread-pool callback. It parses the chosen file into LOffDataList, reports success or
        /// failure in a message box, then re-enables the file group on the UI thread.
        /// </summary>
        private void GetOffFile(Object obj)
        {
            bool bSuccess = ParseOffFile(openFileDialog1.FileName, ref LOffDataList);

            if (bSuccess)
            {
                MessageBoxUtils.ShowInfoId("UI10003");
            }
            else
            {
                MessageBoxUtils.ShowInfoId("UI10006");
            }
            BeginInvoke(new MethodInvoker(delegate
            {
                this.grp_FileInfo.Enabled = true;
            }));
        }

        /// <summary>
        /// 解析读取的录波文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="inoffDataList"></param>
        /// <returns></returns>
        private bool ParseOffFile(string fileName, ref List<string[]>[] inoffDataList)
        {
            /** 文件数据格式

            ChName=CHN_0,ChPar=50 超频保护,ChGroupNo=I/O 状态量,ChCOLOR= #99CC33,ChFONT= #000000,ChLOAD=1,
            ChTYPE=1,ChSCALE=0,TABLENO=74,DIV=-10,OFFSET=0;
            ChName=CHN_1,ChPar=5 开关动合分/合闸,ChGroupNo=I/O 状态量,ChCOLOR= #FFCC00,ChFONT= #000000,ChLOAD=1,
            ChTYPE=1,ChSCALE=0,TABLENO=72,DIV=-10,OFFSET=0;
            ChName=CHN_2,ChPar=6 开关动断分/合闸,ChGroupNo=I/O 状态量,ChCOLOR= #99CCFF,ChFONT= #000000,ChLOAD=1,
            ChTYPE=1,ChSCALE=0,TABLENO=76,DIV=-10,OFFSET=0;
            ChName=,ChPar=<null>,ChGroupNo=<null>,ChCOLOR= #FFFFFF,ChFONT= #000000,ChLOAD=0,
            ChTYPE=0,ChSCALE=0,TABLENO=999,DIV=0.1,OFFSET=0.001;
            ChName=,ChPar=<null>,ChGroupNo=<null>,ChCOLOR= #FFFFFF,ChFONT= #000000,ChLOAD=0,
            ChTYPE=0,ChSCALE=0,TABLENO=999,DIV=0.1,OFFSET=0.001;
            ChName=,ChPar=<null>,ChGroupNo=<null>,ChCOLOR= #FFFFFF,ChFONT= #000000,ChLOAD=0,
            ChTYPE=0,ChSCALE=0,TABLENO=999,DIV=0.1,OFFSET=0.001;
             * 
             * Parameter:
             *        fileName:文件名
            */

            for (int i = 0; i < inoffDataList.Length; i++)
            {
                // Every list is replaced first, so a failed or partial parse never mixes with an
                // earlier file's data. Indexes below MaxChannelCount hold channels, and those from
                // MaxChannelCount on hold parameters.
                inoffDataList[i] = new List<string[]>();
            }
            // Counts the channel header lines read. It also sets how many ';' entries are read
            // from each sample line.
            int nCurrentValidChn = 0; //表示当前文件里录到的通道数
            // Holds the min/max label text for up to eight channels, matching label_ch1 to
            // label_ch8.
            string[] sLable = new string[8];


            //打开文件
            if (fileName.Length == 0)
            {
                MessageBoxUtils.ShowErrMsg("UE10017");
                return false;
            }
            FileStream fs = null;
            try
            {
                fs = File.Open(fileName, FileMode.Open);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            // Read as UTF-8, the encoding ProcessMonitor writes with.
            StreamReader sr = new StreamReader(fs, Encoding.UTF8);


            //读取通道数据
            string dataStr = sr.ReadLine();

            // First section: lines containing ChName are channel headers. The first line without
            // it ends the section and stays in dataStr for the next stage.
            while (dataStr != null)
            {
                if (!dataStr.Contains("ChName"))
                    break;

                string[] c = dataStr.Split(',');

                // A header must split into exactly eleven fields. Any other count, for example a
                // channel name containing a comma, fails the whole parse.
                if (c == null || c.Length == 0 || c.Length != 11)
                {
                    sr.Close();
                    return false;
                }
                //拆分通道号：CHN_0 当前取序号0
                string[] cChName = c[0].Split('=');
                // The first field must be a single name=value pair. Its value is used only for
                // this check; grid rows are filled in line order.
                if (cChName == null || cChName.Length == 0 || cChName.Length != 2)
                {
                    sr.Close();
                    return false;
                }

                nCurrentValidChn++;



                //拆分通道名称:同时进行转换
                string[] cChPar = c[1].Split('=');
                if (cChPar == null || cChPar.Length == 0 || cChPar.Length != 2)
                {
                    sr.Close();
                    return false;
                }

                //拆分通道颜色
                string[] cChCOLOR = c[3].Split('=');
                if (cChCOLOR == null || cChCOLOR.Length == 0 || cChCOLOR.Length != 2)
                {
                    sr.Close();
                    return false;
                }

                //拆分字体颜色
                string[] cChFONT = c[4].Split('=');
                if (cChFONT == null || cChFONT.Length == 0 || cChFONT.Length != 2)
                {
                    sr.Close();
                    return false;
                }

                //拆分通道负载量
                string[] cChLOAD = c[5].Split('=');
                if (cChLOAD == null || cChLOAD.Length == 0 || cChLOAD.Length != 2)
                {
                    sr.Close();
                    return false;
                }

                //拆分通道类型
                string[] cChTYPE = c[6].Split('=');
                if (cChTYPE == null || cChTYPE.Length == 0 || cChTYPE.Length != 2)
                {
                    sr.Close();
                    return false;
                }

                //拆分比例尺
                string[] cChSCALE = c[7].Split('=');
                if (cChSCALE == null || cChSCALE.Length == 0 || cChSCALE.Length != 2)
                {
                    sr.Close();
                    return false;
                }



                //拆分分组序号
                string[] cTABLENO = c[8].Split('=');
                if (cTABLENO == null || cTABLENO.Length == 0 || cTABLENO.Length != 2)
                {
                    sr.Close();
                    return false;
                }

                //拆分分组名称
                string[] cChGroupNo = c[2].Split('=');
                if (cChGroupNo == null || cChGroupNo.Length == 0 || cChGroupNo.Length != 2)
                {
                    sr.Close();
                    return false;
                }

                //拆分MIN
                string[] cChMin = c[9].Split('=');
                if (cChMin == null || cChMin.Length == 0 || cChMin.Length != 2)
                {
                    sr.Close();
                    return false;
                }

                //拆分MAX
                string[] cChMax = c[10].Split('=');
                if (cChMax == null || cChMax.Length == 0 || cChMax.Length != 2)
                {
                    sr.Close();
                    return false;
                }
                // For DIV=-10 and OFFSET=0 the label reads "-10/0".
                sLable[nCurrentValidChn - 1] = cChMin[1] + "/" + cChMax[1];
                //添加到DataGrid
                grid1[0, nCurrentValidChn - 1].Value = cChPar[1];
                grid1[5, nCurrentValidChn - 1].Value = cChGroupNo[1];
                grid1[3, nCurrentValidChn - 1].Style.BackColor = ColorTranslator.FromHtml(cChCOLOR[1]);
                grid1[4, nCurrentValidChn - 1].Style.BackColor = ColorTranslator.FromHtml(cChFONT[1]);


                grid1[1, nCurrentValidChn - 1].Style.BackColor = ColorTranslator.FromHtml(cChCOLOR[1]);
                grid1[1, nCurrentValidChn - 1].Style.ForeColor = ColorTranslator.FromHtml(cChFONT[1]);
                grid1[2, nCurrentValidChn - 1].Style.BackColor = ColorTranslator.FromHtml(cChCOLOR[1]);
                grid1[2, nCurrentValidChn - 1].Style.ForeColor = ColorTranslator.FromHtml(cChFONT[1]);

                grid1[7, nCurrentValidChn - 1].Value = cChLOAD[1];
                grid1[9, nCurrentValidChn - 1].Value = cChTYPE[1];
                grid1[8, nCurrentValidChn - 1].Value = cChSCALE[1];
                grid1[10, nCurrentValidChn - 1].Value = cTABLENO[1];

                // Loads the table named by TABLENO and finds the row whose item_no equals the LOAD
                // value. No match fails the parse; otherwise column 1 shows "[item] name", using
                // the current language's name column.
                DataTable dt = DBUtils.GetTableList(DataBaseConnecteString, cTABLENO[1]);

                string itemNo = cChLOAD[1];
                // LOAD goes into the filter text as it stands, so it must be a value
                // DataTable.Select can compare with item_no.
                DataRow[] rows = dt.Select("item_no = " + itemNo);
                if (rows.Length == 0)
                {
                    sr.Close();
                    return false;
                }
                string parLable = "[" + itemNo + "] " + rows[0][mainForm.Language_Lib.sname].ToString();
                grid1[1, nCurrentValidChn - 1].Value = parLable;

                //继续下一行数据
                dataStr = sr.ReadLine();
            }
            // The channel labels are set on the UI thread. Labels for channels the file lacks get
            // null, which shows as empty text.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                this.label_ch1.Text = sLable[0];
                this.label_ch2.Text = sLable[1];
                this.label_ch3.Text = sLable[2];
                this.label_ch4.Text = sLable[3];
                this.label_ch5.Text = sLable[4];
                this.label_ch6.Text = sLable[5];
                this.label_ch7.Text = sLable[6];
                this.label_ch8.Text = sLable[7];

            }));

            //获取参数信息
            int gridName = 0;

            // Second section: each CommonPAR line fills the next ParGrid row, with field i going
            // to column i.
            while (dataStr != null)
            {
                if (dataStr.Contains("CommonPAR"))
                {
                    string[] contents = dataStr.Split(',');

                    for (int i = 0; i < contents.Length; i++)
                    {
                        string[] c = contents[i].Split('=');

                        // Every field must contain exactly one '='; otherwise the parse fails.
                        if (c == null || c.Length == 0 || c.Length != 2)
                        {
                            sr.Close();
                            return false;
                        }

                        //拆分名称
                        if (i == 6)
                        {
                            // Column 6 is set to "1" instead of the saved SHOW value, so every
                            // loaded parameter starts visible.
                            ParGrid[i, gridName].Value = "1";
                        }
                        else
                        {
                            ParGrid[i, gridName].Value = c[1];
                        }
                    }
                    dataStr = sr.ReadLine();
                    gridName++;
                }
                else
                {
                    break;
                }
            }

            // Third section: sample lines, each optionally followed by one parameter line,
            // repeated until the file ends.
            string[] Dc = null;
            while (dataStr != null)
            {
                // Reset for each line, so a Par1 line that does not follow a sample line adds no
                // rows.
                int eachDataCount = 0;
                // A line counts as sample data only if it contains the text CHN_1.
                if (dataStr.Contains("CHN_1"))
                {
                    Dc = dataStr.Split(';');
                    if (Dc == null || Dc.Length == 0)
                    {
                        return false;
                    }
                    string value = "";
                    // Reads the first nCurrentValidChn ';' entries. An entry must split into
                    // exactly four '=' parts (key, grid time, sample count, values), or that
                    // channel gets nothing from this line.
                    for (int j = 0; j < nCurrentValidChn; j++)
                    {
                        //分割一个波形特征
                        value = Dc[j];
                        string[] str = value.Split('=');
                        if (str.Length == 4)
                        {
                            string[] strData = str[3].Split(',');
                            // The first channel's value count sets how many points every channel
                            // gets from this line, which keeps all channel lists the same length.
                            if (j == 0)
                                eachDataCount = strData.Length;
                            for (int k = 0; k < eachDataCount; k++)
                            {
                                string[] singleData;
                                // A channel whose count differs, such as the single-space
                                // placeholder for no data, gets that many " " placeholders, which
                                // the plot skips.
                                if (strData.Length != eachDataCount)
                                {
                                    singleData = new string[] { str[1], str[2], " " };
                                }
                                else
                                {
                                    singleData = new string[] { str[1], str[2], strData[k] };
                                }
                                // Each stored point is {grid time, sample count, value}.
                                // OneRefreshWaveData reads the first two from the newest point.
                                inoffDataList[j].Add(singleData); //存放进对应的通道
                            }
                        }
                    }
                }
                // A file that ends right after a sample line returns success here.
                dataStr = sr.ReadLine();
                if (dataStr == null)
                {
                    sr.Close();
                    return true;
                }
                // The parameter line after a sample line repeats each parameter's value once per
                // channel point, so list MaxChannelCount + k lines up index for index with the
                // channels. With 100 points and "Par1=5;Par2= ", Par1 gets 100 copies of "5" and
                // Par2 gets 100 copies of " ".
                if (dataStr.Contains("Par1"))
                {
                    string[] parContents = dataStr.Split(';');

                    for (int k = 0; k < parContents.Length; k++)
                    {
                        string[] par = parContents[k].Split('=');
                        for (int j = 0; j < eachDataCount; j++)
                        {
                            // A part that is not a single name=value pair stores "0" instead.
                            if (par.Length != 2)
                            {
                                string[] singleData = new string[] { "", "", "0" };

                                inoffDataList[MaxChannelCount + k].Add(singleData);
                            }
                            else
                            {
                                string[] singleData = new string[] { "", "", par[1] };

                                inoffDataList[MaxChannelCount + k].Add(singleData);
                            }
                        }
                    }
                    // The next line is read after the parameter line, so the loop resumes with the
                    // following sample line.
                    dataStr = sr.ReadLine();
                }

            }
            if (sr != null)
                sr.Close();
            return true;
        }

        /// <summary>
        /// Switches the editing controls on or off on the UI thread. pnlFooter always takes the
        /// opposite state, and btnConnect stays disabled while the offline option is checked.
        /// </summary>
        private void SetControlEnable(bool bEnRun)
        {
            this.BeginInvoke(new MethodInvoker(delegate
            {
                if (rbt_trace_off.Checked)
                {
                    btnConnect.Enabled = false;
                }
                else
                {
                    btnConnect.Enabled = bEnRun;
                }
                btnEdit1.Enabled = bEnRun;
                btn_EditPar.Enabled = bEnRun;
                //比例编辑
                numChannelCount.Enabled = bEnRun;
                btn_S_Up.Enabled = bEnRun;
                btn_S_Down.Enabled = bEnRun;
                btn_SEC_Up.Enabled = bEnRun;
                btn_SEC_Down.Enabled = bEnRun;
                btnSubmit.Enabled = bEnRun;
                pnlFooter.Enabled = !bEnRun;
                btnOpenFile.Enabled = bEnRun;
            }
));
        }

        /// <summary>
        /// 刷新一次收到的数据
        /// </summary>
        private void OneRefreshWaveData()
        {
            // Draws the replay window ending at point iEndNo - 1: one curve per channel, then one
            // per parameter, each running back from x = 0 to the x-axis minimum.
            Color crvColor;
            double scaleUnit = 0;
            string lineLabel = "";
            double startTimeUnit = 0;
            PointPairList list;
            GraphPane myPan = null;
            myPan = wave1.GraphPane;

            #region 刷新数据的一些计算
            // With no points to show, the chart is cleared and the position button is returned to
            // its start.
            if (iEndNo == 0)
            {
                this.Invoke(new MethodInvoker(() => ClearWaveData()));
                btn_replayer.Location = new System.Drawing.Point(btn_Replatyer_init_x, btn_replayer.Location.Y);
                return;
            }
            int j = 0;
            //gridName为当前曲线所在的表格，j为该表格中的行号
            for (int curveIndex = 0; curveIndex < (MaxChannelCount + ParCount); curveIndex++)
            {
                DataGridView gridName = grid1;
                if (curveIndex < MaxChannelCount)
                {
                    j = curveIndex;
                    // All channels share the vertical unit typed in num_1.
                    GridUnit[j] = double.Parse(num_1.Text.ToString());
                }
                else
                {
                    j = curveIndex - MaxChannelCount;
                    gridName = ParGrid;
                    // Parameters stop at the first ParGrid row with an empty MAX cell; later rows
                    // get no curve.
                    if (GetCellText(gridName[7, j].Value).Length == 0) break;
                    Double myMax = double.Parse(gridName[7, j].Value.ToString());
                    Double myMin = double.Parse(gridName[11, j].Value.ToString());
                    // A parameter's unit is a fifth of its larger bound by magnitude: MAX 100 and
                    // MIN -50 give 20.
                    if (Math.Abs(myMax) >= Math.Abs(myMin))
                    {
                        GridUnit[j + MaxChannelCount] = Math.Abs(myMax / 5);
                    }
                    else
                    {
                        GridUnit[j + MaxChannelCount] = Math.Abs(myMin / 5);
                    }
                }
                startTimeUnit = 0;
                #endregion
                // The first curve index without data ends the loop, so no curves after it are
                // drawn.
                if (LOffDataList[curveIndex].Count == 0)
                { //没有录到波形
                    break;
                }
                // Cancellation is also checked per curve, so a stop request does not wait for the
                // whole frame.
                if (backgroundWorkerOffline.CancellationPending)
                {
                    if (isClosed)
                    {
                        return;
                    }

                    if (rbt_trace_onOff.Checked || rbt_trace_on.Checked)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            ClearWaveData();
                            btn_replayer.Location = new System.Drawing.Point(btn_Replatyer_init_x, btn_replayer.Location.Y);
                        }));
                    }

                    SetControlEnable(true);
                    return;
                }
                #region 单条折线数据计算处理
                List<string[]> SCurrentData = new List<string[]>();
                if (curveIndex < MaxChannelCount)
                {
                    SCurrentData = LOffDataList[curveIndex];
                }
                else
                {
                    SCurrentData = LOffDataList[j + MaxChannelCount];
                }

                // Grid time and sample count come from curve 0's newest point. Every curve reuses
                // them, because scaleUnit is set only here.
                if (curveIndex == 0)
                {
                    int currentGridTime = int.Parse(SCurrentData[iEndNo - 1][0]);
                    this.Invoke(new MethodInvoker(delegate
                    {
                        // At 5000 or more the value is shown divided by 10000 with the seconds
                        // unit; below that it is divided by 10 with the milliseconds unit. So
                        // 20000 shows 2 and 1200 shows 120.
                        if (currentGridTime >= 5000)
                        {
                            numSEC.Text = (currentGridTime / 10.0 / 1000.0).ToString();
                            lblSECUnit.Text = mainForm.Language_Lib.sSunit;
                        }
                        else
                        {
                            numSEC.Text = (currentGridTime / 10.0).ToString();
                            lblSECUnit.Text = mainForm.Language_Lib.smSunit;
                        }
                        numSample.Text = SCurrentData[iEndNo - 1][1];
                        int snum = int.Parse(SCurrentData[iEndNo - 1][1]);
                        // Invoke waits for the delegate, so scaleUnit is set before the loop below
                        // uses it. For example, 100 samples give an x step of 0.01.
                        scaleUnit = 1 / ((double)snum);
                        numSEC.Refresh();
                        lblSECUnit.Refresh();
                        numSample.Refresh();
                    }));

                }
                list = new PointPairList();

                // Walks from the newest point backwards, with x going 0, -0.01, -0.02 and so on
                // until it passes the axis minimum. With the -10 minimum and 100 samples, that is
                // about 1000 points.
                for (int i = iEndNo - 1; i >= 0; i--)
                {

                    if (startTimeUnit < myPan.XAxis.Scale.Min)
                    {
                        break;
                    }
                    Double y = 0.0;
                    //SCurrentData中的数据，换到从后面读取
                    if (SCurrentData[i][2] != " ")
                    {
                        if (curveIndex < MaxChannelCount)
                        {
                            y = Double.Parse(SCurrentData[i][2]);
                            CommonUtils.ChangeDataType("0", ref y);
                            //翻转后的文件里和ZedGraph的y轴正方向迎合了，这里不用再翻转一次了
                            list.Add(startTimeUnit, ZoomYScale(y, GridUnit[curveIndex]));
                        }
                        else
                        {
                            // Parameter values go through GetParValue with their row and then
                            // ZoomYScaleCommon; channel values go through ChangeDataType and
                            // ZoomYScale.
                            y = GetParValue(SCurrentData[i][2], j);
                            list.Add(startTimeUnit, ZoomYScaleCommon(y, GridUnit[curveIndex]));
                        }
                    }
                    startTimeUnit -= scaleUnit;

                }


                lineLabel = gridName[1, j].Value.ToString();
                crvColor = gridName[3, j].Style.BackColor;
                // A curve is added the first time its index is reached; after that only its
                // points, width and fill are replaced, so curve order matches curveIndex.
                if (myPan.CurveList.Count == curveIndex)
                {
                    LineItem curve = myPan.AddCurve(IsShowLable ? lineLabel : "", list, crvColor, SymbolType.Default);

                    curve.Line.Width = this.chartLineWidth;
                    curve.Symbol.Fill = new Fill(crvColor);
                    curve.Symbol.Size = 1;
                    curve.Label.FontSpec = new FontSpec();
                    curve.Label.FontSpec.Size = 6;
                }
                else
                {
                    myPan.CurveList[curveIndex].Points = list;
                    (myPan.CurveList[curveIndex] as LineItem).Line.Width = this.chartLineWidth;
                    (myPan.CurveList[curveIndex] as LineItem).Symbol.Fill = new Fill(crvColor);
                }

                if (isClosed)
                {
                    return;
                }


                if (curveIndex < myPan.CurveList.Count && myPan.CurveList.Count > 0)
                {
                    DataGridViewCheckBoxCell cell = gridName[6, j] as DataGridViewCheckBoxCell;
                    bool value = Convert.ToBoolean(cell.EditingCellFormattedValue);

                    // Column 6 text "0" hides the curve. A selected checkbox cell uses its pending
                    // edit value instead, so a click takes effect before the edit commits.
                    if (GetCellText(gridName[6, j].Value) == "0")
                    {
                        myPan.CurveList[curveIndex].IsVisible = false;
                    }
                    else
                    {
                        myPan.CurveList[curveIndex].IsVisible = true;
                    }
                    if (gridName[6, j].Selected)
                    {
                        myPan.CurveList[curveIndex].IsVisible = value;
                    }
                }
                if (isClosed)
                {
                    return;
                }
            }

            // The chart is redrawn once, after all curves are updated.
            this.Invoke(new DispatchRefresh(ZedRefresh), new object[] { wave1 });

            //单个曲线刷新数据代码结束

            //播放位置
            if (!isMove && !isClosed)
            {
                // Moves the position button unless isMove is set: x = iEndNo * (panel width -
                // button width) / total points + start x. For 500 of 1000 points on a 400-wide
                // panel with a 20-wide button, that is 190 past the start; multiplying first keeps
                // integer division from rounding to zero.
                MethodInvoker method3 = new MethodInvoker(() =>
                {
                    int xNext = iEndNo * ((pnl_scroll.Size.Width) - btn_replayer.Size.Width) / LOffDataList[0].Count + btn_Replatyer_init_x;
                    btn_replayer.Location = new System.Drawing.Point(xNext, btn_replayer.Location.Y);
                    btn_replayer.Refresh();
                });
                this.BeginInvoke(method3);

            }
            #endregion
        }

        /// <summary>
        /// Replay worker. It resets the chart and position, fixes the x axis to [-10, 0], then
        /// shows 10 more points per step until the last point is shown or the worker is cancelled.
        /// </summary>
        private void backgroundWorkerOffline_DoWork(object sender, DoWorkEventArgs e)
        {
            ZedGraphControl wav = this.wave1;
            int iSpeed = 10;//比例尺

            this.Invoke(new MethodInvoker(delegate
            {
                this.btn_replayer.Location = new Point(btn_Replatyer_init_x, btn_replayer.Location.Y);

                this.wave1.GraphPane.CurveList.Clear();
                this.btnOpenFile.Enabled = false;
            }));
            this.iEndNo = 0;
            this.isMove = false;

            int i = 0;
            wav.GraphPane.XAxis.Scale.IsVisible = true;
            wav.GraphPane.XAxis.Scale.Min = -10;
            wav.GraphPane.XAxis.Scale.Max = 0;
            // iEndNo starts at 10, or at the point count if the file is shorter. An empty file
            // gives 0, which clears the chart and ends the loop on its first pass.
            this.iEndNo += iSpeed;
            if (LOffDataList[0].Count < this.iEndNo)//超过文件数组结尾修正
            {
                this.iEndNo = LOffDataList[0].Count;
            }

            while (true)
            {
                // On cancellation the chart is cleared only when a live trace option is checked,
                // so in offline mode the last frame stays on screen.
                if (backgroundWorkerOffline.CancellationPending)
                {
                    if (isClosed)
                    {
                        return;
                    }

                    if (rbt_trace_onOff.Checked || rbt_trace_on.Checked)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            ClearWaveData();
                            btn_replayer.Location = new System.Drawing.Point(btn_Replatyer_init_x, btn_replayer.Location.Y);
                        }));
                    }

                    SetControlEnable(true);
                    return;
                }



                // Controls are disabled on every pass and re-enabled on cancel or finish.
                SetControlEnable(false);
                #region 鼠标没有移动：刷新界面
                // While paused, iEndNo stays unchanged and the loop only waits.
                if (IsPause)
                {
                    System.Threading.Thread.Sleep(50);
                }
                else
                {
                    OneRefreshWaveData();
                    // delay is always empty here, so every step waits 50 ms.
                    string delay = "";
                    if (delay.Length == 0)
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(int.Parse(delay));
                    }

                    // The exit test is equality, which the clamp below makes reachable. With 25
                    // points iEndNo goes 10, 20, 25, and the loop stops after drawing 25.
                    if (this.iEndNo == LOffDataList[0].Count)
                    {//如果是录波数据的最后一位则退出界面循环  初始值为0
                        break;
                    }
                    i++;
                    this.iEndNo += iSpeed;

                    if (this.iEndNo > LOffDataList[0].Count)//超过文件数组结尾修正
                    {
                        this.iEndNo = LOffDataList[0].Count;
                    }
                }


                #endregion

            }
            SetControlEnable(true);

        }
        /// <summary>
        ///  判断是否是专用的uint类型的32个开关量
        /// </summary>
        /// <param name="TableNo"></param>
        /// <returns></returns>
        private bool PanduaninClasses(string TableNo)
        {
            // Returns true when TableNo is an integer matching at least one switch_para row;
            // non-numeric text returns false without a query. The number is parsed first, so only
            // its integer form goes into the SQL text.
            int switchIndex;
            if (!int.TryParse(TableNo, out switchIndex))
            {
                return false;
            }
            string sql = "SELECT * FROM switch_para where switch_index =" + switchIndex + "";
            DataTable dt = DBUtils.GetTablesBySql(DataBaseConnecteString, sql);
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            else
            { return true; }

        }
        #endregion
    }

}
