/*
 * Starts the application through MyApplicationContext as the program's entry does, and checks that
 * three of the main window's click handlers open the table editor, parameter master and parameter
 * editor as MDI children.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalvalix.MelveTec.Software.DriveScan;
using Zalvalix.MelveTec.Software.DriveScan.extends;

namespace DriveScan.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensTheDatabaseScreensThroughItsOwnHandlers()
        {
            // as Program.Main starts it: the application context makes and shows the main window
            MyApplicationContext context = new MyApplicationContext(TestDatabase.Create());
            // The context keeps the main window in a private field, read here by reflection.
            MmainForm main = (MmainForm)typeof(MyApplicationContext).GetField("mainForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(context);
            try
            {
                // DoEvents lets the queued load work run before IsLoadOver and the first child,
                // MainFrame, are checked.
                Application.DoEvents();
                Assert.True(main.IsLoadOver);
                Assert.IsType<MainFrame>(main.ActiveMdiChild);
                foreach (string handler in new[] { "btnEditTable_Click", "toolStripTextBox1_Click", "toolStripButton2_Click" })
                {
                    // Each handler gets a null sender and is followed by DoEvents, so its screen
                    // is created and activated before the next one opens.
                    typeof(MmainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
                    Application.DoEvents();
                }
                Assert.IsType<EditTable>(main.instancedForms["EditTable"]);
                Assert.IsType<ParameterMaster>(main.instancedForms["ParameterMaster"]);
                Assert.IsType<EditParameter>(main.instancedForms["EditParameter"]);
                Assert.Same(main, main.instancedForms["EditParameter"].MdiParent);
                Assert.Same(main.instancedForms["EditParameter"], main.ActiveMdiChild);
            }
            finally
            {
                // The window is disposed even when an assert fails, so no form stays open for
                // later tests.
                main.Dispose();
            }
        }
    }
}
