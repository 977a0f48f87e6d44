namespace Zalvalix.MelveTec.Software.DriveScan
{
    partial class ChartConfigDialog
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartConfigDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grid = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFontColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.myButton_update = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnSave = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnColse = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnIns = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnAdd = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnDel = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cmbCharLineWitdh = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyComboBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grid);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.colLineColor,
            this.colFontColor,
            this.ParNo,
            this.GroupNo,
            this.Name_S,
            this.Column5,
            this.Column6});
            this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grid.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.grid, "grid");
            this.grid.Name = "grid";
            this.grid.RowHeaderVisbleNumber = true;
            this.grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.grid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.grid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.grid.RowTemplate.Height = 20;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grid_CellValidating);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            // 
            // colLineColor
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            this.colLineColor.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.colLineColor, "colLineColor");
            this.colLineColor.Name = "colLineColor";
            this.colLineColor.ReadOnly = true;
            this.colLineColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLineColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFontColor
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.colFontColor.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colFontColor, "colFontColor");
            this.colFontColor.Name = "colFontColor";
            this.colFontColor.ReadOnly = true;
            this.colFontColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFontColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // Name_S
            // 
            resources.ApplyResources(this.Name_S, "Name_S");
            this.Name_S.Name = "Name_S";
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
            // panel1
            // 
            this.panel1.Controls.Add(this.myButton_update);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnColse);
            this.panel1.Controls.Add(this.btnIns);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnDel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // myButton_update
            // 
            resources.ApplyResources(this.myButton_update, "myButton_update");
            this.myButton_update.IsCanDraw = false;
            this.myButton_update.Led = null;
            this.myButton_update.Name = "myButton_update";
            this.myButton_update.Par = null;
            this.myButton_update.POint = new System.Drawing.Point(0, 0);
            this.myButton_update.ToolTipString = null;
            this.myButton_update.ToolTipString_CN = null;
            this.myButton_update.UseVisualStyleBackColor = true;
            this.myButton_update.WhetherSelected = false;
            this.myButton_update.Click += new System.EventHandler(this.myButton_update_Click);
            // 
            // btnSave
            // 
            this.btnSave.IsCanDraw = false;
            this.btnSave.Led = null;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Par = null;
            this.btnSave.POint = new System.Drawing.Point(0, 0);
            this.btnSave.ToolTipString = null;
            this.btnSave.ToolTipString_CN = null;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.WhetherSelected = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnColse
            // 
            this.btnColse.IsCanDraw = false;
            this.btnColse.Led = null;
            resources.ApplyResources(this.btnColse, "btnColse");
            this.btnColse.Name = "btnColse";
            this.btnColse.Par = null;
            this.btnColse.POint = new System.Drawing.Point(0, 0);
            this.btnColse.ToolTipString = null;
            this.btnColse.ToolTipString_CN = null;
            this.btnColse.UseVisualStyleBackColor = true;
            this.btnColse.WhetherSelected = false;
            this.btnColse.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // btnIns
            // 
            this.btnIns.IsCanDraw = false;
            this.btnIns.Led = null;
            resources.ApplyResources(this.btnIns, "btnIns");
            this.btnIns.Name = "btnIns";
            this.btnIns.Par = null;
            this.btnIns.POint = new System.Drawing.Point(0, 0);
            this.btnIns.ToolTipString = null;
            this.btnIns.ToolTipString_CN = null;
            this.btnIns.UseVisualStyleBackColor = true;
            this.btnIns.WhetherSelected = false;
            this.btnIns.Click += new System.EventHandler(this.btnIns_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.IsCanDraw = false;
            this.btnAdd.Led = null;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Par = null;
            this.btnAdd.POint = new System.Drawing.Point(0, 0);
            this.btnAdd.ToolTipString = null;
            this.btnAdd.ToolTipString_CN = null;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.WhetherSelected = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.IsCanDraw = false;
            this.btnDel.Led = null;
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.Par = null;
            this.btnDel.POint = new System.Drawing.Point(0, 0);
            this.btnDel.ToolTipString = null;
            this.btnDel.ToolTipString_CN = null;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.WhetherSelected = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmbCharLineWitdh);
            this.tabPage2.Controls.Add(this.label1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cmbCharLineWitdh
            // 
            this.cmbCharLineWitdh.Addr = null;
            this.cmbCharLineWitdh.AutopeakCheck = null;
            this.cmbCharLineWitdh.BackColor = System.Drawing.Color.White;
            this.cmbCharLineWitdh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCharLineWitdh.FormattingEnabled = true;
            this.cmbCharLineWitdh.Items.AddRange(new object[] {
            resources.GetString("cmbCharLineWitdh.Items"),
            resources.GetString("cmbCharLineWitdh.Items1"),
            resources.GetString("cmbCharLineWitdh.Items2"),
            resources.GetString("cmbCharLineWitdh.Items3"),
            resources.GetString("cmbCharLineWitdh.Items4"),
            resources.GetString("cmbCharLineWitdh.Items5")});
            resources.ApplyResources(this.cmbCharLineWitdh, "cmbCharLineWitdh");
            this.cmbCharLineWitdh.MaxTextBox = null;
            this.cmbCharLineWitdh.MinTextBox = null;
            this.cmbCharLineWitdh.Name = "cmbCharLineWitdh";
            this.cmbCharLineWitdh.WaveControl = null;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // ChartConfigDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "ChartConfigDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ChartConfigDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChartConfigDialog_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid grid;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnSave;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnDel;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnAdd;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnIns;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnColse;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label label1;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyComboBox cmbCharLineWitdh;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton myButton_update;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFontColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
    }
}
