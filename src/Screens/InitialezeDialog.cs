/*
 * Dialog that sets only its name, caption and connection string, with no controls or behaviour of
 * its own.
 */
namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Initialization dialog
    /// </summary>
    public class InitialezeDialog : DialogBaseForm
    {
        public InitialezeDialog(string strDatabase)
        {
            Name = Text = "InitialezeDialog";
            DataBaseConnecteString = strDatabase;
        }
    }
}
