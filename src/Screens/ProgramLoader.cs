using System.Collections.Generic;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Program loader screen
    /// </summary>
    public class ProgramLoader : BaseForm
    {
        /// <summary>
        /// Data read from the drive by address (hex), filled by the main window
        /// </summary>
        public Dictionary<string, string> ReadList = new Dictionary<string, string>();

        public ProgramLoader(string strDatabase)
        {
            Name = Text = "ProgramLoader";
            DataBaseConnecteString = strDatabase;
        }
    }
}
