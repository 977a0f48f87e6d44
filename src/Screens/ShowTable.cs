namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class ShowTable : BaseForm
    {
    }
}
