/*
 * Shows the lines passed to writeToListBox in a list box that fills the window, with a button
 * below that toggles IsStop.
 */
using System;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Lists the frames sent and received on the serial port until the user stops it
    /// </summary>
    public class PortMonitor : BaseForm
    {
        private ListBox listBox = new ListBox { Dock = DockStyle.Fill };
        private Button btnStop = new Button { Dock = DockStyle.Bottom, Text = "Stop" };

        public bool IsStop { get; private set; }

        public PortMonitor()
        {
            Name = Text = "PortMonitor";
            ClientSize = new System.Drawing.Size(600, 300);
            btnStop.Click += btnStop_Click;
            Controls.Add(listBox);
            Controls.Add(btnStop);
        }

        public void writeToListBox(string data)
        {
            // Lines are added whatever IsStop says, so honouring the flag is left to the caller.
            listBox.Items.Add(data);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // The button toggles: the first click sets IsStop and relabels the button Start, and
            // the next click clears it again.
            IsStop = !IsStop;
            btnStop.Text = IsStop ? "Start" : "Stop";
        }
    }
}
