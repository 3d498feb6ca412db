/*
 * Keeps one settings panel at a time inside a host control and swaps it when another key's panel
 * is asked for. Each Show method closes what the host shows through RemoveControl, creates a panel
 * when the held one is null or disposed, and hands it to AddControl, which initialises, adds and
 * docks it. The host's first child is read as the panel on screen, and the field holds the panel
 * last created. Key panels are matched against that first child, and the index panel against the
 * field.
 */
using System;
using System.Windows.Forms;

namespace SkizzePen
{
    /// <summary>
    /// 按鈕设置控件管理类 
    /// </summary>
    class ButtonSettingControlManager
    {
        /// <summary>
        /// 需要展示的类型 
        /// </summary>
        VirtualParentControl virtualParentControl = null;

        /// <summary>
        /// 需要展示界面的父界面
        /// </summary>
        Control parentControl = null;

        #region 构造函数
        /// <summary>
        /// 构造函数，接收虚拟父控件界面 
        /// </summary>
        /// <param name="control"></param>
        public ButtonSettingControlManager(Control control)
        {
            // The host's Controls collection is where panels are shown; every method below reads
            // its first child as the current panel.
            parentControl = control;
        }
        #endregion

        #region 公用方法
        /// <summary>
        /// 切换域有指示符界面
        /// </summary>
        public void ShowIndexControl()
        {
            //初始化有指示符虚拟界面
            if (!(virtualParentControl is IndexParentControl) || virtualParentControl.IsDisposed)
            {
                // A key panel shown is closed first. The index panel is made when none is held or
                // it has been disposed; otherwise the held one is shown again.
                RemoveControl();
                virtualParentControl = new IndexParentControl();
            }

            // When the held index panel is already in the host, AddControl returns at once, so
            // repeated calls neither initialise nor add it twice.
            AddControl(virtualParentControl);
        }

        /// <summary>
        /// 切换域箭头键界面
        /// </summary>
        /// <param name="bluetoothAddress">蓝牙MAC地址</param>
        public void ShowPointerKeyControl(UInt64 bluetoothAddress)
        {
            //界面类型一致
            if (parentControl.Controls[0] is PointerKeyControl)
            {
                // If the wanted key panel is already the host's first child, nothing is closed or
                // rebuilt and its state is kept.
                return;
            }
            else
            {
                //移除控件
                RemoveControl();

                //初始化箭头虚拟界面
                if (virtualParentControl == null || virtualParentControl.IsDisposed)
                {
                    // When the held panel is the one RemoveControl just disposed, it reports
                    // IsDisposed here and a fresh panel is built for this address; after the index
                    // panel the field is null, with the same result.
                    virtualParentControl = new PointerKeyControl(bluetoothAddress);
                }
                //添加虚拟界面
                AddControl(virtualParentControl);

            }
        }

        /// <summary>
        /// 切换PageUp界面 
        /// </summary>
        /// <param name="bluetoothAddress">蓝牙MAC地址</param>
        public void ShowPageUpKeyControl(UInt64 bluetoothAddress)
        {
            //界面类型一致
            if (parentControl.Controls[0] is PageUpKeyControl)
            {
                return;
            }
            else
            {
                //移除控件
                RemoveControl();

                //初始化PageUp虚拟界面
                if (virtualParentControl == null || virtualParentControl.IsDisposed)
                {
                    virtualParentControl = new PageUpKeyControl(bluetoothAddress);
                }

                //添加虚拟界面控件
                AddControl(virtualParentControl);
            }
        }

        /// <summary>
        /// 切换pageDown界面
        /// </summary>
        /// <param name="bluetoothAddress">蓝牙MAC地址</param>
        public void ShowPageDownKeyControl(UInt64 bluetoothAddress)
        {
            //界面类型一致
            if (parentControl.Controls[0] is PageDownKeyControl)
            {
                return;
            }
            else
            {
                //移除控件
                RemoveControl();

                //初始化PageDown虚拟界面
                if (virtualParentControl == null || virtualParentControl.IsDisposed)
                {
                    virtualParentControl = new PageDownKeyControl(bluetoothAddress);
                }
                //添加虚拟界面控件
                AddControl(virtualParentControl);
            }
        }

        /// <summary>
        /// 切换shortckey键界面 
        /// </summary>
        /// <param name="bluetoothAddress">蓝牙MAC地址</param>
        public void ShowShortcutKeyControl(UInt64 bluetoothAddress)
        {
            //界面类型一致
            if (parentControl.Controls[0] is ShortcutKeyControl)
            {
                return;
            }
            else
            {
                //移除控件
                RemoveControl();

                //初始化shortcutKey虚拟界面
                if (virtualParentControl == null || virtualParentControl.IsDisposed)
                {
                    virtualParentControl = new ShortcutKeyControl(bluetoothAddress);
                }

                //添加虚拟界面控件
                AddControl(virtualParentControl);
            }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// 添加进入父界面
        /// </summary>
        /// <param name="control"></param>
        private void AddControl(VirtualParentControl control)
        {
            // A null panel or one already in the host is skipped, which keeps InitControl from
            // running twice on one panel. Otherwise InitControl runs before the panel joins the
            // host, and docking after the add makes it fill the host.
            if (control == null || parentControl.Controls.Contains(control))
            {
                return;
            }
            else
            {
                //初始化控件
                control.InitControl();
                //添加控件
                parentControl.Controls.Add(control);
                //控件填充父界面
                control.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// 移除当前显示的控件 
        /// </summary>
        private void RemoveControl()
        {
            // An empty host has nothing to close. Otherwise the first child is cast to
            // VirtualParentControl, so every child the host holds must be one; it is closed, taken
            // out of the host, disposed and asked to release memory, in that order.
            if (parentControl.Controls.Count <= 0)
            {
                return;
            }
            else
            {
                //取出当前显示的控件
                VirtualParentControl control = (VirtualParentControl)parentControl.Controls[0];
                //关闭控件 
                control.CloseControl();
                //移除控件 
                parentControl.Controls.Remove(control);

                //释放控件
                control.Dispose();
                //释放内存
                control.ReleaseMemory();
                //有指示符释放
                if (virtualParentControl is IndexParentControl)
                {
                    // The index panel is also disposed and cleared from the field, so the next
                    // ShowIndexControl builds a new one, and a key Show method sees null and
                    // builds its own panel.
                    virtualParentControl.Dispose();
                    virtualParentControl = null;
                }
            }
        }
        #endregion
    }
}
