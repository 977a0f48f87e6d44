using System.ComponentModel;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Logs;

namespace Zalvalix.MelveTec.Software.DriveScan.Controls
{
    /// <summary>
    /// 选择条件项CheckBox
    /// </summary>
    public class MyCheckBox: CheckBox
    {
        /// <summary>
        /// Holds a reference to the paired minimum field. The setter stores it as given, with no
        /// check.
        /// </summary>
        private MyNumber minPeakTxt;

        public MyNumber MinPeakTxt
        {
            get { return minPeakTxt ; }
            set { minPeakTxt = value;  }
        }
        
        private MyNumber maxPeakTxt;

        public MyNumber MaxPeakTxt
        {
            get { return maxPeakTxt; }
            set { maxPeakTxt = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public MyCheckBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding to the container lets the container dispose this control along with the other
        /// components.
        /// </summary>
        public MyCheckBox(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Must run on both paths so the base CheckBox frees its handle.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
