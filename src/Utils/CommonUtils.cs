/*
 * Shared static helpers for the WinForms front end and its serial link: recursive font setup,
 * trimming of false row edits in a DataTable, combo-box binding, key filtering for grid cells,
 * conversions between number bases and between register addresses and parameter numbers, and
 * Modbus-style frame reception with a table-driven CRC-16. ReadReceived drives the serial path. It
 * pulls bytes through readByte from the main form's serialPort1 and assembles one response frame,
 * with the function code deciding the length. It then checks the trailing CRC with CRC_Validating
 * and CalculateCrc16 and reports through the form's RefreshPortMonitor and ReturnStatus. Bytes
 * received past the end of a frame are kept in the static oldDataByte and read first by the next
 * ReadReceived call, so frames must be read one call at a time. The WaitingSend family polls the
 * form's IsSending flag, which ReadReceived clears on a CRC failure.
 */
using System;
using System.Collections.Generic;
using Zalvalix.MelveTec.Software.DriveScan.Controls;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;

namespace Zalvalix.MelveTec.Software.DriveScan.Utils
{
    /// <summary>
    /// Holds no state except oldDataByte. Every member is static, and the grid and combo helpers
    /// take the control they change as an argument.
    /// </summary>
    class CommonUtils
    {
        /// <summary>
        /// Walks the control tree depth first and gives each leaf control (one with no children) a
        /// 9-point Times New Roman font. A MyDataGrid reached as a leaf gets the font on each
        /// column's default cell style instead of on the grid itself, so cell text changes while
        /// headers keep their font. Each control or column receives its own new Font instance.
        /// </summary>
        public static void SettingFont(Control control)
        {
            foreach (Control item in control.Controls)
            {
                // Containers are descended into instead of given a font, so only childless
                // controls are changed.
                if (item.Controls.Count > 0)
                {
                    SettingFont(item);
                }
                else
                {
                    if (item is MyDataGrid)
                    {
                        foreach (DataGridViewColumn column in (item as MyDataGrid).Columns)
                        {
                            column.DefaultCellStyle.Font = new Font("Times New Roman", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                        }
                    }
                    else
                    {
                        item.Font = new Font("Times New Roman", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    }
 
                }
            }
        }

        /// <summary>
        /// Clears false modifications in place. A row in the Modified state whose columns all have
        /// the same string form in their Original and Current versions is accepted, which returns
        /// it to Unchanged so a later update pass skips it. Because the comparison uses ToString,
        /// DBNull and an empty string count as equal, as do any values that format alike. Only
        /// Modified rows are examined, so Added and Deleted rows, whose Original or Current version
        /// cannot be read, are left alone.
        /// </summary>
        public static void FilerDataTable(ref DataTable dt)
        {
            bool b = false;
            for (int m = 0; m < dt.Rows.Count; m++)
            {
                if (dt.Rows[m].RowState == DataRowState.Modified)
                {
                    // Reset for each modified row and set as soon as one column differs.
                    b = false;
                    for (int n = 0; n < dt.Columns.Count; n++)
                    {
                        // Example: a cell edited from 5 to 6 and back to 5 gives "5" for both
                        // versions, so it does not count as a change.
                        if (dt.Rows[m][n, DataRowVersion.Original].ToString() != dt.Rows[m][n, DataRowVersion.Current].ToString())
                        {
                            b = true;
                            break;
                        }
                    }
                    if (!b)
                    {
                        // AcceptChanges on a single row makes its Current values the new Original
                        // values and sets its RowState to Unchanged.
                        dt.Rows[m].AcceptChanges();
                    }
                }

            }
        }


        /// <summary>
        /// Copies two columns of dtResult into a new two-column table of strings (value, name) and
        /// binds that table, so the box never shares rows with dtResult. When isRequired is false,
        /// a blank value/name pair is placed first so the user can leave the choice empty. The
        /// drop-down width is the larger of the box width and eight pixels per character of the
        /// longest name. For example, a longest name of 20 characters gives 160, which wins over a
        /// box 120 pixels wide. A column name missing from dtResult throws from the DataRow
        /// indexer.
        /// </summary>
        public static void ComboBindCombo(DataTable dtResult, string valuename, string dispalayName, ref MyComboBox myComboBox, bool isRequired)
        {
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add("value");
            dtTemp.Columns.Add("name");

            if (!isRequired)
            {
                // The blank entry is row 0, so selecting index 0 means no value.
                dtTemp.Rows.Add(new object[] { "", "" });
            }
            DataRow Row = null;
            // The box's current width is the smallest drop-down width used.
            int iCount = myComboBox.Width;
            int lenstr = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                Row = dtTemp.NewRow();
                // Values are stored as text whatever their source type, so SelectedValue comes
                // back as a string and DBNull becomes an empty string.
                Row["value"] = dtResult.Rows[i][valuename].ToString();
                Row["name"] = dtResult.Rows[i][dispalayName].ToString();
  
                // Tracks the character length of the longest display text for the width estimate.
                if (Row["name"].ToString().Length > lenstr)
                {
                    lenstr = Row["name"].ToString().Length;
                }
                dtTemp.Rows.Add(Row);
            }
            // Eight pixels per character is a fixed estimate and is not measured with the box's
            // font.
            lenstr = lenstr * 8;
            myComboBox.DataSource = dtTemp;
            myComboBox.DisplayMember = "name";
            myComboBox.ValueMember = "value";
            if (iCount > lenstr)
            {
                myComboBox.DropDownWidth = iCount;
            }
            else
            {
                myComboBox.DropDownWidth = lenstr;
            }

        }

        /// <summary>
        /// Same as the overload above, but binds only the first iShowRow rows of dtResult. If
        /// iShowRow is larger than the row count, the method returns before touching the box, which
        /// keeps whatever it was bound to. If iShowRow equals the count, every row is bound; if it
        /// is zero, only the optional blank entry is bound.
        /// </summary>
        public static void ComboBindCombo(DataTable dtResult, string valuename, string dispalayName, ref MyComboBox myComboBox, bool isRequired, int iShowRow)
        {
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add("value");
            dtTemp.Columns.Add("name");

            if (!isRequired)
            {
                dtTemp.Rows.Add(new object[] { "", "" });
            }
            DataRow Row = null;
            int iCount = myComboBox.Width;
            int lenstr = 0;
            // Checked after the blank row is built but before anything is bound, so an oversize
            // request just discards dtTemp.
            if (iShowRow > dtResult.Rows.Count)
            {
                return;
            }
            for (int i = 0; i < iShowRow; i++)
            {
                Row = dtTemp.NewRow();
                Row["value"] = dtResult.Rows[i][valuename].ToString();
                Row["name"] = dtResult.Rows[i][dispalayName].ToString();

                if (Row["name"].ToString().Length > lenstr)
                {
                    lenstr = Row["name"].ToString().Length;
                }
                dtTemp.Rows.Add(Row);
            }
            lenstr = lenstr * 8;
            myComboBox.DataSource = dtTemp;
            myComboBox.DisplayMember = "name";
            myComboBox.ValueMember = "value";
            if (iCount > lenstr)
            {
                myComboBox.DropDownWidth = iCount;
            }
            else
            {
                myComboBox.DropDownWidth = lenstr;
            }

        }

        /// <summary>
        /// Grid-column version of ComboBindCombo. Every cell in the column draws its items from the
        /// same value/name table, and the drop-down width starts from the column width instead of a
        /// control width. A cell whose value matches no "value" string in the table makes the
        /// DataGridView raise its DataError event when the cell is formatted.
        /// </summary>
        public static void ComboBindGridCombo(DataTable dtResult, string valuename, string dispalayName, DataGridViewComboBoxColumn comboBoxColumn, bool isRequired)
        {
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add("value");
            dtTemp.Columns.Add("name");

            if (!isRequired)
            {
                dtTemp.Rows.Add(new object[] { "", "" });
            }
            DataRow Row = null;
            // The column width is the smallest drop-down width used.
            int iCount = comboBoxColumn.Width;
            int lenstr = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                Row = dtTemp.NewRow();
                Row["value"] = dtResult.Rows[i][valuename].ToString();
                Row["name"] = dtResult.Rows[i][dispalayName].ToString();

                if (Row["name"].ToString().Length > lenstr)
                {
                    lenstr = Row["name"].ToString().Length;
                }
                dtTemp.Rows.Add(Row);
            }
            lenstr = lenstr * 8;
            comboBoxColumn.DataSource = dtTemp;
            comboBoxColumn.DisplayMember = "name";
            comboBoxColumn.ValueMember = "value";
            if (iCount > lenstr)
            {
                comboBoxColumn.DropDownWidth = iCount;
            }
            else
            {
                comboBoxColumn.DropDownWidth = lenstr;
            }

        }
        /// <summary>
        /// Bytes that arrived after the end of the last frame read by ReadReceived; the next call
        /// reads them as the start of its frame. The field is static, so every caller of
        /// ReadReceived shares it.
        /// </summary>
        static byte[] oldDataByte = new byte[0];

