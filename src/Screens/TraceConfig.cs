namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Trace settings dialog
    /// </summary>
    public class TraceConfig : DialogBaseForm
    {
        public TraceConfig()
        {
            Name = Text = "TraceConfig";
        }
    }
}
