/*
 * Dialog that sets only its name, caption and connection string; it adds no controls or behaviour
 * of its own.
 */
namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Extended parameter editing dialog
    /// </summary>
    public class ExtendParameterMaster : DialogBaseForm
    {
        public ExtendParameterMaster(string strDatabase)
        {
            Name = Text = "ExtendParameterMaster";
            DataBaseConnecteString = strDatabase;
        }
    }
}
