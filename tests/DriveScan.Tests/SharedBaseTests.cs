/*
 * Checks shared services against fixed inputs: message lookup in the shipped message file, reading
 * and writing INI values, and the Modbus CRC-16 helpers with the table that MmainForm builds.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;
using Zalvalix.MelveTec.Software.DriveScan;
using Zalvalix.MelveTec.Software.DriveScan.Resources;
using Zalvalix.MelveTec.Software.DriveScan.Utils;

namespace DriveScan.Tests
{
    public class SharedBaseTests
    {
        [Fact]
        public void MessageIdIsFoundInTheShippedMessageFile()
        {
            ResourcesManager manager = new ResourcesManager();
            // IsLoaded confirms that the message file was found before any lookup is checked.
            Assert.True(manager.IsLoaded);
            Assert.Equal("Group 7 does not exist.", string.Format(manager.GetMessages("UE10025"), "7"));
            // An unknown id comes back unchanged instead of throwing.
            Assert.Equal("NO_SUCH_ID", manager.GetMessages("NO_SUCH_ID"));
        }

        [Fact]
        public void IniValuesAreWrittenAndReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            // The writes add a key to an existing section, change another key and create a new
            // section.
            File.WriteAllText(file, "[PORT_CONFIG]\nport=COM1\n[RS232C_485]\nENABLE_485=False\n");
            INIClass ini = new INIClass(file);

            ini.IniWriteValue("PORT_CONFIG", "MODBUS_ADDR", "3");
            ini.IniWriteValue("RS232C_485", "ENABLE_485", "True");
            ini.IniWriteValue("TRACE_CONFIG", "chartLineWidth", "2");

            Assert.Equal("COM1", ini.IniReadValue("PORT_CONFIG", "port"));
            Assert.Equal("3", ini.IniReadValue("PORT_CONFIG", "MODBUS_ADDR"));
            Assert.Equal("True", ini.IniReadValue("RS232C_485", "ENABLE_485"));
            Assert.Equal("2", ini.IniReadValue("TRACE_CONFIG", "chartLineWidth"));
            // A key missing from its section, or a file that does not exist, reads as an empty
            // string.
            Assert.Equal("", ini.IniReadValue("RS232C_485", "MODBUS_ADDR"));
            Assert.Equal("", new INIClass(file + ".missing").IniReadValue("PORT_CONFIG", "port"));
        }

        [Fact]
        public void ModbusFrameCrcIsComputedAndChecked()
        {
            MmainForm main = new MmainForm();
            // Crc16Table is filled by this private method, so it is called before any CRC check.
            typeof(MmainForm).GetMethod("Write_CRC16Table", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
            byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0xC5, 0xCD };

            // Over bytes 0 to 5 the CRC is 0xCDC5, stored in the frame low byte first as C5 CD, as
            // Modbus RTU sends it.
            Assert.Equal(0xCDC5, CommonUtils.CalculateCrc16(frame, 0, 5, main.Crc16Table));
            Assert.True(CommonUtils.CRC_Validating(ref frame, main.Crc16Table, false));
            // Changing one data byte makes the stored CRC no longer match.
            frame[5] = 0x0B;
            Assert.False(CommonUtils.CRC_Validating(ref frame, main.Crc16Table, false));
            // The last argument is an end index that is included: 0 to 2 gives three bytes.
            Assert.Equal("01 03 00", CommonUtils.byteToHex(frame, 0, 2));
        }
    }
}
