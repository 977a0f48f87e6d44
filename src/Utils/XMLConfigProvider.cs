/*
 * Stores one object of type T as an XML file using XmlSerializer. The constructor fixes the
 * absolute path and makes sure its folder exists. GetConfig reads and deserializes the file, then
 * writes the object straight back through SetConfig, which serializes T over the file. Both
 * methods swallow every exception, so a failure shows up only as a default(T) result or an
 * unchanged file.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace Zalvalix.MelveTec.Software.DriveScan.Utils
{
    /// <summary>
    /// xml读取类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class XmlConfigProvider<T>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="filename"></param>
        public XmlConfigProvider(string filename)
        {
            // A relative name is resolved against the process's current directory when the object
            // is built, so later changes to that directory don't move the file.
            var path = Path.GetFullPath(filename);
            var fileInfo = new FileInfo(path);
            var dirInfo = new DirectoryInfo(fileInfo.DirectoryName);
            if (!dirInfo.Exists)
            {
                // Only the folder is created here; the file itself first appears when SetConfig
                // runs.
                dirInfo.Create();
            }
            this.filename = path;
        }
        //保存文件名
        private string filename = string.Empty;
        /// <summary>
        /// 获取配置
        /// </summary>
        /// <returns></returns>
        public T GetConfig()
        {   
            // default(T) is null for reference types, so callers get null when the file is missing
            // or can't be read.
            var t = default(T);
            try
            {
                if (!File.Exists(filename))
                { 
                    return t;
                }
                var sr = new StreamReader(filename);
                var xmlSerializer = new XmlSerializer(typeof(T));
                t = (T)xmlSerializer.Deserialize(sr);
                sr.Close();
                // Writing the object back right after reading it rewrites the file in the
                // serializer's current form, so members absent from the file are written with the
                // values they had after deserialization.
                this.SetConfig(t);
            }
            catch (Exception)
            {
                // Any read or parse error, an empty file included, ends here with default(T).
                return t; 
            }
            return t;
        }
        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="t"></param>
        public void SetConfig(T t)
        {
            try
            {
                if (!File.Exists(filename))
                {
                    // 如果文件不存在，那么就自动创建此文件，并关闭该文件，以便后续操作
                    using (File.Create(filename))
                    {
                    }
                }

                // A null object leaves the file existing but empty; a later GetConfig then fails
                // to parse it and returns default(T).
                if (t == null)
                {
                    return;
                }
                // StreamWriter truncates the file, so it holds only the new serialization.
                using (var sw = new StreamWriter(filename))
                {
                    var xmlSerializer = new XmlSerializer(typeof(T));
                    xmlSerializer.Serialize(sw, t);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        public string FileName
        {
            get { return filename; }
            // Setting this skips the constructor's path resolution and folder creation.
            set { filename = value; }
        }
    }
}
