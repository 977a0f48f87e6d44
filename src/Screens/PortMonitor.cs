namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class PortMonitor : BaseForm
    {
    }
}
