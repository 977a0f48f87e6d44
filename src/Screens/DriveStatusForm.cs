using System;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Base of the screens that show the drive's state (MainFrame, TerminalStatus): what the main window calls on them.
    /// The plain screens hold no lists or document values, so rebinding and the user document calls change nothing.
    /// </summary>
    public class DriveStatusForm : BaseForm
    {
        protected DriveStatusForm(string name, string strDatabase)
        {
            Name = Text = name;
            DataBaseConnecteString = strDatabase;
        }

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
        }

        public void SaveUserDocument(string document)
        {
        }
    }
}
