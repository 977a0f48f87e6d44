using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Loading form of the start (MyApplicationContext)
    /// </summary>
    public class FormLoad : Form
    {
        public FormLoad()
        {
            Name = "FormLoad";
        }
    }
}
