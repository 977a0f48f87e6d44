namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class communicationConfig : BaseForm
    {
    }
}
