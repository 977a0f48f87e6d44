namespace Zalvalix.MelveTec.Software.DriveScan
{
	partial class MmainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MmainForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStrip_Configure = new System.Windows.Forms.ToolStripMenuItem();
			this.btnCommunicationConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenu_TraceConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_ProgramLoader = new System.Windows.Forms.ToolStripMenuItem();
			this.btnProgramLoader = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_Management = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripTextBox1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.btnGroupManager = new System.Windows.Forms.ToolStripMenuItem();
			this.btnEditTable = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_ProjectEditer = new System.Windows.Forms.ToolStripMenuItem();
			this.btnProjectHome = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemBasicFunction = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSystemControl = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemUserProject = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemExportProject = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemImportProject = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_DriveMonitor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.btnOpenAndSaveDoc = new System.Windows.Forms.ToolStripMenuItem();
			this.btnTerminal = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemWaveFormTrace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemInitialize = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnControlDrive = new System.Windows.Forms.ToolStripButton();
			this.btnSystemIOStatus = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
			this.btnGoMainForm = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.btnInitialization = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnRun = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.btnFaultReset = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.timer_System = new System.Windows.Forms.Timer(this.components);
			this.pnlStatus = new System.Windows.Forms.Panel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.panel_portTR = new System.Windows.Forms.Panel();
			this.pnlPort = new System.Windows.Forms.Panel();
			this.pnlRXD = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlTXD = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblProtocol = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timer_Port_monitor = new System.Windows.Forms.Timer(this.components);
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.timer_Port = new System.Windows.Forms.Timer(this.components);
			this.myButton5 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton4 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton3 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton18 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton17 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton16 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton15 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton14 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton13 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton12 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton11 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton10 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton9 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton8 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton7 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton6 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton2 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.myButton1 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
			this.backgroundWorker_test = new System.ComponentModel.BackgroundWorker();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.lblMultPorts = new System.Windows.Forms.Label();
			this.grpPorts = new System.Windows.Forms.GroupBox();
			this.lblRS485 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.label_iniPwr = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label_Com = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox_status = new System.Windows.Forms.GroupBox();
			this.group_rs485 = new System.Windows.Forms.GroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.menuStrip1.SuspendLayout();
			this.pnlStatus.SuspendLayout();
			this.panel_portTR.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox_status.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStrip_Configure,
			this.toolStrip_ProgramLoader,
			this.toolStrip_Management,
			this.toolStrip_ProjectEditer,
			this.toolStrip_DriveMonitor,
			this.toolStripMenuItem7,
			this.toolStrip_Help});
			this.menuStrip1.MdiWindowListItem = this.toolStrip_Configure;
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.menuStrip1.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.menuStrip1_ItemAdded);
			// 
			// toolStrip_Configure
			// 
			this.toolStrip_Configure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnCommunicationConfig,
			this.toolStripMenu_TraceConfig});
			resources.ApplyResources(this.toolStrip_Configure, "toolStrip_Configure");
			this.toolStrip_Configure.Name = "toolStrip_Configure";
			// 
			// btnCommunicationConfig
			// 
			this.btnCommunicationConfig.Name = "btnCommunicationConfig";
			resources.ApplyResources(this.btnCommunicationConfig, "btnCommunicationConfig");
			this.btnCommunicationConfig.Click += new System.EventHandler(this.menu_CommunicationConfig_Click);
			// 
			// toolStripMenu_TraceConfig
			// 
			this.toolStripMenu_TraceConfig.Name = "toolStripMenu_TraceConfig";
			resources.ApplyResources(this.toolStripMenu_TraceConfig, "toolStripMenu_TraceConfig");
			this.toolStripMenu_TraceConfig.Click += new System.EventHandler(this.toolStripMenu_TraceConfig_Click);
			// 
			// toolStrip_ProgramLoader
			// 
			this.toolStrip_ProgramLoader.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnProgramLoader});
			resources.ApplyResources(this.toolStrip_ProgramLoader, "toolStrip_ProgramLoader");
			this.toolStrip_ProgramLoader.Name = "toolStrip_ProgramLoader";
			// 
			// btnProgramLoader
			// 
			this.btnProgramLoader.Name = "btnProgramLoader";
			resources.ApplyResources(this.btnProgramLoader, "btnProgramLoader");
			this.btnProgramLoader.Click += new System.EventHandler(this.btnProgramLoader_Click);
			// 
			// toolStrip_Management
			// 
			this.toolStrip_Management.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripTextBox1,
			this.toolStripMenuItem2,
			this.btnGroupManager,
			this.btnEditTable});
			resources.ApplyResources(this.toolStrip_Management, "toolStrip_Management");
			this.toolStrip_Management.Name = "toolStrip_Management";
			// 
			// toolStripTextBox1
			// 
			this.toolStripTextBox1.Name = "toolStripTextBox1";
			resources.ApplyResources(this.toolStripTextBox1, "toolStripTextBox1");
			this.toolStripTextBox1.Click += new System.EventHandler(this.toolStripTextBox1_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// btnGroupManager
			// 
			this.btnGroupManager.Name = "btnGroupManager";
			resources.ApplyResources(this.btnGroupManager, "btnGroupManager");
			this.btnGroupManager.Click += new System.EventHandler(this.btnGroupManager_Click);
			// 
			// btnEditTable
			// 
			this.btnEditTable.Name = "btnEditTable";
			resources.ApplyResources(this.btnEditTable, "btnEditTable");
			this.btnEditTable.Click += new System.EventHandler(this.btnEditTable_Click);
			// 
			// toolStrip_ProjectEditer
			// 
			this.toolStrip_ProjectEditer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnProjectHome,
			this.toolStripSeparator8,
			this.menuItemBasicFunction,
			this.menuItemSystemControl,
			this.menuItemUserProject,
			this.toolStripSeparator9,
			this.menuItemExportProject,
			this.menuItemImportProject});
			resources.ApplyResources(this.toolStrip_ProjectEditer, "toolStrip_ProjectEditer");
			this.toolStrip_ProjectEditer.Name = "toolStrip_ProjectEditer";
			// 
			// btnProjectHome
			// 
			this.btnProjectHome.Name = "btnProjectHome";
			resources.ApplyResources(this.btnProjectHome, "btnProjectHome");
			this.btnProjectHome.Click += new System.EventHandler(this.btnProjectHome_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// menuItemBasicFunction
			// 
			this.menuItemBasicFunction.Name = "menuItemBasicFunction";
			resources.ApplyResources(this.menuItemBasicFunction, "menuItemBasicFunction");
			this.menuItemBasicFunction.Click += new System.EventHandler(this.menuItemBasicFunction_Click);
			// 
			// menuItemSystemControl
			// 
			this.menuItemSystemControl.Name = "menuItemSystemControl";
			resources.ApplyResources(this.menuItemSystemControl, "menuItemSystemControl");
			this.menuItemSystemControl.Click += new System.EventHandler(this.menuItemSystemControl_Click);
			// 
			// menuItemUserProject
			// 
			this.menuItemUserProject.Name = "menuItemUserProject";
			resources.ApplyResources(this.menuItemUserProject, "menuItemUserProject");
			this.menuItemUserProject.Click += new System.EventHandler(this.menuItemUserProject_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// menuItemExportProject
			// 
			this.menuItemExportProject.Name = "menuItemExportProject";
			resources.ApplyResources(this.menuItemExportProject, "menuItemExportProject");
			// 
			// menuItemImportProject
			// 
			this.menuItemImportProject.Name = "menuItemImportProject";
			resources.ApplyResources(this.menuItemImportProject, "menuItemImportProject");
			// 
			// toolStrip_DriveMonitor
			// 
			this.toolStrip_DriveMonitor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem3,
			this.btnOpenAndSaveDoc,
			this.btnTerminal,
			this.menuItemWaveFormTrace,
			this.toolStripMenuItem1});
			resources.ApplyResources(this.toolStrip_DriveMonitor, "toolStrip_DriveMonitor");
			this.toolStrip_DriveMonitor.Name = "toolStrip_DriveMonitor";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click_1);
			// 
			// btnOpenAndSaveDoc
			// 
			this.btnOpenAndSaveDoc.Name = "btnOpenAndSaveDoc";
			resources.ApplyResources(this.btnOpenAndSaveDoc, "btnOpenAndSaveDoc");
			// 
			// btnTerminal
			// 
			this.btnTerminal.Name = "btnTerminal";
			resources.ApplyResources(this.btnTerminal, "btnTerminal");
			this.btnTerminal.Click += new System.EventHandler(this.btnTerminal_Click);
			// 
			// menuItemWaveFormTrace
			// 
			this.menuItemWaveFormTrace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.menuItemWaveFormTrace, "menuItemWaveFormTrace");
			this.menuItemWaveFormTrace.Name = "menuItemWaveFormTrace";
			this.menuItemWaveFormTrace.ShortcutKeyDisplayString = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.traceChannels;
			this.menuItemWaveFormTrace.Click += new System.EventHandler(this.menuItemWaveFormTrace_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripButton14_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItemInitialize});
			resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			// 
			// menuItemInitialize
			// 
			this.menuItemInitialize.Name = "menuItemInitialize";
			resources.ApplyResources(this.menuItemInitialize, "menuItemInitialize");
			this.menuItemInitialize.Click += new System.EventHandler(this.btnInitialization_Click);
			// 
			// toolStrip_Help
			// 
			this.toolStrip_Help.Checked = true;
			this.toolStrip_Help.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStrip_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.versionToolStripMenuItem});
			resources.ApplyResources(this.toolStrip_Help, "toolStrip_Help");
			this.toolStrip_Help.Name = "toolStrip_Help";
			// 
			// versionToolStripMenuItem
			// 
			this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
			resources.ApplyResources(this.versionToolStripMenuItem, "versionToolStripMenuItem");
			this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
			// 
			// notifyIcon1
			// 
			resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
			this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
			// 
			// printDialog1
			// 
			this.printDialog1.UseEXDialog = true;
			this.printDialog1.HelpRequest += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// toolStripButton1
			// 
			resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.project;
			this.toolStripButton1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Click += new System.EventHandler(this.btnProjectHome_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// btnControlDrive
			// 
			resources.ApplyResources(this.btnControlDrive, "btnControlDrive");
			this.btnControlDrive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnControlDrive.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.controlDrive;
			this.btnControlDrive.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.btnControlDrive.Name = "btnControlDrive";
			this.btnControlDrive.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// btnSystemIOStatus
			// 
			resources.ApplyResources(this.btnSystemIOStatus, "btnSystemIOStatus");
			this.btnSystemIOStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemIOStatus.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.I_O_Status;
			this.btnSystemIOStatus.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.btnSystemIOStatus.Name = "btnSystemIOStatus";
			this.btnSystemIOStatus.Click += new System.EventHandler(this.btnTerminal_Click);
			// 
			// toolStripButton10
			// 
			resources.ApplyResources(this.toolStripButton10, "toolStripButton10");
			this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton10.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.faultRecord;
			this.toolStripButton10.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripButton10.Name = "toolStripButton10";
			// 
			// btnGoMainForm
			// 
			resources.ApplyResources(this.btnGoMainForm, "btnGoMainForm");
			this.btnGoMainForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnGoMainForm.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.waveform;
			this.btnGoMainForm.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.btnGoMainForm.Name = "btnGoMainForm";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// toolStripButton2
			// 
			resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// btnInitialization
			// 
			resources.ApplyResources(this.btnInitialization, "btnInitialization");
			this.btnInitialization.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnInitialization.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.btnInitialization.Name = "btnInitialization";
			this.btnInitialization.Click += new System.EventHandler(this.btnInitialization_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// toolStripButton3
			// 
			resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripButton3.Name = "toolStripButton3";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// btnRun
			// 
			resources.ApplyResources(this.btnRun, "btnRun");
			this.btnRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnRun.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.run1;
			this.btnRun.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.btnRun.Name = "btnRun";
			// 
			// toolStripButton4
			// 
			resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton4.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.pause;
			this.toolStripButton4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripButton4.Name = "toolStripButton4";
			// 
			// toolStripButton5
			// 
			resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
			this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton5.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.databaseChange;
			this.toolStripButton5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripButton5.Name = "toolStripButton5";
			// 
			// btnFaultReset
			// 
			resources.ApplyResources(this.btnFaultReset, "btnFaultReset");
			this.btnFaultReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFaultReset.Image = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.fault_reset;
			this.btnFaultReset.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.btnFaultReset.Name = "btnFaultReset";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// toolStripButton6
			// 
			resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
			this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton6.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripButton6.Name = "toolStripButton6";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// toolStripButton7
			// 
			resources.ApplyResources(this.toolStripButton7, "toolStripButton7");
			this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton7.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripButton7.Name = "toolStripButton7";
			// 
			// toolStripButton8
			// 
			resources.ApplyResources(this.toolStripButton8, "toolStripButton8");
			this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton8.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripButton8.Name = "toolStripButton8";
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// toolStripButton9
			// 
			resources.ApplyResources(this.toolStripButton9, "toolStripButton9");
			this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton9.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.toolStripButton9.Name = "toolStripButton9";
			// 
			// serialPort1
			// 
			this.serialPort1.RtsEnable = true;
			this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
			// 
			// timer_System
			// 
			this.timer_System.Enabled = true;
			this.timer_System.Interval = 1000;
			this.timer_System.Tick += new System.EventHandler(this.timer_System_Tick);
			// 
			// pnlStatus
			// 
			this.pnlStatus.Controls.Add(this.lblStatus);
			this.pnlStatus.Controls.Add(this.panel_portTR);
			this.pnlStatus.Controls.Add(this.panel2);
			this.pnlStatus.Controls.Add(this.pictureBox1);
			resources.ApplyResources(this.pnlStatus, "pnlStatus");
			this.pnlStatus.Name = "pnlStatus";
			// 
			// lblStatus
			// 
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.Name = "lblStatus";
			// 
			// panel_portTR
			// 
			this.panel_portTR.Controls.Add(this.pnlPort);
			this.panel_portTR.Controls.Add(this.pnlRXD);
			this.panel_portTR.Controls.Add(this.label4);
			this.panel_portTR.Controls.Add(this.pnlTXD);
			this.panel_portTR.Controls.Add(this.label3);
			this.panel_portTR.Controls.Add(this.label2);
			resources.ApplyResources(this.panel_portTR, "panel_portTR");
			this.panel_portTR.Name = "panel_portTR";
			// 
			// pnlPort
			// 
			this.pnlPort.BackColor = System.Drawing.Color.Gray;
			this.pnlPort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.pnlPort, "pnlPort");
			this.pnlPort.Name = "pnlPort";
			// 
			// pnlRXD
			// 
			this.pnlRXD.BackColor = System.Drawing.Color.Gray;
			this.pnlRXD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.pnlRXD, "pnlRXD");
			this.pnlRXD.Name = "pnlRXD";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// pnlTXD
			// 
			this.pnlTXD.BackColor = System.Drawing.Color.Gray;
			this.pnlTXD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.pnlTXD, "pnlTXD");
			this.pnlTXD.Name = "pnlTXD";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblProtocol);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// lblProtocol
			// 
			this.lblProtocol.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.lblProtocol, "lblProtocol");
			this.lblProtocol.Name = "lblProtocol";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.logo;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// timer_Port_monitor
			// 
			this.timer_Port_monitor.Enabled = true;
			this.timer_Port_monitor.Interval = 10;
			this.timer_Port_monitor.Tick += new System.EventHandler(this.timer_Port_monitor_Tick);
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			// 
			// timer_Port
			// 
			this.timer_Port.Interval = 1000;
			this.timer_Port.Tick += new System.EventHandler(this.timer_Port_Tick);
			// 
			// myButton5
			// 
			resources.ApplyResources(this.myButton5, "myButton5");
			this.myButton5.IsCanDraw = false;
			this.myButton5.Led = null;
			this.myButton5.Name = "myButton5";
			this.myButton5.Par = null;
			this.myButton5.POint = new System.Drawing.Point(0, 0);
			this.myButton5.ToolTipString = "Waveform Trace";
			this.myButton5.ToolTipString_CN = "波形图监控";
			this.myButton5.UseVisualStyleBackColor = true;
			this.myButton5.WhetherSelected = false;
			this.myButton5.Click += new System.EventHandler(this.menuItemWaveFormTrace_Click);
			// 
			// myButton4
			// 
			resources.ApplyResources(this.myButton4, "myButton4");
			this.myButton4.IsCanDraw = false;
			this.myButton4.Led = null;
			this.myButton4.Name = "myButton4";
			this.myButton4.Par = null;
			this.myButton4.POint = new System.Drawing.Point(0, 0);
			this.myButton4.ToolTipString = "Fault Record";
			this.myButton4.ToolTipString_CN = "故障记录";
			this.myButton4.UseVisualStyleBackColor = true;
			this.myButton4.WhetherSelected = false;
			this.myButton4.Click += new System.EventHandler(this.toolStripButton14_Click);
			// 
			// myButton3
			// 
			resources.ApplyResources(this.myButton3, "myButton3");
			this.myButton3.IsCanDraw = false;
			this.myButton3.Led = null;
			this.myButton3.Name = "myButton3";
			this.myButton3.Par = null;
			this.myButton3.POint = new System.Drawing.Point(0, 0);
			this.myButton3.ToolTipString = "Terminal Status Monitor";
			this.myButton3.ToolTipString_CN = "端子状态监控";
			this.myButton3.UseVisualStyleBackColor = true;
			this.myButton3.WhetherSelected = false;
			this.myButton3.Click += new System.EventHandler(this.btnTerminal_Click);
			// 
			// myButton18
			// 
			this.myButton18.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.Album_icon;
			resources.ApplyResources(this.myButton18, "myButton18");
			this.myButton18.IsCanDraw = false;
			this.myButton18.Led = null;
			this.myButton18.Name = "myButton18";
			this.myButton18.Par = null;
			this.myButton18.POint = new System.Drawing.Point(0, 0);
			this.myButton18.ToolTipString = "Capture Image Edit";
			this.myButton18.ToolTipString_CN = null;
			this.myButton18.UseVisualStyleBackColor = true;
			this.myButton18.WhetherSelected = false;
			this.myButton18.Click += new System.EventHandler(this.toolStripButton29_Click);
			// 
			// myButton17
			// 
			resources.ApplyResources(this.myButton17, "myButton17");
			this.myButton17.IsCanDraw = false;
			this.myButton17.Led = null;
			this.myButton17.Name = "myButton17";
			this.myButton17.Par = null;
			this.myButton17.POint = new System.Drawing.Point(0, 0);
			this.myButton17.ToolTipString = "Show Log";
			this.myButton17.ToolTipString_CN = "显示日志";
			this.myButton17.UseVisualStyleBackColor = true;
			this.myButton17.WhetherSelected = false;
			this.myButton17.Click += new System.EventHandler(this.toolStripButton27_Click);
			// 
			// myButton16
			// 
			resources.ApplyResources(this.myButton16, "myButton16");
			this.myButton16.IsCanDraw = false;
			this.myButton16.Led = null;
			this.myButton16.Name = "myButton16";
			this.myButton16.Par = null;
			this.myButton16.POint = new System.Drawing.Point(0, 0);
			this.myButton16.ToolTipString = "Close ComPort";
			this.myButton16.ToolTipString_CN = "关闭串口";
			this.myButton16.UseVisualStyleBackColor = true;
			this.myButton16.WhetherSelected = false;
			this.myButton16.Click += new System.EventHandler(this.toolStripButton26_Click);
			// 
			// myButton15
			// 
			resources.ApplyResources(this.myButton15, "myButton15");
			this.myButton15.IsCanDraw = false;
			this.myButton15.Led = null;
			this.myButton15.Name = "myButton15";
			this.myButton15.Par = null;
			this.myButton15.POint = new System.Drawing.Point(0, 0);
			this.myButton15.ToolTipString = "Open ComPort";
			this.myButton15.ToolTipString_CN = "打开串口";
			this.myButton15.UseVisualStyleBackColor = true;
			this.myButton15.WhetherSelected = false;
			this.myButton15.Click += new System.EventHandler(this.toolStripButton25_Click);
			// 
			// myButton14
			// 
			resources.ApplyResources(this.myButton14, "myButton14");
			this.myButton14.IsCanDraw = false;
			this.myButton14.Led = null;
			this.myButton14.Name = "myButton14";
			this.myButton14.Par = null;
			this.myButton14.POint = new System.Drawing.Point(0, 0);
			this.myButton14.Tag = "100.0";
			this.myButton14.ToolTipString = "System Reset";
			this.myButton14.ToolTipString_CN = "系统复位";
			this.myButton14.UseVisualStyleBackColor = true;
			this.myButton14.WhetherSelected = false;
			this.myButton14.Click += new System.EventHandler(this.toolStripButton19_Click);
			// 
			// myButton13
			// 
			resources.ApplyResources(this.myButton13, "myButton13");
			this.myButton13.IsCanDraw = false;
			this.myButton13.Led = null;
			this.myButton13.Name = "myButton13";
			this.myButton13.Par = null;
			this.myButton13.POint = new System.Drawing.Point(0, 0);
			this.myButton13.Tag = "100.5";
			this.myButton13.ToolTipString = "Fault Reset";
			this.myButton13.ToolTipString_CN = "故障复位";
			this.myButton13.UseVisualStyleBackColor = true;
			this.myButton13.WhetherSelected = false;
			this.myButton13.Click += new System.EventHandler(this.toolStripButton19_Click);
			// 
			// myButton12
			// 
			resources.ApplyResources(this.myButton12, "myButton12");
			this.myButton12.IsCanDraw = false;
			this.myButton12.Led = null;
			this.myButton12.Name = "myButton12";
			this.myButton12.Par = null;
			this.myButton12.POint = new System.Drawing.Point(0, 0);
			this.myButton12.Tag = "100.4";
			this.myButton12.ToolTipString = "Direction";
			this.myButton12.ToolTipString_CN = "正转/反转";
			this.myButton12.UseVisualStyleBackColor = true;
			this.myButton12.WhetherSelected = false;
			this.myButton12.Click += new System.EventHandler(this.toolStripButton19_Click);
			// 
			// myButton11
			// 
			resources.ApplyResources(this.myButton11, "myButton11");
			this.myButton11.IsCanDraw = false;
			this.myButton11.Led = null;
			this.myButton11.Name = "myButton11";
			this.myButton11.Par = null;
			this.myButton11.POint = new System.Drawing.Point(0, 0);
			this.myButton11.Tag = "100.3";
			this.myButton11.ToolTipString = "Local/Remote";
			this.myButton11.ToolTipString_CN = "本地/远程";
			this.myButton11.UseVisualStyleBackColor = true;
			this.myButton11.WhetherSelected = false;
			this.myButton11.Click += new System.EventHandler(this.toolStripButton19_Click);
			// 
			// myButton10
			// 
			resources.ApplyResources(this.myButton10, "myButton10");
			this.myButton10.IsCanDraw = false;
			this.myButton10.Led = null;
			this.myButton10.Name = "myButton10";
			this.myButton10.Par = null;
			this.myButton10.POint = new System.Drawing.Point(0, 0);
			this.myButton10.Tag = "100.1";
			this.myButton10.ToolTipString = "Stop";
			this.myButton10.ToolTipString_CN = "停止";
			this.myButton10.UseVisualStyleBackColor = true;
			this.myButton10.WhetherSelected = false;
			this.myButton10.Click += new System.EventHandler(this.toolStripButton19_Click);
			// 
			// myButton9
			// 
			resources.ApplyResources(this.myButton9, "myButton9");
			this.myButton9.IsCanDraw = false;
			this.myButton9.Led = null;
			this.myButton9.Name = "myButton9";
			this.myButton9.Par = null;
			this.myButton9.POint = new System.Drawing.Point(0, 0);
			this.myButton9.Tag = "100.2";
			this.myButton9.ToolTipString = "Run";
			this.myButton9.ToolTipString_CN = "运行";
			this.myButton9.UseVisualStyleBackColor = true;
			this.myButton9.WhetherSelected = false;
			this.myButton9.Click += new System.EventHandler(this.toolStripButton19_Click);
			// 
			// myButton8
			// 
			resources.ApplyResources(this.myButton8, "myButton8");
			this.myButton8.IsCanDraw = false;
			this.myButton8.Led = null;
			this.myButton8.Name = "myButton8";
			this.myButton8.Par = null;
			this.myButton8.POint = new System.Drawing.Point(0, 0);
			this.myButton8.ToolTipString = "Change Database";
			this.myButton8.ToolTipString_CN = "切换数据库";
			this.myButton8.UseVisualStyleBackColor = true;
			this.myButton8.WhetherSelected = false;
			this.myButton8.Click += new System.EventHandler(this.toolStripButton18_Click);
			// 
			// myButton7
			// 
			resources.ApplyResources(this.myButton7, "myButton7");
			this.myButton7.IsCanDraw = false;
			this.myButton7.Led = null;
			this.myButton7.Name = "myButton7";
			this.myButton7.Par = null;
			this.myButton7.POint = new System.Drawing.Point(0, 0);
			this.myButton7.ToolTipString = "Init";
			this.myButton7.ToolTipString_CN = "初始化";
			this.myButton7.UseVisualStyleBackColor = true;
			this.myButton7.WhetherSelected = false;
			this.myButton7.Click += new System.EventHandler(this.btnInitialization_Click);
			// 
			// myButton6
			// 
			resources.ApplyResources(this.myButton6, "myButton6");
			this.myButton6.IsCanDraw = false;
			this.myButton6.Led = null;
			this.myButton6.Name = "myButton6";
			this.myButton6.Par = null;
			this.myButton6.POint = new System.Drawing.Point(0, 0);
			this.myButton6.ToolTipString = "Parameter Edit";
			this.myButton6.ToolTipString_CN = "参数编辑";
			this.myButton6.UseVisualStyleBackColor = true;
			this.myButton6.WhetherSelected = false;
			this.myButton6.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// myButton2
			// 
			resources.ApplyResources(this.myButton2, "myButton2");
			this.myButton2.IsCanDraw = false;
			this.myButton2.Led = null;
			this.myButton2.Name = "myButton2";
			this.myButton2.Par = null;
			this.myButton2.POint = new System.Drawing.Point(0, 0);
			this.myButton2.ToolTipString = "Control Drive";
			this.myButton2.ToolTipString_CN = "驱动控制";
			this.myButton2.UseVisualStyleBackColor = true;
			this.myButton2.WhetherSelected = false;
			this.myButton2.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// myButton1
			// 
			this.myButton1.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.project;
			resources.ApplyResources(this.myButton1, "myButton1");
			this.myButton1.IsCanDraw = false;
			this.myButton1.Led = null;
			this.myButton1.Name = "myButton1";
			this.myButton1.Par = null;
			this.myButton1.POint = new System.Drawing.Point(0, 0);
			this.myButton1.ToolTipString = "Project Home";
			this.myButton1.ToolTipString_CN = null;
			this.myButton1.UseVisualStyleBackColor = true;
			this.myButton1.WhetherSelected = false;
			this.myButton1.Click += new System.EventHandler(this.btnProjectHome_Click);
			// 
			// backgroundWorker_test
			// 
			this.backgroundWorker_test.WorkerReportsProgress = true;
			this.backgroundWorker_test.WorkerSupportsCancellation = true;
			this.backgroundWorker_test.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_test_DoWork);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			// 
			// lblMultPorts
			// 
			this.lblMultPorts.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.lblMultPorts, "lblMultPorts");
			this.lblMultPorts.Name = "lblMultPorts";
			// 
			// grpPorts
			// 
			resources.ApplyResources(this.grpPorts, "grpPorts");
			this.grpPorts.Name = "grpPorts";
			this.grpPorts.TabStop = false;
			// 
			// lblRS485
			// 
			this.lblRS485.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(this.lblRS485, "lblRS485");
			this.lblRS485.Name = "lblRS485";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panel1.Controls.Add(this.lblRS485);
			this.panel1.Controls.Add(this.lblMultPorts);
			this.panel1.Controls.Add(this.grpPorts);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.toolStrip1.Name = "toolStrip1";
			// 
			// label_iniPwr
			// 
			resources.ApplyResources(this.label_iniPwr, "label_iniPwr");
			this.label_iniPwr.Name = "label_iniPwr";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label_Com
			// 
			resources.ApplyResources(this.label_Com, "label_Com");
			this.label_Com.Name = "label_Com";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// groupBox_status
			// 
			this.groupBox_status.BackColor = System.Drawing.SystemColors.ControlLight;
			this.groupBox_status.Controls.Add(this.label_iniPwr);
			this.groupBox_status.Controls.Add(this.label1);
			this.groupBox_status.Controls.Add(this.label5);
			this.groupBox_status.Controls.Add(this.label_Com);
			resources.ApplyResources(this.groupBox_status, "groupBox_status");
			this.groupBox_status.Name = "groupBox_status";
			this.groupBox_status.TabStop = false;
			// 
			// group_rs485
			// 
			this.group_rs485.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(this.group_rs485, "group_rs485");
			this.group_rs485.Name = "group_rs485";
			this.group_rs485.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panel3.Controls.Add(this.group_rs485);
			this.panel3.Controls.Add(this.panel1);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// MmainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBox_status);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.myButton3);
			this.Controls.Add(this.myButton2);
			this.Controls.Add(this.myButton4);
			this.Controls.Add(this.myButton5);
			this.Controls.Add(this.myButton6);
			this.Controls.Add(this.myButton7);
			this.Controls.Add(this.myButton8);
			this.Controls.Add(this.myButton9);
			this.Controls.Add(this.myButton18);
			this.Controls.Add(this.myButton10);
			this.Controls.Add(this.myButton17);
			this.Controls.Add(this.myButton11);
			this.Controls.Add(this.myButton16);
			this.Controls.Add(this.myButton12);
			this.Controls.Add(this.myButton15);
			this.Controls.Add(this.myButton13);
			this.Controls.Add(this.myButton14);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.pnlStatus);
			this.Controls.Add(this.menuStrip1);
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MmainForm";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.Form1_Load);
			this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MmainForm_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.pnlStatus.ResumeLayout(false);
			this.pnlStatus.PerformLayout();
			this.panel_portTR.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox_status.ResumeLayout(false);
			this.groupBox_status.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolStripMenuItem toolStrip_Configure;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.ToolStripMenuItem btnCommunicationConfig;
		private System.Windows.Forms.ToolStripMenuItem toolStrip_Help;
		private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStrip_Management;
		private System.Windows.Forms.ToolStripMenuItem toolStripTextBox1;
		private System.Windows.Forms.ToolStripMenuItem btnGroupManager;
		private System.Windows.Forms.ToolStripMenuItem btnEditTable;
		public System.IO.Ports.SerialPort serialPort1;
		public System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStrip_ProgramLoader;
		private System.Windows.Forms.ToolStripMenuItem btnProgramLoader;
		private System.Windows.Forms.ToolStripMenuItem toolStrip_ProjectEditer;
		private System.Windows.Forms.ToolStripMenuItem btnProjectHome;
		private System.Windows.Forms.ToolStripMenuItem toolStrip_DriveMonitor;
		private System.Windows.Forms.ToolStripMenuItem btnTerminal;
		private System.Windows.Forms.ToolStripMenuItem menuItemWaveFormTrace;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem menuItemInitialize;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem menuItemBasicFunction;
		private System.Windows.Forms.ToolStripMenuItem menuItemSystemControl;
		private System.Windows.Forms.ToolStripMenuItem menuItemUserProject;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem menuItemExportProject;
		private System.Windows.Forms.ToolStripMenuItem menuItemImportProject;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btnControlDrive;
		private System.Windows.Forms.ToolStripButton btnSystemIOStatus;
		private System.Windows.Forms.ToolStripButton btnGoMainForm;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton btnInitialization;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton btnRun;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripButton btnFaultReset;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton toolStripButton6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton toolStripButton7;
		private System.Windows.Forms.ToolStripButton toolStripButton8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton toolStripButton9;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton10;
		private System.Windows.Forms.Timer timer_System;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Panel pnlStatus;
		private System.Windows.Forms.Timer timer_Port_monitor;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenu_TraceConfig;
		public System.Windows.Forms.Panel pnlPort;
		public System.Windows.Forms.Panel pnlRXD;
		public System.Windows.Forms.Panel pnlTXD;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.Timer timer_Port;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton1;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton2;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton5;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton4;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton3;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton7;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton6;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton8;
		public Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton12;
		public Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton11;
		public Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton10;
		public Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton9;
		public Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton13;
		public Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton14;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton16;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton15;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton18;
		private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton17;
		private System.ComponentModel.BackgroundWorker backgroundWorker_test;
		public System.Windows.Forms.ToolStripMenuItem btnOpenAndSaveDoc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.GroupBox grpPorts;
		private System.Windows.Forms.Label lblMultPorts;
		private System.Windows.Forms.Label lblRS485;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label_Com;
		private System.Windows.Forms.Label label_iniPwr;
		private System.Windows.Forms.GroupBox groupBox_status;
		private System.Windows.Forms.GroupBox group_rs485;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel_portTR;
		private System.Windows.Forms.Label lblProtocol;
		public System.Windows.Forms.Label lblStatus;
	}
}
