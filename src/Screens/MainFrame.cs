using System;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Drive control screen
    /// </summary>
    public class MainFrame : DriveStatusForm
    {
        /// <summary>
        /// Requests the drive's values while enabled (Interval: REQUESTINTERVAL of the communication settings)
        /// </summary>
        public Timer timerRequestPar = new Timer();

        public MainFrame(string strDatabase)
            : base("MainFrame", strDatabase)
        {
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
    }
}
