namespace Zalvalix.MelveTec.Software.DriveScan
{
    partial class ProjectSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectSelection));
            this.pnlBasicFunction = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listViewBasicFunc = new System.Windows.Forms.ListView();
            this.colName_1 = new System.Windows.Forms.ColumnHeader(0);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBasic = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.pnlUserProject = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.listViewUserProject = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader(0);
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnUser = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.pnlSystemControl = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listViewSystemControl = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader(0);
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSystem = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.pnlBasicFunction.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlUserProject.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlSystemControl.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBasicFunction
            // 
            this.pnlBasicFunction.Controls.Add(this.panel2);
            this.pnlBasicFunction.Controls.Add(this.panel1);
            this.pnlBasicFunction.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBasicFunction.Location = new System.Drawing.Point(0, 0);
            this.pnlBasicFunction.Name = "pnlBasicFunction";
            this.pnlBasicFunction.Size = new System.Drawing.Size(357, 734);
            this.pnlBasicFunction.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listViewBasicFunc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(357, 692);
            this.panel2.TabIndex = 1;
            // 
            // listViewBasicFunc
            // 
            this.listViewBasicFunc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName_1,
            this.columnHeader1});
            this.listViewBasicFunc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewBasicFunc.Location = new System.Drawing.Point(0, 0);
            this.listViewBasicFunc.MultiSelect = false;
            this.listViewBasicFunc.Name = "listViewBasicFunc";
            this.listViewBasicFunc.Size = new System.Drawing.Size(357, 692);
            this.listViewBasicFunc.SmallImageList = this.imageList1;
            this.listViewBasicFunc.TabIndex = 0;
            this.listViewBasicFunc.UseCompatibleStateImageBehavior = false;
            this.listViewBasicFunc.View = System.Windows.Forms.View.Details;
            this.listViewBasicFunc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewBasicFunc_MouseDoubleClick);
            // 
            // colName_1
            // 
            this.colName_1.Text = "Name";
            this.colName_1.Width = 200;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Count";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Gray;
            this.imageList1.Images.SetKeyName(0, "folderClose.bmp");
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnBasic);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(357, 42);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Basic Function";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBasic
            // 
            this.btnBasic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnBasic.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.project;
            this.btnBasic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBasic.IsCanDraw = false;
            this.btnBasic.Led = null;
            this.btnBasic.Location = new System.Drawing.Point(93, -1);
            this.btnBasic.Name = "btnBasic";
            this.btnBasic.Par = null;
            this.btnBasic.POint = new System.Drawing.Point(0, 0);
            this.btnBasic.Size = new System.Drawing.Size(40, 40);
            this.btnBasic.TabIndex = 0;
            this.btnBasic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBasic.ToolTipString = null;
            this.btnBasic.UseVisualStyleBackColor = true;
            this.btnBasic.WhetherSelected = false;
            this.btnBasic.Click += new System.EventHandler(this.btnBasic_Click);
            // 
            // pnlUserProject
            // 
            this.pnlUserProject.Controls.Add(this.panel5);
            this.pnlUserProject.Controls.Add(this.panel6);
            this.pnlUserProject.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlUserProject.Location = new System.Drawing.Point(808, 0);
            this.pnlUserProject.Name = "pnlUserProject";
            this.pnlUserProject.Size = new System.Drawing.Size(358, 734);
            this.pnlUserProject.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.listViewUserProject);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 42);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(358, 692);
            this.panel5.TabIndex = 3;
            // 
            // listViewUserProject
            // 
            this.listViewUserProject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.listViewUserProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewUserProject.Location = new System.Drawing.Point(0, 0);
            this.listViewUserProject.MultiSelect = false;
            this.listViewUserProject.Name = "listViewUserProject";
            this.listViewUserProject.Size = new System.Drawing.Size(358, 692);
            this.listViewUserProject.SmallImageList = this.imageList1;
            this.listViewUserProject.TabIndex = 0;
            this.listViewUserProject.UseCompatibleStateImageBehavior = false;
            this.listViewUserProject.View = System.Windows.Forms.View.Details;
            this.listViewUserProject.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewBasicFunc_MouseDoubleClick);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Name";
            this.columnHeader4.Width = 200;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Count";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.label3);
            this.panel6.Controls.Add(this.btnUser);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(358, 42);
            this.panel6.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "User Project";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnUser
            // 
            this.btnUser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnUser.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.project;
            this.btnUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUser.IsCanDraw = false;
            this.btnUser.Led = null;
            this.btnUser.Location = new System.Drawing.Point(82, -1);
            this.btnUser.Name = "btnUser";
            this.btnUser.Par = null;
            this.btnUser.POint = new System.Drawing.Point(0, 0);
            this.btnUser.Size = new System.Drawing.Size(34, 40);
            this.btnUser.TabIndex = 0;
            this.btnUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUser.ToolTipString = null;
            this.btnUser.UseVisualStyleBackColor = true;
            this.btnUser.WhetherSelected = false;
            this.btnUser.Click += new System.EventHandler(this.btnBasic_Click);
            // 
            // pnlSystemControl
            // 
            this.pnlSystemControl.Controls.Add(this.panel3);
            this.pnlSystemControl.Controls.Add(this.panel4);
            this.pnlSystemControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSystemControl.Location = new System.Drawing.Point(357, 0);
            this.pnlSystemControl.Name = "pnlSystemControl";
            this.pnlSystemControl.Size = new System.Drawing.Size(451, 734);
            this.pnlSystemControl.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listViewSystemControl);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(451, 692);
            this.panel3.TabIndex = 3;
            // 
            // listViewSystemControl
            // 
            this.listViewSystemControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.listViewSystemControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSystemControl.Location = new System.Drawing.Point(0, 0);
            this.listViewSystemControl.MultiSelect = false;
            this.listViewSystemControl.Name = "listViewSystemControl";
            this.listViewSystemControl.Size = new System.Drawing.Size(451, 692);
            this.listViewSystemControl.SmallImageList = this.imageList1;
            this.listViewSystemControl.TabIndex = 0;
            this.listViewSystemControl.UseCompatibleStateImageBehavior = false;
            this.listViewSystemControl.View = System.Windows.Forms.View.Details;
            this.listViewSystemControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewBasicFunc_MouseDoubleClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Count";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.btnSystem);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(451, 42);
            this.panel4.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "System Control";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSystem
            // 
            this.btnSystem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.btnSystem.BackgroundImage = global::Zalvalix.MelveTec.Software.DriveScan.Properties.Resources.project;
            this.btnSystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSystem.IsCanDraw = false;
            this.btnSystem.Led = null;
            this.btnSystem.Location = new System.Drawing.Point(96, -1);
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.Par = null;
            this.btnSystem.POint = new System.Drawing.Point(0, 0);
            this.btnSystem.Size = new System.Drawing.Size(40, 40);
            this.btnSystem.TabIndex = 0;
            this.btnSystem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSystem.ToolTipString = null;
            this.btnSystem.UseVisualStyleBackColor = true;
            this.btnSystem.WhetherSelected = false;
            this.btnSystem.Click += new System.EventHandler(this.btnBasic_Click);
            // 
            // ProjectSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1166, 734);
            this.Controls.Add(this.pnlSystemControl);
            this.Controls.Add(this.pnlUserProject);
            this.Controls.Add(this.pnlBasicFunction);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ProjectSelection";
            this.Text = "ProjectSelection";
            this.Load += new System.EventHandler(this.ProjectSelection_Load);
            this.Resize += new System.EventHandler(this.ProjectSelection_Resize);
            this.pnlBasicFunction.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlUserProject.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.pnlSystemControl.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBasicFunction;
        private System.Windows.Forms.Panel pnlUserProject;
        private System.Windows.Forms.Panel pnlSystemControl;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView listViewBasicFunc;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ListView listViewUserProject;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView listViewSystemControl;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ImageList imageList1;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnBasic;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnUser;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnSystem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader colName_1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
