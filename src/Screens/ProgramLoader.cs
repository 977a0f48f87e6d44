namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class ProgramLoader : BaseForm
    {
    }
}
