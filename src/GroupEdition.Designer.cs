namespace Zalvalix.MelveTec.Software.DriveScan
{
  partial class GroupEdition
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupEdition));
            this.numNo = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyNumber(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyTextBox(this.components);
            this.txtComment = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnClose = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.btnDelete = new Zalvalix.MelveTec.Software.DriveScan.Controls.MyButton(this.components);
            this.SuspendLayout();
            // 
            // numNo
            // 
            this.numNo.AccessibleDescription = null;
            this.numNo.AccessibleName = null;
            this.numNo.AllowSpace = false;
            resources.ApplyResources(this.numNo, "numNo");
            this.numNo.BackgroundImage = null;
            this.numNo.Combo = null;
            this.numNo.Font = null;
            this.numNo.IsAllowDecimal = false;
            this.numNo.IsRequired = false;
            this.numNo.Name = "numNo";
            this.numNo.Patten = null;
            this.numNo.ShowToolTip = true;
            this.numNo.ValueType = "1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // txtName
            // 
            this.txtName.AccessibleDescription = null;
            this.txtName.AccessibleName = null;
            this.txtName.AllowSpace = false;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackgroundImage = null;
            this.txtName.Font = null;
            this.txtName.IsRequired = false;
            this.txtName.Name = "txtName";
            this.txtName.ShowToolTip = true;
            // 
            // txtComment
            // 
            this.txtComment.AccessibleDescription = null;
            this.txtComment.AccessibleName = null;
            this.txtComment.AllowSpace = false;
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.BackgroundImage = null;
            this.txtComment.Font = null;
            this.txtComment.IsRequired = false;
            this.txtComment.Name = "txtComment";
            this.txtComment.ShowToolTip = true;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.Font = null;
            this.btnOk.IsCanDraw = false;
            this.btnOk.Led = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.Par = null;
            this.btnOk.POint = new System.Drawing.Point(0, 0);
            this.btnOk.ToolTipString = null;
            this.btnOk.ToolTipString_CN = null;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.WhetherSelected = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackgroundImage = null;
            this.btnClose.Font = null;
            this.btnClose.IsCanDraw = false;
            this.btnClose.Led = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.Par = null;
            this.btnClose.POint = new System.Drawing.Point(0, 0);
            this.btnClose.ToolTipString = null;
            this.btnClose.ToolTipString_CN = null;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.WhetherSelected = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.Font = null;
            this.btnDelete.IsCanDraw = false;
            this.btnDelete.Led = null;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Par = null;
            this.btnDelete.POint = new System.Drawing.Point(0, 0);
            this.btnDelete.ToolTipString = null;
            this.btnDelete.ToolTipString_CN = null;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.WhetherSelected = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // GroupEdition
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.numNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Font = null;
            this.Name = "GroupEdition";
            this.Load += new System.EventHandler(this.GroupEdition_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    private Controls.MyNumber numNo;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private Controls.MyTextBox txtName;
    private Controls.MyTextBox txtComment;
    private System.Windows.Forms.Label label3;
    private Controls.MyButton btnOk;
    private Controls.MyButton btnClose;
    private Controls.MyButton btnDelete;

  }
}
