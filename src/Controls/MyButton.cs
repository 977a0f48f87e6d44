/*
 * Wraps a WinForms button whose look follows the mouse: entering it or releasing over it makes it
 * flat, while pressing, leaving or losing focus makes it standard. On entry it sets a tooltip with
 * either the Chinese or the English text, chosen by the language setting. Each click is logged
 * with the control's name. When IsCanDraw is true, a press records the cursor's screen position in
 * POint and sets WhetherSelected until release. Both constructors call InitializeComponent, which
 * wires every handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Zalvalix.MelveTec.Software.DriveScan.Properties;

namespace Zalvalix.MelveTec.Software.DriveScan.Controls
{
    public class MyButton : System.Windows.Forms.Button
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Balloon, owner-drawn tooltip that InitializeComponent creates inside components, so
        /// Dispose releases it with that container.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;

        private string toolTipString;
        /// <summary>
        /// 英文注释
        /// </summary>
        public string ToolTipString
        {
            get { return toolTipString; }
            set { toolTipString = value; }
        }

        private string toolTipString_cn;
        /// <summary>
        /// 中文注释
        /// </summary>
        public string ToolTipString_CN
        {
            get { return toolTipString_cn; }
            set { toolTipString_cn = value; }
        }

        private LED led;
        /// <summary>
        /// LED灯对象
        /// </summary>
        public LED Led
        {
            get { return led; }
            set { led = value; }
        }

        private string par;
        /// <summary>
        /// 参数
        /// </summary>
        public string Par
        {
            get { return par; }
            set { par = value; }
        }

        private bool whetherSelected;
        /// <summary>
        /// 是否指向
        /// </summary>
        public bool WhetherSelected
        {
            get { return whetherSelected; }
            set { whetherSelected = value; }
        }

        private bool isCanDraw;
        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsCanDraw
        {
            get { return isCanDraw; }
            set { isCanDraw = value; }
        }

        /// <summary>
        /// Tooltip that MouseEnter fills with the localized text; it is created at field
        /// initialization and is not added to components.
        /// </summary>
        System.Windows.Forms.ToolTip p = new ToolTip();

        /// <summary>
        /// Kept as a field so MouseDown can set X and Y in place; a Point read through the POint
        /// property would be a copy.
        /// </summary>
        private System.Drawing.Point point = new Point();
        /// <summary>
        /// 鼠标落下不放开时的位置
        /// </summary>
        public System.Drawing.Point POint
        {
            get { return point; }
            set { point = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.toolTip1.ForeColor = System.Drawing.Color.Black;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ShowAlways = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.MouseLeave += new System.EventHandler(this.MyButton_MouseLeave);
            this.Click += new System.EventHandler(this.MyButton_Click);
            this.Leave += new System.EventHandler(this.MyButton_Leave);
            this.MouseDown += new MouseEventHandler(MyButton_MouseDown);
            this.MouseUp += new MouseEventHandler(MyButton_MouseUp);
            this.MouseEnter += new System.EventHandler(this.MyButton_MouseEnter);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 主界面按钮
        /// </summary>
        public MyButton()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 主界面按钮
        /// </summary>
        /// <param name="container"></param>
        public MyButton(IContainer container)
            : base()
        {
            // The button is registered with the container before any events are wired; a null
            // container throws here, before InitializeComponent runs.
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// MyButton按下鼠标按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Cursor.Position is in screen coordinates, not the click point in e, so POint holds a
            // screen position.
            if (isCanDraw)
            {
                point.X = Cursor.Position.X;
                point.Y = Cursor.Position.Y;
                whetherSelected = true;
            }
            // The style changes whether or not IsCanDraw is set, giving the sequence enter Flat,
            // press Standard, release Flat, leave Standard.
            FlatStyle = FlatStyle.Standard;
        }
        /// <summary>
        /// MyButton释放鼠标按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyButton_MouseUp(object sender, MouseEventArgs e)
        {
            // The selection is cleared only when drawing is enabled, matching MouseDown, which
            // sets it only then.
            if (isCanDraw)
            {
                whetherSelected = false;
            }
            FlatStyle = FlatStyle.Flat;
        }

        void MyButton_MouseEnter(object sender, System.EventArgs e)
        {
            MyButton b = sender as MyButton;

            p.ShowAlways = true;

            // Any language value other than exactly zh-CHS falls back to the English text.
            if (Settings.Default.language == "zh-CHS")
            {
                this.p.SetToolTip(b, toolTipString_cn);
            }
            else
            {
                this.p.SetToolTip(b, toolTipString);
            }

            FlatStyle = FlatStyle.Flat;
        }

        void MyButton_MouseLeave(object sender, System.EventArgs e)
        {
            FlatStyle = FlatStyle.Standard;
        }

        void MyButton_Leave(object sender, System.EventArgs e)
        {
            FlatStyle = FlatStyle.Standard;
        }

        void MyButton_Click(object sender, System.EventArgs e)
        {
            // Logs under the message code UI10011 with this button's Name.
            LogUtils.SetInfoLog("UI10011", this.Name);
        }
    }
}
