namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class MainFrame : BaseForm
    {
    }
}
