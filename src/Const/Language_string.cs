/*
 * Holds the user-facing texts in one object per language. Language_string declares the fields, and
 * Chinese_string and En_string each fill every one of them in an override of setValue. Nothing is
 * filled at construction, so a caller must call setValue on the chosen subclass before reading any
 * text. Until then every field is null except SELECT_TABLE. Several texts carry a {0} placeholder
 * for a percentage. A few hold name texts that change with the language, taking a _cn suffix in
 * Chinese.
 */
namespace Zalvalix.MelveTec.Software.DriveScan.Const
{
    public class Language_string
    {
        public string sRun;
        public string sStop;
        public string sDisConnect;
        public string sConnect;
        public string sCompleted;
        public string sLoad;
        /// <summary>&lt;格式:{0}> 
        /// </summary>
        public string sLoadp;
        public string sMin;
        public string sScale;
        public string sTable;
        public string sDefault;
        public string sMax;
        public string sSunit;
        public string smSunit;
        public string sDefaultUserDoc;
        public string sExport;
        public string sSave;
        public string DEFAULT_USERDOC;
        public string sWaitingComment;
        /// <summary>
        /// This is the only field with an initializer. Its text equals what En_string.setValue
        /// assigns later, so an English object reads the same value before and after setValue.
        /// </summary>
        public string SELECT_TABLE = "select table";
        public string sLoad1;
        public string sRwave;
        public string CH1;
        public string CH2;
        public string CH3;
        public string CH4;
        public string CH5;
        public string CH6;
        public string CH7;
        public string CH8;
        public string ComparePar;
        public string CancelCompare;
        public string sSaveRecord;



        /// <summary>
        /// RUN, RWAVE and STOP read and write the same storage as sRun, sRwave and sStop. A value
        /// set through one shows through the other, and a later setValue call overwrites it.
        /// </summary>
        public string RUN
        {
            get { return sRun; }
            set { sRun = value; }
        }
        public string RWAVE
        {
            get { return sRwave; }
            set { sRwave = value; }
        }

        public string STOP
        {
            get { return sStop; }
            set { sStop = value; }
        }
        public string sGroupName;
        public string sParName;
        public string sname;
        public string Import_TableName;
        public string sEnable;
        public string sDisable;
        /// <summary>
        /// The base version assigns nothing, so a plain Language_string keeps null texts after the
        /// call. A field added to this class is only filled if both overrides assign it.
        /// </summary>
        public virtual void setValue()
        {
            

        }
    }


    public class Chinese_string : Language_string
    {
        /// <summary>
        /// Assigns every field of the class, replacing whatever was set before, including values
        /// set through the RUN, RWAVE and STOP properties.
        /// </summary>
        public override void setValue()
        {

            sRun = "运行";
            sStop = "停止";
            sDisConnect = "断开...";
            sConnect = "连接...";
            sCompleted = "完成!";
            // sLoad, sLoadp, sSaveRecord, sExport and sWaitingComment are format strings with {0}
            // before a percent sign, to be filled with a number through string.Format.
            sLoad = "加载设置值...{0}%";
            sLoadp = "加载参数...{0}%";
            sSaveRecord = "保存记录...{0}%";
            // fr_AddTable
            sTable = "表格";
            sDefault = "默认值";
            sMin = "最小值";
            sScale = "比例";
            sMax = "最大值";
            sSunit = "[秒]";
            smSunit = "[毫秒]";

            // fr_userDocManager
            sDefaultUserDoc = "默认用户文档";

            // fr_exportTable
            sExport = "导出参数...{0}%";

            sSave = "保存 ...";
            DEFAULT_USERDOC = "默认参数";

            // PROGRAM_LOADER_FORM
            sWaitingComment = "写参数...{0}%";

            // 刷新波形 readHexfile
            sLoad1 = "加载设置值...";
            sRwave = "刷新波形";

            // fr_importExpot excep file language change
            sGroupName = "GroupName_cn";
            // These four hold name texts rather than display words. In Chinese each carries a _cn
            // suffix, and in English the same names have none, for example ParName_cn against
            // ParName.
            sParName = "ParName_cn";
            sname = "name_cn";
            Import_TableName = "ResourceMaster_cn";

            // wave channel
            CH1 = "通道1";
            CH2 = "通道2";
            CH3 = "通道3";
            CH4 = "通道4";
            CH5 = "通道5";
            CH6 = "通道6";
            CH7 = "通道7";
            CH8 = "通道8";


            // 选择列表
            SELECT_TABLE = "选择列表";

            //表格对比
            ComparePar = "参数对比";

            //表格对比取消
            CancelCompare = "取消比较";

            // 可用设置
            sEnable = "使能";
            sDisable = "禁止";

        }
    }

    public class En_string : Language_string
    {


        /// <summary>
        /// Assigns the same fields as Chinese_string.setValue, with English text, so either
        /// language object exposes a full set after the call.
        /// </summary>
        public override void setValue()
        {
            sRun = "RUN";
            sStop = "STOP";
            sDisConnect = "Disconnected...";
            sConnect = "Connected...";
            sCompleted = "Completed.";
            // For example, string.Format(sLoad, 40) returns "Loading Current Values...40%".
            sLoad = "Loading Current Values...{0}%";
            sLoadp = "Loading Parameters...{0}%";
            sSaveRecord = "Saving Record ...{0}%";

            //fr_AddTable
            sTable = "Table";
            sDefault = "Default";
            sMin = "Min";
            sScale = "Scale";
            sMax = "Max";
            sSunit = "[s]";
            smSunit = "[ms]";

            // fr_userDocManager
            sDefaultUserDoc = "default user document";

            // fr_exportTable
            sExport = "Export Parameters...{0}%";

            sSave = "saving ...";
            DEFAULT_USERDOC = "Default Parameters";

            // PROGRAM_LOADER_FORM
            sWaitingComment = "Writing Parameters... {0}%";

            // 刷新波形 readHexfile
            sLoad1 = "Loading Current Values...";
            sRwave = "Refresh";

            // fr_importExpot excep file
            sGroupName = "GroupName"; 
            sParName = "ParName";
            sname = "name";
            Import_TableName = "ResourceMaster";
            // wave channel
            CH1 = "CH1";
            CH2 = "CH2";
            CH3 = "CH3";
            CH4 = "CH4";
            CH5 = "CH5";
            CH6 = "CH6";
            CH7 = "CH7";
            CH8 = "CH8";

            // 选择列表
            SELECT_TABLE = "select table";

            //表格对比
            ComparePar = "Compare Parameter";

            //表格对比取消
            CancelCompare = "Cancel Compare";

            // 可用设置
            sEnable = "Enable";
            sDisable = "Disable";
        }
    }
}
