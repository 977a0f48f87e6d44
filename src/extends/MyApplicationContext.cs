/*
 * Builds the main form from the given database string, shows it at startup, and ends this
 * context's message loop when that form closes. A loading form is also created, and its close
 * handler shows the main form; the constructor calls that same handler directly instead of waiting
 * for the loading form.
 */
using System;
using System.Windows.Forms;


namespace Zalvalix.MelveTec.Software.DriveScan.extends{
     class MyApplicationContext : ApplicationContext
    {
        private MmainForm mainForm;
        private FormLoad formLoad;
        private MainFrame mainFrame;
        public MyApplicationContext(String _dataBase)
        {
            Application.ApplicationExit += new EventHandler(this.OnApplicationExit);
            mainForm = new MmainForm(_dataBase);
            mainForm.FormClosed += new FormClosedEventHandler(this.mainForm_FormClosed);
            formLoad = new FormLoad();
            formLoad.FormClosed += new FormClosedEventHandler(this.formLoad_FormClosed);
            
            // Both arguments are null because the handler ignores them, so the main form is shown
            // immediately during construction.
            formLoad_FormClosed(null,null);
        }
        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
             mainFrame= new MainFrame(mainForm.DataBaseConnecteString);
                mainFrame.SetParentForm(mainForm);
                mainFrame.MainFrame_Load(null, null);
        }
        private void mainForm_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // When the MainForm closes, we tell the Application to exit.
            ExitThread();
        }
        private void formLoad_FormClosed(Object sender, FormClosedEventArgs e)
        {

            // This can run a second time later if the loading form is ever closed.
            mainForm.Show();
        }

         //应用程序退出
        private void OnApplicationExit(Object sender, EventArgs e)
        {
        }
    }
}
