/*
 * Gathers the program's fixed values in one place: numeric limits, key texts for stored settings
 * and form names, colours for table-cell states, and the byte codes used to build and check serial
 * protocol frames. Every member is either a const or a static readonly field, mostly on nested
 * classes, so nothing here holds changing state or needs calls in any order. Const values are
 * copied into calling assemblies at compile time, so changing one means rebuilding those callers
 * as well. The BackColor fields are read at run time instead. Several constants share the same
 * text or byte value, so only the nested class and name tell them apart.
 */
using System.Drawing;

namespace Zalvalix.MelveTec.Software.DriveScan.Const
{
    public class Const
    {
        public const int TIME_Count_COM = 3;
        /// <summary>
        /// These are fixed-language copies of the default user document texts. The Chinese one
        /// equals what Chinese_string.setValue assigns to sDefaultUserDoc. The English one differs
        /// from En_string.sDefaultUserDoc only in the case of its first letter, so an ordinal
        /// string comparison between the two does not match.
        /// </summary>
        public const string DEFAULT_USERDOC_DESCRIPTION_CH = "默认用户文档";
        public const string DEFAULT_USERDOC_DESCRIPTION_EN = "Default user document";

        /// <summary>
        /// These equal the DEFAULT_USERDOC values that Chinese_string and En_string assign in
        /// setValue.
        /// </summary>
        public const string DEFAULT_USERDOC_CH = "默认参数";
        public const string DEFAULT_USERDOC_EN = "Default Parameters";

        /// <summary>
        /// // 每个波形包含数据	WAVEBUFF_LINE
        /// </summary>
        public const int WAVELINE_COUNT = 8;
        /// <summary>
        /// 采集数据波形最高包含
        /// </summary>
        public const int ALLWAVEDATA_COUNT = 150;
        /// <summary>
        /// 最大参数数据包含100
        /// </summary>
        public const int PARAMETERS_COUNT = 100;

        /// <summary>
        /// MAX_GROUPNO (49) and the PRO_GROUPNO range of 100 to 119 do not overlap, and the numbers
        /// between them fall in neither. If both ends of the range are included, it holds 20
        /// numbers.
        /// </summary>
        public const int MAX_GROUPNO = 49;

        public const int PRO_GROUPNO_MIN = 100;
        public const int PRO_GROUPNO_MAX = 119;

        /// <summary>
        /// // sno	中血无
        /// </summary>
        public const int PAR_START_MEMORY_NO = 5000;
        /// <summary>
        /// 程序参数保存值
        /// </summary>
        public const int PAR_PRO_START_MEMORY_NO = 1000;

        #region Conn Data
        /// <summary>
        /// The extension is stored without a leading dot, so anything that builds a file name from
        /// it has to add the dot itself.
        /// </summary>
        public const string DB_FILE_SUBFIX = "mdb";
        #endregion
        #region general definition
        /// <summary>
        /// Flags are kept as text: ON and OFF are the digits 1 and 0, and TRUE and FLASE are
        /// upper-case words. Any check against them is a string comparison, and ordinary string
        /// equality is case-sensitive.
        /// </summary>
        public const string ON = "1";
        public const string OFF = "0";
        public const string TRUE = "TRUE";
        public const string FLASE = "FLASE";
        #endregion

        public const string TOOLTIP_ADD = "Inserted";
        public const string TOOLTIP_UPDATE = "Updated";
        public const string TOOLTIP_NONE = "None";

        /// <summary>
        /// CONTROL_DRIVE_SPLIT1_DISTANCE and TERMINAL_STATUS_SPLIT1_DISTANCE hold the same text,
        /// and so do the two SPLIT2 keys. If both of a pair are stored in one key space, they
        /// become the same entry.
        /// </summary>
        public const string CONTROL_DRIVE = "CONTROL_DRIVE";
        public const string CONTROL_DRIVE_SPLIT1_DISTANCE = "SPLIT1_DISTANCE";
        public const string CONTROL_DRIVE_SPLIT2_DISTANCE = "SPLIT2_DISTANCE";
        public const string CONTROL_DRIVE_SPLIT1_PANEL1_BOUNDS = "CONTROL_DRIVE_SPLIT1_PANEL1_BOUNDS";
        public const string CONTROL_DRIVE_SPLIT1_PANEL2_BOUNDS = "CONTROL_DRIVE_SPLIT1_PANEL2_BOUNDS";
        public const string CONTROL_DRIVE_SPLIT2_PANEL1_BOUNDS = "CONTROL_DRIVE_SPLIT2_PANEL1_BOUNDS";
        public const string CONTROL_DRIVE_SPLIT2_PANEL2_BOUNDS = "CONTROL_DRIVE_SPLIT2_PANEL2_BOUNDS";
        public const string CONTROL_DRIVE_GRID2_VISBLE = "GRID2_VISBLE";


