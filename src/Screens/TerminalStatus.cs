using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Terminal status screen
    /// </summary>
    public class TerminalStatus : DriveStatusForm
    {
        /// <summary>
        /// Requests the drive's values while enabled (Interval: REQUESTINTERVAL of the communication settings)
        /// </summary>
        public Timer timerRequest = new Timer();

        public BackgroundWorker BackgroundWorker_send = new BackgroundWorker { WorkerSupportsCancellation = true };

        public TerminalStatus(string strDatabase)
            : base("TerminalStatus", strDatabase)
        {
            Load += TerminalStatus_Load;
        }

        private void TerminalStatus_Load(object sender, EventArgs e)
        {
            mainForm = (MmainForm)MdiParent;
            timer_Context_Tick(sender, e);
        }
    }
}
