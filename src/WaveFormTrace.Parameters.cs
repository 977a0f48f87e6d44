/*
 * Event handlers and helpers for a waveform trace form. They locate the newest data file, print a
 * captured image, move a cursor over the graphs, step through offline playback, and edit and send
 * device parameters. Parameter rows are loaded from an XML file, refreshed with names, units,
 * limits and scale from the ResourceMaster database, and copied into fixed grid column slots.
 * Edits are checked against those limits and that scale. btnSendValue_Click then packs the rows
 * into one CRC-terminated write frame per device address. The handlers share grid column
 * positions, the playback cursor iEndNo, the IsPause flag and the form's mainForm for serial
 * output and localized column names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Properties;
using Zalvalix.MelveTec.Software.DriveScan.Resources;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using System.Collections.Generic;
using System.Data.OleDb;
using ZedGraph;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;

namespace Zalvalix.MelveTec.Software.DriveScan
{
	public partial class WaveFormTrace : BaseForm
    {
        #region 加载设置的上次退出时的数据文件
		/// <summary>
		/// Picks the *.data file in the txtSaveFile folder with the latest last-write time and
		/// hands its path to openFileDialog1; nothing is loaded here. Directory.GetFiles throws if
		/// the folder text is empty or the folder does not exist.
		/// </summary>
		private void btnLoadLastData_Click(object sender, System.EventArgs e)
		{
			string path = txtSaveFile.Text;
			//获得所有的数据文件
			string[] files =Directory.GetFiles(path,"*.data");
			// An empty folder shows UE10018 and stops.
			if(files.Length == 0)
			{
				MessageBoxUtils.ShowErrMsg("UE10018");
				return ;
			}
			// The 1900 start value makes any real file time win the first comparison.
			DateTime start = new DateTime(1900,1,1);
			DateTime dateFile = DateTime.Now;
			string dataFile="";
			foreach(string file in files)
			{
				dateFile = System.IO.File.GetLastWriteTime(file);
				// Only a strictly later time replaces the choice, so among files with equal times
				// the one listed first is kept.
				if((dateFile - start).TotalSeconds >0)
				{
					start = dateFile;
					dataFile = file;
				}
			}
			// dataFile stays empty only if no file time was later than the 1900 start value.
			if(dataFile.Length == 0)
			{
				MessageBoxUtils.ShowErrMsg("UE10018");
				return ;
			}
			if(dataFile.Length >0)
			{
				// FileMode.Open with the default read-write access and no sharing throws if the
				// file vanished or another process holds it open. The stream is closed right away,
				// before the path is stored.
				FileStream fs = File.Open(dataFile,FileMode.Open);
				fs.Close();
				this.openFileDialog1.FileName = dataFile;	//设置数据文件
			}
		}
        #endregion

        #region 按钮：追踪条件设置
        /// <summary>
        /// Opens the trace-parameter dialog modally and keeps it registered in mainForm.DialogForms
        /// under its name only while it is shown. If grid1 has rows, GetChannelValue is queued on
        /// the thread pool with grid1 as its state, so the channel values are read again off the UI
        /// thread.
        /// </summary>
        private void btnTraceParameter_Click(object sender, System.EventArgs e)
        {
            TraceParameter tp = new TraceParameter(DataBaseConnecteString);
            this.mainForm.DialogForms.Add(tp.Name, tp);
            tp.ShowDialog(this);
            this.mainForm.DialogForms.Remove(tp.Name);
            if (grid1.Rows.Count > 0)
            {
                System.Threading.WaitCallback callback = new System.Threading.WaitCallback(GetChannelValue);
                System.Threading.ThreadPool.QueueUserWorkItem(callback, grid1);
            }
        }

        #endregion

        #region 清空波形数据
        /// <summary>
		/// 清空波形数据
		/// </summary>
		private void ClearWaveData()
		{			
			// Removes every curve from each of the four graph panes; each Refresh repaints the
			// pane empty at once.
			wave1.GraphPane.CurveList.Clear();
			wave1.Refresh();

			wave2.GraphPane.CurveList.Clear();
			wave2.Refresh();

			wave3.GraphPane.CurveList.Clear();
			wave3.Refresh();

			wave4.GraphPane.CurveList.Clear();
			wave4.Refresh();
		}
        #endregion

        #region 选择Buffer发生改变时
        private void cmbOnlineBuffer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Every selection change sets the same fixed size of 50000 samples, whichever buffer
            // entry was chosen.
            buffer_samples = 50000;
		}
        #endregion

        #region 界面激活刷新数据
        /// <summary>
        /// Runs on every activation, so an edited INI value applies the next time the form gains
        /// focus. OFFLINE_FILESIZE is in megabytes and is turned into bytes: "4" gives 4 * 1024 *
        /// 1024 = 4194304. Values up to 2047 fit in an int, and int.Parse throws on non-numeric
        /// text.
        /// </summary>
        private void WaveFormTrace_Activated(object sender, System.EventArgs e)
        {
            INIClass pIniClass = new INIClass(CommonUtils.Get_INI_FileName());
            if (pIniClass.ExistINIFile())
            {
                string dataFileSize = pIniClass.IniReadValue("PORT_CONFIG", "OFFLINE_FILESIZE");
                if (dataFileSize.Length > 0)
                {
                    offLineFileSize = int.Parse(dataFileSize) * 1024 * 1024;
                }
            }
        }
        #endregion

        #region 打印
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int pointX, pointY, PWidth, PHeight;
            System.Drawing.Rectangle imgRect;
            pointX = e.MarginBounds.Y;
            pointY = e.MarginBounds.X;
            PWidth = image.Width;
            PHeight = image.Height;
            // Fits the image into the margin box and keeps its aspect ratio. The side with the
            // larger image-to-margin ratio is set to the margin size and the other side is scaled
            // by integer arithmetic. Example: a 2000x1000 image in 800x1000 margins gives ratios
            // 2.5 and 1.0, so the width becomes 800 and the height 1000 * 800 / 2000 = 400.
            if ((double)PWidth / e.MarginBounds.Width > (double)PHeight / e.MarginBounds.Height)
            {
                PWidth = e.MarginBounds.Width;
                PHeight = image.Height * e.MarginBounds.Width / image.Width;
            }
            else
            {
                PHeight = e.MarginBounds.Height;
                PWidth = image.Width * e.MarginBounds.Height / image.Height;
            }
            imgRect = new System.Drawing.Rectangle(pointX, pointY, PWidth, PHeight);
            try
            {
                // Draws the whole source image, measured in pixels, into the scaled rectangle; a
                // drawing failure is shown in a message box instead of being thrown.
                e.Graphics.DrawImage(image, imgRect, 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel);
            }
            catch (Exception)
            {
                MessageBox.Show(this, "打印出错！", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 触发设置
        /// <summary>
        /// Writes the new trigger value to the device right after the value changes. The control is
        /// disabled until the write and the read-back finish. The packet is the WRITE type byte,
        /// the two address bytes derived from the parameter in the control's Tag, then the value
        /// high byte first: 300 gives 0x01, 0x2C.
        /// </summary>
        private void numChannelCount_ValueChanged(object sender, System.EventArgs e)
        {
            this.numChannelCount.Enabled = false;
            string trigger = numChannelCount.Value.ToString();
            List<byte> send = new List<byte>();
            send.Add((byte)Const.Const.SEND_TYPE.WRITE);
            byte[] paraAddress = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(this.numChannelCount.Tag.ToString()));
            send.Add(paraAddress[0]);
            send.Add(paraAddress[1]);
            int value = int.Parse(trigger);
            send.Add((byte)(value >> 8 & 0xFF));
            send.Add((byte)(value & 0xFF));
            WriteValue(send);
            // Blocks the UI thread for 50 ms between the write and readAllData.
            System.Threading.Thread.Sleep(50);
            readAllData();
            this.numChannelCount.Enabled = true;

        }
        #endregion

        #region 游标
        /// <summary>
        /// Only in normal mode, draws a green vertical cursor on wave1 at the click position and
        /// shows the sample values under it in grid1 column 2. The pixel offset is measured from
        /// WaveMessage[0, 0].
        /// </summary>
        private void wave_Click(object sender, System.EventArgs e)
        {
            if (!bigMode)
            {
                Pen mPen = new Pen(Color.LightGreen);
                mPen.Width = 2;
                g = wave1.CreateGraphics();
                int index = Cursor.Position.X - WaveMessage[0, 0] - 3;
                // Refresh repaints the graph first, which wipes the previous cursor before the new
                // line is drawn on top.
                wave1.Refresh();
                g.DrawLine(mPen, new PointF(index, 8), new PointF(index, wave1.Height - 12));
                // The visible span is iSample_div * 10 samples, spread over the graph width less
                // 10 pixels.
                int TempValue_div = iSample_div;
                TempValue_div *= 10;
                PointPairList list = new PointPairList();
                GraphPane pane = wave1.GraphPane;
                for (int j = 0; j < 8; j++)
                {
                    if (pane.CurveList.Count > j)
                    {
                        list = (PointPairList)pane.CurveList[j].Points;
                    }
                    // Maps the pixel offset to a zero-based sample index. Example: iSample_div 100
                    // gives 1000 samples, a width of 510 gives 500 usable pixels, and index 250
                    // gives 1000 / 500 * 250 - 1 = 499.
                    int i = (int)((double)TempValue_div / (wave1.Width - 10) * index) - 1;
                    // A click at or left of the plot start gives a negative index; the cell is
                    // blanked and the method leaves.
                    if (i < 0)
                    {
                        grid1[2, j].Value = "";
                        return;
                    }
                    else if (list.Count > i)
                    {
                        grid1[2, j].Value=list[i].Y;
                    }
                }
            }
        }
        #endregion

        #region 检测开或关trace 按钮状态
        /// <summary>
        /// Switches the form between offline playback and online monitoring. If the online worker
        /// is running, the connect handler is invoked first. Off records startTime, enables the
        /// playback buttons and disables Connect. On stops playback through btnStop_Click, disables
        /// the playback controls and the footer, and enables Connect.
        /// </summary>
        private void rbt_trace_on_off_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.backgroundWorkerOnlineMonitor.IsBusy)
            {
                this.btnConnect_Click(null, null);
            }
            if (this.rbt_trace_off.Checked)
            {
                this.startTime = System.DateTime.Now;
                this.btnOpenFile.Enabled = true;
                this.btnPlayer.Enabled = true;
                this.btnBack.Enabled = true;
                this.btnForward.Enabled = true;
                this.btnPause.Enabled = true;
                this.btnStop.Enabled = true;
                this.btnConnect.Enabled = false;
                return;
            }
            this.btnStop_Click(null, null);
            this.btnOpenFile.Enabled = false;
            this.pnlFooter.Enabled = false;
            this.btnPlayer.Enabled = false;
            this.btnPause.Enabled = false;
            this.btnStop.Enabled = false;
            this.btnForward.Enabled = false;
            this.btnBack.Enabled = false;
            this.btnConnect.Enabled = true;
        }
        #endregion

        #region 发送初始化的参数
        /// <summary>
        /// Sends all valid rows of grid_pra_write to the device, one frame per target address. Each
        /// row is read as: column 0 parameter, 3 value, 12 scale text, 15 address. A blank address
        /// falls back to mainForm.ModbusAddress, and to "1" when that is empty too.
        /// </summary>
        private void btnSendValue_Click(object sender, System.EventArgs e)
        {
            MyDataGrid dataGrid = this.grid_pra_write;
            List<byte> byteLists = new List<byte>();
            string par = "";
            string strValue = "";
            string strTag = "";
            string strUnit = "";
            string strAddr = "";
            string modbusAddress = this.mainForm.ModbusAddress;
            if (modbusAddress.Length == 0)
            {
                modbusAddress = Convert.ToString((byte)1);
            }

            Dictionary<string, List<byte>> addrList = new Dictionary<string, List<byte>>();
            // iScale is declared once outside the loop, and GetScale updates it by reference for
            // each row's scale text.
            double iScale = 1;

            for (int i = 0; i < dataGrid.RowCount; i++)
            {
                par = GetCellText(dataGrid[0, i].Value);
                strValue = GetCellText(dataGrid[3, i].Value);
                strTag = GetCellText((dataGrid[7, i].Value));
                strUnit = GetCellText(dataGrid[12, i].Value);
                strAddr = GetCellText(dataGrid[15, i].Value);
                if (strAddr.Length == 0)
                    strAddr = modbusAddress;

                CommonUtils.GetScale(strUnit, ref iScale);
                // Only rows whose parameter passes ValidatePar and has text on both sides of the
                // '.' are sent.
                if (CommonUtils.ValidatePar(par))
                {
                    string[] paras = par.Split('.');
                    if (paras[0].Length != 0 && paras[1].Length != 0)
                    {
                        // Rows are grouped by address text, and each row adds four bytes: two for
                        // the parameter address, then two for the value.
                        if(!addrList.ContainsKey(strAddr))
                        {
                            addrList.Add(strAddr, new List<byte>());
                        }
                        byte[] paraAddress = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(par));
                        addrList[strAddr].Add(paraAddress[0]);
                        addrList[strAddr].Add(paraAddress[1]);

                        ushort value = 0;
                        if (strValue.Length == 0)
                        {
                            value = 0;
                        }
                        else
                        {
                            // The shown value times the scale is truncated to an unsigned 16-bit
                            // integer, so it must lie in 0..65535. Example: "12.5" with scale 10
                            // gives 125, sent as 0x00, 0x7D. A blank value sends 0.
                            value = (ushort)(double.Parse(strValue) * iScale);
                        }
                        addrList[strAddr].Add((byte)(value >> 8 & 0xFF));
                        addrList[strAddr].Add((byte)(value & 0xFF));
                    }
                }
            }
            uint crcSeed = 0;
            ushort tempCRC = 0;
            if (addrList.Count > 0)
            {
                // Frame layout per address: address byte, WRITE_MUTIL code, parameter count, the
                // parameter bytes, then the CRC low byte and high byte.
                foreach (KeyValuePair<string, List<byte>> pair in addrList)
                {
                    byteLists = new List<byte>();
                    // Convert.ToByte parses the address text and throws if it is not a number from
                    // 0 to 255.
                    byteLists.Add(Convert.ToByte(pair.Key));
                    byteLists.Add((byte)Const.Const.SEND_TYPE.WRITE_MUTIL);
                    // Each parameter takes four bytes, so the count is bytes / 4 and fits in one
                    // byte only up to 255 parameters.
                    byteLists.Add((byte)(pair.Value.Count / 4));
                    byteLists.AddRange(pair.Value);
                    // The CRC covers the frame built so far, starting from seed 0 and using
                    // mainForm's CRC table. It is appended before the frame is written.
                    tempCRC = CommonUtils.CalculateCrc16(byteLists.ToArray(), crcSeed, (uint)byteLists.Count - 1, mainForm.Crc16Table);
                    byteLists.Add((byte)(tempCRC & 0xFF));
                    byteLists.Add((byte)(tempCRC >> 8 & 0xFF));
                    // Each address's frame is written separately, and the TXD indicator is set
                    // gray after each write.
                    this.mainForm.WriteToSerial(byteLists.ToArray(), 0, byteLists.Count, "TDX");
                    this.mainForm.pnlTXD.BackColor = System.Drawing.Color.Gray;
                }
            }
        }
        #endregion

        #region 前进与后退
        /// <summary>
        /// Steps offline playback forward by hand, but only while the offline worker runs. Setting
        /// IsPause halts automatic playback. iEndNo moves 50 samples and is capped at the length of
        /// the first channel list; for example, 100 with 120 samples becomes 120. One redraw then
        /// follows.
        /// </summary>
        private void btnForward_Click(object sender, System.EventArgs e)
        {
            //手动回放时，先把自动回放暂停
            if (this.backgroundWorkerOffline.IsBusy)
            {
                IsPause = true;
                iEndNo += 50;
                if (iEndNo > LOffDataList[0].Count)
                {
                    iEndNo = LOffDataList[0].Count;
                }
                this.OneRefreshWaveData();
            }
        }

        /// <summary>
        /// Steps back 50 samples with a floor of 0, so 30 becomes 0 instead of going negative. Like
        /// forward, it pauses automatic playback first and acts only while the offline worker runs.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            //手动回放时，先把自动回放暂停
            if (this.backgroundWorkerOffline.IsBusy)
            {
                IsPause = true;
                if (iEndNo >= 50)
                {
                    iEndNo -= 50;
                }
                else
                {
                    iEndNo = 0;
                }
                this.OneRefreshWaveData();
            }
        }
        #endregion
        #region 编辑设置
        /// <summary>
        /// Acts only when the sender is btn_EditPar, and throws if the sender is not a Button. The
        /// command grid is rebuilt only when the configuration dialog reports a change through
        /// BChange.
        /// </summary>
        private void btn_EditPar_Click(object sender, System.EventArgs e)
        {
            Button btntemp = sender as Button;
            if (btntemp.Name == this.btn_EditPar.Name)
            {
                ConfigParWave badcs = new ConfigParWave(this.DataBaseConnecteString, this.mainForm);
                badcs.ShowDialog();
                if (badcs.BChange)
                {
                    this.SetCommondGrid();
                }
            }

        }
        #endregion

        #region 单选按钮事件
        private void rbt_trace_Click(object sender, System.EventArgs e)
        {
            if (this.backgroundWorkerOnlineMonitor.IsBusy)
            {
                this.btnConnect_Click(null, null);
            }
            if (this.rbt_trace_off.Checked)
            {
                this.startTime = System.DateTime.Now;
                this.btnOpenFile.Enabled = true;
                this.btnPlayer.Enabled = true;
                this.btnBack.Enabled = true;
                this.btnForward.Enabled = true;
                this.btnPause.Enabled = true;
                this.btnStop.Enabled = true;
                this.btnConnect.Enabled = false;
                return;
            }
            //从停止在线到离线状态后需手动调用停止按钮的事件,否则会发生不能清空波形事件
            this.btnStop_Click(null, null);
            this.btnOpenFile.Enabled = false;
            this.pnlFooter.Enabled = false;
            this.btnPlayer.Enabled = false;
            this.btnPause.Enabled = false;
            this.btnStop.Enabled = false;
            this.btnForward.Enabled = false;
            this.btnBack.Enabled = false;
            this.btnConnect.Enabled = true;
        }

        #endregion

        #region 读写参数
        /// <summary>
        /// Looks up one "group.no" parameter in ResourceMaster and fills its grid row. The
        /// localized unit name comes from the TableDetail entries with table_no 100, and the name
        /// and unit columns depend on Language_Lib. Grid columns: 2 "[par]name", 4 unit name, 5
        /// unit code, 7 type, 8 ParNo, 9 GroupNo, 10 min, 11 max, 12 scale, 13 table_no, 14 mode.
        /// Returns false after showing an error when no row matches or when the parameter has a
        /// non-empty table_no.
        /// </summary>
        private bool GettingParInfoForParNo(int rowIndex, MyDataGrid dataGrid, string strPar, string strTag)
		{
			OleDbConnection conn = new HiConnection().GetConnection(this.DataBaseConnecteString);
			HIOleDBAdapter adapter = new HIOleDBAdapter(conn);
			string sql = "select a.ParNo,a."+this.mainForm.Language_Lib.sParName+",a.GroupNo,a.table_no,a.Mode,a.Unit,b." + this.mainForm.Language_Lib.sname+" as UnitN,a.type,a.Scale, " +
				"a.Min_v,a.Max_v,a.Default_v from ResourceMaster a " + 
				"left join  (SELECT  item_no, "+this.mainForm.Language_Lib.sname+" FROM TableDetail TableDetail_1 where  (table_no = 100)) b on a.Unit = b.item_no";
			conn.Open();
			string par_addr = CommonUtils.ParameterConvertTOAddress(strPar);
			DataTable dataTemp = adapter.Select(sql, " where a.ParNo="+par_addr, "");
			conn.Close();
			if (dataTemp.Rows.Count == 0)
			{
				MessageBoxUtils.ShowErrMsg("UE10012");
				return false;
			}
			// table_no is written to column 13 before the check, so a rejected parameter still
			// leaves that cell filled.
			dataGrid.Rows[rowIndex].Cells[13].Value=dataTemp.Rows[0]["table_no"].ToString().Trim();
			string temp_table_no = dataGrid.Rows[rowIndex].Cells[13].Value.ToString();
			if(temp_table_no.Length >0)
			{
				MessageBoxUtils.ShowErrMsg("UE10033");
				return false;
			}
			dataGrid.Rows[rowIndex].Cells[2].Value="["+strPar+"]"+dataTemp.Rows[0][this.mainForm.Language_Lib.sParName].ToString().Trim();
			dataGrid.Rows[rowIndex].Cells[4].Value=dataTemp.Rows[0]["UnitN"].ToString().Trim();
			dataGrid.Rows[rowIndex].Cells[5].Value=dataTemp.Rows[0]["Unit"].ToString().Trim();
			dataGrid.Rows[rowIndex].Cells[8].Value=dataTemp.Rows[0]["ParNo"].ToString().Trim();
			dataGrid.Rows[rowIndex].Cells[9].Value=dataTemp.Rows[0]["GroupNo"].ToString().Trim();
			dataGrid.Rows[rowIndex].Cells[7].Value=dataTemp.Rows[0]["type"].ToString().Trim();
			dataGrid.Rows[rowIndex].Cells[10].Value=dataTemp.Rows[0]["Min_v"].ToString().Trim();
			dataGrid.Rows[rowIndex].Cells[11].Value=dataTemp.Rows[0]["Max_v"].ToString().Trim();
			dataGrid.Rows[rowIndex].Cells[12].Value=dataTemp.Rows[0]["Scale"].ToString().Trim();
			dataGrid.Rows[rowIndex].Cells[14].Value=dataTemp.Rows[0]["Mode"].ToString().Trim();

            #region 设置参数默认值
            // The database default, formatted with the scale, fills the value cell only when that
            // cell is editable, so a read-only value is kept.
            if (!dataGrid.Rows[rowIndex].Cells[3].ReadOnly)
            {
                dataGrid.Rows[rowIndex].Cells[3].Value = CommonUtils.FormartValue(dataTemp.Rows[0]["Scale"].ToString().Trim(),
                    dataTemp.Rows[0]["Default_v"].ToString().Trim());
            }        
            #endregion
            // Column 0 is written last, only after a successful lookup.
            dataGrid.Rows[rowIndex].Cells[0].Value = strPar;
            return true;
		}

		/// <summary>
		/// Double-clicking the name column opens a parameter picker seeded with the row's current
		/// GroupNo and ParNo. dtTemp is passed by reference, and after OK the chosen group and
		/// number are read from its second row, joined as "group.no" and looked up.
		/// </summary>
		private void grid_pra1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			MyDataGrid dataGrid = sender as MyDataGrid;
			if(e.ColumnIndex == 2 && e.RowIndex >-1)
			{
                string gd="";
                string nd = "";
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add("GroupNo", typeof(string));
                dtTemp.Columns.Add("ParNo", typeof(string));
                dtTemp.Rows.Add(GetCellText(dataGrid[9, e.RowIndex].Value), GetCellText(dataGrid[8, e.RowIndex].Value));
                ShowParameter showParameter = new ShowParameter(this.DataBaseConnecteString, ref dtTemp);
                string strTag = GetCellText(dataGrid.CurrentCell.Value);
                if (showParameter.ShowDialog(this) == DialogResult.OK)
                {
                    gd = dtTemp.Rows[1][0].ToString();
                    nd = dtTemp.Rows[1][1].ToString();
                    dataGrid.EndEdit();
                    dataGrid.CurrentCell = dataGrid[2, e.RowIndex];
                    GettingParInfoForParNo(e.RowIndex, dataGrid, gd + "." + nd, strTag);
                }
			}
		}
		/// <summary>
		/// Column 0 edits: blank text clears the name, value and unit cells and is accepted. Text
		/// that fails the parameter format shows E00006 with a sample pattern, and a failed
		/// database lookup also cancels the edit. An editable column 2 is range-checked and must
		/// give an integer after scaling. Exceptions such as unparsable numbers are swallowed
		/// without cancelling the edit.
		/// </summary>
		private void grid_pra1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			MyDataGrid dataGrid = sender as MyDataGrid;
			try
			{
				if(e.ColumnIndex == 0)
				{
					string nd = GetCellText(e.FormattedValue);
					string strTag = GetCellText(dataGrid.CurrentCell.Tag);
					if(nd == "")
					{
                        dataGrid.Rows[e.RowIndex].Cells[2].Value = "";
                        dataGrid.Rows[e.RowIndex].Cells[3].Value = "";
                        dataGrid.Rows[e.RowIndex].Cells[4].Value = "";
                        return;
					}
					if(!CommonUtils.ValidatePar(nd))
					{
						MessageBoxUtils.ShowErrMsg("E00006",new string[]{"xxx.xx"});
						e.Cancel = true;
						dataGrid.CancelEdit();
						return;
					}
					if(!GettingParInfoForParNo(e.RowIndex, dataGrid, nd, strTag))
					{
						e.Cancel = true;
						dataGrid.CancelEdit();
						return;
					}
				}
                else if (e.ColumnIndex == 2 && !dataGrid.Rows[e.RowIndex].Cells[2].ReadOnly)
                {
                    string temp = GetCellText(e.FormattedValue);
                    string strID = GetCellText(dataGrid.Rows[e.RowIndex].Cells[0].Value);
                    if (strID.Length > 0 && temp.Length > 0)
                    {
                        string min = GetCellText(dataGrid.Rows[e.RowIndex].Cells[10].Value);
                        string max = GetCellText(dataGrid.Rows[e.RowIndex].Cells[11].Value);
                        string strUnit = GetCellText(dataGrid.Rows[e.RowIndex].Cells[12].Value);
                        double scale = 1;
                        CommonUtils.GetScale(strUnit, ref scale);
                        // A missing limit counts as "0", so if both are blank only 0 passes the
                        // range check.
                        if (min.Length == 0)
                            min = "0";
                        if (max.Length == 0)
                            max = "0";
                        if (double.Parse(temp) < double.Parse(min) || double.Parse(temp) > double.Parse(max))
                        {
                            MessageBoxUtils.ShowErrMsg("UE10015", new string[] { min, max });
                            e.Cancel = true;
                            dataGrid.CancelEdit();
                            return;
                        }
                        // The scaled value must be a whole number. With scale 10, 2.5 gives 25 and
                        // passes, while 1.25 gives 12.5 and is rejected with UE10014. This check
                        // runs in double arithmetic.
                        double tt = Convert.ToDouble(temp) * scale;
                        if (tt != (long)(tt))
                        {
                            // The cell flashes the error color only while the message box is open,
                            // then goes back to the current-cell color.
                            dataGrid.CurrentCell.Style.BackColor = Const.Const.BackColor.Error;
                            MessageBoxUtils.ShowErrMsg("UE10014", new string[] { this.mainForm.Language_Lib.sMin, this.mainForm.Language_Lib.sScale });
                            dataGrid.CurrentCell.Style.BackColor = Const.Const.BackColor.Current;
                            dataGrid.CancelEdit();
                            e.Cancel = true;
                            dataGrid.Focus();
                            return;
                        }
                    }
                }
			}
			catch(Exception)
			{}
		}
        #endregion

        #region 设置参数的表格数据
        /// <summary>
        /// Replaces the referenced table with an empty "dtparameter" schema of 17 columns. Its
        /// column names are the ones SetData and ReLoadParameters read. GroupNo is typed int and
        /// all other columns are strings.
        /// </summary>
        private void CreateEmptyParameterDatatable(ref DataTable _dt)
		{
			_dt = new DataTable();
			_dt.TableName="dtparameter";
			_dt.Columns.Add("Par",typeof(string));
			_dt.Columns.Add("ParNo",typeof(string));
			_dt.Columns.Add("ParName",typeof(string));
			_dt.Columns.Add("Value",typeof(string));
			_dt.Columns.Add("Unit",typeof(string));
			_dt.Columns.Add("UnitN",typeof(string));
			_dt.Columns.Add("GroupNo",typeof(int));
			_dt.Columns.Add("type",typeof(string));
			_dt.Columns.Add("Scale",typeof(string));
			_dt.Columns.Add("Mode",typeof(string));
			_dt.Columns.Add("Max_v",typeof(string));
			_dt.Columns.Add("Min_v",typeof(string));
			_dt.Columns.Add("Max_v_d",typeof(string));
			_dt.Columns.Add("Min_v_d",typeof(string));
			_dt.Columns.Add("ReadOnly",typeof(string));
			_dt.Columns.Add("table_no",typeof(string));
			_dt.Columns.Add("Addr", typeof(string));
		}

		/// <summary>
		/// Refreshes the stored parameter rows with current database names, units, type, limits,
		/// scale, mode and table_no. One query is built with an OR clause per row, and each row is
		/// then matched in memory on GroupNo and ParNo. Rows without a match keep their stored
		/// values, and Value, ReadOnly and Addr are never touched.
		/// </summary>
		private void ReLoadParameters(DataTable dataTable)
		{
			if(dataTable.Rows.Count == 0)
				return;
			string strQuery = " where (1=1) ";
			for(int i = 0 ; i < dataTable.Rows.Count; i++)
			{
				strQuery +=" OR (a.GroupNo = "+dataTable.Rows[i]["GroupNo"].ToString()+" and a.ParNo ="+dataTable.Rows[i]["ParNo"].ToString()+" )";
			}
			OleDbConnection conn = new HiConnection().GetConnection(this.DataBaseConnecteString);
			HIOleDBAdapter adapter = new HIOleDBAdapter(conn);
			string sql = "select a.ParNo,a." + this.mainForm.Language_Lib.sParName + ",a.GroupNo,a.table_no,a.Mode,a.Unit,b." + this.mainForm.Language_Lib.sname + " as UnitN,a.type,a.Scale, " +
				"a.Min_v,a.Max_v from ResourceMaster a " +
				"left join  (SELECT  item_no, " + this.mainForm.Language_Lib.sname + " FROM TableDetail TableDetail_1 where  (table_no = 100)) b on a.Unit = b.item_no";
			conn.Open();
			DataTable dataTemp = adapter.Select(sql, strQuery, "");
			conn.Close();
			// An empty result returns before AcceptChanges, leaving the table as it was.
			if (dataTemp.Rows.Count == 0) return ;
			string GROUPNO = "";
			string PARNO = "";
			DataRow []row = null;
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				GROUPNO = dataTable.Rows[i]["GroupNo"].ToString();
				PARNO = dataTable.Rows[i]["ParNo"].ToString();
				row = dataTemp.Select("GroupNo = "+GROUPNO + " and ParNo=" + PARNO);
				if (row.Length > 0)
				{
					dataTable.Rows[i]["ParName"] = row[0][this.mainForm.Language_Lib.sParName];
					dataTable.Rows[i]["Unit"] = row[0]["Unit"];
					dataTable.Rows[i]["UnitN"] = row[0]["UnitN"];
					dataTable.Rows[i]["type"] = row[0]["type"];
					dataTable.Rows[i]["Min_v"] = row[0]["Min_v"];
					dataTable.Rows[i]["Max_v"] = row[0]["Max_v"];
					dataTable.Rows[i]["Scale"] = row[0]["Scale"];
					dataTable.Rows[i]["Mode"] = row[0]["Mode"];
					dataTable.Rows[i]["table_no"] = row[0]["table_no"];
				}
			}
			// Marks the refreshed rows unchanged, so the overwrites do not count as pending edits.
			dataTable.AcceptChanges();
		}

		/// <summary>
		/// Rebuilds the grid from the table, one grid row per data row at the same index. The grid
		/// needs at least 16 columns. Par goes to columns 0 and 1 and into column 0's Tag, and the
		/// value is shown formatted with its scale in column 3, reset to the default color.
		/// </summary>
		private void SetData(DataTable dtparameter, MyDataGrid dataGrid)
		{
			dataGrid.Rows.Clear();
			for (int j = 0; j < dtparameter.Rows.Count; j++)
			{
				dataGrid.Rows.Add();
				dataGrid.Rows[j].Cells[0].Value = dtparameter.Rows[j]["Par"].ToString().Trim();
				dataGrid.Rows[j].Cells[1].Value = dtparameter.Rows[j]["Par"].ToString().Trim();
				dataGrid.Rows[j].Cells[8].Value = dtparameter.Rows[j]["ParNo"].ToString().Trim();
				dataGrid.Rows[j].Cells[9].Value = dtparameter.Rows[j]["GroupNo"].ToString().Trim();
				dataGrid.Rows[j].Cells[7].Value = dtparameter.Rows[j]["type"].ToString().Trim();
				dataGrid.Rows[j].Cells[10].Value = dtparameter.Rows[j]["Min_v"].ToString().Trim();
				dataGrid.Rows[j].Cells[11].Value = dtparameter.Rows[j]["Max_v"].ToString().Trim();
				dataGrid.Rows[j].Cells[12].Value = dtparameter.Rows[j]["Scale"].ToString().Trim();
				dataGrid.Rows[j].Cells[14].Value = dtparameter.Rows[j]["Mode"].ToString().Trim();
				dataGrid.Rows[j].Cells[2].Value = "[" + dtparameter.Rows[j]["Par"].ToString().Trim() + "]" + dtparameter.Rows[j]["ParName"].ToString().Trim();

				dataGrid.Rows[j].Cells[4].Value = dtparameter.Rows[j]["UnitN"].ToString().Trim();
				dataGrid.Rows[j].Cells[5].Value = dtparameter.Rows[j]["Unit"].ToString().Trim();
				dataGrid.Rows[j].Cells[6].Value = dtparameter.Rows[j]["ReadOnly"].ToString().Trim();
				dataGrid.Rows[j].Cells[13].Value = dtparameter.Rows[j]["table_no"].ToString().Trim();
				dataGrid.Rows[j].Cells[15].Value = dtparameter.Rows[j]["Addr"].ToString().Trim();
				dataGrid.Rows[j].Cells[3].Value = CommonUtils.FormartValue(dtparameter.Rows[j]["Scale"].ToString().Trim(), dtparameter.Rows[j]["Value"].ToString().Trim());
				dataGrid.Rows[j].Cells[3].Style.BackColor = Const.Const.BackColor.Default;
                dataGrid.Rows[j].Cells[0].Tag = dtparameter.Rows[j]["Par"].ToString().Trim();
			}
		}

		/// <summary>
		/// Loads the saved write-parameter table from XML, refreshes it from the database and shows
		/// it in grid_pra_write. Loading stops with E00017, naming WaveWriteDataTable, when the
		/// file check fails; otherwise it returns true.
		/// </summary>
		private bool Load_Parameter()
		{
			if (!CommonUtils.isFileExist(this.strWriteParDataTable, 1))
			{
				MessageBoxUtils.ShowErrMsg("E00017", new string[]{"WaveWriteDataTable"});
				return false;
			}
			XmlConfigProvider<DataTable> configP = new XmlConfigProvider<DataTable>(this.strWriteParDataTable);
			this.dtparameterWrite = configP.GetConfig();
			ReLoadParameters(this.dtparameterWrite);
			SetData(this.dtparameterWrite, this.grid_pra_write);
			return true;
		}

		/// <summary>
		/// After a value edit in column 3 on an editable row that has a parameter, the text is
		/// reformatted with the row's scale from column 12.
		/// </summary>
		private void grid_pra_write_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dataGrid = sender as MyDataGrid;
			if(dataGrid.CurrentCell.ColumnIndex == 3 && ! dataGrid.CurrentCell.ReadOnly && GetCellText(dataGrid[0, e.RowIndex].Value).Length >0)
			{
                string scale = GetCellText((dataGrid[12, e.RowIndex].Value));
                dataGrid.CurrentCell.Value = CommonUtils.FormartValue(scale, dataGrid.CurrentCell.EditedFormattedValue.ToString());
			}
		}

		private void grid_pra_write_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			MyDataGrid dataGrid = sender as MyDataGrid;
			try
			{
				// Same range and integer-after-scale checks as the other grid, applied to value
				// column 3, but in decimal arithmetic so decimal fractions scale exactly. With
				// scale 100, 1.005 gives 100.5 and is rejected.
				if(e.ColumnIndex == 3)
				{
					string temp = GetCellText(e.FormattedValue);
					string strID = GetCellText(dataGrid.Rows[e.RowIndex].Cells[0].Value);//获得第一列的参数如P.02
					if(strID.Length > 0 && temp.Length > 0)
					{
						string min = GetCellText(dataGrid.Rows[e.RowIndex].Cells[10].Value);
						string max = GetCellText(dataGrid.Rows[e.RowIndex].Cells[11].Value);
						string strUnit = GetCellText(dataGrid.Rows[e.RowIndex].Cells[12].Value);
						double scale = 1;
						CommonUtils.GetScale(strUnit, ref scale);
						// A blank limit counts as "0".
						if (min.Length == 0) min = "0";
						if (max.Length == 0) max = "0";
						if(double.Parse(temp)<double.Parse(min) || double.Parse(temp)>double.Parse(max))
						{
							MessageBoxUtils.ShowErrMsg("UE10015",new string[]{min,max});
							e.Cancel = true;
							dataGrid.CancelEdit();
							return ;
						}
						decimal tt = Convert.ToDecimal(temp)*(decimal)scale;
						if (tt != (long)(tt))
						{
							dataGrid.CurrentCell.Style.BackColor = Const.Const.BackColor.Error;
							MessageBoxUtils.ShowErrMsg("UE10014",new string[]{this.mainForm.Language_Lib.sMin,this.mainForm.Language_Lib.sScale});
							dataGrid.CurrentCell.Style.BackColor = Const.Const.BackColor.Current;
							dataGrid.CancelEdit();
							e.Cancel = true;
							dataGrid.Focus();
							return ;
						}
					}
				}
			}catch(Exception)
			{
				// Unlike the other grid, any exception here, such as text that is not a number,
				// cancels the edit.
				e.Cancel = true;
				dataGrid.CancelEdit();
			}
		}
        #endregion

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