        /// <summary>
        /// Table-driven CRC-16 in right-shifting form. The register starts at 0xFFFF. For each byte
        /// from startIndex to endIndex inclusive, the byte is XORed into the low byte of the
        /// register, that low byte is looked up in crc16Table, and the entry is XORed with the
        /// register shifted right by 8. No final XOR is applied, and the table needs 256 entries.
        /// Because endIndex is inclusive, a 7-byte frame whose last two bytes are the CRC is
        /// covered by startIndex 0 and endIndex 4.
        /// </summary>
        public static ushort CalculateCrc16(byte[] data, uint startIndex, uint endIndex, uint[] crc16Table)
        {
            // If endIndex is below startIndex, the loop never runs and 0xFFFF is returned.
            uint crc = 0xFFFF;

            // startIndex is a value parameter, so using it as the loop counter does not change the
            // caller's variable.
            for (; startIndex <= endIndex; startIndex++)
            {
                crc = (crc >> 8) ^ crc16Table[(crc ^ data[startIndex]) & 0xFF];
            }

            return (ushort)crc;
        }

        /// <summary>
        /// Checks that the last two bytes of buffer hold the CRC of all the bytes before them, low
        /// byte first. The CRC is computed over indices 0 to Length-3; the stored value is then
        /// rebuilt from the hex text of the last two bytes. The buffer must have at least three
        /// bytes, and ReadReceived calls this only for frames longer than two.
        /// </summary>
        public static bool CRC_Validating(ref byte[] buffer,uint[] _crc16Table,bool isRS485)
        {
            uint iAddr = 0;
            // The end index is Length - 3, the last byte before the two CRC bytes.
            ushort int16CRC = CalculateCrc16(buffer, iAddr, (uint)(buffer.Length - 2 - 1), _crc16Table);
            // byteToHex writes a space before every byte whose index is not 0, so this text starts
            // with a space. For example, bytes 0x41 and 0x12 give " 41 12", and Split yields "",
            // "41" and "12".
            string hexs = byteToHex(buffer, buffer.Length - 2, buffer.Length - 1);
            string[] HexsString = hexs.Split(' ');
            // Joining element 2 and then element 1 puts the last byte high: "12" + "41" parses to
            // 0x1241, the value whose low byte was sent first.
            if (Convert.ToUInt16(HexsString[2] + HexsString[1], 16) != int16CRC)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the next byte of the receive stream and advances index. When index has run past
        /// the end of canReadBuffer, the buffer is refilled from the main form's serial port. A
        /// refill polls BytesToRead every 10 ms; after 500 empty polls (about five seconds) it sets
        /// bFalse and returns 0. Otherwise the buffer is replaced by a new array holding exactly
        /// the bytes available, and index restarts at 0. Callers must check bFalse, since 0 is also
        /// a valid byte.
        /// </summary>
        private static byte readByte(MmainForm _mainForm,ref byte[] canReadBuffer, ref int index,ref bool bFalse)
        {
            int iToread = 0;
            bFalse = false;
            int iRetimer = 0;
            try
            {
                // A new or fully consumed buffer triggers a blocking wait for more port data.
                if (index >= canReadBuffer.Length)
                {
                    while (iToread == 0)
                    {
                        iToread = _mainForm.serialPort1.BytesToRead;
                        if (iToread == 0)
                        {
                            // Sleeping 10 ms per empty poll keeps the wait from spinning; the
                            // counter ends the wait after 500 polls.
                            System.Threading.Thread.Sleep(10);
                            iRetimer++;
                            if (iRetimer == 500)
                            {
                                bFalse = true;
                                return 0;
                            }
                        }
                    }
                    // The previous buffer is dropped here, so after a refill canReadBuffer and
                    // index describe only the newest chunk from the port.
                    canReadBuffer = new byte[iToread];
                    _mainForm.serialPort1.Read(canReadBuffer, 0, iToread);
                    index = 0;
                }
                byte result = canReadBuffer[index];
                index++;
                return result;
            }
            catch (Exception e)
            {
                // Port errors are printed to the console and reported as a failed read, so the
                // caller sees the same outcome as for a timeout.
                Console.WriteLine(e.Message);
                bFalse = true;
            }
            return 0;
        }
        /// <summary>
        /// Reads one response frame into buffer and returns true only when the frame is longer than
        /// two bytes and its CRC matches. The frame starts with the slave address, which must equal
        /// the form's ModbusAddress as decimal text. The function code follows and decides how many
        /// more bytes are read. A read timeout or port error returns false at once. On success,
        /// allRead receives the frame as spaced hex and the form's ReturnStatus is set to the OK
        /// status.
        /// </summary>
        public static bool ReadReceived(ref string allRead, ref byte[] buffer, MmainForm _mainForm)
        {
            List<byte> rxBuffer = new List<byte>();
            byte slaveAddress = 0x00;
            byte functionCode = 0x00;
            bool bFlag = true;
            int totalData = 0;
            bool bFailToread = false;
            byte Tempbyte = 0x00;
            bool isReadFINSFrameFinish = false;
            bool isBufferValid = false;
            // Starts from the bytes left over by the previous call, if any; with index at 0 they
            // become the first bytes of this frame.
            byte[] canReadBuffer = new byte[0];
            if (oldDataByte.Length > 0)
            {
                canReadBuffer = oldDataByte;
            }
            int index =0;
            // The loop body runs twice: the first pass reads the address byte, and the second
            // reads the function code and the rest of the frame, then marks the frame finished.
            while (!isReadFINSFrameFinish)
            {
                if (bFlag)
                {
                    slaveAddress = readByte(_mainForm, ref canReadBuffer,ref index, ref bFailToread);
                    if (bFailToread)
                    {
                        return false;
                    }
                    // The comparison is on text: ModbusAddress "1" matches byte 0x01, while "01"
                    // would not.
                    if (_mainForm.ModbusAddress != slaveAddress.ToString())
                    {
                        // On an address mismatch, the whole current receive chunk (not just this
                        // byte) is shown in the port monitor under the CRC_ERR tag. The chunk and
                        // any leftovers are then discarded, so the next call starts with fresh
                        // bytes from the port.
                        isReadFINSFrameFinish = true;
                        allRead = byteToHex(canReadBuffer, 0, canReadBuffer.Length - 1);
                        _mainForm.RefreshPortMonitor(allRead, "CRC_ERR");
                        canReadBuffer = new byte[0];
                        index = 0;
                        oldDataByte = new byte[0];
                        return false;
                    }
                    // rxBuffer collects every byte of the frame, including the closing CRC pair
                    // that CRC_Validating checks.
                    rxBuffer.Add(slaveAddress);
                    bFlag = false;
                }
                else
                {
                    functionCode = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                    if (bFailToread)
                    {
                        return false;
                    }
                    rxBuffer.Add(functionCode);
                    // Function 0x03: a byte count follows, then that many data bytes read two per
                    // loop pass, then the two CRC bytes. A count of 4 reads four data bytes,
                    // giving a 9-byte frame.
                    if (functionCode == 0x03)
                    {
                        totalData = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                        if (bFailToread)
                        {
                            return false;
                        }
                        rxBuffer.Add((byte)totalData);
                        for (int n = 0; n < totalData; n++)
                        {
                            Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add(Tempbyte);
                            // n is advanced inside the body as well as by the loop header, so each
                            // pass takes one 16-bit register value.
                            n++;
                            Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add(Tempbyte);
                        }
                        Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                        if (bFailToread)
                        {
                            return false;
                        }
                        rxBuffer.Add(Tempbyte);
                        Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                        if (bFailToread)
                        {
                            return false;
                        }
                        rxBuffer.Add(Tempbyte);
                        isReadFINSFrameFinish = true;
                    }
                    //写单个参数
                     if (functionCode == 0x06)
                    {
                        Tempbyte = readByte(_mainForm,ref canReadBuffer, ref index, ref bFailToread);
                        if (bFailToread)
                        {
                            return false;
                        }
                        rxBuffer.Add(Tempbyte);
                        Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                        if (bFailToread)
                        {
                            return false;
                        }
                        rxBuffer.Add(Tempbyte);
                        Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                        if (bFailToread)
                        {
                            return false;
                        }
                        rxBuffer.Add(Tempbyte);
                        Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                        if (bFailToread)
                        {
                            return false;
                        }
                        rxBuffer.Add(Tempbyte);
                        Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                        if (bFailToread)
                        {
                            return false;
                        }
                        rxBuffer.Add(Tempbyte);
                        Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                        if (bFailToread)
                        {
                            return false;
                        }
                        rxBuffer.Add(Tempbyte);
                        isReadFINSFrameFinish = true;
                    }
                     else if (functionCode == 0x64)
                     {
                         totalData = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }

                         rxBuffer.Add((byte)totalData);
                         for (int n = 0; n < totalData; n++)
                         {
                             Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                             if (bFailToread)
                             {
                                 return false;
                             }
                             rxBuffer.Add(Tempbyte);
                             n++;
                             Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                             if (bFailToread)
                             {
                                 return false;
                             }
                             rxBuffer.Add(Tempbyte);
                             n++;
                             Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                             if (bFailToread)
                             {
                                 return false;
                             }
                             rxBuffer.Add(Tempbyte);
                             n++;
                             Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                             if (bFailToread)
                             {
                                 return false;
                             }
                             rxBuffer.Add(Tempbyte);
                         }
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);

                         isReadFINSFrameFinish = true;
                     }
                     else if (functionCode == 0x65)
                     {
                         totalData = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }

                         rxBuffer.Add((byte)totalData);
                         for (int n = 0; n < totalData; n++)
                         {
                             Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                             if (bFailToread)
                             {
                                 return false;
                             }
                             rxBuffer.Add(Tempbyte);
                             n++;
                             Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                             if (bFailToread)
                             {
                                 return false;
                             }
                             rxBuffer.Add(Tempbyte);
                         }
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);

                         isReadFINSFrameFinish = true;
                     }
                     else if (functionCode == 0x6E)
                     {
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         isReadFINSFrameFinish = true;
                     }
                     else if (functionCode == 0x6F)
                     {
                         byte bByte =readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         _mainForm.Erase_status = bByte;
                         rxBuffer.Add(bByte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         isReadFINSFrameFinish = true;
                     }
                     else if (functionCode == 0x70)
                     {
                         totalData = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add((byte)totalData);
                         totalData = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }

                         rxBuffer.Add((byte)totalData);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                         if (bFailToread)
                         {
                             return false;
                         }
                         rxBuffer.Add(Tempbyte);
                         isReadFINSFrameFinish = true;
                     }
                    else if (functionCode == 0x71)
                    {
                        try
                        {
                            short start = 0;
                            short len = 0;
                            start = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add((byte)start);
                            len = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add((byte)len);
                            Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add(Tempbyte);
                            Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add(Tempbyte);
                            Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add(Tempbyte);
                            Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add(Tempbyte);
                            // Builds the count from the two header bytes: 0x01 and 0x02 give
                            // 0x0102, which is 258 registers and 516 data bytes.
                            totalData = 0;
                            totalData ^= start;
                            totalData = (short)(totalData << 8);
                            totalData ^= len;
                            for (int n = 0; n < totalData * 2; n++)
                            {
                                Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                                if (bFailToread)
                                {
                                    return false;
                                }
                                rxBuffer.Add(Tempbyte);
                            }
                            Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add(Tempbyte);
                            Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add(Tempbyte);

                            isReadFINSFrameFinish = true;

                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                    else if (functionCode == 0x78)
                    {
                        try
                        {
                            byte _start = 0;
                            byte _len = 0;
                            _start = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add((byte)_start);
                            _len = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add((byte)_len);

                            for (int n = 0; n < _start * 2 * _len; n++)
                            {
                                Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                                if (bFailToread)
                                {
                                    return false;
                                }
                                rxBuffer.Add(Tempbyte);
                            }
                            Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add(Tempbyte);
                            Tempbyte = readByte(_mainForm, ref canReadBuffer, ref index, ref bFailToread);
                            if (bFailToread)
                            {
                                return false;
                            }
                            rxBuffer.Add(Tempbyte);

                            isReadFINSFrameFinish = true;

                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.StackTrace);
                        }
                    }
                    else
                    {
                        isReadFINSFrameFinish = true;
                    }
                }
                // buffer is rebuilt on every pass, so it holds whatever had been read when the
                // loop ends.
                buffer = rxBuffer.ToArray();
            }
            try
            {
                // Saves the unread tail of the current chunk for the next call. A 20-byte chunk
                // with index at 16 leaves four bytes in oldDataByte; index at the end leaves an
                // empty array.
                oldDataByte = new byte[canReadBuffer.Length - index];
                if (oldDataByte.Length > 0)
                {
                    Array.Copy(canReadBuffer, index, oldDataByte, 0, oldDataByte.Length);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            rxBuffer.Clear();
            // A frame of only address and function code has no room for a CRC. It is rejected
            // without touching ReturnStatus or the port monitor.
            if (buffer.Length <= 2)
            {
                return false;
            }
            // The RS485 flag is passed along, but the check reads only the buffer and the table.
            isBufferValid = CRC_Validating(ref buffer, _mainForm.Crc16Table,_mainForm.BLN_RSSelect);
            allRead = byteToHex(buffer, 0, buffer.Length - 1);
            // ReturnStatus is set to OK first and overwritten only on a CRC mismatch.
            _mainForm.ReturnStatus = Const.Const.PRO.STATUS_RETURN_PACKET_OK;
            if (!isBufferValid)
            {
                // On a mismatch, the frame is logged, ReturnStatus records the CRC error, and
                // IsSending is cleared so the WaitingSend loops stop waiting.
                _mainForm.RefreshPortMonitor(allRead, "CRC_ERR");
                _mainForm.ReturnStatus = Const.Const.PRO.STATUS_RETURN_CRC_ERR;
                _mainForm.IsSending = false;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Busy-waits, without sleeping or pumping messages, while the form's IsSending flag is
        /// set, then sets the pnlTXD indicator to gray on either exit. Returns true when IsSending
        /// clears and false when its timeout test fires. The flag must be cleared from another
        /// thread, since the loop gives the UI thread no chance to run handlers.
        /// </summary>
        public static bool WaitingSend(MmainForm _mainForm)
        {
            // The start time is taken once, and each pass measures against it.
            DateTime nowTimer = DateTime.Now;
            DateTime nowTimerTo = DateTime.Now;
            while (_mainForm.IsSending)
            {
                nowTimerTo = DateTime.Now;
                if ((nowTimerTo - nowTimer).Milliseconds > 500)
                {
                    _mainForm.pnlTXD.BackColor = Color.Gray;
                    return false;
                }
            }
            _mainForm.pnlTXD.BackColor = Color.Gray;
            return true;

        }

        /// <summary>
        /// Variant with a caller-chosen limit in milliseconds. It returns false once iWaitTimer ms
        /// have passed with IsSending still set, and true as soon as IsSending clears or
        /// IsConnected goes false. The return value alone does not tell a finished send from a lost
        /// connection. For example, with iWaitTimer 300 and a reply that never clears the flag, it
        /// returns false after a little over 300 ms of spinning.
        /// </summary>
        public static bool WaitingSend(MmainForm _mainForm, int iWaitTimer)
        {
            DateTime nowTimer = DateTime.Now;
            DateTime nowTimerTo = DateTime.Now;
            while ((_mainForm.IsSending) && _mainForm.IsConnected)
            {
                nowTimerTo = DateTime.Now;
                if ((nowTimerTo - nowTimer).TotalMilliseconds > iWaitTimer)
                {
                    _mainForm.pnlTXD.BackColor = Color.Gray;
                    return false;
                }
            }
            _mainForm.pnlTXD.BackColor = Color.Gray;
            return true;

        }
        /// <summary>
        /// Spins like WaitingSend while IsSending and IsConnected are both true, but leaves the
        /// indicator panel alone. Returns true when either flag clears and false when its timeout
        /// test fires.
        /// </summary>
        public static bool WaitingVeryfy(MmainForm _mainForm)
        {
            DateTime nowTimer = DateTime.Now;
            DateTime nowTimerTo = DateTime.Now;
            while ((_mainForm.IsSending)&&(_mainForm.IsConnected))
            {
                nowTimerTo = DateTime.Now;
                if ((nowTimerTo - nowTimer).Milliseconds > 200)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Polls every 50 ms instead of spinning and gives up once 1000 ms have passed. The elapsed
        /// time is taken before each sleep, so the pass that first measures 1000 ms or more still
        /// sleeps 50 ms before returning false; a timeout therefore takes about 1050 ms. Like the
        /// other waits, it returns true if the connection drops.
        /// </summary>
        public static bool WaitingSendForWrite(MmainForm _mainForm)
        {
            DateTime _startTime = DateTime.Now;
            DateTime _nowTime = DateTime.Now;
            while ((_mainForm.IsSending) && (_mainForm.IsConnected))
            {
                _nowTime = DateTime.Now;
                TimeSpan _ts = _nowTime - _startTime;
                System.Threading.Thread.Sleep(50);

                if (_ts.TotalMilliseconds >= 1000)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Formats b[start] through b[end], with end inclusive, as two-digit uppercase hex
        /// separated by spaces. A space is written before each byte except the one at array index
        /// 0, so a range not starting at 0 begins with a space. For {0x01, 0x0A}, the range 0 to 1
        /// gives "01 0A", while 1 to 1 gives " 0A". An end below start gives an empty string.
        /// CRC_Validating relies on that leading space when it splits the text.
        /// </summary>
        public static string byteToHex(byte[] b, int start, int end)
        {
            string returnStr = "";
            int indexOf = start;
            while (indexOf <= end)
            {
                if (indexOf != 0) returnStr += " ";
                // Convert.ToString(b, 16) gives a single digit for values below 16, so the padding
                // makes 0x0A print as "0A".
                returnStr += Convert.ToString(b[indexOf], 16).ToUpper().PadLeft(2, '0');
                indexOf++;
            }
            return returnStr;
        }

        /// <summary>
        /// Accepts parameter numbers written as group.index: exactly one dot, one to three
        /// characters on each side, an index of at most 100 and a group of at most 119. "12.05"
        /// passes, "120.1" fails on the group, and "12" and "1.2.3" fail the format tests. The
        /// parts go through Convert.ToInt32, so non-numeric text such as "a.1" throws a
        /// FormatException instead of returning false.
        /// </summary>
        public static bool ValidatePar(string par)
        {

            if ((par == null) || (par.Length == 0))
            {
                return false;
            }
            if (par.IndexOf(".") == -1)
            {
                return false;
            }
            string[] strPar = par.Split('.');
            if (strPar.Length != 2)
            {
                return false;
            }


            if ((strPar[0].Length == 0) || (strPar[0].Length > 3))
            {
                return false;
            }
            if ((strPar[1].Length == 0) || (strPar[1].Length > 3))
            {
                return false;
            }


            if (Convert.ToInt32(strPar[1]) > 100)
            {
                return false;
            }
            if (Convert.ToInt32(strPar[0]) > 119)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills a combo box with parameters from dtparameter. Each entry shows its group.index
        /// number (from AddressConvertToParameteer), its name in brackets and its group name. When
        /// the table has a ReadOnly column, only rows whose ReadOnly text is exactly "1" are
        /// listed; without that column, every row is. In RS485 mode each entry is prefixed with its
        /// bracketed station address, taken from the row's Addr column, or from defaultAddr when
        /// that is empty; that mode needs an Addr column in dtparameter. The _parNo column must
        /// hold integer addresses, or int.Parse throws.
        /// </summary>
        public static void GetDataSource(DataTable dtparameter,string _parNo,string _grouNo,string _parName,string _groupName,ref MyComboBox cmbWave,bool _isRS485,string defaultAddr)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("value");
            dt.Columns.Add("name");
            if (_isRS485)
            {
                dt.Columns.Add("Addr");
            }
            // The blank row gives the box an empty first choice; in RS485 mode it has no Addr
            // value.
            dt.Rows.Add(new string[] { "", "" });
            DataRow row;
            string _addr="";
            for (int i = 0; i < dtparameter.Rows.Count; i++)
            {
                // Checked per row, and the filter applies only when the column exists.
                if (dtparameter.Columns.Contains("ReadOnly"))
                {
                    if (dtparameter.Rows[i]["ReadOnly"].ToString() != "1")
                    {
                        continue;
                    }
                }
            
                row = dt.NewRow();
                if (_isRS485)
                {
                    _addr = dtparameter.Rows[i]["Addr"].ToString();
                    if (_addr.Length == 0)
                    {
                        _addr = defaultAddr;
                    }
                    // The displayed value is the group.index form of the row's address, not the
                    // raw address.
                    row["value"] = AddressConvertToParameteer(dtparameter.Rows[i][_parNo].ToString());
                    // _addr can be empty here only if defaultAddr is empty too, so both branches
                    // print the same prefix.
                    if (_addr.Length == 0)
                    {
                        row["name"] = "[" + defaultAddr + "] " + row["value"] + "  [" + dtparameter.Rows[i][_parName].ToString() + "]    " + dtparameter.Rows[i][_groupName].ToString();
                    }
                    else
                    {
                        row["name"] = "[" + _addr + "] " + row["value"] + "  [" + dtparameter.Rows[i][_parName].ToString() + "]    " + dtparameter.Rows[i][_groupName].ToString();
                    }
                    row["Addr"] = _addr;

                }
                else
                {
                    row["value"] = AddressConvertToParameteer(dtparameter.Rows[i][_parNo].ToString());
                    row["name"] = row["value"] + "  [" + dtparameter.Rows[i][_parName].ToString() + "]    " + dtparameter.Rows[i][_groupName].ToString();

                }


                dt.Rows.Add(row);

            }

            cmbWave.DisplayMember = "name";
            cmbWave.ValueMember = "value";
            // The height is 20 pixels per source row, counted before the ReadOnly filter, with 20
            // as the floor for an empty table; 12 rows give 240.
            if (dtparameter.Rows.Count == 0)
            {
                cmbWave.DropDownHeight = 20;
            }
            else
            {
                cmbWave.DropDownHeight = dtparameter.Rows.Count*20;
            }
            // ToTable(true, ...) keeps only the value and name columns and removes rows that
            // repeat both, so a parameter listed twice with the same text appears once. The Addr
            // column exists only while rows are built.
            cmbWave.DataSource = dt.DefaultView.ToTable(true, new string[] { "value", "name" });
        }




        /**
        * 获取ini文件的名称
        */
        public static string Get_INI_FileName()
        {
            // Derives the settings file path from the running executable. A path ending in .exe or
            // .EXE has those four characters replaced by .ini, so Tool.exe becomes Tool.ini in the
            // same folder. Any other ending, including mixed case such as .Exe, gives an empty
            // string.
            string InsName = System.Windows.Forms.Application.ExecutablePath;
            if (InsName.EndsWith(".exe")
                 ||
                  InsName.EndsWith(".EXE"))
            {
                // Substring drops the last four characters, which are the extension and its dot.
                return InsName.Substring(0, InsName.Length - 4) + ".ini";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Truncates the value toward zero through the integer type named by strType: "0" is Int16,
        /// "1" UInt16, "2" Int32 and "3" UInt32. With "0", 3.7 becomes 3 and -2.5 becomes -2. Any
        /// other code leaves the value untouched.
        /// </summary>
        public static void ChangeDataType(string strType, ref double currentDoubleValue)
        {
            if (strType == "0")
            {
                currentDoubleValue = (Int16)currentDoubleValue;
            }
            else if (strType == "1")
            {
                currentDoubleValue = (UInt16)currentDoubleValue;
            }
            else if (strType == "2")
            {
                currentDoubleValue = (Int32)currentDoubleValue;
            }
            else if (strType == "3")
            {
                currentDoubleValue = (UInt32)currentDoubleValue;
            }
        }

        /// <summary>
        /// Maps a scale code to a power of ten: "0" to "4" give 1, 10, 100, 1000 and 10000, and any
        /// other text, including empty, gives 1. The codes match the decimal counts in
        /// FormartValue, so "2" gives a factor of 100 here and two decimals there.
        /// </summary>
        public static void GetScale(string strScale, ref double  scale)
        {

            switch (strScale)
            {

                case "0":
                    scale = 1;
                    break;

                case "1":
                    scale = 10;
                    break;

                case "2":
                    scale = 100;
                    break;

                case "3":
                    scale = 1000;
                    break;

                case "4":
                    scale = 10000;
                    break;
                default:
                    scale = 1;
                    break;
            }
            

        }


        /// <summary>
        /// Depth-first search of a control collection for a control with the given Name and exact
        /// runtime type; a subclass of type does not match. A container is tested itself before its
        /// children, and the first match in collection order is returned, or null if there is none.
        /// For example, looking for a TextBox named "txtA" inside a Panel inside a GroupBox visits
        /// the GroupBox, then the Panel, then the Panel's children.
        /// </summary>
        public static Control GetControl(Control.ControlCollection collection, string controlName, Type type)
        {
            Control returnControl = null;
            foreach (Control control in collection)
            {
                if (control.HasChildren)
                {
                    if ((control.Name == controlName) && (control.GetType() == type))
                    {
                        returnControl = control;
                        break;
                    }
                    else
                    {
                        // A null result from a branch moves on to the next sibling; a non-null one
                        // ends the loop and is returned.
                        returnControl = GetControl(control.Controls, controlName, type);
                        if (returnControl == null)
                            continue;
                        else
                            break;
                    }
                }
                else
                {
                    if ((control.Name == controlName) && (control.GetType() == type))
                    {
                        returnControl = control;
                        break;
                    }
                }
            }
            return returnControl;
        }

        /// <summary>
        /// Filters typed characters for entry in a number base: mode "0" allows 0 and 1, "1" allows
        /// 0 to 7, and "3" allows hex digits in either case. Backspace passes in every mode.
        /// Setting Handled stops the character from reaching the text box. Any other mode,
        /// including decimal "2", filters nothing here; GridKeyPress handles decimal entry itself.
        /// </summary>
        public static void KeyPressControl(KeyPressEventArgs e, string strMode)
        {

            if (strMode == "0")
            {

                if (!(((e.KeyChar >= '0' && e.KeyChar <= '1') || e.KeyChar == '\b')))
                {

                    e.Handled = true;
                }
            }
            else if (strMode == "1")
            {

                if (!(((e.KeyChar >= '0' && e.KeyChar <= '7') || e.KeyChar == '\b')))
                {

                    e.Handled = true;
                }

            }
            else if (strMode == "3")
            {
                if (!(((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'F')
                || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || e.KeyChar == '\b')))
                {
                    e.Handled = true;

                }
            }
            return;
            }


        /// <summary>
        /// Turns text typed in the base named by strMode into decimal text in place. "1010" in mode
        /// "0" becomes "10", "17" in mode "1" becomes "15", and "FF" in mode "3" becomes "255". An
        /// empty mode, decimal mode "2" and empty text all return unchanged. Convert.ToInt32 reads
        /// a 32-bit pattern, so "FFFFFFFF" in hex gives "-1", and text that is not valid in the
        /// base throws.
        /// </summary>
        public static void NumberConvertor(ref string strValue,  string strMode, string strType) 
        {
            if (strMode == "")
            {
                return;
            }

            if (strMode == "2")
            {
                return;

            }
            if (strValue.Length == 0)
            {
                return;

            }

            // Any mode other than 0, 1 and 3 parses as base 10.
            int tobase = 10;
            if (strMode == "0")
            {
                tobase = 2;
            }
            else if (strMode == "1")
            {


                tobase = 8;

            }
            else if (strMode == "3")
            {

                tobase = 16;
            }


            strValue = Convert.ToInt32(strValue,  tobase).ToString();
         

        }


        /// <summary>
        /// Reverse of NumberConvertor: takes decimal text and rewrites it in the base named by
        /// strMode, left-padded with zeros. Types "0" and "2" parse the text as signed, and "1" and
        /// "3" as unsigned; any other type leaves the text unchanged. For example, "10" with mode
        /// "3" and type "1" becomes "000a", because Convert.ToString emits lowercase hex, and "-1"
        /// with mode "3" and type "0" becomes "ffffffff". Mode "2" and empty text return at once.
        /// </summary>
        public static void NumberInvertor(ref string strValue, string strMode, string strType)
        {

            if (strMode == "2")
            {
                return ;

            }
            if (strValue.Length == 0)
            {
                return ;

            }
            
            // An empty mode keeps base 10 and no padding, so the text is only re-parsed and
            // printed again.
            int tobase = 10;
            int width = 0;

            if (strMode == "0")
            {
                tobase = 2;
                if (strType == "0" || strType == "1")
                {
                    width = 16;
                }
                else if (strType == "0" || strType == "1")
                {
                    width = 32;
                }
                else
                {
                    width = 16;

                }
            }
            else if (strMode == "1")
            {


                tobase = 8;

                if (strType == "0" || strType == "1")
                {
                    width = 6;
                }
                else if (strType == "0" || strType == "1")
                {
                    width = 12;
                }
                else
                {
                    width = 6;

                }
            }
            else if (strMode == "3")
            {

                tobase = 16;
                if (strType == "0" || strType == "1")
                {
                    width = 4;
                }
                else if (strType == "0" || strType == "1")
                {
                    width = 8;
                }
                else
                {
                    width = 4;

                }
            }

            // PadLeft never shortens the text, so a result longer than width is kept whole.
            if (strType == "0" || strType == "2")
            {
                strValue = Convert.ToString((Convert.ToInt32(strValue)), tobase).ToString().PadLeft(width,'0');
            }
            else if (strType == "1" || strType == "3")
            {
                strValue = Convert.ToString(Convert.ToUInt32(strValue), tobase).ToString().PadLeft(width, '0');
            }
        
        }

        /// <summary>
        /// Key filter for a grid cell being edited, driven by the cell's scale, base-mode and
        /// data-type codes. Empty codes default to scale "3", decimal mode "2" and a blank type
        /// that selects the default case. In decimal mode, signed types "0" and "2" allow digits,
        /// minus, dot and backspace, while unsigned types "1" and "3" reject minus. Scale "0"
        /// rejects the dot; any other scale lets CheckDecimal limit the fraction. Other modes go to
        /// KeyPressControl for digit filtering in their base. The grid must have a current cell.
        /// </summary>
        public static void GridKeyPress(KeyPressEventArgs e, string strScale, string strMode, string strType, MyDataGrid _dataGrid, DataGridViewTextBoxEditingControl control)
        {
            #region

            if (strScale == "")
            {
                strScale = "3";


            }
            if (strMode == "")
            {
                strMode = "2";


            }
            if (strType == "")
            {
                strType = " ";


            }

            // Text of the cell's committed value, not of the editing control; it is empty while
            // the cell holds null.
            string text = GetCellText(_dataGrid.CurrentCell.Value);
            if (strMode == "2")
            {
                switch (strType)
                {
                    case "0":
                    case "2":

                        // Signed types accept a minus here; how it lands in the text is decided by
                        // CheckGridCellMinus.
                        if (!(char.IsDigit(e.KeyChar) || e.KeyChar == '\b' || e.KeyChar == '-' || e.KeyChar == '.'))
                        {
                            e.Handled = true;
                            return;
                        }

                        if (strScale == "0")
                        {
                            if (e.KeyChar == '.')
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            // CheckDecimal runs before CheckGridCellMinus, which can still rewrite
                            // the text for a minus key.
                            CheckDecimal(e, text, strScale, _dataGrid, control);
                        }
                        CheckGridCellMinus(e, _dataGrid, control);
                        break;

                    case "1":
                    case "3":


                        // Minus is refused here for the unsigned types.
                        if (!(char.IsDigit(e.KeyChar) || e.KeyChar == '\b' || e.KeyChar == '.'))
                        {
                            e.Handled = true;
                            return;
                        }
                        if (strScale == "0")
                        {
                            if (e.KeyChar == '.')
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            CheckDecimal(e, text, strScale, _dataGrid, control);
                        }
                        CheckGridCellMinus(e, _dataGrid, control);
                        break;
                    default:
                        // Reached by the blank type. It allows digits, dot, minus and backspace,
                        // with the decimal limit at scale "3" unless the caller gave a scale.
                        if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '\b'))
                        {
                            e.Handled = true;
                            return;
                        }
                        CheckDecimal(e, text, strScale, _dataGrid, control);
                        CheckGridCellMinus(e, _dataGrid, control);
                        break;
                }
            }
            else
            {
                KeyPressControl(e, strMode);
            }

            #endregion
        }

        /// <summary>
        /// Limits decimal input in the editing control. A dot is refused when the text already has
        /// one or is empty, so a value cannot start with a dot. Text that begins with a dot is
        /// cleared and the key dropped. With nothing selected and a dot present, any key but
        /// backspace is refused once the digits after the dot reach the scale. For example, scale
        /// "2" and text "3.14" give 4 - 1 - 1 = 2, so a third decimal is blocked. strScale must be
        /// numeric for Int32.Parse.
        /// </summary>
        private static void CheckDecimal(KeyPressEventArgs e, string text, string strScale, MyDataGrid _dataGrid, DataGridViewTextBoxEditingControl control)
        {

            if (control.Text.IndexOf(".") != -1 || control.Text.Length == 0)
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }
            // Reached when the text begins with a dot, for instance after the integer part was
            // deleted; the editor is emptied so the entry starts over.
            if (control.Text.IndexOf(".") == 0)
            {
                control.Text = "";
                e.Handled = true;
            }

            // A selection is replaced by the typed key, so the fraction limit is skipped while any
            // text is selected.
            if (!(control.SelectionLength >= 1))
            {
                if (control.Text.IndexOf(".") > -1)
                {
                    if (control.Text.Length - 1 - control.Text.IndexOf(".") >= Int32.Parse(strScale))
                    {
                        if (e.KeyChar != '\b')
                        {
                            e.Handled = true;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Treats the minus key in signed decimal entry as a sign toggle instead of a typed
        /// character. When the whole text is selected, which includes empty text, minus replaces it
        /// with "-" and puts the caret after it. Otherwise, if the cell's committed value is empty,
        /// the minus is typed normally. If the value is not empty, minus adds or removes the sign
        /// on that committed value and writes the result into the editor, dropping any uncommitted
        /// edits. Keys other than minus pass through untouched.
        /// </summary>
        private static void CheckGridCellMinus(KeyPressEventArgs e, MyDataGrid _dataGrid, DataGridViewTextBoxEditingControl control)
        {
            if (control.SelectionLength == control.Text.Length)
            {

                if (e.KeyChar == '-')
                {
                    control.Text = "-";

                    control.SelectionStart = control.Text.Length;
                    e.Handled = true;
                    return;
                }
            }

            // A minus on an empty committed value is left for the editor to insert as the first
            // character.
            if (GetCellText(_dataGrid.CurrentCell.Value).Length == 0)
            {
                if (e.KeyChar == '-')
                {
                    e.Handled = false;
                    return;
                }
            }

            if (GetCellText(_dataGrid.CurrentCell.Value).Length > 0)
            {
                if (e.KeyChar == '-')
                {
                    if (GetCellText(_dataGrid.CurrentCell.Value).IndexOf("-") == -1)
                    {
                        control.Text = "-" + GetCellText(_dataGrid.CurrentCell.Value);
                        e.Handled = true;
                    }
                    else
                    {
                        // Replace removes every minus in the text, so "-12" becomes "12".
                        control.Text = GetCellText(_dataGrid.CurrentCell.Value).Replace("-", "");
                        e.Handled = true;

                    }
                }
            }

        }


        /// <summary>
        /// Sets the most characters a text cell accepts, based on its base mode and data type. In
        /// decimal mode the lengths fit the widest value of each type: 6 for Int16 ("-32768"), 5
        /// for UInt16 ("65535"), 11 for Int32 ("-2147483648"), 10 for UInt32 ("4294967295"), and 6
        /// for unknown types. In other modes the 16-bit types get 16 binary, 6 octal or 4 hex
        /// digits, and the 32-bit types 32, 12 or 8. The cell must be a DataGridViewTextBoxCell,
        /// because the as cast gives null otherwise and the assignment then throws.
        /// </summary>
        public static void GridMaxLenSetting( DataGridViewCell cell, string strMode, string strType)
        {

            if (strMode == "2")
            {
                switch (strType)
                {
                    case "0":

                        (cell as DataGridViewTextBoxCell).MaxInputLength = 6;
                        break;
                    case "1":
                        (cell as DataGridViewTextBoxCell).MaxInputLength = 5;
                        break;
                    case "2":
                        (cell as DataGridViewTextBoxCell).MaxInputLength = 11;
                        break;
                    case "3":
                        (cell as DataGridViewTextBoxCell).MaxInputLength = 10;
                        break;
                    default:
                        (cell as DataGridViewTextBoxCell).MaxInputLength = 6;
                        break;
                }
            }
            else
            {
                // Outside decimal mode, an unknown type or an unknown mode leaves the current
                // length as it is.
                switch (strType)
                {
                    case "0":
                    case "1":

                        if (strMode == "0")
                        {

                            (cell as DataGridViewTextBoxCell).MaxInputLength = 16;
                        }
                        else if (strMode == "1")
                        {

                            (cell as DataGridViewTextBoxCell).MaxInputLength = 6;
                        }
                        else if (strMode == "3")
                        {
                            (cell as DataGridViewTextBoxCell).MaxInputLength = 4;

                        }
                        break;
                    case "2":
                    case "3":

                        if (strMode == "0")
                        {
                            (cell as DataGridViewTextBoxCell).MaxInputLength = 32;
                        }
                        else if (strMode == "1")
                        {

                            (cell as DataGridViewTextBoxCell).MaxInputLength = 12;
                        }
                        else if (strMode == "3")
                        {
                            (cell as DataGridViewTextBoxCell).MaxInputLength = 8;
                        }
                        break;
                  
                }
            }
        
        }
                


        /// <summary>
        /// Returns empty text for null and ToString otherwise; DBNull also gives empty text through
        /// its own ToString.
        /// </summary>
        private static string GetCellText(object p)
        {
            if (p == null)
                return "";
            else
                return p.ToString();
        }


        /// <summary>
        /// Formats numeric text with a fixed number of decimals given by the scale code: "3.14159"
        /// with "2" gives "3.14", and "5" with "3" gives "5.000". Scale "0" returns the text
        /// unchanged, even if it is empty or not a number, and an empty scale or empty value
        /// returns empty. An unknown scale leaves the format string empty, so string.Format then
        /// returns empty as well. double.Parse and the F format both follow the current culture's
        /// decimal separator.
        /// </summary>
        public static string FormartValue(string strScale, string strValue)
        {

            if (strScale.Length == 0)
            {
                return "";
            }

            string strShow = "";

            if (strScale == "0")
            {
                return strValue;

            }
            else if (strScale == "1")
            {
                strShow = "{0:F1}";

            }
            else if (strScale == "2")
            {
                strShow = "{0:F2}";

            }
            else if (strScale == "3")
            {
                strShow = "{0:F3}";

            }
            else if (strScale == "4")
            {
                strShow = "{0:F4}";


            }

            if (strValue.Length == 0)
            {
                return "";

            }
            return string.Format(strShow, double.Parse(strValue));
                

        }

        /// <summary>
        /// Key filter for typing a parameter number of the form group.index, each part a whole
        /// number up to 255 with at most three digits. Only digits, the dot and backspace pass, and
        /// a second or leading dot is refused. With nothing selected, a digit is refused when it
        /// would follow a lone 0 in the current part or push that part above 255: "25" plus '6'
        /// gives 256 and is blocked, while "12.25" plus '5' gives 255 and is allowed. The key is
        /// always treated as appended to the end of the text.
        /// </summary>
        public static void GridParKeyPress(DataGridViewTextBoxEditingControl control, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == '\b'))
            {
                e.Handled = true;
                return;
            }
            if (control.Text.IndexOf(".") != -1 || control.Text.Length == 0)
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }

            string vale = "";
            if (control.SelectionLength < 1)
            {
                if (e.KeyChar != '\b' && e.KeyChar != '.' && e.KeyChar != '-')
                {
                    if (control.Text.IndexOf(".") == -1 && control.Text.Length > 0)
                    {
                        if (control.Text.Length == 1 && control.Text == "0")
                        {
                            e.Handled = true;
                            return;
                        }
                        vale = control.Text + e.KeyChar.ToString();
                        if (Int32.Parse(vale) > 255)
                        {
                            e.Handled = true;
                        }
                    }
                    else if (control.Text.IndexOf(".") > -1 && control.Text.Length > 0)
                    {
                        // The part after the dot is checked on its own, so the index has the same
                        // 0 to 255 range as the group.
                        vale = control.Text.Substring(control.Text.IndexOf(".") + 1);
 
                        if (vale.Length == 1 && vale == "0")
                        {
                            e.Handled = true;
                            return;
                        }
                        vale = control.Text.Substring(control.Text.IndexOf(".") + 1) + e.KeyChar.ToString();
                        if (Int32.Parse(vale) > 255)
                        {
                            e.Handled = true;
                        }

                    }
                    // Digits after the dot are capped at three. With no dot, IndexOf is -1, so
                    // this also blocks once the whole text is three characters, the same limit the
                    // next test applies.
                    if (control.Text.Length - 1 - control.Text.IndexOf(".") >= 3)
                    {

                        e.Handled = true;
                    }

                    if (control.Text.IndexOf(".") == -1)
                    {
                        if (control.Text.Length == 3)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
        
        }



        /// <summary>
        /// Turns a register address into a group.index parameter number. Addresses from 5000 up map
        /// to groups from 0: 5203 gives "2.3" and 5210 gives "2.10". Lower addresses map to groups
        /// from 100: 1205 gives "102.5". The index is not zero-padded, so "2.1" and "2.10" name
        /// different addresses. The text must be an integer, or int.Parse throws.
        /// </summary>
        public static string AddressConvertToParameteer(string _addr)
        {
            int _iAddress = int.Parse(_addr);
            int _x=0;
            int _y=0;
            if (_iAddress >= 5000)
            {
                _x = (_iAddress - 5000) / 100;
                _y = (_iAddress - 5000) % 100;
            }
            else
            {
                _x = (_iAddress - 1000) / 100 + 100;
                _y = (_iAddress - 1000) % 100;
            }
            return _x.ToString() + "." + _y.ToString();
        }

        /// <summary>
        /// Inverse of AddressConvertToParameteer: groups of 100 and above go to the 1000 range, and
        /// lower groups to the 5000 range. "102.5" gives 1205 and "2.10" gives 5210, matching the
        /// forward mapping. The text must contain a dot with integers on both sides, or the array
        /// index or int.Parse throws.
        /// </summary>
        public static string ParameterConvertTOAddress(string _par)
        {

            string _addr = "";
            string[] _arrStr = _par.Split('.');

            int _x = (int.Parse(_arrStr[0]));
            int _y = (int.Parse(_arrStr[1]));

            if (_x >= 100)
            {
                _addr = Convert.ToString((_x - 100) * 100 + _y + 1000);

            }
            else
            {
                _addr = Convert.ToString(((_x) * 100 + _y + 5000));
            }

            return _addr;
        }


        /// <summary>
        /// Splits an integer given as text into two bytes, high byte first: "4660" (0x1234) gives
        /// {0x12, 0x34}. The byte casts keep only the low eight bits of each shifted value, so bits
        /// above the lowest sixteen are lost: 65536 gives {0x00, 0x00}.
        /// </summary>
        public static byte[] ConvertToByteArray(string _intNumber)
        {
            int _intValue = int.Parse(_intNumber);
            return new byte[] { (byte)((_intValue >> 8) & 0xFFF), (byte)(_intValue & 0xFFF) };

        }


        /// <summary>
        /// Moves the row at _index one place up or down by removing it and inserting it again, then
        /// makes the same column of the moved row current so the selection follows the row. Moving
        /// the first row up or the last row down does nothing. The grid needs a current cell, and
        /// its rows must be added directly, because the DataGridView does not allow rows to be
        /// inserted into a grid bound to a data source.
        /// </summary>
        public static void ChangeRowPosition(MyDataGrid _dataGrid, int _index, bool _isUp)
        {
            if (_dataGrid.Rows.Count == 0)
            {
                return;
            }
            int _newIndex = 0;
            if (_isUp)
            {
                if (_index == 0)
                {
                    return;
                }
                _newIndex = _index - 1;

            }
            else
            {
                if (_index == _dataGrid.Rows.Count - 1)
                {
                    return;
                }
                _newIndex = _index + 1;
            }

            // The column index is read before the row is removed, since removal can move or clear
            // the current cell.
            int _currentIndex = _dataGrid.CurrentCell.ColumnIndex;
            DataGridViewRow _newRow = _dataGrid.Rows[_index];
            // RemoveAt shifts the later rows up first, so _newIndex is already the right insertion
            // point in both directions. Moving row 3 down removes it and reinserts it at 4, after
            // the row that was at 4.
            _dataGrid.Rows.RemoveAt(_index);
            _dataGrid.Rows.InsertRange(_newIndex, new DataGridViewRow[] { _newRow });

            _dataGrid.CurrentRow.Selected = false;
            _dataGrid.CurrentCell = _dataGrid[_currentIndex, _newIndex];  

        }


        /**
        * 检查文件是否存在
        * @param filePath 文件路径
        * @param fileType 文件类型 //0 文件夹 1 文件（字符流） 2 文件（字节流）
        * @return
        */
        /// <summary>
        /// isFileExist的文件种类
        /// </summary>
        public class FILE_TYPE
        {
            /// <summary>
            /// Equals the fileType value for which isFileExist tests for a file.
            /// </summary>
            public const int DATA = 2;
        }

        /// <summary>
        /// fileType 0 tests for a folder, 1 and 2 both test for a file at the path, and any other
        /// value returns false. The FileInfo constructor throws on an empty or malformed path,
        /// while Directory.Exists returns false for such a path.
        /// </summary>
        public static bool isFileExist(String filePath, int fileType)
        {

            if (fileType == 0)
            {
                return (System.IO.Directory.Exists(filePath));
            }
            else if (fileType == 1)
            {
                FileInfo fileInfo = new FileInfo(filePath);
                return fileInfo.Exists;

            }
            else if (fileType == 2)
            {

                FileInfo fileInfo = new FileInfo(filePath);
                return fileInfo.Exists;

            }
            return false;

        }

    }
}
