namespace Zalvalix.MelveTec.Software.DriveScan
{
    partial class EditTable
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTable));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridTable = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.TableNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TableDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnUpdate = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnInsert = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnExport = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.gridDetail = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyDataGrid(this.components);
            this.DetailDel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DetalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetialDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TableDetailNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnDetailUpdate = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnDetailInsertDown = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnDetailInsertUp = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTable)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel6);
            this.splitContainer1.Panel2.Controls.Add(this.panel5);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gridTable);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // gridTable
            // 
            this.gridTable.AllowUserToAddRows = false;
            this.gridTable.AllowUserToDeleteRows = false;
            this.gridTable.AllowUserToResizeRows = false;
            this.gridTable.BackgroundColor = System.Drawing.Color.FloralWhite;
            this.gridTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TableNo,
            this.TableName,
            this.TableDescription});
            resources.ApplyResources(this.gridTable, "gridTable");
            this.gridTable.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gridTable.Name = "gridTable";
            this.gridTable.RowHeadersVisible = false;
            this.gridTable.RowHeaderVisbleNumber = true;
            this.gridTable.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.gridTable.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.gridTable.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gridTable.RowTemplate.Height = 20;
            this.gridTable.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTable.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTable_CellLeave);
            this.gridTable.DoubleClick += new System.EventHandler(this.gridTable_DoubleClick);
            this.gridTable.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTable_RowLeave);
            this.gridTable.SelectionChanged += new System.EventHandler(this.gridTable_SelectionChanged);
            // 
            // TableNo
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TableNo.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.TableNo, "TableNo");
            this.TableNo.Name = "TableNo";
            this.TableNo.ReadOnly = true;
            // 
            // TableName
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TableName.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.TableName, "TableName");
            this.TableName.Name = "TableName";
            this.TableName.ReadOnly = true;
            // 
            // TableDescription
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TableDescription.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.TableDescription, "TableDescription");
            this.TableDescription.Name = "TableDescription";
            this.TableDescription.ReadOnly = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnUpdate);
            this.panel3.Controls.Add(this.btnInsert);
            this.panel3.Controls.Add(this.btnExport);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.IsCanDraw = false;
            this.btnUpdate.Led = null;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Par = null;
            this.btnUpdate.POint = new System.Drawing.Point(0, 0);
            this.btnUpdate.ToolTipString = "Update";
            this.btnUpdate.ToolTipString_CN = "更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.WhetherSelected = false;
            this.btnUpdate.Click += new System.EventHandler(this.gridTable_DoubleClick);
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.IsCanDraw = false;
            this.btnInsert.Led = null;
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Par = null;
            this.btnInsert.POint = new System.Drawing.Point(0, 0);
            this.btnInsert.ToolTipString = "Add";
            this.btnInsert.ToolTipString_CN = "添加";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.WhetherSelected = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.export_excel;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.IsCanDraw = false;
            this.btnExport.Led = null;
            this.btnExport.Name = "btnExport";
            this.btnExport.Par = null;
            this.btnExport.POint = new System.Drawing.Point(0, 0);
            this.btnExport.ToolTipString = null;
            this.btnExport.ToolTipString_CN = null;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.WhetherSelected = false;
            this.btnExport.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.gridDetail);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // gridDetail
            // 
            this.gridDetail.AllowUserToAddRows = false;
            this.gridDetail.AllowUserToDeleteRows = false;
            this.gridDetail.AllowUserToResizeRows = false;
            this.gridDetail.BackgroundColor = System.Drawing.Color.FloralWhite;
            this.gridDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gridDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailDel,
            this.DetalValue,
            this.DetalName,
            this.DetialDescription,
            this.TableDetailNo});
            resources.ApplyResources(this.gridDetail, "gridDetail");
            this.gridDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridDetail.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gridDetail.Name = "gridDetail";
            this.gridDetail.RowHeadersVisible = false;
            this.gridDetail.RowHeaderVisbleNumber = true;
            this.gridDetail.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.gridDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            this.gridDetail.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gridDetail.RowTemplate.Height = 20;
            this.gridDetail.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // DetailDel
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.NullValue = false;
            this.DetailDel.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.DetailDel, "DetailDel");
            this.DetailDel.Name = "DetailDel";
            // 
            // DetalValue
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.DetalValue.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.DetalValue, "DetalValue");
            this.DetalValue.MaxInputLength = 3;
            this.DetalValue.Name = "DetalValue";
            // 
            // DetalName
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.DetalName.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.DetalName, "DetalName");
            this.DetalName.MaxInputLength = 100;
            this.DetalName.Name = "DetalName";
            // 
            // DetialDescription
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            this.DetialDescription.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.DetialDescription, "DetialDescription");
            this.DetialDescription.MaxInputLength = 100;
            this.DetialDescription.Name = "DetialDescription";
            // 
            // TableDetailNo
            // 
            resources.ApplyResources(this.TableDetailNo, "TableDetailNo");
            this.TableDetailNo.Name = "TableDetailNo";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnDetailUpdate);
            this.panel5.Controls.Add(this.btnDetailInsertDown);
            this.panel5.Controls.Add(this.btnDetailInsertUp);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // btnDetailUpdate
            // 
            resources.ApplyResources(this.btnDetailUpdate, "btnDetailUpdate");
            this.btnDetailUpdate.IsCanDraw = false;
            this.btnDetailUpdate.Led = null;
            this.btnDetailUpdate.Name = "btnDetailUpdate";
            this.btnDetailUpdate.Par = null;
            this.btnDetailUpdate.POint = new System.Drawing.Point(0, 0);
            this.btnDetailUpdate.ToolTipString = "Save";
            this.btnDetailUpdate.ToolTipString_CN = "保存";
            this.btnDetailUpdate.UseVisualStyleBackColor = true;
            this.btnDetailUpdate.WhetherSelected = false;
            this.btnDetailUpdate.Click += new System.EventHandler(this.btnDetailUpdate_Click);
            // 
            // btnDetailInsertDown
            // 
            resources.ApplyResources(this.btnDetailInsertDown, "btnDetailInsertDown");
            this.btnDetailInsertDown.IsCanDraw = false;
            this.btnDetailInsertDown.Led = null;
            this.btnDetailInsertDown.Name = "btnDetailInsertDown";
            this.btnDetailInsertDown.Par = null;
            this.btnDetailInsertDown.POint = new System.Drawing.Point(0, 0);
            this.btnDetailInsertDown.ToolTipString = "Insert a Line [DN]";
            this.btnDetailInsertDown.ToolTipString_CN = "向下插入一行";
            this.btnDetailInsertDown.UseVisualStyleBackColor = true;
            this.btnDetailInsertDown.WhetherSelected = false;
            this.btnDetailInsertDown.Click += new System.EventHandler(this.btnDetailInsertDown_Click);
            // 
            // btnDetailInsertUp
            // 
            resources.ApplyResources(this.btnDetailInsertUp, "btnDetailInsertUp");
            this.btnDetailInsertUp.IsCanDraw = false;
            this.btnDetailInsertUp.Led = null;
            this.btnDetailInsertUp.Name = "btnDetailInsertUp";
            this.btnDetailInsertUp.Par = null;
            this.btnDetailInsertUp.POint = new System.Drawing.Point(0, 0);
            this.btnDetailInsertUp.ToolTipString = "Insert a Line [UP]";
            this.btnDetailInsertUp.ToolTipString_CN = "向上插入一行";
            this.btnDetailInsertUp.UseVisualStyleBackColor = true;
            this.btnDetailInsertUp.WhetherSelected = false;
            this.btnDetailInsertUp.Click += new System.EventHandler(this.btnDetailInsertUp_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // EditTable
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "EditTable";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.EditTable_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTable)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.MyDataGrid gridTable;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private Controls.MyDataGrid gridDetail;
        private System.Windows.Forms.Panel panel5;
        private Controls.MyButton btnInsert;
        private Controls.MyButton btnUpdate;
        private Controls.MyButton btnExport; 
        private Controls.MyButton btnDetailInsertUp;
        private Controls.MyButton btnDetailInsertDown;
        private Controls.MyButton btnDetailUpdate;
        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn TableNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TableDescription;
        public enum Table_INDEX
        {
            No,
            NAME,
            DESCRIPTION
        }
        private System.Windows.Forms.DataGridViewCheckBoxColumn DetailDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetalValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetialDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn TableDetailNo;
        public enum DETAIL_INDEX
        {
            CHK = 0,
            VALUE = 1,
            NAME = 2,
            DESCRIPTION = 3,
            TABLE_NO = 4
        }
    }
}
