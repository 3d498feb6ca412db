/*
 * Holds the current update state and runs it. Request calls the current IState's Handle, which
 * performs its step through the helper methods here, assigns the next state and usually calls
 * Request again. The window reads UpdateState from a timer thread while this chain runs on other
 * threads, so State can change between two reads.
 */
using System;
using System.Threading.Tasks;

namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 封装类
    /// </summary>
    public sealed class Context
    {
        #region 字段

        private readonly UpdateFactory UpdateFactory = new UpdateFactory();

        #endregion 字段

        #region 属性

        public IState State { get; set; }

        public UpdateStatus UpdateState
        {
            get
            {
                return State.State;
            }
        }

        #endregion 属性

        #region 构造

        public Context()
        {
            // Every run begins in NoStartState, whose Handle chooses between installing an
            // existing package and downloading one.
            State = new NoStartState();
        }

        #endregion 构造

        #region 方法

        /// <summary>
        /// 下载安装包
        /// </summary>
        /// <returns></returns>
        public async Task<UpdateResult> DownSetupPackage()
        {
            return await UpdateFactory.DownSetupPackage();
        }

        /// <summary>
        /// 启动安装包
        /// </summary>
        /// <returns></returns>
        public bool LunchSetupPackage()
        {
            return UpdateFactory.LunchSetupPackage();
        }

        /// <summary>
        /// 卸载旧程序
        /// </summary>
        /// <returns></returns>
        public bool UnstallOldProgram()
        {
            return new UninstallSkizzePen(ConfigFactory.ProductCode).Uninstall();
        }

        /// <summary>
        /// 执行状态
        /// </summary>
        public void Request()
        {
            State?.Handle(this);
        }

        #endregion 方法
    }
}
