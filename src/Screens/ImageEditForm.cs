namespace Zalvalix.MelveTec.Software.DriveScan
{
    // SKELETON
    public class ImageEditForm : BaseForm
    {
    }
}
