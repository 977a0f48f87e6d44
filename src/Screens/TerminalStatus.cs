namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class TerminalStatus : BaseForm
    {
    }
}
