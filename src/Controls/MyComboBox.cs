/*
 * A ComboBox that keeps a white background and selects its whole text when it gains focus. It also
 * carries an address string, a ZedGraph control, a MyCheckBox and two text boxes, which the code
 * that sets up the form assigns. Both constructors run InitializeComponent and then hook the Enter
 * and Leave handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ZedGraph;

namespace Zalvalix.MelveTec.Software.DriveScan.Controls
{
    /// <summary>
    /// 自定义COMBO
    /// </summary>
    public class MyComboBox : ComboBox
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private string addr;

        /// <summary>
        /// Addr and the reference properties below it only store and return what the owner assigns,
        /// with no checks. This class never reads them, and each one is null until it is set.
        /// </summary>
        public string Addr
        {
            get { return addr; }
            set { addr = value; }
        }

        private ZedGraphControl waveControl;

        public ZedGraphControl WaveControl
        {
            get { return waveControl; }
            set { waveControl = value; }
        }

        private MyCheckBox autopeakCheck;

        public MyCheckBox AutopeakCheck
        {
            get { return autopeakCheck; }
            set { autopeakCheck = value; }
        }

        private TextBox maxTextBox;

        public TextBox MaxTextBox
        {
            get { return maxTextBox; }
            set { maxTextBox = value; }
        }

        private TextBox minTextBox;

        public TextBox MinTextBox
        {
            get { return minTextBox; }
            set { minTextBox = value; }
        }

        /// <summary>
        /// components is never assigned in this class, so normally only the base cleanup runs here.
        /// </summary>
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
            this.SuspendLayout();
            //
            // MyComboBox
            //
            this.BackColor = System.Drawing.Color.White;
            this.ResumeLayout(false);

        }

        #region 初始化

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public MyComboBox()
        {
            //
            // Windows Form 设计器支持所必需的
            //
            this.InitializeComponent();
            this.Leave += this.BaseText_Leave;
            this.Enter += this.BaseText_Enter;
        }

        /// <summary>
        /// Adds the control to the designer container before building it, so the container disposes
        /// it along with the form. This constructor does not chain to the parameterless one, so it
        /// hooks the focus handlers itself.
        /// </summary>
        public MyComboBox(System.ComponentModel.IContainer container)
        {
            
            container.Add(this);
            InitializeComponent();
            this.Leave += this.BaseText_Leave;
            this.Enter += this.BaseText_Enter;
        }
        #endregion


        #region MyText事件

        /// <summary>
        /// 当控件失去焦点时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseText_Leave(object sender, EventArgs e)
        {
            // The colour is reset only while the control is enabled, so a disabled control keeps
            // its current background.
            if (this.Enabled)
            {
                this.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 当控件得到焦点时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseText_Enter(object sender, EventArgs e)
        {
            // Selects all the text on entry so that typing replaces it, then sets SelectionLength
            // to the full text length.
            this.SelectAll();
            this.SelectionLength = this.Text.Length;
            if (this.Enabled)
            {
                this.BackColor = System.Drawing.Color.White;
            }
        }

        #endregion
    }

}
