namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Trace condition settings of the waveform trace; while it is open the main window puts
    /// the received values in its AllWaveData_List
    /// </summary>
    public class TraceParameter : DialogBaseForm
    {
        public TraceParameter(string strDatabase)
        {
            Name = Text = "TraceParameter";
            DataBaseConnecteString = strDatabase;
        }
    }
}