        public const string TERMINAL_STATUS = "TERMINAL_STATUS";
        public const string TERMINAL_STATUS_SPLIT1_DISTANCE = "SPLIT1_DISTANCE";
        public const string TERMINAL_STATUS_SPLIT2_DISTANCE = "SPLIT2_DISTANCE";

        /// <summary>
        /// FROM_NAME.WAVEFORM_TRACE holds different text from this constant, so the qualifying
        /// class decides which value a reference gets.
        /// </summary>
        public const string WAVEFORM_TRACE = "WAVEFORM_TRACE";

        public const string RADIO_BTN_1 = "RADIO_BTN_1";
        public const string RADIO_BTN_2 = "RADIO_BTN_2";
        public const string RADIO_BTN_3 = "RADIO_BTN_3";
        public const string RADIO_BTN_4 = "RADIO_BTN_4";

        public const string Y_SCALE_1 = "Y_SCALE_1";
        public const string Y_SCALE_2 = "Y_SCALE_2";
        public const string Y_SCALE_3 = "Y_SCALE_3";
        public const string Y_SCALE_4 = "Y_SCALE_4";
        public const string SAMPLE_CNT = "SAMPLE_CNT";
        public const string SECOUNT = "SECOUNT";
        public const string REFRESH_TIME = "REFRESH_TIME";
        public const string BUFFER_SIZE = "BUFFER_SIZE";
        public const string CHANNEL_CNT = "CHANNEL_CNT";

        public const string SELECT_DATABASE = "SELECT_DATABASE";

        public const string MAIN_FORM_WAVE = "MAIN_FORM_WAVE";

        public const string BINARY_STATUS_WAVE = "BINARY_STATUS_WAVE";

        public const string PROGRAM_LODER = "PROGRAM_LODER";
        public const string HEX_FILE_PATH = "HEX_FILE_PATH";
        public const string PACKET_VAL = "PACKET_VAL";
        public const string BACK_DATABASE = "BACK_DATABASE";

        public const string WAVE_COUNT = "WAVE_COUNT";
        public const string WAVE_PAR_KEY = "WAVE_PAR_KEY";
        public const string WAVE_MAX_VALUE = "WAVE_MAX_VALUE";
        public const string WAVE_MIN_VALUE = "WAVE_MIN_VALUE";
        public const string WAVE_AUTO_CHK = "WAVE_AUTO_CHK";

        // communication 
        public const string PORT_CONFIG = "PORT_CONFIG";
        /// <summary>
        /// Unlike the upper-case section keys around them, the port entries hold lower-case or
        /// camel-case text. Whatever is stored under them uses the value, not the constant's name.
        /// </summary>
        public const string PORT = "port";
        public const string BAUD_RATE = "baud_Rate";
        public const string DATA = "data";
        public const string PARITY = "parity";
        public const string STOP_BIT = "stop_Bit";
        public const string FRAME = "frame";
        public const string POLY = "polynomial";
        public const string INITAL = "inital";

        public const string MULT_PORTS = "MULT_PORTS"; //多设备
        public const string MODBUS_ADDR = "MODBUS_ADDR"; //多设备

        public const string TRACE_CONFIG = "TRACE_CONFIG";
        public const string TRACE_CHANNELS = "traceChannels";
        public const string TRACE_DATA = "traceData";
        public const string TRACE_VOLT = "traceVolt";
        public const string CHART_LINE_WIDTH = "chartLineWidth";

        public const string COMMUNICATOIN_SYSTEM = "COMMUNICATOIN_SYSTEM";

        public const string OFFLINE_FILESIZE = "OFFLINE_FILESIZE";
        // 请求参数时间间隔
        public const string REQUEST_INTERVAL = "REQUESTINTERVAL";

        public const string STARTLODINGFORM_VISBLE = "STARTLODINGFORM_VISBLE";

