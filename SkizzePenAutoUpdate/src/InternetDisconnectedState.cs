/*
 * Waits for the network to return, then restarts the download. A thread-pool timer polls the
 * wininet connection state every 100 ms, and the first tick that finds a connection disposes the
 * timer and puts a fresh DownFileState into the shared Context. Handle does nothing because
 * polling already starts in the constructor.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 网络连接断开状态
    /// </summary>
    public class InternetDisconnectedState : IState
    {
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(int Description, int ReservedValue);

        private Timer timer;

        private readonly object timerLock = new object();

        private Context context;

        public UpdateStatus State
        {
            get
            {
                return UpdateStatus.Disconnected;
            }
        }

        public InternetDisconnectedState(Context context)
        {
            this.context = context;
            // 首次回调立即在线程池执行，等 timer 赋值后才能进入 Timer_Tick
            lock (timerLock)
            {
                timer = new Timer(new TimerCallback(Timer_Tick), null, 0, 100);
            }
        }

        private void Timer_Tick(object state)
        {
            // 回调可能并发执行，只有第一个检测到网络连接的回调重新下载
            lock (timerLock)
            {
                if (timer != null && InternetGetConnectedState(0, 0))
                {
                    // The timer is stopped before it is disposed, so no further ticks queue up.
                    // Request then runs the new download state synchronously up to its first await
                    // while this lock is still held.
                    timer.Change(Timeout.Infinite, Timeout.Infinite);
                    timer.Dispose();
                    timer = null;
                    context.State = new DownFileState();
                    context.Request();
                }
            }
        }

        public void Handle(Context context)
        {
            return;
        }
    }
}
