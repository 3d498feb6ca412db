using System;
using Gardenor.Skizze.CommonComponent;

namespace SkizzePen
{
    /// <summary>
    /// 使用系统API发送消息
    /// </summary>
    internal class SendMessageToWindow
    {
        #region Method

        /// <summary>
        /// 发送自定义消息(第三方Automation软件监听主体)
        ///  主体为Clixup.InkPage
        /// </summary> 
        /// <param name="msg">自定义消息</param> 
        public static void PostMessage(UInt32 msg)
        {
            //找到需要监听句柄所在的进程标题
            IntPtr pt = CustomMessage.FindWindow(null, "Gardenor.InkPage");
            // If no window has that title, FindWindow gives a zero handle and nothing is posted.
            if (pt == IntPtr.Zero)
            {
                return;
            }
            PostMessage(pt, msg);
        }

        /// <summary>
        /// 发送指定句柄对应的进程消息
        /// </summary> 
        /// <param name="hwnd">进程句柄</param>
        /// <param name="msg">自定义消息</param>
        public static void PostMessage(IntPtr hwnd, UInt32 msg)
        {
            //发送自定义消息
            CustomMessage.PostMessage(hwnd, msg, IntPtr.Zero, IntPtr.Zero);
        }
        #endregion
    }
}