        // 波形显示颜色设置
        public const string MONITOR_BACKCOLOR = "MONITOR_BACKCOLOR";
        public const string MONITOR_GRIDCOLOR = "MONITOR_GRIDCOLOR";
        public const string MONITOR_ZEROLINE = "MONITOR_ZEROLINE";
        public const string MONITOR_LINECOLOR = "MONITOR_LINECOLOR";

        public const string USER_DOCUMENT = "USER_DOCUMENT";

        public const string RS232C_485 = "RS232C_485";

        public const string ENABLE_485 = "ENABLE_485";

        /// <summary>
        /// Holds the ISO 639-1 code for English.
        /// </summary>
        public const string DEFAULT_LANGUAGE = "en";

        /// <summary>
        /// These are plain int values rather than an enum, so they compare with ==, and any other
        /// int can be passed where one of them is expected.
        /// </summary>
        public class VerSion
        {
            public const int UserVersion = 1;
            public const int DebugVersion = 2;
        }

        /// <summary>
        /// 不同状态的表格
        /// </summary>
        public class BackColor
        {
            /// <summary>
            /// Cell-state colours are static readonly rather than const, because C# allows const
            /// only for built-in types such as numbers and strings, and Color is a struct.
            /// </summary>
            public static readonly System.Drawing.Color Current = System.Drawing.Color.Wheat;
            /// <summary>
            /// FromArgb with three arguments gives an opaque colour; here red, green and blue are
            /// all 224, a light grey.
            /// </summary>
            public static readonly System.Drawing.Color ReadOnly = Color.FromArgb(224, 224, 224);
            public static readonly System.Drawing.Color Default = System.Drawing.Color.White;
            public static readonly System.Drawing.Color Edit = System.Drawing.Color.Pink;
            public static readonly System.Drawing.Color Error = System.Drawing.Color.Red;
            public static readonly System.Drawing.Color Disable = System.Drawing.Color.Gray;
            /// <summary>
            /// Compare and Error are both Color.Red, so cells in either state look the same on
            /// screen; changing one leaves the other as it is.
            /// </summary>
            public static readonly System.Drawing.Color Compare = System.Drawing.Color.Red;
            /// <summary>
            /// Unlike Default, which is fixed White, this takes the system window colour rather
            /// than a fixed one.
            /// </summary>
            public static readonly System.Drawing.Color defColor = System.Drawing.SystemColors.Window;
        }

        //目标存储器类型信息情况
        public class TABLE_NO
        {
            /// <summary>
            /// Table numbers are stored as strings, so they compare as text, not as numbers. No
            /// value repeats here, and TRIGGER_CHANNEL sits out of numeric order among them.
            /// </summary>
            public const string MODE = "200";
            public const string UNIT = "100";
            public const string SCALE = "101";
            public const string TYPE = "102";
            public const string ACCESS = "103";

            public const string TRACE_DISPLAY_MODE = "115";
            public const string TRIGGER_MODE = "116";
            public const string TRIGGER_CHANNEL = "114";
            public const string BINARY_DATA_LIST = "76";
            public const string LIST_OF_TRACE = "121";
        }



        /// <summary>
        /// Every value in this class is distinct. Any match by name compares the exact spelling and
        /// case, such as the lower-case c in COMMUNICATION_CONFIG.
        /// </summary>
        public class FROM_NAME
        {
            // 报警监控
            public const string FAULTWAVEFORM = "FaultWaveForm";
            public const string PORMONITOR = "PortMonitor";

            //参数表格
            public const string REGISTORPAR = "ParameterMaster";
            //参数组信息
            public const string PARGROUPMASTER = "ParGroupMaster";
            //正文编辑
            public const string IMAGEEDITFORM = "ImageEditForm";

            public const string WAVEFORM_TRACE = "WaveFormTrace";
            public const string TERMINAL_STATUS = "TerminalStatus";
            public const string APPLICATION_MASTER = "ApplicationMaster";
            public const string COMMUNICATION_CONFIG = "communicationConfig";
            
            //子窗体面板
            public const string MAIN_FORM = "MmainForm";
            public const string MAIN_FRAME = "MainFrame";
            public const string PROGRAM_LOADER = "ProgramLoader";
            //表格编辑
            public const string EDIT_TABLE = "EditTable";
            //参数替换
            public const string REGISTER_PARAMETER = "RegisterParameter";
            //参数修改
            public const string EDIT_PARAMETER = "EditParameter";
            //监控参数替换
            public const string TRACE_PARAMETER = "TraceParameter";

