namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 更新过程状态
    /// </summary>
    public enum UpdateStatus
    {
        /// <summary>
        /// 未开始
        /// </summary>
        NoStart = 0b_0000_0000_0000_0000,

        /// <summary>
        /// 下载文件
        /// </summary>
        DownFile = 0b_0000_0000_0000_0001,

        /// <summary>
        /// 下载失败
        /// </summary>
        DownFileFailed = 0b_0000_0000_0000_0010,

        /// <summary>
        /// 下载完成
        /// </summary>
        DownFileComplete = 0b_0000_0000_0000_0011,

        /// <summary>
        /// 卸载原程序
        /// </summary>
        Unintalling = 0b_0000_0000_0000_0100,

        /// <summary>
        /// 卸载失败
        /// </summary>
        UnintallFailed = 0b_0000_0000_0000_0101,

        /// <summary>
        /// 卸载成功
        /// </summary>
        Uninstalled = 0b_0000_0000_0000_0110,

        /// <summary>
        /// 正在安装
        /// </summary>
        Installing = 0b_0000_0000_0000_0111,

        /// <summary>
        /// 安装失败
        /// </summary>
        InstallFailed = 0b_0000_0000_0000_1000,

        /// <summary>
        /// 安装完成
        /// </summary>
        Installed = 0b_0000_0000_0000_1001,

        /// <summary>
        /// 取消
        /// </summary>
        Cancel = 0b_0000_0100_0000_0000,

        /// <summary>
        /// 暂停
        /// </summary>
        Pause = 0b_0000_0000_0000_1111_1111_1111_1111,

        /// <summary>
        /// 更新失败
        /// </summary>
        UpdateFailed = -1,

        /// <summary>
        /// 网络连接断开
        /// </summary>
        Disconnected = 0b_0001_0000_0000_0000_0000
    }
}
