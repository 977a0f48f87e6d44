using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DriveScan.Tests
{
    /// <summary>
    /// Answers the modal windows that a screen's handler opens (Mono draws them as its own forms):
    /// a file dialog gets the file name and is confirmed, a message box is closed (or given the answer) and its text kept
    /// </summary>
    static class Dialogs
    {
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        public static List<string> Answer(Action handler, FileDialog dialog = null, string fileName = null, DialogResult answer = DialogResult.None)
        {
            List<string> messages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped.
            // That is the modal loop running inside handler.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Adding the box to answered lets through only boxes not seen before, so a box
                // that is still closing is not recorded twice.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && answered.Add(f)).ToArray())
                {
                    messages.Add((string)form.GetType().GetField("msgbox_text", Own).GetValue(form));
                    form.BeginInvoke(answer == DialogResult.None ? new MethodInvoker(form.Close) : new MethodInvoker(() => form.DialogResult = answer));
                }
                if (dialog != null && ((Form)typeof(FileDialog).GetField("form", Own).GetValue(dialog)).Visible)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Own).GetValue(dialog)).Text = fileName;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Own).GetValue(dialog)).PerformClick();
                }
            };
            timer.Start();
            try
            {
                handler();
                // Runs any close or answer still posted by BeginInvoke.
                Application.DoEvents();
            }
            finally
            {
                // Stops the timer, so message boxes opened later are not answered.
                timer.Dispose();
            }
            return messages;
        }
    }
}
