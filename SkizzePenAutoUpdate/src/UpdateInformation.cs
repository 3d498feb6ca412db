using System.Collections.Generic;

namespace SkizzePenAutoUpdate
{
    public class UpdateInformation
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        public string UpdateDate { get; set; }

        /// <summary>
        /// 更新内容
        /// </summary>
        public string UpdateContent { get; set; }

        /// <summary>
        /// 文件列表
        /// </summary>
        public List<FileInfo> Files { get; set; }

        public UpdateInformation()
        {
        }
    }

    /// <summary>
    /// 文件信息类
    /// </summary>
    public class FileInfo
    {
        /// <summary>
        /// 路径
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string Name { get; set; }
    }
}
