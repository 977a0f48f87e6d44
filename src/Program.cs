using System;
using System.IO;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    static class Program
    {
        /// <summary>
        /// Starts the program on the parameter database next to it (DriveScan.db)
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new extends.MyApplicationContext("Data Source=" + Path.Combine(Application.StartupPath, "DriveScan.db")));
        }
    }
}
