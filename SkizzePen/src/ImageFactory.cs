using System;
using System.IO;

namespace SkizzePen
{
    /// <summary>
    /// 图片资源路径类
    /// </summary>
    class ImageFactory
    {
        /// <summary>
        /// 程序执行目录
        /// </summary>
        private static readonly string ProgarmStartPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 图片文件路径
        /// </summary>
        private static readonly string BaseImageFilePath = Path.Combine(ImageFactory.ProgarmStartPath, @"Images\");

        /// <summary>
        /// 光标路径
        /// </summary>
        public static string CursonPath = Path.Combine(BaseImageFilePath, "Curson.cur");
    }
}
