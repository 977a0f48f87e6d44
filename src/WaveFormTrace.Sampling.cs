/*
 * Handles the waveform trace form's parameter saving, closing, screenshot printing, replay slider
 * and the serial exchanges that change and refresh the sample count, time and channel count.
 * Button handlers build a payload of a flag byte, a two-byte register address taken from a
 * control's Tag and a two-byte value. WriteValue wraps that payload in a frame with the device
 * address, a command byte and a CRC, then sends it through mainForm. After a 50 ms pause,
 * readAllData sends a read request for three registers and copies the newest values held in
 * allWaveData_List (keyed by device address, then by control Tag) into the controls through
 * Invoke. On closing, the form stops its workers and saves the write-parameter table to XML and
 * its control states to the INI file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;    //文件操作相关
using System.Windows.Forms;
using ZedGraph;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using System.Threading;
using System.Linq;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class WaveFormTrace : BaseForm
    {
        /// <summary>
        /// 更改值后，写入list供保存
        /// </summary>
        private void UpdataDtEdit(ref DataTable dtupdate, MyDataGrid dataGrid)
        {
            // Clone copies only the schema, so the table is rebuilt entirely from the grid, and a
            // grid row whose first cell is blank after trimming is dropped.
            DataTable dt = dtupdate.Clone();
            DataRow dr = null;
            string strPar = "", strReadOnly = "";
            DataRow[] drr = null;
            List<string> lstPar = new List<string>();
            string updatepar = "";
            for (int i = 0; i < dataGrid.Rows.Count; i++)
            {
                // Column 0 is the parameter key and column 6 the read-only flag. Together they
                // locate the matching row of the old table further down.
                strPar = GetCellText(dataGrid.Rows[i].Cells[0].Value).Trim();
                strReadOnly = GetCellText(dataGrid.Rows[i].Cells[6].Value).Trim();

                lstPar.Add(strPar);
                if (strPar.Length > 0)
                {
                    dr = dt.NewRow();
                    dr["Par"] = GetCellText(dataGrid.Rows[i].Cells[0].Value);
                    dr["ParNo"] = GetCellText(dataGrid.Rows[i].Cells[8].Value);
                    dr["ParName"] = GetCellText(dataGrid.Rows[i].Cells[2].Value);
                    dr["Value"] = GetCellText(dataGrid.Rows[i].Cells[3].Value);
                    dr["UnitN"] = GetCellText(dataGrid.Rows[i].Cells[4].Value);
                    dr["Unit"] = GetCellText(dataGrid.Rows[i].Cells[5].Value);
                    dr["GroupNo"] = GetCellText(dataGrid.Rows[i].Cells[9].Value);
                    dr["type"] = GetCellText(dataGrid.Rows[i].Cells[7].Value);
                    dr["Min_v"] = GetCellText(dataGrid.Rows[i].Cells[10].Value);
                    dr["Max_v"] = GetCellText(dataGrid.Rows[i].Cells[11].Value);
                    dr["Scale"] = GetCellText(dataGrid.Rows[i].Cells[12].Value);
                    dr["Mode"] = GetCellText(dataGrid.Rows[i].Cells[14].Value);
                    // Single quotes are doubled so a value containing one still forms a valid
                    // DataTable.Select filter, e.g. O'x becomes par='O''x'.
                    updatepar = "par='" + strPar.Replace("'", "''") + "' and ReadOnly='" + strReadOnly.Replace("'", "''") + "'";
                    drr = dtupdate.Select(updatepar);

                    // When a matching old row exists, Min_v_d and Max_v_d keep their earlier
                    // values instead of the grid's current min and max. A row with no match seeds
                    // them from columns 10 and 11.
                    if (drr.Length > 0)
                    {
                        dr["Min_v_d"] = drr[0]["Min_v_d"].ToString();
                        dr["Max_v_d"] = drr[0]["Max_v_d"].ToString();
                    }
                    else
                    {
                        dr["Min_v_d"] = GetCellText(dataGrid.Rows[i].Cells[10].Value);
                        dr["Max_v_d"] = GetCellText(dataGrid.Rows[i].Cells[11].Value);
                    }
                    dr["ReadOnly"] = GetCellText(dataGrid.Rows[i].Cells[6].Value);
                    dr["table_no"] = GetCellText(dataGrid.Rows[i].Cells[13].Value);
                    dr["Addr"] = GetCellText(dataGrid.Rows[i].Cells[15].Value);

                    dt.Rows.Add(dr);
                }
            }
            // The ref parameter swaps the caller's table for the rebuilt one. AcceptChanges moves
            // every added row out of the Added state.
            dtupdate = dt;
            dtupdate.AcceptChanges();
        }


        private void WaveFormTrace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync only requests cancellation and does not wait, so a worker may still be
            // running while the rest of this handler executes.
            if (this.backgroundWorkerOnlineMonitor.IsBusy)
            {
                this.backgroundWorkerOnlineMonitor.CancelAsync();
            }

            if (this.backgroundWorkerOffline.IsBusy)
            {
                this.backgroundWorkerOffline.CancelAsync();
            }

            isClosed = true;

            // The shared file stream is closed, and both it and its writer reference are cleared
            // so later code sees null.
            if (fileS_onOffLine != null)
            {
                fileS_onOffLine.Close();
                fileS_onOffLine = null;
                output_onOffLine = null;
            }
            #region 写入参数配置数值表
            // The table is saved only when CommonUtils.isFileExist reports the file. Grid edits
            // are first folded into dtparameterWrite by UpdataDtEdit and then serialized by
            // XmlConfigProvider.
            if (CommonUtils.isFileExist(strWriteParDataTable, 1))
            {
                dtparameter.TableName = "dtparameter";
                this.UpdataDtEdit(ref this.dtparameterWrite, this.grid_pra_write);
                XmlConfigProvider<DataTable> writeParam = new XmlConfigProvider<DataTable>(strWriteParDataTable);
                writeParam.SetConfig(dtparameterWrite);
            }
            #endregion

            // Settings are written only when the INI file already exists. Radio states are stored
            // as the text of bool.ToString, i.e. True or False, under the WAVEFORM_TRACE section.
            INIClass fileReadAndWrite = new INIClass(CommonUtils.Get_INI_FileName());
            if (fileReadAndWrite.ExistINIFile())
            {
                fileReadAndWrite.IniWriteValue("WAVEFORM_TRACE", "RADIO_BTN_1",
                    this.rbtn1.Checked.ToString());
                fileReadAndWrite.IniWriteValue("WAVEFORM_TRACE", "RADIO_BTN_2",
                    this.rbtn2.Checked.ToString());
                fileReadAndWrite.IniWriteValue("WAVEFORM_TRACE", "RADIO_BTN_3",
                    this.rbtn3.Checked.ToString());
                fileReadAndWrite.IniWriteValue("WAVEFORM_TRACE", "RADIO_BTN_4",
                    this.rbtn4.Checked.ToString());

                fileReadAndWrite.IniWriteValue("WAVEFORM_TRACE", "Y_SCALE_1",
                   this.num_1.Text);

                fileReadAndWrite.IniWriteValue("WAVEFORM_TRACE", "SAMPLE_CNT",
                  this.numSample.Text);

                fileReadAndWrite.IniWriteValue("WAVEFORM_TRACE", "CHANNEL_CNT",
                  this.numChannelCount.Value.ToString());
            }
        }

        #region 打印
        private void myButton7_Click(object sender, EventArgs e)
        {
            // The screenshot is taken before any dialog opens, so the bitmap shows the form as it
            // looked when the button was clicked.
            Graphics g = this.CreateGraphics();
            Size formSize = this.Size;
            image = new System.Drawing.Bitmap(formSize.Width, formSize.Height, g); //创建位图对象
            //创建Graphics图像对象
            memoryGraphics = Graphics.FromImage(image);
            // Location is in the parent's coordinates, so Parent.PointToScreen turns it into a
            // screen point. CopyFromScreen then copies a form-sized block from there to the
            // bitmap's origin.
            memoryGraphics.CopyFromScreen(this.Parent.PointToScreen(this.Location), Point.Empty, formSize); //截屏
            PageSettings pagesettings = new PageSettings();
            // Page setup is applied only when confirmed with OK, and the copy count only when the
            // print dialog returns OK. Printing itself starts only when the preview dialog returns
            // OK.
            if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
            {
                PageSettings ps = pageSetupDialog1.PageSettings;
                printDocument1.DefaultPageSettings = pageSetupDialog1.PageSettings;
            }
            if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                printDocument1.PrinterSettings.Copies = printDialog1.PrinterSettings.Copies;
            }
            if (printPreviewDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                printDocument1.Print(); //打印
            }
        }
        #endregion


        #region 进度条操作
        private void btn_player_MouseDown(object sender, MouseEventArgs e)
        {
            // isMove turns on dragging in the MouseMove handler, and IsPause is set at the same
            // moment the thumb is grabbed.
            this.isMove = true;
            this.IsPause = true;
        }

        private void btn_replayer_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isMove)
            {
                // The new X adds the mouse offset, less the panel's X, to the thumb's position. It
                // is then clamped so the thumb stays between the panel's left edge and the panel's
                // right edge minus the thumb width.
                int iLocationX = this.btn_replayer.Location.X + (e.X - this.pnl_scroll.Location.X);
                if (iLocationX < this.pnl_scroll.Location.X)
                    iLocationX = this.pnl_scroll.Location.X;
                else if (iLocationX > this.pnl_scroll.Location.X + this.pnl_scroll.Size.Width - this.btn_replayer.Size.Width)
                    iLocationX = this.pnl_scroll.Location.X + this.pnl_scroll.Size.Width - this.btn_replayer.Size.Width;
                this.btn_replayer.Location = new System.Drawing.Point(iLocationX, this.btn_replayer.Location.Y);

                // Maps the thumb offset to a sample index in integer arithmetic, multiplying
                // before dividing. For example, a 100 px offset, 1000 samples and a 500 px track
                // give 100*1000/500 = 200. Results at or above Count are clamped to Count.
                this.iEndNo = (this.btn_replayer.Location.X - this.btn_Replatyer_init_x) * this.LOffDataList[0].Count / (this.pnl_scroll.Size.Width - this.btn_replayer.Size.Width);

                if (this.iEndNo >= this.LOffDataList[0].Count)
                {
                    this.iEndNo = this.LOffDataList[0].Count;
                }
                this.btn_replayer.Refresh();

            }
        }

        private void btn_player_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the thumb stops the drag and redraws once using the iEndNo set while
            // dragging.
            this.isMove = false;
            this.OneRefreshWaveData();
        }

        private void pnl_scroll_Click(object sender, EventArgs e)
        {
            int Ix = 0;

            int _x = 0;
            // Walks up the Parent chain until a Form is found, whose screen X is the origin for
            // converting the cursor position.
            Control cc = this.Parent;
            while (!(cc is Form))
            {
                cc = cc.Parent;
            }
            Ix = ((Form)cc).Location.X; //系统进度条移动起点位置
            // Cursor X minus the form's X, a fixed offset of 15 and this control's X gives the
            // click position. It is then clamped to the same track limits as dragging.
            _x = Cursor.Position.X - Ix - 15 - Location.X; //移动后的点
            int iWidth = this.pnl_scroll.Width;

            if (_x < this.pnl_scroll.Location.X)
                _x = this.pnl_scroll.Location.X;
            else if (_x > this.pnl_scroll.Location.X + this.pnl_scroll.Size.Width - this.btn_replayer.Size.Width)
                _x = this.pnl_scroll.Location.X + this.pnl_scroll.Size.Width - this.btn_replayer.Size.Width;
            this.btn_replayer.Location = new System.Drawing.Point(_x, this.btn_replayer.Location.Y);

            this.readCount = (int)((this.btn_replayer.Location.X - this.btn_Replatyer_init_x) * this.one_pix_DataUnit);
            if (this.wave1.GraphPane.CurveList.Count > 0)
            {
                //X轴最大值
                double dXMax = 0;
                // The last X of the first curve's points is the data extent; it stays 0 when the
                // curve has no points.
                if (this.wave1.GraphPane.CurveList[0].Points.Count > 0)
                {
                    dXMax = ((PointPairList)this.wave1.GraphPane.CurveList[0].Points).Last().X;
                }
                //每个像素代表的数据量
                this.one_pix_DataUnit = dXMax / this.pnl_scroll.Width;
                // Shows a window 10 X units wide that ends at the clicked position. For example,
                // _x of 100 at 5 units per pixel gives 490..500. Positions below 10 show 0..10 so
                // Min never goes negative.
                if ((int)(this.one_pix_DataUnit * _x) < 10)
                {
                    this.wave1.GraphPane.XAxis.Scale.Max = 10;
                    this.wave1.GraphPane.XAxis.Scale.Min = 0;
                }
                else
                {
                    this.wave1.GraphPane.XAxis.Scale.Max = (int)(this.one_pix_DataUnit * _x);
                    this.wave1.GraphPane.XAxis.Scale.Min = (int)(this.one_pix_DataUnit * _x) - 10;
                }

                this.wave1.AxisChange();
                this.wave1.Refresh();
            }
        }

        /// <summary>
        /// 刻度横线
        /// </summary>
        private void pnl_scale_Paint(object sender, PaintEventArgs e)
        {
            // Draws 101 ticks at 1% steps of the panel width. Every tenth tick is 15 px long and
            // the rest are 5 px.
            int iWidth = this.pnl_scale.Size.Width;
            //每个1%的距离
            float fLong_5 = float.Parse(iWidth.ToString()) / 100;
            float fPoint_X, fPoint_Y;
            fPoint_X = this.pnl_scale.Location.X;
            fPoint_Y = this.pnl_scale.Location.Y;
            Graphics g = e.Graphics;
            Pen p = new Pen(Color.Black, 2);
            int iScale_long = 15;
            int iScale_short = 5;
            for (int ii = 0; ii <= 100; ii++)
            {
                if (ii % 10 == 0)
                {
                    g.DrawLine(p, new PointF(fPoint_X + fLong_5 * ii, fPoint_Y), new PointF(fPoint_X + fLong_5 * ii, fPoint_Y + iScale_long));
                }
                else
                {
                    g.DrawLine(p, new PointF(fPoint_X + fLong_5 * ii, fPoint_Y), new PointF(fPoint_X + fLong_5 * ii, fPoint_Y + iScale_short));
                }
            }
        }
        #endregion
        private void btn_S_Up_Click(object sender, EventArgs e)
        {
            // Up and Down share this handler. Both buttons stay disabled until the write and
            // read-back finish.
            this.btn_S_Up.Enabled = false;
            this.btn_S_Down.Enabled = false;

            MyButton btn = sender as MyButton;
            string strValue = "";
            if (btn.Name == this.btn_S_Up.Name)
            {
                // Up sends value 1 and Down sends value 0 to the register named by numSample.Tag.
                strValue = "1";
            }
            else if (btn.Name == this.btn_S_Down.Name)
            {
                strValue = "0";
            }
            List<byte> thisSendLst = new List<byte>();
            #region 写波形采样数
            thisSendLst.Add((byte)1);
            byte[] bdz = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(this.numSample.Tag.ToString()));
            thisSendLst.Add(bdz[0]);
            thisSendLst.Add(bdz[1]);
            // The value goes high byte first, then low byte, e.g. 1 becomes 0x00, 0x01.
            thisSendLst.Add((byte)((Convert.ToUInt16(strValue) >> 8) & 0x0FFF));
            thisSendLst.Add((byte)(Convert.ToUInt16(strValue) & 0x0FFF));

            this.WriteValue(thisSendLst);
            #endregion
            // The 50 ms pause separates the write frame from the read request that follows.
            Thread.Sleep(50);
            this.readAllData();

            this.btn_S_Up.Enabled = true;
            this.btn_S_Down.Enabled = true;
        }

        #region 采样数、个数、式样
        private void readAllData()
        {
            MethodInvoker toDoDele = null;
            // The request lists three two-byte addresses in this order: sample count, time and
            // channel count. ReadValue prefixes their count.
            List<byte> thisSendLst = new List<byte>();
            #region 采样数
            byte[] thisValue = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(this.numSample.Tag.ToString()));
            thisSendLst.Add(thisValue[0]);
            thisSendLst.Add(thisValue[1]);
            #endregion
            #region 时间
            thisValue = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(this.numSEC.Tag.ToString()));
            thisSendLst.Add(thisValue[0]);
            thisSendLst.Add(thisValue[1]);
            #endregion
            #region 波形个数
            thisValue = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(this.numChannelCount.Tag.ToString()));
            thisSendLst.Add(thisValue[0]);
            thisSendLst.Add(thisValue[1]);
            #endregion
            this.ReadValue(thisSendLst);
            Thread.Sleep(50);

            string SampleKey = this.numSample.Tag.ToString();
            string ModbusAddress = this.mainForm.ModbusAddress;
            // An empty device address falls back to "1". WriteValue and ReadValue apply the same
            // rule, so all three use the same key.
            if (ModbusAddress.Length == 0)
            {
                ModbusAddress = Convert.ToString((byte)1);
            }
            double samplesCount = 0;
            #region 采样个数
            // Each control takes the last value in the list stored under device address and Tag.
            // When either key is missing, the control keeps its current text.
            if (allWaveData_List.Keys.Contains(ModbusAddress))
            {
                if (allWaveData_List[ModbusAddress].Keys.Contains(SampleKey))
                {
                    samplesCount = allWaveData_List[ModbusAddress][SampleKey].Last();

                    if (toDoDele == null)
                    {
                        toDoDele = new MethodInvoker(() =>
                        {
                            this.numSample.Text = samplesCount.ToString();
                            // iSample_div is parsed back from the text just set, so it stays in
                            // step with what the control shows.
                            iSample_div = Convert.ToInt32(this.numSample.Text.ToString());
                            this.numSample.Refresh();
                        });
                    }
                    this.Invoke(toDoDele);
                    
                }
            }
            #endregion

            SampleKey = this.numSEC.Tag.ToString();
            if (allWaveData_List.Keys.Contains(ModbusAddress))
            {
                if (allWaveData_List[ModbusAddress].Keys.Contains(SampleKey))
                {
                    double gridTime = allWaveData_List[ModbusAddress][SampleKey].Last();
                    // TraceGridTime keeps the raw value truncated to int. Only the display is
                    // scaled below.
                    TraceGridTime = (int)gridTime;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // At 5000 or more the raw value is divided by 10000 and labelled with
                        // sSunit, otherwise it is divided by 10 and labelled with smSunit. For
                        // example, 20000 shows 2 and 300 shows 30.
                        if (gridTime >= 5000)
                        {//5000
                            this.numSEC.Text = ((double)(gridTime / 10 / 1000)).ToString();
                            this.lblSECUnit.Text = mainForm.Language_Lib.sSunit;
                        }
                        else
                        {
                            this.numSEC.Text = ((double)(gridTime / 10)).ToString();
                            this.lblSECUnit.Text = mainForm.Language_Lib.smSunit;
                        }
                        this.numSEC.Refresh();
                    }));
                }
            }
            #region 波形个数
            SampleKey = this.numChannelCount.Tag.ToString();
            if (allWaveData_List.Keys.Contains(ModbusAddress))
            {
                if (allWaveData_List[ModbusAddress].Keys.Contains(SampleKey))
                {
                    double channelCount = allWaveData_List[ModbusAddress][SampleKey].Last();
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // NumericUpDown.Value throws ArgumentOutOfRangeException when the value
                        // lies outside Minimum..Maximum.
                        this.numChannelCount.Value = (decimal)channelCount;
                        this.numChannelCount.Refresh();
                    }));
                }
            }
            #endregion
        }
        #endregion

        private void WriteValue(List<byte> _subList)
        {
            // The frame is the device address byte, the byte 101, the payload, then the CRC low
            // byte and high byte.
            List<byte> writeLst = new List<byte>();
            uint OFFSET = 0;
            string ModbusAddress = this.mainForm.ModbusAddress;
            if (ModbusAddress.Length == 0)
            {
                ModbusAddress = Convert.ToString((byte)1);
            }
            // Convert.ToByte throws when the address text is not a number in 0..255.
            writeLst.Add(Convert.ToByte(ModbusAddress));
            writeLst.Add((byte)101);
            writeLst.AddRange(_subList);
            CommonUtils.WaitingSend(this.mainForm);
            // The CRC is computed by CalculateCrc16 with mainForm.Crc16Table over the bytes
            // gathered so far, before the CRC bytes are appended.
            ushort crc16 = CommonUtils.CalculateCrc16(writeLst.ToArray(), OFFSET, (uint)(writeLst.Count - 1), mainForm.Crc16Table);
            writeLst.Add((byte)(crc16 & 0x0FFF));
            writeLst.Add((byte)((crc16 >> 8) & 0x0FFF));
            mainForm.WriteToSerial(writeLst.ToArray(), 0, writeLst.Count, "TDX");
        }

        private void ReadValue(List<byte> _subList)
        {
            // The frame is the device address, the byte 100, the number of addresses (payload
            // bytes / 2, e.g. 6 / 2 = 3), the addresses themselves, then the CRC.
            List<byte> writeLst = new List<byte>();
            uint OFFSET = 0;
            string ModbusAddress = this.mainForm.ModbusAddress;
            if (ModbusAddress.Length == 0)
            {
                ModbusAddress = Convert.ToString((byte)1);
            }
            writeLst.Add(Convert.ToByte(ModbusAddress));
            writeLst.Add((byte)100);
            writeLst.Add((byte)(_subList.Count / 2));
            writeLst.AddRange(_subList);
            ushort crc16 = CommonUtils.CalculateCrc16(writeLst.ToArray(), OFFSET, (uint)(writeLst.Count - 1), mainForm.Crc16Table);
            writeLst.Add((byte)(crc16 & 0x0FFF));
            writeLst.Add((byte)((crc16 >> 8) & 0x0FFF));

            // Unlike WriteValue, WaitingSend runs after the CRC is built, just before sending.
            CommonUtils.WaitingSend(this.mainForm);
            mainForm.WriteToSerial(writeLst.ToArray(), 0, writeLst.Count, "TDX");
        }

        #region 波形尺寸以及示波点数
        private void btnUp_1_Click(object sender, EventArgs e)
        {
            MyButton btn = sender as MyButton;
            // Only the two scale buttons act here. The index moves through y_sacales and stops at
            // either end without wrapping.
            if (btn.Name == btnUp_1.Name || btn.Name == btnDown_1.Name)
            {
                if (btn.Name == btnUp_1.Name)
                {
                    if (this.y_sacale_index_1 == this.y_sacales.Length - 1)
                    {
                        return;
                    }
                    this.y_sacale_index_1++;
                }
                else
                {
                    if (this.y_sacale_index_1 == 0)
                    {
                        return;
                    }
                    this.y_sacale_index_1--;
                }
                // num_1 shows the entry at the new index. This text is what the closing handler
                // saves as Y_SCALE_1.
                this.num_1.Text = this.y_sacales[this.y_sacale_index_1].ToString();
            }
        }
        #endregion

        #region 修改最大示波宽度和示波点数
        private void btn_SEC_Up_Click(object sender, EventArgs e)
        {
            this.btn_SEC_Up.Enabled = false;
            this.btn_SEC_Down.Enabled = false;

            MyButton button = sender as MyButton;
            string strValue = this.numSEC.Text;

            List<byte> thisSendLst = new List<byte>();
            #region 写波形时间
            thisSendLst.Add((byte)1);
            byte[] bdz = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(this.numSEC.Tag.ToString()));
            thisSendLst.Add(bdz[0]);
            thisSendLst.Add(bdz[1]);
            // Up writes 1 and Down writes 0 to the register named by numSEC.Tag, using the same
            // payload layout as the sample-count buttons.
            if (button.Name == this.btn_SEC_Up.Name)
            {
                thisSendLst.Add((byte)0);
                thisSendLst.Add((byte)1);
            }
            else
            {
                thisSendLst.Add((byte)0);
                thisSendLst.Add((byte)0);
            }
            #endregion
            this.WriteValue(thisSendLst);
            Thread.Sleep(50);
            this.readAllData();

            this.btn_SEC_Up.Enabled = true;
            this.btn_SEC_Down.Enabled = true;
        }
        #endregion

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            this.btnSubmit.Enabled = false;
            List<byte> thisSendLst = new List<byte>();
            #region 写波形模式
            thisSendLst.Add((byte)1);
            byte[] bdz = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(this.cmbMode.Tag.ToString()));
            thisSendLst.Add(bdz[0]);
            thisSendLst.Add(bdz[1]);
            // An empty selection sends 0. Convert.ToUInt16 throws on text that is not numeric or
            // that exceeds 65535.
            string strValue = GetCellText(this.cmbMode.SelectedValue);
            if (strValue.Length == 0)
            {
                strValue = "0";
            }
            thisSendLst.Add((byte)((Convert.ToUInt16(strValue) >> 8) & 0x0FFF));
            thisSendLst.Add((byte)(Convert.ToUInt16(strValue) & 0x0FFF));
            #endregion

            this.WriteValue(thisSendLst);
            this.btnSubmit.Enabled = true;
        }

        private void ReCalculateParValue(ref string strValue, string strGroupNo, string strParNo, bool isBianhuaqian)
        {
            // Fetches the Scale for the group and parameter. When no row is found, the value
            // becomes "0" and no conversion happens.
            DataTable dt = DBUtils.GetParameters(this.DataBaseConnecteString, strGroupNo, strParNo);
            if (dt.Rows.Count == 0)
            {
                strValue = "0";
                return;

            }
            double scale = 0;
            string strScale = dt.Rows[0]["Scale"].ToString();
            CommonUtils.GetScale(strScale, ref scale);
            // When true, the value is multiplied by the scale and truncated to int; when false, it
            // is divided. For example, "12.5" with scale 10 gives 125 or 1.25. Double.Parse uses
            // the current culture, and a scale of 0 makes the division produce Infinity or NaN
            // text.
            if (isBianhuaqian)
            {
                strValue = ((int)(Double.Parse(strValue) * scale)).ToString();

            }
            else
            {
                strValue = (Double.Parse(strValue) / (scale)).ToString();
            }
        }

        /// <summary>
        /// 刷新在线数据
        /// </summary>
        public void RefreshOnlineData(Dictionary<string, List<double>> _dataList)
        {
            // Stores the dictionary reference itself, not a copy. Online and online/offline modes
            // share onLineWaveDataList, and with no mode checked the data is not kept.
            if (this.rbt_trace_on.Checked)
            {
                this.onLineWaveDataList = _dataList;
            }
            else if (this.rbt_trace_off.Checked)
            {
                this.offLineWaveDataList = _dataList;
            }
            else if (this.rbt_trace_onOff.Checked)
            {
                this.onLineWaveDataList = _dataList;
            }
        }

        private void backgroundWorkerOnlineMonitor_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any exception from ProcessMonitor is caught and discarded, so the worker
                // finishes with no error reported in its completion event.
                this.ProcessMonitor(this.backgroundWorkerOnlineMonitor, e);
            }
            catch (Exception)
            {
            }
        }
    }
}
