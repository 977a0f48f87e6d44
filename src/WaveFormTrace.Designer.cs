namespace Zalvalix.MelveTec.Software.DriveScan {
    partial class WaveFormTrace {
        #region 自动生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaveFormTrace));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numDelay = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbEvent = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyComboBox(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.cmbEDGE = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyComboBox(this.components);
            this.cmbChannel = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyComboBox(this.components);
            this.panel_message = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_ch8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_ch1 = new System.Windows.Forms.Label();
            this.label_ch7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label_ch2 = new System.Windows.Forms.Label();
            this.label_ch6 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label_ch3 = new System.Windows.Forms.Label();
            this.label_ch5 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label_ch4 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pnlSelection = new System.Windows.Forms.Panel();
            this.rbtn4 = new System.Windows.Forms.RadioButton();
            this.rbtn3 = new System.Windows.Forms.RadioButton();
            this.rbtn2 = new System.Windows.Forms.RadioButton();
            this.rbtn1 = new System.Windows.Forms.RadioButton();
            this.pml_channel_parent = new System.Windows.Forms.Panel();
            this.pml_channel = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numChannelCount = new System.Windows.Forms.NumericUpDown();
            this.btnSubmit = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.numSample = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber(this.components);
            this.cmbMode = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyComboBox(this.components);
            this.btn_S_Down = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btn_S_Up = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.lblSECUnit = new System.Windows.Forms.Label();
            this.chk_1 = new System.Windows.Forms.CheckBox();
            this.btn_SEC_Down = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.numSEC = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber(this.components);
            this.btn_SEC_Up = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.pnl_Grid_1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grid_pra_write = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.GridPar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReadOnly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Scale_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSend_freg = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.grp_FileInfo = new System.Windows.Forms.GroupBox();
            this.btnForward = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnBack = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnOpenFile = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.txtSaveFile = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyTextBox(this.components);
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btn_replayer = new System.Windows.Forms.Button();
            this.pnl_scale = new System.Windows.Forms.Panel();
            this.pnl_scroll = new System.Windows.Forms.Panel();
            this.btnStop = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnPlayer = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnPause = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.rbt_trace_onOff = new System.Windows.Forms.RadioButton();
            this.rbt_trace_off = new System.Windows.Forms.RadioButton();
            this.rbt_trace_on = new System.Windows.Forms.RadioButton();
            this.ParGrid = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_EditPar = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.grid1 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.colPar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Font = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_GroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDown_1 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnUp_1 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.num_1 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber(this.components);
            this.btnEdit1 = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.wave1 = new ZedGraph.ZedGraphControl();
            this.wave2 = new ZedGraph.ZedGraphControl();
            this.wave3 = new ZedGraph.ZedGraphControl();
            this.wave4 = new ZedGraph.ZedGraphControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConnect = new System.Windows.Forms.Button();
            this.pnlTollBar = new System.Windows.Forms.Panel();
            this.btnShowLabel = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.timer_monitor = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer_Request = new System.Windows.Forms.Timer(this.components);
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.backgroundWorkerOnlineMonitor = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorkerOffline = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_message.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnlSelection.SuspendLayout();
            this.pml_channel_parent.SuspendLayout();
            this.pml_channel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChannelCount)).BeginInit();
            this.pnl_Grid_1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_pra_write)).BeginInit();
            this.panel6.SuspendLayout();
            this.grp_FileInfo.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParGrid)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.panel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlTollBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Name = "panel1";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pnlMain);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.groupBox2);
            this.pnlMain.Controls.Add(this.panel_message);
            this.pnlMain.Controls.Add(this.groupBox4);
            this.pnlMain.Controls.Add(this.pml_channel_parent);
            this.pnlMain.Controls.Add(this.pnl_Grid_1);
            this.pnlMain.Controls.Add(this.wave1);
            this.pnlMain.Controls.Add(this.wave2);
            this.pnlMain.Controls.Add(this.wave3);
            this.pnlMain.Controls.Add(this.wave4);
            this.pnlMain.Name = "pnlMain";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.numDelay);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmbEvent);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cmbEDGE);
            this.groupBox2.Controls.Add(this.cmbChannel);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // numDelay
            // 
            this.numDelay.AllowDecimalNum = 0;
            this.numDelay.AllowSpace = false;
            this.numDelay.Combo = null;
            resources.ApplyResources(this.numDelay, "numDelay");
            this.numDelay.IsAllowDecimal = true;
            this.numDelay.IsRequired = false;
            this.numDelay.Name = "numDelay";
            this.numDelay.Patten = null;
            this.numDelay.ShowToolTip = true;
            this.numDelay.Tag = "110.9";
            this.numDelay.ValueType = "2";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmbEvent
            // 
            this.cmbEvent.Addr = null;
            this.cmbEvent.AutopeakCheck = null;
            this.cmbEvent.BackColor = System.Drawing.Color.White;
            this.cmbEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEvent.FormattingEnabled = true;
            resources.ApplyResources(this.cmbEvent, "cmbEvent");
            this.cmbEvent.MaxTextBox = null;
            this.cmbEvent.MinTextBox = null;
            this.cmbEvent.Name = "cmbEvent";
            this.cmbEvent.Tag = "110.8";
            this.cmbEvent.WaveControl = null;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmbEDGE
            // 
            this.cmbEDGE.Addr = null;
            this.cmbEDGE.AutopeakCheck = null;
            this.cmbEDGE.BackColor = System.Drawing.Color.White;
            this.cmbEDGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEDGE.FormattingEnabled = true;
            resources.ApplyResources(this.cmbEDGE, "cmbEDGE");
            this.cmbEDGE.MaxTextBox = null;
            this.cmbEDGE.MinTextBox = null;
            this.cmbEDGE.Name = "cmbEDGE";
            this.cmbEDGE.Tag = "110.6";
            this.cmbEDGE.WaveControl = null;
            // 
            // cmbChannel
            // 
            this.cmbChannel.Addr = null;
            this.cmbChannel.AutopeakCheck = null;
            this.cmbChannel.BackColor = System.Drawing.Color.White;
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChannel, "cmbChannel");
            this.cmbChannel.MaxTextBox = null;
            this.cmbChannel.MinTextBox = null;
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Tag = "110.7";
            this.cmbChannel.WaveControl = null;
            // 
            // panel_message
            // 
            this.panel_message.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.panel_message, "panel_message");
            this.panel_message.Name = "panel_message";
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.label_ch8);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.label_ch1);
            this.groupBox5.Controls.Add(this.label_ch7);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.label_ch2);
            this.groupBox5.Controls.Add(this.label_ch6);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.label_ch3);
            this.groupBox5.Controls.Add(this.label_ch5);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.label_ch4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label_ch8
            // 
            resources.ApplyResources(this.label_ch8, "label_ch8");
            this.label_ch8.Name = "label_ch8";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label_ch1
            // 
            resources.ApplyResources(this.label_ch1, "label_ch1");
            this.label_ch1.Name = "label_ch1";
            // 
            // label_ch7
            // 
            resources.ApplyResources(this.label_ch7, "label_ch7");
            this.label_ch7.Name = "label_ch7";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label_ch2
            // 
            resources.ApplyResources(this.label_ch2, "label_ch2");
            this.label_ch2.Name = "label_ch2";
            // 
            // label_ch6
            // 
            resources.ApplyResources(this.label_ch6, "label_ch6");
            this.label_ch6.Name = "label_ch6";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label_ch3
            // 
            resources.ApplyResources(this.label_ch3, "label_ch3");
            this.label_ch3.Name = "label_ch3";
            // 
            // label_ch5
            // 
            resources.ApplyResources(this.label_ch5, "label_ch5");
            this.label_ch5.Name = "label_ch5";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label_ch4
            // 
            resources.ApplyResources(this.label_ch4, "label_ch4");
            this.label_ch4.Name = "label_ch4";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.pnlSelection);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // pnlSelection
            // 
            resources.ApplyResources(this.pnlSelection, "pnlSelection");
            this.pnlSelection.Controls.Add(this.rbtn4);
            this.pnlSelection.Controls.Add(this.rbtn3);
            this.pnlSelection.Controls.Add(this.rbtn2);
            this.pnlSelection.Controls.Add(this.rbtn1);
            this.pnlSelection.Name = "pnlSelection";
            // 
            // rbtn4
            // 
            resources.ApplyResources(this.rbtn4, "rbtn4");
            this.rbtn4.Name = "rbtn4";
            this.rbtn4.UseVisualStyleBackColor = true;
            // 
            // rbtn3
            // 
            resources.ApplyResources(this.rbtn3, "rbtn3");
            this.rbtn3.Name = "rbtn3";
            this.rbtn3.UseVisualStyleBackColor = true;
            // 
            // rbtn2
            // 
            resources.ApplyResources(this.rbtn2, "rbtn2");
            this.rbtn2.Name = "rbtn2";
            this.rbtn2.UseVisualStyleBackColor = true;
            // 
            // rbtn1
            // 
            resources.ApplyResources(this.rbtn1, "rbtn1");
            this.rbtn1.Checked = true;
            this.rbtn1.Name = "rbtn1";
            this.rbtn1.TabStop = true;
            this.rbtn1.UseVisualStyleBackColor = true;
            // 
            // pml_channel_parent
            // 
            this.pml_channel_parent.Controls.Add(this.pml_channel);
            resources.ApplyResources(this.pml_channel_parent, "pml_channel_parent");
            this.pml_channel_parent.Name = "pml_channel_parent";
            // 
            // pml_channel
            // 
            resources.ApplyResources(this.pml_channel, "pml_channel");
            this.pml_channel.Controls.Add(this.label13);
            this.pml_channel.Controls.Add(this.label3);
            this.pml_channel.Controls.Add(this.numChannelCount);
            this.pml_channel.Controls.Add(this.btnSubmit);
            this.pml_channel.Controls.Add(this.label1);
            this.pml_channel.Controls.Add(this.numSample);
            this.pml_channel.Controls.Add(this.cmbMode);
            this.pml_channel.Controls.Add(this.btn_S_Down);
            this.pml_channel.Controls.Add(this.btn_S_Up);
            this.pml_channel.Controls.Add(this.lblSECUnit);
            this.pml_channel.Controls.Add(this.chk_1);
            this.pml_channel.Controls.Add(this.btn_SEC_Down);
            this.pml_channel.Controls.Add(this.label2);
            this.pml_channel.Controls.Add(this.numSEC);
            this.pml_channel.Controls.Add(this.btn_SEC_Up);
            this.pml_channel.Name = "pml_channel";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numChannelCount
            // 
            resources.ApplyResources(this.numChannelCount, "numChannelCount");
            this.numChannelCount.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numChannelCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numChannelCount.Name = "numChannelCount";
            this.numChannelCount.Tag = "110.0";
            this.numChannelCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numChannelCount.Click += new System.EventHandler(this.numChannelCount_ValueChanged);
            // 
            // btnSubmit
            // 
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.IsCanDraw = false;
            this.btnSubmit.Led = null;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Par = null;
            this.btnSubmit.POint = new System.Drawing.Point(0, 0);
            this.btnSubmit.ToolTipString = "write";
            this.btnSubmit.ToolTipString_CN = "写";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.WhetherSelected = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numSample
            // 
            this.numSample.AllowDecimalNum = 0;
            this.numSample.AllowSpace = false;
            this.numSample.Combo = null;
            resources.ApplyResources(this.numSample, "numSample");
            this.numSample.IsAllowDecimal = false;
            this.numSample.IsRequired = false;
            this.numSample.Name = "numSample";
            this.numSample.Patten = null;
            this.numSample.ReadOnly = true;
            this.numSample.ShowToolTip = true;
            this.numSample.TabStop = false;
            this.numSample.Tag = "110.1";
            this.numSample.ValueType = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.traceData;
            // 
            // cmbMode
            // 
            this.cmbMode.Addr = null;
            this.cmbMode.AutopeakCheck = null;
            this.cmbMode.BackColor = System.Drawing.Color.White;
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbMode, "cmbMode");
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.MaxTextBox = null;
            this.cmbMode.MinTextBox = null;
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Tag = "110.5";
            this.cmbMode.WaveControl = null;
            // 
            // btn_S_Down
            // 
            resources.ApplyResources(this.btn_S_Down, "btn_S_Down");
            this.btn_S_Down.IsCanDraw = false;
            this.btn_S_Down.Led = null;
            this.btn_S_Down.Name = "btn_S_Down";
            this.btn_S_Down.Par = null;
            this.btn_S_Down.POint = new System.Drawing.Point(0, 0);
            this.btn_S_Down.ToolTipString = null;
            this.btn_S_Down.ToolTipString_CN = null;
            this.btn_S_Down.UseVisualStyleBackColor = true;
            this.btn_S_Down.WhetherSelected = false;
            this.btn_S_Down.Click += new System.EventHandler(this.btn_S_Up_Click);
            // 
            // btn_S_Up
            // 
            this.btn_S_Up.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_S_Up.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.spin_up2;
            resources.ApplyResources(this.btn_S_Up, "btn_S_Up");
            this.btn_S_Up.IsCanDraw = false;
            this.btn_S_Up.Led = null;
            this.btn_S_Up.Name = "btn_S_Up";
            this.btn_S_Up.Par = null;
            this.btn_S_Up.POint = new System.Drawing.Point(0, 0);
            this.btn_S_Up.ToolTipString = null;
            this.btn_S_Up.ToolTipString_CN = null;
            this.btn_S_Up.UseVisualStyleBackColor = false;
            this.btn_S_Up.WhetherSelected = false;
            this.btn_S_Up.Click += new System.EventHandler(this.btn_S_Up_Click);
            // 
            // lblSECUnit
            // 
            resources.ApplyResources(this.lblSECUnit, "lblSECUnit");
            this.lblSECUnit.Name = "lblSECUnit";
            // 
            // chk_1
            // 
            resources.ApplyResources(this.chk_1, "chk_1");
            this.chk_1.Checked = true;
            this.chk_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_1.Name = "chk_1";
            this.chk_1.UseVisualStyleBackColor = true;
            // 
            // btn_SEC_Down
            // 
            resources.ApplyResources(this.btn_SEC_Down, "btn_SEC_Down");
            this.btn_SEC_Down.IsCanDraw = false;
            this.btn_SEC_Down.Led = null;
            this.btn_SEC_Down.Name = "btn_SEC_Down";
            this.btn_SEC_Down.Par = null;
            this.btn_SEC_Down.POint = new System.Drawing.Point(0, 0);
            this.btn_SEC_Down.ToolTipString = null;
            this.btn_SEC_Down.ToolTipString_CN = null;
            this.btn_SEC_Down.UseVisualStyleBackColor = true;
            this.btn_SEC_Down.WhetherSelected = false;
            this.btn_SEC_Down.Click += new System.EventHandler(this.btn_SEC_Up_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numSEC
            // 
            this.numSEC.AllowDecimalNum = 0;
            this.numSEC.AllowSpace = false;
            this.numSEC.Combo = null;
            resources.ApplyResources(this.numSEC, "numSEC");
            this.numSEC.IsAllowDecimal = false;
            this.numSEC.IsRequired = false;
            this.numSEC.Name = "numSEC";
            this.numSEC.Patten = null;
            this.numSEC.ReadOnly = true;
            this.numSEC.ShowToolTip = true;
            this.numSEC.TabStop = false;
            this.numSEC.Tag = "110.2";
            this.numSEC.ValueType = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.traceData;
            // 
            // btn_SEC_Up
            // 
            resources.ApplyResources(this.btn_SEC_Up, "btn_SEC_Up");
            this.btn_SEC_Up.IsCanDraw = false;
            this.btn_SEC_Up.Led = null;
            this.btn_SEC_Up.Name = "btn_SEC_Up";
            this.btn_SEC_Up.Par = null;
            this.btn_SEC_Up.POint = new System.Drawing.Point(0, 0);
            this.btn_SEC_Up.ToolTipString = null;
            this.btn_SEC_Up.ToolTipString_CN = null;
            this.btn_SEC_Up.UseVisualStyleBackColor = true;
            this.btn_SEC_Up.WhetherSelected = false;
            this.btn_SEC_Up.Click += new System.EventHandler(this.btn_SEC_Up_Click);
            // 
            // pnl_Grid_1
            // 
            resources.ApplyResources(this.pnl_Grid_1, "pnl_Grid_1");
            this.pnl_Grid_1.Controls.Add(this.groupBox1);
            this.pnl_Grid_1.Controls.Add(this.panel6);
            this.pnl_Grid_1.Controls.Add(this.panel3);
            this.pnl_Grid_1.Name = "pnl_Grid_1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.grid_pra_write);
            this.groupBox1.Controls.Add(this.btnSend_freg);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // grid_pra_write
            // 
            this.grid_pra_write.AllowDrop = true;
            this.grid_pra_write.AllowUserToAddRows = false;
            this.grid_pra_write.AllowUserToDeleteRows = false;
            this.grid_pra_write.AllowUserToResizeRows = false;
            this.grid_pra_write.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid_pra_write.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grid_pra_write, "grid_pra_write");
            this.grid_pra_write.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid_pra_write.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridPar,
            this.ParBack,
            this.GridName,
            this.GridValue,
            this.Column2,
            this.unit_no,
            this.colReadOnly,
            this.Type,
            this.ParNo,
            this.GroupNo,
            this.Min,
            this.Max,
            this.col_Scale_1,
            this.dataGridViewTextBoxColumn14,
            this.Column4,
            this.dataGridViewTextBoxColumn15});
            this.grid_pra_write.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grid_pra_write.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.grid_pra_write.MultiSelect = false;
            this.grid_pra_write.Name = "grid_pra_write";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid_pra_write.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid_pra_write.RowHeadersVisible = false;
            this.grid_pra_write.RowHeaderVisbleNumber = true;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.grid_pra_write.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grid_pra_write.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.grid_pra_write.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.grid_pra_write.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.grid_pra_write.RowTemplate.Height = 20;
            this.grid_pra_write.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grid_pra_write.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_pra1_CellDoubleClick);
            this.grid_pra_write.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grid_pra_write_CellValidating);
            this.grid_pra_write.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_pra_write_CellEndEdit);
            // 
            // GridPar
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.Format = "N3";
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), 0);
            this.GridPar.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.GridPar, "GridPar");
            this.GridPar.MaxInputLength = 7;
            this.GridPar.Name = "GridPar";
            this.GridPar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParBack
            // 
            resources.ApplyResources(this.ParBack, "ParBack");
            this.ParBack.Name = "ParBack";
            // 
            // GridName
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.GridName.DefaultCellStyle = dataGridViewCellStyle5;
            this.GridName.FillWeight = 150F;
            resources.ApplyResources(this.GridName, "GridName");
            this.GridName.Name = "GridName";
            this.GridName.ReadOnly = true;
            this.GridName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GridValue
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.GridValue.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.GridValue, "GridValue");
            this.GridValue.MaxInputLength = 10;
            this.GridValue.Name = "GridValue";
            this.GridValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // unit_no
            // 
            resources.ApplyResources(this.unit_no, "unit_no");
            this.unit_no.Name = "unit_no";
            // 
            // colReadOnly
            // 
            resources.ApplyResources(this.colReadOnly, "colReadOnly");
            this.colReadOnly.Name = "colReadOnly";
            // 
            // Type
            // 
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            // 
            // ParNo
            // 
            resources.ApplyResources(this.ParNo, "ParNo");
            this.ParNo.Name = "ParNo";
            // 
            // GroupNo
            // 
            resources.ApplyResources(this.GroupNo, "GroupNo");
            this.GroupNo.Name = "GroupNo";
            // 
            // Min
            // 
            resources.ApplyResources(this.Min, "Min");
            this.Min.Name = "Min";
            // 
            // Max
            // 
            resources.ApplyResources(this.Max, "Max");
            this.Max.Name = "Max";
            // 
            // col_Scale_1
            // 
            resources.ApplyResources(this.col_Scale_1, "col_Scale_1");
            this.col_Scale_1.Name = "col_Scale_1";
            // 
            // dataGridViewTextBoxColumn14
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn14, "dataGridViewTextBoxColumn14");
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            // 
            // dataGridViewTextBoxColumn15
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn15, "dataGridViewTextBoxColumn15");
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            // 
            // btnSend_freg
            // 
            resources.ApplyResources(this.btnSend_freg, "btnSend_freg");
            this.btnSend_freg.IsCanDraw = false;
            this.btnSend_freg.Led = null;
            this.btnSend_freg.Name = "btnSend_freg";
            this.btnSend_freg.Par = "104.8";
            this.btnSend_freg.POint = new System.Drawing.Point(0, 0);
            this.btnSend_freg.ToolTipString = "Write";
            this.btnSend_freg.ToolTipString_CN = "写";
            this.btnSend_freg.UseVisualStyleBackColor = true;
            this.btnSend_freg.WhetherSelected = false;
            this.btnSend_freg.Click += new System.EventHandler(this.btnSendValue_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.grp_FileInfo);
            this.panel6.Controls.Add(this.ParGrid);
            this.panel6.Controls.Add(this.panel2);
            this.panel6.Controls.Add(this.grid1);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // grp_FileInfo
            // 
            resources.ApplyResources(this.grp_FileInfo, "grp_FileInfo");
            this.grp_FileInfo.Controls.Add(this.btnForward);
            this.grp_FileInfo.Controls.Add(this.btnBack);
            this.grp_FileInfo.Controls.Add(this.btnOpenFile);
            this.grp_FileInfo.Controls.Add(this.txtSaveFile);
            this.grp_FileInfo.Controls.Add(this.pnlFooter);
            this.grp_FileInfo.Controls.Add(this.btnStop);
            this.grp_FileInfo.Controls.Add(this.btnPlayer);
            this.grp_FileInfo.Controls.Add(this.btnPause);
            this.grp_FileInfo.Controls.Add(this.rbt_trace_onOff);
            this.grp_FileInfo.Controls.Add(this.rbt_trace_off);
            this.grp_FileInfo.Controls.Add(this.rbt_trace_on);
            this.grp_FileInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grp_FileInfo.Name = "grp_FileInfo";
            this.grp_FileInfo.TabStop = false;
            // 
            // btnForward
            // 
            resources.ApplyResources(this.btnForward, "btnForward");
            this.btnForward.IsCanDraw = false;
            this.btnForward.Led = null;
            this.btnForward.Name = "btnForward";
            this.btnForward.Par = null;
            this.btnForward.POint = new System.Drawing.Point(0, 0);
            this.btnForward.ToolTipString = null;
            this.btnForward.ToolTipString_CN = null;
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.WhetherSelected = false;
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.IsCanDraw = false;
            this.btnBack.Led = null;
            this.btnBack.Name = "btnBack";
            this.btnBack.Par = null;
            this.btnBack.POint = new System.Drawing.Point(0, 0);
            this.btnBack.ToolTipString = null;
            this.btnBack.ToolTipString_CN = null;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.WhetherSelected = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnOpenFile
            // 
            resources.ApplyResources(this.btnOpenFile, "btnOpenFile");
            this.btnOpenFile.IsCanDraw = false;
            this.btnOpenFile.Led = null;
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Par = null;
            this.btnOpenFile.POint = new System.Drawing.Point(0, 0);
            this.btnOpenFile.ToolTipString = null;
            this.btnOpenFile.ToolTipString_CN = null;
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.WhetherSelected = false;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpen_Click_1);
            // 
            // txtSaveFile
            // 
            this.txtSaveFile.AllowSpace = false;
            this.txtSaveFile.BackColor = System.Drawing.Color.FloralWhite;
            this.txtSaveFile.IsRequired = false;
            resources.ApplyResources(this.txtSaveFile, "txtSaveFile");
            this.txtSaveFile.Name = "txtSaveFile";
            this.txtSaveFile.ReadOnly = true;
            this.txtSaveFile.ShowToolTip = true;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btn_replayer);
            this.pnlFooter.Controls.Add(this.pnl_scale);
            this.pnlFooter.Controls.Add(this.pnl_scroll);
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.Name = "pnlFooter";
            // 
            // btn_replayer
            // 
            this.btn_replayer.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btn_replayer, "btn_replayer");
            this.btn_replayer.Name = "btn_replayer";
            this.btn_replayer.UseVisualStyleBackColor = false;
            this.btn_replayer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_replayer_MouseMove);
            this.btn_replayer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_player_MouseDown);
            this.btn_replayer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_player_MouseUp);
            // 
            // pnl_scale
            // 
            resources.ApplyResources(this.pnl_scale, "pnl_scale");
            this.pnl_scale.Name = "pnl_scale";
            // 
            // pnl_scroll
            // 
            this.pnl_scroll.BackColor = System.Drawing.Color.White;
            this.pnl_scroll.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pnl_scroll, "pnl_scroll");
            this.pnl_scroll.Name = "pnl_scroll";
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.IsCanDraw = false;
            this.btnStop.Led = null;
            this.btnStop.Name = "btnStop";
            this.btnStop.Par = null;
            this.btnStop.POint = new System.Drawing.Point(0, 0);
            this.btnStop.ToolTipString = null;
            this.btnStop.ToolTipString_CN = null;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.WhetherSelected = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPlayer
            // 
            resources.ApplyResources(this.btnPlayer, "btnPlayer");
            this.btnPlayer.IsCanDraw = false;
            this.btnPlayer.Led = null;
            this.btnPlayer.Name = "btnPlayer";
            this.btnPlayer.Par = null;
            this.btnPlayer.POint = new System.Drawing.Point(0, 0);
            this.btnPlayer.ToolTipString = null;
            this.btnPlayer.ToolTipString_CN = null;
            this.btnPlayer.UseVisualStyleBackColor = true;
            this.btnPlayer.WhetherSelected = false;
            this.btnPlayer.Click += new System.EventHandler(this.btnPlayer_Click);
            // 
            // btnPause
            // 
            resources.ApplyResources(this.btnPause, "btnPause");
            this.btnPause.IsCanDraw = false;
            this.btnPause.Led = null;
            this.btnPause.Name = "btnPause";
            this.btnPause.Par = null;
            this.btnPause.POint = new System.Drawing.Point(0, 0);
            this.btnPause.ToolTipString = null;
            this.btnPause.ToolTipString_CN = null;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.WhetherSelected = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // rbt_trace_onOff
            // 
            resources.ApplyResources(this.rbt_trace_onOff, "rbt_trace_onOff");
            this.rbt_trace_onOff.Name = "rbt_trace_onOff";
            this.rbt_trace_onOff.UseVisualStyleBackColor = true;
            this.rbt_trace_onOff.Click += new System.EventHandler(this.rbt_trace_Click);
            // 
            // rbt_trace_off
            // 
            resources.ApplyResources(this.rbt_trace_off, "rbt_trace_off");
            this.rbt_trace_off.Name = "rbt_trace_off";
            this.rbt_trace_off.UseVisualStyleBackColor = true;
            this.rbt_trace_off.Click += new System.EventHandler(this.rbt_trace_Click);
            // 
            // rbt_trace_on
            // 
            resources.ApplyResources(this.rbt_trace_on, "rbt_trace_on");
            this.rbt_trace_on.Checked = true;
            this.rbt_trace_on.Name = "rbt_trace_on";
            this.rbt_trace_on.TabStop = true;
            this.rbt_trace_on.UseVisualStyleBackColor = true;
            this.rbt_trace_on.Click += new System.EventHandler(this.rbt_trace_Click);
            // 
            // ParGrid
            // 
            this.ParGrid.AllowUserToAddRows = false;
            this.ParGrid.AllowUserToDeleteRows = false;
            this.ParGrid.AllowUserToResizeRows = false;
            this.ParGrid.BackgroundColor = System.Drawing.Color.FloralWhite;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ParGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.ParGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ParGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.MODE});
            resources.ApplyResources(this.ParGrid, "ParGrid");
            this.ParGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.ParGrid.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ParGrid.Name = "ParGrid";
            this.ParGrid.RowHeadersVisible = false;
            this.ParGrid.RowHeaderVisbleNumber = true;
            this.ParGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ParGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.ParGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.ParGrid.RowTemplate.Height = 20;
            this.ParGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.FalseValue = "0";
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.TrueValue = "1";
            // 
            // dataGridViewTextBoxColumn7
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // dataGridViewTextBoxColumn11
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            // 
            // dataGridViewTextBoxColumn12
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            // 
            // MODE
            // 
            resources.ApplyResources(this.MODE, "MODE");
            this.MODE.Name = "MODE";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btn_EditPar);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btn_EditPar
            // 
            resources.ApplyResources(this.btn_EditPar, "btn_EditPar");
            this.btn_EditPar.IsCanDraw = false;
            this.btn_EditPar.Led = null;
            this.btn_EditPar.Name = "btn_EditPar";
            this.btn_EditPar.Par = null;
            this.btn_EditPar.POint = new System.Drawing.Point(0, 0);
            this.btn_EditPar.ToolTipString = null;
            this.btn_EditPar.ToolTipString_CN = null;
            this.btn_EditPar.UseVisualStyleBackColor = true;
            this.btn_EditPar.WhetherSelected = false;
            this.btn_EditPar.Click += new System.EventHandler(this.btn_EditPar_Click);
            // 
            // grid1
            // 
            this.grid1.AllowUserToAddRows = false;
            this.grid1.AllowUserToDeleteRows = false;
            this.grid1.AllowUserToResizeRows = false;
            this.grid1.BackgroundColor = System.Drawing.Color.FloralWhite;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPar,
            this.colTrace,
            this.col_value,
            this.GridColor,
            this.col_Font,
            this.col_GroupNo,
            this.Column1,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11});
            resources.ApplyResources(this.grid1, "grid1");
            this.grid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grid1.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.grid1.Name = "grid1";
            this.grid1.RowHeadersVisible = false;
            this.grid1.RowHeaderVisbleNumber = true;
            this.grid1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grid1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.grid1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.grid1.RowTemplate.Height = 20;
            this.grid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // colPar
            // 
            resources.ApplyResources(this.colPar, "colPar");
            this.colPar.Name = "colPar";
            // 
            // colTrace
            // 
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colTrace.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.colTrace, "colTrace");
            this.colTrace.Name = "colTrace";
            this.colTrace.ReadOnly = true;
            this.colTrace.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_value
            // 
            resources.ApplyResources(this.col_value, "col_value");
            this.col_value.Name = "col_value";
            this.col_value.ReadOnly = true;
            // 
            // GridColor
            // 
            resources.ApplyResources(this.GridColor, "GridColor");
            this.GridColor.Name = "GridColor";
            this.GridColor.ReadOnly = true;
            // 
            // col_Font
            // 
            resources.ApplyResources(this.col_Font, "col_Font");
            this.col_Font.Name = "col_Font";
            // 
            // col_GroupNo
            // 
            resources.ApplyResources(this.col_GroupNo, "col_GroupNo");
            this.col_GroupNo.Name = "col_GroupNo";
            // 
            // Column1
            // 
            this.Column1.FalseValue = "0";
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.TrueValue = "1";
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            resources.ApplyResources(this.Column9, "Column9");
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            resources.ApplyResources(this.Column10, "Column10");
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            resources.ApplyResources(this.Column11, "Column11");
            this.Column11.Name = "Column11";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.btnDown_1);
            this.panel3.Controls.Add(this.btnUp_1);
            this.panel3.Controls.Add(this.num_1);
            this.panel3.Controls.Add(this.btnEdit1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnDown_1
            // 
            resources.ApplyResources(this.btnDown_1, "btnDown_1");
            this.btnDown_1.IsCanDraw = false;
            this.btnDown_1.Led = null;
            this.btnDown_1.Name = "btnDown_1";
            this.btnDown_1.Par = null;
            this.btnDown_1.POint = new System.Drawing.Point(0, 0);
            this.btnDown_1.ToolTipString = null;
            this.btnDown_1.ToolTipString_CN = null;
            this.btnDown_1.UseVisualStyleBackColor = true;
            this.btnDown_1.WhetherSelected = false;
            this.btnDown_1.Click += new System.EventHandler(this.btnUp_1_Click);
            // 
            // btnUp_1
            // 
            resources.ApplyResources(this.btnUp_1, "btnUp_1");
            this.btnUp_1.IsCanDraw = false;
            this.btnUp_1.Led = null;
            this.btnUp_1.Name = "btnUp_1";
            this.btnUp_1.Par = null;
            this.btnUp_1.POint = new System.Drawing.Point(0, 0);
            this.btnUp_1.ToolTipString = null;
            this.btnUp_1.ToolTipString_CN = null;
            this.btnUp_1.UseVisualStyleBackColor = true;
            this.btnUp_1.WhetherSelected = false;
            this.btnUp_1.Click += new System.EventHandler(this.btnUp_1_Click);
            // 
            // num_1
            // 
            this.num_1.AllowDecimalNum = 0;
            this.num_1.AllowSpace = false;
            this.num_1.Combo = null;
            resources.ApplyResources(this.num_1, "num_1");
            this.num_1.IsAllowDecimal = false;
            this.num_1.IsRequired = false;
            this.num_1.Name = "num_1";
            this.num_1.Patten = null;
            this.num_1.ReadOnly = true;
            this.num_1.ShowToolTip = true;
            this.num_1.TabStop = false;
            this.num_1.ValueType = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.traceData;
            // 
            // btnEdit1
            // 
            resources.ApplyResources(this.btnEdit1, "btnEdit1");
            this.btnEdit1.IsCanDraw = false;
            this.btnEdit1.Led = null;
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.Par = null;
            this.btnEdit1.POint = new System.Drawing.Point(0, 0);
            this.btnEdit1.ToolTipString = null;
            this.btnEdit1.ToolTipString_CN = null;
            this.btnEdit1.UseVisualStyleBackColor = true;
            this.btnEdit1.WhetherSelected = false;
            this.btnEdit1.Click += new System.EventHandler(this.btnEdit1_Click);
            // 
            // wave1
            // 
            this.wave1.AllowDrop = true;
            resources.ApplyResources(this.wave1, "wave1");
            this.wave1.IsZoomOnMouseCenter = true;
            this.wave1.Name = "wave1";
            this.wave1.ScrollGrace = 0D;
            this.wave1.ScrollMaxX = 0D;
            this.wave1.ScrollMaxY = 0D;
            this.wave1.ScrollMaxY2 = 0D;
            this.wave1.ScrollMinX = 0D;
            this.wave1.ScrollMinY = 0D;
            this.wave1.ScrollMinY2 = 0D;
            this.wave1.ContextMenuStrip = this.contextMenuStrip1;
            // 
            // wave2
            // 
            resources.ApplyResources(this.wave2, "wave2");
            this.wave2.Name = "wave2";
            this.wave2.ScrollGrace = 0D;
            this.wave2.ScrollMaxX = 0D;
            this.wave2.ScrollMaxY = 0D;
            this.wave2.ScrollMaxY2 = 0D;
            this.wave2.ScrollMinX = 0D;
            this.wave2.ScrollMinY = 0D;
            this.wave2.ScrollMinY2 = 0D;
            // 
            // wave3
            // 
            resources.ApplyResources(this.wave3, "wave3");
            this.wave3.Name = "wave3";
            this.wave3.ScrollGrace = 0D;
            this.wave3.ScrollMaxX = 0D;
            this.wave3.ScrollMaxY = 0D;
            this.wave3.ScrollMaxY2 = 0D;
            this.wave3.ScrollMinX = 0D;
            this.wave3.ScrollMinY = 0D;
            this.wave3.ScrollMinY2 = 0D;
            // 
            // wave4
            // 
            resources.ApplyResources(this.wave4, "wave4");
            this.wave4.Name = "wave4";
            this.wave4.ScrollGrace = 0D;
            this.wave4.ScrollMaxX = 0D;
            this.wave4.ScrollMaxY = 0D;
            this.wave4.ScrollMaxY2 = 0D;
            this.wave4.ScrollMinX = 0D;
            this.wave4.ScrollMinY = 0D;
            this.wave4.ScrollMinY2 = 0D;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.myButton7_Click);
            // 
            // btnConnect
            // 
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Tag = "110.3";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // pnlTollBar
            // 
            this.pnlTollBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTollBar.Controls.Add(this.btnShowLabel);
            this.pnlTollBar.Controls.Add(this.btnConnect);
            resources.ApplyResources(this.pnlTollBar, "pnlTollBar");
            this.pnlTollBar.Name = "pnlTollBar";
            this.pnlTollBar.TabStop = true;
            // 
            // btnShowLabel
            // 
            this.btnShowLabel.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.check;
            resources.ApplyResources(this.btnShowLabel, "btnShowLabel");
            this.btnShowLabel.IsCanDraw = false;
            this.btnShowLabel.Led = null;
            this.btnShowLabel.Name = "btnShowLabel";
            this.btnShowLabel.Par = null;
            this.btnShowLabel.POint = new System.Drawing.Point(0, 0);
            this.btnShowLabel.ToolTipString = null;
            this.btnShowLabel.ToolTipString_CN = null;
            this.btnShowLabel.UseVisualStyleBackColor = true;
            this.btnShowLabel.WhetherSelected = false;
            // 
            // timer_monitor
            // 
            this.timer_monitor.Interval = 50;
            this.timer_monitor.Tick += new System.EventHandler(this.timer_monitor_Tick);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // timer_Request
            // 
            this.timer_Request.Interval = 200;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "testRecordDoc";
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // backgroundWorkerOnlineMonitor
            // 
            this.backgroundWorkerOnlineMonitor.WorkerReportsProgress = true;
            this.backgroundWorkerOnlineMonitor.WorkerSupportsCancellation = true;
            this.backgroundWorkerOnlineMonitor.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerOnlineMonitor_DoWork);
            // 
            // backgroundWorkerOffline
            // 
            this.backgroundWorkerOffline.WorkerReportsProgress = true;
            this.backgroundWorkerOffline.WorkerSupportsCancellation = true;
            this.backgroundWorkerOffline.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerOffline_DoWork);
            // 
            // printPreviewDialog1
            // 
            resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1");
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.UseAntiAlias = true;
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // WaveFormTrace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTollBar);
            this.Name = "WaveFormTrace";
            this.Load += new System.EventHandler(this.WaveFormTrace_Load);
            this.Activated += new System.EventHandler(this.WaveFormTrace_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaveFormTrace_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel_message.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.pnlSelection.ResumeLayout(false);
            this.pnlSelection.PerformLayout();
            this.pml_channel_parent.ResumeLayout(false);
            this.pml_channel.ResumeLayout(false);
            this.pml_channel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChannelCount)).EndInit();
            this.pnl_Grid_1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_pra_write)).EndInit();
            this.panel6.ResumeLayout(false);
            this.grp_FileInfo.ResumeLayout(false);
            this.grp_FileInfo.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ParGrid)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlTollBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber numDelay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyComboBox cmbEvent;
        private System.Windows.Forms.Label label7;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyComboBox cmbEDGE;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyComboBox cmbChannel;
        private System.Windows.Forms.Panel panel_message;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_ch8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label_ch1;
        private System.Windows.Forms.Label label_ch7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label_ch2;
        private System.Windows.Forms.Label label_ch6;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label_ch3;
        private System.Windows.Forms.Label label_ch5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label_ch4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel pnlSelection;
        private System.Windows.Forms.RadioButton rbtn4;
        private System.Windows.Forms.RadioButton rbtn3;
        private System.Windows.Forms.RadioButton rbtn2;
        private System.Windows.Forms.RadioButton rbtn1;
        private System.Windows.Forms.Panel pml_channel_parent;
        private System.Windows.Forms.Panel pml_channel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numChannelCount;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnSubmit;
        private System.Windows.Forms.Label label1;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber numSample;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyComboBox cmbMode;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btn_S_Down;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btn_S_Up;
        private System.Windows.Forms.Label lblSECUnit;
        private System.Windows.Forms.CheckBox chk_1;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btn_SEC_Down;
        private System.Windows.Forms.Label label2;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber numSEC;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btn_SEC_Up;
        private System.Windows.Forms.Panel pnl_Grid_1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid grid_pra_write;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridPar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReadOnly;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Min;
        private System.Windows.Forms.DataGridViewTextBoxColumn Max;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Scale_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnSend_freg;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox grp_FileInfo;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnForward;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnBack;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnOpenFile;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyTextBox txtSaveFile;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btn_replayer;
        private System.Windows.Forms.Panel pnl_scale;
        private System.Windows.Forms.Panel pnl_scroll;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnStop;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnPlayer;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnPause;
        private System.Windows.Forms.RadioButton rbt_trace_onOff;
        private System.Windows.Forms.RadioButton rbt_trace_off;
        private System.Windows.Forms.RadioButton rbt_trace_on;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid ParGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn MODE;
        private System.Windows.Forms.Panel panel2;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btn_EditPar;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid grid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrace;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_value;
        private System.Windows.Forms.DataGridViewTextBoxColumn GridColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Font;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_GroupNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.Panel panel3;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnDown_1;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnUp_1;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber num_1;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnEdit1;
        private ZedGraph.ZedGraphControl wave1;
        private ZedGraph.ZedGraphControl wave2;
        private ZedGraph.ZedGraphControl wave3;
        private ZedGraph.ZedGraphControl wave4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Panel pnlTollBar;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnShowLabel;
        private System.Windows.Forms.Timer timer_monitor;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timer_Request;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.ComponentModel.BackgroundWorker backgroundWorkerOnlineMonitor;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorkerOffline;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
    }
}
