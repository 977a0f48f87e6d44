using Zalvalix.MelveTec.Software.DriveScan.Controls;
namespace Zalvalix.MelveTec.Software.DriveScan
{
    partial class ShowParameter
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowParameter));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            GridDetail = new MyDataGrid(components);
            col_ParNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ChildParGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ParLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            GroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            GridGroup = new MyDataGrid(components);
            ParGroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ParGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btnSelect = new MyButton(components);
            btnClose = new MyButton(components);
            ((System.ComponentModel.ISupportInitialize)(GridDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(GridGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // GridDetail
            // 
            GridDetail.AllowUserToAddRows = false;
            GridDetail.AllowUserToDeleteRows = false;
            GridDetail.AllowUserToResizeRows = false;
            GridDetail.BackgroundColor = System.Drawing.Color.FloralWhite;
            GridDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            GridDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(GridDetail, "GridDetail");
            GridDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { col_ParNo, ChildParGroupName, ParLoad, Column2, GroupNo });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            GridDetail.DefaultCellStyle = dataGridViewCellStyle2;
            GridDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            GridDetail.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            GridDetail.Name = "GridDetail";
            GridDetail.RowHeadersVisible = false;
            GridDetail.RowHeaderVisbleNumber = false;
            GridDetail.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            GridDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            GridDetail.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            GridDetail.RowTemplate.Height = 20;
            GridDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            GridDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(GridDetail_CellDoubleClick);
            // 
            // col_ParNo
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            col_ParNo.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(col_ParNo, "col_ParNo");
            col_ParNo.Name = "col_ParNo";
            col_ParNo.ReadOnly = true;
            col_ParNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ChildParGroupName
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            ChildParGroupName.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(ChildParGroupName, "ChildParGroupName");
            ChildParGroupName.Name = "ChildParGroupName";
            ChildParGroupName.ReadOnly = true;
            ChildParGroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParLoad
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            ParLoad.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(ParLoad, "ParLoad");
            ParLoad.MaxInputLength = 32;
            ParLoad.Name = "ParLoad";
            ParLoad.ReadOnly = true;
            ParLoad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            Column2.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(Column2, "Column2");
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            // 
            // GroupNo
            // 
            resources.ApplyResources(GroupNo, "GroupNo");
            GroupNo.Name = "GroupNo";
            // 
            // GridGroup
            // 
            GridGroup.AllowUserToAddRows = false;
            GridGroup.AllowUserToDeleteRows = false;
            GridGroup.AllowUserToResizeRows = false;
            GridGroup.BackgroundColor = System.Drawing.Color.FloralWhite;
            GridGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            GridGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            GridGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GridGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ParGroupNo, ParGroupName, Column1 });
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            GridGroup.DefaultCellStyle = dataGridViewCellStyle8;
            GridGroup.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(GridGroup, "GridGroup");
            GridGroup.Name = "GridGroup";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            GridGroup.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            GridGroup.RowHeadersVisible = false;
            GridGroup.RowHeaderVisbleNumber = true;
            GridGroup.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            GridGroup.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Wheat;
            GridGroup.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            GridGroup.RowTemplate.Height = 20;
            GridGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            GridGroup.SelectionChanged += new System.EventHandler(GridGroup_SelectionChanged);
            // 
            // ParGroupNo
            // 
            ParGroupNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            ParGroupNo.DataPropertyName = "GroupNo";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            ParGroupNo.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(ParGroupNo, "ParGroupNo");
            ParGroupNo.Name = "ParGroupNo";
            ParGroupNo.ReadOnly = true;
            ParGroupNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParGroupName
            // 
            ParGroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            ParGroupName.DataPropertyName = "GroupName";
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            ParGroupName.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(ParGroupName, "ParGroupName");
            ParGroupName.Name = "ParGroupName";
            ParGroupName.ReadOnly = true;
            // 
            // Column1
            // 
            resources.ApplyResources(Column1, "Column1");
            Column1.Name = "Column1";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // btnSelect
            // 
            btnSelect.IsCanDraw = false;
            btnSelect.Led = null;
            resources.ApplyResources(btnSelect, "btnSelect");
            btnSelect.Name = "btnSelect";
            btnSelect.Par = null;
            btnSelect.POint = new System.Drawing.Point(0, 0);
            btnSelect.ToolTipString = null;
            btnSelect.ToolTipString_CN = null;
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.WhetherSelected = false;
            btnSelect.Click += new System.EventHandler(btnSelect_Click);
            // 
            // btnClose
            // 
            btnClose.IsCanDraw = false;
            btnClose.Led = null;
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.Name = "btnClose";
            btnClose.Par = null;
            btnClose.POint = new System.Drawing.Point(0, 0);
            btnClose.ToolTipString = null;
            btnClose.ToolTipString_CN = null;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.WhetherSelected = false;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // ShowParameter
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnClose);
            Controls.Add(btnSelect);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(GridDetail);
            Controls.Add(GridGroup);
            Name = "ShowParameter";
            ShowInTaskbar = false;
            Load += new System.EventHandler(ShowParameter_Load);
            ((System.ComponentModel.ISupportInitialize)(GridDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(GridGroup)).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private MyDataGrid GridDetail;
        private MyDataGrid GridGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private MyButton btnSelect;
        private MyButton btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParGroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ParNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChildParGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupNo;
    }
}
