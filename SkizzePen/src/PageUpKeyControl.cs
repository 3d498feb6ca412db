/*
 * The same panel for the PageUp key, with its marker placed higher, at 120, and the pen address
 * stored.
 */
using SkizzePen.Properties;

namespace SkizzePen
{
    /// <summary>
    /// PageUp键设置控件
    /// </summary>
    public class PageUpKeyControl : KeyExplainControl
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="bluetooth">蓝牙地址</param>
        public PageUpKeyControl(ulong bluetooth) : base(Resource.PageUpTitle, Resource.PageUpHint, 120)
        {
            bluetoothAddress = bluetooth;
        }
    }
}