            public const string PROJECT_SELECTION = "ProjectSelection";

        }


        /// <summary>
        /// The scale choices are the text digits 0 to 4, in the same order as their names.
        /// </summary>
        public class TABLE
        {            
            public const string SCALE_0 = "0";
            public const string SCALE_1 = "1";
            public const string SCALE_2 = "2";
            public const string SCALE_3 = "3";
            public const string SCALE_4 = "4";
        }


        public class PRO
        {
            public const byte DEFAULT_ADDR = 1;

            //Digitel
            public const byte DIGITEL_HIGH = 1;
            public const byte DIGITEL_LOW = 0;

            public const int BAUD_RATE_TIME = 50;
            /// <summary>
            /// ENQ, CR, STX, ETX and DLE hold the same values as the ASCII control characters of
            /// those names. ENQ_485 is a separate byte with its own value.
            /// </summary>
            public const byte ENQ = 0x05;
            public const byte CR = 0x0D;
            public const byte ENQ_485 = 0xD0;
            public const byte STX = 0x02;
            public const byte ETX = 0x03;
            public const byte DLE = 0x10;
            /// <summary>
            /// The three operation codes use the top two bits: 0x40 is bit 6, 0x80 is bit 7, and
            /// 0xC0 is both (0x40 | 0x80 = 0xC0). A mask test for 0x40 or for 0x80 therefore also
            /// matches OP_ANSWER.
            /// </summary>
            public const byte OP_WRITE = 0x40;
            public const byte OP_READ = 0x80;
            public const byte OP_ANSWER = 0xC0;
            /// <summary>
            /// OBJ_FLASH_PRO (0x20) shares its value with STATUS_RETURN_PACKET_OK.
            /// OBJ_WAVEFORM_MONITOR (0x30) shares its value with STATUS_RETURN_CODE_ERR and
            /// DATA_TYPE_B. A byte value alone therefore cannot tell which of these is meant.
            /// </summary>
            public const byte OBJ_FLASH_PRO = 0x20;
            public const byte OBJ_FLASH_B_PRO = 0x21;
            public const byte OBJ_FLASH_ERASE = 0x22;
            public const byte OBJ_PARAMETER = 0x24;
            public const byte OBJ_PARAMETER_B_ACCESS = 0X25;
            public const byte OBJ_WAVEFORM_MONITOR = 0X30;

            /// <summary>
            /// Apart from OBJ_STATUS_RETURN itself, the status codes fall into three runs of four:
            /// 0x20 to 0x23, 0x30 to 0x33, and 0x80 to 0x83.
            /// </summary>
            public const byte OBJ_STATUS_RETURN = 0xA0;
            public const byte STATUS_RETURN_PACKET_OK = 0x20;
            public const byte STATUS_RETURN_CRC_ERR = 0x21;
            public const byte STATUS_RETURN_OP_ERR = 0x22;
            public const byte STATUS_RETURN_OBJ_ERR = 0x23;
            public const byte STATUS_RETURN_CODE_ERR = 0x30;
            public const byte STATUS_RETURN_DATA_ERR = 0x31;
            public const byte STATUS_RETURN_DATA_STRUC_ERR = 0x32;
            public const byte STATUS_RETURN_DATA_TYPE_ERR = 0x33;
            public const byte STATUS_RETURN_READY = 0x80;
            public const byte STATUS_RETURN_BUSY = 0x81;
            public const byte STATUS_RETURN_FLASH_W_ERR = 0x82;
            public const byte STATUS_RETURN_PROGRAM_DOWNLOAD_ERR = 0x83;

            /// <summary>
            /// The data type codes run from 0x30 to 0x33 in the order B, I, L, S. They are the same
            /// bytes as the second run of status codes.
            /// </summary>
            public const byte DATA_TYPE_B = 0x30;
            public const byte DATA_TYPE_I = 0x31;
            public const byte DATA_TYPE_L = 0x32;
            public const byte DATA_TYPE_S = 0x33;

