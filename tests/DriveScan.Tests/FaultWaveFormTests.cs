/*
 * Drives private members of the fault waveform screen by reflection through the Get and Call
 * helpers. The tests write an offline fault file with the screen's own save methods and read it
 * back, check which traced parameters a saved wave file holds, check that the wave groups tell
 * parameters 3.1 and 3.10 apart, and check that loading with absent parameter files gives empty
 * tables that the save button then fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalvalix.MelveTec.Software.DriveScan;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace DriveScan.Tests
{
    public class FaultWaveFormTests
    {
        /// <summary>
        /// Covers public and private, instance and static members, so one lookup finds any field or
        /// method by its name.
        /// </summary>
        const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        static object Get(FaultWaveForm form, string name) => typeof(FaultWaveForm).GetField(name, All).GetValue(form);

        static object Call(FaultWaveForm form, string name, params object[] args) => typeof(FaultWaveForm).GetMethod(name, All).Invoke(form, args);

        [Fact]
        public void OfflineFaultFileWrittenBySaveCodeIsReadBack()
        {
            using (FaultWaveForm form = new FaultWaveForm())
            {
                // Reading Handle creates the window and its controls before the grids are filled.
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                MyDataGrid record = (MyDataGrid)Get(form, "grid_Record");
                MyDataGrid trace = (MyDataGrid)Get(form, "grid_Trace");
                // Record row 0 is parameter 110.5 and row 1 has 105.3x in column 9; trace row 0 is
                // parameter 110.6.
                record.Rows.Add(2);
                record[1, 0].Value = "110.5";
                record[8, 0].Value = "0";
                record[13, 0].Value = "1";
                record[9, 1].Value = "105.3x";
                trace.Rows.Add(1);
                trace[1, 0].Value = "110.6";
                var data = new Dictionary<string, List<double>> { { "110.5", new List<double> { 0, 125 } } };
                for (int i = 0; i < 6; i++)
                {
                    // "012456"[i] gives the suffixes 0, 1, 2, 4, 5, 6 with the values 1 to 6,
                    // which read back as "1-2-3 4:5:6" in record row 1.
                    data["105.3" + "012456"[i]] = new List<double> { i + 1 };
                }
                string[] points = Enumerable.Range(0, 101).Select(i => (i * 3).ToString()).ToArray();
                string file = Path.GetTempFileName();
                using (FileStream fs = File.Create(file))
                {
                    // The file is built in this order: two header lines, record data, a comma,
                    // trace data, a semicolon, then the wave points of 110.6 and a line break.
                    Call(form, "AddText", fs, "105.1=1" + Environment.NewLine + "105.2=0,");
                    Call(form, "SaveRecordData", fs, record, data);
                    Call(form, "AddText", fs, ",");
                    Call(form, "SaveRecordData", fs, trace, data);
                    Call(form, "AddText", fs, ";");
                    Call(form, "Write", fs, "110.6", points);
                    Call(form, "AddText", fs, Environment.NewLine);
                }

                Call(form, "LoadFaultFile", file);
                // The DoWork handler is called directly with null arguments, so it runs on the
                // test thread and its results are in place when the asserts run.
                Call(form, "backgroundWorker_ReadALl_DoWork_offline", null, null);

                Assert.Equal("1", ((Control)Get(form, "numTotalFaults")).Text);
                // The list {0,125} written for 110.5 reads back as 12.5; 12.5.ToString() keeps the
                // current culture's decimal separator on both sides.
                Assert.Equal(12.5.ToString(), record[4, 0].Value);
                Assert.Equal("1-2-3 4:5:6", record[4, 1].Value);
                var waves = (Dictionary<string, Dictionary<string, List<string>>>)Get(form, "allWaveData_off_Trace_List");
                // The 101 points 0, 3, …, 300 come back unchanged under fault key "0".
                Assert.Equal(points, waves["0"]["110.6"]);
            }
        }

        [Fact]
        public void SavedFaultWavesHoldOnlyTheParametersWhoseWavesWereRead()
        {
            using (MmainForm main = new MmainForm())
            using (FaultWaveForm form = new FaultWaveForm())
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                // GetRefreshWaveData gets its main window through BaseForm's private mainForm
                // field.
                typeof(BaseForm).GetField("mainForm", All).SetValue(form, main);
                DataTable pars = new DataTable("dtPar_FaultTrace");
                pars.Columns.Add("Par", typeof(string));
                pars.Columns.Add("Scale", typeof(string));
                typeof(FaultWaveForm).GetField("dtPar_FaultTrace", All).SetValue(form, pars);
                MyDataGrid trace = (MyDataGrid)Get(form, "grid_Trace");
                trace.Rows.Add(2);
                trace[1, 0].Value = "110.6";
                trace[1, 1].Value = "110.7";
                // Only 110.6 has read data, under key "1"; 110.7 is in the grid but has none.
                var read = new Dictionary<string, List<double>> { { "110.6", Enumerable.Range(0, 101).Select(i => (double)i).ToList() } };
                ((Dictionary<string, Dictionary<string, List<double>>>)Get(form, "allWaveData_List"))["1"] = read;
                string file = Path.GetTempFileName();
                using (FileStream fs = File.Create(file))
                {
                    Call(form, "GetRefreshWaveData", fs, new List<string>(), new Dictionary<string, string>());
                }

                // The file must hold exactly 110.6, its 101 values joined by spaces and a closing
                // $, with nothing for 110.7.
                Assert.Equal("110.6=" + string.Join(" ", Enumerable.Range(0, 101)) + "$", File.ReadAllText(file));
            }
        }

        [Fact]
        public void WaveGroupOfTraceParameter310CarriesItsOwnNameAndUnitNot31s()
        {
            using (FaultWaveForm form = new FaultWaveForm())
            {
                DataTable trace = new DataTable("dtPar_FaultTrace");
                foreach (string column in new[] { "Par", "ParName", "UnitN", "Scale" })
                {
                    trace.Columns.Add(column, typeof(string));
                }
                // Parsed as numbers, 3.1 and 3.10 are equal, and "3.1" is a prefix of "3.10", so
                // the second group's name and unit show whether rows are told apart by their exact
                // text.
                trace.Rows.Add("3.1", "Phase U current", "A", "0");
                trace.Rows.Add("3.10", "Heatsink temp", "degC", "0");
                typeof(FaultWaveForm).GetField("dtPar_FaultTrace", All).SetValue(form, trace);

                Call(form, "Load_WaveGroups");

                Assert.Equal("Heatsink temp", ((Control)Get(form, "grp_2")).Text);
                Assert.Equal("degC", ((Control)Get(form, "lblUnit_2")).Text);
            }
        }

        [Fact]
        public void LoadParameterOnMissingFilesGivesEmptyTablesTheGridsSaveInto()
        {
            using (FaultWaveForm form = new FaultWaveForm())
            {
                // A unique relative name under sharedLocalData makes sure neither parameter file
                // exists when Load_Parameter runs.
                string name = "sharedLocalData\\FaultWaveFormTests_" + Guid.NewGuid().ToString("N");
                typeof(FaultWaveForm).GetField("strFaultRecordFileName", All).SetValue(form, name + "_r.data");
                typeof(FaultWaveForm).GetField("strFaultTraceFileName", All).SetValue(form, name + "_t.data");

                Call(form, "Load_Parameter");

                Assert.Equal(0, ((DataTable)Get(form, "dtPar_FaultRecord")).Rows.Count);
                Assert.Equal(0, ((DataTable)Get(form, "dtPar_FaultTrace")).Rows.Count);
                MyDataGrid record = (MyDataGrid)Get(form, "grid_Record");
                // Even with no files the record grid gets two rows whose column 9 is 105.3x and
                // 105.4x, while the trace grid stays empty.
                Assert.Equal(new[] { "105.3x", "105.4x" }, record.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[9].Value));
                MyDataGrid trace = (MyDataGrid)Get(form, "grid_Trace");
                Assert.Equal(0, trace.RowCount);

                trace.Rows.Add(1);
                for (int c = 1; c < 16; c++)
                {
                    // Column 10 gets 110 and the others 110.6; the saved table must give 110.6 as
                    // Par and the integer 110 as GroupNo.
                    trace[c, 0].Value = c == 10 ? "110" : "110.6";
                }
                Call(form, "btnSave_Click", null, EventArgs.Empty);
                DataTable saved = new XmlConfigProvider<DataTable>(name + "_t.data").GetConfig();
                Assert.Equal("110.6", saved.Rows[0]["Par"]);
                Assert.Equal(110, saved.Rows[0]["GroupNo"]);
            }
        }
    }
}
