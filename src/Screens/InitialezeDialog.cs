namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class InitialezeDialog : BaseForm
    {
    }
}