            /// <summary>
            /// These three match the standard Modbus function codes for reading holding registers,
            /// reading input registers and writing a single register.
            /// </summary>
            public const byte READ_HOLDING_REGISTERS = 0x03;
            public const byte READ_INPUT_REGISTERS = 0x04;
            public const byte PRESET_SINGLE_REGISTER = 0x06;


            public const byte READ_DISCRETE_HOLDING_REGISTERS = 0x64;
            public const byte PRESET_DISCRETE_HOLDING_REGISTERS = 0x65;


            public const byte ERASE_FLASH_BLOCK = 0x6E;
            public const byte READ_ERASE_FLASH_BLOCK = 0x6F;
            public const byte WRITE_FLASH_BLOCK = 0x70;
            public const byte READ_FLASH_BLOCK = 0x71;

            public const byte READ_MEMORY_DUMP = 0x78;
            //hf_flash_golden_com_pro.inc ModbusTCP or ModbusSerial
            public const string NOT_ACTIVE = "NOT_ACTIVE";

            public const byte FLASH_CODE = 0x00;
            //参数保存命令
            public const byte PAR_SAVE_CMD_H = 0x68;
            /// <summary>
            /// Taking PAR_SAVE_CMD_H as the high byte and this as the low byte, the pair forms the
            /// 16-bit value 0x6800, which is 26624.
            /// </summary>
            public const byte PAR_SAVE_CMD_L = 0x00;

        }

        /// <summary>
        /// 发送帧的功能码
        /// </summary>
        public enum SEND_TYPE : byte
        {
            /// <summary>
            /// The enum's underlying type is byte and its members take their values from PRO. A
            /// member therefore casts straight to a frame byte (WRITE becomes 0x06), and changing
            /// the PRO constant changes the enum as well.
            /// </summary>
            WRITE = PRO.PRESET_SINGLE_REGISTER,
            WRITE_MUTIL = PRO.PRESET_DISCRETE_HOLDING_REGISTERS
        }

        public class TRANS_MODE
        {
            /// <summary>
            /// Each direction and error tag here holds exactly its own name as its text.
            /// </summary>
            public const string TDX = "TDX";
            public const string RDX = "RDX";
            public const string SYSTEM = "SYSTEM";

            public const string CRC_ERR = "CRC_ERR";
            public const string CODE_ERR = "CODE_ERR";
            public const string OP_ERR = "OP_ERR";
            public const string OBJ_ERR = "OBJ_ERR";
            public const string DATA_ERR = "DATA_ERR";

        }
        public class IN_MODE
        {
            /// <summary>
            /// The input bases are the text digits 0 to 3, in the order binary, octal, decimal,
            /// hexadecimal, that is bases 2, 8, 10 and 16.
            /// </summary>
            public const string BINARY = "0";
            public const string OCTAL = "1";
            public const string DECIMAL = "2";
            public const string HEX = "3";
        }
        // 数据显示类型
        public class IN_TYPE
        {
            public const string S = "0";        /// 有符号short型
            public const string US = "1";        /// 无符号short型
            public const string L = "2";        /// 有符号long型
            public const string UL = "3";        /// 无符号long型
            public const string B = "4";        /// 字符型
        }
        public class CHANNEL_KEY
        {
            /// <summary>
            /// There are sixteen channel keys here, twice the eight channel labels, CH1 to CH8,
            /// that Language_string holds.
            /// </summary>
            public const string CHN_1 = "CHN_1";
            public const string CHN_2 = "CHN_2";
            public const string CHN_3 = "CHN_3";
            public const string CHN_4 = "CHN_4";
            public const string CHN_5 = "CHN_5";
            public const string CHN_6 = "CHN_6";
            public const string CHN_7 = "CHN_7";
            public const string CHN_8 = "CHN_8";
            public const string CHN_9 = "CHN_9";
            public const string CHN_10 = "CHN_10";
            public const string CHN_11 = "CHN_11";
            public const string CHN_12 = "CHN_12";
            public const string CHN_13 = "CHN_13";
            public const string CHN_14 = "CHN_14";
            public const string CHN_15 = "CHN_15";
            public const string CHN_16 = "CHN_16";
        }
        // 软件开发类型
        public class APP_TYPE
        {
            public const string BASIC_FUNC = "0";        /// 基础功能
            public const string SYSTEM_CNTL = "1";        /// 系统控制
            public const string USER_PROJECT = "2";        /// 用户项目
        }
    }
}
