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
            timer = new Timer(new TimerCallback(Timer_Tick), null, 0, 100);
        }

        private void Timer_Tick(object state)
        {
            if (InternetGetConnectedState(0, 0))
            {
                timer.Change(Timeout.Infinite, Timeout.Infinite);
                timer.Dispose();
                context.State = new DownFileState();
                context.Request();
            }
        }

        public void Handle(Context context)
        {
            return;
        }
    }
}
