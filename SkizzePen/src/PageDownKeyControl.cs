/*
 * Key-explanation panel for the PageDown key: fills in its resource texts, places the key's marker
 * at 180 and stores the pen address.
 */
using SkizzePen.Properties;

namespace SkizzePen
{
    /// <summary>
    /// PageDown键设置控件
    /// </summary>
    public class PageDownKeyControl : KeyExplainControl
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="bluetooth">蓝牙地址</param>
        public PageDownKeyControl(ulong bluetooth) : base(Resource.PageDownTitle, Resource.PageDownHint, 180)
        {
            bluetoothAddress = bluetooth;
        }
    }
}
