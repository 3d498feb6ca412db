/*
 * Shows update progress while the state chain runs. Window_Loaded starts Context.Request on a
 * background task and a 200 ms thread-pool timer. Each tick reads Context.UpdateState, builds the
 * status text from localized resources and marshals the label and progress-bar updates to the UI
 * thread. Terminal states dispose the timer and close the window, and isStartSetup tells OnClosing
 * whether a close is expected or needs the user to confirm cancelling.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 字段

        private Timer timer;
        private string status = "";
        /// <summary>
        /// Set once closing is expected (installing, failed, cancelled or waiting for network), so
        /// that OnClosing skips the confirmation prompt.
        /// </summary>
        private bool isStartSetup;
        private static readonly int Interval = 200;
        private Context context = new Context();

        private System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

        #endregion 字段

        #region 构造/析构

        public MainWindow()
        {
            InitializeComponent();
        }

        #endregion 构造/析构

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Prefix text shown before every status message; it is read once.
            status = FindResourceValue("Stauts");

            // Running the chain off the UI thread keeps downloads and the uninstall wait from
            // blocking rendering. The timer starts right after, so the first tick may still see
            // NoStart.
            Task t = new Task(context.Request);
            t.Start();

            timer = new Timer(new TimerCallback(Timer_Tick), null, 0, Interval);
        }

        /// <summary>
        /// 时钟执行
        /// </summary>
        /// <param name="state">状态</param>
        private void Timer_Tick(object state)
        {
            // 界面线程忙时时钟回调会重叠，共用的 stringBuilder 一次只给一个回调
            lock (stringBuilder)
            {
                stringBuilder.Clear();
                stringBuilder.Append(status);
                switch (context.UpdateState)
                {
                    case UpdateStatus.NoStart:
                        stringBuilder.Append(FindResourceValue("Compare"));
                        break;

                    case UpdateStatus.DownFile:
                        stringBuilder.Append(FindResourceValue("Download"));
                        break;

                    case UpdateStatus.Unintalling:
                        stringBuilder.Append(FindResourceValue("Delete"));
                        break;

                    case UpdateStatus.Uninstalled:
                        stringBuilder.Append(FindResourceValue("DeleteComplete"));
                        break;

                    case UpdateStatus.Installing:
                        stringBuilder.Append(FindResourceValue("Installing"));
                        // The flag is set before Close so that OnClosing treats this close as
                        // expected.
                        isStartSetup = true;
                        timer.Dispose();

                        // Close must run on the UI thread; Invoke waits for it while this timer
                        // thread still holds the stringBuilder lock.
                        this.Dispatcher.Invoke(Close);
                        break;

                    case UpdateStatus.UpdateFailed:
                    case UpdateStatus.Cancel:
                        isStartSetup = true;
                        timer.Dispose();

                        this.Dispatcher.Invoke(Close);
                        break;

                    case UpdateStatus.Disconnected:
                        stringBuilder.Append(FindResourceValue("InternetDisconnected"));
                        // The timer keeps running here, so polling continues and the user can
                        // close without confirmation; the progress bar is frozen below.
                        isStartSetup = true;
                        break;

                    case UpdateStatus.DownFileFailed:
                        break;

                    case UpdateStatus.DownFileComplete:
                        break;

                    case UpdateStatus.UnintallFailed:
                        break;
                }

                this.Dispatcher.Invoke(() =>
                {
                    StatusLabel.Content = stringBuilder.ToString();
                    if (context.UpdateState == UpdateStatus.Disconnected)
                    {
                        return;
                    }

                    // The progress bar is an endless animation: it climbs by 5 per tick and falls
                    // back to 10 once past 60. For example, 60 becomes 65, and the next tick
                    // resets it to 10.
                    if (UpdateProcessBar.Value <= 60)
                    {
                        UpdateProcessBar.Value += 5;
                    }
                    else
                    {
                        UpdateProcessBar.Value = 10;
                    }
                });
            }
        }

        /// <summary>
        /// 启动安装包
        /// </summary>
        private void LunchSetupPackage()
        {
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // A close that no terminal state triggered asks the user first; the timer is paused
            // meanwhile so ticks do not run behind the dialog.
            if (isStartSetup == false)
            {
                if (timer != null)
                {
                    timer.Change(Timeout.Infinite, Interval);
                }

                if (MessageBox.Show(FindResourceValue("Cancel"), FindResourceValue("Notice"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    timer.Change(0, Interval);
                    e.Cancel = true;
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// 获取资源字典值
        /// </summary>
        /// <param name="key">键(key)</param>
        /// <returns>值</returns>
        private string FindResourceValue(string key)
        {
            // FindResource searches the window and then the application resources, so the Chinese
            // dictionary merged at startup supplies these strings. It throws if the key is
            // missing.
            return this.FindResource(key).ToString();
        }

        /// <summary>
        /// 比较是否是最新版本
        /// </summary>
        /// <returns></returns>
        private async Task<bool> CheckIsNewestVersion()
        {
            int result = await new UpdateFactory().CompareVersion("2.1.0.0");
            if (result != 0)
            {
                return false;
            }

            if (MessageBox.Show("检测到有新版本，是否开始更新？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Information)
                == MessageBoxResult.Yes)
            {
                return true;
            }

            Close();
            return false;
        }
    }
}
