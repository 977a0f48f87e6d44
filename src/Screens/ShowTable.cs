/*
 * Lists TableMst's table_no and name column in a read-only grid and, on OK, writes the chosen row
 * into the caller's list. The dialog keeps the caller's List object, so the caller reads the
 * result from that same list after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Logs;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Lists the code tables; OK gives the chosen table's table_no and name in tableInfo[0] and [1]
    /// </summary>
    public class ShowTable : DialogBaseForm
    {
        private List<string> tableInfo;
        private DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
            MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public ShowTable(string strDatabase, ref List<string> tableInfo)
        {
            Name = Text = "ShowTable";
            DataBaseConnecteString = strDatabase;
            this.tableInfo = tableInfo;
            Button btnOK = new Button { Dock = DockStyle.Bottom, Text = "OK" };
            btnOK.Click += btnOK_Click;
            Controls.Add(grid);
            Controls.Add(btnOK);
            Load += ShowTable_Load;
        }

        private void ShowTable_Load(object sender, EventArgs e)
        {
            // With language "zh-CHS" the name_cn column is shown; any other value shows name.
            string name = Properties.Settings.Default.language == "zh-CHS" ? "name_cn" : "name";
            OleDbConnection conn = (new HiConnection()).GetConnection(DataBaseConnecteString);
            try
            {
                conn.Open();
                // With an empty where this runs "select table_no,name from TableMst  order by
                // table_no".
                grid.DataSource = new HIOleDBAdapter(conn).Select("TableMst", new String[] { "table_no", name }, "", " order by table_no");
            }
            catch (Exception ex)
            {
                // On failure the error is logged and a message is shown, leaving the grid empty;
                // finally closes the connection in either case.
                LogUtils.SetErrLog(ex);
                MessageBoxUtils.ShowErrMsg("E00008");
            }
            finally
            {
                conn.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow != null)
            {
                // Clearing first keeps the list at exactly two entries even if it held earlier
                // values. With no current row, OK does nothing and the dialog stays open.
                tableInfo.Clear();
                tableInfo.Add(grid.CurrentRow.Cells[0].Value.ToString());
                tableInfo.Add(grid.CurrentRow.Cells[1].Value.ToString());
                DialogResult = DialogResult.OK;
            }
        }
    }
}
