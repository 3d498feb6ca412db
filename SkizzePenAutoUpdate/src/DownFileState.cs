/*
 * Downloads the setup package and maps the UpdateResult to the next state. Success goes to
 * uninstalling, a network failure to the reconnect wait, and user cancellation or a server error
 * to terminal states.
 */
using static System.Net.Mime.MediaTypeNames;

namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 下载文件状态
    /// </summary>
    class DownFileState : IState
    {
        public UpdateStatus State
        {
            get
            {
                return UpdateStatus.DownFile;
            }
        }

        /// <summary>
        /// Because this method is async void, Context.Request returns at the first await, and the
        /// chain continues on a continuation thread; exceptions thrown here do not reach the
        /// caller.
        /// </summary>
        public async void Handle(Context context)
        {
            UpdateResult result = await context.DownSetupPackage();
            switch (result)
            {
                case UpdateResult.Success:
                    context.State = new UnstallProgramState();
                    break;

                case UpdateResult.DownloadFileFailed:
                    context.State = new InternetDisconnectedState(context);
                    break;

                case UpdateResult.UserCancel:
                    context.State = new CancelState();
                    break;

                case UpdateResult.Failed:
                    context.State = new UpdateFailedState();
                    break;
            }
            context.Request();
        }
    }
}
