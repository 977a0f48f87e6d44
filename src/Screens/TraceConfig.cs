namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class TraceConfig : BaseForm
    {
    }
}
