namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Base of the dialogs
    /// </summary>
    public class DialogBaseForm : BaseForm
    {
    }
}
