using System;
using System.Windows.Forms;

namespace SkizzePen
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            HomeForm homeForm = new HomeForm();
            // Load moves the window to the tray, but the first show that raised Load still makes
            // it visible, so it is hidden again once shown.
            homeForm.Shown += (sender, e) => homeForm.Visible = false;
            Application.Run(homeForm);
        }
    }
}
