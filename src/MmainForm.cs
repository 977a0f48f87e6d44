namespace Zalvalix.MelveTec.Software.DriveScan
{
	using Zalvalix.MelveTec.Software.DriveScan.Const;
	using Zalvalix.MelveTec.Software.DriveScan.Controls;
	using Zalvalix.MelveTec.Software.DriveScan.Logs;
	using Zalvalix.MelveTec.Software.DriveScan.Properties;
	using Zalvalix.MelveTec.Software.DriveScan.Utils;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Globalization;
	using System.IO;
	using System.IO.Ports;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;
	using ZedGraph;

	public partial class MmainForm : BaseForm
	{
		public bool IsCrcErr = false;
		private string strRS485_MACHINES = "sharedLocalData\\RS485Machines.data";
		private string strUserDocumentFileName = "sharedLocalData\\UserDocumentFileName.data";
		private List<string> m_sPowertext = new List<string>();

		private ICSharpCode.SharpZipLib.Zip.ZipOutputStream ss;

		public Zalvalix.MelveTec.Software.DriveScan.Const.Language_string Language_Lib;
		public delegate void ProcessBufferData(byte[] buffer);

		public delegate void FilterReadData(string strReadData);

		private string strFaultFilePath = Application.StartupPath + "\\OffLineData\\FaultWave\\";
		private string strWaveFilePath = Application.StartupPath + "\\OffLineData\\WaveTrace\\";

		public string FaultFilePath
		{
			get { return strFaultFilePath; }
			set { strFaultFilePath = value; }
		}
		public string WaveFilePath
		{
			get { return strWaveFilePath; }
			set { strWaveFilePath = value; }
		}

		public string Com_Use
		{
			get
			{
				return label_Com.Text.ToString();
			}
		}

		private byte addr_high = 0x00;

		public byte Addr_high
		{
			get { return addr_high; }
			set { addr_high = value; }
		}

		private byte addr_low = 0x00;

		public byte Addr_low
		{
			get { return addr_low; }
			set { addr_low = value; }
		}

		private string userDocument = "";

		public string UserDocument
		{
			get { return userDocument; }
			set { userDocument = value; }
		}

		public Label Lable_IniPwr
		{
			get { return label_iniPwr; }
			set { label_iniPwr = (Label)value; }
		}

		#region RS485 MODE

		/// <summary>
		/// 使用RS485
		/// </summary>
		private DataTable dtRS485Info = null;

		/// <summary>
		/// RS485接口信息
		/// </summary>
		public DataTable DT_RS485Info
		{
			get { return dtRS485Info; }
			set { dtRS485Info = value; }
		}

		private bool bln_RSSelect = false;

		/// <summary>
		/// 判断使用RS485
		/// </summary>
		public bool BLN_RSSelect
		{
			get { return bln_RSSelect; }
			set { bln_RSSelect = value; }
		}

		private string modbusAddr = "";

		/// <summary>
		/// RS485接口地址
		/// </summary>
		public string ModbusAddress
		{
			get { return modbusAddr; }
			set { modbusAddr = value; }
		}

		#endregion

		#region Control reading

		private bool _excuteMainFrameFormRedingPar = false;

		public bool ExcuteMainFrameFormRedingPar
		{
			get { return _excuteMainFrameFormRedingPar; }
			set { _excuteMainFrameFormRedingPar = value; }
		}

		private bool _excuteTerminalFormRedingPar = false;

		public bool ExcuteTerminalFormRedingPar
		{
			get { return _excuteTerminalFormRedingPar; }
			set { _excuteTerminalFormRedingPar = value; }
		}

		#endregion

		#region 通讯参数设定

		private Color _monitorBackColor;

		public Color MonitorBackColor
		{
			get { return _monitorBackColor; }
			set { _monitorBackColor = value; }
		}

		private Color _monitorGridColor;

		public Color MonitorGridColor
		{
			get { return _monitorGridColor; }
			set { _monitorGridColor = value; }
		}

		private Color _monitorZeroLine;

		public Color MonitorZeroLine
		{
			get { return _monitorZeroLine; }
			set { _monitorZeroLine = value; }
		}

		private Color _monitorLineColor;

		public Color MonitorLineColor
		{
			get { return _monitorLineColor; }
			set { _monitorLineColor = value; }
		}

		#endregion

		private bool isLoadOver = false;

		public bool IsLoadOver
		{
			get { return isLoadOver; }
			set { isLoadOver = value; }
		}

		#region 监控，波形

		private byte erase_status = 0x00;

		public byte Erase_status
		{
			get { return erase_status; }
			set { erase_status = value; }
		}

		private object _lockObject = new object();

		private byte returnStatus = Const.Const.PRO.STATUS_RETURN_PACKET_OK;

		public byte ReturnStatus
		{
			get { return returnStatus; }
			set { returnStatus = value; }
		}

		private bool isChangedParameter = false;

		public bool IsChangedParameter
		{
			get { return isChangedParameter; }
			set { isChangedParameter = value; }
		}

		private bool isSending = false;

		public bool IsSending
		{
			get
			{
				bool isSendingVlue = false;
				lock (_lockObject)
				{
					isSendingVlue = isSending;
				}
				return isSendingVlue;
			}
			set
			{
				lock (_lockObject)
				{
					isSending = value;
				}
			}
		}

		private bool isWriting = false;

		public bool IsWriting
		{
			get { return isWriting; }
			set { isWriting = value; }
		}

		private uint[] crc16Table = new uint[256];

		public uint[] Crc16Table
		{
			get { return crc16Table; }
			set { crc16Table = value; }
		}

		private bool isConnected = false;

		public bool IsConnected
		{
			get { return isConnected; }
			set { isConnected = value; }
		}

		#endregion

		#region 通讯波形

		private DateTime firstTime = DateTime.Now;
		private DateTime startDateTime = DateTime.MinValue;

		private Dictionary<string, PointPairList> allWaveData = new Dictionary<string, PointPairList>();

		public Dictionary<string, PointPairList> AllWaveData
		{
			get { return allWaveData; }
			set { allWaveData = value; }
		}

		#endregion

		public MmainForm()
		{
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.language);

			if (Properties.Settings.Default.language == "zh-CHS")
			{
				Language_Lib = new Chinese_string();
				Language_Lib.setValue();
			}
			else
			{
				Language_Lib = new En_string();
				Language_Lib.setValue();
			}

			InitializeComponent();
		}


		public MmainForm(string _strDb)
			: this()
		{
			this.DataBaseConnecteString = _strDb;
		}

		private void BmpTransparent(object OImage)
		{
			try
			{
				Image image = OImage as Image;
				Bitmap bitmap = new Bitmap(image);
				Color color = bitmap.GetPixel(1, 1);

				bitmap.MakeTransparent(color);
				this.pictureBox1.BackgroundImage = bitmap;
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// 初始化时候赋予产品类型
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void Form1_Load(object sender, EventArgs e)
		{
			switch (Properties.Settings.Default.version)
			{
				case 1:
					toolStrip_ProgramLoader.Visible = false;
					toolStrip_Management.Visible = false;
					myButton17.Visible = false;
					break;
				case 2:
					toolStrip_ProgramLoader.Visible = true;
					toolStrip_Management.Visible = true;
					myButton17.Visible = true;
					groupBox_status.Visible = true;
					break;
			}

			MonitorBackColor = Color.Black;
			MonitorGridColor = Color.White;
			MonitorZeroLine = Color.Red;
			MonitorLineColor = Color.Lime;

			this.lblRS485.Visible = false;
			this.group_rs485.Visible = false;
			this.lblMultPorts.Visible = false;
			this.grpPorts.Visible = false;
			this.bln_RSSelect = false;
			this.modbusAddr = Convert.ToString((Byte)0x01);

			INIClass _iniClass = new INIClass(CommonUtils.Get_INI_FileName());
			MainFrame _mfm = null;
			if (_iniClass.ExistINIFile())
			{
				#region Monitoer colors // 监控通讯参数设定
				string rtnStr = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "MONITOR_BACKCOLOR");
				if (rtnStr.Length > 0)
				{
					MonitorBackColor = ColorTranslator.FromHtml(rtnStr);
				}
				else
				{
					MonitorBackColor = Color.Black;
				}
				rtnStr = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "MONITOR_GRIDCOLOR");
				if (rtnStr.Length > 0)
				{
					MonitorGridColor = ColorTranslator.FromHtml(rtnStr);
				}
				else
				{
					MonitorGridColor = Color.White;
				}
				rtnStr = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "MONITOR_ZEROLINE");
				if (rtnStr.Length > 0)
				{
					MonitorZeroLine = ColorTranslator.FromHtml(rtnStr);
				}
				else
				{
					MonitorZeroLine = Color.Red;
				}
				rtnStr = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "MONITOR_LINECOLOR");
				if (rtnStr.Length > 0)
				{
					MonitorLineColor = ColorTranslator.FromHtml(rtnStr);
				}
				else
				{
					MonitorLineColor = Color.Lime;
				}

				#endregion

				#region user document info

				//----load document info
				string tmpStr = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "USER_DOCUMENT");
				if (tmpStr.Length > 0)
					userDocument = tmpStr;
				else
					userDocument = "_" + tmpStr;
				#endregion

				#region 判断是否使用RS485

				string str_RS485 = _iniClass.IniReadValue("RS232C_485", "ENABLE_485");
				if (str_RS485.Length == 0)
				{
					this.bln_RSSelect = false;
				}
				else
				{
					this.bln_RSSelect = Convert.ToBoolean(str_RS485);
				}

				string str_RequestInterval = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "REQUESTINTERVAL");
				if (str_RequestInterval.Length != 0)
				{
					if (instancedForms.Keys.Contains("MainFrame"))
					{
						_mfm = instancedForms["MainFrame"] as MainFrame;
						_mfm.timerRequestPar.Interval = int.Parse(str_RequestInterval);
					}
					TerminalStatus _ts = null;
					if (instancedForms.Keys.Contains("TerminalStatus"))
					{
						_ts = instancedForms["TerminalStatus"] as TerminalStatus;
						_ts.timerRequest.Interval = int.Parse(str_RequestInterval);
					}
				}

				this.lblRS485.Visible = this.bln_RSSelect;
				this.group_rs485.Visible = this.bln_RSSelect;

				string MODBUS_ADDR = _iniClass.IniReadValue("PORT_CONFIG", "MODBUS_ADDR");
				if (MODBUS_ADDR.Length == 0)
				{
					this.modbusAddr = Convert.ToString((Byte)0x01);
				}
				else
				{
					this.modbusAddr = MODBUS_ADDR;
				}

				#endregion

				#region 判断是否加载RS485参数

				if (this.bln_RSSelect)
				{
					XmlConfigProvider<DataTable> xmlprotrol = new XmlConfigProvider<DataTable>(strRS485_MACHINES);
					dtRS485Info = xmlprotrol.GetConfig();
					if (dtRS485Info == null)
					{
						//---------------GridView Format Configurate
						dtRS485Info = new DataTable();
						dtRS485Info.TableName = "dtRS485Info";
						dtRS485Info.Columns.Add("Name", typeof(string));
						dtRS485Info.Columns.Add("Addr", typeof(string));
						dtRS485Info.Columns.Add("Active", typeof(string));
						dtRS485Info.Columns.Add("Color", typeof(string));
						//---------------End
					}
					//--create radiobutton
					CreateRS485RadioButton();
				}

				#endregion

				#region 增加多端口设定

				bool bln_MultPorts = false;
				string str_MultPorts = _iniClass.IniReadValue("PORT_CONFIG", "MULT_PORTS");
				if (str_MultPorts.Length > 0)
				{
					bln_MultPorts = Convert.ToBoolean(str_MultPorts);
				}

				if (bln_MultPorts)
				{
					this.lblMultPorts.Visible = !this.bln_RSSelect;
					this.grpPorts.Visible = !this.bln_RSSelect;
					this.CreaeMultPorts(_iniClass);
				}

				#endregion
			}

			ReSettingUserDocument();

			_mfm = new MainFrame(this.DataBaseConnecteString);

			_mfm.MdiParent = this;
			_mfm.WindowState = FormWindowState.Maximized;
			ActivateMdiChild(_mfm);
			this.instancedForms.Add(_mfm.Name, _mfm);
			_mfm.Show();

			this.isLoadOver = true;

			Init_ToolStrip();

			this.ApplyResource();

			#region IO初期化,创建打开的界面相应的方法

			Init();

			#endregion

			//Init BMP
			BmpTransparent(Properties.Resources.logo);

			backgroundWorker_test.RunWorkerAsync();

			GetIniPowerFromDB();
		}

		private void GetIniPowerFromDB()
		{
			DataTable _dt = DBUtils.GetTableList(DataBaseConnecteString, "157");
			for (int i = 0; i < _dt.Rows.Count; i++)
			{
				m_sPowertext.Add("[" + _dt.Rows[i]["item_no"].ToString() + "] " + _dt.Rows[i][Language_Lib.sname].ToString());
			}

		}

		private void CreateRS485RadioButton()
		{
			group_rs485.Controls.Clear();
			int _iLeft = 0;

			int TIME_OUT = 5000;
			int INITIAL_DELAY = 300;
			int RESHOW_DELAY = 500;
			ToolTip tip = new ToolTip();
			tip.AutoPopDelay = TIME_OUT;
			tip.InitialDelay = INITIAL_DELAY;
			tip.ReshowDelay = RESHOW_DELAY;
			tip.ShowAlways = true;

			RadioButton rb = null;
			for (int i = 0; i < dtRS485Info.Rows.Count; i++)
			{
				rb = new RadioButton();
				rb.BackColor = ColorTranslator.FromHtml(dtRS485Info.Rows[i]["Color"].ToString());
				rb.CheckedChanged += new EventHandler(button_CheckedChanged);
				rb.Text = dtRS485Info.Rows[i]["Name"].ToString();
				rb.Tag = dtRS485Info.Rows[i]["Addr"].ToString();
				rb.Checked = Convert.ToBoolean(dtRS485Info.Rows[i]["Active"].ToString());
				rb.Size = new Size(20 + rb.Text.Length * 12, 15);
				rb.Location = new Point(_iLeft + 3, 10);
				tip.SetToolTip(rb, rb.Text);
				_iLeft += rb.Width + 10;
				group_rs485.Controls.Add(rb);
			}

			if (modbusAddr.Length == 0)
			{
				modbusAddr = Convert.ToString((Byte)0x01);
			}

			group_rs485.Size = new Size((int)_iLeft, group_rs485.Height);
		}

		private void Init_ToolStrip()
		{
			ToolStripControlHost tsb;
			ToolStripSeparator tss;

			tsb = new ToolStripControlHost(myButton2);
			this.toolStrip1.Items.Add(tsb);
			tsb = new ToolStripControlHost(myButton3);
			this.toolStrip1.Items.Add(tsb);
			tsb = new ToolStripControlHost(myButton4);
			this.toolStrip1.Items.Add(tsb);
			tsb = new ToolStripControlHost(myButton5);
			this.toolStrip1.Items.Add(tsb);

			tss = new ToolStripSeparator();
			this.toolStrip1.Items.Add(tss);

			tsb = new ToolStripControlHost(myButton6);
			this.toolStrip1.Items.Add(tsb);

			tsb = new ToolStripControlHost(myButton7);
			this.toolStrip1.Items.Add(tsb);

			tss = new ToolStripSeparator();
			this.toolStrip1.Items.Add(tss);

			tss = new ToolStripSeparator();
			this.toolStrip1.Items.Add(tss);

			tsb = new ToolStripControlHost(myButton9);
			this.toolStrip1.Items.Add(tsb);

			tsb = new ToolStripControlHost(myButton10);
			this.toolStrip1.Items.Add(tsb);
			tsb = new ToolStripControlHost(myButton11);
			this.toolStrip1.Items.Add(tsb);

			tsb = new ToolStripControlHost(myButton12);
			this.toolStrip1.Items.Add(tsb);

			tsb = new ToolStripControlHost(myButton13);
			this.toolStrip1.Items.Add(tsb);

			tss = new ToolStripSeparator();
			this.toolStrip1.Items.Add(tss);

			tsb = new ToolStripControlHost(myButton14);
			this.toolStrip1.Items.Add(tsb);

			tss = new ToolStripSeparator();
			this.toolStrip1.Items.Add(tss);

			tsb = new ToolStripControlHost(myButton15);
			this.toolStrip1.Items.Add(tsb);

			tsb = new ToolStripControlHost(myButton16);
			this.toolStrip1.Items.Add(tsb);

			tss = new ToolStripSeparator();
			this.toolStrip1.Items.Add(tss);

			if (Properties.Settings.Default.version != 1)
			{
				tsb = new ToolStripControlHost(myButton17);
				this.toolStrip1.Items.Add(tsb);

				tss = new ToolStripSeparator();
				this.toolStrip1.Items.Add(tss);
			}

			tsb = new ToolStripControlHost(groupBox_status);
			this.toolStrip1.Items.Add(tsb);

			int winWidth;
			int winHeight;

			{
				System.Drawing.Rectangle rect = Screen.PrimaryScreen.Bounds;
				winWidth = rect.Width;
				winHeight = Screen.PrimaryScreen.Bounds.Height;
			}
			panel_portTR.Location = new System.Drawing.Point((winWidth / 2) - (panel_portTR.Size.Width / 2), panel_portTR.Location.Y);

		}

		private void button_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked)
			{
				this.modbusAddr = ((RadioButton)sender).Tag.ToString();
				if (instancedForms.Keys.Contains("MainFrame"))
				{
					((MainFrame)instancedForms["MainFrame"]).ReBindCombo();
				}
				if (instancedForms.Keys.Contains("TerminalStatus"))
				{
					((TerminalStatus)instancedForms["TerminalStatus"]).ReBindCombo();
				}

				String addr;

				if (dtRS485Info != null)
				{
					addr = ((RadioButton)sender).Tag.ToString();
					for (int i = 0; i < dtRS485Info.Rows.Count; i++)
					{
						dtRS485Info.Rows[i]["Active"] = false;
					}
					DataRow[] drs = dtRS485Info.Select("Addr='" + addr.Replace("'", "''") + "'");
					if (drs.Length > 0)
					{
						drs[0]["Active"] = true;
					}
					dtRS485Info.AcceptChanges();

					//写入配置文件
					XmlConfigProvider<DataTable> xmlprotrol = new XmlConfigProvider<DataTable>(strRS485_MACHINES);
					xmlprotrol.SetConfig(dtRS485Info);
				}

				//切换操作设备后，端口参数全部重新设定
				INIClass _iniClass = new INIClass(CommonUtils.Get_INI_FileName());
				if (_iniClass.ExistINIFile())
				{
					_iniClass.IniWriteValue("PORT_CONFIG", "MODBUS_ADDR", modbusAddr);
				}

				toolStripButton25_Click(null, null);
			}
		}

		/// <summary>
		/// Select and Active next Form
		/// </summary>
		/// <param name="_form"></param>
		public void SetChildForm(Form _form)
		{
			this.ActivateMdiChild(_form);
		}

		/// <summary>
		/// IO初期化(防止串口无法打开时无法创建子窗体)
		/// </summary>
		private void Init()
		{
			//创建CRC16校验码
			Write_CRC16Table();

			toolStripButton25_Click(null, null);
		}

		/// <summary>
		/// 监控线程
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timer_System_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			SystemMonitor(null);
		}

		#region 通讯设定

		private void menu_CommunicationConfig_Click(object sender, EventArgs e)
		{
			bool started = false;
			if (ActiveMdiChild != null)
			{
				if (ActiveMdiChild.Name == "MainFrame")
				{
					MainFrame _mfm = ActiveMdiChild as MainFrame;
					if (_mfm.timerRequestPar.Enabled)
					{
						DialogResult result = MessageBoxUtils.ShowConfirmId("UI10020");
						if (result != DialogResult.OK)
						{
							return;
						}
						_mfm.timerRequestPar.Enabled = false;
						started = true;
					}
				}
				else if (ActiveMdiChild.Name == "TerminalStatus")
				{
					TerminalStatus _ts = ActiveMdiChild as TerminalStatus;
					if (_ts.timerRequest.Enabled)
					{
						DialogResult result = MessageBoxUtils.ShowConfirmId("UI10020");
						if (result != DialogResult.OK)
						{
							return;
						}
						_ts.timerRequest.Enabled = false;
						_ts.BackgroundWorker_send.CancelAsync();
						started = true;
					}
				}
			}
			if (!DialogForms.Keys.Contains("communicationConfig"))
			{
				communicationConfig _cfc = new communicationConfig();
				DialogForms.Add(_cfc.Name, _cfc);
				_cfc.ShowDialog(this);
			}
			else
			{
				DialogForms["communicationConfig"].ShowDialog(this);
			}

			#region 读取通讯参数设定
			INIClass _iniClass = new INIClass(CommonUtils.Get_INI_FileName());
			if (_iniClass.ExistINIFile())
			{
				string rtnStr = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "MONITOR_BACKCOLOR");
				if (rtnStr.Length > 0)
				{
					MonitorBackColor = ColorTranslator.FromHtml(rtnStr);
				}
				rtnStr = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "MONITOR_GRIDCOLOR");
				if (rtnStr.Length > 0)
				{
					MonitorGridColor = ColorTranslator.FromHtml(rtnStr);
				}
				rtnStr = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "MONITOR_ZEROLINE");
				if (rtnStr.Length > 0)
				{
					MonitorZeroLine = ColorTranslator.FromHtml(rtnStr);
				}
				rtnStr = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "MONITOR_LINECOLOR");
				if (rtnStr.Length > 0)
				{
					MonitorLineColor = ColorTranslator.FromHtml(rtnStr);
				}
				string str_RequestInterval = _iniClass.IniReadValue("COMMUNICATOIN_SYSTEM", "REQUESTINTERVAL");
				if (str_RequestInterval.Length != 0)
				{
					MainFrame _mfm = null;
					if (instancedForms.Keys.Contains("MainFrame"))
					{
						_mfm = instancedForms["MainFrame"] as MainFrame;
						_mfm.timerRequestPar.Interval = int.Parse(str_RequestInterval);
					}
					TerminalStatus _ts = null;
					if (instancedForms.Keys.Contains("TerminalStatus"))
					{
						_ts = instancedForms["TerminalStatus"] as TerminalStatus;
						_ts.timerRequest.Interval = int.Parse(str_RequestInterval);
					}
				}

				string str_RS485 = _iniClass.IniReadValue("RS232C_485", "ENABLE_485");
				if (str_RS485.Length == 0)
				{
					this.bln_RSSelect = false;
				}
				else
				{
					this.bln_RSSelect = Convert.ToBoolean(str_RS485);
				}

				this.lblRS485.Visible = this.bln_RSSelect;
				this.group_rs485.Visible = this.bln_RSSelect;

				string MODBUS_ADDR = _iniClass.IniReadValue("PORT_CONFIG", "MODBUS_ADDR");
				if (MODBUS_ADDR.Length == 0)
				{
					this.modbusAddr = Convert.ToString((Byte)0x01);
				}
				else
				{
					this.modbusAddr = MODBUS_ADDR;
				}

				if (this.bln_RSSelect)
				{
					XmlConfigProvider<DataTable> xmlprotrol = new XmlConfigProvider<DataTable>(strRS485_MACHINES);
					dtRS485Info = xmlprotrol.GetConfig();
					if (dtRS485Info == null)
					{
						//---------------GridView Format Configurate
						dtRS485Info = new DataTable();
						dtRS485Info.TableName = "dtRS485Info";
						dtRS485Info.Columns.Add("Name", typeof(string));
						dtRS485Info.Columns.Add("Addr", typeof(string));
						dtRS485Info.Columns.Add("Active", typeof(string));
						dtRS485Info.Columns.Add("Color", typeof(string));
						//---------------End
					}
					//--create radiobutton
					CreateRS485RadioButton();
					if (instancedForms.Keys.Contains("MainFrame"))
					{
						((MainFrame)instancedForms["MainFrame"]).timer_Context_Tick(null, null);
					}
					if (instancedForms.Keys.Contains("TerminalStatus"))
					{
						((TerminalStatus)instancedForms["TerminalStatus"]).timer_Context_Tick(null, null);
					}
				}
				bool bln_MultPorts = false;
				string str_MultPorts = _iniClass.IniReadValue("PORT_CONFIG", "MULT_PORTS");
				if (str_MultPorts.Length > 0)
				{
					bln_MultPorts = Convert.ToBoolean(str_MultPorts);
				}

				if (bln_MultPorts)
				{
					this.lblMultPorts.Visible = !this.bln_RSSelect;
					this.grpPorts.Visible = !this.bln_RSSelect;
					this.CreaeMultPorts(_iniClass);
				}
				else
				{
					this.lblMultPorts.Visible = false;
					this.grpPorts.Visible = false;
				}

				#region 判断是否是修改了串口打开内容，如果没修改不开、关串口，否则开、关串口
				//ini 中的设定值和get_config中的内容一直，串口不进行打开关闭处理
				//以下是判断串口内容和get_config中的是否一致
				string str = serialPort1.PortName;
				int k = serialPort1.BaudRate;
				string str1 = k.ToString();
				string str2 = Convert.ToString(serialPort1.DataBits);
				string str3 = "";
				string str4 = "";

				//检验位
				if (serialPort1.Parity == Parity.None)
				{
					str3 = "None";
				}
				else if (serialPort1.Parity == Parity.Even)
				{
					str3 = "Even";
				}
				else if (serialPort1.Parity == Parity.Odd)
				{
					str3 = "Odd";
				}
				else if (serialPort1.Parity == Parity.Mark)
				{
					str3 = "Mark";
				}
				else if (serialPort1.Parity == Parity.Space)
				{
					str3 = "Space";
				}
				else
				{
					str3 = "None";
				}

				//停止位
				if (serialPort1.StopBits == StopBits.None)
				{
					str4 = "None";
				}
				else if (serialPort1.StopBits == StopBits.One)
				{
					str4 = "1";
				}
				else if (serialPort1.StopBits == StopBits.OnePointFive)
				{
					str4 = "1.5";
				}
				else if (serialPort1.StopBits == StopBits.Two)
				{
					str4 = "2";
				}
				else
				{
					str4 = "None";
				}

				string isPort = _iniClass.IniReadValue("PORT_CONFIG", "port");
				string isBaud = _iniClass.IniReadValue("PORT_CONFIG", "baud_Rate");
				string isData = _iniClass.IniReadValue("PORT_CONFIG", "data");
				string isParity = _iniClass.IniReadValue("PORT_CONFIG", "parity");
				string isStop = _iniClass.IniReadValue("PORT_CONFIG", "stop_Bit");
				if (isPort != str ||
					isBaud != str1 ||
					isParity != str3 ||
					isStop != str4 ||
					isData != str2)
				{
					toolStripButton25_Click(null, null);
				}
				#endregion

				#region 使通讯波形再次开始通讯

				if (ActiveMdiChild != null)
				{
					if (started)
					{
						if (ActiveMdiChild.Name == "MainFrame")
						{
							MainFrame _mfm = ActiveMdiChild as MainFrame;
							_mfm.timerRequestPar.Enabled = true;
						}
						else if (ActiveMdiChild.Name == "TerminalStatus")
						{
							TerminalStatus _ts = ActiveMdiChild as TerminalStatus;
							_ts.timerRequest.Enabled = true;
						}
					}
				}
				#endregion
			}
			#endregion

			#region 设定画面背景

			if (instancedForms.Keys.Contains("MainFrame"))
			{
				((MainFrame)instancedForms["MainFrame"]).timer_Context_Tick(null, null);
			}
			if (instancedForms.Keys.Contains("TerminalStatus"))
			{
				((TerminalStatus)instancedForms["TerminalStatus"]).timer_Context_Tick(null, null);
			}

			#endregion
		}

		#endregion

		#region 增加多端口设定

		private void CreaeMultPorts(INIClass iniClass)
		{
			string curPort = iniClass.IniReadValue("PORT_CONFIG", "port");
			string[] portNames = SerialPort.GetPortNames();
			string tmp = "";

			int left = 0;
			RadioButton rb = null;
			grpPorts.Controls.Clear();

			bool isFindPort = false;
			for (int i = 0; i < portNames.Length; i++)
			{
				tmp = iniClass.IniReadValue("PORT_CONFIG", portNames[i]);
				if (tmp.Length > 0)
				{
					if (Convert.ToBoolean(tmp))
					{
						rb = new RadioButton();
						rb.Text = portNames[i];
						rb.Font = this.Font;
						rb.Size = new Size(60, 15);
						rb.Location = new Point(10 + (left * 62), 10);
						left++;
						rb.CheckedChanged += new EventHandler(Port_Radiobutton_CheckedChanged);

						if (curPort == portNames[i])
						{
							rb.Checked = true;
							isFindPort = true;

						}
						else
						{
							rb.Checked = false;
						}
						grpPorts.Controls.Add(rb);
					}
				}
			}
			if (!isFindPort && grpPorts.Controls.Count > 0)
			{
				((RadioButton)grpPorts.Controls[0]).Checked = true;
			}
			grpPorts.Width = ((int)left + 1) * 50;
		}

		private void Port_Radiobutton_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked)
			{
				INIClass iniClass = new INIClass(CommonUtils.Get_INI_FileName());
				if (iniClass.ExistINIFile())
				{
					iniClass.IniWriteValue("PORT_CONFIG", "port", ((RadioButton)sender).Text.ToString());
				}

				//改变Port时，重开线程是方式该死线程

				isConnected = false;
				SerialPortClose(serialPort1);
				foreach (KeyValuePair<string, Form> frm in instancedForms)
				{
					if (frm.Value is BaseForm)
					{
						((BaseForm)frm.Value).AllWaveData_List.Clear();
					}
				}

				SerialPortOpen(serialPort1);

				WaitCallback bauRate = new WaitCallback(this.Baud_Rate);
				ThreadPool.QueueUserWorkItem(bauRate);
			}
		}

		#endregion

		private void Form1_SizeChanged(object sender, EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.notifyIcon1.Visible = true;
			}
			else
			{
				this.notifyIcon1.Visible = false;
			}
		}

		private void notifyIcon1_Click(object sender, System.EventArgs e)
		{
			this.Visible = true;
			this.WindowState = FormWindowState.Maximized;
			this.notifyIcon1.Visible = false;
		}

		private void childContainer_Panel1_Resize(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 驱动控制画面
		/// </summary>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				MainFrame _mfm = null;
				if (this.instancedForms.Keys.Contains("MainFrame"))
				{
					_mfm = this.instancedForms["MainFrame"] as MainFrame;
				}
				else
				{
					_mfm = new MainFrame(this.DataBaseConnecteString);
					this.instancedForms.Add(_mfm.Name, _mfm);
				}
				pnlTXD.BackColor = Color.Gray;
				pnlRXD.BackColor = Color.Gray;
				_mfm.MdiParent = this;
				_mfm.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_mfm);
				_mfm.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void printToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (printDialog1.ShowDialog() == DialogResult.OK)
			{
				printDocument1.Print();
			}
		}

		/// <summary>
		/// 参数编辑画面
		/// </summary>
		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				EditParameter _ap = null;
				if (this.instancedForms.Keys.Contains("EditParameter"))
				{
					_ap = this.instancedForms["EditParameter"] as EditParameter;
				}
				else
				{
					_ap = new EditParameter(this.DataBaseConnecteString);
					this.instancedForms.Add(_ap.Name, _ap);
				}
				_ap.SuspendLayout();
				_ap.MdiParent = this;

				pnlTXD.BackColor = Color.Gray;
				pnlRXD.BackColor = Color.Gray;

				_ap.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_ap);
				_ap.ResumeLayout(true);
				_ap.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void toolStripButton3_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 参数管理画面
		/// </summary>
		private void toolStripTextBox1_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				ParameterMaster _pm = null;
				if (!this.instancedForms.Keys.Contains("ParameterMaster"))
				{
					_pm = new ParameterMaster(this.DataBaseConnecteString);
					this.instancedForms.Add(_pm.Name, _pm);
				}
				else
				{
					_pm = this.instancedForms["ParameterMaster"] as ParameterMaster;
				}
				pnlTXD.BackColor = Color.Gray;
				pnlRXD.BackColor = Color.Gray;
				_pm.MdiParent = this;
				_pm.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_pm);
				_pm.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// 参数状态编辑画面
		/// </summary>
		private void btnEditTable_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				EditTable _et = null;
				if (!this.instancedForms.Keys.Contains("EditTable"))
				{
					_et = new EditTable(this.DataBaseConnecteString);
					this.instancedForms.Add(_et.Name, _et);
				}
				else
				{
					_et = this.instancedForms["EditTable"] as EditTable;
				}
				pnlTXD.BackColor = Color.Gray;
				pnlRXD.BackColor = Color.Gray;

				_et.MdiParent = this;
				_et.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_et);
				_et.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		#region 数据通讯和协议

		public void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			try
			{
				string endStr = "";
				Byte[] endBudfer = new Byte[0];
				if (!this.isConnected)
				{
					this.isSending = false;
				}
				else
				{
					int a = serialPort1.ReadBufferSize;
					int b = serialPort1.BytesToRead;
					if (b == 0)
					{
						return;
					}
					pnlRXD.BackColor = Color.Lime;
					bool _error = CommonUtils.ReadReceived(ref endStr, ref endBudfer, this);
					if (!_error)
					{
						this.IsSending = false;
						this.IsCrcErr = true;
						return;
					}
				}
				if (this.isConnected)
				{
					bool isValidate = this.ProcessReceivedData(endBudfer);
					if (isValidate)
					{
						this.RefreshPortMonitor(endStr, "RDX");
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			finally
			{
				this.IsSending = false;
				this.isWriting = false;
				pnlRXD.BackColor = Color.Gray;
				pnlTXD.BackColor = Color.Gray;
			}

		}

		private bool ProcessReceivedData(object _data)
		{
			try
			{
				if (_data != null)
				{
					byte[] bufferFrames = (byte[])_data;
					if (bufferFrames.Length == 0)
					{
						return false;
					}
					int skip_index = 1;
					string serialNo = Convert.ToString(bufferFrames[0]);
					if (serialNo.Length == 0)
					{
						serialNo = Convert.ToString((Byte)0x01);
					}
					byte[] newBufferFrames = new byte[bufferFrames.Length - 2 - 1];
					Array.ConstrainedCopy(bufferFrames, skip_index, newBufferFrames, 0, newBufferFrames.Length);

					if (newBufferFrames[0] == 0x03)
					{
						#region readOneBinaryFrame  0x03
						int readAddrHigh = addr_high;
						int readAddrLow = addr_low;
						byte data_high = 0;
						byte data_low = 0;
						string strAddr = "";
						string strData = " ";
						int frameLen = (int)newBufferFrames[1];
						for (int i = 2; i < frameLen + 2; i++)
						{
							data_high = newBufferFrames[i];
							i++;
							data_low = newBufferFrames[i];
							strAddr = readAddrHigh.ToString() + "." + readAddrLow.ToString();
							strData = Convert.ToString(data_high << 8 ^ data_low, 10);
							this.FinishingBinaryData(serialNo + "=" + strAddr + "=" + strData);
							readAddrLow++;
						}
						#endregion
					}
					else if (newBufferFrames[0] == 0x06)
					{
					}
					else if (newBufferFrames[0] == 0x64)
					{
						#region connectOneBinaryFrame 0x64
						byte _addr1 = 0;
						byte _addr2 = 0;
						byte _data1 = 0;
						byte _data2 = 0;
						string f_strAddr = "";
						string f_strData = " ";

						int byteCount = (int)newBufferFrames[1];
						for (int i = 2; i < byteCount + 2; i++)
						{
							_addr1 = newBufferFrames[i];
							i++;
							_addr2 = newBufferFrames[i];
							i++;
							_data1 = newBufferFrames[i];
							i++;
							_data2 = newBufferFrames[i];
							f_strAddr = CommonUtils.AddressConvertToParameteer(Convert.ToString(_addr1 << 8 ^ _addr2, 10));
							f_strData = Convert.ToString(_data1 << 8 ^ _data2, 10);
							this.FinishingBinaryData(serialNo + "=" + f_strAddr + "=" + f_strData);
						}
						#endregion
					}
					else if (newBufferFrames[0] == 0x71)
					{
						#region readMultiPCodeframe 0x71

						int _length = (newBufferFrames[1] << 8 ^ newBufferFrames[2]);
						byte _b3 = newBufferFrames[3];
						byte _b4 = newBufferFrames[4];
						byte _b5 = newBufferFrames[5];
						byte _b6 = newBufferFrames[6];

						String _strAb = Convert.ToString(_b3, 16).PadLeft(2, '0')
										+ Convert.ToString(_b4, 16).PadLeft(2, '0')
										+ Convert.ToString(_b5, 16).PadLeft(2, '0')
										+ Convert.ToString(_b6, 16).PadLeft(2, '0');
						string strData = "";
						byte _hightPar = 0;
						byte _lowPar = 0;
						for (int i = 7; i < _length * 2 + 7; i++)
						{
							_hightPar = newBufferFrames[i];
							i++;
							_lowPar = newBufferFrames[i];

							strData = strData + Convert.ToString(_hightPar << 8 ^ _lowPar, 16).PadLeft(4, '0');

						}
						this.FinishingHexData(serialNo + "=" + _strAb + "=" + strData);
						#endregion
					}
					else if (newBufferFrames[0] == 0x78)
					{
						#region readPollingFrame 0X78

						byte _count = newBufferFrames[1];

						byte _chIntervalLow = newBufferFrames[2];

						Dictionary<String, List<Double>> tempWaveData = new Dictionary<string, List<Double>>();
						tempWaveData.Add("CHN_1", new List<double>());
						tempWaveData.Add("CHN_2", new List<double>());
						tempWaveData.Add("CHN_3", new List<double>());
						tempWaveData.Add("CHN_4", new List<double>());
						tempWaveData.Add("CHN_5", new List<double>());
						tempWaveData.Add("CHN_6", new List<double>());
						tempWaveData.Add("CHN_7", new List<double>());
						tempWaveData.Add("CHN_8", new List<double>());

						int pos = 2;
						byte val_High = 0;
						byte val_low = 0;
						double val = 0;
						int _h = 0;
						if (_chIntervalLow > 0)
						{//采样时间间隔不会为0
							byte hour = newBufferFrames[3];
							byte min = newBufferFrames[4];
							for (int j = 0; j < _chIntervalLow; j++)
							{
								_h = 0;
								for (int i = 0; i < _count; i++)
								{
									_h = i + 1;
									pos++;
									val_High = newBufferFrames[pos];
									pos++;
									val_low = newBufferFrames[pos];
									val = (val_High << 8 | val_low);
									if (tempWaveData.ContainsKey("CHN_" + _h))
									{
										tempWaveData["CHN_" + _h].Add(val);
									}
								}
							}
						}
						WaveFormTrace _wf = ActiveMdiChild as WaveFormTrace;
						if (_wf != null)
						{
							_wf.RefreshOnlineData(tempWaveData);
						}
						#endregion

					}
				}

			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			return true;
		}

		/// <summary>
		/// hex接受数据缓冲调用方法(调用画面方法)
		/// </summary>
		/// <param name="strReadData"></param>
		private void FinishingHexData(String strReadData)
		{
			//调用子窗体ActiveMdiChild，因为子窗体会变故每次从newBufferFrames中入数据时候需要
			//对当前画面可以操作
			ProgramLoader _pl = ActiveMdiChild as ProgramLoader;
			String[] addr_data;
			lock (_lockObject)
			{
				addr_data = strReadData.Split('=');
				if (addr_data.Length != 3)
				{
					return;
				}
				_pl.ReadList.Add(addr_data[1].ToUpper(), addr_data[2].ToUpper());
			}
		}

		/// <summary>
		/// binary接受数据缓冲调用方法(调用画面方法)
		/// </summary>
		/// <param name="strReadData"></param>
		public void FinishingBinaryData(String strReadData)
		{
			Control.CheckForIllegalCrossThreadCalls = false;
			try
			{
				//调用子窗体ActiveMdiChild，因为子窗体会变故每次从newBufferFrames中入数据时候需要
				//对当前画面可以操作
				BaseForm _bf = ActiveMdiChild as BaseForm;
				if (_bf == null)
				{
					return;
				}

				String[] addr_data;
				lock (_lockObject)
				{
					addr_data = strReadData.Split('=');
					if (addr_data.Length != 3)
					{
						return;
					}
					//传给监控画面
					if (DialogForms.Keys.Contains("TraceParameter"))
					{
						if (DialogForms["TraceParameter"].AllWaveData_List.Keys.Contains(addr_data[0])
							&& DialogForms["TraceParameter"].AllWaveData_List[addr_data[0]].Keys.Contains(addr_data[1]))
						{
							DialogForms["TraceParameter"].AllWaveData_List[addr_data[0]][addr_data[1]].Add(double.Parse(addr_data[2]));
						}
						else
						{
							if (!DialogForms["TraceParameter"].AllWaveData_List.Keys.Contains(addr_data[0]))
							{
								DialogForms["TraceParameter"].AllWaveData_List.Add(addr_data[0],
									new Dictionary<string, List<double>>());
							}
							if (!DialogForms["TraceParameter"].AllWaveData_List[addr_data[0]].Keys.Contains(addr_data[1]))
							{
								DialogForms["TraceParameter"].AllWaveData_List[addr_data[0]].Add(addr_data[1],
									new List<double>());
							}
							DialogForms["TraceParameter"].AllWaveData_List[addr_data[0]][addr_data[1]].Add(double.Parse(addr_data[2]));
						}
					}
					else if (_bf.AllWaveData_List.Keys.Contains(addr_data[0])
						&& _bf.AllWaveData_List[addr_data[0]].Keys.Contains(addr_data[1]))
					{
						_bf.AllWaveData_List[addr_data[0]][addr_data[1]].Add(double.Parse(addr_data[2]));
					}
					else
					{
						if (!_bf.AllWaveData_List.Keys.Contains(addr_data[0]))
						{
							_bf.AllWaveData_List.Add(addr_data[0],
								new Dictionary<string, List<double>>());
						}
						if (!_bf.AllWaveData_List[addr_data[0]].Keys.Contains(addr_data[1]))
						{
							_bf.AllWaveData_List[addr_data[0]].Add(addr_data[1],
								new List<double>());
						}
						_bf.AllWaveData_List[addr_data[0]][addr_data[1]].Add(double.Parse(addr_data[2]));
					}
				}
			}
			catch (System.Exception e)
			{
				Console.WriteLine(e.Message);
			}

		}

		#endregion

		/// <summary>
		/// 加载输入/输出
		/// </summary>
		private void btnProgramLoader_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				ProgramLoader _pl = null;
				if (this.instancedForms.Keys.Contains("ProgramLoader"))
				{
					_pl = this.instancedForms["ProgramLoader"] as ProgramLoader;
				}
				else
				{
					_pl = new ProgramLoader(this.DataBaseConnecteString);
					this.instancedForms.Add(_pl.Name, _pl);
				}

				pnlTXD.BackColor = Color.Gray;
				pnlRXD.BackColor = Color.Gray;
				_pl.MdiParent = this;
				_pl.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_pl);
				_pl.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void btnProjectHome_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				ProjectSelection _pl = null;
				if (this.instancedForms.Keys.Contains("ProjectSelection"))
				{
					_pl = this.instancedForms["ProjectSelection"] as ProjectSelection;
				}
				else
				{
					_pl = new ProjectSelection(this.DataBaseConnecteString);
					this.instancedForms.Add(_pl.Name, _pl);
				}

				_pl.MdiParent = this;
				_pl.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_pl);
				_pl.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void menuItemBasicFunction_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				ApplicationMaster _am = null;
				if (this.instancedForms.Keys.Contains("ApplicationMaster"))
				{
					_am = new ApplicationMaster(this.DataBaseConnecteString, "0", "");
					this.instancedForms[_am.Name] = _am;
				}
				else
				{
					_am = new ApplicationMaster(this.DataBaseConnecteString, "0", "");
					this.instancedForms.Add(_am.Name, _am);
				}

				_am.MdiParent = this;
				_am.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_am);
				_am.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void menuItemSystemControl_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				ApplicationMaster _am = null;
				if (this.instancedForms.Keys.Contains("ApplicationMaster"))
				{
					_am = new ApplicationMaster(this.DataBaseConnecteString, "1", "");
					this.instancedForms[_am.Name] = _am;
				}
				else
				{
					_am = new ApplicationMaster(this.DataBaseConnecteString, "1", "");
					this.instancedForms.Add(_am.Name, _am);
				}

				_am.MdiParent = this;
				_am.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_am);
				_am.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void menuItemUserProject_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				ApplicationMaster _am = null;
				if (this.instancedForms.Keys.Contains("ApplicationMaster"))
				{
					_am = new ApplicationMaster(this.DataBaseConnecteString, "2", "");
					this.instancedForms[_am.Name] = _am;
				}
				else
				{
					_am = new ApplicationMaster(this.DataBaseConnecteString, "2", "");
					this.instancedForms.Add(_am.Name, _am);
				}

				_am.MdiParent = this;
				_am.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_am);
				_am.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void btnTerminal_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				TerminalStatus _et = null;
				if (this.instancedForms.Keys.Contains("TerminalStatus"))
				{
					_et = this.instancedForms["TerminalStatus"] as TerminalStatus;
				}
				else
				{
					_et = new TerminalStatus(this.DataBaseConnecteString);
					this.instancedForms.Add(_et.Name, _et);
				}
				pnlTXD.BackColor = Color.Gray;
				pnlRXD.BackColor = Color.Gray;

				_et.MdiParent = this;
				_et.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_et);
				_et.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// 初始化
		/// </summary>
		private void btnInitialization_Click(object sender, EventArgs e)
		{
			try
			{
				this.pnlTXD.BackColor = Color.Gray;
				this.pnlRXD.BackColor = Color.Gray;
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				InitialezeDialog initDlg = new InitialezeDialog(this.DataBaseConnecteString);
				initDlg.ShowDialog(this);
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// 监控设定
		/// </summary>
		private void menuItemWaveFormTrace_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				WaveFormTrace _wf = null;
				if (this.instancedForms.Keys.Contains("WaveFormTrace"))
				{
					_wf = this.instancedForms["WaveFormTrace"] as WaveFormTrace;
				}
				else
				{
					_wf = new WaveFormTrace(this.DataBaseConnecteString);
					this.instancedForms.Add(_wf.Name, _wf);
				}
				pnlTXD.BackColor = Color.Gray;
				pnlRXD.BackColor = Color.Gray;

				_wf.MdiParent = this;
				_wf.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_wf);
				_wf.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void toolStripButton29_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				ImageEditForm _ifef = null;
				if (this.instancedForms.Keys.Contains("ImageEditForm"))
				{
					_ifef = this.instancedForms["ImageEditForm"] as ImageEditForm;
				}
				else
				{
					_ifef = new ImageEditForm();
					this.instancedForms.Add(_ifef.Name, _ifef);
				}

				_ifef.MdiParent = this;
				_ifef.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_ifef);
				_ifef.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void toolStripButton22_Click(object sender, EventArgs e)
		{
		}

		private void btnGroupManager_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				ParGroupMaster _pm = new ParGroupMaster(this.DataBaseConnecteString);

				_pm.ShowDialog();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void toolStripButton30_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				ParameterMaster _pm = null;
				if (this.instancedForms.Keys.Contains("ParameterMaster"))
				{
					_pm = this.instancedForms["ParameterMaster"] as ParameterMaster;
				}
				else
				{
					_pm = new ParameterMaster(this.DataBaseConnecteString);
					this.instancedForms.Add(_pm.Name, _pm);
				}

				_pm.MdiParent = this;
				_pm.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_pm);
				_pm.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// 故障记录
		/// </summary>
		private void toolStripButton14_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				FaultWaveForm _fwf = null;
				if (this.instancedForms.Keys.Contains("FaultWaveForm"))
				{
					_fwf = this.instancedForms["FaultWaveForm"] as FaultWaveForm;
				}
				else
				{
					_fwf = new FaultWaveForm(this.DataBaseConnecteString);
					this.instancedForms.Add(_fwf.Name, _fwf);
				}
				pnlTXD.BackColor = Color.Gray;
				pnlRXD.BackColor = Color.Gray;

				_fwf.MdiParent = this;
				_fwf.WindowState = FormWindowState.Maximized;
				ActivateMdiChild(_fwf);
				_fwf.Show();
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void toolStripButton27_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				PortMonitor _pr = new PortMonitor();

				if (this.instancedForms.Keys.Contains("PortMonitor")
					&& !this.instancedForms["PortMonitor"].IsDisposed)
				{
					this.instancedForms["PortMonitor"].Show();
				}
				else
				{
					if (this.instancedForms.Keys.Contains("PortMonitor"))
					{
						this.instancedForms.Remove("PortMonitor");
					}
					this.instancedForms.Add("PortMonitor", _pr);

					_pr.Show(this);
				}
			}
			catch (Exception ex)
			{
				LogUtils.SetErrLog(ex, "E99999");
				MessageBoxUtils.ShowErrMsg("E99999");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void toolStripButton25_Click(object sender, EventArgs e)
		{
			if (serialPort1.IsOpen)
			{
				isConnected = false;
				SerialPortClose(serialPort1);
				foreach (KeyValuePair<string, Form> frm in instancedForms)
				{
					if (frm.Value is BaseForm)
					{
						((BaseForm)frm.Value).AllWaveData_List.Clear();
					}
				}
				SerialPortOpen(serialPort1);

				WaitCallback bauRate = new WaitCallback(this.Baud_Rate);
				ThreadPool.QueueUserWorkItem(bauRate);
			}
			else
			{
				foreach (KeyValuePair<string, Form> frm in instancedForms)
				{
					if (frm.Value is BaseForm)
					{
						((BaseForm)frm.Value).AllWaveData_List.Clear();
					}
				}
				SerialPortOpen(serialPort1);

				WaitCallback bauRate = new WaitCallback(this.Baud_Rate);
				ThreadPool.QueueUserWorkItem(bauRate);
			}
		}

		/// <summary>
		/// 串口打开
		/// </summary>
		/// <param name="serialPort"></param>
		public void SerialPortOpen(SerialPort serialPort)
		{
			pnlPort.BackColor = Color.Gray;
			pnlTXD.BackColor = Color.Gray;
			pnlRXD.BackColor = Color.Gray;
			if (!serialPort.IsOpen)
			{
				try
				{
					INIClass _iniClass = new INIClass(CommonUtils.Get_INI_FileName());
					if (_iniClass.ExistINIFile())
					{
						//串口号
						string ini_portStr = _iniClass.IniReadValue("PORT_CONFIG", "port");
						//波特率
						string ini_baudStr = _iniClass.IniReadValue("PORT_CONFIG", "baud_Rate");
						//数据位
						string ini_dataStr = _iniClass.IniReadValue("PORT_CONFIG", "data");
						//校验位
						string ini_parityStr = _iniClass.IniReadValue("PORT_CONFIG", "parity");
						//停止位
						string ini_stopBitStr = _iniClass.IniReadValue("PORT_CONFIG", "stop_Bit");
						//框架
						string ini_frameStr = _iniClass.IniReadValue("PORT_CONFIG", "frame");
						if (ini_portStr.Length == 0
							|| ini_baudStr.Length == 0
							|| ini_dataStr.Length == 0
							|| ini_parityStr.Length == 0
							|| ini_stopBitStr.Length == 0)
						{
							return;
						}
						else
						{
							serialPort.PortName = ini_portStr;
							serialPort.BaudRate = Convert.ToInt32(ini_baudStr);
							serialPort.DataBits = Convert.ToInt32(ini_dataStr);
							if (ini_parityStr == "None")
							{
								serialPort.Parity = Parity.None;
							}
							else if (ini_parityStr == "Even")
							{
								serialPort.Parity = Parity.Even;
							}
							else if (ini_parityStr == "Odd")
							{
								serialPort.Parity = Parity.Odd;
							}
							else if (ini_parityStr == "Mark")
							{
								serialPort.Parity = Parity.Mark;
							}
							else if (ini_parityStr == "Space")
							{
								serialPort.Parity = Parity.Space;
							}
							serialPort.StopBits = StopBits.One;
							if (ini_stopBitStr == "None")
							{
								serialPort.StopBits = StopBits.None;
							}
							else if (ini_stopBitStr == "1")
							{
								serialPort.StopBits = StopBits.One;
							}
							else if (ini_stopBitStr == "1.5")
							{
								serialPort.StopBits = StopBits.OnePointFive;
							}
							else if (ini_stopBitStr == "2")
							{
								serialPort.StopBits = StopBits.Two;
							}
						}
					}
					else
					{
						return;
					}
				}
				catch (Exception)
				{
					return;
				}
			}

			try
			{
				serialPort.Open();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// 串口关闭
		/// </summary>
		/// <param name="serialPort"></param>
		public void SerialPortClose(SerialPort serialPort)
		{
			if (serialPort.IsOpen)
			{
				serialPort.Close();
			}
		}

		/// <summary>
		/// 串口写数据
		/// </summary>
		/// <param name="strWrite"></param>
		/// <param name="serialPort"></param>
		public void SerialPortWrite(string strWrite, SerialPort serialPort)
		{
			serialPort.WriteLine(strWrite);
		}

		/// <summary>
		/// 串口读数据
		/// </summary>
		/// <param name="serialPort"></param>
		/// <returns></returns>
		public string SerialPortRead(SerialPort serialPort)
		{
			return "";
		}

		#region Monitor timer

		/// <summary>
		/// 通讯监控
		/// </summary>
		private void timer_System_Tick(object sender, EventArgs e)
		{
			SystemMonitor(null);

			if (bln_RSSelect)
			{
				lblProtocol.Text = "RS485";
			}
			else
			{
				lblProtocol.Text = "RS232C";
			}
		}

		private void SystemMonitor(object _obj)
		{
			string exeName = "";
#if DEBUG
			exeName = "DriveScan";
#else
			exeName = "DriveScan";
#endif
			Process[] ps = Process.GetProcessesByName(exeName);

			string _workSet = String.Empty;
			string _cpuMessage = String.Empty;
			PerformanceCounter pProcess = new PerformanceCounter();
			pProcess.CategoryName = "Process";
			pProcess.CounterName = "% Processor Time";
			//应用程序名称
			pProcess.InstanceName = exeName;
			//计数器运行计算机名称
			pProcess.MachineName = ".";
			if (ps.Length > 0)
			{
				foreach (var p in ps)
				{
				}
			}
		}

		#endregion

		#region Start com port try to connect

		public void Baud_Rate(object obj)
		{
			MethodInvoker _mi = null;
			MethodInvoker _mis = null;
			try
			{
				while (!isConnected)
				{

					// 指定一个委托,为每次执行定时器进来时候用到
					if (_mi == null)
					{
						_mi = new MethodInvoker(
							delegate()
							{
								RefreshLable_com();
							});
					}
					// 调用委托
					this.Invoke(_mi);

					if (!this.serialPort1.IsOpen)
					{
						RefreshPortMonitor("port closed", "SYSTEM");

						pnlTXD.BackColor = Color.Gray;
						pnlRXD.BackColor = Color.Gray;

					}
					else
					{
						isConnected = true;
					}

					Thread.Sleep(500);
				}
				if (_mis == null)
				{
					_mis = new MethodInvoker(
						delegate()
						{
							RefreshLable_ini();
						});
				}
				// 调用委托
				this.Invoke(_mis);
			}
			catch (System.Exception ex)
			{
			}
		}

		/// <summary>
		/// 刷新监控内容
		/// </summary>
		/// <param name="data"></param>
		/// <param name="preFix"></param>
		public void RefreshPortMonitor(string data, string preFix)
		{
			try
			{
				if (this.instancedForms.Keys.Contains("PortMonitor"))
				{
					PortMonitor portMonitor = this.instancedForms["PortMonitor"] as PortMonitor;

					if (!portMonitor.IsStop)
					{
						this.BeginInvoke(new DispatchWriteToList(WriteToList), portMonitor,
								"[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "] " + preFix + ">>" + data);
					}
				}
			}
			catch (Exception ex)
			{
				ex = ex;
			}
		}
		#endregion

		private object inLock_communication_TXD_Thread = new object();

		/// <summary>
		/// 写入串口，未收到正常应答时最多重试3次
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public bool WriteToSerial(byte[] buffer, int index, int count, string mode)
		{
			int retryTarget = 0;
			lock (inLock_communication_TXD_Thread)
			{
				do
				{
					bool rtn = WriteToSerial_Base(buffer, index, count, mode);
					if (!rtn)
					{
						return false;
					}

					//送受信が正常完了する為に必要の最少限の待ち方
					CommonUtils.WaitingSend(this);

					retryTarget++;
					if (!IsSending && !IsCrcErr)
					{
						return true;
					}
				}
				while (retryTarget != 3);
			}
			return false;
		}

		public bool WriteToSerial_Base(byte[] buffer, int index, int count, string mode)
		{
			try
			{
				IsSending = true;
				IsCrcErr = false;
				if (serialPort1.IsOpen)
				{
					pnlTXD.BackColor = Color.Lime;
					serialPort1.Write(buffer, index, buffer.Length);
					this.RefreshPortMonitor(CommonUtils.byteToHex(buffer, 0, buffer.Length - 1), mode);
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				return false;
			}

		}

		private delegate void DispatchWriteToList(PortMonitor porMonitor, string data);

		/// <summary>
		/// listbox的刷新方法
		/// </summary>
		/// <param name="porMonitor"></param>
		/// <param name="data"></param>
		private void WriteToList(PortMonitor porMonitor, string data)
		{
			porMonitor.writeToListBox(data);
		}

		private void toolStripButton26_Click(object sender, EventArgs e)
		{
			SerialPortClose(serialPort1);
			this.IsConnected = false;
			this.pnlTXD.BackColor = Color.Gray;
			this.pnlRXD.BackColor = Color.Gray;
			this.pnlPort.BackColor = Color.Gray;
		}

		private void serialPort1_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			MessageBox.Show("error");
		}

		#region ModBus RTU CRC16

		private void Write_CRC16Table()
		{
			uint CN = 0;
			uint CNC = 0;
			for (uint i = 0; i < 256; i++)
			{
				CN = i;
				for (int j = 8; j > 0; j--)
				{
					CNC = (uint)(-(int)(CN & 0x0001));
					CN = CN >> 1 ^ (0xA001 & CNC);
				}
				this.crc16Table[i] = CN;
			}

		}

		#endregion

		private void toolStripButton18_Click(object sender, EventArgs e)
		{
			Application.Restart();

		}

		private void timer_Port_monitor_Tick(object sender, EventArgs e)
		{
			if (serialPort1.IsOpen)
			{
				pnlPort.BackColor = Color.Lime;
			}
			else
			{
				pnlPort.BackColor = Color.Gray;
				pnlRXD.BackColor = Color.Gray;
				pnlTXD.BackColor = Color.Gray;
			}

		}

		private void MmainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (serialPort1.IsOpen)
			{
				serialPort1.Close();
			}

			this.IsConnected = false;
			notifyIcon1.Visible = false;

			backgroundWorker_test.CancelAsync();

			#region 合卷Temp用Log文件

			string dest = "";
			string src = Application.StartupPath;
			dest = src + "\\Log\\log.dat";

			if (File.Exists(dest))
			{
				File.SetAttributes(dest, FileAttributes.Hidden);
			}

			dest = src + "\\Log\\log_temp.dat";
			try
			{
				if (this.ss != null)
				{
					this.ss.Close();
				}
				if (File.Exists(dest))
				{
					File.Delete(dest);
				}
			}
			catch (Exception ex)
			{
				ex = ex;
				if (File.Exists(dest))
				{//强制删除
					File.Delete(dest);
				}
			}

			#endregion
		}

		private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
		{
			//打印机设置方法
			this.printDocument1.DefaultPageSettings.Landscape = true;
			//设置为横打
			this.printDocument1.DefaultPageSettings.Color = true;
			//设置为彩打
			this.printDocument1.DefaultPageSettings.PaperSize
				= new PaperSize("A4", 800, 1100);
		}

		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
		}

		private void versionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//产品版本
			AboutBox _ab = new AboutBox();
			_ab.ShowDialog();
		}

		private void toolStripMenu_TraceConfig_Click(object sender, EventArgs e)
		{
			TraceConfig _tc = new TraceConfig();
			_tc.ShowDialog();
		}

		private void toolStripButton19_Click(object sender, EventArgs e)
		{
			MyButton _mb = sender as MyButton;
			List<Byte> byteAry = new List<Byte>();
			byteAry.Add(Convert.ToByte(this.ModbusAddress));
			byteAry.Add(0x06);
			string address = _mb.Tag.ToString();
			if (address.Length == 0)
			{
				return;
			}
			//对参数设定进行校验
			if (!CommonUtils.ValidatePar(address))
			{
				return;
			}
			byte[] btAddress = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(address));
			byteAry.Add(btAddress[0]);
			byteAry.Add(btAddress[1]);
			byteAry.Add(0x00);
			byteAry.Add(0x01);
			ushort crc16 = CommonUtils.CalculateCrc16(byteAry.ToArray(), 0, (uint)(byteAry.Count - 1), Crc16Table);
			byteAry.Add((byte)(crc16 & 0xFFF));
			byteAry.Add((byte)(crc16 >> 8 & 0xFFF));
			this.WriteToSerial(byteAry.ToArray(), 0, byteAry.Count, "TDX");
			pnlTXD.BackColor = Color.Gray;
		}

		private void timer_Port_Tick(object sender, EventArgs e)
		{
			if (serialPort1.IsOpen)
			{
				if (!isConnected)
				{
					timer_Port.Interval = 20;
					byte[] restBinarys = new byte[] { 0x05 };
					pnlTXD.BackColor = Color.Lime;
					WriteToSerial(restBinarys, 0, restBinarys.Length, "SYSTEM");
					pnlTXD.BackColor = Color.Gray;
				}
				else
				{
					timer_Port.Interval = 500;
				}
			}
			else
			{
				SerialPortOpen(serialPort1);
				isConnected = false;
			}
		}

		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			//产品系列
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			//扩展参数编辑
			ExtendParameterMaster _et = new ExtendParameterMaster(this.DataBaseConnecteString);
			_et.ShowDialog(this);
		}

		private string GetCellText(object _obj)
		{
			if (_obj != null)
			{
				return _obj.ToString();
			}
			return "";
		}

		private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
		{
			UserDocument _ud = new UserDocument();
			_ud.ShowDialog(this);

			ReSettingUserDocument();
		}

		private void ReSettingUserDocument()
		{
			XmlConfigProvider<DataTable> xmlConfig = new XmlConfigProvider<DataTable>(strUserDocumentFileName);
			DataTable dtUserDocument = xmlConfig.GetConfig();
			if (dtUserDocument == null)
			{
				//---------------GridView Format Configurate
				dtUserDocument = new DataTable();
				dtUserDocument.TableName = "dtDocument";
				dtUserDocument.Columns.Add("Name", typeof(string));
				dtUserDocument.Columns.Add("Description", typeof(string));
				//---------------End
			}
			ToolStripMenuItem item = null;

			string selectDoc = "";
			selectDoc = this.userDocument;
			//---------------Save currently opened document before clearn
			foreach (ToolStripMenuItem docMenu in this.btnOpenAndSaveDoc.DropDownItems)
			{
				if (docMenu.Tag != null)
				{
					if (docMenu.Checked)
					{
						selectDoc = docMenu.Tag.ToString();
					}
				}
			}
			//---------------Begin Document info items opening
			this.btnOpenAndSaveDoc.DropDownItems.Clear();
			string userDoc = "";
			string userDocDescription = "";
			bool bln_Selected = true;

			userDoc = Language_Lib.DEFAULT_USERDOC;
			userDocDescription = Language_Lib.sDefaultUserDoc;
			item = new ToolStripMenuItem("[" + userDoc + "]");
			item.ToolTipText = userDocDescription;
			item.Tag = "_Default Parameters";
			if (selectDoc == item.Tag.ToString())
			{
				item.Checked = true;
				bln_Selected = false;
			}
			item.Click += new EventHandler(itemOpen_Click);
			this.btnOpenAndSaveDoc.DropDownItems.Add(item);
			for (int i = 0; i < dtUserDocument.Rows.Count; i++)
			{
				userDoc = dtUserDocument.Rows[i]["Name"].ToString();
				userDocDescription = dtUserDocument.Rows[i]["Description"].ToString();
				item = new ToolStripMenuItem("[" + userDoc + "]");
				item.ToolTipText = userDocDescription;
				item.Tag = "_" + userDoc;
				if (selectDoc == item.Tag.ToString())
				{
					item.Checked = true;
					bln_Selected = false;
				}
				item.Click += new EventHandler(itemOpen_Click);
				this.btnOpenAndSaveDoc.DropDownItems.Add(item);
			}
			if (bln_Selected && this.btnOpenAndSaveDoc.DropDownItems != null && this.btnOpenAndSaveDoc.DropDownItems.Count > 0)
			{
				ToolStripMenuItem toolStripMenuItem = this.btnOpenAndSaveDoc.DropDownItems[0] as ToolStripMenuItem;
				toolStripMenuItem.Checked = true;
				itemOpen_Click(toolStripMenuItem, null);
			}
			//---------------End Document info items opening

		}

		private void itemOpen_Click(object sender, EventArgs e)
		{
			#region First Clear All Check Flag

			foreach (ToolStripMenuItem docMenu in this.btnOpenAndSaveDoc.DropDownItems)
			{
				if (docMenu.Tag != null)
				{
					docMenu.Checked = false;
				}
			}

			#endregion
			//先选中当前的文档
			((ToolStripMenuItem)sender).Checked = true;
			this.userDocument = ((ToolStripMenuItem)sender).Tag.ToString();
			//如果有监控或者终端画面，立刻修改
			if (this.instancedForms.ContainsKey("MainFrame"))
			{
				((MainFrame)this.instancedForms["MainFrame"]).EditUserDocument(this.userDocument);
			}
			if (this.instancedForms.ContainsKey("TerminalStatus"))
			{
				((TerminalStatus)this.instancedForms["TerminalStatus"]).EditUserDocument(this.userDocument);
			}

			//选择文档之后记录到INI文件中，下次重启仍然可以记录
			INIClass iniClass = new INIClass(CommonUtils.Get_INI_FileName());
			iniClass.IniWriteValue("COMMUNICATOIN_SYSTEM", "USER_DOCUMENT", this.userDocument);
		}

		private void itemSaveAS_Click(object sender, EventArgs e)
		{
			this.userDocument = ((ToolStripMenuItem)sender).Tag.ToString();
			//如果有监控或者终端画面，立刻修改
			if (this.instancedForms.ContainsKey("MainFrame"))
			{
				((MainFrame)this.instancedForms["MainFrame"]).SaveUserDocument(this.userDocument);
			}
			if (this.instancedForms.ContainsKey("TerminalStatus"))
			{
				((TerminalStatus)this.instancedForms["TerminalStatus"]).SaveUserDocument(this.userDocument);
			}
		}

		private void myButton2_MouseMove(object sender, MouseEventArgs e)
		{
		}

		private void toolBarButton_MouseLeave(object sender, EventArgs e)
		{
			((Button)sender).FlatStyle = FlatStyle.Standard;
		}

		private void toolBarButton_MouseEnter(object sender, EventArgs e)
		{
			((Button)sender).FlatStyle = FlatStyle.Flat;
		}

		private void backgroundWorker_test_DoWork(object sender, DoWorkEventArgs e)
		{
			LogUtils.SetInfoLog("目标文件执行开始：", "");
			LogUtils.SetInfoLog("目标文件执行结束：", "");
		}

		/// <summary>
		/// 特殊处理Designer时候产生的空菜单
		/// </summary>
		private void menuStrip1_ItemAdded(object sender, ToolStripItemEventArgs e)
		{
			if (e.Item.Text == "")
			{
				menuStrip1.Items.RemoveAt(0);
			}
		}

		/// <summary>
		/// 多国语言的统一处理
		/// </summary>
		public void ApplyResource()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MmainForm));

			foreach (Control crl in this.Controls)
			{
				resources.ApplyResources(crl, crl.Name);
			}
			resources.ApplyResources(this, "$this");
		}

		private void RefreshLable_com()
		{
			INIClass _iniClass = new INIClass(CommonUtils.Get_INI_FileName());
			if (_iniClass.ExistINIFile())
			{
				//串口号
				string isPort = _iniClass.IniReadValue("PORT_CONFIG", "port");
				this.label_Com.Text = isPort;
			}
		}

		private void RefreshLable_ini()
		{
			string m_pwr_1 = "0.1";

			#region Read INI Power

			#region multi -read
			ushort ident = 1;
			uint jishu = 0;
			string strLangCodes = this.ModbusAddress;
			if (strLangCodes.Length == 0)
			{
				strLangCodes = Convert.ToString((Byte)0x01);
			}
			List<Byte> byteAry = new List<Byte>();
			byteAry.Add(Convert.ToByte(strLangCodes));
			byteAry.Add(0x64);
			byteAry.Add(Convert.ToByte(ident));
			byte[] btAddresses = CommonUtils.ConvertToByteArray(CommonUtils.ParameterConvertTOAddress(m_pwr_1));
			byteAry.Add(btAddresses[0]);
			byteAry.Add(btAddresses[1]);
			ushort crcCode = CommonUtils.CalculateCrc16(byteAry.ToArray(), jishu, (uint)(byteAry.Count - 1), Crc16Table);
			byteAry.Add((byte)(crcCode & 0xFFF));
			byteAry.Add((byte)(crcCode >> 8 & 0xFFF));
			this.WriteToSerial(byteAry.ToArray(), 0, byteAry.Count, "TDX");
			#endregion

			#endregion

			#region Refresh Powertext
			BaseForm _mf = ActiveMdiChild as BaseForm;
			if (_mf == null)
			{
				return;
			}
			if (!_mf.AllWaveData_List.ContainsKey(strLangCodes))
			{
				_mf.AllWaveData_List.Add(strLangCodes, new System.Collections.Generic.Dictionary<string, List<double>>());
			}
			if (_mf.AllWaveData_List[strLangCodes].Keys.Contains(m_pwr_1))
			{
				int PowerValue = int.Parse(_mf.AllWaveData_List[strLangCodes][m_pwr_1].Last().ToString());

				if (PowerValue < m_sPowertext.Count)
				{
					label_iniPwr.Text = m_sPowertext[PowerValue];
				}
			}
			#endregion

		}
	}
}
