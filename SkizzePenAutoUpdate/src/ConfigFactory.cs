/*
 * Supplies update settings read from the appSettings section (the version file name, the server
 * base URL and the product code), plus a network error message chosen by system language.
 */
using Gardenor.Skizze.CommonComponent;
using System.Configuration;

namespace SkizzePenAutoUpdate
{
    class ConfigFactory
    {
        public static string UpdateFile
        {
            get
            {
                return ConfigurationManager.AppSettings["UpdateFile"];
            }
        }

        public static string ServerUrl
        {
            get
            {
                return ConfigurationManager.AppSettings["ServerUrl"];
            }
        }

        public static string ProductCode => ConfigurationManager.AppSettings["ProductCode"];

        public static string NetError
        {
            get
            {
                // Same language test as at application startup, so this message matches the
                // language of the window's resource strings.
                if (CheckedSystem.IsChineseSystem)
                {
                    return "下载文件时出错，请检查网络是否正常！";
                }
                else
                {
                    return "An error occurred during file download, please check whether the network is normal!";
                }
            }
        }
    }
}
