/*
 * Starts the downloaded setup package and ends the chain; the window closes as soon as it sees
 * Installing.
 */
namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 安装状态
    /// </summary>
    internal sealed class InstallingState : IState
    {
        public UpdateStatus State
        {
            get
            {
                return UpdateStatus.Installing;
            }
        }

        public void Handle(Context context)
        {
            context.LunchSetupPackage();
        }
    }
}
