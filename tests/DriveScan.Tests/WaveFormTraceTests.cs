/*
 * These tests cover WaveFormTrace's offline-file parser, its playback drawing, its write-parameter
 * grid and its value scaling, plus the save of ChartConfigDialog. Open gives each form a database
 * whose table 72 holds only item 1 'Run' and wires in the main window. Private members are reached
 * by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZedGraph;
using Zalvalix.MelveTec.Software.DriveScan;

namespace DriveScan.Tests
{
    public class WaveFormTraceTests
    {
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Matching on name and parameter count picks one of several same-named methods, where
        /// GetMethod by name alone would throw. Invoke writes ref and out results back into args.
        /// </summary>
        static object Call(WaveFormTrace f, string name, params object[] args)
        {
            foreach (MethodInfo m in typeof(WaveFormTrace).GetMethods(Own))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(f, args);
            throw new MissingMethodException(name);
        }

        static DataGridView Grid(WaveFormTrace f, string name)
        {
            return (DataGridView)typeof(WaveFormTrace).GetField(name, Own).GetValue(f);
        }

        // ParseOffFile(file, ref channels) as GetOffFile calls it after btnOpen
        static bool Parse(WaveFormTrace f, string text, out List<string[]>[] channels)
        {
            // ParseOffFile reads from a path, so the text goes into a temp file. The twelve-slot
            // array comes back through args[1] because the parameter is ref.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            object[] args = { file, new List<string[]>[12] };
            bool ok = (bool)Call(f, "ParseOffFile", args);
            channels = (List<string[]>[])args[1];
            return ok;
        }

        /// <summary>
        /// {0} is the channel index. ChLOAD=1 with TABLENO=72 refers to the one item Open seeds.
        /// </summary>
        const string Channel = "ChName=CHN_{0},ChPar=9901,ChGroupNo=49,ChCOLOR=#FF0000,ChFONT=#000000,ChLOAD=1,ChTYPE=0,ChSCALE=0,TABLENO=72,DIV=1,OFFSET=0\n";

        static WaveFormTrace Open(MmainForm main)
        {
            string cs = TestDatabase.Create("INSERT INTO TableDetail (table_no, item_no, name, name_cn) VALUES (72, 1, 'Run', 'Run');");
            WaveFormTrace f = new WaveFormTrace(cs);
            // Reading Handle creates the window without showing it, so the grids can be filled and
            // read.
            IntPtr handle = f.Handle;
            // mainForm is looked up on BaseForm because a private field of a base class is not
            // found through the derived type.
            typeof(BaseForm).GetField("mainForm", Own).SetValue(f, main);
            // grid1 gets one row for each of the eight channels before any file writes into it.
            Grid(f, "grid1").Rows.Add(8);
            return f;
        }

        [Fact]
        public void OfflineFileOfTwoChannelsIsReadBackSampleBySample()
        {
            using (MmainForm main = new MmainForm())
            using (WaveFormTrace f = Open(main))
            {
                List<string[]>[] ch;
                // Each "CHN_n=100=50=a,b,c" entry yields three samples of the form
                // {"100","50",value}. Two lines of three give six, so ch[0][5] is
                // {"100","50","10"}.
                Assert.True(Parse(f, string.Format(Channel, 0) + string.Format(Channel, 1)
                    + "CHN_1=100=50=1,2,3;CHN_2=100=50=-4,5,6\nPar1=7;Par2= \nCHN_1=100=50=8,9,10;CHN_2=100=50=11,12,13\n", out ch));
                Assert.Equal(6, ch[0].Count);
                Assert.Equal(new[] { "100", "50", "10" }, ch[0][5]);
                Assert.Equal("-4", ch[1][0][2]);
                Assert.Equal("13", ch[1][5][2]);
                // Only two channels are declared, so the third slot stays empty.
                Assert.Empty(ch[2]);
                Assert.Equal(3, ch[8].Count);
                Assert.Equal("7", ch[8][2][2]);
                // Channel 1's load 1 is shown as "[1] Run" from table 72, and its #FF0000 colour
                // is shown as red.
                Assert.Equal("[1] Run", Grid(f, "grid1")[1, 1].Value);
                Assert.Equal(Color.Red.ToArgb(), Grid(f, "grid1")[3, 1].Style.BackColor.ToArgb());
            }
        }

        // a recording made with fewer than 4 common parameters plays back (their empty rows are not drawn)
        [Fact]
        public void PlaybackDrawsTheChannelsAndTheCommonParametersThatAreSet()
        {
            using (MmainForm main = new MmainForm())
            using (WaveFormTrace f = Open(main))
            {
                // ParGrid gets four rows for the common parameters, of which the file fills only
                // the first.
                Grid(f, "ParGrid").Rows.Add(4);
                List<string[]>[] ch;
                Assert.True(Parse(f, string.Concat(Enumerable.Range(0, 8).Select(i => string.Format(Channel, i)))
                    + "CommonPAR=2.0,NAME=Speed,VALUE=,COLOR=Lime,PARNO=5200,GROUPNO=2,SHOW=1,MAX=6000,SCALE=0,TYPE=0,TABLENO=,MIN=-6000,UNIT=rpm,MODE=2\n"
                    + "CommonPAR=,NAME=,VALUE=,COLOR=,PARNO=,GROUPNO=,SHOW=,MAX=,SCALE=,TYPE=,TABLENO=,MIN=,UNIT=,MODE=\n"
                    + string.Join(";", Enumerable.Range(1, 8).Select(i => "CHN_" + i + "=100=50=1,2,3")) + "\nPar1=7;Par2= \n", out ch));
                typeof(WaveFormTrace).GetField("LOffDataList", Own).SetValue(f, ch);
                // iEndNo and num_1 set the playback range, so three samples from the first are
                // drawn.
                typeof(WaveFormTrace).GetField("iEndNo", Own).SetValue(f, 3);
                ((Control)typeof(WaveFormTrace).GetField("num_1", Own).GetValue(f)).Text = "1";
                Call(f, "OneRefreshWaveData");
                ZedGraphControl wave = (ZedGraphControl)typeof(WaveFormTrace).GetField("wave1", Own).GetValue(f);
                // Nine curves are eight channels plus the one common parameter that is set; the
                // blank one is not drawn.
                Assert.Equal(9, wave.GraphPane.CurveList.Count);
            }
        }

        // the write grid's first row, filled while its cell is being edited (Mono edits the current cell at once), keeps its Par
        [Fact]
        public void WriteParameterRowsFilledOnOpenKeepTheirParWhenTheCurrentCellMoves()
        {
            using (MmainForm main = new MmainForm())
            using (WaveFormTrace f = Open(main))
            {
                f.Show();
                object[] args = { null };
                // The out parameter returns the new table through args[0].
                Call(f, "CreateEmptyParameterDatatable", args);
                System.Data.DataTable dt = (System.Data.DataTable)args[0];
                dt.Rows.Add("1.0");
                dt.Rows.Add("1.1");
                DataGridView grid = Grid(f, "grid_pra_write");
                Call(f, "SetData", dt, grid);
                grid.CurrentCell = grid[3, 1];
                Assert.Equal("1.0", grid[0, 0].Value);
            }
        }

        [Fact]
        public void OfflineFileWithShortChannelLineOrAnItemMissingFromItsTableIsRefused()
        {
            using (MmainForm main = new MmainForm())
            using (WaveFormTrace f = Open(main))
            {
                List<string[]>[] ch;
                // The header line lacks most channel fields, so parsing must fail.
                Assert.False(Parse(f, "ChName=CHN_0,ChPar=9901,ChCOLOR=#FF0000\n", out ch));
                // Load 2 has no item in table 72, so a channel that points to it is refused.
                Assert.False(Parse(f, string.Format(Channel, 0).Replace("ChLOAD=1", "ChLOAD=2"), out ch));
            }
        }

        // Edit Channels: a save that stops partway (a row added above the eight channels pushes the eighth past the channel table) is reported, not taken as a change
        [Fact]
        public void ChannelSaveThatStopsPartwayIsReportedAndNotTakenAsAChange()
        {
            // Parameters 9900 to 9959 in group 49 form the channel table the dialog writes into.
            string cs = TestDatabase.Create("INSERT INTO TableDetail (table_no, item_no, name, name_cn) VALUES (72, 1, 'Run', 'Run');" + string.Concat(Enumerable.Range(9900, 60).Select(par =>
                "INSERT INTO ResourceMaster (ParNo, ParName, GroupNo, Load, istable, table_no, scale, type, Mode, Min_v, Max_v, ReadOnly) VALUES (" + par + ", 'P', 49, 1, 1, 72, 0, 0, 2, '0', '9', 0);")));
            System.Data.DataTable channels = new System.Data.DataTable();
            foreach (string column in new[] { "ParName", "Color", "Font", "Load", "Div", "Offset", "Binary_trace", "ParNo", "GroupNo" })
                channels.Columns.Add(column);
            for (int i = 0; i < 8; i++)
                channels.Rows.Add("P", "#FF0000", "#000000", "1", "5", "5", "1", "", "49");
            using (MmainForm main = new MmainForm())
            using (ChartConfigDialog dialog = new ChartConfigDialog(ref channels, cs, main, new Dictionary<string, Dictionary<string, List<double>>>()))
            {
                dialog.Show();
                typeof(ChartConfigDialog).GetMethod("btnAdd_Click", Own).Invoke(dialog, new object[] { null, EventArgs.Empty });
                // Exactly one message is expected for the save that stops partway, and BChange
                // must stay false after it.
                Assert.Single(Dialogs.Answer(() => typeof(ChartConfigDialog).GetMethod("btnSave_Click", Own, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(dialog, new object[] { null, EventArgs.Empty })));
                Assert.False(dialog.BChange);
            }
        }

        [Fact]
        public void ValuesAreScaledToGridDivisions()
        {
            // The parameterless constructor needs no database; only ParGrid's first row is set up
            // for the scaling calls.
            using (WaveFormTrace f = new WaveFormTrace())
            {
                DataGridView par = Grid(f, "ParGrid");
                par.Rows.Add();
                par[8, 0].Value = "1";
                par[9, 0].Value = "0";
                par[13, 0].Value = "2";
                // The expected results are fixed for these inputs and ParGrid settings, so a
                // change in the scaling formulas fails here.
                Assert.Equal(-1.0, (double)Call(f, "GetParValue", "65526", 0));
                Assert.Equal(1.0, (double)Call(f, "ZoomYScale", 4000.0, 2.0));
                PointPairList points = new PointPairList();
                points.Add(0, 3);
                Call(f, "ChangeYScale", points, 2.0, 4.0);
                Assert.Equal(1.5, points[0].Y);
            }
        }
    }
}
