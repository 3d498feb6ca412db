/*
 * Handles the server side of an update: it downloads the version XML into the temporary folder,
 * parses it into UpdateInformation, and downloads and extracts the setup package named by the
 * first file entry. ReadUpdateInfomation loads FilePath.UpdateConfigurationFilePath, so that file
 * must already have been downloaded by DownVersionFile, and it throws if the file or an expected
 * element is missing. Version strings are parsed into this namespace's own four-part Version class
 * for comparison.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Xml;

namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 更新类
    /// </summary>
    public class UpdateFactory
    {
        #region 字段

        /// <summary>
        /// Overwritten by every ReadUpdateInfomation call; its Files list is replaced, not appended
        /// to.
        /// </summary>
        private readonly UpdateInformation UpdateData = new UpdateInformation();

        #endregion 字段

        #region 属性

        /// <summary>
        /// 获取当前更新版本
        /// </summary>
        public string CurrentVerison
        {
            get
            {
                // Parses the version file only on first access; later reads return the cached
                // value.
                if (string.IsNullOrEmpty(UpdateData.Version))
                {
                    ReadUpdateInfomation();
                }
                return UpdateData.Version;
            }
        }

        #endregion 属性

        #region 方法

        /// <summary>
        /// 比较版本
        /// </summary>
        /// <param name="version">版本号</param>
        /// <returns>-1:获取文件失败；0：需要更新； 1：不需要更新</returns>
        public async Task<int> CompareVersion(string version)
        {
            int result;

            // Any result other than Success, including UserCancel, maps to -1.
            UpdateResult updateResult = await DownVersionFile();
            if (updateResult != UpdateResult.Success)
            {
                return -1;
            }

            ReadUpdateInfomation();
            Version newVersion = VersionStringConvertToVersion(version);
            Version currentVersion = VersionStringConvertToVersion(UpdateData.Version);

            if (newVersion < currentVersion)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// 下载安装文件
        /// </summary>
        public async Task<UpdateResult> DownSetupPackage()
        {
            UpdateResult updateResult = UpdateResult.None;
            // The version XML must already be on disk; this method does not download it.
            ReadUpdateInfomation();
            // Only the first file entry is downloaded; with no entries, the result stays None.
            if (UpdateData.Files != null && UpdateData.Files.Count > 0)
            {
                updateResult = await FileFactory.DownZipFile(System.IO.Path.Combine(ConfigFactory.ServerUrl, UpdateData.Files[0].Name),
                    FilePath.SetupPackageFilePath);
            }

            return updateResult;
        }

        /// <summary>
        /// 下载更新配置文件
        /// </summary>
        public async Task<UpdateResult> DownVersionFile()
        {
            return await FileFactory.DownFile(System.IO.Path.Combine(ConfigFactory.ServerUrl, ConfigFactory.UpdateFile), FilePath.UpdateConfigurationFilePath);

        }

        /// <summary>
        /// 启动安装包
        /// </summary>
        public bool LunchSetupPackage()
        {
            bool result = false;
            try
            {
                // Returns false when the package file is missing or Process.Start raises
                // Win32Exception; other exceptions propagate.
                if (File.Exists(FilePath.SetupPackageFilePath))
                {
                    Process.Start(FilePath.SetupPackageFilePath);
                    result = true;
                }
            }
            catch (Win32Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void DeleteFile()
        {
            FileFactory.Delete(FilePath.SetupPackageFilePath);
        }

        /// <summary>
        /// 备份文件
        /// </summary>
        public void BackupsFile()
        {
            FileFactory.CopyFile();
        }
        #endregion 方法

        #region 私有方法

        /// <summary>
        /// 版本号字符串回写
        /// </summary>
        /// <param name="version">版本</param>
        /// <returns>主线版本</returns>
        private Version VersionStringConvertToVersion(string version)
        {
            // Null throws, and fewer than four dot-separated parts also throw. Extra parts are
            // ignored and non-numeric parts become 0; for example, "2.x.1.5.9" gives 2.0.1.5.
            if (version == null)
            {
                throw new ArgumentException("null Argument!");
            }

            string[] versions = version.Split('.');
            if (versions == null || versions.Length < 4)
            {
                throw new ArgumentException("Invalid Argument!");
            }

            int major;
            if (!int.TryParse(versions[0], out major))
            {
                major = 0;
            }
            int minor;
            if (!int.TryParse(versions[1], out minor))
            {
                minor = 0;
            }
            int build;
            if (!int.TryParse(versions[2], out build))
            {
                build = 0;
            }
            int revise;
            if (!int.TryParse(versions[3], out revise))
            {
                revise = 0;
            }

            return new Version
            {
                Major = major,
                Minor = minor,
                Build = build,
                Revise = revise
            };
        }

        /// <summary>
        /// 读取更新配置文件
        /// </summary>
        private void ReadUpdateInfomation()
        {
            XmlDocument xmlDocument = new XmlDocument();
            // A null resolver keeps loading from fetching external DTDs or entities.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(FilePath.UpdateConfigurationFilePath);
            // Expects a root element named root with version, updateDate and updateContent
            // descendants, taking the first of each. A missing one makes the [0] indexer return
            // null, and the InnerText access then throws.
            XmlNode root = xmlDocument.SelectSingleNode("root");
            XmlNodeList nodeList = root.ChildNodes;
            XmlElement rootNode = root as XmlElement;
            UpdateData.Version = rootNode.GetElementsByTagName("version")[0].InnerText;
            UpdateData.UpdateDate = rootNode.GetElementsByTagName("updateDate")[0].InnerText;
            UpdateData.UpdateContent = rootNode.GetElementsByTagName("updateContent")[0].InnerText;
            // GetElementsByTagName searches all descendants, so every file element at any depth
            // becomes an entry, and each one needs name and path children.
            XmlNodeList xmlNodeList = rootNode.GetElementsByTagName("file");
            UpdateData.Files = new List<FileInfo>();
            foreach (XmlElement xmlElemet in xmlNodeList)
            {
                FileInfo fileInfo = new FileInfo
                {
                    Name = xmlElemet.GetElementsByTagName("name")[0].InnerText,
                    Path = xmlElemet.GetElementsByTagName("path")[0].InnerText
                };
                UpdateData.Files.Add(fileInfo);
            }
        }

        #endregion 私有方法
    }
}
