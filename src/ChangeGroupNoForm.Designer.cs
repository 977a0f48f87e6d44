namespace Zalvalix.MelveTec.Software.DriveScan
{
    partial class ChangeGroupNoForm
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeGroupNoForm));
            this.numSource = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnBegin = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnClose = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.numDest = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numSource
            // 
            this.numSource.AllowSpace = false;
            this.numSource.Combo = null;
            resources.ApplyResources(this.numSource, "numSource");
            this.numSource.IsAllowDecimal = false;
            this.numSource.IsRequired = false;
            this.numSource.Name = "numSource";
            this.numSource.Patten = null;
            this.numSource.ShowToolTip = true;
            this.numSource.ValueType = "1";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // btnBegin
            // 
            this.btnBegin.IsCanDraw = false;
            this.btnBegin.Led = null;
            resources.ApplyResources(this.btnBegin, "btnBegin");
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Par = null;
            this.btnBegin.POint = new System.Drawing.Point(0, 0);
            this.btnBegin.ToolTipString = null;
            this.btnBegin.ToolTipString_CN = null;
            this.btnBegin.UseVisualStyleBackColor = true;
            this.btnBegin.WhetherSelected = false;
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // btnClose
            // 
            this.btnClose.IsCanDraw = false;
            this.btnClose.Led = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Par = null;
            this.btnClose.POint = new System.Drawing.Point(0, 0);
            this.btnClose.ToolTipString = null;
            this.btnClose.ToolTipString_CN = null;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.WhetherSelected = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTip);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblTip
            // 
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.Name = "lblTip";
            // 
            // numDest
            // 
            this.numDest.AllowSpace = false;
            this.numDest.Combo = null;
            resources.ApplyResources(this.numDest, "numDest");
            this.numDest.IsAllowDecimal = false;
            this.numDest.IsRequired = false;
            this.numDest.Name = "numDest";
            this.numDest.Patten = null;
            this.numDest.ShowToolTip = true;
            this.numDest.ValueType = "1";
            // 
            // ChangeGroupNoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.numDest);
            this.Controls.Add(this.numSource);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "ChangeGroupNoForm";
            this.Load += new System.EventHandler(this.CopyGroupInfoForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber numSource;
        private System.Windows.Forms.Label lblStatus;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnBegin;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblTip;
        private Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber numDest;
    }
}
