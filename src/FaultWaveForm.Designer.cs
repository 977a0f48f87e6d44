using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Controls;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    partial class FaultWaveForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.waitingPanel = Put(new Panel(), this, "waitingPanel", "", 350, 250, 420, 70);
            this.waitingPanel.BorderStyle = BorderStyle.FixedSingle;
            this.waitingPanel.Visible = false;
            this.lblWaittingComent = Put(new Label(), this.waitingPanel, "lblWaittingComent", "", 10, 10, 400, 20);
            this.waitingProcess = Put(new ProgressBar(), this.waitingPanel, "waitingProcess", "", 10, 36, 400, 20);
            this.tabControl1 = Put(new TabControl(), this, "tabControl1", "", 0, 0, 100, 100);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabPage1 = Put(new TabPage(), this.tabControl1, "tabPage1", "Fault Record", 0, 0, 100, 100);
            this.tabPage2 = Put(new TabPage(), this.tabControl1, "tabPage2", "Fault Trace", 0, 0, 100, 100);
            this.tabPage2.AutoScroll = true;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);

            this.pnl_Top = Put(new Panel(), this, "pnl_Top", "", 0, 0, 100, 66);
            this.pnl_Top.Dock = DockStyle.Top;
            this.rbt_trace_on = Put(new RadioButton(), this.pnl_Top, "rbt_trace_on", "Online", 8, 8, 75, 22);
            this.rbt_trace_on.Checked = true;
            this.rbt_trace_off = Put(new RadioButton(), this.pnl_Top, "rbt_trace_off", "Offline", 88, 8, 75, 22);
            this.rbt_trace_on.CheckedChanged += new System.EventHandler(this.rbt_trace_on_OFF_CheckedChanged);
            this.rbt_trace_off.CheckedChanged += new System.EventHandler(this.rbt_trace_on_OFF_CheckedChanged);
            this.btnOpenFile = Put(new MyButton(), this.pnl_Top, "btnOpenFile", "Open File", 170, 6, 90, 25);
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            Put(new Label(), this.pnl_Top, "lblTotalFaults", "Total Faults", 275, 11, 80, 18);
            this.numTotalFaults = Put(new MyNumber(), this.pnl_Top, "numTotalFaults", "0", 358, 8, 50, 21);
            this.numTotalFaults.Tag = "105.1";
            Put(new Label(), this.pnl_Top, "lblFaultTrace", "Fault No.", 420, 11, 60, 18);
            this.numFaultTrace = Put(new MyNumber(), this.pnl_Top, "numFaultTrace", "0", 482, 8, 40, 21);
            this.numFaultTrace.Tag = "105.2";
            this.btnDown_fault = Put(new MyButton(), this.pnl_Top, "btnDown_fault", "<", 525, 6, 28, 25);
            this.btnUp_fault = Put(new MyButton(), this.pnl_Top, "btnUp_fault", ">", 555, 6, 28, 25);
            this.btnDown_fault.Click += new System.EventHandler(this.btnUp_fault_Click);
            this.btnUp_fault.Click += new System.EventHandler(this.btnUp_fault_Click);
            Put(new Label(), this.pnl_Top, "lblTraceSample", "Sample", 600, 11, 55, 18);
            this.numTraceSample = Put(new MyNumber(), this.pnl_Top, "numTraceSample", "99", 657, 8, 40, 21);
            this.numTraceSample.Tag = "105.6";
            this.btnDown_Sample = Put(new MyButton(), this.pnl_Top, "btnDown_Sample", "<", 700, 6, 28, 25);
            this.btnUp_Sample = Put(new MyButton(), this.pnl_Top, "btnUp_Sample", ">", 730, 6, 28, 25);
            this.btnDown_Sample.Click += new System.EventHandler(this.btnUp_Sample_Click);
            this.btnUp_Sample.Click += new System.EventHandler(this.btnUp_Sample_Click);
            this.btnRead = Put(new MyButton(), this.pnl_Top, "btnRead", "Read", 8, 36, 100, 25);
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnCharRecord = Put(new MyButton(), this.pnl_Top, "btnCharRecord", "Char Record", 113, 36, 100, 25);
            this.btnCharRecord.Click += new System.EventHandler(this.btnCharRecord_Click);
            this.button_SaveR = Put(new MyButton(), this.pnl_Top, "button_SaveR", "Save Records", 218, 36, 100, 25);
            this.button_SaveR.Click += new System.EventHandler(this.button1_Click);
            this.btnSave = Put(new MyButton(), this.pnl_Top, "btnSave", "Save", 323, 36, 100, 25);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnConnect = Put(new MyButton(), this.pnl_Top, "btnConnect", "Refresh", 428, 36, 100, 25);
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);

            this.btnUp1 = Put(new MyButton(), this.tabPage1, "btnUp1", "Insert Above", 3, 3, 90, 25);
            this.btnDown1 = Put(new MyButton(), this.tabPage1, "btnDown1", "Insert Below", 96, 3, 90, 25);
            this.btnDel1 = Put(new MyButton(), this.tabPage1, "btnDel1", "Delete", 189, 3, 90, 25);
            Put(new Label(), this.tabPage1, "lblRecord", "Record parameters", 290, 8, 200, 18);
            this.grid_Record = Put(new MyDataGrid(), this.tabPage1, "grid_Record", "", 3, 32, 580, 400);
            this.btnUp2 = Put(new MyButton(), this.tabPage1, "btnUp2", "Insert Above", 590, 3, 90, 25);
            this.btnDown2 = Put(new MyButton(), this.tabPage1, "btnDown2", "Insert Below", 683, 3, 90, 25);
            this.btnDel2 = Put(new MyButton(), this.tabPage1, "btnDel2", "Delete", 776, 3, 90, 25);
            Put(new Label(), this.tabPage1, "lblTrace", "Trace parameters", 877, 8, 200, 18);
            this.grid_Trace = Put(new MyDataGrid(), this.tabPage1, "grid_Trace", "", 590, 32, 580, 400);
            foreach (MyButton button in new MyButton[] { this.btnUp1, this.btnDown1, this.btnUp2, this.btnDown2 })
            {
                button.Click += new System.EventHandler(this.btnUp1_Click);
            }
            this.btnDel1.Click += new System.EventHandler(this.btnDel1_Click);
            this.btnDel2.Click += new System.EventHandler(this.btnDel1_Click);
            foreach (MyDataGrid grid in new MyDataGrid[] { this.grid_Record, this.grid_Trace })
            {
                string[] headers = { "", "Par", "", "Name", "Value", "Unit" };
                for (int i = 0; i < 16; i++)
                {
                    DataGridViewColumn column = i == 0 ? (DataGridViewColumn)new DataGridViewImageColumn() : new DataGridViewTextBoxColumn();
                    column.HeaderText = i < headers.Length ? headers[i] : "";
                    column.Width = i == 0 ? 30 : i == 3 ? 190 : i == 4 ? 120 : 80;
                    column.ReadOnly = i != 1;
                    column.Visible = i < 6 && i != 2;
                    grid.Columns.Add(column);
                }
                grid.CellValidating += new DataGridViewCellValidatingEventHandler(this.grid_Record_CellValidating);
                grid.RowTemplate.Height = 21;
            }

            this.pnl_Scale = Put(new Panel(), this.tabPage2, "pnl_Scale", "", 5, 0, 364, 30);
            this.pnl_Scale.BackColor = System.Drawing.Color.Black;
            this.pnl_Scale.Paint += new PaintEventHandler(this.pnl_Scale_Paint);
            this.pnl_White = Put(new Panel(), this.pnl_Scale, "pnl_White", "", 0, 0, 364, 4);
            this.pnl_White.Dock = DockStyle.Bottom;
            this.pnl_White.BackColor = System.Drawing.Color.White;
            this.pnl_9 = Put(new Panel(), this.tabPage2, "pnl_9", "", 590, 0, 590, 532);
            this.grp_1 = WaveGroup(1, out this.wave_1, out this.num_val_1, out this.num_min_1, out this.num_max_1, out this.lblUnit_1);
            this.grp_2 = WaveGroup(2, out this.wave_2, out this.num_val_2, out this.num_min_2, out this.num_max_2, out this.lblUnit_2);
            this.grp_3 = WaveGroup(3, out this.wave_3, out this.num_val_3, out this.num_min_3, out this.num_max_3, out this.lblUnit_3);
            this.grp_4 = WaveGroup(4, out this.wave_4, out this.num_val_4, out this.num_min_4, out this.num_max_4, out this.lblUnit_4);
            this.grp_5 = WaveGroup(5, out this.wave_5, out this.num_val_5, out this.num_min_5, out this.num_max_5, out this.lblUnit_5);
            this.grp_6 = WaveGroup(6, out this.wave_6, out this.num_val_6, out this.num_min_6, out this.num_max_6, out this.lblUnit_6);
            this.grp_7 = WaveGroup(7, out this.wave_7, out this.num_val_7, out this.num_min_7, out this.num_max_7, out this.lblUnit_7);
            this.grp_8 = WaveGroup(8, out this.wave_8, out this.num_val_8, out this.num_min_8, out this.num_max_8, out this.lblUnit_8);
            this.grp_9 = WaveGroup(9, out this.wave_9, out this.num_val_9, out this.num_min_9, out this.num_max_9, out this.lblUnit_9);
            this.grp_10 = WaveGroup(10, out this.wave_10, out this.num_val_10, out this.num_min_10, out this.num_max_10, out this.lblUnit_10);
            this.grp_11 = WaveGroup(11, out this.wave_11, out this.num_val_11, out this.num_min_11, out this.num_max_11, out this.lblUnit_11);
            this.grp_12 = WaveGroup(12, out this.wave_12, out this.num_val_12, out this.num_min_12, out this.num_max_12, out this.lblUnit_12);
            this.grp_13 = WaveGroup(13, out this.wave_13, out this.num_val_13, out this.num_min_13, out this.num_max_13, out this.lblUnit_13);
            this.grp_14 = WaveGroup(14, out this.wave_14, out this.num_val_14, out this.num_min_14, out this.num_max_14, out this.lblUnit_14);
            this.grp_15 = WaveGroup(15, out this.wave_15, out this.num_val_15, out this.num_min_15, out this.num_max_15, out this.lblUnit_15);
            this.grp_16 = WaveGroup(16, out this.wave_16, out this.num_val_16, out this.num_min_16, out this.num_max_16, out this.lblUnit_16);

            this.backgroundWorker_ReadALl = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_ReadALl.WorkerSupportsCancellation = true;
            this.backgroundWorker_ReadALl.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_ReadALl_DoWork);
            this.backgroundWorker_SaveRecord = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_SaveRecord.WorkerSupportsCancellation = true;
            this.backgroundWorker_SaveRecord.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_SaveRecord_DoWork);
            this.backgroundWorker_Trace = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_Trace.WorkerSupportsCancellation = true;
            this.backgroundWorker_Trace.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Trace_DoWork);

            this.ClientSize = new System.Drawing.Size(1190, 640);
            this.Name = "FaultWaveForm";
            this.Text = "Fault Record";
            this.Load += new System.EventHandler(this.FaultWaveForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.FaultWaveForm_FormClosing);
            this.Paint += new PaintEventHandler(this.FaultWaveForm_Paint);
            this.ResumeLayout(false);
        }

        private static T Put<T>(T control, Control parent, string name, string text, int x, int y, int width, int height) where T : Control
        {
            control.Name = name;
            control.Text = text;
            control.SetBounds(x, y, width, height);
            parent.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Wave N with its group (value, min, max, unit): 1-8 on tabPage2, 9-16 on pnl_9
        /// </summary>
        private GroupBox WaveGroup(int n, out ZedGraph.ZedGraphControl wave, out MyNumber val, out MyNumber min, out MyNumber max, out Label unit)
        {
            Control parent = n > 8 ? (Control)this.pnl_9 : this.tabPage2;
            int y = 32 + (n - 1) % 8 * 62;
            wave = Put(new ZedGraph.ZedGraphControl(), parent, "wave_" + n, "", 5, y, 330, 58);
            wave.Click += new System.EventHandler(this.wave_1_Click);
            wave.MouseClick += new MouseEventHandler(this.wave_1_MouseClick);
            GroupBox grp = Put(new GroupBox(), parent, "grp_" + n, "", 340, y, 240, 58);
            val = Put(new MyNumber(), grp, "num_val_" + n, "", 6, 24, 60, 21);
            min = Put(new MyNumber(), grp, "num_min_" + n, "", 70, 24, 60, 21);
            max = Put(new MyNumber(), grp, "num_max_" + n, "", 134, 24, 60, 21);
            unit = Put(new Label(), grp, "lblUnit_" + n, "", 198, 27, 40, 18);
            return grp;
        }

        private Panel pnl_Top, pnl_Scale, pnl_White, pnl_9, waitingPanel;
        private Label lblWaittingComent;
        private ProgressBar waitingProcess;
        private TabControl tabControl1;
        private TabPage tabPage1, tabPage2;
        private RadioButton rbt_trace_on, rbt_trace_off;
        private MyButton btnOpenFile, btnRead, btnCharRecord, button_SaveR, btnSave, btnConnect;
        private MyButton btnUp_fault, btnDown_fault, btnUp_Sample, btnDown_Sample;
        private MyButton btnUp1, btnDown1, btnDel1, btnUp2, btnDown2, btnDel2;
        private MyNumber numTotalFaults, numFaultTrace, numTraceSample;
        private MyDataGrid grid_Record, grid_Trace;
        private System.ComponentModel.BackgroundWorker backgroundWorker_ReadALl, backgroundWorker_SaveRecord, backgroundWorker_Trace;
        private GroupBox grp_1, grp_2, grp_3, grp_4, grp_5, grp_6, grp_7, grp_8, grp_9, grp_10, grp_11, grp_12, grp_13, grp_14, grp_15, grp_16;
        private ZedGraph.ZedGraphControl wave_1, wave_2, wave_3, wave_4, wave_5, wave_6, wave_7, wave_8, wave_9, wave_10, wave_11, wave_12, wave_13, wave_14, wave_15, wave_16;
        private MyNumber num_val_1, num_val_2, num_val_3, num_val_4, num_val_5, num_val_6, num_val_7, num_val_8, num_val_9, num_val_10, num_val_11, num_val_12, num_val_13, num_val_14, num_val_15, num_val_16;
        private MyNumber num_min_1, num_min_2, num_min_3, num_min_4, num_min_5, num_min_6, num_min_7, num_min_8, num_min_9, num_min_10, num_min_11, num_min_12, num_min_13, num_min_14, num_min_15, num_min_16;
        private MyNumber num_max_1, num_max_2, num_max_3, num_max_4, num_max_5, num_max_6, num_max_7, num_max_8, num_max_9, num_max_10, num_max_11, num_max_12, num_max_13, num_max_14, num_max_15, num_max_16;
        private Label lblUnit_1, lblUnit_2, lblUnit_3, lblUnit_4, lblUnit_5, lblUnit_6, lblUnit_7, lblUnit_8, lblUnit_9, lblUnit_10, lblUnit_11, lblUnit_12, lblUnit_13, lblUnit_14, lblUnit_15, lblUnit_16;
    }
}
