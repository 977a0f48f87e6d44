/*
 * These tests drive the parameter-database screens end to end. Each test builds its own database
 * from the DriveScan.sql script plus a few rows, then opens the screen, usually as an MDI child of
 * a shown main window. Private grids, dialogs and handlers are reached by reflection, and each
 * test checks the grid contents or what the screen wrote back, read through a fresh connection.
 * Dialogs.Answer wraps any step that may raise a message box or file dialog, and the tests compare
 * its result with the messages they expect.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalvalix.MelveTec.Software.DriveScan;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using Zalvalix.MelveTec.Software.DriveScan.Database;
using Zalvalix.MelveTec.Software.DriveScan.Resources;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace DriveScan.Tests
{
    public class ParameterDatabaseScreensTests
    {
        /// <summary>
        /// Reflection with these flags sees only non-public instance members, so a handler made
        /// public or static would come back null and the test would fail with a
        /// NullReferenceException rather than an assertion.
        /// </summary>
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// GetTempFileName makes a new file on each call, so no two tests share a database. The
        /// rows are appended after the schema script so their INSERTs run once the tables exist.
        /// The connection is closed before any screen opens its own connection from the returned
        /// string.
        /// </summary>
        static string Database(string rows)
        {
            string cs = "Data Source=" + Path.GetTempFileName();
            var conn = new HiConnection().GetConnection(cs);
            conn.Open();
            new HIOleDBAdapter(conn).UpdateSql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DriveScan.sql")) + rows, null);
            conn.Close();
            return cs;
        }

        static T Get<T>(object form, string field)
        {
            // GetField returns null for an unknown name, so a renamed field shows up as a
            // NullReferenceException here; a field of another type fails the cast.
            return (T)form.GetType().GetField(field, Own).GetValue(form);
        }

        static void Call(object form, string name, params object[] args)
        {
            // With no arguments the handler gets (null, EventArgs.Empty), which fits the usual
            // (object sender, EventArgs e) signature. Methods with other parameters, such as
            // SetReadingValue or a handler that reads its sender, need their arguments passed
            // explicitly. An overloaded name would make GetMethod throw AmbiguousMatchException.
            form.GetType().GetMethod(name, Own).Invoke(form, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The screen that the main window's menu or tool button handler opens
        /// </summary>
        static T Opened<T>(MmainForm main, string handler) where T : Form
        {
            // DoEvents lets the handler's new form load before it is looked up under its class
            // name in instancedForms; a handler that registers the form under another key makes
            // the cast fail.
            Call(main, handler);
            Application.DoEvents();
            return (T)main.instancedForms[typeof(T).Name];
        }

        static T Open<T>(MmainForm main, T form) where T : Form
        {
            // MdiParent must be set before Show so the screen opens inside the main window;
            // DoEvents then runs its Load and Activated handlers before the test reads any grid.
            form.MdiParent = main;
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ParameterAddedInParameterMasterIsSavedWithItsDefaultScaledAndShownWhenReopened()
        {
            // Group 3 starts with no parameters, so the detail grid is empty until btnDownD_Click
            // adds the first row.
            string cs = Database("INSERT INTO ResourceGroup (GroupNo, GroupName, rmk, ver) VALUES (3, 'Motor', '', 0);");
            using (MmainForm main = new MmainForm(cs))
            {
                main.Show();
                ParameterMaster pm = Open(main, new ParameterMaster(cs));
                Assert.Equal("P3", Get<DataGridView>(pm, "GridGroup")[0, 0].Value);
                Call(pm, "btnDownD_Click");
                DataGridView grid = Get<DataGridView>(pm, "GridDetail");
                grid.CurrentCell = grid[1, 0];
                grid[2, 0].Value = "Speed";
                grid[6, 0].Value = "2";
                grid[9, 0].Value = "2";
                grid.CurrentCell = grid[12, 0];
                grid.BeginEdit(false);
                grid.EditingControl.Text = "1.15"; // 1.15 x 100 is the whole number 115
                // Moving the current cell commits the typed 1.15. No message may appear, because
                // the value is still a whole number once scaled.
                Assert.Empty(Dialogs.Answer(() => grid.CurrentCell = grid[2, 0]));
                grid[6, 0].Value = "1";
                grid[9, 0].Value = "2";
                grid[11, 0].Value = "100";
                grid[12, 0].Value = "12.5";
                Call(pm, "ParameterMaster_Activated"); // activated again before saving: the edits stay
                Call(pm, "btnSave_Click");
            }
            // The database is read only after the main window is disposed. The expected ParNo 5300
            // belongs to group 3, and Default_v 125.0 is the 12.5 typed last, multiplied by ten.
            DataTable saved = new HIOleDBAdapter(new HiConnection().GetConnection(cs)).Select("select ParNo, Default_v from ResourceMaster", "", "");
            Assert.Equal(5300L, saved.Rows[0]["ParNo"]);
            Assert.Equal(125.0, saved.Rows[0]["Default_v"]);
            // A second main window has no state left from the first, so "Speed" can only come back
            // from the saved database.
            using (MmainForm main = new MmainForm(cs))
            {
                main.Show();
                Assert.Equal("Speed", Get<DataGridView>(Open(main, new ParameterMaster(cs)), "GridDetail")[2, 0].Value);
            }
        }

        [Fact]
        public void ParameterMasterExcelExportImportAndSaveLeaveTheGroupWithItsRowsOnceWithTheFilesValues()
        {
            // The group has exactly two parameters. After export, import and save, exactly two
            // rows must remain, so any duplication by the import would fail the final assertion.
            string cs = Database("INSERT INTO ResourceGroup (GroupNo, GroupName, rmk, ver) VALUES (0, 'Control', '', 0);" +
                "INSERT INTO ResourceMaster (ParNo, ParName, GroupNo, Load, istable, scale, type, Unit, Mode, Min_v, Max_v, Default_v, Online, ReadOnly, AccessLvl) " +
                "VALUES (5000, 'Mode', 0, 0, 0, 0, 0, 0, 2, '0', '10', 1, 1, 0, 0), (5001, 'Gain', 0, 0, 0, 0, 0, 0, 2, '0', '100', 5, 1, 0, 0);");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            using (MmainForm main = new MmainForm(cs))
            {
                main.Show();
                ParameterMaster pm = Open(main, new ParameterMaster(cs));
                // Dialogs.Answer fills the save dialog with the temp path, so the export writes to
                // a known file.
                Dialogs.Answer(() => Call(pm, "btnExport_Click"), Get<FileDialog>(pm, "savaFilrDialog"), file);
                // The export is treated as tab-separated text. Only Gain is renamed, so a saved
                // "GainX" proves the saved values came from the file and not from the grid as it
                // was.
                File.WriteAllText(file, File.ReadAllText(file).Replace("\tGain\t", "\tGainX\t"));

                Assert.Equal(new[] { "The file was imported." }, Dialogs.Answer(() => Call(pm, "btnEmport_Click"), Get<FileDialog>(pm, "openFileDialog"), file));
                Call(pm, "btnSave_Click");
            }
            DataTable saved = new HIOleDBAdapter(new HiConnection().GetConnection(cs)).Select("select ParName from ResourceMaster", "", " order by ParNo");
            // Ordering by ParNo gives 5000 then 5001. The sequence comparison also fails if the
            // import added rows instead of replacing them.
            Assert.Equal(new object[] { "Mode", "GainX" }, saved.Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void EditParameterXmlImportSetsTheRowsLoadAndRefusesAFileWhoseRowsDoNotFitTheList()
        {
            // The two parameters 5101 and 5102 are the only rows the list shows, and the XML
            // written below must match them.
            string cs = Database("INSERT INTO ResourceGroup (GroupNo, GroupName, rmk, ver) VALUES (1, 'Basic', '', 0);" +
                "INSERT INTO ResourceMaster (ParNo, ParName, GroupNo, istable, scale, type, Mode, Min_v, Max_v, Online, ReadOnly) VALUES (5101, 'A', 1, 0, 0, 0, 2, '0', '100', 1, 0), (5102, 'B', 1, 0, 0, 0, 2, '0', '100', 1, 0);");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            using (MmainForm main = new MmainForm(cs))
            {
                main.Show();
                EditParameter ep = Opened<EditParameter>(main, "toolStripButton2_Click");
                BackgroundWorker reader = Get<BackgroundWorker>(ep, "backgroundWorker_Read");
                // The import runs on backgroundWorker_Read, so the action pumps messages until the
                // worker is idle before the grid is checked.
                Action import = () =>
                {
                    Call(ep, "btnImportXml_Click");
                    while (reader.IsBusy) Application.DoEvents();
                };
                while (reader.IsBusy) Application.DoEvents();
                // The copy keeps the test's edits away from the screen's own table. Its column
                // layout is the one the screen reads back.
                DataTable list = Get<DataTable>(ep, "dtparameter").Copy();
                list.TableName = "ResourceMaster"; // as btnExportXml_Click writes it
                list.Rows[0]["Setting"] = "12";
                list.Rows[1]["Setting"] = "34";
                list.WriteXml(file);

                Assert.Equal(new[] { "The file was imported." }, Dialogs.Answer(import, Get<FileDialog>(ep, "openFileDialog"), file));
                DataGridView grid = Get<DataGridView>(ep, "GridDetail");
                // Column 5 shows the Setting values taken from the file, row by row.
                Assert.Equal(new object[] { "12", "34" }, new[] { grid[5, 0].Value, grid[5, 1].Value });

                // 5109 is not in the list, so the file no longer matches the rows shown.
                list.Rows[0]["ParNo"] = 5109;
                list.WriteXml(file);
                // The expected text comes from the resource manager, so the assertion holds
                // whatever the wording of UE10032.
                Assert.Equal(new[] { new ResourcesManager().GetMessages("UE10032") }, Dialogs.Answer(import, Get<FileDialog>(ep, "openFileDialog"), file));
                // After the refused file, the first row's column 5 is expected to be empty, not
                // the 12 from the earlier import.
                Assert.Equal("", grid[5, 0].Value);
            }
        }

        [Fact]
        public void ApplicationMasterRowsTypedAsGroupAndNumberAreSavedAndShownWhenReopened()
        {
            // The project rows seed two groups, three parameters and folder 0, which the
            // basic-function screen opens.
            string cs = Database(ProjectRows);
            using (MmainForm main = new MmainForm(cs))
            {
                main.Show();
                ApplicationMaster am = Opened<ApplicationMaster>(main, "menuItemBasicFunction_Click");
                DataGridView grid = Get<DataGridView>(am, "GridDetail");
                foreach (string par in new[] { "1.2", "2.5" })
                {
                    // btnDown is passed as the sender because the handler reads it; each pass adds
                    // a row and makes it current.
                    Call(am, "btnUp_Click", Get<Control>(am, "btnDown"), EventArgs.Empty);
                    // Column 3 takes "group.number". For example, "1.2" names number 2 of group 1,
                    // which is 5102 'B', and "2.5" names 5205 'C'.
                    grid[3, grid.CurrentCell.RowIndex].Value = par;
                    // The validating handler is called directly with null arguments to resolve the
                    // typed text into the row.
                    Call(am, "GridDetail_CellValidating", null, null);
                }
                Call(am, "btnSave_Click");

                // Opening the screen again reloads it, so the two rows and their names in column 4
                // must come from what was saved.
                grid = Get<DataGridView>(Opened<ApplicationMaster>(main, "menuItemBasicFunction_Click"), "GridDetail");
                Assert.Equal(new object[] { "1.2", "2.5" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
                Assert.Equal(new object[] { "B", "C" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value));
            }
        }

        [Fact]
        public void ApplicationMasterValuesFiledUnderGroupAndNumberReachTheirRowsAndWriteTakesTheNumber()
        {
            // Row 0 is filed under group 1 / ParNo 5101 (shown as 1.1) and row 1 under group 2 /
            // ParNo 5205 (shown as 2.5).
            string cs = Database(ProjectRows + "INSERT INTO ApplicationMaster (AppType, FolderNo, No, GroupNo, ParNo) VALUES (0, 0, 0, 1, 5101), (0, 0, 1, 2, 5205);");
            using (MmainForm main = new MmainForm(cs))
            {
                main.Show();
                ApplicationMaster am = Opened<ApplicationMaster>(main, "menuItemBasicFunction_Click");
                DataGridView grid = Get<DataGridView>(am, "GridDetail");
                main.FinishingBinaryData("1=1.1=500"); // station 1, as the main window files a value read from the drive
                main.FinishingBinaryData("1=2.5=7");

                // SetReadingValue moves the filed value for row 0's "1.1" into column 5.
                Call(am, "SetReadingValue", 0);
                Assert.Equal("500", grid[5, 0].Value);
                grid[20, 0].Value = "2"; // read as a signed 32-bit parameter
                main.FinishingBinaryData("1=1.1=-5");
                Call(am, "SetReadingValue", 0);
                Assert.Equal("-5", grid[5, 0].Value);

                // Marking row 1 with "U" makes the write take that row. Its column 5 must then
                // show 7, the value filed for "2.5".
                grid[0, 1].Value = "U";
                Call(am, "button2_Click"); // Write, no port open: its frames take 2 and 5 as bytes
                Assert.Equal("7", grid[5, 1].Value);
            }
        }

        /// <summary>
        /// Groups 1 and 2 hold 5101 'A', 5102 'B' and 5205 'C', and folder 0 of app type 0 gives
        /// the screen a folder to show.
        /// </summary>
        const string ProjectRows = "INSERT INTO ResourceGroup (GroupNo, GroupName, rmk, ver) VALUES (1, 'Basic', '', 0), (2, 'Motor', '', 0);" +
            "INSERT INTO ResourceMaster (ParNo, ParName, GroupNo, istable, scale, type, Mode, Min_v, Max_v) VALUES (5101, 'A', 1, 0, 0, 0, 2, '0', '1000'), (5102, 'B', 1, 0, 0, 0, 2, '0', '1000'), (5205, 'C', 2, 0, 0, 0, 2, '0', '100');" +
            "INSERT INTO ApplicationGroup (AppType, FolderNo, FolderName) VALUES (0, 0, 'Folder0');";

        [Fact]
        public void CodeTableItemInsertedInEditTableIsEditedSavedAndThenReadOnly()
        {
            // Table 300 starts with no items, so the inserted row is item 2's only row.
            string cs = Database("INSERT INTO TableMst (table_no, name, use_yn, rmk) VALUES (300, 'Baud', 'Y', '');");
            using (MmainForm main = new MmainForm(cs))
            {
                main.Show();
                EditTable et = Open(main, new EditTable(cs));
                // The insert leaves the new row's first editable cell in edit mode, and the typed
                // "2" becomes item_no once EndEdit commits it.
                Call(et, "btnDetailInsertDown_Click");
                DataGridView grid = Get<DataGridView>(et, "gridDetail");
                Assert.True(grid.IsCurrentCellInEditMode);
                grid.EditingControl.Text = "2";
                grid.EndEdit();
                grid[2, 0].Value = "38400";
                Assert.True((bool)et.GetType().GetMethod("DetailGridChanged", Own).Invoke(et, new object[] { 0 })); // leaving the table asks first
                Call(et, "btnDetailUpdate_Click");

                // GetTableList reads the saved items back through its own connection, and item 2
                // must carry the name typed in column 2.
                Assert.Equal("38400", DBUtils.GetTableList(cs, "300").Select("item_no = 2")[0]["name"]);
                // Once saved, the item-number column is locked, so the key of a stored item cannot
                // be edited.
                Assert.True(grid[1, 0].ReadOnly);
            }
        }

        [Fact]
        public void GroupCopiedOntoItselfKeepsItsParametersAndReplacedGroupsTakeTheNumbersOfTheirNewRange()
        {
            // Group 5 holds 5501 'A' and group 105 holds 1502 'B'; these numbers show the range
            // each parameter lands in.
            string cs = Database("INSERT INTO ResourceGroup (GroupNo, GroupName, rmk, ver) VALUES (5, 'Motor', '', 0), (105, 'Extra', '', 0);" +
                "INSERT INTO ResourceMaster (ParNo, ParName, GroupNo, istable) VALUES (5501, 'A', 5, 0), (1502, 'B', 105, 0);");
            using (ChangeGroupNoForm copy = new ChangeGroupNoForm(cs, ChangeGroupNoForm.TASK.COPY, "5"))
            {
                copy.Show();
                Get<Control>(copy, "numDest").Text = "5";
                // Copying group 5 onto itself is answered with OK. The final table still has
                // exactly two rows, so nothing was duplicated.
                Dialogs.Answer(() => Call(copy, "btnBegin_Click"), answer: DialogResult.OK);
            }
            using (ChangeGroupNoForm replace = new ChangeGroupNoForm(cs, ChangeGroupNoForm.TASK.REPLACE, "5"))
            {
                replace.Show();
                Get<Control>(replace, "numDest").Text = "105";
                // The replace swaps the groups' contents. 'A' goes from 5501 in group 5 to 1501 in
                // group 105, and 'B' goes from 1502 to 5502 in group 5.
                Dialogs.Answer(() => Call(replace, "btnBegin_Click"));
            }
            DataTable saved = new HIOleDBAdapter(new HiConnection().GetConnection(cs)).Select("select ParName, GroupNo, ParNo from ResourceMaster", "", " order by ParName");
            Assert.Equal(new[] { "A 105 1501", "B 5 5502" }, saved.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]));
        }

        [Fact]
        public void FolderInsertedAboveOthersIsSavedWithTheOthersRenumberedUnderTheirOwnNames()
        {
            string cs = Database("INSERT INTO ApplicationGroup (AppType, FolderNo, FolderName) VALUES (0, 0, 'F0'), (0, 1, 'F1');");
            using (ApplicationGroup folders = new ApplicationGroup(cs, "0"))
            {
                folders.Show();
                DataGridView grid = Get<DataGridView>(folders, "dataGrid");
                grid.CurrentCell = grid[2, 0];
                // btnUp is the sender, so the new row goes above the current row 0 rather than
                // below it.
                Call(folders, "rowInsert_Click", Get<Control>(folders, "btnUp"), EventArgs.Empty);
                grid[2, 0].Value = "New";
                Call(folders, "btnSave_Click");
            }
            DataTable saved = new HIOleDBAdapter(new HiConnection().GetConnection(cs)).Select("select FolderName from ApplicationGroup", "", " order by FolderNo");
            // Ordering by FolderNo shows the renumbering. The new folder is first, and F0 and F1
            // move down one place each, keeping their names.
            Assert.Equal(new object[] { "New", "F0", "F1" }, saved.Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void GridCellSetByIndexIsReplacedAndComboCellShowsTheNameOfItsValue()
        {
            DataTable items = new DataTable();
            items.Columns.Add("value");
            items.Columns.Add("name");
            items.Rows.Add("0", "x1");
            items.Rows.Add("1", "x0.1");
            MyDataGrid grid = new MyDataGrid();
            grid.Columns.Add(new DataGridViewComboBoxColumn { DataSource = items, ValueMember = "value", DisplayMember = "name" });
            grid.Columns.Add("a", "a");
            grid.Columns.Add("b", "b");
            grid.Rows.Add("1", "A", "B");

            // Replacing cell 1 must leave the row at three cells and leave the neighbouring value
            // "B" in place.
            grid.Rows[0].Cells[1] = new DataGridViewButtonCell();

            Assert.Equal(3, grid.Rows[0].Cells.Count);
            Assert.Equal("B", grid[2, 0].Value);
            // The combo cell holds "1", and its formatted value is the matching name from the
            // items table.
            Assert.Equal("x0.1", grid[0, 0].FormattedValue);
        }

        [Fact]
        public void ShowParameterHandsBackTheChosenParameterAsGroupAndNumber()
        {
            // ConfigParWave, WaveFormTrace and ApplicationMaster look "group.number" up by its address (ParNo)
            string cs = Database("INSERT INTO ResourceGroup (GroupNo, GroupName, rmk, ver) VALUES (1, 'Basic', '', 0);" +
                "INSERT INTO ResourceMaster (ParNo, ParName, GroupNo, istable, Load) VALUES (5100, 'A', 1, 0, 0), (5102, 'B', 1, 0, 0);");
            DataTable dt = new DataTable();
            dt.Columns.Add("GroupNo");
            dt.Columns.Add("ParNo");
            // The empty first row stays untouched; the chosen parameter is expected in row 1.
            dt.Rows.Add("", "");
            using (ShowParameter sp = new ShowParameter(cs, ref dt))
            {
                sp.Show();
                DataGridView grid = Get<DataGridView>(sp, "GridDetail");
                // Row 1 of the list is 5102 'B', so selecting it must hand back the group and
                // number that convert to address 5102.
                grid.CurrentCell = grid[0, 1];
                grid.Rows[1].Selected = true;
                Call(sp, "btnSelect_Click");
                Assert.Equal("5102", CommonUtils.ParameterConvertTOAddress(dt.Rows[1][0] + "." + dt.Rows[1][1]));
            }
        }

        [Fact]
        public void EndEditInEditOnEnterModeCommitsTheCellAndKeepsEditing()
        {
            using (Form form = new Form())
            {
                MyDataGrid grid = new MyDataGrid { EditMode = DataGridViewEditMode.EditOnEnter };
                grid.Columns.Add("a", "a");
                form.Controls.Add(grid);
                form.Show();
                grid.Rows.Add();
                grid.CurrentCell = grid[0, 0];
                grid.BeginEdit(false);
                grid.EditingControl.Text = "12";
                ((TextBox)grid.EditingControl).Select(2, 0);
                grid.CellValidating += (s, e) => e.Cancel = true; // .NET validates when the cell is left, not here

                // EndEdit must report success even though CellValidating cancels, because in this
                // mode validation waits until the cell is left.
                Assert.True(grid.EndEdit());
                Assert.Equal("12", grid[0, 0].Value);
                Assert.True(grid.IsCurrentCellInEditMode);
                Assert.Equal(0, ((TextBox)grid.EditingControl).SelectionLength); // a key typed next goes after "12"
            }
        }
    }
}
