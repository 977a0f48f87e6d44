namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class ExtendParameterMaster : BaseForm
    {
    }
}
