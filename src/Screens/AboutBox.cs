namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class AboutBox : BaseForm
    {
    }
}
