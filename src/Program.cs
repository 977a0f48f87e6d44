using System;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
        }
    }
}
