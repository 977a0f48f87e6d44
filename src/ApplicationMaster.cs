/*
 * Shows the parameters assigned to one folder of an application type in an editable grid. Users
 * can add, mark and reorder rows and save the list to the database, and the form exchanges
 * parameter values with a device as CRC-terminated byte frames written through the MDI parent
 * form. Folders from the ApplicationGroup table fill the tree; selecting one runs GetResourcePar,
 * which queries ApplicationMaster joined to ResourceMaster, rebuilds the grid in SetParGridData
 * and starts the background worker to read each parameter's live value. Grid cells are addressed
 * by the column positions listed in PARAM_INDEX, and column 0 holds a row mark of I, U or D that
 * saving and writing consult. Device readings are taken from AllWaveData_List, keyed by device
 * address and then by "group.par".
 */
namespace Zalvalix.MelveTec.Software.DriveScan
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Zalvalix.MelveTec.Software.DriveScan;
    using Zalvalix.MelveTec.Software.DriveScan.Controls;
    using Zalvalix.MelveTec.Software.DriveScan.Database;
    using Zalvalix.MelveTec.Software.DriveScan.Logs;
    using Zalvalix.MelveTec.Software.DriveScan.Properties;
    using Zalvalix.MelveTec.Software.DriveScan.Utils;

    /// <summary>
    /// Inherits BaseForm, whose DataBaseConnecteString, editControl, AllWaveData_List and grid key
    /// handlers it uses; its override of EditingControl_KeyPress routes typed keys by column.
    /// </summary>
    public class ApplicationMaster : BaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MyButton btnProject;
        private Panel panel1;
        private Label lblConnected;
        private ProgressBar progressBar1;
        private MyButton btnConnect;
        private CheckBox chkWriteAll;
        private SplitContainer splitContainer1;
        private Panel panel2;
        private Panel panel3;
        /// <summary>
        /// Holds one row per parameter, with cells addressed by position (see PARAM_INDEX). Setting
        /// (5) and Load (6) are replaced by combo-box cells for parameters whose value comes from a
        /// lookup table and by text cells for the rest.
        /// </summary>
        private MyDataGrid GridDetail;
        /// <summary>
        /// Runs GetParameterValue off the UI thread. GetResourcePar starts it only when it is idle,
        /// and its CancellationPending flag is polled by the read loop and the grid-fill loop.
        /// </summary>
        private BackgroundWorker backgroundWorker;
        private ImageList imageList1;
        private Panel panel4;
        private Panel panel5;
        private TreeView treeView1;
        private MyButton btnStore;
        private MyButton btnRead;
        private MyButton btnWrite;
        private MyButton btnSave;
        private MyButton btnUp;
        private MyButton btnDown;
        private MyButton btnDelete;
        /// <summary>
        /// Enabled by MonitorConecetd and disabled by btnConnect_Click; btnConnect_Click uses its
        /// Enabled state to tell whether monitoring is running.
        /// </summary>
        private System.Windows.Forms.Timer timerMonitor;
        /// <summary>
        /// Assigned in ApplicationMaster_Load. Every serial write, the device address, the
        /// address-mode flag and the CRC table come from it, so nothing that talks to the device
        /// can run before Load.
        /// </summary>
        private MmainForm mainForm = null;
        /// <summary>
        /// Holds the current folder's rows as loaded by GetResourcePar. btnSave_Click rewrites it
        /// in place to produce the database changes, and the background read receives it as its
        /// argument.
        /// </summary>
        private System.Data.DataTable dtparameter;
        /// <summary>
        /// Holds the folders of the current application type, ordered by FolderNo, which
        /// SetAppGroup turns into root tree nodes.
        /// </summary>
        private System.Data.DataTable dtAppGroup;
        /// <summary>
        /// Animation step for the connection indicator. timerMonitor_Tick cycles it through 1 to 19
        /// after the first pass and shows five times its value in the progress bar.
        /// </summary>
        private int CurrentProcessStatus = 0;
        /// <summary>
        /// Enabled and disabled together with timerMonitor in MonitorConecetd and btnConnect_Click.
        /// </summary>
        private System.Windows.Forms.Timer timerRequestPar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChangedStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ParNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChildParGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChildSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn TYPE_N;
        private System.Windows.Forms.DataGridViewTextBoxColumn SCALE_N;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParDefaultValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Default_H;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CodeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TABLE_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn SCALE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn TYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Load_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq;
        /// <summary>
        /// FolderNo of the folder on show. It is set by the constructor (empty becomes "0") and by
        /// tree selection, and it is written into every row btnSave_Click saves.
        /// </summary>
        private string currentFolderNo = string.Empty;
        /// <summary>
        /// Concatenated unquoted into SQL WHERE clauses, so its text must form a valid SQL value as
        /// it stands, such as "3".
        /// </summary>
        private string appType = string.Empty;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the timers, the image list and the custom buttons created with it in
            // InitializeComponent, so disposing it releases them; the base Dispose handles
            // controls added to Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationMaster));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            this.btnProject = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblConnected = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnConnect = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.chkWriteAll = new System.Windows.Forms.CheckBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel5 = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.GridDetail = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.ChangedStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ParNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChildParGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChildSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TYPE_N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SCALE_N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParDefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Default_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeID = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TABLE_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SCALE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Load_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnStore = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnUp = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnDelete = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnDown = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnRead = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnWrite = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.timerMonitor = new System.Windows.Forms.Timer(this.components);
            this.timerRequestPar = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDetail)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnProject
            // 
            this.btnProject.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnProject.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.project;
            this.btnProject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnProject.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnProject.IsCanDraw = false;
            this.btnProject.Led = null;
            this.btnProject.Location = new System.Drawing.Point(3, 3);
            this.btnProject.Name = "btnProject";
            this.btnProject.Par = null;
            this.btnProject.POint = new System.Drawing.Point(0, 0);
            this.btnProject.Size = new System.Drawing.Size(40, 40);
            this.btnProject.TabIndex = 1;
            this.btnProject.ToolTipString = null;
            this.btnProject.UseVisualStyleBackColor = true;
            this.btnProject.WhetherSelected = false;
            this.btnProject.Click += new System.EventHandler(this.btnProject_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panel1.Controls.Add(this.lblConnected);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.btnConnect);
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(287, 40);
            this.panel1.TabIndex = 8;
            // 
            // lblConnected
            // 
            this.lblConnected.Location = new System.Drawing.Point(48, 5);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(233, 20);
            this.lblConnected.TabIndex = 6;
            this.lblConnected.Text = "Disconnected...";
            this.lblConnected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(48, 27);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(233, 12);
            this.progressBar1.TabIndex = 5;
            // 
            // btnConnect
            // 
            this.btnConnect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnConnect.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.run;
            this.btnConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConnect.IsCanDraw = false;
            this.btnConnect.Led = null;
            this.btnConnect.Location = new System.Drawing.Point(3, 1);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Par = null;
            this.btnConnect.POint = new System.Drawing.Point(0, 0);
            this.btnConnect.Size = new System.Drawing.Size(40, 40);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.ToolTipString = null;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.WhetherSelected = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // chkWriteAll
            // 
            this.chkWriteAll.AutoSize = true;
            this.chkWriteAll.Location = new System.Drawing.Point(296, 28);
            this.chkWriteAll.Name = "chkWriteAll";
            this.chkWriteAll.Size = new System.Drawing.Size(69, 16);
            this.chkWriteAll.TabIndex = 9;
            this.chkWriteAll.Text = "Write All";
            this.chkWriteAll.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel5);
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(1210, 597);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.treeView1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 44);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(216, 553);
            this.panel5.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 1;
            this.treeView1.Size = new System.Drawing.Size(216, 553);
            this.treeView1.StateImageList = this.imageList1;
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Gray;
            this.imageList1.Images.SetKeyName(0, "folderClose.bmp");
            this.imageList1.Images.SetKeyName(1, "folderOpen.bmp");
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnProject);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(216, 44);
            this.panel4.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.GridDetail);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 44);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(990, 553);
            this.panel3.TabIndex = 1;
            // 
            // GridDetail
            // 
            this.GridDetail.AllowUserToAddRows = false;
            this.GridDetail.AllowUserToDeleteRows = false;
            this.GridDetail.AllowUserToResizeRows = false;
            this.GridDetail.BackgroundColor = System.Drawing.Color.FloralWhite;
            this.GridDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GridDetail.ColumnHeadersHeight = 20;
            this.GridDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChangedStatus,
            this.GroupName,
            this.col_ParNo,
            this.Column1,
            this.ChildParGroupName,
            this.ChildSetting,
            this.ParLoad,
            this.Column2,
            this.TYPE_N,
            this.SCALE_N,
            this.ParUnit,
            this.Unit_H,
            this.ParMin,
            this.ParMax,
            this.ParDefaultValue,
            this.Default_H,
            this.CodeID,
            this.TABLE_NO,
            this.SCALE,
            this.Column3,
            this.TYPE,
            this.Load_H,
            this.GroupNo,
            this.Seq});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridDetail.DefaultCellStyle = dataGridViewCellStyle4;
            this.GridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridDetail.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.GridDetail.Location = new System.Drawing.Point(0, 0);
            this.GridDetail.Name = "GridDetail";
            this.GridDetail.RowHeadersWidth = 10;
            this.GridDetail.RowHeaderVisbleNumber = false;
            this.GridDetail.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.GridDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.GridDetail.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.GridDetail.RowTemplate.Height = 20;
            this.GridDetail.Size = new System.Drawing.Size(990, 553);
            this.GridDetail.TabIndex = 0;
            this.GridDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDetail_CellDoubleClick);
            this.GridDetail.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.GridDetail_CellValidating);
            this.GridDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDetail_CellEnter);
            // 
            // ChangedStatus
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.ChangedStatus.DefaultCellStyle = dataGridViewCellStyle5;
            this.ChangedStatus.HeaderText = "U";
            this.ChangedStatus.Name = "ChangedStatus";
            this.ChangedStatus.ReadOnly = true;
            this.ChangedStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ChangedStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ChangedStatus.Width = 20;
            // 
            // GroupName
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Lime;
            this.GroupName.DefaultCellStyle = dataGridViewCellStyle6;
            this.GroupName.HeaderText = "No";
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            this.GroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GroupName.Width = 40;
            // 
            // col_ParNo
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.col_ParNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.col_ParNo.HeaderText = "ParNo";
            this.col_ParNo.Name = "col_ParNo";
            this.col_ParNo.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Par";
            this.Column1.MaxInputLength = 7;
            this.Column1.Name = "Column1";
            this.Column1.Width = 80;
            // 
            // ChildParGroupName
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ChildParGroupName.DefaultCellStyle = dataGridViewCellStyle8;
            this.ChildParGroupName.HeaderText = "Name";
            this.ChildParGroupName.Name = "ChildParGroupName";
            this.ChildParGroupName.ReadOnly = true;
            this.ChildParGroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ChildParGroupName.Width = 190;
            // 
            // ChildSetting
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ChildSetting.DefaultCellStyle = dataGridViewCellStyle9;
            this.ChildSetting.HeaderText = "Setting";
            this.ChildSetting.Name = "ChildSetting";
            this.ChildSetting.ReadOnly = true;
            this.ChildSetting.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParLoad
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            this.ParLoad.DefaultCellStyle = dataGridViewCellStyle10;
            this.ParLoad.HeaderText = "Load";
            this.ParLoad.MaxInputLength = 32;
            this.ParLoad.Name = "ParLoad";
            this.ParLoad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ParLoad.Width = 140;
            // 
            // Column2
            // 
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Column2.DefaultCellStyle = dataGridViewCellStyle12;
            this.Column2.HeaderText = "Mode";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 50;
            // 
            // TYPE_N
            // 
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TYPE_N.DefaultCellStyle = dataGridViewCellStyle13;
            this.TYPE_N.HeaderText = "Type";
            this.TYPE_N.Name = "TYPE_N";
            this.TYPE_N.ReadOnly = true;
            this.TYPE_N.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TYPE_N.Width = 40;
            // 
            // SCALE_N
            // 
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.SCALE_N.DefaultCellStyle = dataGridViewCellStyle14;
            this.SCALE_N.HeaderText = "Scale";
            this.SCALE_N.Name = "SCALE_N";
            this.SCALE_N.ReadOnly = true;
            this.SCALE_N.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SCALE_N.Width = 60;
            // 
            // ParUnit
            // 
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ParUnit.DefaultCellStyle = dataGridViewCellStyle15;
            this.ParUnit.HeaderText = "UnitH";
            this.ParUnit.Name = "ParUnit";
            this.ParUnit.ReadOnly = true;
            this.ParUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ParUnit.Visible = false;
            this.ParUnit.Width = 80;
            // 
            // Unit_H
            // 
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Unit_H.DefaultCellStyle = dataGridViewCellStyle16;
            this.Unit_H.HeaderText = "Unit";
            this.Unit_H.Name = "Unit_H";
            this.Unit_H.ReadOnly = true;
            this.Unit_H.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Unit_H.Width = 80;
            // 
            // ParMin
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ParMin.DefaultCellStyle = dataGridViewCellStyle17;
            this.ParMin.HeaderText = "Min";
            this.ParMin.Name = "ParMin";
            this.ParMin.ReadOnly = true;
            this.ParMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ParMin.Width = 60;
            // 
            // ParMax
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ParMax.DefaultCellStyle = dataGridViewCellStyle18;
            this.ParMax.HeaderText = "Max";
            this.ParMax.Name = "ParMax";
            this.ParMax.ReadOnly = true;
            this.ParMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ParMax.Width = 60;
            // 
            // ParDefaultValue
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ParDefaultValue.DefaultCellStyle = dataGridViewCellStyle19;
            this.ParDefaultValue.HeaderText = "Default_H";
            this.ParDefaultValue.Name = "ParDefaultValue";
            this.ParDefaultValue.ReadOnly = true;
            this.ParDefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ParDefaultValue.Visible = false;
            this.ParDefaultValue.Width = 60;
            // 
            // Default_H
            // 
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Default_H.DefaultCellStyle = dataGridViewCellStyle20;
            this.Default_H.HeaderText = "Default";
            this.Default_H.Name = "Default_H";
            this.Default_H.ReadOnly = true;
            this.Default_H.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Default_H.Width = 80;
            // 
            // CodeID
            // 
            this.CodeID.HeaderText = "TBL";
            this.CodeID.Name = "CodeID";
            this.CodeID.ReadOnly = true;
            this.CodeID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CodeID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CodeID.Visible = false;
            this.CodeID.Width = 40;
            // 
            // TABLE_NO
            // 
            this.TABLE_NO.HeaderText = "TABLE";
            this.TABLE_NO.Name = "TABLE_NO";
            this.TABLE_NO.Visible = false;
            // 
            // SCALE
            // 
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.SCALE.DefaultCellStyle = dataGridViewCellStyle23;
            this.SCALE.HeaderText = "Scale";
            this.SCALE.Name = "SCALE";
            this.SCALE.Visible = false;
            this.SCALE.Width = 60;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "MODE_H";
            this.Column3.Name = "Column3";
            this.Column3.Visible = false;
            // 
            // TYPE
            // 
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TYPE.DefaultCellStyle = dataGridViewCellStyle22;
            this.TYPE.HeaderText = "Type";
            this.TYPE.Name = "TYPE";
            this.TYPE.Visible = false;
            this.TYPE.Width = 40;
            // 
            // Load_H
            // 
            this.Load_H.HeaderText = "Load_H";
            this.Load_H.Name = "Load_H";
            this.Load_H.Visible = false;
            // 
            // GroupNo
            // 
            this.GroupNo.HeaderText = "GroupNo";
            this.GroupNo.Name = "GroupNo";
            this.GroupNo.Visible = false;
            // 
            // Seq
            // 
            this.Seq.HeaderText = "Seq";
            this.Seq.Name = "Seq";
            this.Seq.Visible = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnStore);
            this.panel2.Controls.Add(this.btnUp);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnDown);
            this.panel2.Controls.Add(this.btnRead);
            this.panel2.Controls.Add(this.btnWrite);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.chkWriteAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(990, 44);
            this.panel2.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnSave.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.save_all;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSave.IsCanDraw = false;
            this.btnSave.Led = null;
            this.btnSave.Location = new System.Drawing.Point(521, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Par = null;
            this.btnSave.POint = new System.Drawing.Point(0, 0);
            this.btnSave.Size = new System.Drawing.Size(40, 40);
            this.btnSave.TabIndex = 3;
            this.btnSave.ToolTipString = null;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.WhetherSelected = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnStore
            // 
            this.btnStore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnStore.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.store;
            this.btnStore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStore.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnStore.IsCanDraw = false;
            this.btnStore.Led = null;
            this.btnStore.Location = new System.Drawing.Point(675, 2);
            this.btnStore.Name = "btnStore";
            this.btnStore.Par = null;
            this.btnStore.POint = new System.Drawing.Point(0, 0);
            this.btnStore.Size = new System.Drawing.Size(40, 40);
            this.btnStore.TabIndex = 6;
            this.btnStore.ToolTipString = null;
            this.btnStore.UseVisualStyleBackColor = true;
            this.btnStore.WhetherSelected = false;
            this.btnStore.Click += new System.EventHandler(this.btnStore_Click);
            // 
            // btnUp
            // 
            this.btnUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnUp.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.Bitmap_up;
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnUp.IsCanDraw = false;
            this.btnUp.Led = null;
            this.btnUp.Location = new System.Drawing.Point(404, 2);
            this.btnUp.Name = "btnUp";
            this.btnUp.Par = null;
            this.btnUp.POint = new System.Drawing.Point(0, 0);
            this.btnUp.Size = new System.Drawing.Size(40, 40);
            this.btnUp.TabIndex = 0;
            this.btnUp.ToolTipString = "Insert the previous line";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.WhetherSelected = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnDelete.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.delete_all;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDelete.IsCanDraw = false;
            this.btnDelete.Led = null;
            this.btnDelete.Location = new System.Drawing.Point(482, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Par = null;
            this.btnDelete.POint = new System.Drawing.Point(0, 0);
            this.btnDelete.Size = new System.Drawing.Size(40, 40);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.ToolTipString = null;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.WhetherSelected = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDown
            // 
            this.btnDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnDown.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.Bitmap1;
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDown.IsCanDraw = false;
            this.btnDown.Led = null;
            this.btnDown.Location = new System.Drawing.Point(443, 2);
            this.btnDown.Name = "btnDown";
            this.btnDown.Par = null;
            this.btnDown.POint = new System.Drawing.Point(0, 0);
            this.btnDown.Size = new System.Drawing.Size(40, 40);
            this.btnDown.TabIndex = 1;
            this.btnDown.ToolTipString = "Insert the next line";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.WhetherSelected = false;
            this.btnDown.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnRead
            // 
            this.btnRead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnRead.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.Read;
            this.btnRead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRead.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnRead.IsCanDraw = false;
            this.btnRead.Led = null;
            this.btnRead.Location = new System.Drawing.Point(597, 2);
            this.btnRead.Name = "btnRead";
            this.btnRead.Par = null;
            this.btnRead.POint = new System.Drawing.Point(0, 0);
            this.btnRead.Size = new System.Drawing.Size(40, 40);
            this.btnRead.TabIndex = 4;
            this.btnRead.ToolTipString = null;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.WhetherSelected = false;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnWrite.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.write;
            this.btnWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnWrite.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnWrite.IsCanDraw = false;
            this.btnWrite.Led = null;
            this.btnWrite.Location = new System.Drawing.Point(636, 2);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Par = null;
            this.btnWrite.POint = new System.Drawing.Point(0, 0);
            this.btnWrite.Size = new System.Drawing.Size(40, 40);
            this.btnWrite.TabIndex = 5;
            this.btnWrite.ToolTipString = null;
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.WhetherSelected = false;
            this.btnWrite.Click += new System.EventHandler(this.button2_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            // 
            // timerMonitor
            // 
            this.timerMonitor.Tick += new System.EventHandler(this.timerMonitor_Tick);
            // 
            // ApplicationMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1210, 597);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ApplicationMaster";
            this.Text = "ApplicationMaster";
            this.Load += new System.EventHandler(this.ApplicationMaster_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ApplicationMaster_FormClosing);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridDetail)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Exposes the same field the queries filter on; a new value takes effect at the next query
        /// built from it.
        /// </summary>
        public string AppType
        {
            get { return appType; }
            set { appType = value; }
        }

        /// <summary>
        /// Builds only the controls. The connection string and filters keep their defaults, so the
        /// three-argument constructor is the one that gives the form a database and folder.
        /// </summary>
        public ApplicationMaster()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the fields are set.
        /// </summary>
        public ApplicationMaster(string strDataBase, string _strAppType, string _strCurrentFolderNo)
            : this()
        {
            this.DataBaseConnecteString = strDataBase;
            this.appType = _strAppType;
            // A missing folder number becomes "0" so the WHERE clauses built from it still contain
            // a value.
            if (_strCurrentFolderNo == null || _strCurrentFolderNo.Length == 0)
            {
                _strCurrentFolderNo = "0";
            }

            this.currentFolderNo = _strCurrentFolderNo;
        }

        private void ApplicationMaster_Load(object sender, EventArgs e)
        {
            // The cast requires the form to be shown as an MDI child of MmainForm. A null
            // MdiParent leaves mainForm null, and any other parent type throws
            // InvalidCastException.
            this.mainForm = (MmainForm)this.MdiParent;
            // EditingControlShowing fires each time a cell starts editing; the handler hooks the
            // text editor's KeyDown to the base EditingControl_KeyDown.
            this.GridDetail.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvDetails_EditingControlShowing);

            // Loads the folder tree and then the current folder's parameters, which also starts
            // the first background read.
            this.InitGridData();
        }

        private void dgvDetails_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text editors are hooked; combo-box cells used for table parameters get no key
            // handler.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                this.editControl = (DataGridViewTextBoxEditingControl)e.Control;
                editControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
            }
        }

        /// <summary>
        /// Reads the current row's type (column 20), scale (18) and mode (19) before ending the
        /// edit. The Par column (3) then gets the group.par key filter from CommonUtils; every
        /// other column gets the numeric filter driven by those three codes.
        /// </summary>
        protected override void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridViewTextBoxEditingControl curentTextBox = sender as DataGridViewTextBoxEditingControl;
            string numberType = this.GetCellText(this.GridDetail[20, this.GridDetail.CurrentCell.RowIndex].Value);
            string scale = this.GetCellText(this.GridDetail[18, this.GridDetail.CurrentCell.RowIndex].Value);
            string mode = this.GetCellText(this.GridDetail[19, this.GridDetail.CurrentCell.RowIndex].Value);

            // Commits the editor's text to the cell before the key is handled.
            this.GridDetail.EndEdit();

            if (this.GridDetail.CurrentCell.ColumnIndex == 3)
            {
                CommonUtils.GridParKeyPress(curentTextBox, e);
                return;
            }

            CommonUtils.GridKeyPress(e, scale, mode, numberType, this.GridDetail, curentTextBox);
        }

        /// <summary>
        /// Rebuilds the folder tree from ApplicationGroup for appType, then loads the parameters of
        /// currentFolderNo.
        /// </summary>
        private void InitGridData()
        {
            // Get GroupName
            OleDbConnection temp_conn = new HiConnection().GetConnection(this.DataBaseConnecteString);
            HIOleDBAdapter Hi_adapter = new HIOleDBAdapter(temp_conn);

            if (this.dtAppGroup != null)
            {
                this.dtAppGroup.Clear();
            }

            // appType goes in unquoted, so for "3" the filter reads " where AppType=3". Ordering
            // by FolderNo fixes the order of the tree nodes.
            this.dtAppGroup = Hi_adapter.Select("ApplicationGroup", new string[] { "Seq", "AppType", "FolderNo", "FolderName" }, " where AppType=" + this.appType, " order by FolderNo");
            this.SetAppGroup(this.dtAppGroup);
            // The WHERE text uses the z alias that GetResourcePar's query gives ApplicationMaster;
            // for appType "3" and folder "0" it reads " where z.AppType = 3 and z.FolderNo =0".
            this.GetResourcePar(" where z.AppType = " + this.appType + " and z.FolderNo =" + this.currentFolderNo);
        }

        /// <summary>
        /// Runs the parameter query with the caller's WHERE clause, rebuilds the grid from the
        /// result and starts the background read of live values. Load, tree selection, saving and
        /// the project dialog all reload through here.
        /// </summary>
        private void GetResourcePar(string strWhere)
        {
            // Get parameter data
            OleDbConnection temp_conn = new HiConnection().GetConnection(this.DataBaseConnecteString);
            HIOleDBAdapter Hi_adapter = new HIOleDBAdapter(temp_conn);
            // Each ApplicationMaster row is left-joined to its ResourceMaster definition by
            // GroupNo and ParNo, then to TableDetail subsets that supply display names: table_no
            // 101 gives scale_n, 102 type_n, 100 unit_n, 103 AccessLvl_n and 200 mode_n. f names
            // the default within the parameter's own table, and h names that table. Left joins
            // keep assigned rows whose lookups are missing, with those names null.
            string strSQL =
                " select z.Seq_AM,a.Seq,z.AppType,z.FolderNo,z.No,z.ParNo,a.ParName,z.GroupNo,b.GroupName,a.Load,a.istable,a.table_no,h.name as table_name,a.scale,c.name as scale_n,a.type,d.name as type_n,a.Unit,e.name as unit_n,a.Mode,j.name as mode_n,a.min_v,a.max_v,a.Default_v,f.name as Default_n,a.ReadOnly,a.AccessLvl,g.name as AccessLvl_n,a.UpdateTime " +
                " from " +
                " ((((((((( ApplicationMaster z left outer join ResourceMaster a on a.GroupNo = z.GroupNo and a.ParNo = z.ParNo) " +
                "  left outer join ResourceGroup b on a.GroupNo = b.GroupNo) " +
                "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 101)) c on a.scale = c.item_no ) " +
                "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 102)) d on a.type = d.item_no ) " +
                "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 100)) e on a.unit = e.item_no ) " +
                "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 103)) g on a.AccessLvl = g.item_no) " +
                "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 200)) j on a.mode = j.item_no) " +
                "  left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no ) " +
                "  left outer join TableMst h on a.table_no = h.table_no) " +
                "";

            if (this.dtparameter != null)
            {
                this.dtparameter.Clear();
            }

            // Ordering by z.No gives the grid its saved row order; btnSave_Click renumbers No from
            // 0 in grid order.
            this.dtparameter = Hi_adapter.Select(strSQL, strWhere, " order by z.No");
            // The connection is closed before the grid is filled from the returned table.
            temp_conn.Close();
            this.SetParGridData(this.dtparameter);

            // A read already in progress is left running instead of being restarted, because
            // RunWorkerAsync throws InvalidOperationException on a busy worker.
            if (this.backgroundWorker.IsBusy)
            {
                return;
            }

            this.backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Adds one root node per folder, with FolderNo as the node key and FolderName as its text;
        /// treeView1_AfterSelect reads the key back through e.Node.Name.
        /// </summary>
        private void SetAppGroup(DataTable dtAppGroup)
        {
            this.treeView1.Nodes.Clear();
            for (int i = 0; i < dtAppGroup.Rows.Count; i++)
            {
                this.treeView1.Nodes.Add(dtAppGroup.Rows[i]["FolderNo"].ToString(), dtAppGroup.Rows[i]["FolderName"].ToString());
                if (this.currentFolderNo == dtAppGroup.Rows[i]["FolderNo"].ToString())
                {
                    // Selecting the node that matches currentFolderNo can raise AfterSelect, which
                    // runs GetResourcePar for that folder. When no FolderNo matches, nothing is
                    // selected.
                    this.treeView1.SelectedNode = this.treeView1.Nodes[i];
                }
            }
        }

        /// <summary>
        /// Runs on the background worker. For each grid row it sends a single-parameter request
        /// frame, waits for the exchange, and then either marks the Setting cell NOT_ACTIVE in the
        /// error colour or fills it through SetReadingValue. It returns at once when the parent is
        /// not connected or the table passed in is empty; the loop itself counts grid rows.
        /// </summary>
        private void GetParameterValue(object _obj)
        {
            if (!this.mainForm.IsConnected)
            {
                return;
            }

            DataTable dtpar = (DataTable)_obj;

            //获取参数列表
            if (dtpar.Rows.Count == 0)
            {
                return;
            }

            // _num is passed to CalculateCrc16 as its second argument. It is 2 normally and 3 when
            // BLN_RSSelect inserts the address byte at index 2, which shifts every later byte one
            // place right.
            uint _num = 2;
            string _modbusAddress = this.mainForm.ModbusAddress;
            // An empty ModbusAddress falls back to the text "1", which Convert.ToByte later parses
            // back to the byte 1.
            if (_modbusAddress.Length == 0)
            {
                _modbusAddress = Convert.ToString((byte)1);
            }

            if (this.mainForm.BLN_RSSelect)
            {
                _num = 3;
            }

            List<byte> ganList = new List<byte>();

            string groupno = string.Empty;
            string parno = string.Empty;
            int rowscount = this.GridDetail.Rows.Count;
            try
            {
                for (int i = 0; i < rowscount; i++)
                {
                    // Checked before each row, so a cancellation request stops the loop between
                    // exchanges.
                    if (this.backgroundWorker.CancellationPending)
                    {
                        break;
                    }

                    groupno = this.GetCellText(this.GridDetail[22, i].Value);
                    // Column 2 holds the stored ParNo. AddressConvertToParameteer turns it into
                    // group.par text, and only the part after the dot is kept; text without a dot
                    // makes Split(...)[1] throw, which the catch below logs and which ends the
                    // whole loop.
                    parno = CommonUtils.AddressConvertToParameteer(this.GetCellText(this.GridDetail[2, i].Value)).Split('.')[1];

                    ganList.Clear();

                    // The six bytes and the four inserts give 10 02 80 24 01 31 G P 10 03: 01 is
                    // the entry count, 31 is the tag ProcessByteList uses for the list of type 0,
                    // 1 or untyped rows, and G and P are the group and parameter numbers. For
                    // group "3" and parno "12" that is 10 02 80 24 01 31 03 0C 10 03.
                    ganList.Add(0x10);
                    ganList.Add(0x02);
                    ganList.Add(0x80);
                    ganList.Add(0x24);
                    ganList.Add(0x10);
                    ganList.Add(0x03);
                    ganList.Insert(4, 0x1);
                    ganList.Insert(5, (byte)0x31);
                    ganList.Insert(6, Convert.ToByte(groupno));
                    ganList.Insert(7, Convert.ToByte(parno));

                    if (this.mainForm.BLN_RSSelect)
                    {
                        // With BLN_RSSelect the address byte goes in after 10 02, giving 10 02 A
                        // 80 24 01 31 G P 10 03.
                        ganList.Insert(2, Convert.ToByte(_modbusAddress));
                    }

                    // The length argument is the frame length minus three. The CRC is appended
                    // high byte first; masking and then casting to byte keeps the low eight bits,
                    // so a CRC of 0xA1B2 appends A1 then B2.
                    ushort crc = CommonUtils.CalculateCrc16(ganList.ToArray(), _num, (uint)(ganList.Count - 2 - 1), this.mainForm.Crc16Table);
                    ganList.Add((byte)((crc >> 8) & (0x0FFF)));
                    ganList.Add((byte)((crc) & (0x0FFF)));

                    // WaitingSend is called before writing so any earlier exchange has finished,
                    // and again after, so ReturnStatus is read only once this frame's send/receive
                    // round is done.
                    CommonUtils.WaitingSend(this.mainForm);

                    this.mainForm.WriteToSerial(ganList.ToArray(), 0, ganList.Count, "TDX");

                    //等待收发数据流程执行完毕
                    CommonUtils.WaitingSend(this.mainForm);
                    // An error return marks only this row NOT_ACTIVE in the error colour, and the
                    // loop goes on to the next row.
                    if (this.mainForm.ReturnStatus == Const.Const.PRO.STATUS_RETURN_CODE_ERR)
                    {
                        this.GridDetail[5, i].Value = "NOT_ACTIVE";
                        this.GridDetail[5, i].Style.BackColor = Const.Const.BackColor.Error;
                        Application.DoEvents();
                    }
                    else
                    {
                        // On success the Setting cell goes back to the read-only colour, clearing
                        // an error colour from an earlier read, before SetReadingValue fills it.
                        this.GridDetail[5, i].Style.BackColor = Const.Const.BackColor.ReadOnly;
                        this.SetReadingValue(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole read, leaving later rows with their previous
                // values, and is logged under E99999.
                LogUtils.SetErrLog(ex, "E99999");
            }
        }

        private void SubGetParValue(List<byte> intList, string groupNo, string parNo, DataRow[] dataRows, int ParCount, int i)
        {
            intList.Insert(4, Convert.ToByte(ParCount));
            intList.Insert(5, (byte)0x31);
            intList.Insert(6, Convert.ToByte(groupNo));
            intList.Insert(7, Convert.ToByte(parNo));
            ushort crc = CommonUtils.CalculateCrc16(intList.ToArray(), 2, (uint)(intList.Count - 2 - 1), this.mainForm.Crc16Table);
            intList.Add((byte)((crc >> 8) & (0x0FFF)));
            intList.Add((byte)((crc) & (0x0FFF)));

            CommonUtils.WaitingSend(this.mainForm);
            this.mainForm.IsSending = true;
            this.mainForm.WriteToSerial(intList.ToArray(), 0, intList.Count, "TDX");

            CommonUtils.WaitingSend(this.mainForm);
            if (this.mainForm.ReturnStatus == Const.Const.PRO.STATUS_RETURN_CODE_ERR)
            {
                this.ErrorCodeRequest(intList, groupNo, ParCount, i, crc);
                return;
            }

            for (int j = i; j < i + ParCount; j++)
            {
                this.SetReadingValue(j);
            }
        }

        private void ErrorCodeRequest(List<byte> intList, string groupNo, int ParCount, int i, ushort crc)
        {
            try
            {
                {
                    for (int j = 0; j < ParCount; j++)
                    {
                        if (this.backgroundWorker.CancellationPending)
                        {
                            break;
                        }

                        DataRow[] dataRows = this.dtparameter.Select("GroupNo=" + groupNo);
                        intList.Clear();

                        intList.Add(0x10);
                        intList.Add(0x02);
                        intList.Add(0x80);
                        intList.Add(0x24);
                        intList.Add(0x10);
                        intList.Add(0x03);
                        intList.Insert(4, 0x1);
                        intList.Insert(5, (byte)0x31);
                        intList.Insert(6, Convert.ToByte(dataRows[j]["GroupNo"].ToString()));
                        intList.Insert(7, Convert.ToByte(dataRows[j]["ParNo"].ToString()));

                        crc = CommonUtils.CalculateCrc16(intList.ToArray(), 2, (uint)(intList.Count - 2 - 1), this.mainForm.Crc16Table);
                        intList.Add((byte)((crc >> 8) & (0x0FFF)));
                        intList.Add((byte)((crc) & (0x0FFF)));

                        CommonUtils.WaitingSend(this.mainForm);
                        this.mainForm.IsSending = true;
                        this.mainForm.WriteToSerial(intList.ToArray(), 0, intList.Count, "TDX");

                        //等待收发数据流程执行完毕
                        CommonUtils.WaitingSend(this.mainForm);
                        if (this.mainForm.ReturnStatus == Const.Const.PRO.STATUS_RETURN_CODE_ERR)
                        {
                            for (int k = j + i; k < ParCount; k++)
                            {
                                if (this.backgroundWorker.CancellationPending)
                                {
                                    break;
                                }

                                if (this.GridDetail[5, k] is DataGridViewComboBoxCell)
                                {
                                    this.GridDetail[5, k] = new DataGridViewTextBoxCell();
                                }

                                this.GridDetail[5, k].Value = "NOT_ACTIVE";
                                this.GridDetail[5, k].Style.BackColor = Const.Const.BackColor.Error;
                                Application.DoEvents();
                            }

                            return;
                        }

                        this.GridDetail[5, j + i].Style.BackColor = Const.Const.BackColor.ReadOnly;
                        this.SetReadingValue(j + i);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtils.SetErrLog(ex, "E99999");
            }
        }

        /// <summary>
        /// Fills one row's Setting cell (5) from the newest value held in AllWaveData_List for the
        /// device address and the row's "group.par" key; a row whose key has no entry is left
        /// unchanged. Mode "2" readings are divided by the scale factor and formatted, other modes
        /// are converted to display text by NumberInvertor, and table parameters show the matching
        /// combo entry.
        /// </summary>
        private void SetReadingValue(int index)
        {
            string parno = CommonUtils.AddressConvertToParameteer(this.GetCellText(this.GridDetail[2, index].Value)).Split('.')[1];
            string groupno = this.GetCellText(this.GridDetail[22, index].Value);
            string scale = this.GetCellText(this.GridDetail[18, index].Value);
            string type = this.GetCellText(this.GridDetail[20, index].Value);
            string mode = this.GetCellText(this.GridDetail[19, index].Value);

            // Joins the group number from column 22 with the parameter part of column 2's
            // converted text, for example "3.12", the same key form button2_Click looks up.
            string keys = groupno + "." + parno;

            string strDataValue = string.Empty;
            string chanValue = string.Empty;
            double tempvalue = 0;

            string strix = this.mainForm.ModbusAddress;
            if (strix.Length == 0)
            {
                strix = Convert.ToString((byte)1);
            }

            // An empty inner dictionary is added for a new address so the lookups below do not
            // throw KeyNotFoundException.
            if (!AllWaveData_List.ContainsKey(strix))
            {
                AllWaveData_List.Add(strix, new Dictionary<string, List<double>>());
            }

            double Newvalue = 0;
            if (AllWaveData_List.Keys.Contains(strix) && AllWaveData_List[strix].Keys.Contains(keys))
            {
                // Text cells in both Setting and Load mean a parameter without a lookup table.
                if (this.GridDetail[5, index] is DataGridViewTextBoxCell && this.GridDetail[6, index] is DataGridViewTextBoxCell)
                {
                    // Last takes the newest stored reading; an empty list would make it throw
                    // InvalidOperationException.
                    Newvalue = AllWaveData_List[strix][keys].Last<double>();

                    // Check byte or word
                    if (mode == "2")
                    {
                        CommonUtils.GetScale(scale, ref tempvalue);
                        CommonUtils.ChangeDataType(type, ref Newvalue);
                        this.GridDetail[5, index].Value = CommonUtils.FormartValue(scale, (Newvalue / tempvalue).ToString());
                    }
                    else
                    {
                        strDataValue = Newvalue.ToString();
                        CommonUtils.NumberInvertor(ref strDataValue, mode, type);
                        this.GridDetail[5, index].Value = strDataValue;
                    }
                }
                else if (this.GridDetail[6, index] is DataGridViewComboBoxCell)
                {
                    // If the Setting cell is still a text cell, it is replaced by a combo cell
                    // whose items come from the Load cell's data source, shown without a drop-down
                    // button.
                    if (this.GridDetail[5, index] is DataGridViewTextBoxCell)
                    {
                        // change combobox
                        DataGridViewComboBoxCell dgvcc = new DataGridViewComboBoxCell();
                        DataTable dtP = ((DataGridViewComboBoxCell)this.GridDetail[6, index]).DataSource as DataTable;
                        dgvcc.DataSource = this.ComboBind(dtP, "value", "name");
                        dgvcc.ValueMember = "value";
                        dgvcc.DisplayMember = "name";
                        dgvcc.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        this.GridDetail.Rows[index].Cells[5] = dgvcc;
                    }

                    // int.Parse accepts the reading only if it prints without a fraction: 3 prints
                    // as "3" and parses, while 2.5 throws FormatException to the caller.
                    chanValue = int.Parse(AllWaveData_List[strix][keys].Last<double>().ToString()).ToString();
                    DataTable dtlist = ((DataGridViewComboBoxCell)this.GridDetail[5, index]).DataSource as DataTable;
                    // The value is assigned only when the list contains it, because a combo cell
                    // cannot show a value missing from its items; otherwise the cell keeps its old
                    // value.
                    if (dtlist != null && dtlist.Select("value='" + chanValue + "'").Length > 0)
                    {
                        this.GridDetail[5, index].Value = chanValue;
                    }
                }

                Application.DoEvents();
            }
        }

        /// <summary>
        /// Rebuilds the grid row by row from the query result, copying identifiers and names
        /// directly and converting stored numbers for display. Table parameters get combo cells in
        /// Setting and Load built from their lookup table. Other parameters have min, max, default
        /// and load run through NumberInvertor, formatted for the scale, and the Load cell prepared
        /// by GridMaxLenSetting for the mode and type.
        /// </summary>
        private void SetParGridData(DataTable dtparameter)
        {
            this.GridDetail.Rows.Clear();
            this.GridDetail.EndEdit();

            int rcount = dtparameter.Rows.Count;

            // Cursor WaitCursor
            this.UseWaitCursor = true;

            for (int i = 0; i < rcount; i++)
            {
                if (this.backgroundWorker.CancellationPending)
                {
                    return;
                }

                this.GridDetail.Rows.Add();
                DataGridViewRow dr = this.GridDetail.Rows[i];
                // Seq goes to hidden column 23 and No, the saved position, to column 1, which
                // btnDelete_Click uses to tell saved rows from inserted ones.
                dr.Cells[23].Value = dtparameter.Rows[i]["Seq"].ToString();
                dr.Cells[1].Value = dtparameter.Rows[i]["No"].ToString();
                // Column 3 shows the stored ParNo in group.par form, while column 2 keeps the
                // stored value that saving and device frames use.
                dr.Cells[3].Value = CommonUtils.AddressConvertToParameteer(dtparameter.Rows[i]["ParNo"].ToString());
                dr.Cells[2].Value = dtparameter.Rows[i]["ParNo"].ToString();
                dr.Cells[22].Value = dtparameter.Rows[i]["GroupNo"].ToString();
                dr.Cells[4].Value = dtparameter.Rows[i]["ParName"].ToString();
                dr.Cells[10].Value = dtparameter.Rows[i]["Unit"].ToString();
                dr.Cells[11].Value = dtparameter.Rows[i]["unit_n"].ToString();

                string pMode = dtparameter.Rows[i]["mode"].ToString();
                string pType = dtparameter.Rows[i]["type"].ToString();

                // 是否是列表
                if (Convert.ToBoolean(dtparameter.Rows[i]["istable"].ToString()))
                {
                    // For table parameters the Default column shows "[value] name", such as "[2]
                    // Medium" for a Default_v of 2 named Medium; column 14 keeps the bare value.
                    dr.Cells[15].Value = "[" + dtparameter.Rows[i]["Default_v"].ToString() + "] " +
                                                  dtparameter.Rows[i]["Default_n"].ToString();
                    dr.Cells[14].Value = dtparameter.Rows[i]["Default_v"].ToString();
                    string tableno = dtparameter.Rows[i]["table_no"].ToString();
                    // The lookup rows for this parameter's table_no are fetched once, and
                    // ComboBind is called once per combo cell so each cell gets its own list
                    // table.
                    DataTable dtTable = DBUtils.GetTableList(this.DataBaseConnecteString, tableno);

                    DataGridViewComboBoxCell dgvcc = new DataGridViewComboBoxCell();
                    dgvcc.DataSource = this.ComboBind(dtTable, "item_no", "name");
                    // ComboBind names its output columns value and name, so these member names
                    // refer to its output, not to item_no.
                    dgvcc.ValueMember = "value";
                    dgvcc.DisplayMember = "name";

                    // The saved Load is preselected only when it is non-empty and appears in the
                    // lookup table; the filter "item_no =" + Load needs Load to be numeric text.
                    if (dtparameter.Rows[i]["Load"].ToString() != string.Empty && dtTable.Select("item_no =" + dtparameter.Rows[i]["Load"].ToString()).Length > 0)
                    {
                        dgvcc.Value = dtparameter.Rows[i]["Load"].ToString();
                    }

                    this.GridDetail.Rows[i].Cells[6] = dgvcc;

                    dgvcc = new DataGridViewComboBoxCell();
                    dgvcc.DataSource = this.ComboBind(dtTable, "item_no", "name");
                    dgvcc.ValueMember = "value";
                    dgvcc.DisplayMember = "name";
                    // Setting shows the device reading, so its combo has no drop-down button; Load
                    // stays an editable combo.
                    dgvcc.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

                    this.GridDetail.Rows[i].Cells[5] = dgvcc;

                    // Column 21 keeps the Load text as loaded, alongside the editable column 6.
                    dr.Cells[21].Value = dtparameter.Rows[i]["Load"].ToString();
                }
                else
                {
                    pMode = dtparameter.Rows[i]["Mode"].ToString();
                    pType = dtparameter.Rows[i]["Type"].ToString();
                    pType = dtparameter.Rows[i]["Type"].ToString();

                    // Min, max, default and load are stored raw and converted for display by
                    // NumberInvertor with this row's mode and type codes, then formatted for the
                    // scale code.
                    string val = dtparameter.Rows[i]["Min_v"].ToString();
                    CommonUtils.NumberInvertor(ref val, pMode, pType);
                    dr.Cells[12].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), val);

                    val = dtparameter.Rows[i]["Max_v"].ToString();
                    CommonUtils.NumberInvertor(ref val, pMode, pType);
                    dr.Cells[13].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), val);

                    val = dtparameter.Rows[i]["Default_v"].ToString();
                    CommonUtils.NumberInvertor(ref val, pMode, pType);

                    // An empty default becomes "0" so the double.Parse below has a number to read.
                    if (val.Length == 0)
                    {
                        val = "0";
                    }

                    // Mode "2" defaults are divided by the scale factor; with a factor of 10, a
                    // stored 1500 shows as 150 before formatting.
                    if (pMode == "2")
                    {
                        string scale = dtparameter.Rows[i]["scale"].ToString();
                        double iscale = 1;
                        CommonUtils.GetScale(scale, ref iscale);

                        dr.Cells[15].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), (double.Parse(val) / iscale).ToString());
                    }
                    else
                    {
                        dr.Cells[15].Value = val;
                    }

                    val = dtparameter.Rows[i]["Load"].ToString();
                    CommonUtils.NumberInvertor(ref val, pMode, pType);
                    dr.Cells[6].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), val);
                    dr.Cells[21].Value = CommonUtils.FormartValue(dtparameter.Rows[i]["scale"].ToString(), val);

                    CommonUtils.GridMaxLenSetting(dr.Cells[6], pMode, pType);
                }

                // The hidden code columns (16 table flag, 17 table, 18 scale, 19 mode, 20 type)
                // are what validation, key filtering, reads and writes consult; columns 7 to 9
                // only show names.
                dr.Cells[16].Value = Convert.ToBoolean(dtparameter.Rows[i]["istable"].ToString());
                dr.Cells[17].Value = dtparameter.Rows[i]["table_no"].ToString();
                dr.Cells[18].Value = dtparameter.Rows[i]["scale"].ToString();
                dr.Cells[9].Value = dtparameter.Rows[i]["scale_n"].ToString();

                dr.Cells[20].Value = dtparameter.Rows[i]["type"].ToString();
                dr.Cells[8].Value = dtparameter.Rows[i]["type_n"].ToString();

                dr.Cells[19].Value = dtparameter.Rows[i]["mode"].ToString();
                dr.Cells[7].Value = dtparameter.Rows[i]["mode_n"].ToString();
            }

            this.UseWaitCursor = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread, and GetParameterValue reads and writes GridDetail cells
        /// from there.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.GetParameterValue(this.dtparameter);
        }

        /// <summary>
        /// Maps a null cell value to an empty string so callers can test Length directly; other
        /// values use ToString, which turns DBNull into an empty string too.
        /// </summary>
        private string GetCellText(object _obj)
        {
            if (_obj == null)
            {
                return string.Empty;
            }

            return _obj.ToString();
        }

        /// <summary>
        /// Copies a lookup table into a two-column table of value and display name, with the name
        /// prefixed by its value in brackets: item 3 named Fast becomes value "3", name "[3] Fast".
        /// Both columns hold strings, so values assigned to these combos must be strings as well.
        /// </summary>
        private DataTable ComboBind(DataTable _dtSource, string value, string name)
        {
            DataTable dtCombo = new DataTable();
            dtCombo.Columns.Add("value");
            dtCombo.Columns.Add("name");
            DataRow dr = null;
            for (int i = 0; i < _dtSource.Rows.Count; i++)
            {
                dr = dtCombo.NewRow();
                dr["value"] = _dtSource.Rows[i][value].ToString();
                dr["name"] = "[" + _dtSource.Rows[i][value].ToString() + "] " + _dtSource.Rows[i][name].ToString();
                dtCombo.Rows.Add(dr);
            }

            return dtCombo;
        }

        /// <summary>
        /// The node's Name is the FolderNo key set in SetAppGroup. It becomes the folder used by
        /// later saves, and the grid reloads for it, replacing any unsaved grid edits.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.currentFolderNo = e.Node.Name;
            this.GetResourcePar(" where z.AppType = " + this.appType + " and z.FolderNo =" + this.currentFolderNo);
        }

        /// <summary>
        /// Shared by btnUp and btnDown. It inserts an empty row above (Up) or below (Down) the
        /// current row, marks it "I" and starts editing its Par cell. In an empty grid either
        /// button adds the first row instead.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            MyButton curBtn = sender as MyButton;
            if (this.GridDetail.Rows.Count == 0)
            {
                this.GridDetail.Rows.Add();
                this.GridDetail.CurrentCell = this.GridDetail[3, 0];
                this.GridDetail[0, this.GridDetail.CurrentCell.RowIndex].Value = "I";
                this.GridDetail.BeginEdit(true);
                return;
            }

            // Requires a current cell; with rows present but none current, CurrentCell is null and
            // this line throws.
            int index = this.GridDetail.CurrentCell.RowIndex;
            // The two buttons are told apart by control name, because both are wired to this
            // handler in InitializeComponent.
            if (curBtn.Name == this.btnUp.Name)
            {
                this.GridDetail.Rows.Insert(index, 1);
                this.GridDetail.CurrentCell = this.GridDetail[3, index];
            }
            else if (curBtn.Name == this.btnDown.Name)
            {
                this.GridDetail.Rows.Insert(index + 1, 1);
                this.GridDetail.CurrentCell = this.GridDetail[3, index + 1];
            }

            this.GridDetail[0, this.GridDetail.CurrentCell.RowIndex].Value = "I";
            this.GridDetail.BeginEdit(true);
        }

        /// <summary>
        /// Toggles a delete mark on the current row instead of removing it, so the row is dropped
        /// only by the next save. Pressing again restores "I" for a row without a No (never saved)
        /// or "U" for a saved row, so a loaded row goes "" to "D" to "U".
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.GridDetail.RowCount == 0)
            {
                return;
            }

            int index = this.GridDetail.CurrentCell.RowIndex;
            if (this.GetCellText(this.GridDetail.Rows[index].Cells[0].Value) == "D")
            {
                if (this.GetCellText(this.GridDetail.Rows[index].Cells[1].Value).Length == 0)
                {
                    this.GridDetail.Rows[index].Cells[0].Value = "I";
                    return;
                }

                this.GridDetail.Rows[index].Cells[0].Value = "U";
                return;
            }

            this.GridDetail.Rows[index].Cells[0].Value = "D";
        }

        /// <summary>
        /// Replaces the current folder's assignment list with the grid's rows and writes each row's
        /// Load to ResourceMaster in one transaction, then reloads. All loaded dtparameter rows are
        /// marked deleted and one new row is added per grid row that has a Par and is not marked D,
        /// so the stored list is replaced rather than patched.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.GridDetail.RowCount == 0)
                {
                    return;
                }

                DataRow dr = null;
                int no = 0;

                for (int i = 0; i < this.dtparameter.Rows.Count; i++)
                {
                    // Delete on a row loaded from the database only marks it Deleted, so the row
                    // count and indexes stay stable during this loop.
                    this.dtparameter.Rows[i].Delete();
                }

                string value = string.Empty;
                string numberType = string.Empty;
                string scale = string.Empty;

                for (int i = 0; i < this.GridDetail.RowCount; i++)
                {
                    if (this.GetCellText(this.GridDetail[3, i].Value).Length == 0 || this.GetCellText(this.GridDetail[0, i].Value) == "D")
                    {
                        continue;
                    }

                    dr = this.dtparameter.NewRow();
                    dr["AppType"] = this.appType;
                    dr["FolderNo"] = this.currentFolderNo;
                    // No is renumbered from 0 in grid order, skipping rows without a Par and rows
                    // marked D; for grid rows A, B (marked D) and C, A is saved as 0 and C as 1.
                    dr["No"] = no;
                    dr["GroupNo"] = this.GetCellText(this.GridDetail[22, i].Value);
                    dr["ParNo"] = this.GetCellText(this.GridDetail[2, i].Value);
                    this.dtparameter.Rows.Add(dr);
                    no++;
                }

                CommonUtils.FilerDataTable(ref this.dtparameter);

                //获取新插入的行
                // 新插入的行
                if (this.dtparameter.GetChanges() != null)
                {
                    // The assignment update and the Load updates share this transaction and are
                    // committed together at the end.
                    OleDbConnection Conn = new HiConnection().GetConnection(this.DataBaseConnecteString);
                    HIOleDBAdapter Hi_adapter = new HIOleDBAdapter(Conn);

                    Conn.Open();
                    OleDbTransaction transaction = Conn.BeginTransaction();

                    try
                    {
                        int maxret = Hi_adapter.UpdateApplicationMaster(this.dtparameter.GetChanges(), transaction);
                        // A zero result returns without committing; the finally block still closes
                        // the connection, and the grid is not reloaded.
                        if (maxret == 0)
                        {
                            return;
                        }

                        string upSql = "update ResourceMaster set Load = {0} where GroupNo = {1} and ParNo = {2}";

                        for (int i = 0; i < this.GridDetail.RowCount; i++)
                        {
                            if (this.GetCellText(this.GridDetail[3, i].Value).Length == 0)
                            {
                                continue;
                            }

                            // Load text comes from column 6 and is converted by NumberConvertor
                            // with the mode (19) and type (20) codes; an empty Load is saved as 0.
                            value = this.GetCellText(this.GridDetail[6, i].Value);
                            numberType = this.GetCellText(this.GridDetail[19, i].Value);
                            scale = this.GetCellText(this.GridDetail[20, i].Value);
                            if (value.Length == 0)
                            {
                                value = "0";
                            }

                            CommonUtils.NumberConvertor(ref value, numberType, scale);
                            double loadValue;
                            // The converted value is formatted straight into the SQL text, so it
                            // must parse as a number; the FormatException thrown otherwise reaches
                            // the catch, which rolls back.
                            if (!double.TryParse(value, out loadValue))
                            {
                                throw new FormatException();
                            }

                            // Only rows with an empty Par are skipped in this pass, and the group
                            // and ParNo come from hidden columns 22 and 2.
                            Hi_adapter.UpdateSql(string.Format(upSql, value, this.GetCellText(this.GridDetail[22, i].Value), this.GetCellText(this.GridDetail[2, i].Value)), transaction);
                            if (maxret == 0)
                            {
                                this.dtparameter.RejectChanges();
                                MessageBoxUtils.ShowErrMsg("E00005");
                                transaction.Rollback();
                                return;
                            }
                        }

                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // RejectChanges restores the Deleted rows and drops the added ones, so
                        // dtparameter again matches what was loaded.
                        this.dtparameter.RejectChanges();
                        MessageBoxUtils.ShowErrMsg("E00005");
                        transaction.Rollback();
                        LogUtils.SetErrLog(ex);
                        return;
                    }
                    finally
                    {
                        if (Conn != null)
                        {
                            Conn.Close();
                        }
                    }
                }

                // Runs whether or not anything was saved; the reload then rebuilds dtparameter and
                // the grid from the database.
                this.dtparameter.AcceptChanges();
                this.GetResourcePar(" where z.AppType = " + this.appType + " and z.FolderNo =" + this.currentFolderNo);
            }
            catch (Exception ex)
            {
                // Catches failures outside the transaction block, such as while building the new
                // rows, and restores the table the same way.
                this.dtparameter.RejectChanges();
                MessageBoxUtils.ShowErrMsg("E00005");
                LogUtils.SetErrLog(ex);
            }
        }

        /// <summary>
        /// Starts another background read of all rows. The worker must be idle, since
        /// RunWorkerAsync throws InvalidOperationException on a busy worker and IsBusy is not
        /// checked here.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            this.backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Handles btnWrite. It sends the Load value of every marked row in write frames, pauses,
        /// requests the same rows back in read frames, and shows the returned values in the Setting
        /// column, clearing a row's mark once a reading for it is found. Rows are sorted by type
        /// code into three lists, and ProcessByteList sends one frame per non-empty list.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            List<byte> intList = new List<byte>();
            intList.Add(0x10);
            intList.Add(0x02);
            intList.Add(0x40);
            intList.Add(0x24);

            // daddress0
            string paraNo = string.Empty;
            // daddress1
            string groupNo = string.Empty;
            // 数值
            string value = string.Empty;
            string numberType = string.Empty;
            // type
            string scale = string.Empty;
            string pscale = string.Empty;
            string pnumberType = string.Empty;

            List<byte> ByteList = new List<byte>();
            List<byte> intList1 = new List<byte>();
            List<byte> longList = new List<byte>();
            double tempScale = 1;

            for (int i = 0; i < this.GridDetail.RowCount; i++)
            {
                // Only rows with a mark in column 0 (I, U or D) are written; unmarked rows are
                // skipped.
                if (this.GetCellText(this.GridDetail[0, i].Value).Length <= 0)
                {
                    continue;
                }

                // paraNo is the part after the dot of column 2's converted text and groupNo comes
                // from column 22. numberType and scale are both read from column 20 (type), pscale
                // from 18 and pnumberType, the mode, from 19.
                paraNo = CommonUtils.AddressConvertToParameteer(this.GetCellText(this.GridDetail[2, i].Value)).Split('.')[1];
                groupNo = this.GetCellText(this.GridDetail[22, i].Value);
                value = this.GetCellText(this.GridDetail[6, i].Value);
                numberType = this.GetCellText(this.GridDetail[20, i].Value);
                scale = this.GetCellText(this.GridDetail[20, i].Value);
                pscale = this.GetCellText(this.GridDetail[18, i].Value);
                pnumberType = this.GetCellText(this.GridDetail[19, i].Value);
                CommonUtils.GetScale(pscale, ref tempScale);

                // Type 0, 1 or empty carries two value bytes, so each entry is group, parameter,
                // high byte, low byte. With mode "2" the typed value is multiplied by the scale
                // factor: 30.0 with a factor of 10 gives 300, so group 1, parameter 5 becomes 01
                // 05 01 2C.
                if (numberType == "0" || numberType == "1" || numberType.Length == 0)
                {
                    ByteList.Add(Convert.ToByte(int.Parse(groupNo)));
                    ByteList.Add(Convert.ToByte(int.Parse(paraNo)));
                    ushort temp = 0;
                    if (value.Length == 0)
                    {
                        temp = 0;
                    }
                    else if (pnumberType == "2")
                    {
                        temp = (ushort)(double.Parse(value) * tempScale);
                    }
                    else
                    {
                        CommonUtils.NumberConvertor(ref value, pnumberType, scale);
                        temp = (ushort)double.Parse(value);
                    }

                    // Masking and then casting to byte keeps the low eight bits of each shifted
                    // value.
                    ByteList.Add((byte)((temp >> 8) & (0x0FFF)));
                    ByteList.Add((byte)((temp) & (0x0FFF)));
                }
                else if (numberType == "2" || numberType == "3")
                {
                    // Type 2 or 3 carries four value bytes, most significant first, so each entry
                    // takes six bytes.
                    intList1.Add(Convert.ToByte(int.Parse(groupNo)));
                    intList1.Add(Convert.ToByte(int.Parse(paraNo)));

                    uint temp = 0;
                    if (value.Length == 0)
                    {
                        temp = 0;
                    }
                    else if (pnumberType == "2")
                    {
                        temp = (uint)(double.Parse(value) * tempScale);
                    }
                    else
                    {
                        CommonUtils.NumberConvertor(ref value, pnumberType, scale);
                        temp = (uint)double.Parse(value);
                    }

                    intList1.Add((byte)((temp >> 24) & (0x0FFFFFFF)));
                    intList1.Add((byte)((temp >> 16) & (0x0FFFFFFF)));
                    intList1.Add((byte)((temp >> 8) & (0x0FFF)));
                    intList1.Add((byte)((temp) & (0x0FFF)));
                }
                else if (numberType == "4")
                {
                    // Type 4 carries one value byte, three bytes per entry. Convert.ToByte rounds
                    // and throws OverflowException outside 0 to 255, whereas the other path casts.
                    // Rows with any other type code are not written.
                    longList.Add(Convert.ToByte(int.Parse(groupNo)));
                    longList.Add(Convert.ToByte(int.Parse(paraNo)));

                    byte temp = 0;

                    if (value.Length == 0)
                    {
                        temp = 0;
                    }
                    else if (pnumberType == "2")
                    {
                        temp = Convert.ToByte(double.Parse(value) * tempScale);
                    }
                    else
                    {
                        CommonUtils.NumberConvertor(ref value, pnumberType, scale);
                        temp = (byte)double.Parse(value);
                    }

                    longList.Add(temp);
                }
            }

            // The lists reach ProcessByteList by position, not by name: the three-byte type 4 list
            // fills its byteList parameter (count bytes/3, tag 0x30), the four-byte list fills
            // intList (bytes/4, tag 0x31) and the six-byte list fills longList (bytes/6, tag
            // 0x32).
            this.ProcessByteList(intList, longList, ByteList, intList1, false);
            // Blocks the UI thread for 500 ms between the write frames, which are sent without
            // WaitingSend, and the read pass.
            Thread.Sleep(500);
            intList = new List<byte>();

            // The read pass uses the 80 24 prefix that GetParameterValue's request also uses, and
            // each entry is just the group and parameter bytes.
            intList.Add(0x10);
            intList.Add(0x02);
            intList.Add(0x80);
            intList.Add(0x24);

            longList = new List<byte>();
            ByteList = new List<byte>();
            intList1 = new List<byte>();

            // 0x80 0x24
            for (int i = 0; i < this.GridDetail.RowCount; i++)
            {
                if (this.GetCellText(this.GridDetail[0, i].Value).Length <= 0)
                {
                    continue;
                }

                paraNo = CommonUtils.AddressConvertToParameteer(this.GetCellText(this.GridDetail[2, i].Value)).Split('.')[1];
                groupNo = this.GetCellText(this.GridDetail[22, i].Value);
                numberType = this.GetCellText(this.GridDetail[20, i].Value);

                if (numberType == "0" || numberType == "1" || numberType.Length == 0)
                {
                    ByteList.Add(Convert.ToByte(int.Parse(groupNo)));
                    ByteList.Add(Convert.ToByte(int.Parse(paraNo)));
                }
                else if (numberType == "2" || numberType == "3")
                {
                    intList1.Add(Convert.ToByte(int.Parse(groupNo)));
                    intList1.Add(Convert.ToByte(int.Parse(paraNo)));
                }
                else if (numberType == "4" || numberType == "4")
                {
                    longList.Add(Convert.ToByte(int.Parse(groupNo)));
                    longList.Add(Convert.ToByte(int.Parse(paraNo)));
                }
                else
                {
                    // Rows with an unknown type code are requested through the same list as types
                    // 0 and 1.
                    ByteList.Add(Convert.ToByte(int.Parse(groupNo)));
                    ByteList.Add(Convert.ToByte(int.Parse(paraNo)));
                }
            }

            // In read mode every count is bytes/2, and WaitingSend runs before each frame as well
            // as after the last one, on the next line.
            this.ProcessByteList(intList, longList, ByteList, intList1, true);
            CommonUtils.WaitingSend(this.mainForm);
            double tempvalue = 0;
            string strDataValue = string.Empty;
            string strix = this.mainForm.ModbusAddress;
            if (strix.Length == 0)
            {
                strix = Convert.ToString((byte)1);
            }

            if (!AllWaveData_List.ContainsKey(strix))
            {
                AllWaveData_List.Add(strix, new Dictionary<string, List<double>>());
            }

            // Readings come from AllWaveData_List as in SetReadingValue; a row whose key is
            // missing keeps its mark, so the next press writes it again.
            for (int k = 0; k < this.GridDetail.RowCount; k++)
            {
                if (this.GetCellText(this.GridDetail[0, k].Value).Length <= 0)
                {
                    continue;
                }

                paraNo = CommonUtils.AddressConvertToParameteer(this.GetCellText(this.GridDetail[2, k].Value)).Split('.')[1];
                groupNo = this.GetCellText(this.GridDetail[22, k].Value);
                pscale = this.GetCellText(this.GridDetail[18, k].Value);
                pnumberType = this.GetCellText(this.GridDetail[19, k].Value);

                value = groupNo + "." + paraNo;
                if (AllWaveData_List.Keys.Contains(strix) && AllWaveData_List[strix].Keys.Contains(value))
                {
                    if (this.GridDetail[5, k] is DataGridViewTextBoxCell)
                    {
                        tempvalue = AllWaveData_List[strix][value].Last<double>();

                        // numberType holds the type code and pnumberType the mode, in the same
                        // mode/type roles SetReadingValue uses.
                        if (pnumberType == "2")
                        {
                            CommonUtils.GetScale(pscale, ref tempScale);
                            CommonUtils.ChangeDataType(numberType, ref tempvalue);
                            this.GridDetail[5, k].Value = CommonUtils.FormartValue(pscale, (tempvalue / tempScale).ToString());
                        }
                        else
                        {
                            strDataValue = tempvalue.ToString();
                            CommonUtils.NumberInvertor(ref strDataValue, pnumberType, numberType);
                            this.GridDetail[5, k].Value = strDataValue;
                        }
                    }
                    else
                    {
                        // Combo cells get the reading as whole-number text, which int.Parse
                        // accepts only when the double prints without a fraction.
                        this.GridDetail[5, k].Value = int.Parse(AllWaveData_List[strix][value].Last<double>().ToString()).ToString();
                    }

                    // Clearing the mark leaves the row out of the next write unless it is edited
                    // again.
                    this.GridDetail[0, k].Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Completes a four-byte prefix in sendingList with 10 03 and sends one frame per non-empty
        /// list. Each frame has the count byte at index 4, the tag at index 5 (0x30, 0x31 or 0x32
        /// for the three lists), the entries from index 6, the optional address inserted at index
        /// 2, and the CRC. Returns false without sending when all three lists are empty.
        /// </summary>
        private bool ProcessByteList(List<byte> sendingList, List<byte> byteList, List<byte> intList, List<byte> longList, bool isRead)
        {
            if (byteList.Count == 0
                && intList.Count == 0
                && longList.Count == 0)
            {
                return false;
            }

            sendingList.Add(0x10);
            sendingList.Add(0x03);
            // header is copied after 10 03 is appended, so later frames restart from prefix plus
            // trailer.
            List<byte> header = new List<byte>(sendingList);

            uint _num = 2;
            string _modbusAddress = this.mainForm.ModbusAddress;
            if (_modbusAddress.Length == 0)
            {
                _modbusAddress = Convert.ToString((byte)1);
            }

            if (this.mainForm.BLN_RSSelect)
            {
                _num = 3;
            }

            // The first frame is built in sendingList itself; the two later frames clear it and
            // start again from header.
            if (byteList.Count > 0)
            {
                if (!isRead)
                {
                    // The count byte is the number of entries: two write entries of three bytes
                    // give 6/3 = 2, and two read entries of two bytes give 4/2 = 2. More than 255
                    // entries makes Convert.ToByte throw OverflowException.
                    sendingList.Insert(4, Convert.ToByte(byteList.Count / 3));
                }
                else
                {
                    sendingList.Insert(4, Convert.ToByte(byteList.Count / 2));
                }

                sendingList.Insert(5, (byte)0x30);
                // InsertRange at 6 puts the entries between the tag and the 10 03 trailer: prefix
                // 10 02 40 24 with one entry 01 05 07 gives 10 02 40 24 01 30 01 05 07 10 03
                // before the address and CRC.
                sendingList.InsertRange(6, byteList);

                if (this.mainForm.BLN_RSSelect)
                {
                    sendingList.Insert(2, Convert.ToByte(_modbusAddress));
                }

                // Only reads wait for the previous exchange and set IsSending; write frames go out
                // back to back.
                if (isRead)
                {
                    CommonUtils.WaitingSend(this.mainForm);
                    this.mainForm.IsSending = true;
                }

                // Same CRC arguments and high-byte-first append as in GetParameterValue, with _num
                // 3 when the address byte is present.
                ushort crc = CommonUtils.CalculateCrc16(sendingList.ToArray(), _num, (uint)(sendingList.Count - 2 - 1), this.mainForm.Crc16Table);
                sendingList.Add((byte)((crc >> 8) & (0x0FFF)));
                sendingList.Add((byte)((crc) & (0x0FFF)));
                this.mainForm.WriteToSerial(sendingList.ToArray(), 0, sendingList.Count, "TDX");
            }

            if (intList.Count > 0)
            {
                sendingList.Clear();
                sendingList.AddRange(header);
                if (!isRead)
                {
                    sendingList.Insert(4, Convert.ToByte(intList.Count / 4));
                }
                else
                {
                    sendingList.Insert(4, Convert.ToByte(intList.Count / 2));
                }

                sendingList.Insert(5, (byte)0x31);
                sendingList.InsertRange(6, intList);

                if (this.mainForm.BLN_RSSelect)
                {
                    sendingList.Insert(2, Convert.ToByte(_modbusAddress));
                }

                if (isRead)
                {
                    CommonUtils.WaitingSend(this.mainForm);
                    this.mainForm.IsSending = true;
                }

                ushort crc = CommonUtils.CalculateCrc16(sendingList.ToArray(), _num, (uint)(sendingList.Count - 2 - 1), this.mainForm.Crc16Table);
                sendingList.Add((byte)((crc >> 8) & (0x0FFF)));
                sendingList.Add((byte)((crc) & (0x0FFF)));
                this.mainForm.WriteToSerial(sendingList.ToArray(), 0, sendingList.Count, "TDX");
            }

            if (longList.Count > 0)
            {
                sendingList.Clear();
                sendingList.AddRange(header);
                if (!isRead)
                {
                    sendingList.Insert(4, Convert.ToByte(longList.Count / 6));
                }
                else
                {
                    sendingList.Insert(4, Convert.ToByte(longList.Count / 2));
                }

                sendingList.Insert(5, (byte)0x32);
                sendingList.InsertRange(6, longList);

                if (this.mainForm.BLN_RSSelect)
                {
                    sendingList.Insert(2, Convert.ToByte(_modbusAddress));
                }

                if (isRead)
                {
                    CommonUtils.WaitingSend(this.mainForm);
                    this.mainForm.IsSending = true;
                }

                ushort crc = CommonUtils.CalculateCrc16(sendingList.ToArray(), _num, (uint)(sendingList.Count - 2 - 1), this.mainForm.Crc16Table);
                sendingList.Add((byte)((crc >> 8) & (0x0FFF)));
                sendingList.Add((byte)((crc) & (0x0FFF)));
                this.mainForm.WriteToSerial(sendingList.ToArray(), 0, sendingList.Count, "TDX");
            }
            // True means at least one frame was written; button2_Click ignores the result in both
            // of its calls.
            return true;
        }

        /// <summary>
        /// Sends one fixed frame, 10 02 [address] 40 24 68 00 00 01 10 03 plus CRC, with the same
        /// 40 24 prefix as the write pass of button2_Click. The address is appended while building
        /// rather than inserted afterwards, with the same byte order, and no wait is done for an
        /// earlier exchange.
        /// </summary>
        private void btnStore_Click(object sender, EventArgs e)
        {
            List<byte> ganList = new List<byte>();
            ganList.Add(0x10);
            ganList.Add(0x02);
            uint _num = 2;

            if (this.mainForm.BLN_RSSelect)
            {
                string _modbusAddress = this.mainForm.ModbusAddress;

                if (_modbusAddress.Length == 0)
                {
                    _modbusAddress = Convert.ToString((byte)1);
                }

                ganList.Add(Convert.ToByte(_modbusAddress));
                _num = 3;
            }

            ganList.Add(0x40);
            ganList.Add(0x24);
            ganList.Add(0x68);
            ganList.Add(0x00);
            ganList.Add(0x00);
            ganList.Add(0x01);
            ganList.Add(0x10);
            ganList.Add(0x03);

            // _num is 3 when the address byte sits at index 2, as in the other frame builders.
            ushort crc = CommonUtils.CalculateCrc16(ganList.ToArray(), _num, (uint)(ganList.Count - 2 - 1), this.mainForm.Crc16Table);
            ganList.Add((byte)((crc >> 8) & (0x0FFF)));
            ganList.Add((byte)((crc) & (0x0FFF)));

            this.mainForm.WriteToSerial(ganList.ToArray(), 0, ganList.Count, "TDX");
        }

        private void GridDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.GridDetail.CurrentCell.ColumnIndex == 6 || this.GridDetail.CurrentCell.ColumnIndex == 3)
            {
                if (this.GetCellText(this.GridDetail.Rows[e.RowIndex].Cells[0].Value).Length == 0)
                {
                    this.GridDetail.Rows[e.RowIndex].Cells[0].Value = "U";
                }
            }
        }

        /// <summary>
        /// Checks and completes a cell edit in two cases. A Load edit in a text cell must lie
        /// within the row's Min and Max and, for mode "2", become whole when multiplied by the
        /// scale factor; a failure colours the cell, shows a message and cancels. A Par edit, or a
        /// call with e null from the double-click, is parsed as group.par, looked up in
        /// ResourceMaster and used to fill the rest of the row.
        /// </summary>
        private void GridDetail_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // 验证数值是否合法
            // If ParLoad's documentType is dataGridViewComboEditingControl
            // else is dataGridViewTextBoxEditingControl
            int nrowIndex = 0;
            int nColumnIndex = 0;

            // 验证数据
            if (e == null)
            {
                // With no event args, the current row's Par cell is the one checked; the
                // double-click handler writes that cell first.
                nrowIndex = this.GridDetail.CurrentCell.RowIndex;
                nColumnIndex = 3;
            }
            else
            {
                nrowIndex = e.RowIndex;
                nColumnIndex = e.ColumnIndex;
            }

            // The Load branch is chosen by the current cell's column and editor type, so combo-box
            // Load cells of table parameters are not range-checked.
            if (e != null && this.GridDetail.CurrentCell.ColumnIndex == 6 && this.GridDetail.CurrentCell.EditType == typeof(DataGridViewTextBoxEditingControl))
            {
                string textval = this.GetCellText(e.FormattedValue);
                string minLength = this.GetCellText(this.GridDetail[12, nrowIndex].Value);
                string maxLength = this.GetCellText(this.GridDetail[13, nrowIndex].Value);
                string outputtype = this.GetCellText(this.GridDetail[20, nrowIndex].Value);
                string numberType = this.GetCellText(this.GridDetail[19, nrowIndex].Value);

                // 如果为No输入状态
                if (textval.Length == 0)
                {
                    // An empty Load is accepted; btnSave_Click later saves it as 0.
                    return;
                }

                double scale = 1;
                string scaleT = this.GetCellText(this.GridDetail[18, nrowIndex].Value);
                CommonUtils.GetScale(scaleT, ref scale);

                if (numberType == "2")
                {
                    // Mode "2" values must scale to a whole number: with a factor of 10, 1.2 gives
                    // 12 and passes, while 1.25 gives 12.5 and is rejected. Text that is not a
                    // number makes Convert.ToDecimal throw.
                    decimal tval = Convert.ToDecimal(textval) * (decimal)scale;
                    if (tval != (long)tval)
                    {
                        this.GridDetail.CurrentCell.Style.BackColor = Const.Const.BackColor.Error;
                        MessageBoxUtils.ShowErrMsg("UE10014", new string[] { "Min", "Scale" });
                        this.GridDetail.CurrentCell.Style.BackColor = Const.Const.BackColor.Current;
                        e.Cancel = true;
                        this.GridDetail.Focus();
                        return;
                    }
                }

                // Both switch branches apply the same inclusive check against the Min and Max
                // display values, so with Min 0 and Max 10, 5 passes and 11 fails.
                switch (outputtype)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                        // 判断数据是否在范围之内
                        if (double.Parse(minLength) > double.Parse(textval) || double.Parse(maxLength) < double.Parse(textval))
                        {
                            this.GridDetail.CurrentCell.Style.BackColor = Const.Const.BackColor.Error;
                            MessageBoxUtils.ShowErrMsg("UE10008");
                            this.GridDetail.CurrentCell.Style.BackColor = Const.Const.BackColor.Current;
                            e.Cancel = true;
                            this.GridDetail.Focus();
                            return;
                        }

                        break;
                    default:
                        if (double.Parse(minLength) > double.Parse(textval) || double.Parse(maxLength) < double.Parse(textval))
                        {
                            this.GridDetail.CurrentCell.Style.BackColor = Const.Const.BackColor.Error;
                            MessageBoxUtils.ShowErrMsg("UE10008");
                            this.GridDetail.CurrentCell.Style.BackColor = Const.Const.BackColor.Current;
                            e.Cancel = true;
                            this.GridDetail.Focus();
                            return;
                        }

                        break;
                }
            }
            else if (nColumnIndex == 3)
            {
                bool isWrongFormat = false;
                string val = string.Empty;
                if (e == null)
                {
                    val = this.GetCellText(this.GridDetail[3, nrowIndex].Value);
                }
                else
                {
                    val = this.GetCellText(e.FormattedValue);
                }

                if (val.Length == 0)
                {
                    // Clearing the Par clears the row's identifying and descriptive cells, and
                    // btnSave_Click then skips the row because its Par is empty.
                    this.GridDetail[1, nrowIndex].Value = string.Empty;
                    this.GridDetail[3, nrowIndex].Value = string.Empty;
                    this.GridDetail[4, nrowIndex].Value = string.Empty;
                    this.GridDetail[2, nrowIndex].Value = string.Empty;
                    this.GridDetail[22, nrowIndex].Value = string.Empty;
                    this.GridDetail[5, nrowIndex].Value = string.Empty;
                    this.GridDetail[6, nrowIndex].Value = string.Empty;
                    this.GridDetail[7, nrowIndex].Value = string.Empty;
                    this.GridDetail[19, nrowIndex].Value = string.Empty;
                    this.GridDetail[8, nrowIndex].Value = string.Empty;
                    this.GridDetail[20, nrowIndex].Value = string.Empty;
                    this.GridDetail[18, nrowIndex].Value = string.Empty;
                    this.GridDetail[9, nrowIndex].Value = string.Empty;
                    this.GridDetail[11, nrowIndex].Value = string.Empty;
                    this.GridDetail[10, nrowIndex].Value = string.Empty;
                    this.GridDetail[12, nrowIndex].Value = string.Empty;
                    this.GridDetail[13, nrowIndex].Value = string.Empty;
                    this.GridDetail[15, nrowIndex].Value = string.Empty;
                    return;
                }

                int groupPart;
                int parPart;
                // The text must be two non-empty integer parts around a single dot, such as
                // "3.12"; "3", "3.", ".12", "3.1.2" and "a.12" are all rejected.
                if (val.IndexOf(".") == -1)
                {
                    isWrongFormat = true;
                }
                else
                {
                    string[] tmpval = val.Split('.');
                    if (tmpval.Length != 2)
                    {
                        isWrongFormat = true;
                    }
                    else if (tmpval[0].Length == 0 || tmpval[1].Length == 0)
                    {
                        isWrongFormat = true;
                    }
                    else if (!int.TryParse(tmpval[0], out groupPart) || !int.TryParse(tmpval[1], out parPart))
                    {
                        isWrongFormat = true;
                    }
                }

                if (isWrongFormat)
                {
                    MessageBoxUtils.ShowErrMsg("E00006", new string[] { "xxx.xx" });
                    e.Cancel = true;
                    return;
                }

                OleDbConnection Conn = new HiConnection().GetConnection(this.DataBaseConnecteString);
                HIOleDBAdapter Hi_adapter = new HIOleDBAdapter(Conn);

                // Same lookups as GetResourcePar's query but against ResourceMaster alone, so any
                // defined parameter can be found whether or not a folder uses it.
                string strSQL =
                    " select a.Seq,a.ParNo,a.ParName,a.GroupNo,b.GroupName,a.Load,a.istable,a.table_no,h.name as table_name,a.scale,c.name as scale_n,a.type,d.name as type_n,a.Unit,e.name as unit_n,a.Mode,j.name as mode_n,a.min_v,a.max_v,a.Default_v,f.name as Default_n,a.Online,a.ReadOnly,a.AccessLvl,g.name as AccessLvl_n,a.UpdateTime " +
                    " from " +
                    " ((((((((ResourceMaster a " +
                    "  left outer join ResourceGroup b on a.GroupNo = b.GroupNo) " +
                    "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 101)) c on a.scale = c.item_no ) " +
                    "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 102)) d on a.type = d.item_no ) " +
                    "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 100)) e on a.unit = e.item_no ) " +
                    "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 200)) j on a.mode = j.item_no ) " +
                    "  left outer join (SELECT  item_no, name FROM TableDetail TableDetail_1 where  (table_no = 103)) g on a.AccessLvl = g.item_no)" +
                    "  left outer join TableDetail f on a.Default_v = f.item_no and f.table_no=a.table_no )" +
                    "  left outer join TableMst h on a.table_no = h.table_no) " +
                    "";

                Conn.Open();
                string[] valarray = val.Split('.');
                // ParNo is matched in stored form by converting the typed text with
                // ParameterConvertTOAddress, and GroupNo by the part before the dot; both go into
                // the SQL unquoted.
                DataTable controlDT = Hi_adapter.Select(strSQL, " where a.ParNo=" + CommonUtils.ParameterConvertTOAddress(val) + " and a.GroupNo=" + valarray[0], string.Empty);
                Conn.Close();

                if (controlDT.Rows.Count == 0)
                {
                    // An unknown parameter shows UE10012 and cancels, keeping focus in the cell.
                    MessageBoxUtils.ShowErrMsg("UE10012");
                    e.Cancel = true;
                    return;
                }

                string strDataValue = string.Empty;
                string promodeDValue = controlDT.Rows[0]["type"].ToString();
                string promodeNValue = controlDT.Rows[0]["mode"].ToString();
                // Fills the same columns SetParGridData fills, except No (1) and Seq (23), which
                // stay empty for an inserted row.
                this.GridDetail.Rows[nrowIndex].Cells[4].Value = controlDT.Rows[0]["ParName"].ToString().Trim();
                this.GridDetail.Rows[nrowIndex].Cells[2].Value = controlDT.Rows[0]["ParNo"].ToString().Trim();
                this.GridDetail.Rows[nrowIndex].Cells[22].Value = controlDT.Rows[0]["GroupNo"].ToString().Trim();
                this.GridDetail.Rows[nrowIndex].Cells[11].Value = controlDT.Rows[0]["unit_n"].ToString().Trim();
                this.GridDetail.Rows[nrowIndex].Cells[10].Value = controlDT.Rows[0]["Unit"].ToString().Trim();

                strDataValue = controlDT.Rows[0]["Min_v"].ToString().Trim();
                CommonUtils.NumberInvertor(ref strDataValue, promodeNValue, promodeDValue);
                this.GridDetail.Rows[nrowIndex].Cells[12].Value = strDataValue;

                strDataValue = controlDT.Rows[0]["Max_v"].ToString().Trim();
                CommonUtils.NumberInvertor(ref strDataValue, promodeNValue, promodeDValue);
                this.GridDetail.Rows[nrowIndex].Cells[13].Value = strDataValue;

                this.GridDetail.Rows[nrowIndex].Cells[9].Value = controlDT.Rows[0]["scale_n"].ToString().Trim();
                this.GridDetail.Rows[nrowIndex].Cells[18].Value = controlDT.Rows[0]["scale"].ToString().Trim();

                this.GridDetail.Rows[nrowIndex].Cells[20].Value = controlDT.Rows[0]["type"].ToString().Trim();
                this.GridDetail.Rows[nrowIndex].Cells[8].Value = controlDT.Rows[0]["type_n"].ToString().Trim();
                this.GridDetail.Rows[nrowIndex].Cells[19].Value = controlDT.Rows[0]["mode"].ToString().Trim();
                this.GridDetail.Rows[nrowIndex].Cells[7].Value = controlDT.Rows[0]["mode_n"].ToString().Trim();

                // Table parameters get the same pair of combo cells and Default text as in
                // SetParGridData.
                if (Convert.ToBoolean(controlDT.Rows[0]["istable"].ToString()))
                {
                    this.GridDetail.Rows[nrowIndex].Cells[15].Value = "[" + controlDT.Rows[0]["Default_v"].ToString() + "] " +
                                                                          controlDT.Rows[0]["Default_n"].ToString();
                    this.GridDetail.Rows[nrowIndex].Cells[14].Value = controlDT.Rows[0]["Default_v"].ToString();
                    string tableno = controlDT.Rows[0]["table_no"].ToString();
                    DataTable dtTable = DBUtils.GetTableList(this.DataBaseConnecteString, tableno);
                    DataGridViewComboBoxCell dgvcc = new DataGridViewComboBoxCell();
                    dgvcc.DataSource = this.ComboBind(dtTable, "item_no", "name");
                    dgvcc.ValueMember = "value";
                    dgvcc.DisplayMember = "name";
                    if (controlDT.Rows[0]["Load"].ToString() != string.Empty && dtTable.Select("item_no =" + controlDT.Rows[0]["Load"].ToString()).Length > 0)
                    {
                        dgvcc.Value = controlDT.Rows[0]["Load"].ToString();
                    }

                    this.GridDetail.Rows[nrowIndex].Cells[6] = dgvcc;

                    dgvcc = new DataGridViewComboBoxCell();
                    dgvcc.DataSource = this.ComboBind(dtTable, "item_no", "name");
                    dgvcc.ValueMember = "value";
                    dgvcc.DisplayMember = "name";
                    dgvcc.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    this.GridDetail.Rows[nrowIndex].Cells[5] = dgvcc;
                    this.GridDetail.Rows[nrowIndex].Cells[21].Value = controlDT.Rows[0]["Load"].ToString();
                }
                else
                {
                    // Fresh text cells replace any combo cells left in this row by a previously
                    // entered table parameter.
                    this.GridDetail.Rows[nrowIndex].Cells[6] = new DataGridViewTextBoxCell();
                    this.GridDetail.Rows[nrowIndex].Cells[5] = new DataGridViewTextBoxCell();
                    strDataValue = controlDT.Rows[0]["Default_v"].ToString().Trim();
                    CommonUtils.NumberInvertor(ref strDataValue, promodeNValue, promodeDValue);
                    if (strDataValue.Length == 0)
                    {
                        strDataValue = "0";
                    }

                    if (promodeNValue == "2")
                    {
                        string scale = controlDT.Rows[0]["scale"].ToString();
                        double iscale = 1;
                        CommonUtils.GetScale(scale, ref iscale);

                        this.GridDetail.Rows[nrowIndex].Cells[15].Value = CommonUtils.FormartValue(controlDT.Rows[0]["scale"].ToString(), (double.Parse(strDataValue) / iscale).ToString());
                    }
                    else
                    {
                        this.GridDetail.Rows[nrowIndex].Cells[15].Value = strDataValue;
                    }

                    CommonUtils.GridMaxLenSetting(this.GridDetail.Rows[nrowIndex].Cells[6], promodeNValue, promodeDValue);
                    strDataValue = controlDT.Rows[0]["Load"].ToString();
                    CommonUtils.NumberInvertor(ref strDataValue, promodeNValue, promodeDValue);
                    this.GridDetail.Rows[nrowIndex].Cells[6].Value = strDataValue;
                    this.GridDetail.Rows[nrowIndex].Cells[21].Value = strDataValue;
                }
            }
        }

        /// <summary>
        /// Toggles monitoring, with timerMonitor.Enabled as the state. Starting disables the
        /// editing buttons and the tree and queues MonitorConecetd on the thread pool; stopping
        /// turns both timers off and re-enables the controls.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (!this.timerMonitor.Enabled)
            {
                this.btnConnect.Text = "STOP";
                this.lblConnected.Text = "Disconnected...";
                this.SetAllButtonStatus(false);

                WaitCallback waitCallback = new WaitCallback(this.MonitorConecetd);
                ThreadPool.QueueUserWorkItem(waitCallback);
            }
            else
            {
                this.timerMonitor.Enabled = false;
                this.timerRequestPar.Enabled = false;
                this.SetAllButtonStatus(true);
                this.btnConnect.Text = "RUN";
                this.lblConnected.Text = "Disconnected...";
                this.lblConnected.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// btnConnect is not included, so it stays usable for stopping the monitor.
        /// </summary>
        private void SetAllButtonStatus(bool _status)
        {
            this.btnProject.Enabled = _status;
            this.btnUp.Enabled = _status;
            this.btnDown.Enabled = _status;
            this.btnDelete.Enabled = _status;
            this.btnSave.Enabled = _status;
            this.btnRead.Enabled = _status;
            this.btnWrite.Enabled = _status;
            this.btnStore.Enabled = _status;

            this.treeView1.Enabled = _status;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so timer changes and label text go through BeginInvoke
        /// onto the UI thread. It polls mainForm.IsConnected every 20 ms and sets the label once
        /// the parent reports a connection.
        /// </summary>
        private void MonitorConecetd(object _obj)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                this.timerMonitor.Enabled = true;
            });

            this.BeginInvoke((MethodInvoker)delegate
            {
                this.timerRequestPar.Enabled = true;
            });

            while (!this.mainForm.IsConnected)
            {
                Thread.Sleep(20);
            }

            this.BeginInvoke((MethodInvoker)delegate
            {
                this.lblConnected.Text = "Connected...";
            });
        }

        /// <summary>
        /// Animates the indicator: the bar shows five times the step (step 7 shows 35), and the
        /// label is white on even steps and black on odd ones. After step 19 the step wraps to 1,
        /// so the bar runs from 5 to 95. The label text follows IsConnected on every tick.
        /// </summary>
        private void timerMonitor_Tick(object sender, EventArgs e)
        {
            if (this.CurrentProcessStatus == 20)
            {
                this.CurrentProcessStatus = 1;
            }

            this.progressBar1.Value = 5 * this.CurrentProcessStatus;
            if (this.CurrentProcessStatus % 2 == 0)
            {
                this.lblConnected.ForeColor = Color.White;
            }
            else
            {
                this.lblConnected.ForeColor = Color.Black;
            }

            this.CurrentProcessStatus += 1;

            if (this.mainForm.IsConnected)
            {
                this.lblConnected.Text = "Connected...";
            }
            else
            {
                this.lblConnected.Text = "Disconnected...";
            }
        }

        /// <summary>
        /// Opens ShowParameter with a one-row table holding the row's group and stored ParNo. On OK
        /// the choice is read from the table's second row, so the dialog must have added it; the
        /// choice is written to the Par cell as "group.par" and validation runs with null arguments
        /// to fill the current row.
        /// </summary>
        private void GridDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the header row (RowIndex -1) are ignored.
            if (e.RowIndex > -1)
            {
                string groupno = string.Empty;
                string parno = string.Empty;
                DataTable dtParaGroup = new DataTable();
                dtParaGroup.Columns.Add("GroupNo", typeof(string));
                dtParaGroup.Columns.Add("ParNo", typeof(string));
                dtParaGroup.Rows.Add(this.GetCellText(this.GridDetail[22, e.RowIndex].Value), this.GetCellText(this.GridDetail[2, e.RowIndex].Value));

                ShowParameter ctl = new ShowParameter(this.DataBaseConnecteString, ref dtParaGroup);
                if (ctl.ShowDialog(this) == DialogResult.OK)
                {
                    groupno = dtParaGroup.Rows[1][0].ToString();
                    parno = dtParaGroup.Rows[1][1].ToString();
                    this.GridDetail[3, e.RowIndex].Value = groupno + "." + parno;
                    this.GridDetail_CellValidating(null, null);
                }
            }
        }

        private void ApplicationMaster_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After this, selection changes no longer call GetResourcePar.
            this.treeView1.AfterSelect -= new TreeViewEventHandler(this.treeView1_AfterSelect);
        }

        /// <summary>
        /// Shows ApplicationGroup modally for this application type, then reloads folders and
        /// parameters whatever the dialog result.
        /// </summary>
        private void btnProject_Click(object sender, EventArgs e)
        {
            ApplicationGroup appform = new ApplicationGroup(this.DataBaseConnecteString, this.appType);
            appform.ShowDialog(this);
            this.InitGridData();
        }

        /// <summary>
        /// 参数列表定义
        /// </summary>
        public enum PARAM_INDEX
        {
            /// <summary>
            /// Each value is a GridDetail column index, in the order the columns are added in
            /// InitializeComponent; the code indexes cells with these numbers as literals.
            /// </summary>
            STATUS = 0,
            NO = 1,
            PARNO = 2,
            PAR = 3,
            NAME = 4,
            /// <summary>
            /// SETTING (5) holds the value read from the device, and LOAD (6) the editable value
            /// saved to ResourceMaster and written to the device.
            /// </summary>
            SETTING = 5,
            LOAD = 6,
            MODE_N = 7,
            TYPE_N = 8,
            SCALE_N = 9,
            UNIT = 10,
            UNIT_N = 11,
            MIN = 12,
            MAX = 13,
            /// <summary>
            /// DEFAULT (14) keeps the raw default of table parameters, and DEFAULT_N (15) the text
            /// shown in the Default column.
            /// </summary>
            DEFAULT = 14,
            DEFAULT_N = 15,
            TBL = 16,
            TABLE = 17,
            /// <summary>
            /// SCALE, MODE and TYPE (18 to 20) hold the codes behind the names shown in columns 9,
            /// 7 and 8.
            /// </summary>
            SCALE = 18,
            MODE = 19,
            TYPE = 20,
            /// <summary>
            /// LOAD_H keeps the Load text as loaded, GROUP the group number and SEQ the Seq value;
            /// all three columns are hidden.
            /// </summary>
            LOAD_H = 21,
            GROUP = 22,
            SEQ = 23
        }
    }

}
