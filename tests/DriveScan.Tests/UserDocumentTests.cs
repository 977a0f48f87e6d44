/*
 * Exercises the user-document list through its private handlers and grid. Documents are added,
 * named and saved to UserDocumentFileName.data under sharedLocalData, then read back both from
 * that file through XmlConfigProvider and by opening the screen again. The file is deleted first,
 * so the run starts from an empty list. A second session checks that reusing a name raises a
 * message and leaves the saved list unchanged.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalvalix.MelveTec.Software.DriveScan;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace DriveScan.Tests
{
    public class UserDocumentTests
    {
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        static DataGridView Grid(UserDocument ud) => (DataGridView)typeof(UserDocument).GetField("grid", Own).GetValue(ud);

        static void Call(UserDocument ud, string name) => typeof(UserDocument).GetMethod(name, Own).Invoke(ud, new object[] { null, EventArgs.Empty });

        [Fact]
        public void DocumentsSavedAreListedAgainAndADuplicateNameIsRefused()
        {
            // Under the application folder; XmlConfigProvider reads the same file that the screen
            // writes.
            string file = Application.StartupPath + "\\sharedLocalData\\UserDocumentFileName.data";
            File.Delete(Path.Combine(Application.StartupPath, "sharedLocalData", "UserDocumentFileName.data"));
            using (MmainForm main = new MmainForm(TestDatabase.Create()))
            {
                main.Show();
                // the main window's Monitor -> User Document Manager makes it as here (and shows it as a dialog)
                using (UserDocument ud = new UserDocument())
                {
                    ud.Show(main);
                    DataGridView grid = Grid(ud);
                    // The added rows are 1 and 2; row 0 is the Default Parameters entry, which is
                    // not written to the file.
                    Call(ud, "btnRowAdd_Click");
                    Call(ud, "btnRowAdd_Click");
                    grid[1, 1].Value = "Doc1";
                    grid[1, 2].Value = "Doc2";
                    Call(ud, "btnSave_Click");
                }
                Assert.Equal(new[] { "Doc1", "Doc2" }, new XmlConfigProvider<DataTable>(file).GetConfig().Rows.Cast<DataRow>().Select(r => r["Name"]).OrderBy(n => n));

                using (UserDocument ud = new UserDocument())
                {
                    ud.Show(main);
                    DataGridView grid = Grid(ud);
                    // Reopened, the grid lists the built-in entry followed by the saved names.
                    Assert.Equal(new[] { "Default Parameters", "Doc1", "Doc2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    Call(ud, "btnRowAdd_Click");
                    grid.CurrentCell = grid[1, 1];
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = "Doc2";

                    // Leaving the edited cell runs the duplicate-name check.
                    var messages = Dialogs.Answer(() => grid.CurrentCell = grid[2, 1]);

                    Assert.Equal(new[] { "The document name Doc2 is already used." }, messages);
                    Call(ud, "btnSave_Click");
                }
                // Saving after the refusal still leaves two documents in the file.
                Assert.Equal(2, new XmlConfigProvider<DataTable>(file).GetConfig().Rows.Count);
            }
        }
    }
}
