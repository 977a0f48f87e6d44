/*
 * Loads a saved fault file into the offline record and trace dictionaries, keyed by fault number.
 * btnOpenFile_Click picks the file, calls LoadFaultFile, enables reading and fault stepping, and
 * starts backgroundWorker_ReadALl.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    public partial class FaultWaveForm
    {
        private DataTable dtPar_FaultRecord;
        private DataTable dtPar_FaultTrace;

        /// <summary>
        /// 已加载离线文件
        /// </summary>
        private bool bLoadFile;
        private bool isClose;
        private FileStream fsSaveRecord;
        private int current_location_x;

        private delegate void DispatchRefresh(object zed);

        private string CheckStateFaultTrace()
        {
            return numFaultTrace.Text;
        }

        private string wave_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            // A negative iPt means no point is under the cursor, so the tooltip gets empty text.
            return iPt < 0 ? "" : curve.Points[iPt].Y.ToString();
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Application.StartupPath + @"\OffLineData\FaultWave\";
            dialog.Filter = "*.data|*.data";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LoadFaultFile(dialog.FileName);
            btnRead.Enabled = true;
            btnUp_fault.Enabled = true;
            btnDown_fault.Enabled = true;
            // RunWorkerAsync throws while the worker is still running, so a second open during a
            // read does not restart it.
            if (!backgroundWorker_ReadALl.IsBusy)
            {
                backgroundWorker_ReadALl.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 读取离线故障文件(backgroundWorker_SaveRecord_DoWork的格式):
        /// 故障总数行, 然后每个故障一行 "编号参数=编号,记录参数=值,...;走向参数=101个值$..."
        /// </summary>
        private void LoadFaultFile(string fileName)
        {
            allWaveData_off_List.Clear();
            allWaveData_off_Trace_List.Clear();
            string[] lines = File.ReadAllLines(fileName);
            // The first line holds "key=count", and the text after its first '=' becomes the
            // total.
            numTotalFaults.Text = lines[0].Split('=')[1];
            for (int i = 1; i < lines.Length; i++)
            {
                string[] parts = lines[i].Split(';');
                string[] pairs = parts[0].Split(',');
                string faultNo = pairs[0].Split('=')[1];
                Dictionary<string, string> record = new Dictionary<string, string>();
                foreach (string pair in pairs)
                {
                    // Last() keeps the text after the final '=', so "P105=3" stores
                    // record["P105"]="3". A repeated key keeps its later value.
                    record[pair.Split('=')[0]] = pair.Split('=').Last();
                }
                Dictionary<string, List<string>> trace = new Dictionary<string, List<string>>();
                // RemoveEmptyEntries drops the empty piece left by a trailing '$'.
                foreach (string wave in parts[1].Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Trace values are split on single spaces.
                    trace[wave.Split('=')[0]] = wave.Split('=')[1].Split(' ').ToList();
                }
                // A fault number that occurs twice keeps only its last line.
                allWaveData_off_List[faultNo] = record;
                allWaveData_off_Trace_List[faultNo] = trace;
            }
            numFaultTrace.Text = "0";
            bLoadFile = true;
        }
    }
}
