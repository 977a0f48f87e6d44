/*
 * Partial class piece holding the waveform trace screen's state and its load step. The load
 * handler takes the main window from MdiParent, prepares the four wave controls, and restores line
 * width, radio choice, Y scale, sample count and channel count from the program's INI file,
 * keeping each default when its key is empty. It then loads the first grid's table from its XML
 * data file, building an empty nine-column table when none comes back, and fills the grids and
 * parameters. mainForm must be set first, because the common grid reloads its parameters against
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class WaveFormTrace : BaseForm
    {
        /// <summary>
        /// Data files under sharedLocalData beside the executable; the load step reads the first
        /// grid's table and the common parameter table from the last two.
        /// </summary>
        private string strWriteParDataTable = Application.StartupPath + "\\sharedLocalData\\WaveWriteDataTable.data";
        private string strWaveFormTrace_Grid1 = Application.StartupPath + "\\sharedLocalData\\WaveFormTrace_Grid1.data";
        private string strParDataTableFileName = Application.StartupPath + "\\sharedLocalData\\WaveCommonParName.data";

        private DataTable dtparameter = new DataTable();
        private DataTable dtparameterWrite;
        private DataTable dtGrid_1;
        private DataTable dtListOfTrace = new DataTable();

        private bool bigMode, isClosed, IsPause, isMove;
        private bool IsShowLable = true;
        private float chartLineWidth = 1;
        private int iSample_div = 100;
        private int XMinScale = 0, XMaxScale = 10;
        private int iEndNo, iReadDataNum, readCount, TraceGridTime, btn_Replatyer_init_x, kk, pp, offLineFileSize;
        private int buffer_samples = 50000;
        private double one_pix_DataUnit;
        private int[,] WaveMessage = new int[1, 1];
        /// <summary>
        /// Y scale steps shown in num_1; y_sacale_index_1 indexes this array, so its default of 0
        /// shows 1.
        /// </summary>
        private int[] y_sacales = { 1, 2, 5, 10, 20, 50, 100 };
        private int y_sacale_index_1;

        /// <summary>
        /// Sized MaxChannelCount + ParCount, the same slot count as the two arrays that follow.
        /// </summary>
        private double[] GridUnit = new double[MaxChannelCount + ParCount];
        private double[] backGridUnit = new double[MaxChannelCount + ParCount];
        /// <summary>
        /// Select builds a separate list for each slot, so adding to one slot leaves the others
        /// empty.
        /// </summary>
        private List<string[]>[] LOffDataList = Enumerable.Range(0, MaxChannelCount + ParCount).Select(i => new List<string[]>()).ToArray();
        private Dictionary<string, List<double>> onLineWaveDataList = new Dictionary<string, List<double>>();
        private Dictionary<string, List<double>> offLineWaveDataList = new Dictionary<string, List<double>>();
        private List<Control> hideControlList = new List<Control>();

        private FileStream fileS_onOffLine;
        private StreamWriter output_onOffLine;
        private string sOnOffFilePath = "";
        private DateTime startTime = DateTime.Now;
        private Graphics g, memoryGraphics;
        private Bitmap image;

        public WaveFormTrace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the designer controls exist before the
        /// connection string is stored.
        /// </summary>
        public WaveFormTrace(string db)
            : this()
        {
            this.DataBaseConnecteString = db;
        }

        private void WaveFormTrace_Load(object sender, EventArgs e)
        {
            mainForm = this.MdiParent as MmainForm;
            btn_Replatyer_init_x = btn_replayer.Location.X;
            InitWaveControl(wave1);
            InitWaveControl(wave2);
            InitWaveControl(wave3);
            InitWaveControl(wave4);

            INIClass ini = new INIClass(CommonUtils.Get_INI_FileName());
            string val = ini.IniReadValue("TRACE_CONFIG", "chartLineWidth");
            // An empty value keeps the default width of 1; a non-numeric one makes float.Parse
            // throw out of the handler.
            if (val.Length > 0)
                chartLineWidth = float.Parse(val);
            RadioButton[] rbtns = { rbtn1, rbtn2, rbtn3, rbtn4 };
            for (int i = 0; i < rbtns.Length; i++)
            {
                // true.ToString() is "True", so only a stored "True" checks a button; any other
                // value leaves it as the designer set it.
                if (ini.IniReadValue("WAVEFORM_TRACE", "RADIO_BTN_" + (i + 1)) == true.ToString())
                    rbtns[i].Checked = true;
            }
            val = ini.IniReadValue("WAVEFORM_TRACE", "Y_SCALE_1");
            // The stored scale and the index go to SetIntArrayIndex, which takes the index by ref;
            // num_1 then shows y_sacales at that index, which is 1 when the key is empty.
            if (val.Length > 0)
                SetIntArrayIndex(y_sacales, ref y_sacale_index_1, int.Parse(val));
            this.num_1.Text = this.y_sacales[this.y_sacale_index_1].ToString();
            val = ini.IniReadValue("WAVEFORM_TRACE", "SAMPLE_CNT");
            if (val.Length > 0)
                numSample.Text = val;
            val = ini.IniReadValue("WAVEFORM_TRACE", "CHANNEL_CNT");
            if (val.Length > 0)
                numChannelCount.Value = decimal.Parse(val);

            dtGrid_1 = new XmlConfigProvider<DataTable>(strWaveFormTrace_Grid1).GetConfig();
            // When the provider returns null, the new table gets the same nine column names, so
            // the grid code finds them either way.
            if (dtGrid_1 == null)
            {
                dtGrid_1 = new DataTable("dtGrid_1");
                foreach (string column in "ParNo,GroupNo,ParName,Color,Font,Load,Div,Offset,Binary_trace".Split(','))
                    dtGrid_1.Columns.Add(column);
            }
            // These run after dtGrid_1 is ready and mainForm is set; SetCommondGrid hands mainForm
            // to ConfigParWave.ReLoadParameters.
            AllDataGridData();
            SetCommondGrid();
            Load_Parameter();
        }

        /// <summary>
        /// 通用参数表格: ConfigParWave保存的参数
        /// </summary>
        private void SetCommondGrid()
        {
            // A null result is passed by ref to CreateEmptyParameterDatatable before the
            // parameters are reloaded and written into ParGrid.
            DataTable dt = new XmlConfigProvider<DataTable>(strParDataTableFileName).GetConfig();
            if (dt == null)
                ConfigParWave.CreateEmptyParameterDatatable(ref dt);
            ConfigParWave.ReLoadParameters(dt, mainForm);
            ConfigParWave.SetData(dt, ParGrid, true);
        }
    }
}
