namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class FormLoad : System.Windows.Forms.Form
    {
    }
}
