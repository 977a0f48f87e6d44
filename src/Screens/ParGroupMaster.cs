/*
 * Dialog that sets only its name, caption and connection string, with no controls or behaviour of
 * its own.
 */
namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Parameter group master dialog
    /// </summary>
    public class ParGroupMaster : DialogBaseForm
    {
        public ParGroupMaster(string strDatabase)
        {
            Name = Text = "ParGroupMaster";
            DataBaseConnecteString = strDatabase;
        }
    }
}
