using System;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Drive control screen
    /// </summary>
    public class MainFrame : BaseForm
    {
        /// <summary>
        /// Requests the drive's values while enabled (Interval: REQUESTINTERVAL of the communication settings)
        /// </summary>
        public Timer timerRequestPar = new Timer();

        /// <summary>
        /// The user document the screen works on
        /// </summary>
        private string userDocument = "";

        public MainFrame(string strDatabase)
        {
            Name = Text = "MainFrame";
            DataBaseConnecteString = strDatabase;
            Load += MainFrame_Load;
        }

        public void SetParentForm(MmainForm parentForm)
        {
            mainForm = parentForm;
        }

        public void MainFrame_Load(object sender, EventArgs e)
        {
            mainForm = MdiParent as MmainForm ?? mainForm;
            timer_Context_Tick(sender, e);
        }

        /// <summary>
        /// Rebinds the screen's lists to the station now chosen (the plain screen has none)
        /// </summary>
        public void ReBindCombo()
        {
        }

        /// <summary>
        /// Sets the screen background from the communication settings
        /// </summary>
        public void timer_Context_Tick(object sender, EventArgs e)
        {
            BackColor = mainForm.MonitorBackColor;
        }

        public void EditUserDocument(string document)
        {
            userDocument = document;
        }

        public void SaveUserDocument(string document)
        {
            userDocument = document;
        }
    }
}
