namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class TraceParameter : BaseForm
    {
    }
}
