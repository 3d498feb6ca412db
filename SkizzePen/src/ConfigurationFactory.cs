/*
 * Reads and writes single text values in the configuration.xml file beside the program, reloading
 * the file from disk on every get and set, so nothing is cached between calls.
 */
using System;
using System.IO;
using System.Linq; 
using System.Xml.Linq;
namespace SkizzePen
{ 
    /// <summary>
    /// 读取程序配置文件类
    /// </summary>
    class ConfigurationFactory
    {
        #region Properties

        /// <summary> 
        /// 程序配置文件路径
        /// </summary>
        private static readonly string VersionFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "configuration.xml"); 

        /// <summary>
        /// 版本号
        /// </summary>
        public static string Version
        {
            get
            {
                return ReadValue("version");
            }
            set
            {
                WriteValue("version", value);
            }
        }

        /// <summary>
        /// 程序名称 
        /// </summary>
        public static string ProgramName
        {
            get
            {
                return ReadValue("programName"); 
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// 读取值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        static string ReadValue(string key)
        {
            XDocument document = XDocument.Load(VersionFilePath);
            // Descendants matches the name at any depth below the root; only the first match is
            // returned, and a key with no element gives an empty string. XDocument.Load throws if
            // the file is missing or not valid XML.
            var result = from n in document.Root.Descendants(key)
                         select n;
            foreach (var res in result)
            {
                return res.Value;
            }
            return "";
        }

        /// <summary>
        /// 写入值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        static void WriteValue(string key, string value)
        {
            XDocument document = XDocument.Load(VersionFilePath);
            var result = from n in document.Root.Descendants(key)
                         select n;
            foreach (var res in result)
            {
                // Every element with the name is set, and the file is saved after each one; when
                // none exists, nothing is written and no element is added.
                res.Value = value;
                document.Save(VersionFilePath);
            }
        }
        #endregion
    }
}
