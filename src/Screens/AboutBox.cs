/*
 * Builds a small dialog in code that shows the product name and version, with an OK button to
 * close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Shows the product name and version
    /// </summary>
    public class AboutBox : DialogBaseForm
    {
        public AboutBox()
        {
            Name = "AboutBox";
            Text = "About " + Application.ProductName;
            // A button with DialogResult.OK closes the modal dialog when clicked, and making it
            // the AcceptButton lets Enter do the same.
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(12, 40) };
            Controls.Add(new Label { AutoSize = true, Location = new Point(12, 12), Text = Application.ProductName + " " + Application.ProductVersion });
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            ClientSize = new Size(300, 75);
            AutoSize = true;
        }
    }
}
