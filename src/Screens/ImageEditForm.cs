namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Image edit screen
    /// </summary>
    public class ImageEditForm : BaseForm
    {
        public ImageEditForm()
        {
            Name = Text = "ImageEditForm";
        }
    }
}
