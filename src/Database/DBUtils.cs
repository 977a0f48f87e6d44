namespace Zalvalix.MelveTec.Software.DriveScan.Database
{
    // SKELETON
    public class DBUtils
    {
    }
}
