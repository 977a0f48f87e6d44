using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Terminal status screen
    /// </summary>
    public class TerminalStatus : BaseForm
    {
        /// <summary>
        /// Requests the drive's values while enabled (Interval: REQUESTINTERVAL of the communication settings)
        /// </summary>
        public Timer timerRequest = new Timer();

        public BackgroundWorker BackgroundWorker_send = new BackgroundWorker { WorkerSupportsCancellation = true };

        /// <summary>
        /// The user document the screen works on
        /// </summary>
        private string userDocument = "";

        public TerminalStatus(string strDatabase)
        {
            Name = Text = "TerminalStatus";
            DataBaseConnecteString = strDatabase;
            Load += TerminalStatus_Load;
        }

        private void TerminalStatus_Load(object sender, EventArgs e)
        {
            mainForm = (MmainForm)MdiParent;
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
