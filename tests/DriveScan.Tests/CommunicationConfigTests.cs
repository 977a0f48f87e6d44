/*
 * Checks that the communication settings dialog's OK button writes each setting to the program's
 * INI file under the sections and keys the main window reads. The test keeps the file's text,
 * deletes the file so only the dialog's values are present, sets the controls, clicks OK and reads
 * the keys back; the finally block puts the kept text back, or removes the file when there was
 * none.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;
using Zalvalix.MelveTec.Software.DriveScan;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace DriveScan.Tests
{
    public class CommunicationConfigTests
    {
        [Fact]
        public void OkWritesTheSettingsTheMainWindowReadsBack()
        {
            // the INI file is named after the running program: here the xunit runner's, kept as it was
            string file = CommonUtils.Get_INI_FileName();
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                File.Delete(file);
                using (communicationConfig dialog = new communicationConfig())
                {
                    // Show creates the window and raises its Load event before the controls are
                    // set and OK is clicked.
                    dialog.Show();
                    dialog.cmbPort.Text = "COM7";
                    dialog.cmbBaudRate.SelectedItem = "19200";
                    dialog.cmbParity.SelectedItem = "Even";
                    dialog.cmbStopBit.SelectedItem = "1.5";
                    dialog.numModbusAddr.Value = 3;
                    dialog.chkMultPorts.Checked = true;
                    dialog.chkEnable485.Checked = true;
                    dialog.numRequestInterval.Value = 250;
                    dialog.btnColors[1].BackColor = Color.FromArgb(1, 2, 3);
                    dialog.btnOK.PerformClick();
                }
                INIClass ini = new INIClass(file);
                Assert.Equal("COM7", ini.IniReadValue("PORT_CONFIG", "port"));
                Assert.Equal(19200, Convert.ToInt32(ini.IniReadValue("PORT_CONFIG", "baud_Rate")));
                // Data bits and the monitor back colour are never set by the test, so these
                // assertions expect what the dialog writes untouched: 8 and black.
                Assert.Equal(8, Convert.ToInt32(ini.IniReadValue("PORT_CONFIG", "data")));
                Assert.Equal("Even", ini.IniReadValue("PORT_CONFIG", "parity"));
                Assert.Equal("1.5", ini.IniReadValue("PORT_CONFIG", "stop_Bit"));
                Assert.Equal(3, Convert.ToByte(ini.IniReadValue("PORT_CONFIG", "MODBUS_ADDR")));
                Assert.True(Convert.ToBoolean(ini.IniReadValue("PORT_CONFIG", "MULT_PORTS")));
                Assert.True(Convert.ToBoolean(ini.IniReadValue("RS232C_485", "ENABLE_485")));
                Assert.Equal(250, int.Parse(ini.IniReadValue("COMMUNICATOIN_SYSTEM", "REQUESTINTERVAL")));
                // Colours are compared by ToArgb because Color equality also checks whether a
                // colour is named, and a FromHtml result can differ from FromArgb in that.
                Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), ColorTranslator.FromHtml(ini.IniReadValue("COMMUNICATOIN_SYSTEM", "MONITOR_GRIDCOLOR")).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), ColorTranslator.FromHtml(ini.IniReadValue("COMMUNICATOIN_SYSTEM", "MONITOR_BACKCOLOR")).ToArgb());
            }
            finally
            {
                if (saved == null)
                {
                    File.Delete(file);
                }
                else
                {
                    File.WriteAllText(file, saved);
                }
            }
        }
    }
}
