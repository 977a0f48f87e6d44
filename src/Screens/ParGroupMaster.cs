namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class ParGroupMaster : BaseForm
    {
    }
}
