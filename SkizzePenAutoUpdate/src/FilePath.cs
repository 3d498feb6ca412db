/*
 * Central paths for the updater: the desktop location of the downloaded setup package, the install
 * folder whose updater files are backed up, and a per-user temporary update folder that holds the
 * version file and the backups. FileLists names the four files used by FileFactory's backup and
 * cleanup routines.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SkizzePenAutoUpdate
{
    public sealed class FilePath
    {
        public static readonly string DesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        public static readonly string AppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        public static readonly string ProgramFileX86Path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
        public static readonly string SetupPackageFilePath = Path.Combine(DesktopPath, "SkizzePenSetup.exe");
        public static readonly string SoftwareSetupPath = Path.Combine(ProgramFileX86Path, @"SkizzePen\Software\");
        /// <summary>
        /// Reading the TemporaryPath property here creates the update folder as soon as the class
        /// is first used. Path.Combine throws if the UpdateFile appSetting is missing (null).
        /// </summary>
        public static readonly string UpdateConfigurationFilePath = Path.Combine(TemporaryPath, ConfigFactory.UpdateFile);

        private const string FileName1 = "ICSharpCode.SharpZipLib.dll";
        private const string FileName2 = "ICSharpCode.SharpZipLib.xml";
        private const string FileName3 = "SkizzePenAutoUpdate.exe";
        private const string FileName4 = "SkizzePenAutoUpdate.exe.config";

        private static List<string> fileLists;

        /// <summary>
        /// 获取临时更新目录路径
        /// </summary>
        public static string TemporaryPath
        {
            get
            {
                string path = Path.Combine(AppDataPath, @"SkizzePen\Update\");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        public static List<string> FileLists
        {
            get
            {
                if (fileLists == null)
                {
                    fileLists = new List<string>
                    {
                        FileName1,
                        FileName2,
                        FileName3,
                        FileName4
                    };
                }

                return fileLists;
            }
        }
    }
}
