/*
 * Edits the serial port, Modbus address, RS485, request interval and monitor colour settings kept
 * in an INI file. Each time the dialog becomes visible, OnVisibleChanged reloads every control
 * from the file, using defaults for missing or out-of-range values. OK writes every control back
 * and sets DialogResult; Cancel writes nothing. The controls are laid out in code as label and
 * control pairs in a two-column table.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace Zalvalix.MelveTec.Software.DriveScan
{
    /// <summary>
    /// Communication settings: shows the port, RS485 and monitor settings of the INI file; OK writes them
    /// </summary>
    public class communicationConfig : DialogBaseForm
    {
        /// <summary>
        /// Reads and writes both use these constants, so section names stay the same in both
        /// directions.
        /// </summary>
        private const string PORT = "PORT_CONFIG";
        private const string SYSTEM = "COMMUNICATOIN_SYSTEM";
        /// <summary>
        /// These three arrays are parallel: index i gives the INI key, row label and fallback
        /// colour of btnColors[i]. All three must keep four entries in the same order.
        /// </summary>
        private static readonly string[] colorKeys = { "MONITOR_BACKCOLOR", "MONITOR_GRIDCOLOR", "MONITOR_ZEROLINE", "MONITOR_LINECOLOR" };
        private static readonly string[] colorNames = { "Monitor background", "Monitor grid", "Monitor zero line", "Monitor line" };
        private static readonly Color[] defaultColors = { Color.Black, Color.White, Color.Red, Color.Lime };

        internal ComboBox cmbPort = new ComboBox();
        /// <summary>
        /// These lists are drop-down only, so just the listed values can be chosen; SelectItem
        /// falls back to a default for any other value read from the file.
        /// </summary>
        internal ComboBox cmbBaudRate = List("4800", "9600", "19200", "38400", "57600", "115200");
        internal ComboBox cmbData = List("5", "6", "7", "8");
        internal ComboBox cmbParity = List("None", "Even", "Odd", "Mark", "Space");
        internal ComboBox cmbStopBit = List("1", "1.5", "2");
        /// <summary>
        /// Modbus slave addresses run from 1 to 247. SetNumber turns an out-of-range file value
        /// into the default instead of letting NumericUpDown throw.
        /// </summary>
        internal NumericUpDown numModbusAddr = new NumericUpDown { Minimum = 1, Maximum = 247 };
        internal CheckBox chkMultPorts = new CheckBox();
        internal CheckedListBox lstPorts = new CheckedListBox { Height = 60 };
        internal CheckBox chkEnable485 = new CheckBox();
        internal NumericUpDown numRequestInterval = new NumericUpDown { Minimum = 1, Maximum = 60000 };
        internal Button[] btnColors = new Button[4];
        internal Button btnOK = new Button { Text = "OK" };
        private TableLayoutPanel panel = new TableLayoutPanel { ColumnCount = 2, AutoSize = true };

        public communicationConfig()
        {
            Name = "communicationConfig";
            Text = "Communication Config";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Port names are read once, when the dialog is built, so ports that appear later are
            // not listed by this instance.
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            lstPorts.Items.AddRange(SerialPort.GetPortNames());
            AddRow("Port", cmbPort);
            AddRow("Baud rate", cmbBaudRate);
            AddRow("Data bits", cmbData);
            AddRow("Parity", cmbParity);
            AddRow("Stop bits", cmbStopBit);
            AddRow("Modbus address", numModbusAddr);
            AddRow("Multiple ports", chkMultPorts);
            AddRow("Ports", lstPorts);
            AddRow("RS485", chkEnable485);
            AddRow("Request interval (ms)", numRequestInterval);
            // The colour buttons are made in a loop so each takes its label from colorNames. All
            // of them share one click handler, which finds the clicked button through sender.
            for (int i = 0; i < btnColors.Length; i++)
            {
                btnColors[i] = new Button();
                btnColors[i].Click += btnColor_Click;
                AddRow(colorNames[i], btnColors[i]);
            }
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnCancel);
            Controls.Add(panel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private static ComboBox List(params string[] items)
        {
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(items);
            return combo;
        }

        /// <summary>
        /// A two-column TableLayoutPanel fills left to right, so adding a label and then its
        /// control keeps each pair on one row; OK and Cancel share the last row.
        /// </summary>
        private void AddRow(string text, Control control)
        {
            panel.Controls.Add(new Label { Text = text, AutoSize = true });
            panel.Controls.Add(control);
        }

        /// <summary>
        /// The dialog is shown again and again: it shows the INI file's settings each time
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Reloading every time the dialog is shown discards edits left from a cancelled
            // showing, so the controls match the file.
            if (Visible)
            {
                INIClass ini = new INIClass(CommonUtils.Get_INI_FileName());
                // cmbPort keeps the default editable style, so a port name that is not currently
                // present still shows as text.
                cmbPort.Text = ini.IniReadValue(PORT, "port");
                SelectItem(cmbBaudRate, ini.IniReadValue(PORT, "baud_Rate"), "9600");
                SelectItem(cmbData, ini.IniReadValue(PORT, "data"), "8");
                SelectItem(cmbParity, ini.IniReadValue(PORT, "parity"), "None");
                SelectItem(cmbStopBit, ini.IniReadValue(PORT, "stop_Bit"), "1");
                SetNumber(numModbusAddr, ini.IniReadValue(PORT, "MODBUS_ADDR"), 1);
                chkMultPorts.Checked = IsTrue(ini.IniReadValue(PORT, "MULT_PORTS"));
                for (int i = 0; i < lstPorts.Items.Count; i++)
                {
                    // Each port name is its own key; a missing key reads as unchecked, because
                    // IsTrue is false for anything but a parsable true.
                    lstPorts.SetItemChecked(i, IsTrue(ini.IniReadValue(PORT, lstPorts.Items[i].ToString())));
                }
                chkEnable485.Checked = IsTrue(ini.IniReadValue("RS232C_485", "ENABLE_485"));
                SetNumber(numRequestInterval, ini.IniReadValue(SYSTEM, "REQUESTINTERVAL"), 100);
                for (int i = 0; i < btnColors.Length; i++)
                {
                    string color = ini.IniReadValue(SYSTEM, colorKeys[i]);
                    // Colours are stored in HTML form, e.g. "Red" or "#12AB34"; an empty value
                    // takes the default colour at the same index.
                    btnColors[i].BackColor = color.Length > 0 ? ColorTranslator.FromHtml(color) : defaultColors[i];
                }
            }
            base.OnVisibleChanged(e);
        }

        private static void SelectItem(ComboBox combo, string value, string defaultValue)
        {
            // Items.Contains compares with Equals, so "9600" from the file selects that item,
            // while "9600 " with a trailing space falls back to the default.
            combo.SelectedItem = combo.Items.Contains(value) ? value : defaultValue;
        }

        private static void SetNumber(NumericUpDown number, string value, int defaultValue)
        {
            int read;
            // Example: a REQUESTINTERVAL of "500" lies within 1–60000 and is kept, while "0",
            // "abc" or an empty value all give the default 100.
            number.Value = int.TryParse(value, out read) && read >= number.Minimum && read <= number.Maximum ? read : defaultValue;
        }

        private static bool IsTrue(string value)
        {
            bool flag;
            // "True" or "false" in any letter case parse; values such as "1" or "yes" fail and
            // count as false.
            return bool.TryParse(value, out flag) && flag;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // The picker opens on the button's current colour, and the button's BackColor is the
            // value that OK later saves.
            using (ColorDialog dialog = new ColorDialog { Color = ((Button)sender).BackColor })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ((Button)sender).BackColor = dialog.Color;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            INIClass ini = new INIClass(CommonUtils.Get_INI_FileName());
            ini.IniWriteValue(PORT, "port", cmbPort.Text);
            ini.IniWriteValue(PORT, "baud_Rate", cmbBaudRate.Text);
            ini.IniWriteValue(PORT, "data", cmbData.Text);
            ini.IniWriteValue(PORT, "parity", cmbParity.Text);
            ini.IniWriteValue(PORT, "stop_Bit", cmbStopBit.Text);
            ini.IniWriteValue(PORT, "MODBUS_ADDR", ((int)numModbusAddr.Value).ToString());
            // bool.ToString writes "True" or "False", which IsTrue reads back the next time the
            // dialog is shown.
            ini.IniWriteValue(PORT, "MULT_PORTS", chkMultPorts.Checked.ToString());
            for (int i = 0; i < lstPorts.Items.Count; i++)
            {
                // Every listed port is written, with unchecked ports set to False, so a port
                // unchecked here does not stay True in the file.
                ini.IniWriteValue(PORT, lstPorts.Items[i].ToString(), lstPorts.GetItemChecked(i).ToString());
            }
            ini.IniWriteValue("RS232C_485", "ENABLE_485", chkEnable485.Checked.ToString());
            ini.IniWriteValue(SYSTEM, "REQUESTINTERVAL", ((int)numRequestInterval.Value).ToString());
            for (int i = 0; i < btnColors.Length; i++)
            {
                // ToHtml writes known colours by name and other colours as #RRGGBB, and FromHtml
                // reads both forms back.
                ini.IniWriteValue(SYSTEM, colorKeys[i], ColorTranslator.ToHtml(btnColors[i].BackColor));
            }
            // Setting DialogResult closes the modal dialog only after every value has been
            // written.
            DialogResult = DialogResult.OK;
        }
    }
}
