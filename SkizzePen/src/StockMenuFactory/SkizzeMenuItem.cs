using System;
using System.Drawing;
using System.Windows.Forms;

namespace SkizzePen.StockMenuFactory
{
    /// <summary>
    /// Base of the tray menu items: each makes a ToolStripMenuItem whose click runs its Click.
    /// </summary>
    public abstract class SkizzeMenuItem
    {
        /// <summary>
        /// Raised when the menu must be rebuilt.
        /// </summary>
        public static event EventHandler UpdateMenu;

        /// <summary>
        /// 创建菜单项
        /// </summary>
        /// <param name="name">菜单项名称</param>
        /// <param name="text">显示文字</param>
        /// <param name="image">图标</param>
        public ToolStripMenuItem Create(string name, string text, Image image = null)
        {
            return new ToolStripMenuItem(text, image, Click) { Name = name };
        }

        protected abstract void Click(object sender, EventArgs e);

        /// <summary>
        /// 通知重建菜单
        /// </summary>
        protected void OnUpdateMenu()
        {
            UpdateMenu?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The pen's address, which names the menu item that owns the clicked one.
        /// </summary>
        protected static ulong OwnerAddress(object sender)
        {
            return ulong.Parse(((ToolStripItem)sender).OwnerItem.Name);
        }
    }
}
