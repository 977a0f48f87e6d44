/*
 * Loads message texts from an "ID=text" file in the Messages folder beside the executable into a
 * dictionary and looks them up by ID. The constructor loads MessageId_en.ini. IsLoaded turns false
 * if the file is missing or reading it fails.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Zalvalix.MelveTec.Software.DriveScan.Utils;
using Zalvalix.MelveTec.Software.DriveScan.Logs;

namespace Zalvalix.MelveTec.Software.DriveScan.Resources
{
    /// <summary>
    /// 消息资源管理
    /// </summary>
    public class ResourcesManager
    {
        /// <summary>
        /// 是否载入资源文件成功
        /// </summary>
        public bool IsLoaded
        {
            get { return isLoaded; }
        }

        /// <summary>
        /// Starts true and is cleared only by LoadResource, on a missing file or a read error.
        /// </summary>
        private bool isLoaded = true;

        private Dictionary<string, string> MessageInfo = new Dictionary<string, string>();

        public ResourcesManager()
        {
            string env = "MessageId_en.ini"; // 默认载入英文
            LoadResource(env);
        }

        /// <summary>
        /// 获取指定消息内容
        /// </summary>
        /// <param name="strMsgId">消息ID</param>
        /// <returns>消息内容</returns>
        public string GetMessages(string strMsgId)
        {
            //如果不包括消息ID，返回消息ID
            if (!MessageInfo.Keys.Contains(strMsgId))
                return strMsgId;

            return MessageInfo[strMsgId];
        }

        public string GetValue(string subId, string key)
        {
            return "";
        }

        public void ClearMessage()
        {
            // LoadResource uses Dictionary.Add, which throws on an ID already present, so clear
            // the table before loading a file whose IDs overlap the current ones.
            MessageInfo.Clear();
        }

        /// <summary>
        /// 载入资源文件
        /// </summary>
        /// <param name="fileName">资源文件名</param>
        public void LoadResource(string fileName)
        {
            string sAppPath = Application.StartupPath;
            FileInfo fi = new FileInfo(sAppPath + "\\Messages\\" + fileName);

            if (!fi.Exists)
            {
                MessageBoxUtils.ShowErrString("Not Found Resource File");
                this.isLoaded = false;
                return;
            }
            StreamReader reader;

            // The file is read with the system's default ANSI code page when the language setting
            // is zh-CHS, and as UTF-8 otherwise.
            if (Properties.Settings.Default.language == "zh-CHS")
            {
                reader = new StreamReader(sAppPath + "\\Messages\\" + fileName, Encoding.Default);
            }
            else
            {
                reader = new StreamReader(sAppPath + "\\Messages\\" + fileName, Encoding.UTF8);
            }

            try
            {
                while (!reader.EndOfStream)
                {
                    string msg = reader.ReadLine();

                    // Only lines that split into exactly two parts are kept. "E1=Text" becomes key
                    // E1, while a line with no '=' or with a second '=' in its text is dropped.
                    string[] info = msg.Split('=');

                    if (info.Length == 2)
                        MessageInfo.Add(info[0], info[1]);
                }
            }
            catch (IOException ioex)
            {
                this.isLoaded = false;
                MessageBoxUtils.ShowErrMsg("UE10030");
                LogUtils.SetErrLog(ioex,"Read Resource File Error");
                // A read error ends the application after the message is shown and the log entry
                // is written.
                Application.Exit();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
    }
}
