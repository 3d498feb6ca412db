using System.Windows.Forms;

namespace SkizzePen
{
    /// <summary>
    /// 虚拟父控件，设置界面的基类
    /// </summary>
    public class VirtualParentControl : UserControl
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void InitControl()
        {
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public virtual void CloseControl()
        {
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        public virtual void ReleaseMemory()
        {
        }
    }
}
